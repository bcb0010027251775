using Ralsalio.ValsaRen.Maci;
using System;
using System.Diagnostics;

namespace Application
{
    /// <summary>
    /// Wraps a static key-management handle that is shared by all instances. It must be assigned
    /// elsewhere before use.
    /// </summary>
    public class KeyManagement
    {
        public static IKeyManagementSystem m_maciKeyManagement;

        public bool CreateKeyManagement()
        {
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
