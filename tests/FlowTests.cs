/*
 * Checks the Get DB Info button: an empty URL is refused with a message, a server that can't be
 * reached leaves the database fields alone, and a reachable one fills host and schema from its
 * preferences, then connects.
 */
using System.Windows.Forms;
using Xunit;

namespace dummyReader.Tests
{
    public class FlowTests
    {
        [Fact]
        public void GoFillsTheDatabaseFromTheFlowServerAndConnects()
        {
            Ui.Run(() =>
            {
                FormMain form = Ui.Open(Ui.Settings());
                TextBox url = Ui.Find<TextBox>(form, "textBoxFlowURL"), host = Ui.Find<TextBox>(form, "textBoxMysqlServer"), schema = Ui.Find<TextBox>(form, "textBoxMysqlDatabase");

                url.Text = "";
                Assert.Equal(new[] { "Please enter a Flow URL" }, Ui.Answer("OK", () => Ui.Click(form, "radButtonGetDBInfo")));

                // Nothing answers on port 1: host and schema stay as they were.
                url.Text = "localhost:1/chameleon";
                // Both fields get the same marker, so one joined assert shows that neither
                // changed.
                host.Text = schema.Text = "unchanged";
                Assert.Equal(new[] { "Couldn't get attributes from that url" }, Ui.Answer("OK", () => Ui.Click(form, "radButtonGetDBInfo")));
                Assert.Equal("unchangedunchanged", host.Text + schema.Text);

                url.Text = "localhost/chameleon";
                // The test server answers here, and its preferences give localhost and
                // superticker.
                Assert.Equal(new[] { "Successful connection to database." }, Ui.Answer("OK", () => Ui.Click(form, "radButtonGetDBInfo")));
                Assert.Equal("localhost", host.Text);
                Assert.Equal("superticker", schema.Text);
                Assert.True(Ui.Light(form).G > Ui.Light(form).R);
            });
        }
    }
}
