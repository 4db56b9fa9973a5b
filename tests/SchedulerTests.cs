/*
 * Covers the scheduling logic. CalendarItemMAW joins its calendar, and ScreenInfo1 picks its
 * active calendar entry by day rule and time window. The playlist countdown exists only while the
 * scheduler runs in playlist mode, and SchedulerSettingsForm writes its entries to the shared
 * ScreenManager screen info only on save. The dialog test changes ScreenInfoList[1], which
 * outlives the test, so it restores that entry in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using ManagerAndControl;
using MAWDictionary;
using SALogic;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    public class SchedulerTests
    {
        [Fact]
        public void CalendarItemCarriesItsApplicationAndJoinsItsCalendar()
        {
            var calendar = new Calendar();
            // The last argument, 7, is expected back as AppID.
            var item = new CalendarItemMAW(calendar, DateTime.Today, DateTime.Today.AddHours(1), "text", 7);
            // Constructing the item must add it to the calendar's Items; Assert.Single also
            // requires it to be the only one.
            Assert.Same(item, Assert.Single(calendar.Items));
            Assert.Equal(7, item.AppID);
        }

        [Fact]
        public void CalendarEntryIsActiveByItsDayRuleAndTimeWindow()
        {
            // With the playlist unchecked the started scheduler runs in calendar mode, which is
            // what CalendarAppInfo reads from.
            var info = new ScreenInfo1 { PlaylistChecked = false };
            info.StartScheduler();
            DateTime now = DateTime.Now;
            // Replaces the whole list with one entry and asks whether CalendarAppInfo picks it, so
            // each case is judged alone against the current time.
            Func<AppScheduler, bool> active = entry =>
            {
                info.CalendarSchedulers = new List<AppScheduler> { entry };
                return info.CalendarAppInfo == entry;
            };
            Func<DayOfWeek, AppScheduler> onDay = day =>
            {
                var entry = new AppScheduler { SchedulerType = SchedulerTypes.WeekDays, AllDay = true };
                // Sets the bool property named after the day, e.g. DayOfWeek.Monday sets Monday.
                typeof(AppScheduler).GetProperty(day.ToString()).SetValue(entry, true);
                return entry;
            };

            Assert.True(active(new AppScheduler { SchedulerType = SchedulerTypes.EveryDay, AllDay = true }));
            // An EveryDay entry that is neither all-day nor given a time window must not be
            // picked.
            Assert.False(active(new AppScheduler { SchedulerType = SchedulerTypes.EveryDay }));
            Assert.True(active(onDay(now.DayOfWeek)));
            // The modulo wraps the following day, e.g. Saturday (6) becomes Sunday (0), so the
            // only checked day is never today.
            Assert.False(active(onDay((DayOfWeek)(((int)now.DayOfWeek + 1) % 7))));
            Assert.True(active(new AppScheduler { SchedulerType = SchedulerTypes.Dates, StartDate = now.Date, EndDate = now.Date, AllDay = true }));
            // A date range ending yesterday excludes today even though the entry is all-day.
            Assert.False(active(new AppScheduler { SchedulerType = SchedulerTypes.Dates, StartDate = now.AddDays(-9), EndDate = now.AddDays(-1), AllDay = true }));
            // The window opens at the current hour, so now falls inside it.
            Assert.True(active(new AppScheduler { SchedulerType = SchedulerTypes.EveryDay, SpecificTime = true, StartH = now.Hour, EndH = now.Hour + 1 }));
            // A half-hour window starting at the next hour (wrapped into 0..23 by the modulo) does
            // not contain now.
            Assert.False(active(new AppScheduler { SchedulerType = SchedulerTypes.EveryDay, SpecificTime = true, StartH = (now.Hour + 1) % 24, EndH = (now.Hour + 1) % 24, EndM = 30 }));

            info.StopScheduler();
            info.CalendarAppInfo = null;
            info.CalendarSchedulers.Add(new AppScheduler { AllDay = true });
            // Once the scheduler is stopped, a newly added all-day entry is not picked.
            Assert.Null(info.CalendarAppInfo);
        }

        [Fact]
        public void PlaylistCountdownRunsOnlyWhileThePlaylistRuns()
        {
            // The countdown range below shows the interval is counted in minutes: 2 gives 120
            // seconds.
            var info = new ScreenInfo1 { PlaylistInterval = 2 };
            // No countdown exists before the scheduler starts.
            Assert.Null(info.GetSchedulerCountDown());
            info.StartScheduler();
            // The lower bound of 119 seconds allows for up to a second passing since the start.
            Assert.InRange(info.GetSchedulerCountDown().Value, TimeSpan.FromSeconds(119), TimeSpan.FromMinutes(2));
            Assert.False(info.IsCalendarSchedulerRunning());
            // Unchecking the playlist on a running scheduler moves it to calendar mode, so the
            // countdown disappears and the calendar scheduler reports running.
            info.PlaylistChecked = false;
            Assert.Null(info.GetSchedulerCountDown());
            Assert.True(info.IsCalendarSchedulerRunning());
            info.StopScheduler();
            // Stopping ends both modes.
            Assert.False(info.IsSchedulerRunning());
            Assert.False(info.IsCalendarSchedulerRunning());
        }

        [Fact]
        public void SettingsDialogAddsEntriesByItsRulesAndOnlySaveWritesThem()
        {
            // The shared screen info for index 1; the dialog writes here on save, so the finally
            // block resets it.
            var info = ScreenManager.ScreenInfoList[1];
            using (var dialog = new SchedulerSettingsForm(1))
            {
                dialog.Show();
                Field<RadioButton>(dialog, "rbSelectedDays").Checked = true;
                // The selected-days rule with no day checked shows the missing-day message, which
                // Answering closes and returns, and adds no entry.
                string shown = Answering(() => Field<Button>(dialog, "btnAddTask").PerformClick());
                Assert.Contains(Dictionary.Instance.YouNeedToSelectDayMsg, shown);
                Assert.Empty(Field<ListBox>(dialog, "lstTasks").Items);
                Field<RadioButton>(dialog, "rbEveryDay").Checked = true;
                Field<RadioButton>(dialog, "rbUseCalendar").Checked = true;
                Field<Button>(dialog, "btnAddTask").PerformClick();
                // Cancel discards everything: no entry is saved and PlaylistChecked stays true
                // although the calendar option was chosen.
                Field<Button>(dialog, "btnCancel").PerformClick();
            }
            Assert.Empty(info.CalendarSchedulers);
            Assert.True(info.PlaylistChecked);

            try
            {
                using (var dialog = new SchedulerSettingsForm(1))
                {
                    dialog.Show();
                    Field<RadioButton>(dialog, "rbSelectedDays").Checked = true;
                    // Items 1 and 3 are Monday and Wednesday, as the entry text and day flags
                    // below confirm.
                    Field<CheckedListBox>(dialog, "clbDays").SetItemChecked(1, true);
                    Field<CheckedListBox>(dialog, "clbDays").SetItemChecked(3, true);
                    Field<RadioButton>(dialog, "rbSpecificTime").Checked = true;
                    Field<DateTimePicker>(dialog, "dtpStartTime").Value = DateTime.Today.AddHours(8).AddMinutes(5);
                    Field<DateTimePicker>(dialog, "dtpEndTime").Value = DateTime.Today.AddHours(17).AddMinutes(30);
                    Field<Button>(dialog, "btnAddTask").PerformClick();
                    Field<RadioButton>(dialog, "rbDateRange").Checked = true;
                    Field<Button>(dialog, "btnAddTask").PerformClick();
                    var list = Field<ListBox>(dialog, "lstTasks");
                    // Entry text is the chosen day names joined by ", ", then the window as HH:mm
                    // - HH:mm.
                    Assert.Equal(Dictionary.Instance.MondayTxt + ", " + Dictionary.Instance.WednesdayTxt + ": 08:05 - 17:30", list.Items[0]);
                    list.SelectedIndex = 1;
                    // Deletes the second, date-range entry so only the weekday entry is saved.
                    Field<Button>(dialog, "btnDelete").PerformClick();
                    Field<NumericUpDown>(dialog, "numInterval").Value = 7;
                    // Save closes with DialogResult.OK and writes both the entries and the
                    // interval.
                    Field<Button>(dialog, "btnSaveAndClose").PerformClick();
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
                var entry = Assert.Single(info.CalendarSchedulers);
                Assert.Equal(SchedulerTypes.WeekDays, entry.SchedulerType);
                Assert.Equal(new[] { false, true, false, true, false, false, false },
                    new[] { entry.Sunday, entry.Monday, entry.Tuesday, entry.Wednesday, entry.Thursday, entry.Friday, entry.Saturday });
                Assert.Equal(new[] { 8, 5, 17, 30 }, new[] { entry.StartH, entry.StartM, entry.EndH, entry.EndM });
                Assert.True(entry.SpecificTime && !entry.AllDay);
                Assert.Equal(7, info.PlaylistInterval);
            }
            finally
            {
                // Restores the shared entry, with the interval set back to 5, whatever the
                // assertions did.
                info.CalendarSchedulers = new List<AppScheduler>();
                info.PlaylistInterval = 5;
            }
        }
    }
}
