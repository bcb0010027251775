/*
 * Holds a device's sync status code and description with optional cell, Wi-Fi, battery and
 * location readings; nullable fields stay null when unset.
 */
namespace Domain.DTOs
{
    public class SyncDeviceModel
    {
        public string Unique_device_id { get; set; }
        public int Sync_status { get; set; }
        public string Sync_desc { get; set; }
        public string Cell { get; set; }
        public int? Wifi { get; set; }
        public int? Battery_percent { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public bool IsEncrypted { get; set; }
    }
}
