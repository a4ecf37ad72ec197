/*
 * Checks the Twitter trends read. A read writes one story per trend under the topic 'Twitter
 * Trends Canada', and a later read with fewer trends rewrites the first stories and drops the
 * rest. A lost database, an unknown place and a refused token each end a read with a message.
 * xUnit builds a new instance for each test, so the constructor clears that topic and its stories
 * before every test.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace dummyReader.Tests
{
    public class TwitterTests
    {
        /// <summary>
        /// Story texts of the topic joined by '|' in ID order; DBNull when there are none.
        /// </summary>
        private const string CanadaStories = "SELECT GROUP_CONCAT(s.storyText ORDER BY s.ID SEPARATOR '|') FROM story s JOIN story_topic t ON s.topicID=t.id WHERE t.name='Twitter Trends Canada'";

        private const string FirstCanadaStory = "SELECT MIN(s.ID) FROM story s JOIN story_topic t ON s.topicID=t.id WHERE t.name='Twitter Trends Canada'";

        public TwitterTests()
        {
            Ui.Sql("DELETE s FROM story s JOIN story_topic t ON s.topicID=t.id WHERE t.name='Twitter Trends Canada'");
            Ui.Sql("DELETE FROM story_topic WHERE name='Twitter Trends Canada'");
        }

        [Fact]
        public void AReadWritesTheTrendsThenUpdatesAndDeletesThem()
        {
            Ui.Run(() =>
            {
                FormMain form = Ui.Open(Ui.Settings(locations: "Canada"));
                Assert.EndsWith("Feed read successfully.", Ui.Read(form));
                Assert.Equal("Feed read successfully.", Ui.Heartbeat());
                // With maxTrends 10, ten stories are written in trend order.
                Assert.Equal("#StanleyCup|Poutine|#Toronto|Raptors|Banff|#CanadaDay|Maple Syrup|Blue Jays|#Vancouver|Niagara Falls", Ui.Sql(CanadaStories));
                object firstID = Ui.Sql(FirstCanadaStory);

                // Three trends now: the first stories are written over in place, the rest deleted.
                Ui.Sql("UPDATE story SET storyText='stale' WHERE ID=@0", firstID);
                Ui.Find<NumericUpDown>(form, "numericUpDownMaxTrends").Value = 3;
                Assert.EndsWith("Feed read successfully.", Ui.Read(form));
                Assert.Equal("#StanleyCup|Poutine|#Toronto", Ui.Sql(CanadaStories));
                Assert.Equal(firstID, Ui.Sql(FirstCanadaStory));

                // The database gone by the next read (here, its port changed under the form).
                typeof(FormMain).GetField("MySQLPort", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, "1");
                Assert.EndsWith("Could not connect to database.", Ui.Read(form));
                Assert.Equal("Could not connect to database.", Ui.Heartbeat());
            });
        }

        [Fact]
        public void AnUnknownPlaceFailsWhileTheOthersAreWritten()
        {
            // Globals.locations is static and shared, so the finally removes this entry for later
            // tests.
            Globals.locations.Add("Nowhere", 999);
            try
            {
                Ui.Run(() =>
                {
                    FormMain form = Ui.Open(Ui.Settings(locations: "Nowhere|Canada"));
                    string status = null;
                    // The 404 for the unknown place is logged under the instance name and shown in
                    // the status, yet Canada's stories are still written.
                    Assert.Contains("Test: The remote server returned an error: (404) Not Found", Ui.Logged(() => status = Ui.Read(form)));
                    Assert.Contains("(404) Not Found", status);
                    Assert.StartsWith("#StanleyCup|Poutine", (string)Ui.Sql(CanadaStories));
                });
            }
            finally
            {
                Globals.locations.Remove("Nowhere");
            }
        }

        [Fact]
        public void AppAuthDropsUnknownInstanceTokensForTheSharedOnes()
        {
            Ui.Run(() =>
            {
                // Settings passes "revoked" as both key and secret; the server answers 401 and
                // nothing is written.
                FormMain form = Ui.Open(Ui.Settings(locations: "Canada", accessKey: "revoked"));
                Assert.Contains("(401) Unauthorized", Ui.Read(form));
                Assert.Equal(DBNull.Value, Ui.Sql(CanadaStories));

                // App Auth clears the instance's own token, so the next read uses the shared one.
                Ui.Click(form, "radButtonAppAuth");
                Assert.EndsWith("Feed read successfully.", Ui.Read(form));
                Assert.Equal("", form.GetInstance().accessKey);
                Assert.StartsWith("#StanleyCup", (string)Ui.Sql(CanadaStories));
            });
        }
    }
}
