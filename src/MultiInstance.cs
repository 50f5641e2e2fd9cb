using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalvaBex
{
    /// <summary>The settings and feeds of one reader instance, saved in Globals.instancesFile.</summary>
    public class MultiInstance
    {
        public string InstanceName { get; set; } = "";
        public string FlowURL { get; set; } = "";
        public string MySQLServer { get; set; } = "";
        public string DatabaseName { get; set; } = "Chamleon";
        public string MySQLUserid { get; set; } = "app_account";
        public string MySQLPassword { get; set; } = "";
        public string MySQLPort { get; set; } = "3306";
        [XmlIgnore]
        public TimeSpan UpdateInterval { get; set; } = TimeSpan.FromMinutes(5);
        /// <summary>XmlSerializer writes a TimeSpan as an empty element, so it is saved as text.</summary>
        [XmlElement("UpdateInterval")]
        public string UpdateIntervalText { get { return UpdateInterval.ToString(); } set { UpdateInterval = TimeSpan.Parse(value); } }
        public int ReadDays { get; set; } = 1;
        public bool Enabled { get; set; } = true;
        public List<ScheduleInfo> ScheduleList { get; set; } = new List<ScheduleInfo>();

        public MultiInstance() { }

        public MultiInstance(MultiInstance other)
        {
            InstanceName = other.InstanceName;
            FlowURL = other.FlowURL;
            MySQLServer = other.MySQLServer;
            DatabaseName = other.DatabaseName;
            MySQLUserid = other.MySQLUserid;
            MySQLPassword = other.MySQLPassword;
            MySQLPort = other.MySQLPort;
            UpdateInterval = other.UpdateInterval;
            ReadDays = other.ReadDays;
            Enabled = other.Enabled;
            ScheduleList = new List<ScheduleInfo>(other.ScheduleList);
        }
    }

    /// <summary>One RSS feed of TV listings for a channel.</summary>
    public class ScheduleInfo
    {
        public bool Enabled { get; set; }
        public Channel Channel { get; set; }
        public string Url { get; set; }

        public ScheduleInfo() { }

        public ScheduleInfo(bool enabled, Channel channel, string url)
        {
            Enabled = enabled;
            Channel = channel;
            Url = url;
        }
    }
}
