/*
 * Flattens a device-library log entry into five strings, so callers can show or store every entry
 * type the same way. FromMaciLogEntry is the entry point. The private constructor reads the
 * entry's type tag, casts the entry to the matching interface and copies its date, user, action
 * and status. The setters are private, so values are fixed once the entry is built. The public
 * parameterless constructor gives an entry whose fields are all empty strings.
 */
using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    internal class LocalLogEntry
    {
        public string Id { get; private set; }
        public string Date { get; private set; }
        public string Action { get; private set; }
        public string Status { get; private set; }
        public string UserId { get; private set; }

        public LocalLogEntry()
        {
            Id = string.Empty;
            Date = string.Empty;
            Action = string.Empty;
            Status = string.Empty;
            UserId = string.Empty;
        }

        /// <summary>
        /// Factory over the private constructor; an entry of an unhandled type makes it throw
        /// NotSupportedException instead of returning a partly filled object.
        /// </summary>
        public static LocalLogEntry FromMaciLogEntry(ILogEntry logEntry)
        {
            return new LocalLogEntry(logEntry);
        }

        private LocalLogEntry(ILogEntry logEntry)
        {
            var type = logEntry.GetLogEntryType();

            switch (type)
            {
                // Authentication, identification and bio-event entries carry no unique id, so Id
                // stays empty and Action is a fixed label; only the transaction entry below
                // supplies an id and takes Action from the entry's own enum name.
                case EntryType.MA2G_AUTHENTIFY_ENTRY:
                    var ma2gAuthenticationLogEntry = (IMa2gAuthenticationLogEntry)logEntry;
                    Id = string.Empty;
                    Date = ma2gAuthenticationLogEntry.GetDate();
                    Action = "AUTHENTICATION";
                    Status = ma2gAuthenticationLogEntry.GetResult().ToString();
                    UserId = ma2gAuthenticationLogEntry.GetUserId();
                    break;

                case EntryType.MA2G_IDENTIFY_ENTRY:
                    var ma2gIdentificationLogEntry = (IMa2gIdentificationLogEntry)logEntry;
                    Id = string.Empty;
                    Date = ma2gIdentificationLogEntry.GetDate();
                    Action = "IDENTIFICATION";
                    Status = ma2gIdentificationLogEntry.GetResult().ToString();
                    UserId = ma2gIdentificationLogEntry.GetUserId();
                    break;

                case EntryType.MA2G_BIO_EVENTS_ENTRY:
                    var bioEvent = (Ma2gIdentificationLogEntry)logEntry;
                    Id = string.Empty;
                    Date = bioEvent.GetDate();
                    Action = "BIO_EVENT";
                    Status = bioEvent.GetResult().ToString();
                    UserId = bioEvent.GetUserId();
                    break;

                case EntryType.MA5G_ENTRY:
                    var ma5gTransactionLogEntry = (IMa5gTransactionLogEntry)logEntry;
                    Id = ma5gTransactionLogEntry.GetUniqueId();
                    Date = ma5gTransactionLogEntry.GetDate();
                    Action = ma5gTransactionLogEntry.GetAction().ToString();
                    Status = ma5gTransactionLogEntry.GetActionStatus().ToString();
                    UserId = ma5gTransactionLogEntry.GetUserId();
                    break;

                default:
                    throw new System.NotSupportedException($"The log entry type '{type}' is not supported.");
            }
        }
    }
}
