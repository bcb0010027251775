/*
 * Pairs one configuration parameter name with its string value.
 */
namespace Domain.DTOs
{
    public class ConfigurationValuesDTO
    {
        public string ConfigParameter { get; set; }
        public string Value { get; set; }
    }
}
