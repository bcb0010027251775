using SQLite;

namespace Domain.DatabaseModels
{
    /// <summary>
    /// Instances of this class represent a row in the tblUserTokens database table.
    /// </summary>
    [Table("tblUserTokens")]
    public class UserTokenModel
    {
        /// <summary>
        /// The primary key of the token.
        /// </summary>
        [PrimaryKey, AutoIncrement, NotNull]
        public int user_token_id { get; set; }
        /// <summary>
        /// The ID of the user for whom the token is.
        /// </summary>
        public int user_id { get; set; }
        /// <summary>
        /// Whether this token has been disabled or enabled.
        /// </summary>
        public int is_active { get; set; }
        /// <summary>
        /// The revision number of the token data.
        /// </summary>
        public int revision_no { get; set; }
        /// <summary>
        /// Id of the tblTokenType.
        /// </summary>
        public int token_type_id { get; set; }
        /// <summary>
        /// Data of the token itself. This is enough to infer biometric templates, etc.
        /// </summary>
        public byte[] token_data { get; set; }
        /// <summary>
        /// Number associated with the token.
        /// </summary>
        public int token_number { get; set; }
        /// <summary>
        /// DateTime that the token becomes valid.
        /// </summary>
        public string valid_from { get; set; }
        /// <summary>
        /// The DateTime that the token becomes invalid.
        /// </summary>
        public string valid_to { get; set; }
        /// <summary>
        /// The DeviceId that this user was enrolled on.
        /// </summary>
        public int enrolled_device_id { get; set; }
    }
}
