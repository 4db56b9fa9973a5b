using System;
using System.Windows.Forms.Calendar;

namespace ManagerAndControl
{
  /// <summary>
  ///   MAW's replacement for .NET CalendarItem, but it's compatible with CalendarItem
  /// </summary>
  public class CalendarItemMAW : CalendarItem
  {
    /// <summary>
    /// Links the entry to its application; the base CalendarItem has no such field. It stays
    /// settable, so it may change after construction and carries no range check here.
    /// </summary>
    public int AppID { get; set; }

    /// <summary>
    /// The constructor
    /// </summary>
    /// <param name="calendar"> The Calendar that will contain this item </param>
    /// <param name="startDate"> The starting date and time for this item </param>
    /// <param name="endDate"> The ending date and time for this item </param>
    /// <param name="text"> The text string that will be displayed in this item </param>
    /// <param name="appID"> The app ID associated with the calendar item </param>
    public CalendarItemMAW(Calendar calendar, DateTime startDate, DateTime endDate, string text, int appID) : base(calendar, startDate, endDate, text)
    {
      // Set after the base constructor has already placed the item in the calendar.
      AppID = appID;
    }
  } // End of class CalendarItemMAW
} // End of namespace ManagerAndControl
