namespace Domain.DTOs
{
    /// <summary>
    /// This is the DTO for the response to LocalTokenService.DecryptUserIdPacket()
    /// It contains all of the attributes in an enrollment when passed for employers
    /// to go ahead and enroll users.
    /// </summary>
    public class ExistingUserTokenDTO
    {
        /// <summary>
        /// The user id for the employer's database.  This will be queried 
        /// when the employer scans the user's id panel and will be the last bit of 
        /// data imported before enrollment.
        /// </summary>
        public int user_id { get; set; }

        /// <summary>
        /// Called token data, it arrives as a single attribute, encocded in JSON
        /// format.  It could contain many different data points, so the first
        /// step of import (in another application) parses it into MaxMatch
        /// enrollment data.
        /// </summary>
        public string token_data { get; set; }

        /// <summary>
        /// Same snake_case naming as user_id and token_data. Name-based serializers bind on these
        /// exact property names.
        /// </summary>
        public string first_name { get; set; }
        public string last_name { get; set; }

    }
}
