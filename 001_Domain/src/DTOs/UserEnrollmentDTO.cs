namespace Domain.DTOs
{
    /// <summary>
    /// Holds only the name and mobile fields. Nothing is validated here, so any of them may be null
    /// or empty.
    /// </summary>
    public class UserEnrollmentDTO
    {
        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>
        /// The first name.
        /// </value>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the surname/last name.
        /// </summary>
        /// <value>
        /// The surname/last name.
        /// </value>
        public string Surname { get; set; }

        /// <summary>
        /// Gets or sets the mobile.
        /// </summary>
        /// <value>
        /// The mobile.
        /// </value>
        public string Mobile { get; set; }
    }
}
