/*
 * Pairs a string result with a success flag, unset by default.
 */
namespace Domain.DTOs
{
    public class RestResponse
    {
        public string result { get; set; }
        public bool success { get; set; }
    }
}
