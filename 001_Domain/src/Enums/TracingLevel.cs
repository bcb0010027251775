/*
 * Logging levels, numbered in rising order from ALL (0) to OFF (6).
 */
namespace Domain.Enums
{
    public enum TracingLevel
    {
        ALL = 0,
        DEBUG = 1,
        INFO = 2,
        WARN = 3,
        ERROR = 4,
        FATAL = 5,
        OFF = 6
    }
}
