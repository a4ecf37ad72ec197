using ReaderUtils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace dummyReader
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error that a handler doesn't catch is logged, and the windows stay open.
            Application.ThreadException += (sender, e) => ErrorLog.Log(ErrorLogType.ERROR, e.Exception.Message);
            Application.Run(new FormLauncher());
        }
    }

    /// <summary>
    /// The main window: it opens the saved instances and new ones, and closing it is the
    /// program's exit, which saves every open instance.
    /// </summary>
    public class FormLauncher : Form
    {
        /// <summary>
        /// The instances saved at the last exit, beside the program.
        /// </summary>
        public static readonly string InstancesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instances.xml");

        private readonly XmlSerializer serializer = new XmlSerializer(typeof(List<Instance>));

        public FormLauncher()
        {
            Button buttonNewInstance = new Button();
            buttonNewInstance.Location = new Point(12, 12);
            buttonNewInstance.Name = "buttonNewInstance";
            buttonNewInstance.Size = new Size(160, 30);
            buttonNewInstance.Text = "New Instance";
            buttonNewInstance.Click += (sender, e) => OpenInstance(null);

            this.ClientSize = new Size(184, 54);
            this.Controls.Add(buttonNewInstance);
            this.Text = "dummyReader";
            this.Load += FormLauncher_Load;
            this.FormClosing += FormLauncher_FormClosing;
        }

        private void FormLauncher_Load(object sender, EventArgs e)
        {
            List<Instance> saved = new List<Instance>();

            if (File.Exists(InstancesFile))
            {
                try
                {
                    using (FileStream stream = File.OpenRead(InstancesFile))
                    {
                        saved = (List<Instance>)serializer.Deserialize(stream);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ErrorLogType.ERROR, string.Format("Error loading the saved instances: {0}", ex.Message));
                }
            }

            foreach (Instance instance in saved)
            {
                OpenInstance(instance);
            }

            if (saved.Count == 0)
            {
                OpenInstance(null);
            }
        }

        /// <summary>
        /// Opens a saved instance, or a new one with the defaults when instance is null.
        /// </summary>
        private void OpenInstance(Instance instance)
        {
            FormMain form = new FormMain();

            if (instance != null)
            {
                form.Settings(instance);
            }
            else
            {
                form.instance = string.Format("Instance {0}", Application.OpenForms.OfType<FormMain>().Count() + 1);
            }

            form.Show();
        }

        private void FormLauncher_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With exit set, each instance window closes without asking and adds itself to
            // Globals.instances in FormMain_FormClosed.
            Globals.exit = true;
            Globals.instances.Clear();

            foreach (FormMain form in Application.OpenForms.OfType<FormMain>().ToList())
            {
                form.Close();
            }

            using (FileStream stream = File.Create(InstancesFile))
            {
                serializer.Serialize(stream, Globals.instances);
            }
        }
    }
}
