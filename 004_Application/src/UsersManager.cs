/*
 * Passes user queries and inserts through to the database manager, turning any exception into a
 * logged error and a fallback value: null from GetSignedInUsers and -1 from AddUserAndGetId.
 */
using Application.Database;
using Domain;
using Domain.DatabaseModels;
using Domain.DTOs;
using Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Application
{
    public class UsersManager: IUsersManager
    {
        #region Private Properties
        protected IDatabaseManager _database = null;
        #endregion

        #region Public Methods

        public UsersManager(IDatabaseManager databaseManagerContext)
        {
            _database = databaseManagerContext;
        }

        
		public async Task<List<OperativeDetailModel>> GetSignedInUsers()
		{
            try
            {
				return await _database.GetSignedInUsers();
			}
            catch(Exception e)
            {
                Debug.WriteLine("GetSignedInUsers() -> Exception thrown when retrieivng signed in users->" + e.Message);
                Constants.log.Error("GetSignedInUsers() -> Exception thrown when retrieivng signed in users->" + e.Message);
                return null;
            }
		}

		public async Task<int> AddUserAndGetId(UserTable userModel, int location_id)
		{
            try
            {
				int userId = await _database.AddUserAndGetId(userModel);
				// Uses the id just returned; if this call throws, the user row from the first call
				// stays stored and the method still returns -1.
				await _database.AddUserProject(userId, location_id);
				return userId;
			}
            catch(Exception e)
            {
                Debug.WriteLine("Exception thrown when adding a user->" + e.Message);
                Constants.log.Error("AddUserAndGetId() -> exception thrown when adding user->" + e.Message);
                return -1;
            }
        }

        #endregion
    }
}
