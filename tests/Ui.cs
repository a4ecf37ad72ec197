using dummyReader;
using MySql.Data.MySqlClient;
using ReaderUtils;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dummyReader.Tests
{
    /// <summary>
    /// Drives FormMain windows as a user would, against the MariaDB and the stand-in server that
    /// test.sh starts.
    /// </summary>
    static class Ui
    {
        public const string Password = "updater-pass";

        private static readonly BlockingCollection<Action> bodies = new BlockingCollection<Action>();

        /// <summary>
        /// One UI thread for all tests: under Mono, a finished background worker reports back to
        /// the thread that made the first window.
        /// </summary>
        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action body in bodies.GetConsumingEnumerable())
                {
                    body();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs a test's body on the UI thread, then closes its windows as the exit does.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            bodies.Add(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
                Globals.exit = true;
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                }
                Globals.exit = false;
                Globals.instances.Clear();
                done.Set();
            });
            done.Wait();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Opens an instance window as the program does, and waits for its database check.
        /// </summary>
        public static FormMain Open(Instance instance)
        {
            FormMain form = new FormMain();
            form.Settings(instance);
            form.Show();
            WaitFor(() => Find<PictureBox>(form, "pictureBoxDBStatus").Image != null);
            return form;
        }

        public static Instance Settings(string password = Password, string locations = "", string accessKey = "")
        {
            return new Instance()
            {
                name = "Test", MySQLServer = "localhost", MySQLUserid = "Updater", MySQLPassword = password,
                DatabaseName = "superticker", clockInterval = 5, flowURL = "localhost/chameleon", contentGroup = "Global",
                locations = locations, maxTrends = 10, accessKey = accessKey, accessSecret = accessKey
            };
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows the button's page first: a hidden button ignores PerformClick.
        /// </summary>
        public static void Click(Control form, string name)
        {
            Button button = Find<Button>(form, name);
            for (Control page = button; page != null; page = page.Parent)
            {
                if (page is TabPage)
                {
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                }
            }
            button.PerformClick();
        }

        /// <summary>
        /// Presses Play, then Read Now, and returns the status line once the read is done.
        /// </summary>
        public static string Read(FormMain form)
        {
            if (!Find<Button>(form, "radButtonReadNow").Enabled)
            {
                Click(form, "radButtonPlayPause");
            }
            Click(form, "radButtonReadNow");
            TextBox status = Find<TextBox>(form, "textBoxStatus");
            WaitFor(() => !status.Text.Contains("Reading Feed"));
            return status.Text;
        }

        /// <summary>
        /// Runs action while answering each message box with the button named answer; returns
        /// the messages.
        /// </summary>
        public static List<string> Answer(string answer, Action action)
        {
            List<string> messages = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                    box.Controls.OfType<Button>().First(button => button.Text.Replace("&", "") == answer).PerformClick();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return messages;
        }

        /// <summary>
        /// The colour of the DB Connected light: green or red.
        /// </summary>
        public static Color Light(FormMain form)
        {
            return ((Bitmap)Find<PictureBox>(form, "pictureBoxDBStatus").Image).GetPixel(4, 4);
        }

        /// <summary>
        /// The log lines written while action runs.
        /// </summary>
        public static string Logged(Action action)
        {
            long length = File.Exists(ErrorLog.FileName) ? new FileInfo(ErrorLog.FileName).Length : 0;
            action();
            return File.ReadAllText(ErrorLog.FileName).Substring((int)length);
        }

        public static object Sql(string sql, params object[] values)
        {
            using (MySqlConnection connection = new MySqlConnection("server=localhost;user id=Updater;password=" + Password + ";database=superticker"))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@" + i, values[i]);
                }
                return command.ExecuteScalar();
            }
        }

        public static string Heartbeat()
        {
            return (string)Sql("SELECT message FROM agent_status WHERE module='Story' AND machine=@0", Environment.MachineName);
        }
    }
}
