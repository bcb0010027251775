using Domain.DatabaseModels;
using Domain.Helpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain.Interfaces
{
    /// <summary>
    /// Defines members for a log management service.
    /// </summary>
    public interface ILogManager
    {
        /// <summary>
        /// Retrieves a collection of logs from the local log storage.
        /// </summary>
        /// <param name="filter">Configuration to be used for filtering logs.</param>
        /// <returns>A collection of local log entries.</returns>
        List<LocalLogEntry> RetrieveLogs(LocalLogFilterCriteria filter);

        /// <summary>
        /// Deletes all logs in the local log storage.
        /// </summary>
        void DeleteAllLogs();

        /// <summary>
        /// Syncs the logs with the web service.
        /// </summary>
        Task SyncLogs();

        /// <summary>
        /// Inserts new user tokens on the device as per the application logs
        /// </summary>
        Task SaveUserTokens(List<LocalLogEntry> logs);

        /// <summary>
        /// Creates new timelog entries
        /// </summary>
        /// <param name="timeLogs">The timelogs to create</param>
        /// <returns>An awaitable task</returns>
        Task<bool> CreateNewTimelogs(List<TimeLogsModel> timeLogs);

        /// <summary>
        /// Updates an existing timelog
        /// </summary>
        /// <param name="existingTimeLogs">A list of existing timelog entries</param>
        /// <param name="userId">The id of the user on the signin</param>
        /// <param name="logEntry">The new log to update the timelog with</param>
        /// <returns>An awaitable task</returns>
        Task<bool> UpdateExistingRecord(List<TimeLogsModel> existingTimeLogs, int userId, LocalLogEntry logEntry);

        /// <summary>
        /// Retrieves existing timelogs from the local database that has
        /// no sign out date
        /// </summary>
        /// <param name="location_id">The id of the relevant location</param>
        /// <returns>A list of timelogs</returns>
        Task<List<TimeLogsModel>> RetrievePreviousSignIn(int location_id);
    }
}
