namespace Domain.DTOs
{
    /// <summary>
    /// This is the model for the connection used for authentication sync calls.  It replaces the original lite_sync member attributes
    /// and functionality.
    /// </summary>
    public class SyncParamsDTO : BaseModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SyncParamsDTO"/> class.
        /// </summary>
        public SyncParamsDTO()
        {
        }

        /// <summary>
        /// All connection settings start null. Each setter goes through BaseModel.SetProperty
        /// instead of assigning directly, so new members should do the same.
        /// </summary>
        private string _sync_dbfile = null;
        private string _sync_ws = null;
        private string _sync_un = null;
        private string _sync_pw = null;
        private string _is_active = null;
        /// <summary>
        /// The default Scheme is JSON text naming the table scheme type and the users table. It is
        /// stored as a raw string and never parsed here.
        /// </summary>
        private string _scheme = "{\"scheme_type\":\"table\",\"table\":\"users\"}";
        /// <summary>
        /// SendAuth is true unless explicitly turned off.
        /// </summary>
        private bool _sendAuth = true;

        /// <summary>
        /// id and SyncDescription are plain auto-properties and do not go through SetProperty.
        /// </summary>
        public int id { get; set; }

        public string SyncDescription { get; set; }

        public string sync_dbfile
        {
            get => _sync_dbfile;
            set => SetProperty(ref _sync_dbfile, value); 
        }
        public string sync_ws
        {
            get => _sync_ws;
            set => SetProperty(ref _sync_ws, value); 
        }
        public string sync_un
        {
            get => _sync_un; 
            set => SetProperty(ref _sync_un, value);
        }
        public string sync_pw
        {
            get => _sync_pw; 
            set => SetProperty(ref _sync_pw, value); 
        }
        public string is_active
        {
            get => _is_active; 
            set => SetProperty(ref _is_active, value); 
        }
        public string Scheme
        {
            get => _scheme; 
            set => SetProperty(ref _scheme, value); 
        }
        public bool SendAuth
        {
            get => _sendAuth; 
            set => SetProperty(ref _sendAuth, value); 
        }
    }
}
