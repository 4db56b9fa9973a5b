using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SALogic
{
    /// <summary>
    /// What the program keeps for one screen: its name, background image, identify splash and
    /// scheduler. The scheduler runs from StartScheduler to StopScheduler, either the playlist
    /// (PlaylistChecked), whose interval restarts every PlaylistInterval minutes, or the calendar.
    /// </summary>
    public class ScreenInfo1
    {
        private bool schedulerRunning;
        private DateTime schedulerStart;
        private AppScheduler calendarAppInfo;
        private Form splash;

        public int WindowsScreenIndex { get; set; }
        public string Name { get; set; }
        public bool IsPrimaryScreen { get; set; }
        public string BackgroundImage { get; set; }
        public bool DisplayBackgroundImage { get; set; }
        public bool PlaylistChecked { get; set; } = true;
        public bool SplashIsOpen { get; set; }
        public int PlaylistInterval { get; set; } = 5;
        public List<AppScheduler> CalendarSchedulers { get; set; } = new List<AppScheduler>();

        /// <summary>
        /// While the calendar runs, the entry that is active now (the first one, when several
        /// are); otherwise the value last set.
        /// </summary>
        public AppScheduler CalendarAppInfo
        {
            get
            {
                if (IsCalendarSchedulerRunning())
                {
                    DateTime now = DateTime.Now;
                    calendarAppInfo = CalendarSchedulers.FirstOrDefault(a => IsActive(a, now));
                }
                return calendarAppInfo;
            }
            set { calendarAppInfo = value; }
        }

        public void StartScheduler()
        {
            schedulerStart = DateTime.Now;
            schedulerRunning = true;
        }

        public void StopScheduler()
        {
            schedulerRunning = false;
        }

        public bool IsSchedulerRunning()
        {
            return schedulerRunning;
        }

        public bool IsCalendarSchedulerRunning()
        {
            return schedulerRunning && !PlaylistChecked;
        }

        /// <summary>
        /// Whole seconds left of the current playlist interval while the playlist runs, else null.
        /// </summary>
        public TimeSpan? GetSchedulerCountDown()
        {
            if (!schedulerRunning || !PlaylistChecked)
                return null;
            long interval = PlaylistInterval * 60L;
            long elapsed = (long)(DateTime.Now - schedulerStart).TotalSeconds;
            return TimeSpan.FromSeconds(interval - elapsed % interval);
        }

        private static bool IsActive(AppScheduler a, DateTime now)
        {
            bool day;
            if (a.SchedulerType == SchedulerTypes.EveryDay)
                day = true;
            else if (a.SchedulerType == SchedulerTypes.WeekDays)
                day = new[] { a.Sunday, a.Monday, a.Tuesday, a.Wednesday, a.Thursday, a.Friday, a.Saturday }[(int)now.DayOfWeek];
            else
                day = now.Date >= a.StartDate.Date && now.Date <= a.EndDate.Date;
            if (!day)
                return false;
            if (a.AllDay)
                return true;
            TimeSpan time = now.TimeOfDay;
            return a.SpecificTime && time >= new TimeSpan(a.StartH, a.StartM, 0) && time < new TimeSpan(a.EndH, a.EndM, 0);
        }

        /// <summary>
        /// Shows the screen's name and index in a borderless topmost window centred on it.
        /// </summary>
        public void ShowSplashNameId()
        {
            KillSplashNameId();
            Rectangle bounds = Screen.AllScreens[WindowsScreenIndex].Bounds;
            splash = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                TopMost = true,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                BackColor = Color.SteelBlue,
                Size = new Size(400, 200)
            };
            splash.Location = new Point(bounds.Left + (bounds.Width - splash.Width) / 2, bounds.Top + (bounds.Height - splash.Height) / 2);
            splash.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.White,
                Font = new Font(FontFamily.GenericSansSerif, 28, FontStyle.Bold),
                Text = Name + Environment.NewLine + WindowsScreenIndex
            });
            splash.Show();
        }

        public void KillSplashNameId()
        {
            if (splash != null)
            {
                splash.Close();
                splash = null;
            }
        }
    }
}
