using Domain;
using Ralsalio.ValsaRen.Maci;
using System;
using System.Diagnostics;

namespace Application
{
    /// <summary>
    /// Wraps a static key-management handle that is shared by all instances; CreateKeyManagement
    /// assigns it.
    /// </summary>
    public class KeyManagement
    {
        public static IKeyManagementSystem m_maciKeyManagement;

        /// <summary>
        /// Creates the handle from the terminal the connection published; false when there is none.
        /// </summary>
        public bool CreateKeyManagement()
        {
            try
            {
                m_maciKeyManagement = Constants.TerminalConnection.CreateKeyManagementSystem();
            }
            catch (Exception e)
            {
                Debug.WriteLine("Exception thrown when creating the key management system->" + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false on any error. If the static handle is unset, the resulting
        /// NullReferenceException is caught and also reported as false.
        /// </summary>
        public bool ChangePassword(uint id, string old_value, string new_value )
        {
            try
            {
                m_maciKeyManagement.ChangePassword(id, old_value, new_value);
            }
            catch (MaciException ex)
            {
                Debug.WriteLine("A MACI error occured whilst trying to change the password ->" + ex.Message);
                return false;
            }
            catch(Exception e)
            {
                Debug.WriteLine("Exception thrown when updating device password->" + e.Message);
                return false;
            }
            return true;
        }
    }
}
