/*
 * Keeps a local record set that mirrors a biometric terminal's user database and pushes changes
 * back to the terminal through a database proxy. The constructor connects to the terminal, or
 * reuses the shared one in Constants, and then CreateDatabaseProxy obtains the proxy and starts an
 * empty local set. Every add or remove first reloads the whole device into m_databaseRecordSet
 * (GetAllUsersOnDevice calls RetrieveAllUserIDs, then RetrieveUsers), edits that set, and then
 * sends the entire set with UpdateTerminal. This order keeps users already on the terminal from
 * being dropped by the push. UpdateDeviceUserIds and UpdateTerminalWithExistingUsers match the
 * device against user data from IDatabaseManager. Errors are caught and logged, and callers see
 * false, null or an empty list instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ralsalio.ValsaRen.Maci;
using System.Diagnostics;
using Domain;
using Domain.Helpers;
using Domain.DTOs;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Domain.DTOs.BiometricFormats;
using Domain.Interfaces;
using Domain.DatabaseModels;

namespace Application
{
    /// <summary>
    /// Holds one terminal handle, one proxy and one local record set per instance, and every public
    /// operation reads or rewrites that record set. Calls on one instance therefore depend on each
    /// other's side effects on m_databaseRecordSet.
    /// </summary>
    public class DeviceDatabaseManager : IDeviceDatabaseManager
    {
        /// <summary>
        /// Only assigned when Constants.TERMINAL_CONNECTED is false; otherwise it stays null.
        /// </summary>
        public TerminalConnection con;
        /// <summary>
        /// Taken from Constants.DatabaseProxy when that is set, so instances can share one proxy;
        /// otherwise it is created from the terminal.
        /// </summary>
        public IDatabaseProxy m_maciDatabaseProxy;
        /// <summary>
        /// Starts as a fresh Terminal and is replaced by Constants.TerminalConnection when a shared
        /// connection already exists.
        /// </summary>
        public Terminal terminal = new Terminal();

        /// <summary>
        /// Working copy of the terminal's users. UpdateTerminal sends exactly this set, so it must
        /// hold every user that should stay on the device before any push.
        /// </summary>
        private IRecordSet m_databaseRecordSet;
        private IDatabaseFormat m_databaseFormat;
        /// <summary>
        /// Set to false on each CreateDatabaseProxy call and raised only while listing fields in
        /// the non-DATABASE_ACCESS branch.
        /// </summary>
        private bool m_databaseHasPrivateFields;
        protected IDatabaseManager _database;
        /// <summary>
        /// Chooses which diagnostic branch CreateDatabaseProxy logs: the per-list user counts, or
        /// the field listing.
        /// </summary>
        private ApplicationProtocol m_terminalAppProtocol = ApplicationProtocol.DATABASE_ACCESS;

        private ITerminalConnection terminalConnection;

        public DeviceDatabaseManager(ITerminalConnection terminalConnectionContext, IDatabaseManager databaseManagerContext)
        {
            terminalConnection = terminalConnectionContext;
            _database = databaseManagerContext;
            // With no shared connection, this instance opens its own connection on its fresh
            // terminal. Otherwise it adopts the shared terminal object.
            if(!Constants.TERMINAL_CONNECTED)
            { 
                con = new TerminalConnection(terminal);
                try
                {
                    // A failed connect is only logged. Construction still goes on to
                    // CreateDatabaseProxy, which catches its own errors.
                    con.ConnectToTerminal(Constants.DEFAULT_CONNECTION_PARAMS);
                    Debug.WriteLine("Connected to terminal from device database");
                    Constants.log.Info("Connected to terminal from device database manager");
                }
                catch (Exception e)
                {
                    Debug.WriteLine("Terminal connection failed->" + e.Message);
                    Constants.log.Error("Terminal connection failed->" + e.Message);
                }
            }
            else
            {
                terminal = Constants.TerminalConnection;
            }
            
            // The bool result is not used here, so a failed proxy setup shows up only in the log
            // and in later calls that fail.
            CreateDatabaseProxy();
        }

        public bool CreateDatabaseProxy()
        {
            bool success;
            try
            {
                // A shared proxy in Constants takes precedence, so the terminal is asked for a new
                // proxy only when none has been published.
                if (Constants.DatabaseProxy != null)
                    m_maciDatabaseProxy = Constants.DatabaseProxy;
                else
                    m_maciDatabaseProxy = terminal.CreateDatabaseProxy(0);
                // When the proxy reports itself invalid, the format and status queries below are
                // skipped and the format stays reset.
                success = m_maciDatabaseProxy.IsValid();
                // Clean up existing record set if any
                Tools.DisposeAndReset(ref m_databaseRecordSet);
                // The local set now starts empty. The first RetrieveUsers call therefore replaces
                // it wholesale instead of merging into it.
                m_databaseRecordSet = new RecordSet();
                // The old format is disposed and reset before the validity check, so an invalid
                // proxy leaves no stale format behind.
                Tools.DisposeAndReset(ref m_databaseFormat);
                if (success)
                {
                    // Retrieve database format
                    m_databaseFormat = m_maciDatabaseProxy.GetFormat();
                    m_databaseHasPrivateFields = false;
                    // These counts are read only for the debug output below. Nothing is stored
                    // from them.
                    UsersDetailedStatus dbUserDetailedStatus = m_maciDatabaseProxy.GetUsersDetailedStatus();
                    uint allUsersSize = dbUserDetailedStatus.GetAllUsersDbSize();
                    uint allUsersCapacity = dbUserDetailedStatus.GetAllUsersDbCapacity();
                    uint allUsersFree = dbUserDetailedStatus.GetAllUsersDbFree();
                    Debug.WriteLine("All User Database contains {0}/{1} users. Free User Records = {2}."
                        , allUsersSize
                        , allUsersCapacity
                        , allUsersFree);
                    if (m_terminalAppProtocol == ApplicationProtocol.DATABASE_ACCESS)
                    {
                        // The `as` cast yields null when the terminal's status object is not this
                        // subtype, which leads to the "Database not Found." message instead of the
                        // per-list counts.
                        Ma5gUsersDetailedStatus dbUserMa5gDetailedStatus = dbUserDetailedStatus as Ma5gUsersDetailedStatus;

                        if (dbUserMa5gDetailedStatus != null)
                        {
                            uint enrolledUsersSize = dbUserMa5gDetailedStatus.GetEnrolledUsersDbSize();
                            uint enrolledUsersCapacity = dbUserMa5gDetailedStatus.GetEnrolledDbCapacity();
                            uint enrolledUsersFree = dbUserMa5gDetailedStatus.GetEnrolledUsersDbFree();

                            uint whiteListUsersSize = dbUserMa5gDetailedStatus.GetWhiteListUsersDbSize();
                            uint whiteListUsersCapacity = dbUserMa5gDetailedStatus.GetWhiteListUsersDbCapacity();
                            uint whiteListUsersFree = dbUserMa5gDetailedStatus.GetWhiteListUsersDbFree();

                            uint vipUsersSize = dbUserMa5gDetailedStatus.GetVipUsersDbSize();
                            uint vipUsersCapacity = dbUserMa5gDetailedStatus.GetVipUsersDbCapacity();
                            uint vipUsersFree = dbUserMa5gDetailedStatus.GetVipUsersDbFree();

                            Debug.WriteLine("Enroll User Database contains {0}/{1} users. Free Enroll User Records = {2}."
                            , enrolledUsersSize
                            , enrolledUsersCapacity
                            , enrolledUsersFree);

                            Debug.WriteLine("WhiteList User Database contains {0}/{1} users. Free WhiteList User Records = {2}."
                            , whiteListUsersSize
                            , whiteListUsersCapacity
                            , whiteListUsersFree);

                            Debug.WriteLine("VIP User Database contains {0}/{1} users. Free VIP Users Records = {2}."
                            , vipUsersSize
                            , vipUsersCapacity
                            , vipUsersFree);
                        }
                        else
                        {
                            Debug.WriteLine("Database not Found.");
                        }
                    }
                    else
                    {
                        // Builds one line per field, for example "\n    public Name    <padded to
                        // 30>\t16 bytes", where the {1,-30} format left-aligns the name in 30
                        // characters.
                        StringBuilder sb = new StringBuilder("Database fields:");
                        uint fieldCount = m_databaseFormat.GetFieldsCount();
                        // The loop compares with != on an unsigned count, so a format with zero
                        // fields produces only the header text.
                        for (uint i = 0; i != fieldCount; i++)
                        {
                            DatabaseField databaseField = m_databaseFormat.GetField(i);
                            // The OR keeps the flag true once any field is private. One private
                            // field among many is enough.
                            m_databaseHasPrivateFields = m_databaseHasPrivateFields || databaseField.IsPrivate();
                            sb.AppendFormat("\n    {0} {1,-30}\t{2} bytes"
                                , databaseField.IsPrivate() ? "private" : "public"
                                , databaseField.GetName()
                                , databaseField.GetSize());
                            // Each field object is disposed right after its values are formatted,
                            // so only one is held at a time.
                            Tools.DisposeAndReset(ref databaseField);
                        }
                        Debug.WriteLine(sb.ToString());
                    }
                }
            }
            catch (MaciException ex)
            {
                // MaciException is caught before the general handler so library errors get their
                // own log message. Both handlers return false.
                Debug.WriteLine("A MACI error occured when creating the database proxy");
                Constants.log.Error("CreateDatabaseProxy() -> A MACI error occured when creating the database proxy->" + ex.Message);
                success = false;
                return false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("An eror occured whilst creating the database proxy");
                Constants.log.Error("CreateDatabaseProxy() -> An eror occured whilst creating the database proxy->" + ex.Message);
                success = false;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Updates the user Ids of users on the SQLite database and the device that have been set to temp user IDs
        /// </summary>
        /// <returns></returns>
        public async Task UpdateDeviceUserIds()
        {
            try
            {
                List<UserModel> users = await _database.GetUsersWithTempId();
                foreach (UserModel user in users)
                {
                    // When both ids already match, nothing on the device needs renaming, so only
                    // the local temp marker is cleared.
                    if (user.user_id == user.temp_user_id)
                    {
                        //remove the temp_user_id as a user with this already exists
                        await _database.RemoveTempUserId(user.user_id.ToString());
                        continue;
                    }
                    string id = user.temp_user_id.ToString();

                    // GetRecord returns null when the id is missing, in which case this user is
                    // skipped.
                    DeviceRecordDTO deviceRecord = this.GetRecord(id);
                    if (deviceRecord == null)
                        continue;

                    // RemoveRecord reloads the device and pushes the set without this record, so
                    // the terminal no longer holds the temp id. Its result is not checked before
                    // the re-add.
                    RemoveRecord(deviceRecord.Identifier);

                    deviceRecord.Identifier = user.user_id.ToString();
                    // The face payload is rebuilt from the record's face URI in MA_FFD_IMAGE_V2
                    // format, which is the format used when creating face users elsewhere in this
                    // class.
                    deviceRecord.Face = new Face(deviceRecord.FaceURI, BioDataFormat.MA_FFD_IMAGE_V2);
                    // If the add fails after the removal succeeded, the record is put back under
                    // its temp id and the temp id is kept.
                    if (!this.AddRecord(deviceRecord))
                    {
                        deviceRecord.Identifier = id;
                        // The result of this re-add is not checked. The loop then moves on with
                        // the temp id still recorded locally.
                        this.AddRecord(deviceRecord);
                        continue;
                    }

                    // The local temp id is cleared only after the add under the permanent id has
                    // reached the terminal.
                    await _database.RemoveTempUserId(user.user_id.ToString());

                }
            }
            catch (Exception e)
            {
                Debug.WriteLine("Exception thrown in UpdateDeviceUserIds ->" + e.Message);
                Constants.log.Error("Exception thrown in UpdateDeviceUserIds ->" + e.Message);
            }
        }

        /// <summary>
        /// Retrieves a record from the terminal
        /// </summary>
        /// <param name="id">The id of the record to be retrieved</param>
        /// <returns>A <see cref="DeviceRecordDTO"/> object that contains the user information</returns>
        public DeviceRecordDTO GetRecord(string id)
        {
            DeviceRecordDTO deviceRecord = null;

            try
            {
                // Reloads the terminal contents into m_databaseRecordSet first, so the lookup
                // reflects the device and not a stale local copy.
                GetAllUsersOnDevice();
                // The using block disposes the library record once it has been converted, and the
                // DTO is independent of it.
                using (Record record = m_databaseRecordSet.GetRecord(id))
                {
                        deviceRecord = DeviceRecordDTO.FromMaciRecord(record);
                }
            }
            catch (MaciArgumentException)
            {
                Debug.WriteLine("Record with the id:" + id + " does not exist");

                Constants.log.Error("Record with the id:" + id + " does not exist");
            }
            catch (MaciException ex)
            {
                Debug.WriteLine("A MACI error occurred whule retrieving the record set");

                Constants.log.Error("GetRecord(" + id + ") -> A MACI error occurred while retrieving the record set->" + ex.Message);
            }
            catch (Exception e)
            {
                Debug.WriteLine("An error occured whilst retrieving a record from the record set");

                Constants.log.Error("GetRecord(" + id + ") -> An error occured whilst retrieving a record from the record set->" + e.Message);
            }
            return deviceRecord;
        }
        /// <summary>
        /// Adds a record to the <see cref="IRecordSet"/> instance and updates the terminal.
        /// </summary>
        /// <param name="deviceRecord">The record to be added to the terminal</param>
        /// <returns>True if the record has added sucessfully, false otherwise</returns>
        public bool AddRecord(DeviceRecordDTO deviceRecord)
        {
            Record record;
            try
            {
                // Create a Record 
                record = deviceRecord.ToMaciRecord();
            }
            catch (Exception MaciDevEx)
            {
                Debug.WriteLine("Could not create MACI record->" + MaciDevEx.Message);
                Constants.log.Error("Could not create MACI record->" + MaciDevEx.Message);
                return false;
            }

            try
            {
                // The local set is refreshed from the device before the add. The push below sends
                // the whole set, so any user missing from it would be dropped from the terminal.
                GetAllUsersOnDevice();

                // Add the record in the record set
                m_databaseRecordSet.Add(record);
                

                // Update terminal database
                if (!UpdateTerminal())
                {
                    // When the push fails, the new record is taken back out of the local set so
                    // the set matches what the terminal still holds.
                    m_databaseRecordSet.Remove(record.GetRecordId());
                    return false;
                }
                // Logged as added only once UpdateTerminal has succeeded.
                Constants.log.Info("Added user to terminal with user ID->" + deviceRecord.Identifier);
                return true;
            }
            catch (MaciOutOfMemoryException mxoome)
            {
                Debug.WriteLine(mxoome, "Not enough memory to add a record to the record set.");
                Constants.log.Error("AddRecord(" + deviceRecord.Identifier + ") -> Not enough memory to add a record to the record set->" + mxoome.Message);
                return false;
            }
            catch (MaciException mxe)
            {
                Debug.WriteLine(mxe, "A MACI error occurred while adding a record to the record set.");
                Constants.log.Error("AddRecord(" + deviceRecord.Identifier + ") -> A MACI error occurred while adding a record to the record set->" + mxe.Message);
                return false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex, "An error occurred while adding a record to the record set.");
                Constants.log.Error("AddRecord(" + deviceRecord.Identifier + ") -> An error occurred while adding a record to the record set->" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds multiple records to the terminal, if one fails, the function returns false and does not update the terminal
        /// </summary>
        /// <param name="records">The <see cref="DeviceRecordDTO"/>s to be added to the terminal</param>
        /// <returns>True if all records were added successfully, false otherwise</returns>
        public bool AddMultipleUserRecords(List<DeviceRecordDTO> records)
        {
            try
            {
                string ids = "";

                // The device is reloaded once for the whole batch. All the records are added
                // locally and then sent in a single UpdateTerminal call.
                GetAllUsersOnDevice();

                foreach (DeviceRecordDTO deviceRecord in records)
                {
                    // A conversion or add that throws leaves the loop at once, so UpdateTerminal
                    // is not reached and the terminal stays as it was.
                    Record record = deviceRecord.ToMaciRecord();
                    
                    m_databaseRecordSet.Add(record);
                    // Collects the ids only for the log line. For records "5" and "7" the text is
                    // "5, 7, ", trailing separator included.
                    ids = ids + deviceRecord.Identifier + ", ";
                }
                // On a failed push false is returned without removing the batch from the local
                // set.
                if (!UpdateTerminal())
                    return false;
                Constants.log.Info("Added multiple records to the VisionPass terminal with ids of->" + ids);
                return true;
            }
            catch (MaciOutOfMemoryException mxoome)
            {
                Debug.WriteLine("Not enough memory to add the record set->" + mxoome.Message);
                Constants.log.Error("AddMultipleUserRecords() -> Not enough memory to add the record set->" + mxoome.Message);
                return false;
            }
            catch (MaciException mxe)
            {
                Debug.WriteLine("A MACI error occurred while adding a record to the record set->" + mxe.Message);
                Constants.log.Error("AddMultipleUserRecords() -> A MACI error occurred while adding a record to the record set->" + mxe.Message);
                return false;
            }
            catch(Exception ex)
            {
                Debug.WriteLine("An exception was thrown in the method AddMultipleUserRecords()->" + ex.Message);
                Constants.log.Error("An exception was thrown in the method AddMultipleUserRecords()->" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Removes a record from the <see cref="IRecordSet"/> instance and updates the terminal
        /// </summary>
        /// <param name="id"> The id of the record to be removed</param>
        /// <returns>True if the record has been removed successfully</returns>
        public bool RemoveRecord(string id)
        {
            try
            {
                //get all the users on the device before updating it to avoid not updating all of them
                GetAllUsersOnDevice();

                // Changes only the local copy. The removal takes effect on the device through the
                // full push below.
                this.m_databaseRecordSet.Remove(id);

                if (!UpdateTerminal())
                    return false;
                Constants.log.Info("Removed user from VisionPass Devices->" + id);

                return true;
            }
            catch (MaciException ex)
            {
                Debug.WriteLine("A Maci error occured whilst removing a user->" + ex.Message);
                Constants.log.Error("Remove Record(" + id + ") -> A Maci error occured whilst removing a user->" + ex.Message);
            }
            catch (Exception e)
            {
                Debug.WriteLine("An error occured whilst removing a user from the record set->" + e.Message);
                Constants.log.Error("RemoveRecord(" + id + ") -> An error occured whilst removing a user from the record set->" + e.Message);
            }

            // Reached only through the exception handlers. A failed push returns false earlier.
            return false;
            
        }
        

        /// <summary>
        /// Brings the device in line with the user tokens stored for this device's location and
        /// returns the records it tried to add. It returns null on any exception, including a
        /// failed token lookup or a missing Constants.DEVICE_DETAILS.
        /// </summary>
        public async Task<List<DeviceRecordDTO>> UpdateTerminalWithExistingUsers()
        {
            try
            {
                // This snapshot is taken once. The RemoveRecord calls below change the terminal
                // but not this list.
                List<DeviceRecordDTO> existingUsers = GetAllUsersOnDevice();
                List<DeviceRecordDTO> result = new List<DeviceRecordDTO>();
                // The location id below is read from Constants.DEVICE_DETAILS, so the device model
                // is loaded first when nothing is cached yet.
                if(Constants.DEVICE_DETAILS == null)
                {
                    await _database.GetDeviceModel();
                }
                var userTokens = await _database.GetExistingUserTokens(Constants.DEVICE_DETAILS.location_id);
                foreach (ExistingUserTokenDTO userToken in userTokens)
                {
                    // A user counts as in sync only when both the id and the stored face URI equal
                    // the token's data. An id match with a different face is treated as out of
                    // date.
                    DeviceRecordDTO userOnDevice = existingUsers.Find(x => x.Identifier == userToken.user_id.ToString() && x.FaceURI == userToken.token_data);
                    if(userOnDevice == null)
                    {
                        // With the same id but a different face, the old record is removed from
                        // the terminal first, so the batch add below does not meet an existing id.
                        if (existingUsers.Exists(x => x.Identifier == userToken.user_id.ToString()))
                            RemoveRecord(userToken.user_id.ToString());
                        // Builds the replacement from the token, with the face in MA_FFD_IMAGE_V2
                        // format, the same format UpdateDeviceUserIds uses. For example, token
                        // user 12 with new data replaces device user 12, token user 13 with no
                        // device record is added, and a user 14 whose id and data already match is
                        // skipped.
                        DeviceRecordDTO deviceRecord = new DeviceRecordDTO(userToken.user_id.ToString())
                        {
                            FirstName = userToken.first_name,
                            LastName = userToken.last_name,
                            Face = new Face(userToken.token_data, BioDataFormat.MA_FFD_IMAGE_V2)
                        };
                        result.Add(deviceRecord);

                    }
                }
                if (result.Count > 0)
                {
                    // The bool from the batch add is not checked. The returned list shows what was
                    // attempted, not what reached the device.
                    AddMultipleUserRecords(result);
                }
                return result;
            }
            catch(Exception e)
            {
                Debug.WriteLine("Error when updating device with different users->" + e.Message + e.StackTrace);
                Constants.log.Error("UpdateTerminalWithExistingUsers() -> Error when updating device with different users->" + e.Message + e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Updates the terminal database with the <see cref="m_databaseRecordSet"/>
        /// </summary>
        /// <returns>True if the terminal has been updated successfully</returns>
        public bool UpdateTerminal()
        {
            bool success = false;

            try
            {
                // Update terminal
                StatusSet resultStatus = m_maciDatabaseProxy.UpdateTerminal(m_databaseRecordSet as RecordSet);
                // A warning still counts as success; any other status but OK is a failure.
                if (resultStatus.GetGlobalStatus() != StatusValue.STATUS_OK && resultStatus.GetGlobalStatus() != StatusValue.STATUS_WARNING)
                {
                    Constants.log.Error("UpdateTerminal() -> Global Status is " + resultStatus.GetGlobalStatus());
                    return false;
                }
                
                Debug.WriteLine("Updated the VissionPass terminal");
                
                Constants.log.Info("Updated the VissionPass terminal");
                success = true;

            }
            catch (DatabaseException dbEx)
            {
                Debug.WriteLine("Database 0 has not been created.");
                Constants.log.Error("UpdateTerminal() -> Database 0 has not been created.");
            }
            catch (MaciException maciEx)
            {
                Debug.WriteLine(maciEx, "A MACI error occurred while updating users on the terminal.");

                Constants.log.Error("UpdateTerminal() -> A MACI error occurred while updating users on the terminal->" + maciEx.Message);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex, "An error occurred while updating users on the terminal.");

                Constants.log.Error("UpdateTerminal() -> An error occurred while updating users on the terminal->" + ex.Message);
            }

            // True only when the push returned OK or WARNING with no exception.
            return success;
        }
        /// <summary>
        /// Retrieves all the user ids off the device (fast)
        /// </summary>
        /// <returns>A string array containing the current terminal ids</returns>
        public string[] RetrieveAllUserIDs()
        {
            string[] ids = null;

            try
            {
                // Retrieve the user ID off of all users in URA1 mode/Enrollment in URA5 mode
                IRecordSet resultRecordSet = m_maciDatabaseProxy.RetrieveAllPublicFields();
                // The list is pre-sized to the result count so adding the ids does not need to
                // grow it.
                List<string> retrievedIds = new List<string>((int)resultRecordSet.Count());

                IRecordSetIterator resultRecordSetIter = resultRecordSet.Iterator();
                while (resultRecordSetIter.HasNext())
                {
                    // Get next Record in the RecordSet
                    retrievedIds.Add(resultRecordSetIter.Next().GetRecordId());
                }
                // An empty array means the terminal holds no users. A null return (left from
                // initialisation) means one of the handlers below caught an error.
                ids = retrievedIds.ToArray();
            }
            catch (DatabaseException dbxe)
            {
                Debug.WriteLine("Database not created");
                Constants.log.Info("RetrieveAllUserIDs -> Database not created");
            }
            catch (MaciException mxe)
            {
                Debug.WriteLine("A Maci error occured whilst retreiving user ID->" + mxe.Message);

                Constants.log.Error("RetrieveAllUserIDs -> A Maci error occured whilst retreiving user ID->" + mxe.Message);
            }
            catch (Exception e)
            {
                Debug.WriteLine("Exception thrown when retreiving user IDs->" + e.Message);

                Constants.log.Error("RetrieveAllUserIDs -> Exception thrown when retreiving user IDs->" + e.Message);
            }

            return ids;
        }
        /// <summary>
        /// Gets all the users from the terminal (all face modes)
        /// </summary>
        /// <returns>A List containing all <see cref="DeviceRecordDTO"/> objects of the devices users</returns>
        public List<DeviceRecordDTO> GetAllUsersOnDevice()
        {
            DeviceRecordDTO deviceRecord = null;
            List<DeviceRecordDTO> result = new List<DeviceRecordDTO>();
            // Both a null result (error) and an empty array (no users) lead to an empty list, and
            // neither refreshes m_databaseRecordSet.
            string[] userIds = this.RetrieveAllUserIDs();

            if (userIds != null)
            {
                if (userIds.Length != 0)
                {
                    // Loads the full records into m_databaseRecordSet, which the loop below then
                    // reads by id. Its bool result is ignored, so a partial retrieval still goes
                    // on to the reads.
                    RetrieveUsers(userIds);

                    try
                    {
                        foreach (string id in userIds)
                        {
                            // An id that did not make it into the local set raises
                            // MaciArgumentException. That ends the loop, and the list holds only
                            // the users read before it.
                            using (Record record = m_databaseRecordSet.GetRecord(id))
                            {
                                deviceRecord = DeviceRecordDTO.FromMaciRecord(record);
                            }
                            result.Add(deviceRecord);
                        }
                    }
                    catch (MaciArgumentException mxae)
                    {
                        Debug.WriteLine("Record with identifier does not exist->" + mxae.Message);
                        Constants.log.Error("GetAllUsersOnDevice() -> Record with identifier does not exist->" + mxae.Message);
                    }
                    catch (MaciException mxe)
                    {
                        Debug.WriteLine(mxe, "A MACI error occurred while retrieving a record from the record set.");
                        Constants.log.Error("GetAllUsersOnDevice() -> A MACI error occurred while retrieving a record from the record set->" + mxe.Message);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex, "An error occurred while retrieving a record from the record set.");
                        Constants.log.Error("GetAllUsersOnDevice() -> An error occurred while retrieving a record from the record set->" +ex.Message);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Retrieves a list of specific users from the terminal using their ids, note that payload is returned depending on the application protocol
        /// For PBVA records are retrieved in whole<para></para>For VSP only the URA5 private field is retrieved in terms of finger image, however if the device uses head detection a file containining the image is generated<para></para>This function returns the users into the m_databaseRecordSet instance
        /// </summary>
        /// <param name="identifiers">The ids of the users to be retrieved</param>
        /// <returns>True if the users have been successfully retrieved</returns>
        public bool RetrieveUsers(string[] identifiers)
        {
            bool success = false;

            try
            {
                // Each request record carries only an id. The proxy call fills these same objects,
                // and they are read back from recordSet when the local set is updated.
                IRecordSet recordSet = new RecordSet();

                // Create a record for each requested identifier
                foreach (string identifier in identifiers)
                {
                    Record record = new Record(identifier);
                    recordSet.Add(record);
                }

                // If user list is empty nothing to do
                if (recordSet.Count() == 0)
                {
                    Debug.WriteLine("List of identifiers is empty, nothing to retrieve.");
                    Constants.log.Info("List of identifiers is empty, nothing to retrieve.");
                    return true; // empty list is treated as a success
                }

                // Send request to retrieve users
                Stopwatch sw = Stopwatch.StartNew();
                IStatusSet warningAndErrorList = m_maciDatabaseProxy.RetrieveUsers(recordSet as RecordSet);
                sw.Stop();

                // Displaying Global Status
                StatusValue globalStatus = warningAndErrorList.GetGlobalStatus();
                // A non-OK status only adds detail to the debug output and leaves success false.
                // The records that were returned are still merged below.
                if (StatusValue.STATUS_OK != globalStatus)
                {
                    // Displaying Global Status
                    Debug.WriteLine(string.Format("Global Status is {0}.", globalStatus));
                    // Displaying Warning
                    IStatusSetIterator warningIterator = warningAndErrorList.WarningsIterator();
                    // The first flag decides whether a ", " separator goes before each entry,
                    // giving "  { A = X, B = Y }".
                    bool first = true;
                    StringBuilder sb = new StringBuilder(@"  { ");
                    while (warningIterator.HasNext())
                    {
                        IStatus warning = warningIterator.Next();
                        StatusValue warningValue = warning.GetValue();
                        // Not-found, partial-record and generic warning values are left out of the
                        // list, so only other warning kinds are printed.
                        if (StatusValue.MAQ_IDENTIFIER_NOT_FOUND_ERROR != warningValue
                            && StatusValue.MAQ_PARTIAL_RECORD_RETRIEVED != warningValue
                            && StatusValue.STATUS_WARNING != warningValue)
                        {
                            if (first)
                            {
                                first = false;
                                sb.AppendFormat("{0} = {1}", warning.GetIdentifier(), warningValue);
                            }
                            else
                            {
                                sb.AppendFormat(", {0} = {1}", warning.GetIdentifier(), warningValue);
                            }
                        }
                    }
                    // The list is printed only when at least one entry was appended. An empty "  {
                    // " prefix is never written.
                    if (!first)
                    {
                        sb.Append(" }");
                        Debug.WriteLine(sb.ToString());
                    }

                    // Displaying Error
                    sb.Clear();
                    sb.Append(@"  { ");
                    warningIterator = warningAndErrorList.ErrorsIterator();
                    first = true;
                    while (warningIterator.HasNext())
                    {
                        IStatus error = warningIterator.Next();
                        if (first)
                        {
                            first = false;
                            sb.AppendFormat("{0} = {1}", error.GetIdentifier(), error.GetValue());
                        }
                        else
                        {
                            sb.AppendFormat(", {0} = {1}", error.GetIdentifier(), error.GetValue());
                        }
                    }
                    if (!first)
                    {
                        sb.Append(" }");
                        Debug.WriteLine(sb.ToString());
                    }
                }
                else
                {
                    success = true;
                }

                // Update the local list
                if (m_databaseRecordSet != null && m_databaseRecordSet.Count() != 0)
                {
                    Debug.WriteLine("Local list is not empty, update will be performed.");
                    Constants.log.Info("Local list is not empty, update will be performed.");
                    IRecordSetIterator resultRecordSetIterator = recordSet.Iterator();
                    while (resultRecordSetIterator.HasNext())
                    {
                        IRecord newRecord = resultRecordSetIterator.Next();
                        string newRecordId = newRecord.GetRecordId();
                        if (m_databaseRecordSet.Contains(newRecordId))
                        {
                            // The old copy is removed before the add, so the set never holds two
                            // records with the same id.
                            m_databaseRecordSet.Remove(newRecordId);
                            Debug.WriteLine(string.Format("Replacing local record {0} with content from terminal.", newRecordId));
                        }

                        m_databaseRecordSet.Add(newRecord as Record);
                    }
                }
                else
                {
                    // With no local content the request set itself becomes the local set, with no
                    // copying.
                    m_databaseRecordSet = recordSet;
                }

                // For an elapsed time of 75.042 s this prints "1 minutes and 15.042 seconds":
                // Floor(1.2507) gives 1, and then Seconds 15 and Milliseconds 42, padded by D3 to
                // 042.
                Debug.WriteLine(string.Format("{0} users retrieved from terminal in {1} minutes and {2:D2}.{3:D3} seconds have been loaded locally."
                        , recordSet.Count()
                        , Math.Floor(sw.Elapsed.TotalMinutes)
                        , sw.Elapsed.Seconds
                        , sw.Elapsed.Milliseconds));
            }
            catch (DatabaseException dbxe)
            {
                Debug.WriteLine("Database 0 has not been created or users cannot be exported due to terminal mode.");
                Constants.log.Error("RetrieveUsers() -> Database 0 has not been created or users cannot be exported due to terminal mode.");
            }
            catch (MaciException mxe)
            {
                Debug.WriteLine(mxe, "A MACI error occurred while retrieving user data from the terminal.");
                Constants.log.Error("RetrieveUsers() -> A MACI error occurred while retrieving user data from the terminal->" + mxe.Message);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex, "An error occurred while retrieving user data from the terminal.");
                Constants.log.Error("RetrieveUsers() -> An error occurred while retrieving user data from the terminal->" + ex.Message);
            }


            // False after any caught exception, and also when the status was not OK, even though
            // records may have been merged.
            return success;
        }
    }
}
