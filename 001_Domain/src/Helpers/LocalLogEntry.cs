/*
 * Converts device log entries of several kinds into one flat record of strings. The public factory
 * hands the entry to a private constructor, which switches on the reported entry type, casts to
 * the matching entry interface and copies date, action, status and user. The parameterless
 * constructor gives a record whose fields are all empty strings.
 */
using Ralsalio.ValsaRen.Maci;
using System;

namespace Domain.Helpers
{
    public class LocalLogEntry
    {
        public string Id { get; set; }
        public string Date { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string UserId { get; set; }

        /// <summary>
        /// Starting every field at empty text means a default-built record never exposes a null
        /// string.
        /// </summary>
        public LocalLogEntry()
        {
            Id          = string.Empty;
            Date        = string.Empty;
            Action      = string.Empty;
            Status      = string.Empty;
            UserId      = string.Empty;
        }

        static public LocalLogEntry FromMaciLogEntry(ILogEntry logEntry)
        {
            return new LocalLogEntry(logEntry);
        }

        /// <summary>
        /// The entry must implement the interface that matches the type it reports; otherwise the
        /// as cast yields null and the first getter call throws.
        /// </summary>
        private LocalLogEntry(ILogEntry logEntry)
        {
            var entryType = logEntry.GetLogEntryType();            
            switch (entryType)
            {
                case EntryType.MA2G_AUTHENTIFY_ENTRY:
                    var authLogEntry = logEntry as IMa2gAuthenticationLogEntry;
                    // The MA2G cases read no unique id, so Id stays empty and a fixed label names
                    // the action.
                    Id = string.Empty;
                    Date = authLogEntry.GetDate();
                    Action = "AUTHENTICATION";
                    Status = authLogEntry.GetResult().ToString();
                    UserId = authLogEntry.GetUserId();
                    break;

                case EntryType.MA2G_IDENTIFY_ENTRY:
                    var identLogEntry = logEntry as IMa2gIdentificationLogEntry;
                    Id = string.Empty;
                    Date = identLogEntry.GetDate();
                    Action = "IDENTIFICATION";
                    Status = identLogEntry.GetResult().ToString();
                    UserId = identLogEntry.GetUserId();
                    break;

                case EntryType.MA2G_BIO_EVENTS_ENTRY:
                    var bioLogEntry = logEntry as Ma2gIdentificationLogEntry;
                    Id = string.Empty;
                    Date = bioLogEntry.GetDate();
                    Action = "BIO_EVENT";
                    Status = bioLogEntry.GetResult().ToString();
                    UserId = bioLogEntry.GetUserId();
                    break;

                // Only this case reads a unique id, and here both action and status come from the
                // entry and are turned into text with ToString.
                case EntryType.MA5G_ENTRY:
                    var ma5GLogEntry = logEntry as IMa5gTransactionLogEntry;
                    Id = ma5GLogEntry.GetUniqueId();
                    Date = ma5GLogEntry.GetDate();
                    Action = ma5GLogEntry.GetAction().ToString();
                    Status = ma5GLogEntry.GetActionStatus().ToString();
                    UserId = ma5GLogEntry.GetUserId();
                    break;

                // An unknown or unlisted type ends the conversion with NotSupportedException, and
                // the message names that type.
                case EntryType.UNKNOWN_ENTRY_TYPE:
                default:
                    var errorText = string.Format("The log entry type '{0}' is not supported.", entryType);
                    throw new NotSupportedException(errorText);
            }
        }
    }
}
