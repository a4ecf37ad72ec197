/*
 * Runs one instance of a periodic reader that copies the current Twitter trends for chosen
 * locations into MySQL story rows, under a topic per location. A one-second WinForms timer counts
 * down the read interval; when it reaches zero the UI thread snapshots the checked locations and
 * starts bgWorkerDatafeed, whose DoWork wraps ReadFeed in BEGIN/COMMIT on the worker-only dbConn.
 * The UI side uses a separate dbConnGUI pair to test the connection, look up the data source and
 * fill the hub list. State passes between threads through errMsg and selectedLocations, and
 * through the locked properties read by ReadFeed. Settings loads saved values before the form is
 * shown; GetInstance and FormClosed copy them back out.
 */
using MineRia;
using MySql.Data.MySqlClient;
using ReaderUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Tweetinvi;
using Tweetinvi.Models;

namespace dummyReader
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Maps each hub name shown in the Dashboard combo box to its sr_users_hub ID. "Global"
        /// maps to null, which stands for rows with no hub.
        /// </summary>
        private Dictionary<string, int?> contentGroups = new Dictionary<string,int?>();

        private string _hubClause = string.Empty;
        /// <summary>
        /// SQL suffix appended to the story_topic lookup in ReadFeed, for example " AND hubID=7" or
        /// " AND hubID IS NULL". It is set on the UI thread and read on the worker, so it goes
        /// through locker.
        /// </summary>
        private string hubClause
        {
            get { lock (locker) { return _hubClause; } }
            set { lock (locker) { _hubClause = value; } }
        }

        private string _accessKey = string.Empty;
        /// <summary>
        /// Per-instance user access token used by ReadFeed; when empty, ReadFeed falls back to
        /// Globals.accessKey. It is written by the auth buttons on the UI thread and read on the
        /// worker, hence the lock, as with accessSecret below.
        /// </summary>
        private string accessKey
        {
            get { lock (locker) { return _accessKey; } }
            set { lock (locker) { _accessKey = value; } }
        }

        private string _accessSecret = string.Empty;
        private string accessSecret
        {
            get { lock (locker) { return _accessSecret; } }
            set { lock (locker) { _accessSecret = value; } }
        }

        /// <summary>
        /// Selected hub name, restored into the combo box by ToggleDBStatus once the hub list is
        /// loaded.
        /// </summary>
        private string contentGroup = "Global";
        private string instanceName = string.Empty;
        private string originalInstanceName = string.Empty;

        private const string MYSQL_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        private string MySQLServer = "localhost";
        private string MySQLUserid = "Updater";
        private string MySQLPassword = "<MYSQL_PASSWORD>";
        private string MySQLPort = "3306";

        private string DatabaseName = "superticker";

        private string flowURL = "localhost/chameleon";

        /// <summary>
        /// Minutes between reads. Load writes it into a NumericUpDown limited to 1–30, so a saved
        /// value outside that range makes the assignment throw.
        /// </summary>
        private int clockInterval = 30;
        private int _maxTrends = 10;
        /// <summary>
        /// Upper bound on stories kept per location. Load writes it into a control limited to 1–50,
        /// and the worker reads it through locker.
        /// </summary>
        private int maxTrends
        {
            get { lock (locker) { return _maxTrends; } }
            set { lock (locker) { _maxTrends = value; } }
        }

        /// <summary>
        /// Checked location names joined with '|', such as "London|Paris"; it is parsed by
        /// UpdateLocations and rebuilt by FormatLocations.
        /// </summary>
        private string locations = string.Empty;

        /// <summary>
        /// Before Load it seeds the checklist; at each read the timer refills it with the checked
        /// items, and the worker then iterates it.
        /// </summary>
        private HashSet<string> selectedLocations = new HashSet<string>();

        /// <summary>
        /// Topic name per location; "London" gives "Twitter Trends London".
        /// </summary>
        private const string TOPIC = "Twitter Trends {0}";

        /// <summary>
        /// Set while Load pushes saved values into the numeric controls, so their ValueChanged
        /// handlers do not write back or reset the countdown.
        /// </summary>
        private bool ignoreEvents = false;

        /// <summary>
        /// Carries the outcome from the worker to RunWorkerCompleted: empty means success,
        /// otherwise it holds the most recent error message, and later errors overwrite earlier
        /// ones.
        /// </summary>
        private string errMsg = string.Empty;

        /// <summary>
        /// Created only in ToggleDBStatus(true); every HeartBeat call either follows that creation
        /// or is guarded by dbOK.
        /// </summary>
        private AgentStatus agentStatus;

        /// <summary>
        /// Hub ID of the selected content group, or null for Global; it decides whether new topics
        /// are inserted with a hubID.
        /// </summary>
        private int? hubID = null;

        private bool enabled = false;

        private bool dbOK = false;
        /// <summary>
        /// dbConn and dbCommand are used only by the datafeed worker, while dbConnGUI and
        /// dbCommandGUI serve the UI-side checks and queries, so the two never share a connection.
        /// </summary>
        private MySqlConnection dbConn;
        private MySqlConnection dbConnGUI;
        private MySqlCommand dbCommand;
        private MySqlCommand dbCommandGUI;

        private int _clockSeconds = 300;
        /// <summary>
        /// Seconds left until the next read. The setter also redraws the clock as m:ss, so 605
        /// shows "10:05", and it must run on the UI thread.
        /// </summary>
        private int clockSeconds
        {
            get { return _clockSeconds; }
            set
            {
                _clockSeconds = value;
                textBoxClock.Text = string.Format("{0}:{1:00}", _clockSeconds / 60, _clockSeconds % 60);
            }
        }

        /// <summary>
        /// Guards the fields shared with the background read.
        /// </summary>
        private readonly object locker = new object();

        /// <summary>
        /// Source ID stamped on inserted stories; it stays 0 when the SourceTracking lookup throws.
        /// </summary>
        private int dataSourceID = 0;

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pushes the values set by Settings into the controls, then connects in the background.
        /// Settings must therefore run before the form loads for those values to appear.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            originalInstanceName = this.Text;

            ignoreEvents = true;
            this.clockSeconds = clockInterval * 60;
            this.numericUpDownDatafeedInterval.Value = clockInterval;
            this.numericUpDownMaxTrends.Value = maxTrends;
            ignoreEvents = false;

            this.dbConn = new MySqlConnection();
            this.dbCommand = new MySqlCommand();
            this.dbConnGUI = new MySqlConnection();
            this.dbCommandGUI = new MySqlCommand();

            this.textBoxMysqlServer.Text = this.MySQLServer;
            this.textBoxMysqlDatabase.Text = this.DatabaseName;
            this.textBoxMysqlUserid.Text = this.MySQLUserid;
            this.textBoxMysqlPassword.Text = this.MySQLPassword;
            this.textBoxFlowURL.Text = this.flowURL;

            // Adds checklist items without clearing them first, so it runs only here.
            UpdateLocations();

            // The connection attempt runs off the UI thread; bgWorkerLoading_RunWorkerCompleted
            // then sets the DB and enabled status.
            bgWorkerLoading.RunWorkerAsync();
        }

        /// <summary>
        /// Reports the close, captures the live checklist into locations, and saves the instance to
        /// Globals.instances only during application exit; a close that FormClosing confirmed as a
        /// delete is not saved.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.dbOK)
            {
                this.agentStatus.HeartBeat(false, "Application Closed", 0);
            }

            // Must run before the Instance is built, so the saved locations match the checkboxes
            // rather than the value loaded at startup.
            FormatLocations();

            if (Globals.exit)
            {//Only add/update the instance if we're not deleting this form
                Instance instance = new Instance();

                instance.name = this.instanceName;
                instance.MySQLServer = this.MySQLServer;
                instance.MySQLUserid = this.MySQLUserid;
                instance.MySQLPassword = this.MySQLPassword;
                instance.DatabaseName = this.DatabaseName;
                instance.clockInterval = this.clockInterval;
                instance.enabled = this.enabled;
                instance.flowURL = this.flowURL;
                instance.contentGroup = this.contentGroup;
                instance.locations = this.locations;
                instance.maxTrends = this.maxTrends;
                instance.accessKey = this.accessKey;
                instance.accessSecret = this.accessSecret;

                Globals.instances.Add(instance);
            }
        }

        /// <summary>
        /// Snapshots the settings without calling FormatLocations, so locations is the string last
        /// set by Settings or built at close, not the live checklist.
        /// </summary>
        public Instance GetInstance()
        {
            return new Instance()
            {
                name = this.instanceName,
                MySQLServer = this.MySQLServer,
                MySQLUserid = this.MySQLUserid,
                MySQLPassword = this.MySQLPassword,
                DatabaseName = this.DatabaseName,
                clockInterval = this.clockInterval,
                enabled = this.enabled,
                flowURL = this.flowURL,
                contentGroup = this.contentGroup,
                locations = this.locations,
                maxTrends = this.maxTrends,
                accessKey = this.accessKey,
                accessSecret = this.accessSecret
            };
        }

        /// <summary>
        /// Copies a saved Instance into the fields. The MySQL text boxes and the checklist are
        /// filled from these fields only in Load, so this needs to precede it.
        /// </summary>
        public void Settings(Instance instance)
        {
            // Goes through the instance setter, which also updates the caption and the instance
            // text box.
            this.instance = instance.name;
            this.MySQLServer = instance.MySQLServer;
            this.MySQLUserid = instance.MySQLUserid;
            this.MySQLPassword = instance.MySQLPassword;
            this.DatabaseName = instance.DatabaseName;
            this.clockInterval = instance.clockInterval;
            this.enabled = instance.enabled;
            this.flowURL = instance.flowURL;
            this.contentGroup = instance.contentGroup;
            this.locations = instance.locations;
            this.maxTrends = instance.maxTrends;
            this.accessKey = instance.accessKey;
            this.accessSecret = instance.accessSecret;
        }

        /// <summary>
        /// Write-only; the assignment to textBoxInstance.Text also raises
        /// textBoxInstance_TextChanged, which sets the same values again.
        /// </summary>
        public string instance
        {
            set
            {
                textBoxInstance.Text = this.Text = this.instanceName = value;
            }
        }

        /// <summary>
        /// Builds locations from the checked items in list order, for example "London|Paris"; with
        /// nothing checked it stays empty.
        /// </summary>
        private void FormatLocations()
        {
            locations = string.Empty;

            for (int i = 0; i < radCheckedListBoxLocations.Items.Count; i++)
            {
                string location = (string)radCheckedListBoxLocations.Items[i].Value;

                if (radCheckedListBoxLocations.Items[i].CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    locations += string.Format("{0}|", location);
                }
            }

            // Drops the trailing '|' left by the loop.
            if (locations.Length > 0)
            {
                locations = locations.Remove(locations.Length - 1);
            }
        }

        /// <summary>
        /// Marks as checked each item from Globals.locations whose name appears in the
        /// '|'-separated locations string.
        /// </summary>
        private void UpdateLocations()
        {
            string[] names = locations.Split('|');

            foreach (string name in names)
            {
                if (!selectedLocations.Contains(name))
                {
                    selectedLocations.Add(name);
                }
            }

            // The checklist always offers every key in Globals.locations; saved names that are not
            // keys there are never shown.
            foreach (string key in Globals.locations.Keys)
            {
                this.radCheckedListBoxLocations.Items.Add(key);
            }

            for (int i = 0; i < radCheckedListBoxLocations.Items.Count; i++)
            {
                string location = (string)radCheckedListBoxLocations.Items[i].Value;

                if (selectedLocations.Contains(location))
                {
                    radCheckedListBoxLocations.Items[i].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
            }
        }

        #region Database Related

        /// <summary>
        /// Rebuilds the worker connection from the current fields with a 30-second connect timeout,
        /// a 60-second command timeout and utf8mb4. It replaces dbConn on each read and rebinds
        /// dbCommand to it.
        /// </summary>
        private void DBInit()
        {
            string source = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4",
                MySQLServer,
                MySQLUserid,
                MySQLPassword,
                DatabaseName,
                MySQLPort);

            this.dbConn = new MySqlConnection(source);

            dbCommand.CommandType = CommandType.Text;
            dbCommand.Connection = dbConn;
        }

        /// <summary>
        /// Opens only if not already open; on failure it logs with the instance name and returns
        /// false rather than throwing.
        /// </summary>
        private bool DBConnect()
        {
            try
            {
                if (dbConn.State != ConnectionState.Open)
                {
                    dbConn.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: Error connecting to the database: {1}", instanceName, ex.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the worker connection, logging and returning false if Close throws.
        /// </summary>
        public bool DBDisconnect()
        {
            try
            {
                dbConn.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: Error disconnecting to the database: {1}", instanceName, ex.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same as DBInit but for the GUI pair; called by the test button and by the loading
        /// worker.
        /// </summary>
        private void DBInitGUI()
        {
            string source = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4",
                MySQLServer,
                MySQLUserid,
                MySQLPassword,
                DatabaseName,
                MySQLPort);

            this.dbConnGUI = new MySqlConnection(source);

            dbCommandGUI.CommandType = CommandType.Text;
            dbCommandGUI.Connection = dbConnGUI;
        }

        private bool DBConnectGUI()
        {
            try
            {
                if (dbConnGUI.State != ConnectionState.Open)
                {
                    dbConnGUI.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: Error connecting to the database: {1}", instanceName, ex.Message));
                return false;
            }

            return true;
        }

        public bool DBDisconnectGUI()
        {
            try
            {
                dbConnGUI.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: Error disconnecting to the database: {1}", instanceName, ex.Message));
                return false;
            }

            return true;
        }

        #endregion Database Related

        /// <summary>
        /// Records the run/pause state, swaps the button image (index 3 is the pause image, 2 the
        /// play image) and sends a heartbeat when a database is known.
        /// </summary>
        private void ToggleEnabledStatus(bool ok)
        {
            enabled = ok;

            if (ok)
            {
                this.radButtonPlayPause.ImageIndex = 3;

                if (this.dbOK)
                {
                    agentStatus.HeartBeat(true, "Datafeed Active", this.clockInterval);
                }
            }
            else
            {
                this.radButtonPlayPause.ImageIndex = 2;

                if (this.dbOK)
                {
                    agentStatus.HeartBeat(true, "Datafeed Inactive", this.clockInterval);
                }
            }

            // The countdown and Read Now run only when both the database and the feed are on.
            this.timerDatafeed.Enabled = this.radButtonReadNow.Enabled = this.dbOK && this.enabled;
        }

        /// <summary>
        /// Requires dbConnGUI to be open when ok is true, because it queries sr_users_hub through
        /// dbCommandGUI; both callers check this and disconnect afterwards.
        /// </summary>
        private void ToggleDBStatus(bool ok)
        {
            dbOK = ok;

            if (ok)
            {
                // The AgentStatus constructor takes a numeric port, so the port string is parsed
                // here.
                int port = 3306;
                int.TryParse(MySQLPort, out port);
                this.agentStatus = new AgentStatus(MySQLServer, port, DatabaseName, MySQLUserid, MySQLPassword);
                this.agentStatus.ModuleName = "Story";   // use our module in AgentStatus

                this.pictureBoxDBStatus.Image = this.imageListStatus.Images[0];

                if (enabled)
                {
                    agentStatus.HeartBeat(true, "Datafeed Active", this.clockInterval);
                }
                else
                {
                    agentStatus.HeartBeat(true, "Datafeed Inactive", this.clockInterval);
                }

                // Reset first, so a failed lookup leaves stories inserted with sourceID 0 rather
                // than a stale ID.
                dataSourceID = 0;

                try
                {
                    SourceTracking st = new SourceTracking(dbConnGUI, string.Empty);
                    dataSourceID = st.GetSourceId("Twitter", "Twitter", SourceTracking.SourceType.Feed, "https://twitter.com/");
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: {1}", instanceName, ex.Message));
                }


                // Rebuilds the hub list on every successful connect. A duplicate hub_name would
                // make Dictionary.Add throw.
                this.comboBoxContentGroup.Items.Clear();
                contentGroups.Clear();
                this.comboBoxContentGroup.Items.Add("Global");
                contentGroups.Add("Global", null);
                this.dbCommandGUI.CommandText = "SELECT ID, hub_name FROM sr_users_hub";
                MySqlDataReader dataReader = this.dbCommandGUI.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        string hubName = dataReader.GetString(1);

                        contentGroups.Add(hubName, dataReader.GetInt32(0));
                        comboBoxContentGroup.Items.Add(hubName);
                    }
                }
                dataReader.Close();

                // On a drop-down list, setting Text selects the matching item, which raises
                // SelectedIndexChanged and so sets hubID and hubClause.
                this.comboBoxContentGroup.Text = this.contentGroup;

                // A saved group missing from sr_users_hub leaves no selection, so it falls back to
                // Global.
                if (this.comboBoxContentGroup.SelectedIndex < 0)
                {
                    this.comboBoxContentGroup.Text = "Global";
                }
            }
            else
            {
                this.pictureBoxDBStatus.Image = this.imageListStatus.Images[1];
            }

            this.comboBoxContentGroup.Enabled = this.dbOK;

            // While a read runs, its RunWorkerCompleted restarts the timer and Read Now.
            this.timerDatafeed.Enabled = this.radButtonReadNow.Enabled = this.dbOK && this.enabled && !this.bgWorkerDatafeed.IsBusy;
        }

        /// <summary>
        /// Also triggered by Enter, since it is the form's AcceptButton, and by the Flow URL
        /// lookup.
        /// </summary>
        private void buttonTestDBConnect_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Only the host, schema, user and password are editable; the port keeps its field
            // value.
            this.MySQLServer = this.textBoxMysqlServer.Text;
            this.DatabaseName = this.textBoxMysqlDatabase.Text;
            this.MySQLUserid = this.textBoxMysqlUserid.Text;
            this.MySQLPassword = this.textBoxMysqlPassword.Text;

            DBInitGUI();
            if (!DBConnectGUI())
            {
                ToggleDBStatus(false);
                MessageBox.Show("Could not connect to database.");
            }
            else
            {
                // Runs while the GUI connection is still open, because ToggleDBStatus reads the
                // hub table through it.
                ToggleDBStatus(true);
                MessageBox.Show("Successful connection to database.");
                DBDisconnectGUI();
            }

            this.Cursor = Cursors.Default;
        }

        #region Datafeed Reading Related

        /// <summary>
        /// Fires once a second. At zero it stops the timer, disables both buttons so no second read
        /// can start, snapshots the checked locations on the UI thread and starts the worker.
        /// </summary>
        private void timerDatafeed_Tick(object sender, EventArgs e)
        {
            clockSeconds--;

            if (clockSeconds == 0)
            {
                // The timer stays stopped until RunWorkerCompleted restarts it, so ticks cannot
                // pile up during a slow read.
                timerDatafeed.Stop();

                this.radButtonPlayPause.Enabled = this.radButtonReadNow.Enabled = false;

                errMsg = "Reading Feed";
                this.textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), errMsg);
                // Cleared before the worker starts, because RunWorkerCompleted treats an empty
                // errMsg as success.
                errMsg = string.Empty;

                // The worker never touches the checklist control; it only reads this set.
                selectedLocations.Clear();

                for (int i = 0; i < radCheckedListBoxLocations.Items.Count; i++)
                {
                    string location = (string)radCheckedListBoxLocations.Items[i].Value;

                    if (radCheckedListBoxLocations.Items[i].CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        selectedLocations.Add(location);
                    }
                }

                bgWorkerDatafeed.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the UI thread. It reports success or the last error, shows it with the time, and
        /// starts a fresh countdown.
        /// </summary>
        private void backgroundWorkerDatafeed_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg.Length == 0)
            {
                errMsg = "Feed read successfully.";

                if (this.dbOK)
                {
                    agentStatus.HeartBeat(true, errMsg, this.clockInterval);
                }
            }
            else
            {
                if (this.dbOK)
                {
                    agentStatus.HeartBeat(false, errMsg, this.clockInterval);
                }

                ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: {1}", instanceName, errMsg));
            }

            textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), errMsg);

            // With a 30-minute interval this sets 1800 seconds and shows "30:00".
            clockSeconds = clockInterval * 60;

            // If the feed or database was turned off in the meantime, the timer and buttons stay
            // stopped.
            if (this.dbOK && this.enabled)
            {
                timerDatafeed.Start();
                this.radButtonPlayPause.Enabled = this.radButtonReadNow.Enabled = true;
            }
        }

        /// <summary>
        /// With no locations checked it returns before connecting, and errMsg stays empty, so the
        /// read is reported as successful.
        /// </summary>
        private void backgroundWorkerDatafeed_DoWork(object sender, DoWorkEventArgs e)
        {
            if (selectedLocations.Count == 0)
            {
                return;
            }

            // A fresh connection per read picks up any host or credentials changed since the last
            // one.
            DBInit();

            if (!DBConnect())
            {
                errMsg = "Could not connect to database.";
                return;
            }

            try
            {

                // BEGIN and COMMIT on the same connection group all of ReadFeed's writes into one
                // transaction.
                this.dbCommand.CommandText = @"BEGIN";
                this.dbCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: {1}", instanceName, ex.Message));
            }

            // ReadFeed catches its own exceptions, so COMMIT and the disconnect still run after a
            // failed location.
            ReadFeed();
 
            try
            {
                this.dbCommand.CommandText = @"COMMIT";
                this.dbCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: {1}", instanceName, ex.Message));
            }

            DBDisconnect();
        }

        /// <summary>
        /// For each selected location it finds or creates the topic, then overwrites its stories in
        /// order with the current trends, inserts stories for extra trends and deletes leftovers.
        /// The story count ends at min(maxTrends, trend count).
        /// </summary>
        private void ReadFeed()
        {
            try
            {
                MySqlDataReader dataReader = null;
                // App Auth clears the instance tokens, so an empty value selects the shared tokens
                // from Globals.
                string key = accessKey.Length == 0 ? Globals.accessKey : accessKey;
                string secret = accessSecret.Length == 0 ? Globals.accessSecret : accessSecret;

                Auth.SetCredentials(new TwitterCredentials(Globals.consumerKey, Globals.consumerSecret, key, secret));

                foreach (string name in selectedLocations)
                {
                    long id;
                    // Names without an ID in Globals.locations are skipped silently.
                    if (Globals.locations.TryGetValue(name, out id))
                    {
                        try
                        {
                            IPlaceTrends placeTrends = Trends.GetTrendsAt(id);
                            int topicID = 0;
                            string topic = string.Format(TOPIC, name);
                            List<int> storyIDs = new List<int>();

                            // hubClause limits the match to the selected hub or to hubless topics,
                            // so each hub keeps its own topic for the same location.
                            this.dbCommand.CommandText = string.Format("SELECT id FROM story_topic WHERE name = '{0}'{1}", MySqlHelper.EscapeString(topic), hubClause);
                            dataReader = this.dbCommand.ExecuteReader();

                            if (dataReader.HasRows)
                            {//Get the topic id and all the stories that go with it
                                dataReader.Read();
                                topicID = dataReader.GetInt32(0);
                                dataReader.Close();

                                // These IDs are the existing stories that the trend loop below
                                // overwrites one by one, in the order read.
                                this.dbCommand.CommandText = string.Format("SELECT ID FROM story WHERE topicID={0}", topicID);
                                dataReader = this.dbCommand.ExecuteReader();

                                if (dataReader.HasRows)
                                {
                                    while (dataReader.Read())
                                    {
                                        storyIDs.Add(dataReader.GetInt32(0));
                                    }
                                }

                                dataReader.Close();
                            }
                            else
                            {//Create a new topic if we don't have one yet
                                dataReader.Close();

                                // With Global selected the topic is inserted without a hubID,
                                // which matches the IS NULL clause on the next lookup.
                                if (!hubID.HasValue)
                                {
                                    this.dbCommand.CommandText = string.Format("INSERT INTO story_topic (name, broadcastName) VALUES ('{0}', '{0}')", MySqlHelper.EscapeString(topic));
                                }
                                else
                                {
                                    this.dbCommand.CommandText = string.Format("INSERT INTO story_topic (name, broadcastName, hubID) VALUES ('{0}', '{0}', {1})", MySqlHelper.EscapeString(topic), hubID);
                                }

                                this.dbCommand.ExecuteNonQuery();
                                // The new topic has no stories yet, so every trend below becomes
                                // an insert.
                                topicID = (int)this.dbCommand.LastInsertedId;
                            }

                            //We have a list of trends for this topic.
                            //1. Get the needed number of trends from the placeTrends list and get the existing story list updated
                            //2. Or create new ones if we don't have any yet
                            //3. Finally remove any stories if we don't need them any longer
                            int count = 0;


                            // Example: maxTrends 10, 4 trends and 6 stored stories gives 4 updates
                            // and a break at count 4, after which the cleanup deletes stories 4
                            // and 5.
                            for (count = 0; count < maxTrends; count++)
                            {
                                if (placeTrends.Trends.Count <= count)
                                {
                                    break;
                                }

                                string displayText = placeTrends.Trends[count].Name;

                                // Existing stories are reused by position, so their IDs stay
                                // stable while the text changes.
                                if (storyIDs.Count > count)
                                {//Update the display text
                                    this.dbCommand.CommandText = string.Format("UPDATE story SET storyText='{0}' WHERE ID={1}",
                                        MySqlHelper.EscapeString(displayText),
                                        storyIDs[count]);

                                    this.dbCommand.ExecuteNonQuery();
                                }
                                else
                                {//Create a new story
                                    // New stories are inserted with output set to 1 and tagged
                                    // with the Twitter source ID.
                                    this.dbCommand.CommandText = string.Format("INSERT INTO story (storyText, topicID, output, sourceID) VALUES ('{0}', {1}, 1, {2})",
                                        MySqlHelper.EscapeString(displayText),
                                        topicID,
                                        dataSourceID);
                                    this.dbCommand.ExecuteNonQuery();
                                }
                            }

                            // Starts at the number of trends written, so when there are fewer
                            // trends than before, the surplus stories are removed.
                            for (int i = count; i < storyIDs.Count; i++)
                            {//Delete extras
                                this.dbCommand.CommandText = string.Format("DELETE FROM story WHERE ID={0}", storyIDs[i]);
                                this.dbCommand.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            // One failing location is logged and the loop moves on to the next.
                            errMsg = ex.Message;
                            ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: {1}", instanceName, ex.Message));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ErrorLog.Log(ErrorLogType.ERROR, string.Format("{0}: {1}", instanceName, ex.Message));
            }
        }

        #endregion Datafeed Reading Related

        /// <summary>
        /// Setting 1 and ticking once drops the counter to 0, which starts a read immediately
        /// through the normal path.
        /// </summary>
        private void buttonReadNow_Click(object sender, EventArgs e)
        {
            clockSeconds = 1;
            timerDatafeed_Tick(null, null);
        }

        /// <summary>
        /// Runs on a worker thread at startup so a slow or failing connect does not block the form;
        /// the result is judged only by the connection state afterwards.
        /// </summary>
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInitGUI();
            DBConnectGUI();
        }

        /// <summary>
        /// Back on the UI thread, it loads the hubs and source while the GUI connection is open,
        /// then closes it and applies the saved run state.
        /// </summary>
        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dbConnGUI.State == ConnectionState.Open)
            {
                ToggleDBStatus(true);
                DBDisconnectGUI();
            }
            else
            {
                ToggleDBStatus(false);
            }

            ToggleEnabledStatus(enabled);
        }

        /// <summary>
        /// A new interval restarts the countdown at full length; 5 gives 300 seconds, shown as
        /// "5:00".
        /// </summary>
        private void numericUpDownDatafeedInterval_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
            {
                return;
            }

            clockInterval = (int)numericUpDownDatafeedInterval.Value;
            clockSeconds = clockInterval * 60;
        }

        /// <summary>
        /// Keeps the window caption and the saved instance name in step with the text box.
        /// </summary>
        private void textBoxInstance_TextChanged(object sender, EventArgs e)
        {
            this.Text = this.instanceName = this.textBoxInstance.Text;
        }

        /// <summary>
        /// Reads DBLocation and DBName from the Flow preferences at the given URL, fills the host
        /// and schema boxes and then runs the connection test; if either value is empty, nothing is
        /// changed.
        /// </summary>
        private void radButtonGetDBInfo_Click(object sender, EventArgs e)
        {
            if (this.textBoxFlowURL.Text.Length == 0)
            {
                MessageBox.Show("Please enter a Flow URL");
                return;
            }

            this.flowURL = this.textBoxFlowURL.Text;

            FlowConnect flowConnect = new FlowConnect(flowURL);
            
            if (flowConnect != null)
            {
                var list = flowConnect.GetPreferences();
                string location = list.GetValue("DBLocation");
                string name = list.GetValue("DBName");
                
                if (location.Length > 0 && name.Length > 0)
                {
                    this.textBoxMysqlServer.Text = location;
                    this.textBoxMysqlDatabase.Text = name;
                    // Goes through the test button so the fields, status and hub list are updated
                    // by the same code.
                    this.radButtonTestDBConnect.PerformClick();
                    return;
                }
                else
                {
                    MessageBox.Show("Couldn't get attributes from that url");
                    return;
                }
            }

            MessageBox.Show("Couldn't get attributes from that url");
        }

        /// <summary>
        /// Resolves the chosen group to a hub ID and rebuilds hubClause; for example, hub ID 7
        /// gives " AND hubID=7".
        /// </summary>
        private void comboBoxContentGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.contentGroup = this.comboBoxContentGroup.Text;

            // TryGetValue leaves hubID null for Global or an unknown name, which selects the IS
            // NULL branch.
            contentGroups.TryGetValue(contentGroup, out hubID);

            if (hubID.HasValue)
            {
                hubClause = string.Format(" AND hubID={0}", hubID);
            }
            else
            {
                hubClause = " AND hubID IS NULL";
            }
        }

        /// <summary>
        /// Takes effect at the next read, since ReadFeed reads maxTrends through the lock.
        /// </summary>
        private void numericUpDownMaxTrends_ValueChanged(object sender, EventArgs e)
        {
            if (!this.ignoreEvents)
            {
                this.maxTrends = (int)this.numericUpDownMaxTrends.Value;
            }
        }

        /// <summary>
        /// Emptying both tokens makes ReadFeed use the shared tokens from Globals.
        /// </summary>
        private void radButtonAppAuth_Click(object sender, EventArgs e)
        {
            this.accessKey = this.accessSecret = string.Empty;
        }

        /// <summary>
        /// Runs the PIN flow: it opens the authorization page in the browser, asks for the PIN,
        /// exchanges it for user tokens and keeps them for this instance.
        /// </summary>
        private void radButtonUserAuth_Click(object sender, EventArgs e)
        {
            IAuthenticationContext authContext = AuthFlow.InitAuthentication(new TwitterCredentials(Globals.consumerKey, Globals.consumerSecret));
            Process.Start(authContext.AuthorizationURL);
            // InputBox returns an empty string when cancelled, and that case leaves the stored
            // tokens unchanged.
            string code = Microsoft.VisualBasic.Interaction.InputBox("Enter Pin", "Twitter Authorization", string.Empty, 0, 0);

            if (code.Length == 0)
            {
                return;
            }

            ITwitterCredentials creds = AuthFlow.CreateCredentialsFromVerifierCode(code, authContext);
            Auth.SetCredentials(creds);

            User.GetAuthenticatedUser().GetAccountSettings();

            // Saved here and applied again by ReadFeed at the start of each read.
            this.accessKey = creds.AccessToken;
            this.accessSecret = creds.AccessTokenSecret;
        }

        /// <summary>
        /// During application exit the form closes without asking; otherwise closing means deleting
        /// the instance, so the user must confirm and "No" cancels the close.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Globals.exit)
            {
                return;
            }

            if (MessageBox.Show("Are you sure you want to delete this instance?", "Delete Instance", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Flips run/pause; ToggleEnabledStatus restarts or stops the countdown to match.
        /// </summary>
        private void radButtonPlayPause_Click(object sender, EventArgs e)
        {
            ToggleEnabledStatus(!enabled);
        }
    }
}
