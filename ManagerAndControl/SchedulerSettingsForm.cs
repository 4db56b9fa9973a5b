/*
 * Edits one screen's scheduler on a working copy. The constructor copies the screen's calendar
 * entries into a private list and shows each one as a text row. Add and Delete change the list and
 * the rows at the same position. Only Save and close writes the mode, interval and list back to
 * the shared screen entry, so closing any other way writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MAWDictionary;
using SALogic;

namespace ManagerAndControl
{
    /// <summary>
    /// Scheduler settings of one screen, ScreenManager.ScreenInfoList[index]: playlist or calendar,
    /// the applications interval and the calendar entries. Save and close writes them to the
    /// screen; Cancel leaves it as it was.
    /// </summary>
    public partial class SchedulerSettingsForm : Form
    {
        private readonly ScreenInfo1 screenInfo;
        /// <summary>
        /// Kept in step with lstTasks.Items, so row i always describes entries[i]; btnDelete_Click
        /// relies on this.
        /// </summary>
        private readonly List<AppScheduler> entries;

        public SchedulerSettingsForm(int index)
        {
            InitializeComponent();
            // Must come before the rows are built, because Describe reads the day names and the
            // all-day text from the controls SetLocale fills.
            SetLocale();

            screenInfo = ScreenManager.ScreenInfoList[index];
            // A new list, so Add and Delete here leave the screen's own list alone until Save
            // assigns this one to it.
            entries = new List<AppScheduler>(screenInfo.CalendarSchedulers);
            rbUsePlaylist.Checked = screenInfo.PlaylistChecked;
            rbUseCalendar.Checked = !screenInfo.PlaylistChecked;
            // numInterval accepts 1 to 1440, and setting a stored value outside that range throws
            // ArgumentOutOfRangeException.
            numInterval.Value = screenInfo.PlaylistInterval;
            foreach (AppScheduler entry in entries)
                lstTasks.Items.Add(Describe(entry));
        }

        private void SetLocale()
        {
            Text = Dictionary.Instance.SchedulerSettings;
            rbUsePlaylist.Text = Dictionary.Instance.UsePlaylist;
            rbUseCalendar.Text = Dictionary.Instance.UseCalander;
            lblInterval.Text = Dictionary.Instance.ApplicationsInterval;
            grpOccurs.Text = Dictionary.Instance.EventOccursTxt;
            rbEveryDay.Text = Dictionary.Instance.EveryDayTxt;
            rbSelectedDays.Text = Dictionary.Instance.SelectedDaysTxt;
            rbDateRange.Text = Dictionary.Instance.DateRangeTxt;
            clbDays.Items.AddRange(new object[] { Dictionary.Instance.SundayTxt, Dictionary.Instance.MondayTxt, Dictionary.Instance.TuesdayTxt,
                Dictionary.Instance.WednesdayTxt, Dictionary.Instance.ThursdayTxt, Dictionary.Instance.FridayTxt, Dictionary.Instance.SaturdayTxt });
            grpDuration.Text = Dictionary.Instance.EventDurationTxt;
            rbAllDay.Text = Dictionary.Instance.AllDayTxt;
            rbSpecificTime.Text = Dictionary.Instance.SpecificTimeTxt;
            lblStartTime.Text = Dictionary.Instance.StartTimeTxt;
            lblEndTime.Text = Dictionary.Instance.EndTimeTxt;
            btnAddTask.Text = Dictionary.Instance.AddTaskTxt;
            btnDelete.Text = Dictionary.Instance.DeleteTxt;
            btnSaveAndClose.Text = Dictionary.Instance.SaveAndClose;
            btnCancel.Text = Dictionary.Instance.CancelTxt;
        }

        /// <summary>
        /// For a WeekDays entry with Monday and Friday ticked, StartH 9, StartM 5, EndH 17 and EndM
        /// 30, the row is the texts of clbDays items 1 and 5 joined by ", ", then ": 09:05 -
        /// 17:30". Dates print in the current culture's short date format.
        /// </summary>
        private string Describe(AppScheduler entry)
        {
            bool[] days = { entry.Sunday, entry.Monday, entry.Tuesday, entry.Wednesday, entry.Thursday, entry.Friday, entry.Saturday };
            string when = entry.SchedulerType == SchedulerTypes.EveryDay ? rbEveryDay.Text
                : entry.SchedulerType == SchedulerTypes.WeekDays ? string.Join(", ", clbDays.Items.Cast<string>().Where((d, i) => days[i]))
                : entry.StartDate.ToString("d") + " - " + entry.EndDate.ToString("d");
            return when + ": " + (entry.AllDay ? rbAllDay.Text : $"{entry.StartH:00}:{entry.StartM:00} - {entry.EndH:00}:{entry.EndM:00}");
        }

        private void btnAddTask_Click(object sender, EventArgs e)
        {
            AppScheduler entry = new AppScheduler
            {
                SchedulerType = rbEveryDay.Checked ? SchedulerTypes.EveryDay : rbSelectedDays.Checked ? SchedulerTypes.WeekDays : SchedulerTypes.Dates,
                AllDay = rbAllDay.Checked,
                SpecificTime = rbSpecificTime.Checked
            };
            // A week-days entry with no day ticked is refused with a message, and nothing is
            // added.
            if (entry.SchedulerType == SchedulerTypes.WeekDays)
            {
                if (clbDays.CheckedIndices.Count == 0)
                {
                    MessageBox.Show(Dictionary.Instance.YouNeedToSelectDayMsg);
                    return;
                }
                // Indices 0 to 6 follow the Sunday-first order SetLocale gives clbDays, the same
                // order Describe reads back.
                entry.Sunday = clbDays.GetItemChecked(0);
                entry.Monday = clbDays.GetItemChecked(1);
                entry.Tuesday = clbDays.GetItemChecked(2);
                entry.Wednesday = clbDays.GetItemChecked(3);
                entry.Thursday = clbDays.GetItemChecked(4);
                entry.Friday = clbDays.GetItemChecked(5);
                entry.Saturday = clbDays.GetItemChecked(6);
            }
            // Dates and times are stored whatever type and duration were chosen; Date drops the
            // pickers' time of day.
            entry.StartDate = dtpStartDate.Value.Date;
            entry.EndDate = dtpEndDate.Value.Date;
            entry.StartH = dtpStartTime.Value.Hour;
            entry.StartM = dtpStartTime.Value.Minute;
            entry.EndH = dtpEndTime.Value.Hour;
            entry.EndM = dtpEndTime.Value.Minute;
            entries.Add(entry);
            lstTasks.Items.Add(Describe(entry));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int selected = lstTasks.SelectedIndex;
            // SelectedIndex is -1 when no row is selected, and then nothing is removed.
            if (selected >= 0)
            {
                entries.RemoveAt(selected);
                lstTasks.Items.RemoveAt(selected);
            }
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            screenInfo.PlaylistChecked = rbUsePlaylist.Checked;
            screenInfo.PlaylistInterval = (int)numInterval.Value;
            // The working list itself becomes the screen's list, so its calendar is exactly the
            // rows shown.
            screenInfo.CalendarSchedulers = entries;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
