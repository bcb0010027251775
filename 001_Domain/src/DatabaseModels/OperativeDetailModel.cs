using System;
using static Domain.Helpers.Tools;

namespace Domain.DatabaseModels
{
    /// <summary>
    /// Contains tblUsers full join with other reference tables 
    /// </summary>
    public class OperativeDetailModel
    {
        /// <summary>
        /// Not used
        /// </summary>
        public int user_id { get; set; }
        /// <summary>
        /// Not used
        /// </summary>
        public byte[] user_guid_raw { get; set; }
        /// <summary>
        /// First Name of the Operative 
        /// </summary>
        public string first_name { get; set; }
        /// <summary>
        /// Last Name of the Operative 
        /// </summary>
        public string last_name { get; set; }
        /// <summary>
        /// Not used
        /// </summary>
        public string user_guid { get; set; }
        /// <summary>
        /// Name of the Company that is engaged by client to work for them 
        /// </summary>
        public string supplier_name { get; set; }
        /// <summary>
        /// Name of the Client of the company in the site
        /// </summary>
        public string client_name { get; set; }
        /// <summary>
        /// Id of tblClients table
        /// </summary>
        public int client_id { get; set; }
        /// <summary>
        /// Not used
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// Not used 
        /// </summary>
        public string token_number { get; set; }
        /// <summary>
        /// Id of the tblUserType table
        /// this will determine whether the Operative is either of
        /// 1) Operative 
        /// 2) Visitor
        /// 3) Emergency
        /// </summary>
        public int user_type_id { get; set; }
        /// <summary>
        /// Name of the User Type as per tblUserType table
        /// </summary>
        public string user_type_name { get; set; }
        /// <summary>
        /// Not used
        /// </summary>
        public bool is_active { get; set; }
        /// <summary>
        /// Failed biometric identification attemts of the operative
        /// </summary>
        public int retry_count { get; set; }
        /// <summary>
        /// Photograph of the Operative
        /// </summary>
        public byte[] photo { get; set; }
        /// <summary>
        /// Id of the Supplier of tblSupplier table
        /// </summary>
        public int supplier_id { get; set; }
        /// <summary>
        /// login date-time of the Operative 
        /// </summary>
        public string login_date { get; set; }
        /// <summary>
        /// Id of the Visit Type as per tblVisitType, to specify purpose of visit
        /// </summary>
        public int visit_type_id { get; set; }
        /// <summary>
        /// Id of the TokenType of tblTokenType, to specify whether the operative card is Smart card or Biometric token
        /// </summary>
        public int token_type_id { get; set; }
        /// <summary>
        /// Id of the Trade of tblTrade, to specify the trade of the operative
        /// </summary>
        public int trade_id { get; set; }
        /// <summary>
        /// Id of the zone of tblZone to specify the Zone of the Operative
        /// </summary>
        public int zone_id { get; set; }
        /// <summary>
        /// Name of the zone of tblZone to specify the Zone of the Operative
        /// </summary>
        public string zone_name { get; set; }
        /// <summary>
        /// Id of tblDevices table
        /// specifies the which device is used to record the login time operative
        /// </summary>
        public int login_device_id { get; set; }
        /// <summary>
        /// Not Used
        /// </summary>
        public System.Guid UserGuid
        {
            get
            {
                // A null raw value gives Guid.Empty instead of an exception.
                if (user_guid_raw == null)
                {
                    return Guid.Empty;
                }
                else
                {
                    // Throws unless the raw value is exactly 16 bytes long.
                    return new Guid(user_guid_raw);
                }
            }
        }
        /// <summary>
        /// Not used 
        /// </summary>
        public byte[] login_image { get; set; }
        public bool is_bypass_facial_recognition_threshold { get; set; }
        public string trade_name { get; set; }
        public int TokenCount { get; set; }
        public string valid_from { get; set; }
        public string valid_to { get; set; }
        public int isTokenActive { get; set; }
        public bool isNotExpiredAndActive { get; set; }
        public int ExpiredQualificationsCount { get; set; }

        public string ExpiredQualificationsCountText
        {
            get
            {
                // Plural only above one, so zero reads "0 qualification expired".
                var qualificationText = ExpiredQualificationsCount > 1 ? " qualifications" : " qualification";

                // For example, a count of 3 gives "3 qualifications expired" and 1 gives "1
                // qualification expired".
                return ExpiredQualificationsCount.ToString() + qualificationText + " expired";
            }
        }

        public string CardNumber { get; set; }
        public bool IsDualAuth { get; set; }
        public bool IsSignInItem { get; set; }
        public bool IsNotValid { get; set; }
        public string FullName { get; set; }
        public bool IsSelected { get; set; }
        public bool is_over_time { get; set; }
        public bool IsDirOperative { get; set; }
    }
}
