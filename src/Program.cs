using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLSoft;

namespace CalvaBex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            Form main = new Form { Text = "Cable 14 Program Reader Manager", ClientSize = new Size(360, 40) };
            main.Load += (sender, e) => OpenInstances();
            main.FormClosing += (sender, e) => Exit();
            Application.Run(main);
        }

        /// <summary>Opens one window per saved instance, or one for a new instance when none is saved.</summary>
        internal static void OpenInstances()
        {
            Globals.instances = File.Exists(Globals.instancesFile) ? XmlHelper.Deserialize<List<MultiInstance>>(Globals.instancesFile) : new List<MultiInstance>();

            bool isNew = Globals.instances.Count == 0;
            if (isNew)
                Globals.instances.Add(new MultiInstance());

            foreach (MultiInstance instance in Globals.instances)
            {
                FormMain form = new FormMain();
                form.Settings(instance);
                if (isNew)
                    form.instance = "Instance 1";
                form.Show();
            }
        }

        /// <summary>Each open instance window adds its instance back as it closes, and those are saved.</summary>
        internal static void Exit()
        {
            Globals.exit = true;
            Globals.instances.Clear();
            foreach (FormMain form in Application.OpenForms.OfType<FormMain>().ToList())
                form.Close();
            XmlHelper.Serialize(Globals.instances, Globals.instancesFile, true);
        }
    }
}
