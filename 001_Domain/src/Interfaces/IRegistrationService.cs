namespace Domain.Interfaces
{
    /// <summary>
    /// Defines members for the Registration Service.
    /// </summary>
    public interface IRegistrationService
    {
        /// <summary>
        /// Returns whether the PC has been registered, 
        /// according to the Application configuration file.
        /// </summary>
        /// <returns>true if registered, else false.</returns>
        bool isPCRegistered();

        /// <summary>
        /// Registers the PC with the Web Service.
        /// </summary>
        /// <param name="id">The identifier to register the PC with.</param>
        /// <param name="deviceIPAddress">The ip address that the PC is located at.</param>
        /// <returns>true if successful; else false.</returns>
        bool RegisterDevice(string id, string deviceIPAddress);

        /// <summary>
        /// Returns a string array containing two Device identifiers: MacAddress, and IP Address.
        /// </summary>
        /// <returns>A string array containing two Device identifiers: MacAddress, and IP Address.</returns>
        string[] GetIdentifier();
    }
}
