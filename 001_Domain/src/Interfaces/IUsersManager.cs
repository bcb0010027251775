using System.Collections.Generic;
using System.Threading.Tasks;
using Domain.DatabaseModels;

namespace Domain.Interfaces
{
    /// <summary>
    /// An object that determines operations related to users.
    /// </summary>
    public interface IUsersManager
    {
        Task<List<OperativeDetailModel>> GetSignedInUsers();
        /// <summary>
        /// Unlike the database manager, this also takes the location the new user is tied to.
        /// </summary>
        Task<int> AddUserAndGetId(UserTable userModel, int location_id);
    }
}
