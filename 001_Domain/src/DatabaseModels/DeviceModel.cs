using SQLite;

namespace Domain.DatabaseModels
{
    /// <summary>
    /// Instances of this class represent a row in the tblDevices database table.
    /// </summary>
    [Table("tblDevices")]
    public class DeviceModel
    {
        /// <summary>
        /// SQLite ID is the ROWID , this device_id is not used anywhere
        /// </summary>
        [PrimaryKey, NotNull]
        public int device_id { get; set; }

        /// <summary>
        /// id of the tblClient table
        /// </summary>
        public int client_id { get; set; }

        /// <summary>
        /// MAC Address of the device
        /// </summary>
        public string device_unique_id { get; set; }

        /// <summary>
        /// if tblDevices table has the row then is_active is true
        /// </summary>
        public bool is_active { get; set; }

        /// <summary>
        /// Id of the Location as per tblLocations table
        /// if the value is '0', then the device has no location and will allow all users to signin on this device
        /// </summary>
        public int location_id { get; set; }

        /// <summary>
        /// Id of the Zone as per tblZones table
        /// if value is '0' then the location does not have any zone
        /// </summary>
        public int zone_id { get; set; }

        /// <summary>
        /// not used
        /// </summary>
        public string mobile_number { get; set; }

        /// <summary>
        /// not used
        /// </summary>
        public string pin { get; set; }

        /// <summary>
        /// Windows or Android
        /// </summary>
        public string os { get; set; }

        /// <summary>
        /// not used 
        /// </summary>
        public string config_settings { get; set; }

        /// <summary>
        /// Current version number of the android application
        /// </summary>
        public string software_version { get; set; }

        /// <summary>
        /// Interval in hours on when next sync should happen 
        /// </summary>
        public int sync_freq { get; set; }

        /// <summary>
        /// URL from where the application was downloaded 
        /// </summary>
        public string software_version_url { get; set; }

        /// <summary>
        /// 1 - Update android application available 
        /// 0 - If update is not available
        /// </summary>
        public bool is_update_available { get; set; }

        /// <summary>
        /// not used
        /// </summary>
        public int device_model_id { get; set; }
    }
}
