/*
 * Pulls operation logs from a connected terminal through a MACI log proxy, turns them into user
 * tokens and time rows in the local database, and then erases the terminal log. The constructor
 * reuses the terminal held in Constants or connects one, and CreateLogProxy caches the first proxy
 * in Constants so later instances reuse it. SyncLogs drives the work in a fixed order:
 * RetrieveLogs, SaveUserTokens, pairing sign-in and sign-out events against rows from
 * RetrievePreviousSignIn, then CreateNewTimelogs. The m_logsNotSaved flag is shared by these
 * steps; any of them can set it, and DeleteAllLogs runs only when none did.
 */
using Application;
using Application.Database;
using Domain;
using Domain.DatabaseModels;
using Domain.DTOs;
using Domain.Helpers;
using Domain.Interfaces;
using Ralsalio.ValsaRen.Maci;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Application
{
    public class LogManager : ILogManager
    {
        #region Private Properties

        /// <summary>
        /// Set by CreateLogProxy and stays null if creating the proxy failed; later calls on it
        /// then throw and are caught by each method's handlers.
        /// </summary>
        private ILogProxy m_maciLogProxy = null;
        /// <summary>
        /// Reset to false at the start of each SyncLogs run and set to true by any step that fails
        /// to store data; it decides whether the terminal log may be erased.
        /// </summary>
        private bool m_logsNotSaved = false;
        /// <summary>
        /// Either the shared Constants.TerminalConnection or the Terminal this instance's
        /// connection object just tried to connect; used here only to create the log proxy.
        /// </summary>
        public Terminal terminal;
        protected IDatabaseManager _database = null;
		private IDeviceDatabaseManager deviceDatabaseManager { get; set; }
		private ITerminalConnection terminalConnection { get; set; }
        #endregion

        #region Constructors

        public LogManager(IDeviceDatabaseManager deviceDatabaseManagerContext, IDatabaseManager databaseManagerContext, ITerminalConnection terminalConnectionContext)
        {
			deviceDatabaseManager = deviceDatabaseManagerContext;
			_database = databaseManagerContext;
			terminalConnection = terminalConnectionContext;

            // This connects only when no shared connection exists yet.
            if (!Constants.TERMINAL_CONNECTED)
            {
                try
                {
                    // Failures of the connect call itself come back as a false result rather than
                    // an exception, so terminal is still read below even when no connection was
                    // made.
                    terminalConnection.ConnectToTerminal(Constants.DEFAULT_CONNECTION_PARAMS);
                    terminal = terminalConnection.GetTerminalConnection();
                    Debug.WriteLine("Connected to terminal from log manager");
                }
                catch (Exception e)
                {
					Debug.WriteLine("Terminal connection failed->" + e.Message);
				}
			}
            else
            {
                terminal = Constants.TerminalConnection;
            }

            // Runs even when connecting failed; the proxy is then built on whatever Terminal
            // object was returned, and any error only reaches the debug output.
            CreateLogProxy();
        }

        #endregion

        #region Public Methods

        public void CreateLogProxy()
        {
            try
            {
                // Only the first successful creation is stored in Constants.LogProxy, so later
                // LogManager instances share that proxy instead of creating another.
                if (Constants.LogProxy == null)
                {
                    m_maciLogProxy = terminalConnection.CreateLogProxy(terminal);
                    Constants.LogProxy = m_maciLogProxy;
                    Debug.WriteLine("Created the log proxy");
                }
                else
                {
                    m_maciLogProxy = Constants.LogProxy;
                    Debug.WriteLine("Using existing log proxy");
                }
            }
            catch (MaciException e)
            {
                Debug.WriteLine(e, "A MACI error occurred while creating the LogProxy.");
            }
            catch (Exception e)
            {
                Debug.WriteLine(e, "An error occurred while creating the LogProxy.");
            }
        }

		/// <summary>
		/// Errors are logged and swallowed, so callers get a possibly partial or empty list; the
		/// failure is noted so that SyncLogs keeps the terminal log.
		/// </summary>
		public List<LocalLogEntry> RetrieveLogs(LocalLogFilterCriteria filter)
		{
            List<LocalLogEntry> returnedLogs = new List<LocalLogEntry>();

			try
			{
				// The filter becomes the library's criteria object; the nested using blocks
				// dispose the criteria, interpreter, iterator and each entry once done with them.
				using (var criteria = filter.ToLegacyCriteria())
				{
					// Every field the terminal offers is requested, so each returned entry carries
					// all available columns.
					string[] fieldNames = m_maciLogProxy.GetAvailableLogFields();
					using (var interpreter = m_maciLogProxy.RetrieveLogs(criteria as Criteria, fieldNames))
					{
						using (var iterator = interpreter.Iterator())
						{
							// This is the way to retrieve min ID value for log list
							ulong minId = ulong.MaxValue;
							// This is the way to retrieve max ID value for log list
							ulong maxId = 0;
							// A flag indicating that we have already received unknown type log, so that an error message is shown only once
							bool isUnknownTypeEncountered = false;
							// Iterate through log entries
							while (iterator.HasNext())
							{
								using (var log = iterator.Next())
								{
									// This is the way to identify the log entry type
									EntryType type = log.GetLogEntryType();
									if (type == EntryType.UNKNOWN_ENTRY_TYPE)
									{
										// This should not happen at all as log message contains all required fields
										if (!isUnknownTypeEncountered)
										{
											Debug.WriteLine("Retrieved log entry with unknown type. This should not happen.");
											isUnknownTypeEncountered = true;
										}

										continue;
									}
									var entry = LocalLogEntry.FromMaciLogEntry(log);
									// The terminal date is taken as eight date digits, one
									// separator character at index 8 that is dropped, and the time
									// digits from index 9 on; a space replaces the separator so
									// ParseExact with yyyyMMdd HHmmss accepts it. A shorter or
									// differently shaped date throws, which ends the loop through
									// the generic catch below.
									var originalDate = entry.Date.Substring(0, 8) + " " + entry.Date.Substring(9);
									DateTime parsedDate = DateTime.ParseExact(originalDate, "yyyyMMdd HHmmss", null);
                                    // The yyyy-MM-dd HH:mm:ss form sorts chronologically as plain
                                    // text, which SyncLogs relies on when it orders events by
                                    // Date.
                                    entry.Date = parsedDate.ToString("yyyy-MM-dd HH:mm:ss");
                                    returnedLogs.Add(entry);
									ulong logId;

									// Ids that are not unsigned integers are still returned but
									// left out of the min/max range, which is used only for the
									// debug message.
									if (ulong.TryParse(entry.Id, out logId))
									{
										minId = Math.Min(minId, logId);
										maxId = Math.Max(maxId, logId);
									}
								}
							}
							// With no parsed id, minId stays at ulong.MaxValue and maxId at 0, so
							// this test is false and nothing is printed.
							if (minId <= maxId)
							{
								Debug.WriteLine("Retrieved logs with unique identifiers ranging from {0} to {1}.", minId, maxId);
							}
						}
					}
				}
			}
			catch (MaciException e)
			{
				// Entries added before the exception stay in returnedLogs, which is still returned
				// below.
				m_logsNotSaved = true;
				Debug.WriteLine("Exception in MACI process: "+ e.Message);
				Constants.log.Error("Exception in MACI process: " + e.Message);
			}
			catch (Exception e)
			{
				m_logsNotSaved = true;
				Debug.WriteLine("Generic exception when retrieving logs: " + e.Message);
				Constants.log.Error("Generic exception when retrieving logs->" + e.Message);
			}
			Debug.WriteLine("Retrieved Logs");
			Constants.log.Info("Retrieved logs");

			return returnedLogs;
		}

        public void DeleteAllLogs()
        {
            try
            {
                // Failures are only logged; the method returns normally either way, so callers
                // cannot tell whether the erase took place.
                m_maciLogProxy.EraseLog();
                Debug.WriteLine("Deleted all logs");
                Constants.log.Info("Deleted all logs");
            }
            catch (MaciException e)
            {
                Debug.WriteLine("Exception in Maci process: "+ e.Message);
                Constants.log.Error("Exception in Maci process: " + e.Message);
            }
            catch (Exception e)
            {
                Debug.WriteLine("Generic exception when deleting logs->" + e.Message);
                Constants.log.Error("Generic exception when deleting logs->" + e.Message);
            }
        }

        /// <summary>
        /// The order matters: enrolment tokens are saved first, then sign-in and sign-out records,
        /// and only after that is the terminal log erased. DeleteAllLogs is skipped when any step
        /// fails, so entries that were not stored stay on the terminal.
        /// </summary>
        public async Task SyncLogs()
		{
			// The code below reads DEVICE_DETAILS.location_id right after this call, so it relies
			// on GetDeviceModel having filled it.
			if (Constants.DEVICE_DETAILS == null)
			{
				await _database.GetDeviceModel();
			}
            //Retrieve all unread successful logs
            LocalLogFilterCriteria filter = new LocalLogFilterCriteria()
            {
                UserId = "",
                StartLogId = 0,
                StartDate = "",
                ReadStatus = ReadStatus.UNREAD,
                LogStatus = OperationLogStatus.ACTION_PASS,
                LogFilter = OperationLogFilter.SuccessfulAndIdentifiedRelatedEvents,
                LogAction = LogAction.LOG_ACTION_NONE,
                LineOffset = 0,
                LineCount = 0,
                HasPhoto = false,
                EndLogId = ulong.MaxValue,
                EndDate = ""
            };
            // Cleared before retrieval so a failure in an earlier run does not stop the terminal
            // log from being erased this time; RetrieveLogs may set it again.
            m_logsNotSaved = false;
            List<LocalLogEntry> logs = RetrieveLogs(filter);

			List<TimeLogsModel> timeLogs = new List<TimeLogsModel>();

			// Rows already stored for this location; those with no logoff_date are the ones a new
			// event can close.
			List<TimeLogsModel> existingTimeLogs = await RetrievePreviousSignIn(Constants.DEVICE_DETAILS.location_id);
            
            //Save tokens of enrolled users and prepare duration log records for all users
            List<LocalLogEntry> editedRecords = logs.Where(x => (x.Action == "LOG_ACTION_USER_MODIFICATION_COMPLETED" && x.Status == "ACTION_PASS")).ToList();
            // Token saving runs before any time rows are handled; its failures are recorded
            // through m_logsNotSaved and do not stop the sign-in processing below.
            if(editedRecords.Count() > 0)
            {
                await SaveUserTokens(editedRecords);
			}

            //Process users that have signed in or out
			var successfulEntry = logs.Where(x => (x.Action == "LOG_ACTION_USER_CONTROL_SUCCESSFUL" && x.Status == "ACTION_PASS")).OrderBy(x => x.Date);
			// Events are handled in date order so each user's events alternate between opening and
			// closing a row. For a user with no open database row and events at 08:00, 12:00 and
			// 13:00: 08:00 adds a new row, 12:00 sets its logoff_date, and 13:00 finds no open row
			// in timeLogs and adds a second one.
			foreach (var logEntry in successfulEntry)
			{
				// A non-numeric UserId makes Int32.Parse throw out of SyncLogs, ending the run
				// before CreateNewTimelogs or DeleteAllLogs.
				int userId = Int32.Parse(logEntry.UserId);
				var existingUserEntryInDatabase = existingTimeLogs.Where(x => x.user_id == userId && x.logoff_date == null);
				// An open database row takes priority, so the event closes it rather than touching
				// this run's in-memory rows.
				if (existingUserEntryInDatabase.Count() > 0)
				{
                    if (!await UpdateExistingRecord(existingTimeLogs, userId, logEntry))
                    {
                        m_logsNotSaved = true;
                    }
					// Re-read after each update so the row just closed is no longer seen as open
					// when the same user's next event arrives.
					existingTimeLogs = await RetrievePreviousSignIn(Constants.DEVICE_DETAILS.location_id);
                }
                else
                {
                    var existingUserEntryInLogs = timeLogs.Where(x => x.user_id == userId && x.logoff_date == null);
                    // No open row in this run's list, so the event is a sign-in and starts a new
                    // row.
                    if (existingUserEntryInLogs.Count() < 1)
                    {
                        //Construct a new user entry
                        if (Constants.DEVICE_DETAILS == null)
                        {
                            await _database.GetDeviceModel();
                        }

                        TimeLogsModel timelog = new TimeLogsModel()
                        {
                            is_login_manual_entry = true,
                            location_id = Constants.DEVICE_DETAILS.location_id,
                            login_date = logEntry.Date,
                            visit_type_id = Constants.visit_type_id,
                            supplier_id = Constants.supplier_id,
                            user_id = userId,
                            user_type_id = Constants.user_type_id,
                            login_device_id = Constants.DEVICE_DETAILS.device_id,
                            trade_id = Constants.trade_id,
                            location_wbs_id = 0
                        };

                        timeLogs.Add(timelog);
                    }
                    else
                    {
                        // Otherwise the event is a sign-out for the row opened earlier in this
                        // run; only its logoff_date is set here.
                        int existingUserEntryIndex = timeLogs.FindIndex(x => x.user_id == userId && x.logoff_date == null);
                        timeLogs[existingUserEntryIndex].logoff_date = logEntry.Date;
                    }
                }
			}

            // All new rows are inserted in one pass after the loop; a false result, from a
            // rejected insert or an exception, keeps the terminal log.
            if (!await CreateNewTimelogs(timeLogs))
            {
                m_logsNotSaved = true;
            }
            if (!m_logsNotSaved)
            {
                DeleteAllLogs();
            }
            Debug.WriteLine("Completed processing");
            Constants.log.Info("Completed processing logs");
        }

        public async Task SaveUserTokens(List<LocalLogEntry> logs)
		{
            try
            {
				if (Constants.DEVICE_DETAILS == null)
				{
					await _database.GetDeviceModel();
				}

				foreach (var log in logs)
                { 
                    // Looks up the user's record on the device by the log's UserId; its Identifier
                    // becomes the database user id and its FaceURI string is stored as ASCII
                    // bytes.
                    DeviceRecordDTO record = deviceDatabaseManager.GetRecord(log.UserId);
					UserTokenModel userToken = new UserTokenModel()
					{
						user_id = Int32.Parse(record.Identifier),
						is_active = 1,
						enrolled_device_id = Constants.DEVICE_DETAILS.device_id,
						token_data = Encoding.ASCII.GetBytes(record.FaceURI),
						revision_no = 0,
						token_type_id = 55,
						valid_from = null,
						valid_to = null
					};
					// One insert or update per edited entry; the first exception skips the
					// remaining entries and sets m_logsNotSaved.
					await _database.InsertUpdateUserToken(userToken);
				}
			}
            catch(Exception e)
            {
                m_logsNotSaved = true;
                Debug.WriteLine("Exception thrown when saving user tokens->" + e.Message);
                Constants.log.Error("Exception thrown when saving user tokens->" + e.Message);
            }
        }

		public async Task<bool> CreateNewTimelogs(List<TimeLogsModel> timeLogs)
		{
            try
            {
				// Stops at the first row the database rejects, so earlier rows stay stored and
				// later ones are not attempted; an empty list returns true.
				foreach (TimeLogsModel timelog in timeLogs)
				{
					if (!await _database.InsertTimeLog(timelog))
					{
						return false;
					}
				}
				return true;
			}
            catch(Exception e)
            {
                Debug.WriteLine("Eror when adding timelogs->" + e.Message);
                Constants.log.Error("Error when adding timelogs->" + e.Message);
                return false;
            }
		}

		public async Task<bool> UpdateExistingRecord(List<TimeLogsModel> existingTimeLogs, int userId, LocalLogEntry logEntry)
		{
			// SyncLogs calls this only after finding an open row for userId in the same list, so
			// the index is found.
			int existingUserEntryIndex = existingTimeLogs.FindIndex(x => x.user_id == userId && x.logoff_date == null);
			TimeLogsModel timelog = existingTimeLogs[existingUserEntryIndex];
			if (Constants.DEVICE_DETAILS == null)
			{
				await _database.GetDeviceModel();
			}
			// The row in existingTimeLogs is changed in place before the database call; SyncLogs
			// re-reads the list afterwards anyway.
			timelog.logoff_date = logEntry.Date;
			timelog.logoff_device_id = Constants.DEVICE_DETAILS.device_id;

            try 
            {
				return await _database.UpdateTimeLog(timelog, false);
			}
            catch(Exception e)
            {
                Debug.WriteLine("Error when updating existing users face template->" + e.Message);
                Constants.log.Error("Error when updating existing users face template->" + e.Message);
                return false;
            }
		}

        public async Task<List<TimeLogsModel>> RetrievePreviousSignIn(int location_id)
        {
            try
            {
				// On failure this returns null rather than an empty list.
				return await _database.GetExistingTimeLogEntries(location_id);
			}
            catch(Exception e)
            {
                Debug.WriteLine("Error retrieving existing entries");
                Constants.log.Error("Error retrieving existing entries->" + e.Message);
                return null;
            }
        }

		#endregion
	}
}
