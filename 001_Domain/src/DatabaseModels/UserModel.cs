using SQLite;

namespace Domain.DatabaseModels
{
    /// <summary>
    /// Instances of this class represent records in the tblUser table.
    /// </summary>
    [Table("tblUsers")]
    public class UserModel
    {
        /// <summary>
        /// ID of the user. auto-generated.
        /// </summary>
        [PrimaryKey, AutoIncrement, NotNull]
        public int user_id { get; set; }
        /// <summary>
        /// GUID of the user. Not used.
        /// </summary>
        public string user_guid { get; set; }
        /// <summary>
        /// Here client_id refers to the id of the Company that would want to log the Operative info into the system, 
        /// not to be confused with the Company that is engaged by the Client to carry out work in the site.
        /// </summary>
        public int client_id { get; set; }
        /// <summary>
        /// Id of the Supplier
        /// </summary>
        public int supplier_id { get; set; }
        /// <summary>
        /// <value>true</value> if active, otherwise <value>false</value>
        /// </summary>
        public bool is_active { get; set; }
        /// <summary>
        /// Firstname of the Operative
        /// </summary>
        public string first_name { get; set; }
        /// <summary>
        /// Lastname of the Operative
        /// </summary>
        public string last_name { get; set; }

        /// <summary>
        /// Id of the tblUserType table
        /// this will determine whether the Operative is either of
        /// 1) Operative 
        /// 2) Visitor
        /// 3) Emergency
        /// </summary>
        public int user_type_id { get; set; }
        /// <summary>
        /// Id of the Visit Type as per tblVisitType, to specify purpose of visit
        /// </summary>
        public int visit_type_id { get; set; }
        /// <summary>
        /// Id of the Trade of tblTrade, to specify the trade of the operative
        /// </summary>
        public int trade_id { get; set; }
        /// <summary>
        /// Contact number of the Operative
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// Photograph of the Operative
        /// </summary>
        public byte[] photo { get; set; }
        /// <summary>
        /// Not used, might be updated in the future
        /// </summary>
        public int ext_user_id { get; set; }
        /// <summary>
        /// Unique ID is not sent to the terminal
        /// if negative value then user info is ADDED
        /// if positive value then user info is UPDATE on the terminal
        /// if value is zero then user info is REMOVED from the terminal
        /// </summary>
        public int temp_user_id { get; set; }
    }
    /// <summary>
    /// Functions as basically an alias of the UserModel table, carrying the same data, except for PrimaryKey requirement.
    /// </summary>
    [Table("tblUsers")]
    public class UserTable
    {
        /// <summary>
        /// ID of the user. auto-generated.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int user_id { get; set; }

        /// <summary>
        /// Here client_id refers to the id of the Company that would want to log the Operative info into the system, 
        /// not to be confused with the Company that is engaged by the Client to carry out work in the site.
        /// </summary>
        public int client_id { get; set; }
        /// <summary>
        /// Id of the Supplier
        /// </summary>
        public int supplier_id { get; set; }
        /// <summary>
        /// <value>true</value> if active, otherwise <value>false</value>
        /// </summary>
        public bool is_active { get; set; }
        /// <summary>
        /// Firstname of the Operative
        /// </summary>
        public string first_name { get; set; }
        /// <summary>
        /// Lastname of the Operative
        /// </summary>
        public string last_name { get; set; }

        /// <summary>
        /// Id of the tblUserType table
        /// this will determine whether the Operative is either of
        /// 1) Operative 
        /// 2) Visitor
        /// 3) Emergency
        /// </summary>
        public int user_type_id { get; set; }
        /// <summary>
        /// Id of the Visit Type as per tblVisitType, to specify purpose of visit
        /// </summary>
        public int visit_type_id { get; set; }
        /// <summary>
        /// Id of the Trade of tblTrade, to specify the trade of the operative
        /// </summary>
        public int trade_id { get; set; }
        /// <summary>
        /// Contact number of the Operative
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// Photograph of the Operative
        /// </summary>
        public byte[] photo { get; set; }
        /// <summary>
        /// Not used, might be updated in the future
        /// </summary>
        public int ext_user_id { get; set; }
        /// <summary>
        /// Unique ID is not sent to the terminal
        /// if negative value then user info is ADDED
        /// if positive value then user info is UPDATE on the terminal
        /// if value is zero then user info is REMOVED from the terminal
        /// </summary>
        public int temp_user_id { get; set; }
    }
}
