/*
 * Holds sync settings as strings (sync_ws, sync_un, sync_pw, is_active, sync_dbfile) and an
 * integer remote_cmd, each kept in a private backing field whose setter only assigns the value.
 */
namespace Domain.DTOs
{
    public class SyncParamsResponse
    {
        /// <summary>
        /// Every string field starts null until assigned.
        /// </summary>
        private string _sync_ws = null;
        private string _sync_un = null;
        private string _sync_pw = null;
        private string _is_active = null;
        private string _sync_dbfile = null;
        /// <summary>
        /// Starts at zero, so an instance whose remote_cmd is never set reads 0.
        /// </summary>
        private int _remote_cmd = 0;


        public string sync_ws
        {
            get => _sync_ws;
            set => _sync_ws = value;
        }

        public string sync_un
        {
            get => _sync_un;
            set => _sync_un = value;
        }

        public string sync_pw
        {
            get => _sync_pw;
            set => _sync_pw = value;
        }

        public string is_active
        {
            get => _is_active;
            set => _is_active = value;
        }

        public string sync_dbfile
        {
            get => _sync_dbfile;
            set => _sync_dbfile = value;
        }
        
        public int remote_cmd
        {
            get => _remote_cmd;
            set => _remote_cmd = value;
        }
    }

    
}
