/*
 * Runs the app's time-log, device, user, user-location and user-token queries on one encrypted
 * SQLite connection shared by every instance. The first instance to be built finds the sync user
 * name (when the registration identifier matches the first up network interface's physical
 * address), derives the encryption key from it, opens the connection and publishes it in
 * Domain.Constants.LocalDatabase; later instances reuse that connection. Most query methods catch
 * any exception, and all catch SQLite errors, then report them and return a sentinel (false, null,
 * -1 or an empty list) instead of throwing, so callers must check the result. GetDeviceModel also
 * caches the first device row in Domain.Constants.DEVICE_DETAILS.
 */
using System;
using System.Linq;

namespace Application.Database
{
	public class DatabaseManager : Domain.Interfaces.IDatabaseManager
	{
		
		/// <summary>
		/// Set only on the path that opens the connection; an instance that reuses the shared
		/// connection leaves it null.
		/// </summary>
		private string databasePath;
		/// <summary>
		/// Static, so every instance queries the same connection; it is also stored in
		/// Domain.Constants.LocalDatabase, which decides whether a new instance opens or reuses it.
		/// </summary>
		private static SQLite.SQLiteAsyncConnection databaseAsync;
		private readonly Domain.Interfaces.IRegistrationService registrationService;
		/// <summary>
		/// Assigned only when sync details were not yet known at construction.
		/// </summary>
		private string macAddress;
		private DatabaseSyncHelper databaseSyncHelper = new DatabaseSyncHelper();
		/// <summary>
		/// sqlite-net-pcl loads plain SQLite, which ignores the key; SQLite3 Multiple Ciphers encrypts
		/// the file with it.
		/// </summary>
		static DatabaseManager()
		{
			// Runs the static constructor of sqlite-net's SQLiteConnection now, so whatever
			// provider setup it does happens before the SetProvider call on the next line, and the
			// cipher provider is the one left in effect.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SQLite.SQLiteConnection).TypeHandle);
			SQLitePCL.raw.SetProvider(new SQLitePCL.SQLite3Provider_sqlite3mc());
		}
		public DatabaseManager(Domain.Interfaces.IRegistrationService registrationServiceContext)
        {
			registrationService = registrationServiceContext;
			// Only the first successful construction opens a connection. If the key turns out
			// empty, LocalDatabase stays null and the next instance repeats the whole setup.
			if (Domain.Constants.LocalDatabase == null)
			{
				if (Domain.Constants.DEVICE_SYNC_DETAILS == null)
                {
					// Takes the first interface with status Up in enumeration order;
					// PhysicalAddress.ToString gives hex digits with no separators. FirstOrDefault
					// gives null when no interface is up.
					macAddress = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().Where(nic => nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up).Select(nic => nic.GetPhysicalAddress().ToString()).FirstOrDefault();
					// GetIdentifier must return at least two entries: index 1 is compared with the
					// physical address and index 0 becomes the sync user name. The sync details
					// are set only on a match.
					if (registrationService.GetIdentifier()[1] == macAddress)
					{
						Domain.Constants.DEVICE_SYNC_DETAILS = new Domain.DTOs.SyncParamsDTO { sync_un = registrationService.GetIdentifier()[0] };
					}
                }
				// The key comes from the sync user name; DatabaseSyncHelper passes the same
				// Domain.Constants.DatabaseEncryptionKey to ZumeroClient.Sync, so the connection
				// and the sync both open the file with this one key.
				Domain.Constants.DatabaseEncryptionKey = AESCrypt.GetEncryptionKey(Domain.Constants.DEVICE_SYNC_DETAILS.sync_un);
				//Database Path
				if (string.IsNullOrEmpty(databasePath))
				{
					// A new instance always starts with an empty path, so on this path it always
					// comes from DatabaseHelper.
					databasePath = DatabaseHelper.GetDatabasePath();
				}
				System.Diagnostics.Debug.WriteLine("Database Path->" + databasePath);
				// Without a key no connection is opened; the problem is only logged, not thrown to
				// the caller.
				if (string.IsNullOrEmpty(Domain.Constants.DatabaseEncryptionKey))
                {
					System.Diagnostics.Debug.WriteLine("Error: Database encyrption key is null");
					Domain.Constants.log.Error("DatabaseManager() -> Database encryption key is null");
				}
                else
				{
					// The bool argument is sqlite-net's storeDateTimeAsTicks, so DateTime
					// parameters are bound as ticks; the key goes to the cipher provider to
					// decrypt the file.
					var connectionString = new SQLite.SQLiteConnectionString(databasePath, true, key: Domain.Constants.DatabaseEncryptionKey);
					databaseAsync = new SQLite.SQLiteAsyncConnection(connectionString);
					// Publishing here is what lets later instances take the else branch.
					Domain.Constants.LocalDatabase = databaseAsync;
				} 
            }
			else
	        {
				// Reuses the connection opened by an earlier instance.
				databaseAsync = Domain.Constants.LocalDatabase;
			}
        }
		/// <summary>
		/// Record Time-in for user
		/// </summary>
		/// <param name="model">
		/// TimeLogsModel(location_id, supplier_id, user_id, user_type_id, trade_id, visit_type_id, login_device_id, login_date, logoff_date, is_login_manual_entry, is_failed_identification)
		/// </param>
		/// <returns>
		/// true if record was saved, false if unsuccessful
		/// </returns>

		public async System.Threading.Tasks.Task<System.Boolean> InsertTimeLog(Domain.DatabaseModels.TimeLogsModel model)
		{
            try
			{
				int rowsAffected = 0;
				string query;
                // A positive location_wbs_id adds that column, giving 12 placeholders; zero or
                // negative leaves the column out of the insert, giving 11.
                if (model.location_wbs_id > 0)
                {
					query = "INSERT INTO tblTimeLogs (location_id, supplier_id, user_id, user_type_id, trade_id, visit_type_id, login_device_id, login_date, logoff_date, is_login_manual_entry, is_failed_identification, location_wbs_id) VALUES (?,?,?,?,?, ?, ?, ?, ?, ?, ?, ?)";
					rowsAffected = await databaseAsync.ExecuteAsync(query, model.location_id, model.supplier_id, model.user_id, model.user_type_id, model.trade_id, model.visit_type_id, model.login_device_id, model.login_date, model.logoff_date, model.is_login_manual_entry, model.is_failed_identification, model.location_wbs_id);
				}
                else
                {
					query = "INSERT INTO tblTimeLogs (location_id, supplier_id, user_id, user_type_id, trade_id, visit_type_id, login_device_id, login_date, logoff_date, is_login_manual_entry, is_failed_identification) VALUES (?,?,?,?,?, ?, ?, ?, ?, ?, ?)";
					rowsAffected = await databaseAsync.ExecuteAsync(query, model.location_id, model.supplier_id, model.user_id, model.user_type_id, model.trade_id, model.visit_type_id, model.login_device_id, model.login_date, model.logoff_date, model.is_login_manual_entry, model.is_failed_identification);
				}
				
				// ExecuteAsync returns the number of rows changed, so one inserted row gives true.
				return rowsAffected > 0;
			}
            catch (SQLite.SQLiteException e)
			{
				// Only SQLite errors are caught here; any other exception reaches the caller.
				System.Diagnostics.Debug.WriteLine("Failed to insert time log : InsertTimeLog->SQLException : " + e.Message + "--" + e.StackTrace);
				Domain.Constants.log.Error("Failed to insert time log : InsertTimeLog->SQLException : " + e.Message + "--" + e.StackTrace);
				return false;
			}
        }
		/// <summary>
		/// Record Time-out for user
		/// </summary>
		/// <param name="model">
		/// TimeLogsModel(logoff_date, logoff_device_id, is_logoff_manual_entry, time_id)
		/// </param>
		/// <param name="isWBS">
		/// this parameter tells whether the user is signing in/off from a WBS project or not...
		/// in this method: use to know which of the columns you are referring to...
		/// </param>
		/// <returns>
		/// true if record was saved, false if unsuccessful
		/// </returns>
		public async System.Threading.Tasks.Task<System.Boolean> UpdateTimeLog(Domain.DatabaseModels.TimeLogsModel model, bool isWBS)
		{
			try
			{
				string query;
				int rowsAffected;
				// The WBS form also writes location_wbs_id; the other form leaves that column as
				// it was.
				if (isWBS)
				{
					query = "UPDATE tblTimeLogs SET logoff_date=?, logoff_device_id=?, is_logoff_manual_entry=?, location_wbs_id=? WHERE time_id = ?";
					rowsAffected = await databaseAsync.ExecuteAsync(query, model.logoff_date, model.logoff_device_id, model.is_logoff_manual_entry, model.location_wbs_id, model.time_id);
				}
                else
                {
					query = "UPDATE tblTimeLogs SET logoff_date=?, logoff_device_id=?, is_logoff_manual_entry=? WHERE time_id = ?";
					rowsAffected = await databaseAsync.ExecuteAsync(query, model.logoff_date, model.logoff_device_id, model.is_logoff_manual_entry, model.time_id);
				}
				
				// Zero rows, when no row has this time_id, gives false.
				return rowsAffected > 0;
			}
			catch (SQLite.SQLiteException sqlError)
            {
				System.Diagnostics.Debug.WriteLine("UpdateTimeLog SQLite exception->" + sqlError.StackTrace + "->" + sqlError.HResult);
				Domain.Constants.log.Error("UpdateTimeLog SQLite exception->" + sqlError.StackTrace + "->" + sqlError.HResult);
			}
			catch (Exception e)
            {
				System.Diagnostics.Debug.WriteLine("Unexpected exception in UpdateTimeLog->" + e.StackTrace);
				Domain.Constants.log.Error("Unexpected exception in UpdateTimeLog->" + e.StackTrace);
			}
			return false;
		}
		/// <summary>
		/// Get device details
		/// </summary>
		/// <returns>
		/// tblDevices
		/// </returns>

		public async System.Threading.Tasks.Task<System.Collections.Generic.List<Domain.DatabaseModels.DeviceModel>> GetAllDeviceModels()
		{
			try
			{
				// Each device row's config_settings is the matching tblDeviceConfig settings for
				// the same client and device model, followed by the device's own. With no config
				// row, the LEFT JOIN gives NULL and IFNULL turns it into '', so only the device's
				// settings remain; with 'a;' and 'b' the result is 'a;b'.
				string query = "SELECT IFNULL(DC.global_config_settings,'') || D.config_settings AS config_settings, D.device_id, D.client_id, D.device_unique_id, D.is_active, D.location_id, D.zone_id, D.mobile_number, D.pin, D.os, D.software_version, D.sync_freq, D.software_version_url, D.is_update_available, D.device_model_id  FROM tblDevices AS D LEFT JOIN tblDeviceConfig AS DC ON D.client_id = DC.client_id AND D.device_model_id = DC.device_model_id";
				return await databaseAsync.QueryAsync<Domain.DatabaseModels.DeviceModel>(query);
			}
			catch (SQLite.SQLiteException e)
            {
				System.Diagnostics.Debug.WriteLine("SQLiteException thrown when getting device details ->" + e.Message);
			}
			catch (Exception e)
            {
				System.Diagnostics.Debug.WriteLine("Exception thrown when getting device details->" + e.Message);
			}
			// Null only after an exception; an empty table gives an empty list.
			return null;
		}
		/// <summary>
		/// Get the device model and store it as the current device details
		/// </summary>
		/// <returns>
		/// DeviceModel, or null if none was found
		/// </returns>

		public async System.Threading.Tasks.Task<Domain.DatabaseModels.DeviceModel> GetDeviceModel()
		{
            try
            {
				System.Collections.Generic.List<Domain.DatabaseModels.DeviceModel> deviceModels = await GetAllDeviceModels();
				// The query has no ORDER BY, so "first" is whatever row SQLite returns first.
				// DEVICE_DETAILS is left as it was when nothing is found.
				if (deviceModels != null && deviceModels.Count > 0)
                {
					Domain.Constants.DEVICE_DETAILS = deviceModels[0];
					return deviceModels[0];
				}
			}
            catch (SQLite.SQLiteException e)
            {
				System.Diagnostics.Debug.WriteLine("SQLiteException thrown when getting the device model->" + e.Message);
			}
            catch (Exception e)
            {
				System.Diagnostics.Debug.WriteLine("Exception thrown when getting the devices detail->" + e.Message);
			}
			// Null both when no device row exists and after an error.
			return null;
		}
		/// <summary>
		/// Get existing timelogs
		/// </summary>
		/// <param name="location_id">
		/// Project id that user is signing in on
		/// </param>
		/// <returns>
		/// tblTimeLogs
		/// </returns>

		public async System.Threading.Tasks.Task<System.Collections.Generic.List<Domain.DatabaseModels.TimeLogsModel>> GetExistingTimeLogEntries(int location_id)
		{
			try
			{
				// An entry is open while logoff_date is NULL; this is the same condition
				// GetSignedInUsers uses.
				string query = "SELECT * FROM tblTimeLogs WHERE location_id = ? AND logoff_date IS NULL";
				return await databaseAsync.QueryAsync<Domain.DatabaseModels.TimeLogsModel>(query, location_id.ToString());
			}
            catch (SQLite.SQLiteException sqlError)
            {
				System.Diagnostics.Debug.WriteLine("Failed to get timelog data: GetExistingTimeLogEntries->SQLException: " + sqlError.Message + sqlError.StackTrace);
				Domain.Constants.log.Error("Failed to get timelog data: GetExistingTimeLogEntries->SQLException: " + sqlError.Message + sqlError.StackTrace);
			}
			catch (Exception e)
			{
				System.Diagnostics.Debug.WriteLine("Failed to get timelog data->" + e.Message + e.StackTrace);
				Domain.Constants.log.Error("Failed to get timelog data->" + e.Message + e.StackTrace);
			}
			return null;
		}



        public async System.Threading.Tasks.Task<System.Collections.Generic.List<Domain.DTOs.ExistingUserTokenDTO>> GetExistingUserTokens(int location_id)
        {
            try
            {
				// Users linked to the location through tblUserLocations whose token of type 55 has
				// data; 55 is the same type that InsertUpdateUserToken looks up.
				string query = "SELECT [tblUsers].[user_id], [token_data], [first_name], [last_name] FROM [tblUserTokens] LEFT JOIN [tblUsers] ON [tblUsers].[user_id]=[tblUserTokens].[user_id] LEFT JOIN [tblUserLocations] ON [tblUsers].[user_id] = [tblUserLocations].[user_id]" +
					"WHERE [token_type_id] = 55 AND [token_data] IS NOT NULL AND [location_id] = ?";
				return await databaseAsync.QueryAsync<Domain.DTOs.ExistingUserTokenDTO>(query, location_id.ToString());
			}
            catch (SQLite.SQLiteException sqlError)
            {
				System.Diagnostics.Debug.WriteLine("Failed to get existing tokens: GetExistingUserTokens->SQLException: " + sqlError.Message + sqlError.StackTrace);
				Domain.Constants.log.Error("Failed to get existing tokens: GetExistingUserTokens->SQLException: " + sqlError.Message + sqlError.StackTrace);
			}
            catch (Exception e)
            {
				System.Diagnostics.Debug.WriteLine("Failed to get existing user tokens: GetExistingUserTokens->" + e.Message + e.StackTrace);
				Domain.Constants.log.Error("Failed to get existing user tokens: GetExistingUserTokens->" + e.Message + e.StackTrace);
			}
			return null;
        }
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<Domain.DatabaseModels.OperativeDetailModel>> GetSignedInUsers()
		{
			System.Collections.Generic.List<Domain.DatabaseModels.OperativeDetailModel> signedInUsers = new System.Collections.Generic.List<Domain.DatabaseModels.OperativeDetailModel>();
			// A login at or before this cutoff, 14 hours ago, gets is_over_time 1. For example, at
			// 20:00 the cutoff is 06:00 that day, so a login at 05:30 is over time and one at
			// 07:00 is not.
			string overTimeCutoff = DateTime.Now.AddHours(-14).ToString("yyyy-MM-dd HH:mm:ss");
			// Lists users with an open time log at an active supplier, newest login first. The row
			// includes zone, login image, trade, user type, the count of qualifications whose end
			// date is before today, and the over-time flag. DISTINCT removes duplicate rows
			// produced by the joins. The first ? is the cutoff and the second is today's date.
			string query = "SELECT  DISTINCT U.user_id, U.first_name || ' ' || U.last_name AS FullName, hex(U.user_guid) AS user_guid, U.user_guid AS user_guid_raw, U.is_active, U.supplier_id, U.client_id, U.first_name, U.last_name, U.user_type_id, U.visit_type_id, U.trade_id, U.mobile, U.is_bypass_facial_recognition_threshold, U.photo, Tra.trade_name, UT.user_type_name, S.supplier_name, T.login_date, Z.zone_name, Z.zone_id, TI.login_image, T.login_device_id,  UQ.ExpiredQualificationsCount, NOT (T.login_date > ?) as is_over_time" +
				"  FROM tblUsers as U" +
				"  LEFT JOIN tblTimeLogs as T ON U.user_id = T.user_id" +
				"  JOIN tblSuppliers as S ON S.supplier_id = T.supplier_id" +
				"  LEFT JOIN tblTimeLogsGeoLocation as TG ON TG.time_id = T.time_id" +
				"  LEFT JOIN tblLocationZones as Z ON TG.login_zone_id = Z.zone_id" +
				"  LEFT JOIN tblTimeLogsImages as TI ON TI.time_id = T.time_id" +
				"  LEFT JOIN (" +
				"	SELECT user_id, COUNT(*) AS ExpiredQualificationsCount" +
				"	FROM tblUserQualifications" +
				"	WHERE qualification_enddate < ?" +
				"	GROUP BY user_id" +
				"  ) AS UQ ON UQ.user_id = U.user_id" +
				"  LEFT JOIN tblTrades as Tra ON Tra.trade_id = U.trade_id" +
				"  LEFT JOIN tblUserTypes as UT ON UT.user_type_id = U.user_type_id" +
				"  WHERE" +
				"  S.is_active = 1" +
				"  AND T.logoff_date IS NULL" +
				"  ORDER BY T.login_date DESC";
            try
            {
				// Parameters are bound in the order the placeholders appear: the cutoff for the
				// over-time test, then today's date for the qualification filter.
				signedInUsers = await databaseAsync.QueryAsync<Domain.DatabaseModels.OperativeDetailModel>(query, overTimeCutoff, DateTime.Now.ToString("yyyy-MM-dd"));
			}
            catch (SQLite.SQLiteException e)
            {
				System.Diagnostics.Debug.WriteLine("Error when getting signed in users->" + e.StackTrace);
				Domain.Constants.log.Error("Error when getting signed in users->" + e.StackTrace);
			}            
            // An empty list after an SQLite error; other exceptions reach the caller.
            return signedInUsers;
		}



		public async System.Threading.Tasks.Task<int> AddUserAndGetId(Domain.DatabaseModels.UserTable userModel)
        {
            try
			{
				// The next id is one above the current maximum; if the maximum is 41, temp_user_id
				// becomes 42.
				string newUserIdQuery = "SELECT (MAX(user_id) + 1) as newUserId FROM tblUsers";
				System.Collections.Generic.List<Result> newUserId = await databaseAsync.QueryAsync<Result>(newUserIdQuery);
				userModel.temp_user_id = newUserId[0].newUserId;
				// InsertAsync returns the number of rows inserted; the method then returns
				// userModel.user_id as it stands after the insert.
				int result = await databaseAsync.InsertAsync(userModel);
				if (result > 0)
				{
					return userModel.user_id;
				}
			}
			catch (SQLite.SQLiteException sqlError)
            {
				System.Diagnostics.Debug.WriteLine("SQLiteException in AddUserAndGetID->" + sqlError.Message);
				Domain.Constants.log.Error("SQLiteException in AddUserAndGetID->" + sqlError.Message);
			}
			catch (Exception e)
			{
				System.Diagnostics.Debug.WriteLine("Generic exception when adding user");
				Domain.Constants.log.Error("Generic exception when adding user->" + e.Message);
			}
			// -1 when nothing was inserted or an error occurred.
			return -1;
		}



		public async System.Threading.Tasks.Task<System.Boolean> AddUserProject(int user_id, int location_id)
		{
			try
			{
				// GetExistingUserTokens finds users for a location through this link table.
				string query = "INSERT INTO tblUserLocations (user_id, location_id) VALUES (?, ?)";
				int result = await databaseAsync.ExecuteAsync(query, user_id, location_id);
				return result > 0;
			}
			catch (SQLite.SQLiteException sqlError)
			{
				System.Diagnostics.Debug.WriteLine("SQLiteException when adding UsersProject in AddUserProject->" + sqlError.Message + " -> StackTrace->" + sqlError.StackTrace);
				Domain.Constants.log.Error("SQLiteException when adding UsersProject in AddUserProject->" + sqlError.Message + " -> StackTrace->" + sqlError.StackTrace);
			}
            catch (Exception e)
            {
				System.Diagnostics.Debug.WriteLine("Exception thrown in AddUserProject->" + e.Message + " -> StackTrace->" + e.StackTrace);
				Domain.Constants.log.Error("Exception thrown in AddUserProject->" + e.Message + " -> StackTrace->" + e.StackTrace);
			}
			return false;
		}


		public async System.Threading.Tasks.Task<System.Collections.Generic.List<Domain.DatabaseModels.UserModel>> GetUsersWithTempId()
		{
			System.Collections.Generic.List<Domain.DatabaseModels.UserModel> result = new System.Collections.Generic.List<Domain.DatabaseModels.UserModel>();
			 try
			{
				// Users still carrying the temp_user_id set by AddUserAndGetId; RemoveTempUserId
				// clears it.
				string query = "SELECT * FROM tblUsers WHERE[temp_user_id] IS NOT NULL";
				result = await databaseAsync.QueryAsync<Domain.DatabaseModels.UserModel>(query);
			}
			catch (SQLite.SQLiteException sqlError)
			{
				System.Diagnostics.Debug.WriteLine("GetUsersWithTempId threw an SQL exception->" + sqlError.Message);
				Domain.Constants.log.Error("GetUsersWithTempId threw an SQL exception->" + sqlError.Message);
			}
			catch (Exception e)
			{
				System.Diagnostics.Debug.WriteLine("GetUsersWithTempId threw an exception->" + e.Message);
				Domain.Constants.log.Error("GetUsersWithTempId threw an exception->" + e.Message);
			}
            return result;
		}


		public async System.Threading.Tasks.Task<System.Boolean> RemoveTempUserId(string userId)
		{
			try
            {
				// Clears the temp id so the user no longer appears in GetUsersWithTempId; false
				// when no user has this id.
				string query = "UPDATE tblUsers SET temp_user_id = NULL WHERE user_id = ?";
				int result = await databaseAsync.ExecuteAsync(query, userId);
				return result > 0;
			}
			catch (SQLite.SQLiteException sqlError)
			{
				System.Diagnostics.Debug.WriteLine("RemoveTempUserId threw an SQLite exception->" + sqlError.Message);
				Domain.Constants.log.Error("RemoveTempUserId threw an SQLite exception->" + sqlError.Message);
			}
			catch (Exception e)
            {
				System.Diagnostics.Debug.WriteLine("RemoveTempUserId threw an exception->" + e.Message);
				Domain.Constants.log.Error("RemoveTempUserId threw an exception->" + e.Message);
			}
			return false;
		}


		/// <summary>
		/// Create or update userToken for a user
		/// </summary>
		/// <param name="userToken">
		/// The userToken object that has the user token data
		/// </param>
		/// <returns>
		/// A boolean value. True if userToken data was saved successfully, false if an exception was thrown
		/// </returns>

		public async System.Threading.Tasks.Task<System.Boolean> InsertUpdateUserToken(Domain.DatabaseModels.UserTokenModel userToken)
		{
            try
            {
				// The lookup always checks token type 55, whatever token_type_id the model
				// carries.
				string existingTokenQuery = "SELECT * FROM tblUserTokens WHERE [user_id] = ? AND [token_type_id] = 55";
				System.Collections.Generic.List<Domain.DatabaseModels.UserTokenModel> existingToken = await databaseAsync.QueryAsync<Domain.DatabaseModels.UserTokenModel>(existingTokenQuery, userToken.user_id);
				
				// A manual upsert: with an existing row only token_data is replaced; otherwise a
				// full row is inserted.
				if (existingToken.Count > 0)
				{
					string updateQuery = "UPDATE tblUserTokens SET token_data = ? WHERE user_id = ? AND token_type_id = ?";
					int result = await databaseAsync.ExecuteAsync(updateQuery, userToken.token_data, userToken.user_id, userToken.token_type_id);
					return result > 0;
				}
                else
                {
					string insertQuery = "INSERT INTO tblUserTokens (user_id, is_active, revision_no, token_type_id, enrolled_device_id, valid_from, token_data) VALUES (?,?,?,?,?,?,?)";
					int result = await databaseAsync.ExecuteAsync(insertQuery, userToken.user_id, userToken.is_active, userToken.revision_no, userToken.token_type_id, userToken.enrolled_device_id, userToken.valid_from, userToken.token_data);
					return result > 0;
				}
			}
            catch (SQLite.SQLiteException sqlError)
            {
				System.Diagnostics.Debug.WriteLine("SQLiteException thrown in InsertUpdateUserToken()->" + sqlError.Message);
				Domain.Constants.log.Error("SQLiteException thrown in InsertUpdateUserToken()->" + sqlError.Message);
			}
            catch (Exception e)
            {
				System.Diagnostics.Debug.WriteLine("Exception thrown in InsertUpdateUserToken()->" + e.Message);
				Domain.Constants.log.Error("Exception thrown in InsertUpdateUserToken()->" + e.Message);
			}
			// Reached only after an exception.
			return false;
        }
		/// <summary>
		/// Row shape for the MAX query in AddUserAndGetId; the property name matches the column
		/// alias newUserId.
		/// </summary>
		public class Result
		{
			public int newUserId { get; set; }
		}
    }
}
