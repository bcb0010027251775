using System.Collections.Generic;


namespace GarnoTra
{
    /// <summary>
    /// ValsaRen schedule for local authentication, with one slot for each quarter of hour in a day.
    /// </summary>
    internal class LocalAccessSchedule
    {
        /// <summary>
        /// Authorization state of each 15-minute slot of the day of the week.
        /// </summary>
        private DaySlots _weekdaySlots = new DaySlots();


        /// <summary>
        /// Authorization state of each 15-minute slot of Saturday.
        /// </summary>
        private DaySlots _saturdaySlots = new DaySlots();

        /// <summary>
        /// Authorization state of each 15-minute slot of Sunday.
        /// </summary>
        private DaySlots _sundaySlots = new DaySlots();


        /// <summary>
        /// Default constructor, with an identifier that must be filled later.
        /// </summary>
        public LocalAccessSchedule()
        {
            // All three days start with no slot authorized.
            Name = string.Empty;
        }

        /// <summary>
        /// Initializer with only a name.
        /// </summary>
        public LocalAccessSchedule(string name)
        {
            // The name is stored as given, null included. Only the parameterless constructor sets
            // it to empty.
            Name = name;
        }


        /// <summary>
        /// Initializer from an identifier and 15-minute slot indexes from 0 to 95 included
        /// (0, 15, ..., 45, 60 ..., 1425).
        /// </summary>
        /// <param name="name">identifier</param>
        /// <param name="weekdays">weekday slots</param>
        /// <param name="saturday">Saturday slots</param>
        /// <param name="sunday">Sunday slots</param>
        public LocalAccessSchedule(string name, IEnumerable<int> weekdays, IEnumerable<int> saturday, IEnumerable<int> sunday)
        {
            Name = name;
            // Each list is read once and copied into its own slot mask. An index outside 0 to 95
            // throws ArgumentOutOfRangeException from DaySlots, and no schedule is returned.
            WeekDays = new DaySlots(weekdays);
            Saturday = new DaySlots(saturday);
            Sunday = new DaySlots(sunday);
        }


        /// <summary>
        /// The name of the schedule.
        /// Used as an identifier.
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// Authorization state of each 15-minute slot of the day of the week.
        /// </summary>
        public DaySlots WeekDays
        {
            get { return _weekdaySlots; }
            // Null becomes an empty schedule, so the getters never return null.
            set { _weekdaySlots = value ?? new DaySlots(); }
        }


        /// <summary>
        /// Authorization state of each 15-minute slot of Saturday.
        /// </summary>
        public DaySlots Saturday
        {
            get { return _saturdaySlots; }
            set { _saturdaySlots = value ?? new DaySlots(); }
        }


        /// <summary>
        /// Authorization state of each 15-minute slot of Sunday.
        /// </summary>
        public DaySlots Sunday
        {
            get { return _sundaySlots; }
            set { _sundaySlots = value ?? new DaySlots(); }
        }

    } // class LocalAccessSchedule

} // namespace GarnoTra
