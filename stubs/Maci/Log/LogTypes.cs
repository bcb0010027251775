// Stand-in for the terminal SDK's log types: log enums, criteria, entries and log information.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Ralsalio.ValsaRen.Maci
{
    public enum LogAction
    {
        LOG_ACTION_NONE,
        LOG_ACTION_USER_CONTROL_SUCCESSFUL,
        LOG_ACTION_USER_MODIFICATION_COMPLETED
    }

    public enum OperationLogFilter
    {
        ALL,
        STATUS,
        DATE,
        ACTION,
        PHOTO,
        USER,
        ID,
        SuccessfulAndIdentifiedRelatedEvents
    }

    public enum OperationLogStatus
    {
        UNKNOWN,
        ACTION_PASS,
        ACTION_FAIL
    }

    public enum ReadStatus
    {
        UNKNOWN,
        READ,
        UNREAD,
        ALL_LOGS
    }

    public enum TerminalClass
    {
        UNKNOWN,
        MA_2G,
        MA_5G
    }

    public interface ICriteria : IDisposable
    {
        void SetFilter(OperationLogFilter filter);
        void SetActionStatus(OperationLogStatus status);
        void SetDateFrom(string date);
        void SetDateTo(string date);
        void SetLogAction(LogAction action);
        void SetPhotoStatus(bool hasPhoto);
        void SetUserId(string userId);
        void SetStartUniqueId(ulong id);
        void SetEndUniqueId(ulong id);
        void SetLogNbLine(int count);
        void SetLogLineOffset(int offset);
        void SetReadStatus(ReadStatus status);
    }

    /// <summary>
    /// Which logs a call works on. Legacy (MA2G) criteria set no filter and page through the log only.
    /// </summary>
    public class Criteria : ICriteria
    {
        private OperationLogFilter? m_filter;
        private OperationLogStatus m_status;
        private string m_dateFrom = string.Empty;
        private string m_dateTo = string.Empty;
        private LogAction m_action;
        private bool m_photo;
        private string m_userId = string.Empty;
        private ulong m_startId;
        private ulong m_endId = ulong.MaxValue;
        private int m_count;
        private int m_offset;
        private ReadStatus m_read;

        public void SetFilter(OperationLogFilter filter) { m_filter = filter; }
        public void SetActionStatus(OperationLogStatus status) { m_status = status; }
        public void SetDateFrom(string date) { m_dateFrom = date; }
        public void SetDateTo(string date) { m_dateTo = date; }
        public void SetLogAction(LogAction action) { m_action = action; }
        public void SetPhotoStatus(bool hasPhoto) { m_photo = hasPhoto; }
        public void SetUserId(string userId) { m_userId = userId; }
        public void SetStartUniqueId(ulong id) { m_startId = id; }
        public void SetEndUniqueId(ulong id) { m_endId = id; }
        public void SetLogNbLine(int count) { m_count = count; }
        public void SetLogLineOffset(int offset) { m_offset = offset; }
        public void SetReadStatus(ReadStatus status) { m_read = status; }

        /// <summary>
        /// The logs the criteria match, oldest first; paged by line count and offset when asked.
        /// </summary>
        internal IEnumerable<LogState> Select(IEnumerable<LogState> logs, bool paged)
        {
            IEnumerable<LogState> selected = logs.Where(Matches);
            if (paged)
            {
                selected = selected.Skip(m_offset);
                if (m_count > 0)
                {
                    selected = selected.Take(m_count);
                }
            }
            return selected.ToList();
        }

        private bool Matches(LogState log)
        {
            if (m_read == ReadStatus.READ && !log.Read || m_read == ReadStatus.UNREAD && log.Read)
            {
                return false;
            }
            switch (m_filter)
            {
                case OperationLogFilter.STATUS:
                    return log.Status == m_status;
                case OperationLogFilter.DATE:
                    DateTime date = ParseDate(log.Date);
                    return (m_dateFrom.Length == 0 || date >= ParseDate(m_dateFrom)) && (m_dateTo.Length == 0 || date <= ParseDate(m_dateTo));
                case OperationLogFilter.ACTION:
                    return log.Action == m_action;
                case OperationLogFilter.PHOTO:
                    return log.Photo == m_photo;
                case OperationLogFilter.USER:
                    return log.UserId == m_userId;
                case OperationLogFilter.ID:
                    return log.Id >= m_startId && log.Id <= m_endId;
                case OperationLogFilter.SuccessfulAndIdentifiedRelatedEvents:
                    return log.Status == OperationLogStatus.ACTION_PASS && log.UserId.Length > 0;
                default:
                    return true;
            }
        }

        private static readonly string[] DateFormats = { DateTimeSettings.FORMAT, "yyyyMMdd HHmmss", "yyyyMMdd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" };

        internal static DateTime ParseDate(string date)
        {
            if (!DateTime.TryParseExact(date, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsed))
            {
                throw new MaciArgumentException("Not a date: " + date);
            }
            return parsed;
        }

        public void Dispose() { }
    }

    public interface ILogEntry : IDisposable
    {
        EntryType GetLogEntryType();
    }

    public interface IMa2gAuthenticationLogEntry : ILogEntry
    {
        string GetDate();
        OperationLogStatus GetResult();
        string GetUserId();
    }

    public interface IMa2gIdentificationLogEntry : ILogEntry
    {
        string GetDate();
        OperationLogStatus GetResult();
        string GetUserId();
    }

    public interface IMa5gTransactionLogEntry : ILogEntry
    {
        string GetUniqueId();
        string GetDate();
        LogAction GetAction();
        OperationLogStatus GetActionStatus();
        string GetUserId();
    }

    /// <summary>
    /// An MA2G identification entry; MA2G bio events come in this form too.
    /// </summary>
    public class Ma2gIdentificationLogEntry : IMa2gIdentificationLogEntry
    {
        private readonly LogState m_log;

        internal Ma2gIdentificationLogEntry(LogState log) { m_log = log; }

        public EntryType GetLogEntryType() { return m_log.Type; }
        public string GetDate() { return m_log.Date; }
        public OperationLogStatus GetResult() { return m_log.Status; }
        public string GetUserId() { return m_log.UserId; }
        public void Dispose() { }
    }

    /// <summary>
    /// An MA2G authentication entry: the same fields as an identification entry.
    /// </summary>
    internal class Ma2gAuthenticationLogEntry : Ma2gIdentificationLogEntry, IMa2gAuthenticationLogEntry
    {
        public Ma2gAuthenticationLogEntry(LogState log) : base(log) { }
    }

    internal class Ma5gTransactionLogEntry : IMa5gTransactionLogEntry
    {
        private readonly LogState m_log;

        public Ma5gTransactionLogEntry(LogState log) { m_log = log; }

        public EntryType GetLogEntryType() { return m_log.Type; }
        public string GetUniqueId() { return m_log.Id.ToString(CultureInfo.InvariantCulture); }
        public string GetDate() { return m_log.Date; }
        public LogAction GetAction() { return m_log.Action; }
        public OperationLogStatus GetActionStatus() { return m_log.Status; }
        public string GetUserId() { return m_log.UserId; }
        public void Dispose() { }
    }

    public interface ILogIterator : IDisposable
    {
        bool HasNext();
        ILogEntry Next();
    }

    public interface ILogInterpreter : IDisposable
    {
        ILogIterator Iterator();
    }

    /// <summary>
    /// The logs one retrieval returned, read entry by entry in the form of their type.
    /// </summary>
    internal class LogInterpreter : ILogInterpreter, ILogIterator
    {
        private readonly List<LogState> m_logs;
        private int m_next;

        public LogInterpreter(List<LogState> logs) { m_logs = logs; }

        public ILogIterator Iterator() { return new LogInterpreter(m_logs); }

        public bool HasNext() { return m_next < m_logs.Count; }

        public ILogEntry Next()
        {
            LogState log = m_logs[m_next++];
            switch (log.Type)
            {
                case EntryType.MA2G_AUTHENTIFY_ENTRY:
                    return new Ma2gAuthenticationLogEntry(log);
                case EntryType.MA2G_IDENTIFY_ENTRY:
                case EntryType.MA2G_BIO_EVENTS_ENTRY:
                    return new Ma2gIdentificationLogEntry(log);
                default:
                    return new Ma5gTransactionLogEntry(log);
            }
        }

        public void Dispose() { }
    }

    public interface ILogInformation : IDisposable
    {
        TerminalClass GetLogInformationType();
    }

    public interface IMa2gLogInformation : ILogInformation
    {
        uint GetBioEventsNumberOfLines();
        uint GetCurrentLineIndex();
    }

    public interface IMa5gLogInformation : ILogInformation
    {
        ulong GetSize();
        ulong GetCapacity();
    }

    internal class LogInformation : IMa2gLogInformation, IMa5gLogInformation
    {
        private readonly TerminalClass m_class;
        private readonly List<LogState> m_logs;
        private readonly uint m_capacity;

        public LogInformation(TerminalClass terminalClass, List<LogState> logs, uint capacity)
        {
            m_class = terminalClass;
            m_logs = logs;
            m_capacity = capacity;
        }

        public TerminalClass GetLogInformationType() { return m_class; }
        public uint GetBioEventsNumberOfLines() { return (uint)m_logs.Count(l => l.Type == EntryType.MA2G_BIO_EVENTS_ENTRY); }
        public uint GetCurrentLineIndex() { return (uint)m_logs.Count; }
        public ulong GetSize() { return (ulong)m_logs.Count; }
        public ulong GetCapacity() { return m_capacity; }
        public void Dispose() { }
    }
}
