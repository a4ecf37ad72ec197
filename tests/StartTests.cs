/*
 * Runs the launcher end to end: it writes an instances.xml holding two settings, opens
 * FormLauncher, and checks that both windows open. It then checks that a new window asks before it
 * is deleted and that a rename carries through. Last, closing the launcher must save the open
 * instances back. The serializer matches the launcher's, so the file written here is the one the
 * launcher reads.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using Xunit;

namespace dummyReader.Tests
{
    public class StartTests
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<Instance>));

        /// <summary>
        /// The open instance windows in the order they were opened, which the asserts below index
        /// by.
        /// </summary>
        private static FormMain[] InstanceWindows()
        {
            return Application.OpenForms.OfType<FormMain>().ToArray();
        }

        [Fact]
        public void SavedInstancesOpenAndTheExitSavesThemBack()
        {
            Ui.Run(() =>
            {
                using (FileStream stream = File.Create(FormLauncher.InstancesFile))
                {
                    Instance second = Ui.Settings(locations: "London");
                    second.name = "Second";
                    serializer.Serialize(stream, new List<Instance>() { Ui.Settings(), second });
                }

                FormLauncher launcher = new FormLauncher();
                launcher.Show();
                Assert.Equal(new[] { "Test", "Second" }, InstanceWindows().Select(form => form.Text));
                Ui.WaitFor(() => Ui.Heartbeat() == "Datafeed Inactive");

                // New Instance opens a third window; closing it asks, and No keeps it open.
                Ui.Click(launcher, "buttonNewInstance");
                FormMain third = InstanceWindows()[2];
                // Answering No cancels the close, so three windows stay open.
                Assert.Equal(new[] { "Are you sure you want to delete this instance?" }, Ui.Answer("No", () => third.Close()));
                Assert.Equal(3, InstanceWindows().Length);
                Ui.Answer("Yes", () => third.Close());
                Assert.Equal(2, InstanceWindows().Length);

                // The instance name on the Run page renames the window and the saved instance.
                Ui.Find<TextBox>(InstanceWindows()[1], "textBoxInstance").Text = "Renamed";
                Assert.Equal("Renamed", InstanceWindows()[1].Text);

                // Closing the launcher sets Globals.exit, closes each instance without asking and
                // writes Globals.instances to the file; the heartbeat then reads Application
                // Closed.
                launcher.Close();
                Assert.Empty(InstanceWindows());
                Assert.Equal("Application Closed", Ui.Heartbeat());

                using (FileStream stream = File.OpenRead(FormLauncher.InstancesFile))
                {
                    List<Instance> saved = (List<Instance>)serializer.Deserialize(stream);
                    // The deleted third window is gone, and the renamed one kept its other
                    // settings.
                    Assert.Equal(new[] { "Test", "Renamed" }, saved.Select(instance => instance.name));
                    Assert.Equal("London", saved[1].locations);
                    Assert.Equal(Ui.Password, saved[1].MySQLPassword);
                }
            });
        }
    }
}
