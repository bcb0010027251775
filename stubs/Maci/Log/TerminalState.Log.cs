// Stand-in for the terminal's log: the entries the terminal wrote for work done at it or remotely, kept in its state file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ralsalio.ValsaRen.Maci
{
    public partial class TerminalState
    {
        [JsonProperty]
        internal List<LogState> Logs = new List<LogState>();

        [JsonProperty]
        internal uint LogCapacity = 100000;

        /// <summary>
        /// The terminal generation its type belongs to: the MA500 is an MA2G terminal, the others MA5G.
        /// </summary>
        internal TerminalClass TerminalClass =>
            TerminalType == TerminalType.Unknown ? TerminalClass.UNKNOWN : TerminalType == TerminalType.MA500 ? TerminalClass.MA_2G : TerminalClass.MA_5G;

        /// <summary>
        /// Writes an entry to the terminal's log, as the terminal does after a user control or
        /// modification; the caller saves the state.
        /// </summary>
        internal void AppendLog(LogAction action, OperationLogStatus status, string userId)
        {
            Logs.Add(new LogState
            {
                Id = Logs.Count == 0 ? 1 : Logs.Max(l => l.Id) + 1,
                Date = DateTime.Now.ToString(DateTimeSettings.FORMAT, CultureInfo.InvariantCulture),
                Action = action,
                Status = status,
                UserId = userId
            });
        }

        internal void AppendUserModification(string userId)
        {
            AppendLog(LogAction.LOG_ACTION_USER_MODIFICATION_COMPLETED, OperationLogStatus.ACTION_PASS, userId);
        }
    }

    internal class LogState
    {
        public ulong Id;
        public string Date;
        [JsonConverter(typeof(StringEnumConverter))]
        public EntryType Type = EntryType.MA5G_ENTRY;
        [JsonConverter(typeof(StringEnumConverter))]
        public LogAction Action;
        [JsonConverter(typeof(StringEnumConverter))]
        public OperationLogStatus Status;
        public string UserId = string.Empty;
        public bool Read;
        public bool Photo;
    }
}
