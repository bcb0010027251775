using Domain.DatabaseModels;
using Domain.DTOs;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain.Interfaces
{
    /// <summary>
    /// Contains definitions logic for managing the cached database on each device. This cached
    /// database stores collected data so that it is not lost if the device is disconnected from
    /// the internet when interacting with an operative.
    /// </summary>
    public interface IDatabaseManager
    {
        /// <summary>
        /// Inserts a <see cref="TimeLogsModel"/> into the local database.
        /// </summary>
        /// <param name="model">The timelog model to insert.</param>
        /// <returns>An awaitable task.</returns>
        Task<bool> InsertTimeLog(TimeLogsModel model);

        /// <summary>
        /// Updates a <see cref="TimeLogsModel"/> in the local database.
        /// </summary>
        /// <param name="model">The updated timelog model.</param>
        /// <param name="isWBS">A flag that determines whether the timelog is associated with a Work Breakdown Structure.</param>
        Task<bool> UpdateTimeLog(TimeLogsModel model, bool isWBS);

        /// <summary>
        /// Retrieves a collection of <see cref="TimeLogsModel"/>s.
        /// </summary>
        /// <returns>An awaitable task resolving to a collection of <see cref="TimeLogsModel"/>s.</returns>
        Task<List<TimeLogsModel>> GetExistingTimeLogEntries(int location_id);

        /// <summary>
        /// Retrieves a collection of <see cref="OperativeDetailModel"/>s that indicate users who
        /// are currently signed-in to the site.
        /// </summary>
        /// <returns>An awaitable task resolving to a collection of <see cref="OperativeDetailModel"/>s.</returns>
        Task<List<OperativeDetailModel>> GetSignedInUsers();

        /// <summary>
        /// Inserts a <see cref="UserTable"/> model into the local database.
        /// </summary>
        /// <param name="userModel">The user model to insert.</param>
        /// <returns>An awaitable task resolving to the created user id.</returns>
        Task<int> AddUserAndGetId(UserTable userModel);

        /// <summary>
        /// Retrieves a collection of <see cref="UserModel"/>s specified by visitor.
        /// </summary>
        /// <returns>An awaitable task resolving to a collection of <see cref="UserModel"/>s.></returns>
        Task<List<UserModel>> GetUsersWithTempId();

        /// <summary>
        /// Removes a user from the local database using the specified user ID.
        /// </summary>
        /// <param name="userId">The ID of the user to remove.</param>
        /// <returns>An awaitable task resolving to wether the operation was successful.</returns>
        Task<bool> RemoveTempUserId(string userId);

        /// <summary>
        /// Inserts or updates a user token in the local database.
        /// </summary>
        /// <param name="userToken">The user token to insert.</param>
        /// <returns>An awaitable task resolving to wether the operation was successful.</returns>
        Task<bool> InsertUpdateUserToken(UserTokenModel userToken);

        /// <summary>
        /// Retrieves a collection of existing user tokens (grouped by user id).
        /// </summary>
        /// <param name="location_id">The ID of the target signin location.</param>
        /// <returns>An awaitable task resolving to a collection of <see cref="ExistingUserTokenDTO"/>s.</returns>
        Task<List<ExistingUserTokenDTO>> GetExistingUserTokens(int location_id);

        /// <summary>
        /// Creates a new user project registry.
        /// </summary>
        /// <param name="user_id">The ID of the user that has signed on.</param>
        /// <param name="location_id">The location that the user has signed onto.</param>
        Task<bool> AddUserProject(int user_id, int location_id);

        /// <summary>
        /// Retrieves a collection of all <see cref="DeviceModel"/>s in the local database.
        /// </summary>
        /// <returns>An awaitable task resolving to a collection of <see cref="DeviceModel"/>s.</returns>
        Task<List<DeviceModel>> GetAllDeviceModels();

        /// <summary>
        /// Retrieves the <see cref="DeviceModel"/> in the local database.
        /// </summary>
        /// <returns>An awaitable task resolving to the device model.</returns>
        Task<DeviceModel> GetDeviceModel();
    }
}
