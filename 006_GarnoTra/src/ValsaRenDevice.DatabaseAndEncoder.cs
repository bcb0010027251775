/*
 * Keeps a local set of biometric user records and a terminal-side user database in step through a
 * MACI database proxy, and assembles card encoder settings for DESFire-style cards. Records reach
 * m_databaseRecordSet one at a time through AddRecord or in bulk through MassLoad. AddUsers,
 * UpdateTerminal and UpdatePublicFields push that set to the terminal, and RetrieveUsers merges
 * terminal records back into it. CreateDatabase picks m_databaseFormat lazily from the two
 * defaults that InitializeDefaultDatabaseFormats builds. On the card side, AddFileToApplication
 * and AddAccessKey fill a pending application, AddApplicationToProfile commits it into the
 * profile, and UpdateMifareDESFireProfile sets the profile-wide keys and flags; most public
 * methods catch exceptions, log them and report failure as false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ralsalio.ValsaRen.Maci;
using System.Diagnostics;
using System.Net;
using System.Threading;
using static System.Net.WebRequestMethods;
using System.IO.Ports;
using GarnoTra.MassLoadConfig;
using Timer = System.Threading.Timer;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace GarnoTra
{
    partial class ValsaRenDevice : IDisposable
    {
        #region Database
        #region LocalDatabase
        /// <summary>
        /// Delete local database proxy and sanity data
        /// </summary>
        public void DeleteDatabaseProxy()
        {
            // The null check on the proxy guards the whole teardown, so the record set and format
            // are only released while a proxy exists.
            if (m_maciDatabaseProxy != null)
            {
                // The private-field flag describes the current proxy's database, so it is cleared
                // before that proxy goes away, and DatabaseHasPrivateField reads false afterwards.
                m_databaseHasPrivateFields = false;

                // Tools.DisposeAndReset takes each field by reference, so it can reset the field
                // as well as dispose it; the record set and format are released before the proxy
                // they belong to.
                Tools.DisposeAndReset(ref m_databaseRecordSet);
                Tools.DisposeAndReset(ref m_databaseFormat);
                Tools.DisposeAndReset(ref m_maciDatabaseProxy);

                WriteLog(LogLevel.VERBOSE, "DatabaseProxy deleted.");
            }
        }
        /// <summary>
        /// Initializes the default database formats.
        /// </summary>
        private void InitializeDefaultDatabaseFormats()
        {
            // Default format for the 100, 200 and SIGMA families, and for any unrecognised family:
            // one or two biometric templates per record, template type 0, and two name fields.
            m_databaseFormatDefault100 = new DatabaseFormat();
            m_databaseFormatDefault100.SetBioDataMinCount(1);
            m_databaseFormatDefault100.SetBioDataMaxCount(2);
            m_databaseFormatDefault100.SetBioDataType(0);
            m_databaseFormatDefault100.SetRecordIdMaxSize(MA2G_IDENTIFIER_MAX_LENGTH);
            m_databaseFormatDefault100.AddField(new DatabaseField(MA2G_LAST_NAME_IDENTIFIER, MA2G_NAMES_MAX_LENGTH));
            m_databaseFormatDefault100.AddField(new DatabaseField(MA2G_FIRST_NAME_IDENTIFIER, MA2G_NAMES_MAX_LENGTH));

            // Default format for the 500 family; it matches the 100-series format and adds an
            // administrator field and a time-mask field, each with its own length constant.
            m_databaseFormatDefault500 = new DatabaseFormat();
            m_databaseFormatDefault500.SetBioDataMinCount(1);
            m_databaseFormatDefault500.SetBioDataMaxCount(2);
            m_databaseFormatDefault500.SetBioDataType(0);
            m_databaseFormatDefault500.SetRecordIdMaxSize(MA2G_IDENTIFIER_MAX_LENGTH);
            m_databaseFormatDefault500.AddField(new DatabaseField(MA2G_LAST_NAME_IDENTIFIER, MA2G_NAMES_MAX_LENGTH));
            m_databaseFormatDefault500.AddField(new DatabaseField(MA2G_FIRST_NAME_IDENTIFIER, MA2G_NAMES_MAX_LENGTH));
            // Field order matters to readers of the record: the administrator and time-mask fields
            // follow the two name fields, so positional access shifts if they are reordered.
            m_databaseFormatDefault500.AddField(new DatabaseField(MA2G_ADMINISTRATOR_IDENTIFIER, MA2G_ADMINISTRATOR_LENGTH));
            m_databaseFormatDefault500.AddField(new DatabaseField(MA2G_TIMEMASK_IDENTIFIER, MA2G_TIMEMASK_LENGTH));
        }
        /// <summary>
        /// Add a new record to the local record set.
        /// </summary>
        /// <param name="local_record">The record to add.</param>
        /// <returns></returns>
        public bool AddRecord(LocalRecord local_record)
        {
            Record record;
            try
            {
                // The sensor capability flags tell the conversion which biometric kinds the record
                // may carry on this terminal.
                record = local_record.ToMaciRecord(HasMultiFingerSensor, HasFingerVeinPrintSensor, HasVisionPassSensor);
            }
            catch (Exception ex)
            {
                // A conversion failure is logged and reported as false before the record set is
                // touched, so the local set is left unchanged.
                WriteLog(LogLevel.ERROR, string.Format("Could not create MACI record: {0}", ex.Message));
                return false;
            }

            try
            {
                // Out-of-memory, other MACI errors and any remaining exception each get their own
                // log message, and all three fall through to the final false.
                m_databaseRecordSet.Add(record);
                return true;
            }
            catch (MaciOutOfMemoryException memex)
            {
                // Only this case is logged at CRITICAL level; the other failures go through the
                // exception-based WriteLog overload.
                WriteLog(LogLevel.CRITICAL, memex, "Not enough memory to add a record to the record set.");
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while adding a record to the record set.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while adding a record to the record set.");
            }
            return false;
        }
        /// <summary>
        /// Gets a record from the local record set.
        /// </summary>
        /// <param name="id">The identifier of the record to retrieve.</param>
        /// <returns></returns>
        public LocalRecord GetRecord(string id)
        {
            LocalRecord rec = null;
            try
            {
                // The MACI record is disposed when the using block ends, so the LocalRecord is
                // built from it before the disposal.
                using (Record local_rec = m_databaseRecordSet.GetRecord(id))
                    rec = LocalRecord.FromMaciRecord(local_rec);
            }
            catch (MaciArgumentException)
            {
                // A missing identifier surfaces as MaciArgumentException and is logged only at
                // INFO level, since asking for an absent id is an expected case; the method then
                // returns null, as it does for every other failure.
                WriteLog(LogLevel.INFO, "Record with identifier \"{0}\" does not exist.", id);
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while retrieving a record from the record set.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while retrieving a record from the record set.");
            }
            return rec;
        }
        /// <summary>
        /// Removes a record from the local record set.
        /// </summary>
        /// <param name="id">The identifier of the record to remove.</param>
        /// <returns></returns>
        public bool RemoveRecord(string id)
        {
            try
            {
                // The proxy's own boolean is passed straight back; false is also returned when the
                // call throws.
                return m_databaseRecordSet.Remove(id);
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while removing a record from the record set.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while removing a record from the record set.");
            }
            return false;
        }
        /// <summary>
        /// Gets the identifier list of the records stored in the local record set.
        /// </summary>
        /// <returns></returns>
        public string[] GetRecordIdList()
        {
            // The list is sized from the record set's count cast to int, and no exception is
            // caught here, so a failure while iterating reaches the caller.
            IList<string> records = new List<string>((int)m_databaseRecordSet.Count());
            IRecordSetIterator iter = m_databaseRecordSet.Iterator();
            // Each record's identifier is taken in iterator order, so the returned array follows
            // the record set's own ordering.
            while (iter.HasNext())
                records.Add(iter.Next().GetRecordId());

            return records.ToArray();
        }
        /// <summary>
        /// Loads record sets from a file.
        /// </summary>
        /// <param name="config_file_path">The file that contains the record set(s) to load.</param>
        /// <returns></returns>
        public bool MassLoad(string config_file_path)
        {
            List<LocalRecord> record_list;
            try
            {
                // A read or parse failure of the configuration file ends the load at once; the
                // local set is left unchanged and the stack trace is logged separately at DEBUG
                // level.
                record_list = MassLoadConfig.MassLoad.GetRecordList(config_file_path);
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Failed to open XML configuration file.");
                WriteLog(LogLevel.DEBUG, ex.StackTrace);
                return false;
            }

            foreach (LocalRecord rec in record_list)
            {
                // Placeholders 6, 7 and 8 sit out of argument order: {6} is the user-data count
                // while {7} and {8} are the left- and right-hand finger counts. A record with only
                // a first and a duress finger URI produces "with Finger(s) 1 d".
                string message = string.Format("Adding Record {0} : {1}, {2} with Finger(s){3}{4}{5} plus {7} on left and {8} on right hand and {6} UserData.",
                    rec.Identifier, rec.LastName, rec.FirstName,
                    !string.IsNullOrWhiteSpace(rec.FirstFingerURI) ? " 1" : string.Empty,
                    !string.IsNullOrWhiteSpace(rec.SecondFingerURI) ? " 2" : string.Empty,
                    !string.IsNullOrWhiteSpace(rec.DuressFingerURI) ? " d" : string.Empty,
                    rec.UserData != null ? rec.UserData.Count : 0,
                    rec.LeftHand != null ? rec.LeftHand.FingerCount : 0,
                    rec.RightHand != null ? rec.RightHand.FingerCount : 0);

                WriteLog(LogLevel.DEBUG, message);

                Record maci_rec = null;
                try
                {
                    // Conversion and insertion share one try block, so a failure in either skips
                    // only this record and the loop goes on with the next one.
                    maci_rec = rec.ToMaciRecord(HasMultiFingerSensor, HasFingerVeinPrintSensor, HasVisionPassSensor);
                    m_databaseRecordSet.Add(maci_rec);
                }
                catch (Exception ex)
                {
                    WriteLog(ex, "An error occurred while uploading the record set to the terminal.");
                    // The converted record is disposed if insertion throws; when conversion itself
                    // throws, maci_rec is still null.
                    Tools.DisposeAndReset(ref maci_rec);
                }
            }

            // The reported number is the count of records read from the file, including any that
            // failed to convert or insert.
            WriteLog(LogLevel.INFO, string.Format("MassLoad added {0} records in the RecordSet.", record_list.Count));
            WriteLog(LogLevel.WARNING, Color.BlueViolet, "MassLoad does not catch exceptions.");
            return false;
        }
        /// <summary>
        /// Save the local record set to a file.
        /// </summary>
        /// <param name="config_file_path">The file to use the save the record set.</param>
        /// <returns></returns>
        public bool MassSave(string config_file_path)
        {
            bool executed = false;
            try
            {
                // The records are converted into a fresh list before anything is written, so a
                // conversion failure leaves the target file untouched.
                List<LocalRecord> record_list = new List<LocalRecord>((int)m_databaseRecordSet.Count());
                IRecordSetIterator iter = m_databaseRecordSet.Iterator();
                while (iter.HasNext())
                    record_list.Add(LocalRecord.FromMaciRecord(iter.Next()));

                // The executed flag becomes true only after the save call returns, so any
                // exception in conversion or writing yields false.
                MassLoadConfig.MassLoad.SaveRecordList(record_list, config_file_path);
                executed = true;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while saving the record set.");
            }
            return executed;
        }
        #endregion
        #region Database.Terminal
        /// <summary>
        /// Create local database.
        /// </summary>
        /// <returns></returns>
        public bool CreateDatabase()
        {
            try
            {
                // A format that is already set is reused as it is, whether it came from an earlier
                // call or was read back by DestroyDatabase, and the family switch is skipped.
                if (m_databaseFormat == null)
                {
                    // The 100, 200 and SIGMA families share the two-name-field format, and only
                    // the 500 family gets the format with administrator and time-mask fields.
                    switch (TerminalFamily)
                    {
                        case Family.MA_100_Series:
                        case Family.MA_200_Series:
                        case Family.MA_SIGMA_Series:
                            m_databaseFormat = m_databaseFormatDefault100;
                            break;
                        case Family.MA_500_Series:
                            m_databaseFormat = m_databaseFormatDefault500;
                            break;
                        // Any family not listed falls back to the 100-series format, so a format
                        // is always chosen.
                        default:
                            m_databaseFormat = m_databaseFormatDefault100;
                            break;
                    }
                }

                // Capacity comes from the terminal's maximum users per base. The cast to
                // DatabaseFormat throws if the field holds another implementation, and that
                // exception is logged by the general catch.
                m_maciDatabaseProxy.CreateDatabase((DatabaseFormat)m_databaseFormat, m_maciTerminal.GetMaxNumberOfUsersPerBase());
                return true;
            }
            catch (DatabaseException)
            {
                // A DatabaseException here is read as the database already existing, and the
                // method reports false.
                WriteLog(LogLevel.ERROR, "Database 0 cannot be created (already exists?).");
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while creating a database on the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while creating a database on the terminal.");
            }
            return false;
        }
        /// <summary>
        /// Destroy local database
        /// </summary>
        /// <param name="db_exists">Output flag indicating whether the database still exists.</param>
        /// <returns></returns>
        public bool DestroyDatabase(out bool db_exists)
        {
            // The out flag is set before the try block, so it reads false on every failure path.
            db_exists = false;
            try
            {
                m_maciDatabaseProxy.DestroyDatabase();
                // The proxy can still report a valid database after the destroy command succeeds.
                // In that case its format is read back into m_databaseFormat, so the next
                // CreateDatabase reuses it, and the method still returns true with db_exists set.
                if (m_maciDatabaseProxy.IsValid())
                {
                    WriteLog(LogLevel.INFO, "Command successful but database still exists. Might be ValsaRen® Sigma Series in Ralsalio Legacy mode.");
                    // Reading the format here keeps m_databaseFormat in line with the database
                    // that is still on the terminal.
                    m_databaseFormat = m_maciDatabaseProxy.GetFormat();
                    db_exists = true;
                }
                else
                {
                    WriteLog(LogLevel.INFO, "Database destroyed successfully.");
                }
                return true;
            }
            catch (DatabaseException)
            {
                WriteLog(LogLevel.ERROR, "Database 0 cannot be destroyed (not created yet?).");
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while destroying a database on the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while destroying a database on the terminal.");
            }
            return false;
        }
        /// <summary>
        /// Erase local database.
        /// </summary>
        /// <returns></returns>
        public bool EraseDatabase()
        {
            try
            {
                // Erasing empties the database's contents but keeps the database itself; a
                // DatabaseException is read as the database not having been created yet.
                m_maciDatabaseProxy.EraseDatabase();
                WriteLog(LogLevel.INFO, "Database emptied successfully.");
                return true;
            }
            catch (DatabaseException)
            {
                WriteLog(LogLevel.ERROR, "Database 0 cannot be emptied (not created yet?).");
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while erasing the contents of a database on the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while erasing the contents of a database on the terminal.");
            }
            return false;
        }
        /// <summary>
        /// Upload the local record set to the terminal database.
        /// </summary>
        /// <returns></returns>
        public bool AddUsers()
        {
            bool controlled_success = false;
            try
            {
                // The stopwatch covers only the proxy call, so the logged time excludes status
                // handling and logging.
                Stopwatch sw = Stopwatch.StartNew();
                // The `as` cast gives null when m_databaseRecordSet is not a concrete MACI
                // RecordSet, so the proxy then receives null instead of the records.
                IStatusSet warnings = m_maciDatabaseProxy.AddUsers(m_databaseRecordSet as Ralsalio.ValsaRen.Maci.RecordSet);
                sw.Stop();
                TimeSpan sw_time = sw.Elapsed;

                // The global status decides the result: OK and WARNING both count as success, and
                // any other value is logged as an error and returns false.
                StatusValue status = warnings.GetGlobalStatus();
                switch (status)
                {
                    case StatusValue.STATUS_WARNING:
                        WriteLog(LogLevel.WARNING, "There have been some warnings (some of them will be ignored, others are logged below).");
                        controlled_success = true;
                        break;
                    case StatusValue.STATUS_OK:
                        controlled_success = true;
                        break;
                    default:
                        WriteLog(LogLevel.ERROR, string.Format("Global Status is {0}.", status));
                        break;
                }

                // Detailed warnings and errors are listed only when the global status is not OK.
                if (status != StatusValue.STATUS_OK)
                {
                    IStatusSetIterator witer = warnings.WarningsIterator();
                    bool first = true;
                    StringBuilder wsb = new StringBuilder("  { ");
                    while (witer.HasNext())
                    {
                        IStatus st = witer.Next();
                        StatusValue value = st.GetValue();
                        // Warnings for sensor timeout, unfulfilled biometric condition and
                        // identical fingers are left out of the log. With warnings A =
                        // STATUS_SENSOR_TIMEOUT and B = some other value, the logged line is "  {
                        // B = value }".
                        if ((value != StatusValue.STATUS_SENSOR_TIMEOUT) && (value != StatusValue.STATUS_BIOMETRICAL_CONDITION_NOT_FULFILLED) && (value != StatusValue.STATUS_IDENTICAL_FINGERS))
                        {
                            if (first)
                            {
                                first = false;
                                wsb.AppendFormat("{0} = {1}", st.GetIdentifier(), value);
                            }
                            else
                                wsb.AppendFormat(", {0} = {1}", st.GetIdentifier(), value);
                        }
                    }
                    // The `first` flag is still true when every warning was filtered out or none
                    // existed, and then nothing is logged.
                    if (!first)
                    {
                        wsb.Append(" }");
                        WriteLog(LogLevel.WARNING, wsb.ToString());
                    }

                    // Errors are listed without filtering, in the same "  { id = value, ... }"
                    // form, and are logged at ERROR level.
                    StringBuilder sb = new StringBuilder("  { ");
                    IStatusSetIterator eiter = warnings.ErrorsIterator();
                    first = true;
                    while (eiter.HasNext())
                    {
                        IStatus st = eiter.Next();
                        if (first)
                        {
                            first = false;
                            sb.AppendFormat("{0} = {1}", st.GetIdentifier(), st.GetValue());
                        }
                        else
                            sb.AppendFormat(", {0} = {1}", st.GetIdentifier(), st.GetValue());
                    }
                    if (!first)
                    {
                        sb.Append(" }");
                        WriteLog(LogLevel.ERROR, sb.ToString());
                    }
                }

                // Minutes are floored from the total, and seconds and milliseconds are
                // zero-padded; 75.042 seconds prints as "1 minutes and 15.042 seconds". The count
                // is the size of the local set, not the number of users the terminal accepted.
                WriteLog(LogLevel.INFO, string.Format("{0} users added to the database in {1} minutes and {2:D2}.{3:D3} seconds.",
                    m_databaseRecordSet.Count(),
                    Math.Floor(sw_time.TotalMinutes), sw_time.Seconds, sw_time.Milliseconds));

                // Success returns from inside the try block, so the trailing warning below is
                // written only after an exception was caught.
                return controlled_success;
            }
            catch (DatabaseException)
            {
                WriteLog(LogLevel.ERROR, "Database 0 has not been created.");
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while adding users to a database on the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while adding users to a database on the terminal.");
            }
            // This line is reached only on the exception paths, which always return false.
            WriteLog(LogLevel.WARNING, Color.BlueViolet, "AddUsers does neither catch detailed exceptions nor handle returned error status");
            return controlled_success;
        }
        /// <summary>
        /// Remove users of a list from the terminal database.
        /// </summary>
        /// <param name="id_list">The identifiers of the records to remove.</param>
        /// <returns></returns>
        public bool RemoveUsers(string[] id_list)
        {
            bool controlled_success = false;
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                // The identifiers go to the proxy as given; the logged count is the array's
                // length, whether or not each id existed on the terminal.
                m_maciDatabaseProxy.RemoveUsers(id_list);
                sw.Stop();
                TimeSpan sw_time = sw.Elapsed;

                // The duration uses the same format as AddUsers: floored minutes, two-digit
                // seconds and three-digit milliseconds.
                WriteLog(LogLevel.INFO, string.Format("{0} users removed from the database in {1} minutes and {2:D2}.{3:D3} seconds.",
                    id_list.Count(),
                    Math.Floor(sw_time.TotalMinutes), sw_time.Seconds, sw_time.Milliseconds));
                controlled_success = true;
            }
            catch (DatabaseException)
            {
                WriteLog(LogLevel.ERROR, "Database 0 has not been created.");
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while removing users from a database on the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while removing users from a database on the terminal.");
            }
            // Unlike AddUsers, this warning is written on success as well as after a caught
            // exception, because the try block does not return.
            WriteLog(LogLevel.WARNING, Color.BlueViolet, "RemoveUsers does neither catch exceptions nor handle returned status");
            return controlled_success;
        }
        /// <summary>
        /// Update the terminal with the local record set.
        /// </summary>
        /// <returns></returns>
        public bool UpdateTerminal()
        {
            bool controlled_success = false;
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                // As in AddUsers, the `as` cast passes null unless the local set is a concrete
                // MACI RecordSet.
                m_maciDatabaseProxy.UpdateTerminal(m_databaseRecordSet as Ralsalio.ValsaRen.Maci.RecordSet);
                sw.Stop();
                TimeSpan sw_time = sw.Elapsed;

                // The logged user count is the local set's size at the moment of logging.
                WriteLog(LogLevel.INFO, string.Format("Terminal updated with {0} users in {1} minutes and {2:D2}.{3:D3} seconds.",
                    m_databaseRecordSet.Count(),
                    Math.Floor(sw_time.TotalMinutes), sw_time.Seconds, sw_time.Milliseconds));
                controlled_success = true;
            }
            catch (DatabaseException)
            {
                WriteLog(LogLevel.ERROR, "Database 0 has not been created.");
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while updating users on the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while updating users on the terminal.");
            }
            WriteLog(LogLevel.WARNING, Color.BlueViolet, "UpdateTerminal does neither catch exceptions nor handle returned status");
            return controlled_success;
        }
        /// <summary>
        /// Update the local record set with the public fields of the terminal records.
        /// </summary>
        /// <returns></returns>
        public bool UpdatePublicFields()
        {
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                // The local set is handed to the proxy and the time is logged; this trailing
                // warning is written whether or not the call throws.
                m_maciDatabaseProxy.UpdatePublicFields(m_databaseRecordSet as Ralsalio.ValsaRen.Maci.RecordSet);
                sw.Stop();
                TimeSpan sw_time = sw.Elapsed;

                WriteLog(LogLevel.INFO, string.Format("Public fields for {0} users updated in {1} minutes and {2:D2}.{3:D3} seconds.",
                    m_databaseRecordSet.Count(),
                    Math.Floor(sw_time.TotalMinutes), sw_time.Seconds, sw_time.Milliseconds));
            }
            catch (DatabaseException)
            {
                WriteLog(LogLevel.ERROR, "Database 0 has not been created.");
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while updating public user data fields on the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while updating public user data fields on the terminal.");
            }
            WriteLog(LogLevel.WARNING, Color.BlueViolet, "UpdatePublicFields does neither catch exceptions nor handle returned status");
            return false;
        }
        /// <summary>
        /// Retrieve all user identifiers from the terminal.
        /// </summary>
        /// <returns></returns>
        public string[] RetrieveAllUserIDs()
        {
            string[] ids = null;
            try
            {
                // Public field 0 is requested for every record, and only each record's identifier
                // is kept from the result.
                IRecordSet rset = m_maciDatabaseProxy.RetrieveAllPublicFields(0);
                // A MaciArgumentOutOfRangeException from this request means the database has no
                // public field 0, and it is logged as such.
                List<string> records = new List<string>((int)rset.Count());
                IRecordSetIterator iter = rset.Iterator();
                while (iter.HasNext())
                    records.Add(iter.Next().GetRecordId());

                ids = records.ToArray();
            }
            catch (DatabaseException)
            {
                WriteLog(LogLevel.ERROR, "Database 0 has not been created.");
            }
            catch (MaciArgumentOutOfRangeException)
            {
                WriteLog(LogLevel.ERROR, "There is no public field with id 0 in this database.");
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while retrieving user identifiers from the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while retrieving user identifiers from the terminal.");
            }
            WriteLog(LogLevel.WARNING, Color.BlueViolet, "RetrieveAllUserIDs does neither catch exceptions nor handle returned status");
            // ids stays null on any caught exception, so null means failure, while an empty array
            // means a database with no users.
            return ids;
        }
        /// <summary>
        /// Retrieves records from the terminal and stores them in the local record set.
        /// </summary>
        /// <param name="identifiers">The identifiers of the records to retrieve.</param>
        /// <returns></returns>
        public bool RetrieveUsers(string[] identifiers)
        {
            bool controlled_success = false;
            try
            {
                // Each identifier becomes an empty record in a new set, and that same set is
                // passed to the proxy and later merged locally as the terminal's content.
                IRecordSet terminal_rset = new Ralsalio.ValsaRen.Maci.RecordSet();
                foreach (string id in identifiers)
                {
                    Record record = new Ralsalio.ValsaRen.Maci.Record(id);
                    terminal_rset.Add(record);
                }
                // An empty identifier array returns true at once, without calling the terminal or
                // touching the local set.
                if (terminal_rset.Count() == 0)
                {
                    WriteLog(LogLevel.WARNING, "List of identifiers is empty, nothing to retrieve.");
                    return true;
                }

                Stopwatch sw = Stopwatch.StartNew();
                // The stopwatch brackets only the proxy call; the elapsed time is read again when
                // logging at the end.
                IStatusSet warnings = m_maciDatabaseProxy.RetrieveUsers(terminal_rset as Ralsalio.ValsaRen.Maci.RecordSet);
                sw.Stop();
                StatusValue status = warnings.GetGlobalStatus();
                // A non-OK global status, including WARNING, is logged as an error and leaves the
                // result false, but the merge below still runs.
                if (status != StatusValue.STATUS_OK)
                {
                    WriteLog(LogLevel.ERROR, string.Format("Global Status is {0}.", status));

                    IStatusSetIterator witer = warnings.WarningsIterator();
                    bool first = true;
                    StringBuilder sb = new StringBuilder("  { ");
                    while (witer.HasNext())
                    {
                        IStatus st = witer.Next();
                        StatusValue value = st.GetValue();
                        if ((value != StatusValue.STATUS_SENSOR_TIMEOUT) && (value != StatusValue.STATUS_BIOMETRICAL_CONDITION_NOT_FULFILLED) && (value != StatusValue.STATUS_IDENTICAL_FINGERS))
                        {
                            if (first)
                            {
                                first = false;
                                sb.AppendFormat("{0} = {1}", st.GetIdentifier(), value);
                            }
                            else
                                sb.AppendFormat(", {0} = {1}", st.GetIdentifier(), value);
                        }
                    }
                    if (!first)
                    {
                        sb.Append(" }");
                        WriteLog(LogLevel.WARNING, sb.ToString());
                    }

                    StringBuilder esb = new StringBuilder("  { ");
                    IStatusSetIterator eiter = warnings.ErrorsIterator();
                    first = true;
                    while (eiter.HasNext())
                    {
                        IStatus st = eiter.Next();
                        if (first)
                        {
                            first = false;
                            esb.AppendFormat("{0} = {1}", st.GetIdentifier(), st.GetValue());
                        }
                        else
                            esb.AppendFormat(", {0} = {1}", st.GetIdentifier(), st.GetValue());
                    }
                    if (!first)
                    {
                        esb.Append(" }");
                        WriteLog(LogLevel.ERROR, esb.ToString());
                    }
                }
                else
                {
                    controlled_success = true;
                }

                // With a non-empty local set, each retrieved record replaces a local one that has
                // the same identifier, and records whose identifiers are new are added.
                if (m_databaseRecordSet != null && m_databaseRecordSet.Count() != 0)
                {
                    WriteLog(LogLevel.VERBOSE, "Local list is not empty, update will be performed.");
                    IRecordSetIterator iter = terminal_rset.Iterator();
                    while (iter.HasNext())
                    {
                        IRecord rec = iter.Next();
                        string id = rec.GetRecordId();
                        // The existing record is removed first so that the Add below does not meet
                        // a duplicate identifier.
                        if (m_databaseRecordSet.Contains(id))
                        {
                            m_databaseRecordSet.Remove(id);
                            WriteLog(LogLevel.VERBOSE, string.Format("Replacing local record {0} with content from terminal.", id));
                        }
                        m_databaseRecordSet.Add((rec as Ralsalio.ValsaRen.Maci.Record));
                    }
                }
                else
                {
                    // A null or empty local set is replaced by the retrieved set itself, so the
                    // local set and the set that was passed to the proxy become the same object.
                    m_databaseRecordSet = terminal_rset;
                }

                // The count logged is the size of the retrieved set, not the local set's size
                // after the merge.
                WriteLog(LogLevel.INFO, string.Format("{0} users retrieved from terminal in {1} minutes and {2:D2}.{3:D3} seconds have been loaded locally.",
                    terminal_rset.Count(),
                    Math.Floor(sw.Elapsed.TotalMinutes), sw.Elapsed.Seconds, sw.Elapsed.Milliseconds));
            }
            catch (DatabaseException)
            {
                WriteLog(LogLevel.ERROR, "Database 0 has not been created or users cannot be exported due to terminal mode.");
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while retrieving user data from the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while retrieving user data from the terminal.");
            }
            WriteLog(LogLevel.WARNING, Color.BlueViolet, "RetrieveUsers does neither catch exceptions nor handle returned status");
            // The result is true only when the global status was OK and no exception occurred.
            return controlled_success;
        }

        /// <summary>
        /// Check whether the database has a private field or not.
        /// </summary>
        public bool DatabaseHasPrivateField
        {
            // Reports m_databaseHasPrivateFields, which DeleteDatabaseProxy clears to false.
            get { return m_databaseHasPrivateFields; }
        }
        #endregion
        #endregion
        #region Encoder
        /// <summary>
        /// Creates an encoder which will be used for MIFARE® Ultralight™ C, MIFARE® Classic®, DESFire® (read/write) or HID® iClass³ cards.
        /// </summary>
        /// <returns></returns>
        public bool CreateEncoder()
        {
            try
            {
                // An existing encoder is kept and the call still returns true, so repeated calls
                // create the encoder only once.
                if (m_maciEncoder is null)
                {
                    // The encoder comes from the terminal, so a terminal connection must exist
                    // before this call; failures are logged and return false.
                    m_maciEncoder = m_maciTerminal.CreateCardEncoder(30);
                    WriteLog(LogLevel.VERBOSE, "Encoder created.");
                }
                return true;
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred during Encoder creation.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred during Encoder creation.");
            }
            return false;
        }
        /// <summary>
        /// Delete the encoder.
        /// </summary>
        public void DeleteEncoder()
        {
            if (m_maciEncoder != null)
            {
                Tools.DisposeAndReset(ref m_maciEncoder);
                WriteLog(LogLevel.VERBOSE, "Encoder deleted.");
            }
        }
        /// <summary>
        /// Remove all card profiles in the encoder.
        /// </summary>
        /// <returns></returns>
        public bool ClearCardProfiles()
        {
            // Only the card profile set is cleared; the pending DESFire application and profile
            // keep their contents.
            m_encoderCardProfileSet.Clear();
            return true;
        }
        /// <summary>
        /// Prepare a file to be added to an application.
        /// </summary>
        /// <param name="id">The file identifier (see ENCODER_FILE_ID_* constants).</param>
        /// <param name="sec">The file security (plain, MAC protected or encrypted).</param>
        /// <param name="read">The application key required to read the file.</param>
        /// <param name="write">The application key required to write the file.</param>
        /// <param name="rw">The application key required to write and read the file.</param>
        /// <param name="chmod">The application key required to change the file access rights.</param>
        /// <param name="data">The initial contents of the file (array of bytes).</param>
        /// <returns></returns>
        public bool AddFileToApplication(uint id, ContactlessDesfireFileSecurity sec, ContactlessDesfireAppKeyNumber read, ContactlessDesfireAppKeyNumber write, ContactlessDesfireAppKeyNumber rw, ContactlessDesfireAppKeyNumber chmod, byte[] data)
        {
            try
            {
                // The pending application is created on first use and collects files until
                // AddApplicationToProfile commits it and clears the field.
                if (m_encoderDesfireApp is null)
                    m_encoderDesfireApp = new DesfireApplication();

                // The byte array is wrapped in a ByteVector; an out-of-range identifier surfaces
                // as MaciArgumentOutOfRangeException and is logged as an invalid identifier.
                DesfireFile df = new DesfireFile(id, sec, read, write, rw, chmod, new ByteVector(data));
                m_encoderDesfireApp.AddFile(df);
            }
            catch (MaciArgumentOutOfRangeException)
            {
                WriteLog(LogLevel.ERROR, "Invalid identifier.");
                return false;
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while adding a file to the card application.");
                return false;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while adding a file to the card application.");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the key identifier corresponding to the provided identifier and cipher algorithm.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="algo">The cipher algorithm.</param>
        /// <returns>The key identifier or <see cref="uint.MaxValue"/> on error.</returns>
        private uint GetKeyId(DesfireKeyId id, ContactlessCipherAlgo algo)
        {
            // The legacy protocol check comes first and ignores the algorithm, mapping the three
            // key roles to 0, 1 and 2. A role that is not matched in this branch goes straight to
            // uint.MaxValue, because the algorithm branches are else-if.
            if (ApplicationProtocol.LegacyRalsalioProtocol == m_terminalAppProtocol)
            {
                switch (id)
                {
                    case DesfireKeyId.MASTER_PICC:
                        return 0;
                    case DesfireKeyId.MASTER_APP:
                        return 1;
                    case DesfireKeyId.FILE_READ:
                        return 2;
                }
            }
            else if (ContactlessCipherAlgo.AES == algo)
            {
                // For AES, each key role maps to its own AES constant.
                switch (id)
                {
                    case DesfireKeyId.MASTER_PICC:
                        return MA2G_DESFIRE_AES_MASTER_KEY_PICC;
                    case DesfireKeyId.MASTER_APP:
                        return MA2G_DESFIRE_AES_MASTER_KEY_APP;
                    case DesfireKeyId.FILE_READ:
                        return MA2G_DESFIRE_AES_FILE_READ_KEY;
                }
            }
            else if (ContactlessCipherAlgo.TRIPLE_DES == algo)
            {
                // For TRIPLE_DES, each key role maps to its own 3DES constant.
                switch (id)
                {
                    case DesfireKeyId.MASTER_PICC:
                        return MA2G_DESFIRE_3DES_MASTER_KEY_PICC;
                    case DesfireKeyId.MASTER_APP:
                        return MA2G_DESFIRE_3DES_MASTER_KEY_APP;
                    case DesfireKeyId.FILE_READ:
                        return MA2G_DESFIRE_3DES_FILE_READ_KEY;
                }
            }
            // uint.MaxValue marks no mapping: any algorithm other than AES or TRIPLE_DES outside
            // the legacy protocol, or any role not among the three handled.
            return uint.MaxValue;
        }
        /// <summary>
        /// Prepare an access key to be added to an application.
        /// </summary>
        /// <param name="number">The application key number (USER_KEY#0...USER_KEY#13).</param>
        /// <param name="id">The key identifier (MASTER_PICC...FILE_READ).</param>
        /// <param name="algo">The cipher algorithm (3DES or AES).</param>
        /// <returns></returns>
        public bool AddAccessKey(ContactlessDesfireAppKeyNumber number, DesfireKeyId id, ContactlessCipherAlgo algo)
        {
            try
            {
                // Keys go into the same pending application as the files, so all files and keys of
                // one application must be added before AddApplicationToProfile is called.
                if (m_encoderDesfireApp is null)
                    m_encoderDesfireApp = new DesfireApplication();

                // GetKeyId converts the role and algorithm into a key identifier and returns
                // uint.MaxValue when it has no mapping; that value is passed on as it is.
                m_encoderDesfireApp.AddAccessKey(number, GetKeyId(id, algo));
            }
            catch (MaciArgumentOutOfRangeException)
            {
                WriteLog(LogLevel.ERROR, "Invalid identifier.");
                return false;
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while adding an access key to the card application.");
                return false;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while adding an access key to the card application.");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Prepare an application to be added to a DESFire® profile.
        /// </summary>
        /// <param name="id">The identifier of the application (in the [0x00 0x00 0x01...0xEF 0xFF 0xFF] range).</param>
        /// <param name="algo">The cipher algorithm (3DES or AES).</param>
        /// <param name="diversify">Enable/disable the diversification.</param>
        /// <returns></returns>
        public bool AddApplicationToProfile(uint id, ContactlessCipherAlgo algo, bool diversify)
        {
            try
            {
                // If no files or keys were added, a fresh empty application is configured and
                // committed.
                if (m_encoderDesfireApp is null)
                    m_encoderDesfireApp = new DesfireApplication();

                // The identifier, the fixed APPLICATION_MASTER_KEY_SETTINGS and the cipher are set
                // on the pending application just before it is committed.
                m_encoderDesfireApp.SetApplicationId(id);
                m_encoderDesfireApp.SetApplicationKeySettings(APPLICATION_MASTER_KEY_SETTINGS);
                m_encoderDesfireApp.SetCipherAlgo(algo);
                // Diversification on selects NXP MAC diversification, and off selects none.
                m_encoderDesfireApp.SetDiversifyAlgo(diversify ? ContactlessDiversifyAlgo.CONTACTLESS_DIVERSIFY_ALGO_NXP_MAC : ContactlessDiversifyAlgo.CONTACTLESS_DIVERSIFY_ALGO_NONE);

                // The profile is created on first use, so several applications can collect in one
                // profile across calls.
                if (m_encoderDesfireProfile is null)
                    m_encoderDesfireProfile = new DesfireProfile();

                m_encoderDesfireProfile.AddApplication(m_encoderDesfireApp as DesfireApplication);
                // Clearing the field makes the next file or key call start a new application. If
                // an exception occurs before this line, the partly built application stays
                // pending.
                m_encoderDesfireApp = null;
            }
            catch (MaciArgumentOutOfRangeException)
            {
                WriteLog(LogLevel.ERROR, "Invalid identifier.");
                return false;
            }
            catch (MaciException maci)
            {
                WriteLog(maci, "A MACI error occurred while adding an application to the card profile.");
                return false;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while adding an application to the card profile.");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reset the MIFARE® DESFire® objects.
        /// </summary>
        /// <returns></returns>
        public bool ResetDESFireObjects()
        {
            // Both objects are replaced with empty instances, which discards any pending
            // application and every application already added to the profile.
            m_encoderDesfireApp = new DesfireApplication();
            m_encoderDesfireProfile = new DesfireProfile();
            return true;
        }
        /// <summary>
        /// Update the MIFARE® DESfire® card profile.
        /// </summary>
        /// <param name="id">The master key (for authentication on PICC).</param>
        /// <param name="algo">The cipher algorithm (3DES or AES).</param>
        /// <param name="diversify_master">Enable/disable the master diversification algorithm.</param>
        /// <param name="diversify_app">Enable/disable the application diversification.</param>
        /// <param name="format_on_write">Enable/disable card format when writing on it.</param>
        /// <param name="rotate_on_read">Enable/disable cylic buffer when reading on it.</param>
        private void UpdateMifareDESFireProfile(DesfireKeyId id, ContactlessCipherAlgo algo, bool diversify_master, bool diversify_app, bool format_on_write, bool rotate_on_read)
        {
            // The profile must already exist, through ResetDESFireObjects or
            // AddApplicationToProfile, because it is used here without a null check. The master
            // key id comes from GetKeyId and can be uint.MaxValue.
            m_encoderDesfireProfile.SetCardMasterKeyId(GetKeyId(id, algo));
            m_encoderDesfireProfile.SetCardKeySettings(CARD_KEY_SETTINGS);
            m_encoderDesfireProfile.SetCipherAlgo(algo);
            m_encoderDesfireProfile.SetDiversifyAlgo(diversify_master ? ContactlessDiversifyAlgo.CONTACTLESS_DIVERSIFY_ALGO_NXP_MAC : ContactlessDiversifyAlgo.CONTACTLESS_DIVERSIFY_ALGO_NONE);
            // The special parameters are a bit mask built from zero, with one bit set for each
            // option that is turned off.
            uint card_parameters = 0;
            // With diversify_master false and the other three options true, only
            // SPECIAL_PARAMETERS_NO_PICC_DIVERSIFICATION is set; with all four options true the
            // mask stays 0.
            if (diversify_master == false)
                card_parameters |= SPECIAL_PARAMETERS_NO_PICC_DIVERSIFICATION;
            if (diversify_app == false)
                card_parameters |= SPECIAL_PARAMETERS_NO_APP_DIVERSIFICATION;
            if (format_on_write == false)
                card_parameters |= SPECIAL_PARAMETERS_NO_CARD_FORMAT_ON_WRITE;
            if (rotate_on_read == false)
                card_parameters |= SPECIAL_PARAMETERS_NO_KEY_ROTATION_ON_READ;
            // The mask replaces the profile's special parameters as a whole, so any bits set
            // earlier are overwritten.
            m_encoderDesfireProfile.SetSpecialParameters(card_parameters);
        }
        #endregion
    }
}
