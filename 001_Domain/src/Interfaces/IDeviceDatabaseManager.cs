using System.Collections.Generic;
using Domain.DTOs;
using System.Threading.Tasks;

namespace Domain.Interfaces
{
    /// <summary>
    /// Class retrieving configuration and device information from tablet database.
    /// </summary>
    public interface IDeviceDatabaseManager
    {
        /// <summary>
        /// Retrieves an array of identifiers within the terminal's record database.
        /// 
        /// This function may throw exceptions - use with a try/catch block sometimes.
        /// </summary>
        /// <returns>Array of identifiers held on the terminals record database.</returns>
        string[] RetrieveAllUserIDs();

        /// <summary>
        /// Retrieves a collection of device records from the terminal's database.
        /// </summary>
        List<DeviceRecordDTO> GetAllUsersOnDevice();

        /// <summary>
        /// Adds one record to the terminal's own record database, not the local SQLite one.
        /// </summary>
        bool AddRecord(DeviceRecordDTO deviceRecord);

        Task UpdateDeviceUserIds();

        DeviceRecordDTO GetRecord(string id);

        /// <summary>
        /// Returns records as a list once the terminal has been updated.
        /// </summary>
        Task<List<DeviceRecordDTO>> UpdateTerminalWithExistingUsers();
    }
}
