// Stand-in for the maker's ReaderUtils library, which no package registry serves: the Flow
// server's preferences read over HTTP, the reader's heartbeat row in agent_status, and the id of
// a data source in table source.
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml.Linq;
using BLSoft;
using MySql.Data.MySqlClient;

namespace ReaderUtils
{
    /// <summary>A Flow server's preferences: &lt;preferences&gt;&lt;preference name="..."&gt;value&lt;/preference&gt;...</summary>
    public class FlowConnect
    {
        readonly string url;

        public FlowConnect(string url)
        {
            this.url = url;
        }

        /// <summary>Empty when the URL can't be read.</summary>
        public FlowPreferences GetPreferences()
        {
            FlowPreferences preferences = new FlowPreferences();
            try
            {
                using (WebClient client = new WebClient())
                {
                    foreach (XElement preference in XDocument.Parse(client.DownloadString(url)).Root.Elements("preference"))
                        preferences.Values[(string)preference.Attribute("name") ?? ""] = preference.Value.Trim();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Warning, "FlowConnect '" + url + "': " + ex.Message);
            }
            return preferences;
        }
    }

    public class FlowPreferences
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        /// <summary>"" when the preference is absent.</summary>
        public string GetValue(string name)
        {
            string value;
            return Values.TryGetValue(name, out value) ? value : "";
        }
    }

    /// <summary>Writes one row per module to agent_status; made without a database it writes nothing.</summary>
    public class AgentStatus
    {
        readonly string connectionString;

        public string ModuleName { get; set; }

        public AgentStatus() { }

        public AgentStatus(string server, int port, string database, string userid, string password)
        {
            connectionString = new MySqlConnectionStringBuilder { Server = server, Port = (uint)port, Database = database, UserID = userid, Password = password }.ConnectionString;
        }

        public void HeartBeat(bool running, string status, int minutesToNext)
        {
            if (connectionString == null)
                return;
            try
            {
                using (MySqlConnection connection = new MySqlConnection(connectionString))
                using (MySqlCommand command = new MySqlCommand("INSERT INTO agent_status (module, running, status, minutesToNext, updated) VALUES (@module, @running, @status, @minutes, NOW()) ON DUPLICATE KEY UPDATE running = @running, status = @status, minutesToNext = @minutes, updated = NOW()", connection))
                {
                    command.Parameters.AddWithValue("@module", ModuleName);
                    command.Parameters.AddWithValue("@running", running);
                    command.Parameters.AddWithValue("@status", status);
                    command.Parameters.AddWithValue("@minutes", minutesToNext);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log("HeartBeat", ex);
            }
        }
    }

    /// <summary>Finds a data source in table source of the open connection's database, adding it when missing.</summary>
    public class SourceTracking
    {
        public enum SourceType { Programs }

        readonly MySqlConnection connection;
        readonly string table;

        /// <param name="database">the database that holds table source; "" for the connection's own</param>
        public SourceTracking(MySqlConnection connection, string database)
        {
            this.connection = connection;
            table = database.Length > 0 ? database + ".source" : "source";
        }

        public int GetSourceId(string name, string shortName, SourceType type, string url, string description)
        {
            using (MySqlCommand command = new MySqlCommand("SELECT id FROM " + table + " WHERE name = @name AND type = @type", connection))
            {
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@type", type.ToString());
                object id = command.ExecuteScalar();
                if (id != null)
                    return Convert.ToInt32(id);

                command.CommandText = "INSERT INTO " + table + " (name, shortName, type, url, description) VALUES (@name, @shortName, @type, @url, @description)";
                command.Parameters.AddWithValue("@shortName", shortName);
                command.Parameters.AddWithValue("@url", url);
                command.Parameters.AddWithValue("@description", description);
                command.ExecuteNonQuery();
                return (int)command.LastInsertedId;
            }
        }
    }
}
