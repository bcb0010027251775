using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Adds an index and name to the weekly schedule from IWeekSchedule; the index identifies the
    /// schedule.
    /// </summary>
    [ComVisible(true), Guid("49E052C7-114E-4899-AB55-0F9961259164")]
    public interface IAccessSchedule : IWeekSchedule, IDisposable
    {
        /// <summary>
        /// Retrieves the index of this schedule
        /// </summary>
        /// <returns>The index of this schedule</returns>
        [DispId(1610743808)]
        uint GetScheduleIndex();
        /// <summary>
        /// Retrieves the name of this schedule
        /// </summary>
        /// <returns>The name of this schedule</returns>
        [DispId(1610743809)]
        string GetScheduleName();
        /// <summary>
        /// Sets the index of this schedule
        /// </summary>
        /// <param name="schedule_index">The schedule index to set</param>
        [DispId(1610743810)]
        void SetScheduleIndex(uint schedule_index);
        /// <summary>
        /// Sets the name of this schedule
        /// </summary>
        /// <param name="schedule_name">The schedule name to set</param>
        [DispId(1610743811)]
        void SetScheduleName(string schedule_name);
    }
}
