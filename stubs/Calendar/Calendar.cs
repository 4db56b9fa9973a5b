// Stand-in for the third-party calendar control (namespace System.Windows.Forms.Calendar), which no
// package registry serves: only the members that CalendarItemMAW and its callers use.
using System;
using System.Collections.Generic;

namespace System.Windows.Forms.Calendar
{
    /// <summary>
    /// A calendar control holding its items.
    /// </summary>
    public class Calendar : Control
    {
        public List<CalendarItem> Items { get; } = new List<CalendarItem>();
    }

    /// <summary>
    /// An entry of a calendar, from startDate to endDate, with a text. The constructor places the
    /// item in its calendar's items.
    /// </summary>
    public class CalendarItem
    {
        public CalendarItem(Calendar calendar, DateTime startDate, DateTime endDate, string text)
        {
            Calendar = calendar;
            StartDate = startDate;
            EndDate = endDate;
            Text = text;
            calendar.Items.Add(this);
        }

        public Calendar Calendar { get; private set; }
        public DateTime StartDate { get; private set; }
        public DateTime EndDate { get; private set; }
        public string Text { get; private set; }
    }
}
