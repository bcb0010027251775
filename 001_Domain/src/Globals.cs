/*
 * Supplies product metadata through static get-only properties that keep no state, so each read
 * returns the same literal text and nothing needs initializing first.
 */
namespace Domain
{
    public class Globals
    {
        public static string ProductName
        {
            get
            {
                return "Device Integration Tool";
            }
        }
        public static string Host
        {
            get
            {
                return "";
            }
        }
        public static string HelpLink
        {
            get
            {
                return "";
            }
        } public static string AboutLink
        {
            get
            {
                return "";
            }
        }
    }
}
