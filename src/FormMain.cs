/*
 * Runs one reader instance: on a timer it downloads RSS schedule feeds, one per configured
 * channel, and writes the programs, episodes and schedules into a MySQL database. The form loads
 * the instance settings, then opens a GUI connection in the background to check the database and
 * look up the data-source id. A one-second timer counts down `clockSeconds` and calls ReadFeed,
 * which runs ProcessProgramSchedule on a worker over a separate connection. The two database
 * paths, and the grid rows and `MyInstance.ScheduleList`, must be kept in step. The status text
 * and heartbeat report the shared `m_errMsg` string, which the worker may overwrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Xml.Linq;
using System.IO;
using System.Net;
using BLSoft;
using System.Net.Cache;
using MySql.Data.MySqlClient;
using System.Runtime.Remoting.Channels;
using System.ComponentModel;
using ReaderUtils;
using System.Diagnostics;

namespace CalvaBex
{
    public partial class FormMain : RadForm
    {
        /// <summary>
        /// Id of this reader's source row, looked up by ToggleDBStatus; every program query and
        /// insert in ProcessProgramSchedule is filtered or stamped with it, and it stays 0 if the
        /// lookup throws.
        /// </summary>
        int dataSourceID;
        /// <summary>
        /// Counts programs inserted during the current feed run; ReadFeed resets it to 0 before
        /// starting the worker.
        /// </summary>
        int m_programsAdded = 0;
        /// <summary>
        /// Result of the last connection test, set only by ToggleDBStatus; it decides whether the
        /// timer may restart and whether Read Now is enabled.
        /// </summary>
        bool dbOK = false;
        /// <summary>
        /// Connection used only by the background feed worker; DBInit replaces it with a new object
        /// before each run.
        /// </summary>
        MySqlConnection m_dbConn;
        /// <summary>
        /// Connection used on the UI side: the startup check, the Test button, the source-id lookup
        /// and channel loading for the Feeds tab.
        /// </summary>
        MySqlConnection m_dbConnGUI;
        /// <summary>
        /// Created in FormMain_Load; DBInit and DBInitGUI only attach a connection to these
        /// commands, so they must not run before Load.
        /// </summary>
        MySqlCommand m_dbCommand;
        MySqlCommand m_dbCommandGUI;
        /// <summary>
        /// Starts as a parameterless status object; ToggleDBStatus replaces it with one bound to
        /// the database when the connection test passes and with a new empty one when it fails.
        /// </summary>
        AgentStatus agentStatus = new AgentStatus();
        /// <summary>
        /// Shared between the worker and the UI: ReadFeed presets the success text, and any later
        /// failure overwrites it so the completion handler can tell whether the run was clean.
        /// </summary>
        string m_errMsg = string.Empty;
        /// <summary>
        /// Seconds left before the next automatic read; only the `clockSeconds` property should
        /// change it so the on-screen clock stays current.
        /// </summary>
        int m_clockSeconds = 5 * 60;  // 5 Minutes default
        int clockSeconds
        {
            get
            {
                return m_clockSeconds;
            }

            set
            {
                // Each assignment also redraws the clock box, which is why the tick handler's `-=
                // 1` refreshes the display every second.
                m_clockSeconds = value;
                // Splits the total into h:mm:ss, for example 3725 s gives 62 minutes and 5
                // seconds, then 1 hour and 2 minutes, shown as "1:02:05".
                int seconds = m_clockSeconds;
                int minutes = (m_clockSeconds / 60);
                seconds -= (minutes * 60);
                int hours = (minutes / 60);
                minutes -= (hours * 60);

                // Negative parts are shown as 0, so an overdue countdown of -30 s displays
                // "0:00:00" and not a negative time.
                textBoxClock.Text = string.Format("{0}:{1:00}:{2:00}", hours < 0 ? 0 : hours, minutes < 0 ? 0 : minutes, seconds < 0 ? 0 : seconds);
            }
        }
        /// <summary>
        /// Settings of the instance this window runs; Settings() can replace the object, and
        /// FormClosed stores a copy of it.
        /// </summary>
        MultiInstance MyInstance = new MultiInstance();

        /// <summary>
        /// Time of the last read or schedule change; GetTimeToNextUpdateInSeconds adds its time of
        /// day to the configured interval.
        /// </summary>
        System.DateTime lastCheckTime = System.DateTime.MinValue;

        /// <summary>
        /// Channels loaded by ReadChannels for the Feeds tab; FindChannelByName and the add-feed
        /// dialog read from it.
        /// </summary>
        Channels channelList = new Channels();

        /// <summary>
        /// Static, so one lock object is shared by every FormMain window in the process.
        /// </summary>
        static readonly object locker = new object();
        bool _enabled = true;
        /// <summary>
        /// Whether the reader is switched on; reads and writes go through the lock, and it is kept
        /// equal to MyInstance.Enabled by ToggleEnabledStatus.
        /// </summary>
        bool enabled
        {
            get
            {
                lock (locker)
                {
                    return _enabled;
                }
            }
            set
            {
                lock (locker)
                {
                    _enabled = value;
                }
            }
        }

        int defaultTab = 0;
        public int DefaultTab { set { defaultTab = value; } }

        string originalInstanceName = String.Empty;

        /// <summary>
        /// CreateDirectory makes the common application-data folder if it is missing and returns
        /// its info; the field keeps that folder's parent path.
        /// </summary>
        private string dataDir = Directory.CreateDirectory(Application.CommonAppDataPath).Parent.FullName;

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters: the grid and controls are filled from MyInstance, the
        /// commands are created, and only then is the loading worker started, because DBInitGUI
        /// reads the same settings and needs the command objects.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            radGridViewFeeds.SelectionChanged += RadGridView1_SelectionChanged;

            // Rows are added in the same order as ScheduleList, so grid row n always describes
            // ScheduleList[n]; the edit and remove handlers depend on that.
            foreach (ScheduleInfo source in MyInstance.ScheduleList)
            {
                radGridViewFeeds.Rows.Add(source.Enabled, source.Channel.Name, source.Url);
            }
            radGridViewFeeds.ContextMenuOpening += radGridView1_ContextMenuOpening;
            radGridViewFeeds.CellBeginEdit += radGridView1_CellBeginEdit;
            radGridViewFeeds.CellEndEdit += radGridView1_CellEndEdit;
            radGridViewFeeds.CellValueChanged += radGridView1_CellValueChanged;

            originalInstanceName = Text;

            // The picker's time of day holds the update interval (for example 00:30:00 for every
            // thirty minutes), placed on today's date.
            timeCheckTvListings.Value = new System.DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, MyInstance.UpdateInterval.Hours, MyInstance.UpdateInterval.Minutes, MyInstance.UpdateInterval.Seconds);
            lastCheckTime = System.DateTime.Now;
            // The countdown starts from now plus the interval, so the first automatic read comes
            // one interval after the form loads.
            clockSeconds = GetTimeToNextUpdateInSeconds();

            udNumDays.Value = MyInstance.ReadDays;

            // These must exist before DBInit or DBInitGUI run, because those methods only set the
            // connection and command type on them.
            m_dbCommand = new MySqlCommand();
            m_dbCommandGUI = new MySqlCommand();

            // Sets only the flag; the timer and buttons are switched later by
            // bgWorkerLoading_RunWorkerCompleted once the database state is known.
            enabled = MyInstance.Enabled;

            textBoxInstance.Text = MyInstance.InstanceName;
            textBoxFlowURL.Text = MyInstance.FlowURL;
            textBoxMysqlServer.Text = MyInstance.MySQLServer;
            textBoxMysqlDatabase.Text = MyInstance.DatabaseName;
            textBoxMysqlUserid.Text = MyInstance.MySQLUserid;
            textBoxMysqlPassword.Text = MyInstance.MySQLPassword;

            // Opens the GUI connection on a worker thread so the window can show before the
            // connect attempt, which can take up to its 30-second timeout.
            bgWorkerLoading.RunWorkerAsync();
        }

        private void RadGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Remove is usable only while at least one row is selected.
            btnRemove.Enabled = radGridViewFeeds.SelectedRows.Count > 0;
        }

        private void radGridView1_CellValueChanged(object sender, GridViewCellEventArgs e)
        {

        }

        private void radGridView1_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// Stores the picked time of day as the update interval and restarts the countdown from
        /// now.
        /// </summary>
        private void timeCheckTvListings_ValueChanged(object sender, EventArgs e)
        {
            DateTime? value = timeCheckTvListings.Value;
            if (value.HasValue)
            {
                // limit minimum to 5 minutes
                if ((value.Value.Hour == 00) && (value.Value.Minute < 5))
                {
                    // Example: picking 00:02:00 is replaced by 00:05:00, so the interval is never
                    // shorter than five minutes; setting Value here raises this handler again with
                    // the corrected time.
                    timeCheckTvListings.Value = new System.DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, value.Value.Hour, 5, 0);
                    value = timeCheckTvListings.Value;
                }

                // Only hour, minute and second are kept, so the interval is always less than 24
                // hours.
                MyInstance.UpdateInterval = new TimeSpan(value.Value.Hour, value.Value.Minute, value.Value.Second);
            }
            // Changing the interval resets the countdown as if a read had just happened.
            lastCheckTime = System.DateTime.Now;
            clockSeconds = GetTimeToNextUpdateInSeconds();
        }

        /// <summary>
        /// Case-insensitive match on the channel name; returns the first match, or null when the
        /// name is not in the list loaded by ReadChannels.
        /// </summary>
        Channel FindChannelByName(string name)
        {
            foreach (Channel channel in channelList)
            {
                if(String.Compare(channel.Name, name, true) == 0)
                {
                    return channel;
                }
            }

            return null;
        }
        /// <summary>
        /// Copies the edited row back into the ScheduleList entry at the same index: Enabled from
        /// column 0, Channel from column 1, URL from column 2.
        /// </summary>
        private void radGridView1_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            if (radGridViewFeeds.CurrentCell.RowIndex >= 0)
            {
                int currentRow = radGridViewFeeds.CurrentCell.RowIndex;
                // Column 0 is the check box column, so its value is cast straight to bool.
                MyInstance.ScheduleList[currentRow].Enabled = (bool)radGridViewFeeds.Rows[currentRow].Cells[0].Value;

                // A name that is not found leaves the entry's existing channel unchanged.
                Channel selectedChannel = FindChannelByName((string)radGridViewFeeds.Rows[currentRow].Cells[1].Value);
                if(selectedChannel != null)
                {
                    MyInstance.ScheduleList[currentRow].Channel = selectedChannel;
                }

                // `as` gives null for an empty or non-string cell, in which case the stored URL is
                // left as it was.
                string trimmedURL = radGridViewFeeds.Rows[currentRow].Cells[2].Value as string;
                if (trimmedURL != null)
                {
                    // remove any leading or trailing space
                    trimmedURL = trimmedURL.Trim();

                    if ((string)radGridViewFeeds.Rows[currentRow].Cells[2].Value != trimmedURL)
                    {
                        // assign the trimmed URL back to the grid
                        radGridViewFeeds.Rows[currentRow].Cells[2].Value = trimmedURL;
                    }

                    MyInstance.ScheduleList[currentRow].Url = trimmedURL;
                }
            }

        }
        /// <summary>
        /// Cancelling here stops the grid's context menu from ever opening.
        /// </summary>
        private void radGridView1_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Sends a final heartbeat marking the reader stopped, with 0 minutes to the next run.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            agentStatus.HeartBeat(false, "Application Closed", 0);

            // When the application is exiting, a copy of this instance is collected into
            // Globals.instances; otherwise the confirmed close in FormMain_FormClosing removes it.
            if (Globals.exit)
            {
                Globals.instances.Add(new MultiInstance(MyInstance));
            }
        }

        /// <summary>
        /// Returns the live settings object, not a copy, so callers see later changes.
        /// </summary>
        public new MultiInstance GetInstance()
        {
            return MyInstance;
        }

        /// <summary>
        /// Replaces the settings object; it must be called before the form loads, because
        /// FormMain_Load reads MyInstance to fill the controls.
        /// </summary>
        public void Settings(MultiInstance instance)
        {
            MyInstance = instance;
        }

        /// <summary>
        /// Keeps the window title, the instance name and the hidden instance text box in agreement.
        /// </summary>
        public new string instance
        {
            set
            {
                Text = value;
                MyInstance.InstanceName = value;
                textBoxInstance.Text = value;
            }
        }

		#region Mysql Control

		/// <summary>
		/// Builds a fresh connection for the feed worker from the current settings; 30-second
		/// connect and 60-second command timeouts, utf8mb4 character set.
		/// </summary>
		void DBInit()
		{
			string conStr = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4",
				MyInstance.MySQLServer, MyInstance.MySQLUserid, MyInstance.MySQLPassword, MyInstance.DatabaseName,
				MyInstance.MySQLPort);

			// A new connection object is created each time, so a run never reuses the state of an
			// earlier one.
			m_dbConn = new MySqlConnection(conStr);

			m_dbCommand.CommandType = System.Data.CommandType.Text;
			m_dbCommand.Connection = m_dbConn;
		}

		/// <summary>
		/// Returns true when the connection is already open or opens now; any exception is logged
		/// with the instance name and returns false.
		/// </summary>
		bool DBConnect()
        {
			try
			{
                // The null check lets this be called before DBInit without throwing.
                if (m_dbConn != null && m_dbConn.State != System.Data.ConnectionState.Open)
                {
                    Debug.WriteLine("SQL: Opening Non-GUI Connection");
                    m_dbConn.Open();
                }
			}
			catch (Exception ex)
			{
				BLSoft.ErrorLog.Log(MyInstance.InstanceName +  ": "  +ex.Message);
				return false;
			}

			return true;

        }

        /// <summary>
        /// Closes the worker connection if there is one; a failure is logged and returns false.
        /// </summary>
        public bool DBDisconnect()
        {
            try
            {
                if (m_dbConn != null)
                {
                    Debug.WriteLine("SQL: Closing Non-GUI Connection");
                    m_dbConn.Close();
                }
            }
            catch (Exception ex)
            {
                BLSoft.ErrorLog.Log(MyInstance.InstanceName +  ": " +ex.Message);
                return false;
            }

            return true;
        }

		/// <summary>
		/// Same connection string as DBInit but for the UI-side connection, so settings typed into
		/// the form apply once this is called again.
		/// </summary>
		void DBInitGUI()
		{
			string conStr = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4",
                MyInstance.MySQLServer, MyInstance.MySQLUserid, MyInstance.MySQLPassword, MyInstance.DatabaseName, 
                MyInstance.MySQLPort);

			m_dbConnGUI = new MySqlConnection(conStr);

			m_dbCommandGUI.CommandType = System.Data.CommandType.Text;
			m_dbCommandGUI.Connection = m_dbConnGUI;
		}

        /// <summary>
        /// Unlike DBConnect, this does not check for null, so DBInitGUI must have run first.
        /// </summary>
        bool DBConnectGUI()
        {
			try
			{
                if (m_dbConnGUI.State != System.Data.ConnectionState.Open)
                {
                    Debug.WriteLine("SQL: Opening GUI Connection");
                    m_dbConnGUI.Open();
                }
			}
			catch (Exception ex)
			{
				BLSoft.ErrorLog.Log(MyInstance.InstanceName + ": " +ex.Message);
				return false;
			}

			return true;
        }

        /// <summary>
        /// Closes the UI-side connection; callers open it again with DBConnectGUI before the next
        /// use.
        /// </summary>
        public bool DBDisconnectGUI()
        {
            try
            {
                Debug.WriteLine("SQL: Closing GUI Connection");
                m_dbConnGUI.Close();
            }
            catch (Exception ex)
            {
                BLSoft.ErrorLog.Log(MyInstance.InstanceName +  ": "  +ex.Message);
                return false;
            }

            return true;
        }

		#endregion

		/// <summary>
		/// Applies the result of a connection test: the status icon, the heartbeat target, the
		/// timer, and the data-source id.
		/// </summary>
		void ToggleDBStatus(bool ok)
        {
            dbOK = ok;
            // Read Now is turned off first and turned back on only in the enabled, connected
            // branch below.
            buttonReadNow.Enabled = false;

            if (ok)
            {
                int port = 3306;
                int.TryParse(MyInstance.MySQLPort, out port);

				// The heartbeat object is rebuilt with the current settings so later heartbeats go
				// to the database just tested.
				agentStatus = new AgentStatus(MyInstance.MySQLServer, port, MyInstance.DatabaseName, MyInstance.MySQLUserid, MyInstance.MySQLPassword);
                agentStatus.ModuleName = "Programs";

                pictureBoxDBStatus.Image = imageListStatus.Images[0];

                // A good connection starts the timer only when the reader is switched on.
                if (enabled)
                {
                    timerDatafeed.Start();
                    buttonReadNow.Enabled = true;
                }

                // Reset before the lookup so that a failed lookup leaves 0 and not the id from an
                // earlier connection.
                dataSourceID = 0;
                try
                {
                    // Uses the UI-side connection, so callers must call this before
                    // DBDisconnectGUI, as both callers do.
                    SourceTracking source = new SourceTracking(m_dbConnGUI, "");

                    dataSourceID = source.GetSourceId("Cable 14 Program Reader", "Cable 14", SourceTracking.SourceType.Programs, "https://www.lordavia.example/", null);
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(MyInstance.InstanceName +  ": "  +ex.Message);
                }
            }
            else
            {
                // With no database the heartbeat object is reset and the timer stopped, so no
                // automatic reads run.
                agentStatus = new AgentStatus();

				pictureBoxDBStatus.Image = imageListStatus.Images[1];
                timerDatafeed.Stop();
            }

        }

        /// <summary>
        /// Saves the database fields from the form into MyInstance, tests them on the UI-side
        /// connection, reports the result and writes all instances to the settings file.
        /// </summary>
        private void buttonTestDBConnect_Click(object sender, EventArgs e)
        {
            // Ignored while a feed run is in progress.
            if (bgWorkerDatafeed.IsBusy)
                return;

            this.Cursor = Cursors.WaitCursor;

            // The typed values are stored before DBInitGUI, which reads them from MyInstance.
            MyInstance.FlowURL = textBoxFlowURL.Text;
            MyInstance.MySQLServer = textBoxMysqlServer.Text;
            MyInstance.DatabaseName = textBoxMysqlDatabase.Text;
            MyInstance.MySQLUserid = textBoxMysqlUserid.Text;
            MyInstance.MySQLPassword = textBoxMysqlPassword.Text;

            DBInitGUI();

            if (DBConnectGUI())
            {
                // Status is applied before the disconnect because ToggleDBStatus needs the open
                // connection for the source-id lookup.
                ToggleDBStatus(true);
                MessageBox.Show("Successful connection to database.");

                DBDisconnectGUI();
            }
            else
            {
                ToggleDBStatus(false);
                MessageBox.Show("Could not connect to database.");
            }


            // Replaces the saved entry that has the same instance name; if none matches, the list
            // is saved unchanged.
            for (int i = 0; i < Globals.instances.Count; i++)
            {
                if (Globals.instances[i].InstanceName == MyInstance.InstanceName)
                {
                    Globals.instances[i] = this.GetInstance();
                    break;
                }
            }
            // Saved whether or not the test passed, so the typed settings persist either way.
            XmlHelper.Serialize(Globals.instances, Globals.instancesFile, true);

            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Starts one feed run: stops the countdown, updates status and log, starts the worker, and
        /// resets the countdown for the next run.
        /// </summary>
        void ReadFeed()
        {
            m_programsAdded = 0;

            // The timer stays stopped while the worker runs; bgWorkerDatafeed_RunWorkerCompleted
            // restarts it.
            timerDatafeed.Stop();
            buttonReadNow.Enabled = false;

            m_errMsg = "Reading Schedules.";
            textBoxStatus.Text = DateTime.Now.ToLongTimeString() + "  " + m_errMsg;
            ErrorLog.Log(MyInstance.InstanceName +  ": "  +m_errMsg);

            // Preset as the success text; the worker or its helpers overwrite it on failure, and
            // the completion handler compares against this exact string.
            m_errMsg = "Feeds read successfully.";

            // A BackgroundWorker cannot be started twice, so a still-running worker is not started
            // again.
            if (!bgWorkerDatafeed.IsBusy)
            {
                bgWorkerDatafeed.RunWorkerAsync();
            }
            else
            {
                // Called directly with null arguments so the status, heartbeat and timer restart
                // are applied even though no new run started.
                bgWorkerDatafeed_RunWorkerCompleted(null, null);
            }

            // lastCheckTime is set to now so the next read is one interval from this moment.
            lastCheckTime = System.DateTime.Now;
            clockSeconds = GetTimeToNextUpdateInSeconds();
        }

        /// <summary>
        /// Runs once a second while the timer is on, counting down the clock and starting a read
        /// when it reaches zero.
        /// </summary>
        private void timerDatafeed_Tick(object sender, EventArgs e)
        {
            if (clockSeconds > 0)
            {
                clockSeconds -= 1;
            }

            // Checked after the decrement, so a countdown at 1 reads on this tick, and one already
            // at 0 or below reads at once.
            if (clockSeconds <= 0)
            {
                ReadFeed();
            }
        }

        /// <summary>
        /// Runs on the UI thread after each run, or when ReadFeed calls it directly; shows the
        /// final message, logs it if it is the success text, and re-arms the timer.
        /// </summary>
        private void bgWorkerDatafeed_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            textBoxStatus.Text = DateTime.Now.ToLongTimeString() + "  " + m_errMsg;

            // Compares with the text ReadFeed preset; a changed message means something failed,
            // and those failures were already logged where they happened.
            if(m_errMsg == "Feeds read successfully.")
            {
                // Only Log good results the rest are logged for troubleshooting
                ErrorLog.Log(MyInstance.InstanceName +  ": "  +m_errMsg);
            }

            // Recomputed from lastCheckTime, which ReadFeed set when the run began.
            clockSeconds = GetTimeToNextUpdateInSeconds();
            // The heartbeat reports the minutes to the next run, using integer division, so 1801
            // seconds gives 30.
            agentStatus.HeartBeat(true, m_errMsg, clockSeconds / 60);

            // The timer restarts only when the last connection test passed.
            if (dbOK)
            {
                timerDatafeed.Start();
                buttonReadNow.Enabled = true;
            }
        }

        /// <summary>
        /// Reads channels that are not deleted through the given command; returns an empty list for
        /// a null command or no rows. Query errors are not caught here.
        /// </summary>
        private Channels GetActiveChameleonChannels(MySqlCommand dbCommand)
        {
            Channels channelList = new Channels();

            if (dbCommand != null)
            {
                // Hub channels come with their hub id and hub name as the content group.
                dbCommand.CommandText = "SELECT C.id, C.name, H.ID, H.hub_name FROM channel C JOIN sr_users_hub H ON C.hubID=H.ID WHERE deleted = 0";
                // The UNION adds channels with no hub, giving them a null HubID and the content
                // group 'Global'.
                dbCommand.CommandText = dbCommand.CommandText + " UNION SELECT id, name, null, 'Global' FROM channel WHERE deleted = 0 AND hubID IS NULL";

                using (MySqlDataReader dbReader = dbCommand.ExecuteReader())
                {
                    if (dbReader != null && dbReader.HasRows)
                    {

                        while (dbReader.Read())
                        {
                            // Name and HubID may be NULL, but column 3 is read with GetString
                            // because both parts of the UNION supply a hub name or 'Global' there.
                            Channel channel = new Channel
                            {
                                ID = dbReader.GetInt32(0),
                                Name = dbReader.IsDBNull(1) ? null : dbReader.GetString(1),
                                HubID = dbReader.IsDBNull(2) ? null : (int?)dbReader.GetInt32(2),
                                ContentGroup = dbReader.GetString(3)
                            };
                            if (channel != null)
                            {
                                channelList.Add(channel);
                            }
                        }
                    }
                }
            }

            return channelList;
        }

        /// <summary>
        /// Loads every row of program_rating through the worker command; on any exception it logs
        /// and returns the ratings read so far.
        /// </summary>
        private List<Rating> GetProgramRatings()
        {
            List<Rating> ratingList = new List<Rating>();

            try
            {
                if (m_dbCommand != null)
                {
                    m_dbCommand.CommandText = "SELECT id, hubId, code, disclaimer FROM program_rating";

                    using (MySqlDataReader dbReader = m_dbCommand.ExecuteReader())
                    {
                        if (dbReader != null && dbReader.HasRows)
                        {
                            while (dbReader.Read())
                            {
                                // The pre-increments step through columns 1, 2 and 3 in order,
                                // each IsDBNull check testing the column that the following read
                                // uses.
                                int fieldCount = 0;
                                Rating rating = new Rating
                                {
                                    ID = dbReader.GetInt32(fieldCount),
                                    HubID = dbReader.IsDBNull(++fieldCount) ? null : (int?)dbReader.GetInt32(fieldCount),
                                    Code = dbReader.IsDBNull(++fieldCount) ? null : dbReader.GetString(fieldCount),
                                    Disclaimer = dbReader.IsDBNull(++fieldCount) ? null : dbReader.GetString(fieldCount)
                                };
                                if (rating != null)
                                {
                                    ratingList.Add(rating);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers always get a list.
                BLSoft.ErrorLog.Log("GetProgramRatings", ex);
            }

            return ratingList;
        }

        /// <summary>
        /// Splits on the first separator only, into at most two parts; for example "a:b:c" with ":"
        /// gives ["a", "b:c"], and with the prefix flag the second part becomes ": b:c".
        /// </summary>
        private string[] SplitLines(string sourceStr, string separatorStr, bool prefixSeparatorLine2 = false)
        {
            // A source without the separator comes back as one element, and the prefix step is
            // then skipped.
            string[] split = sourceStr.Split(new string[] { separatorStr }, 2, StringSplitOptions.None);
            if (split.Count() > 1)
            {
                if (prefixSeparatorLine2)
                {
                    split[1] = string.Format("{0} {1}", separatorStr, split[1]);
                }
            }
            return split;
        }

        /// <summary>
        /// Downloads and parses XML from the URL; returns null if anything fails, after putting the
        /// error in m_errMsg and logging a warning.
        /// </summary>
        public XDocument GetDataFromUrl(string url)
        {
            XDocument XmlDoc = null;

            try
            {
                HttpWebRequest webRequest = WebRequest.Create(url) as HttpWebRequest;
                if (webRequest != null)
                {
                    // Bypasses HTTP caches so each run sees the current feed.
                    webRequest.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                    webRequest.Timeout = 60000;     // Timeout 60 Seconds

                    using (HttpWebResponse response = (webRequest.GetResponse() as HttpWebResponse))
                    {
                        if (response != null)
                        {
                            using (Stream stream = response.GetResponseStream())
                            {
                                if (stream != null)
                                {
                                    XmlDoc = XDocument.Load(stream);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed fetch becomes the run's status message, so the completion handler will
                // not log success.
                m_errMsg = string.Format("{0}: GetDataFromUrl - '{1}' Failed : Error '{2}'", MyInstance.InstanceName, url, ex.Message);
                ErrorLog.Log(ErrorLogType.Warning, m_errMsg);
            }

            return XmlDoc;
        }

        /// <summary>
        /// For each enabled feed it loads the existing programs, episodes and schedules, downloads
        /// the feed, and for each date with changes replaces that channel's schedule rows for the
        /// date. Exceptions from the database propagate to bgWorkerDatafeed_DoWork.
        /// </summary>
        private void ProcessProgramSchedule()
        {
            // This local list hides the channelList field, so a feed run does not change what the
            // Feeds grid offers.
            Channels channelList = GetActiveChameleonChannels(m_dbCommand);

            // then we process our list to our Chameleon DB
            foreach (ScheduleInfo tvInfoItem in MyInstance.ScheduleList)
            {
                // check our IGNORED status
                if (tvInfoItem.Enabled == false)
                    continue;

                // The feed's channel is matched by ID against current database channels; a deleted
                // or missing channel skips the feed with a warning.
                Channel dbChannel = channelList.Find(x => x.ID == tvInfoItem.Channel.ID);

                if (dbChannel == null)
                {
                    // Write error to LOG file
                    m_errMsg = String.Format("{0}: Error: The Channel (ID:'{1}' Name:'{2}')  Was Not Found in the Database. Please update the Channel in the Feeds Lists for the URL '{3}'", MyInstance.InstanceName, tvInfoItem.Channel.ID, tvInfoItem.Channel.Name, tvInfoItem.Url);
                    ErrorLog.Log(ErrorLogType.Warning, m_errMsg);

                    continue;
                }

                if (String.IsNullOrEmpty(tvInfoItem.Url))
                {
                    // Write error to LOG file
                    m_errMsg = String.Format("{0}: Error: Url for Channel '{1}' is Empty", MyInstance.InstanceName, tvInfoItem.Channel.Name);
                    ErrorLog.Log(ErrorLogType.Warning, m_errMsg);

                    continue;
                }

                // preload all the spider program names by Hub into a list
                Dictionary<string, int> programDict = new Dictionary<string, int>();

                // The <=> operator is MySQL's null-safe equality, so a channel with no hub matches
                // programs whose hubID is NULL.
                m_dbCommand.CommandText = "SELECT ID, name FROM program WHERE sourceID=@datasource AND hubID<=>@hubID";
                m_dbCommand.Parameters.Clear();
                m_dbCommand.Parameters.AddWithValue("@datasource", dataSourceID);
                m_dbCommand.Parameters.AddWithValue("@hubID", dbChannel.HubID);
                using (MySqlDataReader dbReader = m_dbCommand.ExecuteReader())
                {
                    if (dbReader.HasRows)
                    {
                        while (dbReader.Read())
                        {
                            string programName = dbReader.GetString(1);
                            // Empty names are skipped and the first id seen for a duplicate name
                            // is kept.
                            if (programName.Length > 0 && programDict.ContainsKey(programName) == false)
                                programDict.Add(programName, dbReader.GetInt32(0));
                        }
                    }
                }

                // preload all the spider program episodes into a list
                Dictionary<int, Dictionary<string, int>> episodeDict;
                episodeDict = new Dictionary<int, Dictionary<string, int>>();

                // Episodes are loaded for every program of this source, not only this hub, keyed
                // by program id then episode name.
                m_dbCommand.CommandText = "SELECT P.ID, E.ID, E.name FROM program_episode E JOIN program P ON P.ID=E.programID WHERE P.sourceID=@datasource";
                m_dbCommand.Parameters.Clear();
                m_dbCommand.Parameters.AddWithValue("@datasource", this.dataSourceID);
                using (MySqlDataReader dbReader = m_dbCommand.ExecuteReader())
                {
                    if (dbReader.HasRows)
                    {
                        while (dbReader.Read())
                        {
                            int programId = dbReader.GetInt32(0);
                            int episodeId = dbReader.GetInt32(1);
                            string episodeName = dbReader.GetString(2);

                            if (episodeDict.ContainsKey(programId) == false)
                                episodeDict.Add(programId, new Dictionary<string, int>());

                            if (episodeDict[programId].ContainsKey(episodeName) == false)
                                episodeDict[programId].Add(episodeName, episodeId);
                        }
                    }
                }

                // preload all the program schedules into a list
                Dictionary<string, HashSet<DateTime>> scheduleDict;
                scheduleDict = new Dictionary<string, HashSet<DateTime>>();

                // Builds a set of start times per program name plus episode name on this channel;
                // this key has the same form as the feed key built from Title plus Description
                // below.
                m_dbCommand.CommandText = "SELECT P.name, E.name, S.start FROM program_schedule S JOIN program P ON P.ID=S.programID JOIN program_episode E ON E.ID=S.episodeID WHERE channelID=@channelID";
                m_dbCommand.Parameters.Clear();
                m_dbCommand.Parameters.AddWithValue("@channelID", dbChannel.ID);
                using (MySqlDataReader dbReader = m_dbCommand.ExecuteReader())
                {
                    if (dbReader.HasRows)
                    {
                        while (dbReader.Read())
                        {
                            string scheduleName = dbReader.GetString(0);

                            // Schedule rows whose episode name is NULL are left out of the lookup.
                            if (dbReader.IsDBNull(1) == false)
                            {
                                scheduleName = scheduleName + dbReader.GetString(1);

                                DateTime scheduleDateTime = dbReader.GetDateTime(2);

                                if (scheduleDict.ContainsKey(scheduleName) == false)
                                    scheduleDict.Add(scheduleName, new HashSet<DateTime>());

                                if (scheduleDict[scheduleName].Contains(scheduleDateTime) == false)
                                    scheduleDict[scheduleName].Add(scheduleDateTime);
                            }
                        }
                    }
                }
                XDocument xDoc = null;
                Rss listingItems = null;
                // Trimmed again here, so a URL saved with surrounding spaces still works.
                string url = tvInfoItem.Url.Trim();

                ErrorLog.Log(String.Format("{0}: Reading TvListings Url '{1}'", MyInstance.InstanceName, url));
                try
                {
                    xDoc = this.GetDataFromUrl(url);
                    if (xDoc == null)
                    {
                        m_errMsg = MyInstance.InstanceName + ": Error Loading XML File from Url '" + url + "'";
                        ErrorLog.Log(ErrorLogType.Warning, m_errMsg);
                        continue;
                    }

                    // A feed that downloads but does not deserialize as RSS is skipped like a
                    // failed download, with the same message.
                    listingItems = XmlHelper.DeserializeFromXDocument<Rss>(xDoc);
                    if (listingItems == null)
                    {
                        m_errMsg = MyInstance.InstanceName + ": Error Loading XML File from Url '" + url + "'";
                        ErrorLog.Log(ErrorLogType.Warning, m_errMsg);
                        continue;
                    }

                }
                catch (Exception ex)
                {
                    m_errMsg = MyInstance.InstanceName + ": Error Loading XML File from Url '" + url + "'";
                    ErrorLog.Log(ErrorLogType.Warning, MyInstance.InstanceName +  ": " +ex.Message);
                    ErrorLog.Log(ErrorLogType.Warning, m_errMsg);
                    continue;
                }

                // Each item ends when the next one starts; the last item gets no EndTime and so is
                // never written.
                for (int n = 0; n < (listingItems.Channel.Item.Count - 1); n++)
                {
                    // end time of this item is the start time of the next item
                    listingItems.Channel.Item[n].EndTime = listingItems.Channel.Item[n + 1].StartTime;
                }

                // Items without a start time are grouped under DateTime.MinValue, and that group
                // is skipped below.
                foreach (var dateGroup in listingItems.Channel.Item.GroupBy(x => x.StartTime != null ? x.StartTime.Value.Date : DateTime.MinValue))
                {
                    if (dateGroup.Key == DateTime.MinValue)
                        continue;

                    // Stops at the first date past the window, so later dates are not read; with
                    // ReadDays 1 on the 10th, items for the 10th and 11th are processed and the
                    // 12th ends the loop.
                    if (dateGroup.Key.Date > DateTime.Now.AddDays(MyInstance.ReadDays).Date)
                        break;

                    // first check if we have any new programming for this date
                    bool newProgramming = false;
                    DateTime startDate = dateGroup.Key;
                    // Scans the date until it finds one item whose title and description, or whose
                    // start time, are not already stored; a date with no changes is left untouched
                    // in the database.
                    foreach (Item epgItem in dateGroup)
                    {
                        if ((epgItem.StartTime != null) && (epgItem.EndTime != null))
                        {
                            // Same key form as the scheduleDict entries: program name followed by
                            // episode name.
                            string key = string.Format("{0}{1}", epgItem.Title, epgItem.Description);
                            
                            if (scheduleDict.ContainsKey(key) == false)
                                newProgramming = true;

                            else if (epgItem.StartTime != null && ((epgItem.StartTime != null && scheduleDict[key].Contains(new DateTime(startDate.Year, startDate.Month, startDate.Day, ((DateTime)epgItem.StartTime).Hour, ((DateTime)epgItem.StartTime).Minute, ((DateTime)epgItem.StartTime).Second, 0)) == false)))
                                newProgramming = true;
                        }

                        // new programs found so quit checking this date
                        if (newProgramming)
                            break;
                    }

                    // if we have new programming then remvoe any existing 
                    if (newProgramming)
                    {

                        // Dates are matched as yyyy-MM-dd strings against DATE(start) in the
                        // deletes.
                        string startDateStr = dateGroup.Key.ToString("yyyy-MM-dd");
                        if (Globals.VerboseLogging)
                            ErrorLog.Log(MyInstance.InstanceName + ": " + "Processing schedules on Channel '" + tvInfoItem.Channel.Name + "' for Date: " + startDateStr);

                        // The two deletes and all inserts for this date run between
                        // BeginTransaction and the Commit at the end of the block, which is
                        // reached only if no statement throws.
                        using (MySqlTransaction myTrans = m_dbConn.BeginTransaction())
                        {
                            // remove any master program schedules from database
                            m_dbCommand.CommandText = "DELETE FROM program_schedule_master WHERE DATE(start) = @start AND channelID = @channelID";
                            m_dbCommand.Parameters.Clear();
                            m_dbCommand.Parameters.AddWithValue("@start", startDateStr);
                            m_dbCommand.Parameters.AddWithValue("@channelID", tvInfoItem.Channel.ID);
                            m_dbCommand.ExecuteNonQuery();

                            // remove any program schedules from database
                            m_dbCommand.CommandText = "DELETE FROM program_schedule WHERE DATE(start) = @start AND channelID = @channelID";
                            m_dbCommand.Parameters.Clear();
                            m_dbCommand.Parameters.AddWithValue("@start", startDateStr);
                            m_dbCommand.Parameters.AddWithValue("@channelID", tvInfoItem.Channel.ID);
                            // The whole date is cleared for the channel and rebuilt from the feed,
                            // so items removed from the feed also disappear from the database.
                            m_dbCommand.ExecuteNonQuery();

                            foreach (Item epgItem in dateGroup)
                            {
                                // Items with a blank title are never stored.
                                if (string.IsNullOrWhiteSpace(epgItem.Title))
                                    continue;

                                if ((epgItem.StartTime != null) && (epgItem.EndTime != null))
                                {
                                    Nullable<long> masterScheduleID = null;
                                    int programID = 0;
                                    int episodeID = 0;

                                    // get program id
                                    if (programDict.TryGetValue(epgItem.Title, out programID) == false)
                                    {
                                        // insert program from schedule
                                        if (Globals.VerboseLogging)
                                            ErrorLog.Log(MyInstance.InstanceName + ": " + "Add New Program: '" + epgItem.Title + "'");

                                        // A title not seen before becomes a new program for this
                                        // source and the channel's hub, marked as a series, with
                                        // the item's duration truncated to whole minutes.
                                        m_dbCommand.CommandText = "INSERT INTO program (name, nameShort, duration, hubID, sourceID, series) VALUES (@name, @nameShort, @duration, @hubId, @sourceID, 1)";
                                        m_dbCommand.Parameters.Clear();
                                        m_dbCommand.Parameters.AddWithValue("@name", epgItem.Title);
                                        m_dbCommand.Parameters.AddWithValue("@nameShort", epgItem.ShortName);
                                        m_dbCommand.Parameters.AddWithValue("@duration", (int)epgItem.Duration.TotalMinutes);
                                        m_dbCommand.Parameters.AddWithValue("@hubId", dbChannel.HubID);
                                        m_dbCommand.Parameters.AddWithValue("@sourceId", dataSourceID);
                                        m_dbCommand.ExecuteNonQuery();
                                        m_programsAdded++;

                                        // The new id is cast to int; the program and episode
                                        // inserts take their ids from LastInsertedId.
                                        programID = (int)m_dbCommand.LastInsertedId;

                                        programDict.Add(epgItem.Title, programID);
                                        // The new program gets an empty episode map and its first
                                        // episode at once, so later items with the same title use
                                        // the else-branch.
                                        episodeDict.Add(programID, new Dictionary<string, int>());

                                        // insert new program episode
                                        m_dbCommand.CommandText = "INSERT INTO program_episode (programID, seasonNumber, name, number) ";
                                        m_dbCommand.CommandText += "VALUES (@programID, 1, @name, 1)";
                                        m_dbCommand.Parameters.Clear();
                                        m_dbCommand.Parameters.AddWithValue("@programID", programID);
                                        m_dbCommand.Parameters.AddWithValue("@name", epgItem.Description);
                                        m_dbCommand.ExecuteNonQuery();

                                        episodeID = (int)m_dbCommand.LastInsertedId;

                                        // The description is the episode name, and season and
                                        // episode numbers are always stored as 1.
                                        episodeDict[programID].Add(epgItem.Description, episodeID);
                                    }
                                    // program already exists so check if episode exists
                                    else if (episodeDict[programID].TryGetValue(epgItem.Description, out episodeID) == false)
                                    {
                                        // insert new program episode
                                        m_dbCommand.CommandText = "INSERT INTO program_episode (programID, seasonNumber, name, number) ";
                                        m_dbCommand.CommandText += "VALUES (@programID, 1, @name, 1)";
                                        m_dbCommand.Parameters.Clear();
                                        m_dbCommand.Parameters.AddWithValue("@programID", programID);
                                        m_dbCommand.Parameters.AddWithValue("@name", epgItem.Description);
                                        m_dbCommand.ExecuteNonQuery();

                                        episodeID = (int)m_dbCommand.LastInsertedId;

                                        // Caching the new episode means repeats of the same title
                                        // and description later in the run reuse this id.
                                        episodeDict[programID].Add(epgItem.Description, episodeID);
                                    }

                                    if (programID != 0)
                                    {
                                        // insert master schedule based on episode
                                        if (Globals.VerboseLogging)
                                            ErrorLog.Log(MyInstance.InstanceName + ": " + "Add Program To Schedule: '" + epgItem.Title + "' Start At: " + epgItem.StartTime.Value.ToString("hh:mm:ss tt") + " End At: " + epgItem.EndTime.Value.ToString("hh:mm:ss tt"));

                                        // The master schedule row is written first because the
                                        // channel schedule row refers to its id.
                                        m_dbCommand.CommandText = "INSERT INTO program_schedule_master (channelID, programID, start, end, episodeID) VALUES ( @channelId, @programId, @start, @end, @episodeID)";
                                        m_dbCommand.Parameters.Clear();
                                        m_dbCommand.Parameters.AddWithValue("@channelId", dbChannel.ID);
                                        m_dbCommand.Parameters.AddWithValue("@programId", programID);
                                        m_dbCommand.Parameters.AddWithValue("@start", epgItem.StartTime);
                                        m_dbCommand.Parameters.AddWithValue("@end", epgItem.EndTime);
                                        m_dbCommand.Parameters.AddWithValue("@episodeID", episodeID);
                                        m_dbCommand.ExecuteNonQuery();

                                        // The id of the master row just inserted becomes the msid
                                        // of the channel schedule row.
                                        masterScheduleID = m_dbCommand.LastInsertedId;

                                        // insert individual channel schedule referencing schedule master
                                        m_dbCommand.CommandText = "INSERT INTO program_schedule (channelID, start, end, programID, msid, episodeID)";
                                        m_dbCommand.CommandText += " VALUES ( @channelD, @start, @end, @programID, @masterScheduleID, @episodeID)";

                                        m_dbCommand.Parameters.Clear();
                                        m_dbCommand.Parameters.AddWithValue("@channelD", dbChannel.ID);
                                        m_dbCommand.Parameters.AddWithValue("@start", epgItem.StartTime);
                                        m_dbCommand.Parameters.AddWithValue("@end", epgItem.EndTime);
                                        m_dbCommand.Parameters.AddWithValue("@programID", programID);
                                        // Links this channel's schedule row to the master row
                                        // inserted just before.
                                        m_dbCommand.Parameters.AddWithValue("@masterScheduleID", masterScheduleID);
                                        m_dbCommand.Parameters.AddWithValue("@episodeID", episodeID);
                                        m_dbCommand.ExecuteNonQuery();
                                    }
                                }
                            }

                            // commit transaction
                            myTrans.Commit();
                        }
                    }
                }
            }
        }

        #region Datafeed Background Worker

        /// <summary>
        /// Runs on a worker thread: builds and opens the worker connection, processes every feed,
        /// and closes it again, putting any failure into m_errMsg for the completion handler.
        /// </summary>
        private void bgWorkerDatafeed_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // DBInit reads the current MyInstance settings, so changes saved with the Test
                // button apply from the next run.
                DBInit();
                if (DBConnect())
                {
                    try
                    {
                        ProcessProgramSchedule();
                    }
                    catch (System.Exception ex)
                    {
                        // An exception ends the whole run at the feed it occurred in; feeds after
                        // it are not processed.
                        m_errMsg = MyInstance.InstanceName + ": '" + ex.Message + "'";
                    }

                    // Runs whether or not processing threw, because the exception was caught just
                    // above.
                    DBDisconnect();
                }
                else
                {
                    m_errMsg = MyInstance.InstanceName + ": Could not connect to database.";
                }
            }
            catch
            {
            }
        }

        #endregion

        private void buttonReadNow_Click(object sender, EventArgs e)
        {
            ReadFeed();
        }

        /// <summary>
        /// Runs at startup on a worker thread; success or failure is judged afterwards from the
        /// connection state.
        /// </summary>
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInitGUI();
            DBConnectGUI();
        }

        /// <summary>
        /// Sets the database status from the startup connection attempt, then switches the reader
        /// on if the saved settings say it is enabled.
        /// </summary>
        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_dbConnGUI.State == System.Data.ConnectionState.Open)
            {
                // Status is applied while the connection is still open because ToggleDBStatus
                // looks up the source id over it.
                ToggleDBStatus(true);
                DBDisconnectGUI();
            }
            else
            {
                ToggleDBStatus(false);
            }

            // A disabled reader keeps the timer off; ToggleDBStatus already left it stopped in
            // that case.
            if (enabled)
                ToggleEnabledStatus(true);
        }

        /// <summary>
        /// Refreshes the channel list and the grid's Channel combo column; it does nothing without
        /// a good connection test or while a feed run is in progress.
        /// </summary>
        void ReadChannels()
        {
            if (dbOK && !bgWorkerDatafeed.IsBusy)
            {
                if (DBConnectGUI())
                {
                    try
                    {
                        // The old list is cleared first, so a failed query leaves an empty list.
                        channelList.Clear();

                        try
                        {
                            channelList = GetActiveChameleonChannels(m_dbCommandGUI);
                            GridViewComboBoxColumn comboBoxColumn = radGridViewFeeds.Columns[1] as GridViewComboBoxColumn;
                            if (comboBoxColumn != null)
                            {
                                // Clearing DataSource first makes the combo column bind to the new
                                // list object.
                                comboBoxColumn.DataSource = null;
                                comboBoxColumn.DataSource = channelList;
                                comboBoxColumn.ValueMember = "Name";
                            }
                        }
                        catch (System.Exception ex2)
                        {
                            ErrorLog.Log(MyInstance.InstanceName +  ": "  +ex2.Message);
                        }

                        // Channel errors are logged above, so the connection is closed whether or
                        // not loading succeeded.
                        DBDisconnectGUI();
                    }
                    catch
                    {
                    }

                }
            }
        }
        /// <summary>
        /// Channels are reloaded each time the Feeds tab is opened, so the combo shows the
        /// database's current channels.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, System.EventArgs e)
        {
            if (tabControl.SelectedPage == tabPageFeeds)
            {
                this.Cursor = Cursors.WaitCursor;
                ReadChannels();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Every edit of the instance text box renames the instance and updates the window title.
        /// </summary>
        private void textBoxInstance_TextChanged(object sender, EventArgs e)
        {
            Text = textBoxInstance.Text;

            MyInstance.InstanceName = textBoxInstance.Text;
        }

        /// <summary>
        /// Returns seconds from now until the picked interval has passed since lastCheckTime.
        /// Example: interval 00:30:00, last check 10:15:20, now 10:15:20 gives a target of
        /// 10:45:20, 1800 s, plus 1 is 1801.
        /// </summary>
        private int GetTimeToNextUpdateInSeconds()
        {
            int runTimeInSeconds = 0;

            DateTime? value = timeCheckTvListings.Value;
            if (value.HasValue)
            {

                System.DateTime dateRunTime = new System.DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                    value.Value.Hour, value.Value.Minute, value.Value.Second);

                TimeSpan elapsedTime = new TimeSpan();

                // The time of day of lastCheckTime is added to today's date at the interval time,
                // so the target is the last check plus the interval.
                dateRunTime = dateRunTime.Add(new System.TimeSpan(lastCheckTime.Hour, lastCheckTime.Minute, lastCheckTime.Second));
                elapsedTime = dateRunTime - System.DateTime.Now;

                // The extra second makes the result at least 1 when the target is exactly now; a
                // target already in the past gives zero or less.
                runTimeInSeconds = (int)elapsedTime.TotalSeconds + 1;
            }

            return runTimeInSeconds;
        }

        /// <summary>
        /// Closing while the application keeps running deletes the instance, so the user must
        /// confirm; during application exit no question is asked.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Globals.exit)
                return;

            // Answering No cancels the close and keeps the instance.
            if (MessageBox.Show("Are you sure you want to delete this instance?", "Delete Instance", MessageBoxButtons.YesNo) == DialogResult.No)
                e.Cancel = true;
        }

        private void tabPageSetup_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The control's minimum of 1 means ReadDays is always at least 1.
        /// </summary>
        private void udNumDays_ValueChanged(object sender, EventArgs e)
        {
            MyInstance.ReadDays = (int)udNumDays.Value;
        }

        /// <summary>
        /// Opens the add-feed dialog with the channels loaded by ReadChannels; on OK the feed is
        /// added switched on and the settings file is saved.
        /// </summary>
        private void btnAddTvListingFeed_Click(object sender, EventArgs e)
        {
            FormAddScheduleFeed formAddProgramSchedule = new FormAddScheduleFeed();
            formAddProgramSchedule.Channels = channelList;

            if (formAddProgramSchedule.ShowDialog() == DialogResult.OK)
            {
                // Added to the list and to the grid together, so both keep the same order and
                // count.
                MyInstance.ScheduleList.Add(new ScheduleInfo(true, formAddProgramSchedule.Channel, formAddProgramSchedule.URL));
                radGridViewFeeds.Rows.Add(true, formAddProgramSchedule.Channel.Name, formAddProgramSchedule.URL);

                // Writes all instances at once to the settings file.
                XmlHelper.Serialize(Globals.instances, Globals.instancesFile, true);
            }
        }
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Removes the selected feeds from the grid and the settings after the user confirms, then
        /// saves the settings file.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // No selection means nothing to remove.
            if (radGridViewFeeds.SelectedRows.Count <= 0)
                return;

            if (MessageBox.Show("Delete Selected URL. Are You Sure?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // Indexes are collected first because deleting rows changes the selected-rows
            // collection being enumerated.
            List<int> rowsToDelete = new List<int>();
            foreach (GridViewRowInfo selectedRow in radGridViewFeeds.SelectedRows)
            {
                rowsToDelete.Add(selectedRow.Index);
            }

            // Each index is removed from both the list and the grid so the two stay aligned, the
            // highest first so that no removal shifts an index still to come.
            rowsToDelete.Sort((a, b) => b.CompareTo(a));
            foreach (int rowIndex in rowsToDelete)
            {
                MyInstance.ScheduleList.RemoveAt(rowIndex);
                radGridViewFeeds.Rows[rowIndex].Delete();
            }

            // Saved once after all deletions, not once per row.
            XmlHelper.Serialize(Globals.instances, Globals.instancesFile, true);

        }

        private void radGridView1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each click flips the stored Enabled setting.
        /// </summary>
        private void radButtonPlayPause_Click(object sender, EventArgs e)
        {
            ToggleEnabledStatus(!MyInstance.Enabled);
        }

        /// <summary>
        /// Switches the reader on or off: sets the flag and setting, the play/pause image, the
        /// timer and Read Now, and reports the change in a heartbeat when the database is
        /// reachable.
        /// </summary>
        private void ToggleEnabledStatus(bool ok)
        {
            // The locked flag and the saved setting are set together so they cannot differ.
            MyInstance.Enabled = enabled = ok;
            if (ok)
            {
                // Index 3 of the control image list is shown while enabled and index 0 while
                // disabled.
                radButtonPlayPause.ImageIndex = 3;
                if (dbOK)
                {
                    agentStatus.HeartBeat(true, "Reader Manually Enabled", (int)MyInstance.UpdateInterval.TotalMinutes);

                    timerDatafeed.Start();
                    buttonReadNow.Enabled = true;
                }
                else
                {
                    buttonReadNow.Enabled = false;
                }
            }
            else
            {
                buttonReadNow.Enabled = false;
                radButtonPlayPause.ImageIndex = 0;
                if (dbOK)
                {
                    agentStatus.HeartBeat(true, "Reader Manually Disabled", (int)MyInstance.UpdateInterval.TotalMinutes);
                }

                timerDatafeed.Stop();
            }

            // Whatever the branches set, Read Now ends up enabled only when the database is good
            // and the reader is on.
            buttonReadNow.Enabled = dbOK && MyInstance.Enabled;
        }

        /// <summary>
        /// Asks the Flow URL for database preferences, fills the server and database fields, and
        /// then runs the Test button's handler to check and save them.
        /// </summary>
        private void radButtonGetDBInfo_Click(object sender, EventArgs e)
        {
            if (textBoxFlowURL.Text.Length == 0)
            {
                MessageBox.Show("Please enter a Flow URL");
                return;
            }

            ReaderUtils.FlowConnect flow = new ReaderUtils.FlowConnect(textBoxFlowURL.Text);

            if (flow != null)
            {
                // The DBLocation and DBName values come from the preferences returned for this
                // URL.
                var settings = flow.GetPreferences();
                string dbLocation = settings.GetValue("DBLocation");
                string dbName = settings.GetValue("DBName");

                // Both values must be non-empty; otherwise the fields are left as they were and a
                // message is shown.
                if (dbLocation.Length > 0 && dbName.Length > 0)
                {
                    textBoxMysqlServer.Text = dbLocation;
                    textBoxMysqlDatabase.Text = dbName;

                    //PerformClick will test this connection and save any changes
                    buttonTestDBConnect.PerformClick();
                    return;
                }
                else
                {
                    MessageBox.Show("Couldn't get attributes from that url");
                }
            }
            else
            {
                MessageBox.Show("Couldn't get attributes from that url");
            }
        }
    }
}
