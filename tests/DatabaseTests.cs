/*
 * Drives one FormMain window against the test database through Ui: the connection check and its
 * status light, the Play/Pause countdown and heartbeat, and how the chosen dashboard scopes the
 * topics that a read writes. Each body runs on Ui's single UI thread inside Ui.Run, which closes
 * the windows afterwards. Rows that a test adds or needs gone are removed by that test, so the
 * counts and lists asserted here hold on any run.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dummyReader.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void ConnectingWithGoodAndBadCredentials()
        {
            Ui.Run(() =>
            {
                Ui.Sql("DELETE FROM source");
                FormMain form = Ui.Open(Ui.Settings());
                // Light samples one pixel of the status image, so green above red means the check
                // made when the form opened succeeded.
                Assert.True(Ui.Light(form).G > Ui.Light(form).R);
                ComboBox dashboards = Ui.Find<ComboBox>(form, "comboBoxContentGroup");
                // The dashboard list comes from the database: a row added to sr_users_hub below
                // shows up in it after a reconnect.
                Assert.Equal(new[] { "Global", "Newsroom", "Sports Desk" }, dashboards.Items.Cast<string>());
                // Opening without pressing Play leaves the heartbeat at Datafeed Inactive.
                Assert.Equal("Datafeed Inactive", Ui.Heartbeat());
                // The source table was emptied above, so opening the form added exactly this one
                // row.
                Assert.Equal(1L, Ui.Sql("SELECT COUNT(*) FROM source WHERE name='Twitter' AND type='Feed'"));

                // A wrong password typed on the Setup page: the message, the red light and a log line.
                Ui.Find<TextBox>(form, "textBoxMysqlPassword").Text = "wrong";
                // Answer presses OK on each message box and collects its text, while Logged
                // returns only the log lines written meanwhile.
                string log = Ui.Logged(() => Assert.Equal(new[] { "Could not connect to database." }, Ui.Answer("OK", () => Ui.Click(form, "radButtonTestDBConnect"))));
                Assert.True(Ui.Light(form).R > Ui.Light(form).G);
                Assert.Contains("Test: Error connecting to the database", log);

                // Typed back right: the message, green again, and the dashboards reloaded.
                Ui.Find<TextBox>(form, "textBoxMysqlPassword").Text = Ui.Password;
                // The finally removes this row even when the assert fails, so later tests don't
                // see the extra dashboard.
                Ui.Sql("INSERT INTO sr_users_hub (ID, hub_name) VALUES (99, 'Late Desk')");
                try
                {
                    Assert.Equal(new[] { "Successful connection to database." }, Ui.Answer("OK", () => Ui.Click(form, "radButtonTestDBConnect")));
                }
                finally
                {
                    Ui.Sql("DELETE FROM sr_users_hub WHERE ID=99");
                }
                Assert.True(Ui.Light(form).G > Ui.Light(form).R);
                Assert.Contains("Late Desk", dashboards.Items.Cast<string>());
                // Still one row: the reconnect finds the existing Twitter source instead of adding
                // another.
                Assert.Equal(1L, Ui.Sql("SELECT COUNT(*) FROM source"));
            });
        }

        [Fact]
        public void PlayPauseDrivesTheCountdownAndTheHeartbeat()
        {
            Ui.Run(() =>
            {
                FormMain form = Ui.Open(Ui.Settings());
                Button playPause = Ui.Find<Button>(form, "radButtonPlayPause");
                // The button shows image 2 while paused and 3 while running, as the asserts below
                // check.
                Assert.Equal(2, playPause.ImageIndex);
                Assert.False(Ui.Find<Button>(form, "radButtonReadNow").Enabled);

                Ui.Click(form, "radButtonPlayPause");
                Assert.Equal("Datafeed Active", Ui.Heartbeat());
                Assert.Equal(3, playPause.ImageIndex);
                TextBox clock = Ui.Find<TextBox>(form, "textBoxClock");
                // Ui.Settings sets clockInterval to 5, shown as 5:00 when Play starts the
                // countdown.
                Assert.Equal("5:00", clock.Text);
                Ui.WaitFor(() => clock.Text == "4:59");

                // The interval restarts the countdown.
                Ui.Find<NumericUpDown>(form, "numericUpDownDatafeedInterval").Value = 2;
                // Changing the interval restarts the countdown at once, at the new length.
                Assert.Equal("2:00", clock.Text);

                Ui.Click(form, "radButtonPlayPause");
                Assert.Equal("Datafeed Inactive", Ui.Heartbeat());
                Assert.Equal(2, playPause.ImageIndex);
                // Pausing disables Read Now again.
                Assert.False(Ui.Find<Button>(form, "radButtonReadNow").Enabled);
            });
        }

        [Fact]
        public void TheDashboardScopesTheTopicsThatAReadWrites()
        {
            Ui.Run(() =>
            {
                Ui.Sql("DELETE FROM story_topic WHERE name='Twitter Trends Canada'");
                FormMain form = Ui.Open(Ui.Settings(locations: "Canada"));
                Ui.Find<ComboBox>(form, "comboBoxContentGroup").Text = "Newsroom";
                Assert.EndsWith("Feed read successfully.", Ui.Read(form));
                // Reading under Newsroom stores the topic with hubID 1.
                Assert.Equal(1, Ui.Sql("SELECT hubID FROM story_topic WHERE name='Twitter Trends Canada'"));

                Ui.Find<ComboBox>(form, "comboBoxContentGroup").Text = "Global";
                Ui.Read(form);
                // Under Global the read adds a second topic row with a null hubID instead of
                // reusing the Newsroom one.
                Assert.Equal(2L, Ui.Sql("SELECT COUNT(*) FROM story_topic WHERE name='Twitter Trends Canada'"));
                Assert.Equal(1L, Ui.Sql("SELECT COUNT(*) FROM story_topic WHERE name='Twitter Trends Canada' AND hubID IS NULL"));
            });
        }
    }
}
