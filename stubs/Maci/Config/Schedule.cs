// Stand-in for the terminal SDK's access schedules and their manager: schedules are kept in the
// terminal's state by index.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    public enum ScheduleDay { MONDAY, TUESDAY, WEDNESDAY, THURSDAY, FRIDAY, SATURDAY, SUNDAY }

    /// <summary>
    /// Start and end of a range of a day, ISO 8601 times.
    /// </summary>
    public class TimeRange
    {
        [JsonProperty("StartTime")]
        private readonly string m_startTime;
        [JsonProperty("EndTime")]
        private readonly string m_endTime;

        public TimeRange(string startTime, string endTime)
        {
            m_startTime = startTime;
            m_endTime = endTime;
        }

        public string GetStartTime() { return m_startTime; }
        public string GetEndTime() { return m_endTime; }
    }

    public interface IWeekSchedule
    {
        TimeRange[] GetDaySchedule(ScheduleDay day);
        void SetDaySchedule(ScheduleDay day, TimeRange[] time_ranges);
    }

    public class AccessSchedule : IAccessSchedule
    {
        public uint Index { get; set; }
        public string Name { get; set; }
        public Dictionary<ScheduleDay, TimeRange[]> Days { get; set; } = new Dictionary<ScheduleDay, TimeRange[]>();

        public uint GetScheduleIndex() { throw new NotSupportedException(); }
        public string GetScheduleName() { return Name; }
        public void SetScheduleIndex(uint schedule_index) { Index = schedule_index; }
        public void SetScheduleName(string schedule_name) { Name = schedule_name; }

        public TimeRange[] GetDaySchedule(ScheduleDay day)
        {
            return Days.TryGetValue(day, out TimeRange[] ranges) ? ranges : new TimeRange[0];
        }

        public void SetDaySchedule(ScheduleDay day, TimeRange[] time_ranges)
        {
            Days[day] = time_ranges;
        }

        public void Dispose() { }
    }

    public interface IScheduleManager : IDisposable
    {
        void StoreAccessSchedule(AccessSchedule[] schedules);
        IAccessSchedule[] RetrieveAccessScheduleByIndex(uint[] indexes);
        void DeleteAccessSchedule(uint[] indexes);
    }

    public class ScheduleManager : IScheduleManager
    {
        private readonly Terminal m_terminal;

        internal ScheduleManager(Terminal terminal)
        {
            m_terminal = terminal;
        }

        public void StoreAccessSchedule(AccessSchedule[] schedules)
        {
            TerminalState state = m_terminal.ReadState();
            foreach (AccessSchedule schedule in schedules)
            {
                state.AccessSchedules[schedule.Index] = schedule;
            }
            state.Save();
        }

        /// <summary>
        /// The schedules stored at these indexes; an index with none gives no entry.
        /// </summary>
        public IAccessSchedule[] RetrieveAccessScheduleByIndex(uint[] indexes)
        {
            TerminalState state = m_terminal.ReadState();
            return indexes.Where(state.AccessSchedules.ContainsKey).Select(index => (IAccessSchedule)state.AccessSchedules[index]).ToArray();
        }

        public void DeleteAccessSchedule(uint[] indexes)
        {
            TerminalState state = m_terminal.ReadState();
            foreach (uint index in indexes)
            {
                if (!state.AccessSchedules.Remove(index))
                {
                    throw new MaciArgumentException("No access schedule at index " + index);
                }
            }
            state.Save();
        }

        public void Dispose() { }
    }
}
