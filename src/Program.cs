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

            Form main = MainWindow();
            main.Load += (sender, e) => OpenInstances();
            main.FormClosing += (sender, e) => Exit();
            Application.Run(main);
        }

        /// <summary>The manager window: one button that opens a new instance.</summary>
        internal static Form MainWindow()
        {
            Form main = new Form { Text = "Cable 14 Program Reader Manager", ClientSize = new Size(360, 40) };
            Button newInstance = new Button { Text = "New Instance", Location = new Point(8, 8), AutoSize = true };
            newInstance.Click += (sender, e) => NewInstance();
            main.Controls.Add(newInstance);
            return main;
        }

        /// <summary>Opens one window per saved instance, or a new instance when none is saved.</summary>
        internal static void OpenInstances()
        {
            Globals.instances = File.Exists(Globals.instancesFile) ? XmlHelper.Deserialize<List<MultiInstance>>(Globals.instancesFile) : new List<MultiInstance>();

            foreach (MultiInstance instance in Globals.instances)
                Open(instance, null);
            if (Globals.instances.Count == 0)
                NewInstance();
        }

        /// <summary>Opens a new instance named "Instance N", N being the lowest number no instance has.</summary>
        internal static void NewInstance()
        {
            int n = 1;
            while (Globals.instances.Any(i => i.InstanceName == "Instance " + n))
                n++;
            MultiInstance instance = new MultiInstance();
            Globals.instances.Add(instance);
            Open(instance, "Instance " + n);
        }

        static void Open(MultiInstance instance, string name)
        {
            FormMain form = new FormMain();
            form.Settings(instance);
            if (name != null)
                form.instance = name;
            form.Show();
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
