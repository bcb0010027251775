using System.Collections.Generic;
using System.Linq;


namespace GarnoTra
{
    /// <summary>
    /// ValsaRen schedule for local authentication, with one slot for each quarter of hour in a day.
    /// </summary>
    internal class DaySlots
    {
        /// <summary>
        /// 96 quarters cover 24 hours. Slot i starts at minute 15*i, so slot 34 starts at 08:30.
        /// </summary>
        public const int NUMBER_OF_SLOTS = 96;

        /// <summary>
        /// Authorization state of each 15-minute slot of the day
        /// </summary>
        private bool[] _schedule = new bool[NUMBER_OF_SLOTS];


        /// <summary>
        /// Default constructor, with a schedule full of zero (that is, no slot authorized).
        /// </summary>
        public DaySlots()
        {
            // nothing to do because the member is already initialized with zeroes.
        }

        /// <summary>
        /// Initializer from a list of authorized time slot indices.
        /// </summary>
        /// <param name="slots">ordered or not, duplicates are allowed, must be between 0 and NUMBER_OF_SLOTS-1 inclusive.</param>
        public DaySlots(IEnumerable<int> slots)
        {
            foreach (int slot in slots)
            {
                if ((slot < 0) || (NUMBER_OF_SLOTS <= slot))
                {
                    string error_message = string.Format("Slot range must be between 0 and {0}.", NUMBER_OF_SLOTS - 1);
                    throw new System.ArgumentOutOfRangeException("slots", error_message);
                }

                _schedule[slot] = true;
            } // next
        }


        /// <summary>
        /// List of zero-based indexes of the authorized slots. The collection is ordered and has no duplicates.
        /// </summary>
        public ICollection<int> AuthorizedCollection
        {
            get
            {
                // A new list is built on each read, so changing it leaves the schedule untouched.
                IList<int> authorized = new List<int>(NUMBER_OF_SLOTS);

                for (int index = 0; index < NUMBER_OF_SLOTS; ++index)
                {
                    if (_schedule[index])
                    {
                        authorized.Add(index);
                    }
                } // next

                return authorized;
            }
        }


        /// <summary>
        /// State of the schedule as an array of time intervals.
        /// </summary>
        public Ralsalio.ValsaRen.Maci.TimeRange[] TimeRanges
        {
            get { return TimeMaskToTimeRanges(_schedule); }
            // Replaces the whole day, so slots outside the given ranges become unauthorized.
            set { _schedule = TimeRangesToTimeMask(value); }
        }


#region Time conversions

        private static string SlotIndexToIsoTime(uint slot)
        {
            uint hour = slot / 4;
            uint minute = 15 * (slot % 4);
            return string.Format("{0:D2}{1:D2}00", hour, minute);
        } // SlotIndexToIsoTime()


        /// <summary>
        /// Expects hhmmss digits only. Anything uint.TryParse rejects, such as "08:00:00", throws
        /// ArgumentException.
        /// </summary>
        private static uint IsoTimeToSlotIndex(string iso)
        {
            if (string.IsNullOrEmpty(iso))
            {
                throw new System.ArgumentNullException("iso", "Null or empty strings are not supported here.");
            }

            if (!uint.TryParse(iso, out var value))
            {
                throw new System.ArgumentException("ISO 8601 time not found.");
            }

            uint hour = value / 10000;
            uint minute = (value / 100) % 100;
            // Minutes round down to their quarter, so "083500" gives 4*8 + 35/15 = 34, and
            // "240000" gives 96, the end-of-day bound.
            return 4 * hour + minute / 15;
        } // IsoTimeToSlotIndex()


#endregion Time conversions

#region Time Interval Conversions

        private static Ralsalio.ValsaRen.Maci.TimeRange[] TimeMaskToTimeRanges(bool[] timeMask)
        {
            IList<Ralsalio.ValsaRen.Maci.TimeRange> scheduleBoundaries = new List<Ralsalio.ValsaRen.Maci.TimeRange>();
            bool is_authorized = false;
            uint from = 0;

            for (uint index = 0; index < NUMBER_OF_SLOTS; ++index)
            {
                // slot is a bound?
                if (timeMask[index] != is_authorized)
                {
                    if (is_authorized)  // end of authorized range
                    {
                        // The end time is the first unauthorized slot, so it is exclusive. Slots
                        // 32 to 35 give "080000" to "090000".
                        scheduleBoundaries.Add(new Ralsalio.ValsaRen.Maci.TimeRange(SlotIndexToIsoTime(from), SlotIndexToIsoTime(index)));
                    }
                    else  // beginning of authorized range
                    {
                        from = index;
                    }

                    is_authorized = timeMask[index];
                }
            } // end of conversion loop

            if (is_authorized)  // last authorized range to midnight
            {
                // A run that reaches the last slot ends at slot 96, which formats as "240000"
                // rather than wrapping to "000000".
                scheduleBoundaries.Add(new Ralsalio.ValsaRen.Maci.TimeRange(SlotIndexToIsoTime(from), SlotIndexToIsoTime((uint)NUMBER_OF_SLOTS)));
            }

            return scheduleBoundaries.ToArray();
        } // TimeMaskToTimeRanges()


        private static bool[] TimeRangesToTimeMask(Ralsalio.ValsaRen.Maci.TimeRange[] timeRanges)
        {
            bool[] timeMask = new bool[NUMBER_OF_SLOTS];

            foreach (var timeRange in timeRanges)
            {
                string from = timeRange.GetStartTime();
                string to = timeRange.GetEndTime();

                if (string.IsNullOrEmpty(from) || string.IsNullOrEmpty(to))
                {
                    // A range missing either bound is skipped without error.
                    continue;  // ignored
                }

                uint from_index = IsoTimeToSlotIndex(from);
                uint to_index = IsoTimeToSlotIndex(to);

                // The end index is exclusive, as in TimeMaskToTimeRanges. Overlapping ranges merge
                // into one run of set slots.
                for (uint index = from_index; index < to_index; ++index)
                {
                    timeMask[index] = true;
                }
            }

            return timeMask;
        } // TimeRangesToTimeMask()


#endregion Time Interval Conversions
    } // class DaySlots

} // namespace GarnoTra
