using Domain.DTOs;
using System.Collections.Generic;

namespace Domain.Interfaces
{
    /// <summary>
    /// Defines members for an object that manages the configuration file.
    /// </summary>
    public interface IConfigurationManager
    {
        /// <summary>
        /// Retrieves a dictionary of all of the configuration settings.
        /// </summary>
        /// <returns>A dictionary of all of the configuration settings.</returns>
        Dictionary<string, string> GetAllConfiguration();

        /// <summary>
        /// Retrieves a dictionary of specific configuration settings.
        /// </summary>
        /// <param name="config">A list of keys.</param>
        /// <returns>A dictionary of specific configuration settings.</returns>
        Dictionary<string, string> GetConfiguration(List<string> config);

        /// <summary>
        /// Updates the values of configuration settings.
        /// </summary>
        /// <param name="values">A list of <see cref="ConfigurationValuesDTO"/>s.</param>
        /// <returns>true if the update was successful; otherwise, false.</returns>
        bool UpdateConfiguration(List<ConfigurationValuesDTO> values);
    }
}
