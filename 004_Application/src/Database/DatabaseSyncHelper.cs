/*
 * Syncs the local encrypted database file through ZumeroClient against the server details in
 * Domain.Constants.DEVICE_SYNC_DETAILS, then refreshes data that depends on it. PrepareForSync
 * goes through StartDatabaseSync, StartBackgroundSync and Sync, and each step turns exceptions
 * into StopOnError. Only on CompletedOnSuccess does it update device user ids and then pull
 * existing users through the device database manager. After a successful sync, Sync starts
 * GetDeviceModel in the background so the cached device details reflect the new data.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Application.Database
{
	public class DatabaseSyncHelper : Domain.Interfaces.IDatabaseSyncHelper
	{
		private Domain.DTOs.SyncParamsDTO _syncParams;
		private readonly Domain.Interfaces.ISyncStatusCallback syncStatusCallback;
		private readonly Domain.Interfaces.IDeviceDatabaseManager deviceDatabaseManager;
		private readonly Domain.Interfaces.IDatabaseManager _database;

		public DatabaseSyncHelper(Domain.Interfaces.IDeviceDatabaseManager deviceDatabaseManagerContext, Domain.Interfaces.IDatabaseManager databaseManagerContext)
		{
			_database = databaseManagerContext;
			deviceDatabaseManager = deviceDatabaseManagerContext;
			syncStatusCallback = null;
		}
		/// <summary>
		/// Leaves _database and deviceDatabaseManager unset; only the two-argument constructor
		/// supplies them.
		/// </summary>
		public DatabaseSyncHelper()
		{
			syncStatusCallback = null;
		}
		public async Task<Domain.Enums.SyncResultStatus> PrepareForSync()
		{
			// Synchronous, so the calling thread waits for the whole sync before the device
			// updates below start.
			Domain.Enums.SyncResultStatus result = StartDatabaseSync();
			if (result == Domain.Enums.SyncResultStatus.CompletedOnSuccess)
			{
				Domain.Constants.log.Info("PrepareForSync() -> About to update user IDs on device");
				// User ids are updated before existing users are pulled down.
				await deviceDatabaseManager.UpdateDeviceUserIds();
				Domain.Constants.log.Info("PrepareForSync() -> Updated user IDs on devices");
				Domain.Constants.log.Info("PrepareForSync() -> About to pull down existing user templates for project");
				await deviceDatabaseManager.UpdateTerminalWithExistingUsers();
				Domain.Constants.log.Info("PrepareForSync() -> Pulled down existing user templates for the project");
			}
			return result;
		}
		/// <summary>
		/// Start syncing the database
		/// </summary>

		private Domain.Enums.SyncResultStatus StartDatabaseSync()
		{
			try
			{
				return StartBackgroundSync();
			}
			catch (Exception e)
			{
				System.Diagnostics.Debug.WriteLine("Exception thrown in StartDatabaseSync->" + e.Message);
			}
			return Domain.Enums.SyncResultStatus.StopOnError;
		}
		/// <summary>
		/// Initiate background sync of the database
		/// </summary>
        public Domain.Enums.SyncResultStatus StartBackgroundSync()
        {
			string syncErrorString = "";
			string syncShortErrorMessage = "";
            try
            {
				return Sync(syncErrorString, syncShortErrorMessage);
			}
			catch (Exception e)
            {
				System.Diagnostics.Debug.WriteLine("Failed to sync->" + e.Message);
				return Domain.Enums.SyncResultStatus.StopOnError;
			}
		}
		/// <summary>
		/// Sync the database
		/// </summary>

		public Domain.Enums.SyncResultStatus Sync(string errorString, string syncShortErrorMessage)
        {
            errorString = "";
            syncShortErrorMessage = "";
			// Phases 1 to 5 map to preparing, uploading, waiting for a response, downloading and
			// applying changes; any other phase value does nothing.
			var reportProgress = new Zumero.ZumeroClient.callback_progress_handler((cancellationToken, phase, bytesSoFar, bytesTotal) =>
			{
				string currentOperation = "";
				float downloadComplete = 0;
				if (phase == 1)
				{
					currentOperation = "Data Sync - Preparing";
					System.Diagnostics.Debug.WriteLine("Data Sync - preparing");
					Domain.Constants.log.Info("Data Sync - Preparing");
				}
                else if (phase == 2)
                {
					currentOperation = "Data Sync - Uploading";
					System.Diagnostics.Debug.WriteLine("Data Sync - Uploading");
					Domain.Constants.log.Info("Data Sync - Uploading");

				}
                else if (phase == 3)
                {
					currentOperation = "Data Sync - Waiting for response";
					Domain.Constants.log.Info("Data Sync - Waiting for response");

				}
			    else if (phase == 4)
                {
					// For example, 512 of 2048 bytes gives 0.25, which is logged as 25%.
					downloadComplete = (float)((double)bytesSoFar / bytesTotal);
					var perComp = (int)(downloadComplete * 100);
					currentOperation = "Data Sync - " + perComp + "% Downloaded";
					Domain.Constants.log.Info("Data Sync - Downloading - " + perComp + "%");
				}
			    else if (phase == 5)
			    {
				    currentOperation = "Data Sync - Applying Change";
				    Domain.Constants.log.Info("Data Sync - Applying change");

			    }
            });
            try
            {
				string path = DatabaseHelper.GetDatabasePath();
				Domain.Constants.log.Info("Starting Sync");
				// Uses the same file path and key as DatabaseManager's connection, along with the
				// sync user name and the server details.
				Zumero.ZumeroClient.Sync(path, Domain.Constants.DatabaseEncryptionKey, Domain.Constants.DEVICE_SYNC_DETAILS.sync_ws, Domain.Constants.DEVICE_SYNC_DETAILS.sync_dbfile, Domain.Constants.DEVICE_SYNC_DETAILS.Scheme, Domain.Constants.DEVICE_SYNC_DETAILS.sync_un, Domain.Constants.DEVICE_SYNC_DETAILS.sync_pw, reportProgress);
				System.Diagnostics.Debug.WriteLine("Sync completed");
				Domain.Constants.log.Info("Sync completed successfully");
				//Once sync has been completed, device model object needs to be retrieved/updated before using it again. This is so that any updates will have been reflected hence ensuring the app doesn't crash
				_ = Task.Run(() => _database.GetDeviceModel());
				return Domain.Enums.SyncResultStatus.CompletedOnSuccess;
			}
			catch (Exception e)
            {
				System.Diagnostics.Debug.WriteLine("Unable to sync->" + e.Message);
				Domain.Constants.log.Error("Unable to sync ->" + e.Message);
				return Domain.Enums.SyncResultStatus.StopOnError;
			}
		}
	}	
}
