using System;

namespace SALogic
{
    public enum SchedulerTypes
    {
        EveryDay,
        WeekDays,
        Dates
    }

    /// <summary>
    /// One calendar entry of a screen: on which days it runs (every day, the ticked week days, or
    /// from StartDate to EndDate) and when (all day, or from StartH:StartM to EndH:EndM).
    /// </summary>
    public class AppScheduler
    {
        public SchedulerTypes SchedulerType { get; set; }
        public bool Sunday { get; set; }
        public bool Monday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public bool Thursday { get; set; }
        public bool Friday { get; set; }
        public bool Saturday { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool AllDay { get; set; }
        public bool SpecificTime { get; set; }
        public int StartH { get; set; }
        public int StartM { get; set; }
        public int EndH { get; set; }
        public int EndM { get; set; }
    }
}
