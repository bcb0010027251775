using SQLite;

namespace Domain.DatabaseModels
{
    /// <summary>
    /// No Table attribute, so SQLite-net maps this class to a table named after the class itself.
    /// </summary>
    public class TimeLogsModel
    {
        /// <summary>
        /// Auto generated ID of the Table
        /// </summary>
        [PrimaryKey, AutoIncrement, NotNull]
        public int time_id { get; set; }
        /// <summary>
        /// Id of the operative from tblUsers table
        /// </summary>
        public int user_id { get; set; }
        /// <summary>
        /// Id of the Supplier of tblSupplier table
        /// </summary>
        public int supplier_id { get; set; }
        /// <summary>
        /// Id of the tblUserType table
        /// this will determine whether the Operative is either of
        /// 1) Operative 
        /// 2) Visitor
        /// 3) Emergency
        /// </summary>
        public int user_type_id { get; set; }
        /// <summary>
        /// Id of the Trade of tblTrade, to specify the trade of the operative
        /// </summary>
        public int trade_id { get; set; }
        /// <summary>
        /// Id of the Visit Type as per tblVisitType, to specify purpose of visit
        /// </summary>
        public int visit_type_id { get; set; }
        /// <summary>
        /// Id of the location as per tblLocation Table
        /// </summary>
        public int location_id { get; set; }
        /// <summary>
        /// Set alongside location_id when the log belongs to a Work Breakdown Structure, as
        /// UpdateTimeLog's isWBS flag selects.
        /// </summary>
        public int location_wbs_id { get; set; }
        /// <summary>
        /// login date-time of the Operative 
        /// </summary>
        public string login_date { get; set; }
        /// <summary>
        /// log off date-time of the operative
        /// </summary>
        public string logoff_date { get; set; }
        /// <summary>
        /// Id of tblDevices table
        /// specifies the which device is used to record the login time operative
        /// </summary>
        public int login_device_id { get; set; }
        /// <summary>
        /// Id of tblDevices table
        /// specifies the which device is used to record the logoff operative
        /// </summary>
        public int logoff_device_id { get; set; }
        /// <summary>
        /// not used
        /// </summary>
        public bool is_login_manual_entry { get; set; }
        /// <summary>
        /// not used
        /// </summary>
        public bool is_logoff_manual_entry { get; set; }
        /// <summary>
        /// Record Type of the time log
        /// 0 - indicates successful login or logoff
        /// 1 - indicates failed identification
        /// </summary>
        public bool is_failed_identification { get; set; }
    }
}
