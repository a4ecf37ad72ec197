// Stand-in for the maker's MineRia library, which can't be had: heartbeats, source tracking and the
// Flow server's preferences, written from what FormMain calls. The tables are in src/schema.sql.
using MySql.Data.MySqlClient;
using ReaderUtils;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Script.Serialization;

namespace MineRia
{
    /// <summary>
    /// Reports a module's state into agent_status: one row per module and machine, kept current.
    /// </summary>
    public class AgentStatus
    {
        private readonly string connectionString;

        public string ModuleName { get; set; }

        public AgentStatus(string server, int port, string database, string user, string password)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = server;
            builder.Port = (uint)port;
            builder.Database = database;
            builder.UserID = user;
            builder.Password = password;
            this.connectionString = builder.ConnectionString;
        }

        /// <summary>
        /// interval is the module's read interval in minutes. A heartbeat that can't be written is
        /// logged, so the caller goes on.
        /// </summary>
        public void HeartBeat(bool ok, string message, int interval)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this.connectionString))
                {
                    connection.Open();
                    MySqlCommand command = new MySqlCommand(
                        "INSERT INTO agent_status (module, machine, ok, message, intervalMinutes, updated) VALUES (@module, @machine, @ok, @message, @interval, NOW()) " +
                        "ON DUPLICATE KEY UPDATE ok=VALUES(ok), message=VALUES(message), intervalMinutes=VALUES(intervalMinutes), updated=VALUES(updated)", connection);
                    command.Parameters.AddWithValue("@module", this.ModuleName);
                    command.Parameters.AddWithValue("@machine", Environment.MachineName);
                    command.Parameters.AddWithValue("@ok", ok);
                    command.Parameters.AddWithValue("@message", message);
                    command.Parameters.AddWithValue("@interval", interval);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: Error writing the heartbeat: {1}", this.ModuleName, ex.Message));
            }
        }
    }

    /// <summary>
    /// Finds the ID of a story source in the source table, adding the row when it is missing.
    /// </summary>
    public class SourceTracking
    {
        public enum SourceType
        {
            Feed
        }

        private readonly MySqlConnection connection;

        /// <summary>
        /// Works on the open connection it is given. The second argument is empty at the only
        /// call, and the stand-in does not use it.
        /// </summary>
        public SourceTracking(MySqlConnection connection, string unused)
        {
            this.connection = connection;
        }

        public int GetSourceId(string name, string displayName, SourceType type, string url)
        {
            MySqlCommand command = new MySqlCommand("SELECT ID FROM source WHERE name=@name AND type=@type", this.connection);
            command.Parameters.AddWithValue("@name", name);
            command.Parameters.AddWithValue("@type", type.ToString());
            object id = command.ExecuteScalar();

            if (id != null)
            {
                return Convert.ToInt32(id);
            }

            command.CommandText = "INSERT INTO source (name, displayName, type, url) VALUES (@name, @displayName, @type, @url)";
            command.Parameters.AddWithValue("@displayName", displayName);
            command.Parameters.AddWithValue("@url", url);
            command.ExecuteNonQuery();
            return (int)command.LastInsertedId;
        }
    }

    /// <summary>
    /// Asks the Flow server at a URL, such as "localhost/chameleon", for its preferences.
    /// </summary>
    public class FlowConnect
    {
        private readonly string url;

        public FlowConnect(string url)
        {
            this.url = url.Contains("://") ? url : "http://" + url;
        }

        /// <summary>
        /// A server that can't be reached, or sends no preferences, gives an empty list and a log
        /// line.
        /// </summary>
        public FlowPreferences GetPreferences()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    string json = client.DownloadString(this.url.TrimEnd('/') + "/preferences");
                    return new FlowPreferences(new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(json));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.ERROR, string.Format("Error reading the preferences of {0}: {1}", this.url, ex.Message));
                return new FlowPreferences(new Dictionary<string, string>());
            }
        }
    }

    public class FlowPreferences
    {
        private readonly Dictionary<string, string> values;

        public FlowPreferences(Dictionary<string, string> values)
        {
            this.values = values;
        }

        /// <summary>
        /// "" for a name that the server didn't send.
        /// </summary>
        public string GetValue(string name)
        {
            string value;
            return this.values.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}
