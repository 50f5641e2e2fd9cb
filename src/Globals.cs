using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace CalvaBex
{
    public static class Globals
    {
        public static List<MultiInstance> instances = new List<MultiInstance>();

        /// <summary>In the same data folder as FormMain's dataDir.</summary>
        public static string instancesFile = Path.Combine(Directory.CreateDirectory(Application.CommonAppDataPath).Parent.FullName, "Instances.xml");

        /// <summary>Set when the application exits, so closing instance windows keeps them.</summary>
        public static bool exit = false;

        public static bool VerboseLogging = string.Equals(ConfigurationManager.AppSettings["VerboseLogging"], "true", StringComparison.OrdinalIgnoreCase);
    }
}
