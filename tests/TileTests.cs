/*
 * Tests ScreenControlContainer tiles as a host uses them. Sink stands in for the host interfaces
 * and records each call as a formatted string, so tests compare ordered call lists. The
 * constructor builds one tile per ScreenManager.ScreenInfoList entry, selects tile 0 and clears
 * the record. Dispose resets the shared screen info that ScreenManager keeps between tests. Input
 * reaches the tiles through their On* methods via Raise, private handlers are invoked with Call,
 * and menu items and controls are read by field name. Test parallelization is disabled by the
 * assembly attribute, so no two tests touch this shared state at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ManagerAndControl;
using MAWDictionary;
using SALogic;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    /// <summary>
    /// Plays the hosting program's part: records every call a tile or preview makes.
    /// </summary>
    class Sink : ScreenControlContainerEvents, ScreenControl.ScreenControlEvents
    {
        /// <summary>
        /// Holds calls in the order they arrive; interpolation prints bools as True and False,
        /// which the expected strings rely on.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        void Add(string call) => Calls.Add(call);
        public void ScreenDisconnected(int screenIndex) => Add($"ScreenDisconnected({screenIndex})");
        public void SaveLayoutPos(bool save) => Add($"SaveLayoutPos({save})");
        public void SelectAll() => Add("SelectAll()");
        public void ScreenControlCtrlMouseDoubleClick(int screenIndex) => Add($"ScreenControlCtrlMouseDoubleClick({screenIndex})");
        public void RenameDisplay(int screenIndex) => Add($"RenameDisplay({screenIndex})");
        public void ShowProperties(int screenIndex) => Add($"ShowProperties({screenIndex})");
        public void SetBackgroundImage(int screenIndex) => Add($"SetBackgroundImage({screenIndex})");
        public void ScreenControlCtrlClick(int screenIndex, bool ctrl) => Add($"ScreenControlCtrlClick({screenIndex}, {ctrl})");
        public void RefreshMonitorsMessage() => Add("RefreshMonitorsMessage()");
        public void UpdatePlayStopSelectedForm() => Add("UpdatePlayStopSelectedForm()");
        public void SetScreenControlSchedulerSettings(bool playlist, bool multiSelect) => Add($"SetScreenControlSchedulerSettings({playlist}, {multiSelect})");
        public void StartStopIndetifySelectedScreens(bool multiSelect) => Add($"StartStopIndetifySelectedScreens({multiSelect})");
    }

    /// <summary>
    /// A form with one tile per screen (two under the test command's Xvfb), as a host builds it.
    /// </summary>
    public class TileTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so every test gets its own form, sink and tiles.
        /// </summary>
        readonly Form form = new Form { Size = new Size(600, 300) };
        readonly Sink sink = new Sink();
        readonly List<ScreenControlContainer> tiles = new List<ScreenControlContainer>();
        ScreenInfo1 Second => ScreenManager.ScreenInfoList[1];

        public TileTests()
        {
            // The primary screen is named because the tests expect its name in the text box and
            // its scheduler item enabled.
            ScreenManager.ScreenInfoList[0].Name = "Main";
            foreach (var info in ScreenManager.ScreenInfoList)
            {
                var tile = new ScreenControlContainer(info.WindowsScreenIndex, info.Name, info.IsPrimaryScreen, 165, 116, form, form.ClientRectangle, Color.Red);
                tile.ScrnCtrlContEvents = sink;
                // Tiles sit 200 pixels apart, at 10 and 210, so they do not overlap.
                tile.Left = 10 + 200 * info.WindowsScreenIndex;
                tiles.Add(tile);
                form.Controls.Add(tile);
            }
            form.Show();
            Application.DoEvents();
            ScreenControlContainer.KeyUpEv();
            // Tile 0 starts selected, and the record is then cleared so each test sees only its
            // own calls.
            Click(0, MouseButtons.Left);
            sink.Calls.Clear();
        }

        public void Dispose()
        {
            // ScreenInfoList outlives the test, so the name, background, scheduler mode and
            // entries of every screen are reset.
            foreach (var info in ScreenManager.ScreenInfoList)
            {
                info.StopScheduler();
                info.Name = info.BackgroundImage = null;
                info.DisplayBackgroundImage = false;
                info.PlaylistChecked = true;
                info.CalendarSchedulers = new List<AppScheduler>();
            }
            form.Dispose();
        }

        /// <summary>
        /// A single click at (5, 5) inside the tile's screen control.
        /// </summary>
        void Click(int tile, MouseButtons button) => Raise(tiles[tile].ScreenControl, "OnMouseClick", new MouseEventArgs(button, 1, 5, 5, 0));
        void Key(int tile, string on, Keys key) => Raise(tiles[tile].ScreenControl, on, new KeyEventArgs(key));
        ToolStripMenuItem Item(int tile, string name) => Field<ToolStripMenuItem>(tiles[tile], name);

        static readonly string[] MenuItems = { "connectToolStripMenuItem", "renameDisplayToolStripMenuItem", "setBackgroundImageToolStripMenuItem", "propertiesToolStripMenuItem" };

        /// <summary>
        /// A right click opens the context menu and sets which items are enabled. The menu is then
        /// closed, and Enabled is returned for connect, rename, background, properties and
        /// scheduler, in that order.
        /// </summary>
        bool[] MenuAfterRightClick(int tile)
        {
            Click(tile, MouseButtons.Right);
            Field<ContextMenuStrip>(tiles[tile], "contextMenuStrip1").Close();
            return MenuItems.Concat(new[] { "menuScheduler" }).Select(n => Item(tile, n).Enabled).ToArray();
        }

        [Fact]
        public void TilesOpenWithTheirImagesAndDictionaryTexts()
        {
            var menu = Field<ContextMenuStrip>(tiles[1], "contextMenuStrip1");
            // Items appear in this order; two of the texts are fixed strings rather than
            // dictionary entries.
            Assert.Equal(new[] { Dictionary.Instance.ConnectTxt, Dictionary.Instance.RenameDisplayTxt, Dictionary.Instance.BackgroundImageTxt,
                Dictionary.Instance.SchedulerTxt, "Identify screen", "Stop Identify Screen", Dictionary.Instance.PropertiesTxt, Dictionary.Instance.StartStopIdentifyallScreens },
                menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            // Every menu item carries an image.
            Assert.All(menu.Items.Cast<ToolStripItem>(), i => Assert.NotNull(i.Image));
            Assert.Equal(Dictionary.Instance.EnableCalendarTxt, Item(1, "enableCalendarToolStripMenuItem").Text);
            Assert.Equal("Main", tiles[0].ScreenNameTextBox.Text);
            Assert.Equal(Color.White, tiles[0].ScreenNameTextBox.BackColor);
        }

        [Fact]
        public void ClicksCtrlClicksSelectAllDragAndDoubleClickReachTheHost()
        {
            Click(1, MouseButtons.Left);
            // ControlKey held on tile 1 makes the next click on tile 0 a Ctrl click, recorded with
            // True.
            Key(1, "OnKeyDown", Keys.ControlKey);
            Click(0, MouseButtons.Left);
            Assert.Equal(new[] { "ScreenControlCtrlClick(1, False)", "ScreenControlCtrlClick(0, True)" }, sink.Calls);
            // Two tiles are selected: the items that act on one screen are off.
            Assert.Equal(new[] { false, false, false, false }, MenuAfterRightClick(0).Take(4));
            // A with Ctrl still down asks the host to select all.
            Key(0, "OnKeyDown", Keys.A);
            Assert.Equal("SelectAll()", sink.Calls.Last());
            Key(0, "OnKeyUp", Keys.A);

            // A click without Ctrl brings the selection back to one tile.
            Click(1, MouseButtons.Left);
            Assert.Equal("ScreenControlCtrlClick(1, False)", sink.Calls.Last());
            // The background item (index 2) is dropped because it depends on a named secondary
            // screen; the other three must be on again.
            Assert.Equal(new[] { true, true, true }, MenuAfterRightClick(0).Take(4).Where((e, i) => i != 2));

            sink.Calls.Clear();
            var start = tiles[1].Location;
            // Moving from (5, 5) to (25, 15) with the button down drags the tile by (20, 10).
            Raise(tiles[1].ScreenControl, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Raise(tiles[1].ScreenControl, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 25, 15, 0));
            Assert.Equal(new Point(start.X + 20, start.Y + 10), tiles[1].Location);
            // The record was cleared before the drag, so the release after it must produce
            // SaveLayoutPos(True), followed by the double click.
            Raise(tiles[1].ScreenControl, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Raise(tiles[1].ScreenControl, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Equal(new[] { "SaveLayoutPos(True)", "ScreenControlCtrlMouseDoubleClick(1)" }, sink.Calls);
            Assert.True(tiles[1].IsSelected);
            // A right-button release and double click on tile 0 must not report a double click.
            Raise(tiles[0].ScreenControl, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Raise(tiles[0].ScreenControl, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Right, 2, 5, 5, 0));
            Assert.DoesNotContain("ScreenControlCtrlMouseDoubleClick(0)", sink.Calls);
        }

        [Fact]
        public void BackgroundAndSchedulerMenusNeedANamedSecondaryScreen()
        {
            // Primary: no background image; named, so scheduling is allowed.
            Assert.Equal(new[] { false, true }, MenuAfterRightClick(0).Skip(2).Where((e, i) => i != 1));
            // Unnamed secondary screen: neither.
            Assert.Equal(new[] { false, false }, MenuAfterRightClick(1).Skip(2).Where((e, i) => i != 1));
            // Naming the secondary screen enables both items.
            Second.Name = "Second";
            Assert.Equal(new[] { true, true }, MenuAfterRightClick(1).Skip(2).Where((e, i) => i != 1));
            // Each right click on tile 1 also reports a plain click; there were two.
            Assert.Equal(2, sink.Calls.Count(c => c == "ScreenControlCtrlClick(1, False)"));

            Item(1, "renameDisplayToolStripMenuItem").PerformClick();
            Item(1, "propertiesToolStripMenuItem").PerformClick();
            // A separate item with the 1 suffix, not the submenu read by MenuAfterRightClick.
            Item(1, "setBackgroundImageToolStripMenuItem1").PerformClick();
            Item(1, "startStopIdentifyScreensToolStripMenuItem").PerformClick();
            // Each item forwards to the host with the tile's index; identifying sends False with
            // one tile selected.
            Assert.Equal(new[] { "RenameDisplay(1)", "ShowProperties(1)", "SetBackgroundImage(1)", "StartStopIndetifySelectedScreens(False)" }, sink.Calls.Skip(sink.Calls.Count - 4));
        }

        static Form OpenForm(Func<Form, bool> match) => Application.OpenForms.Cast<Form>().FirstOrDefault(match);

        [Fact]
        public void BackgroundImageWindowAndIdentifySplashShowOnTheirScreen()
        {
            // A throwaway 8x8 PNG under a unique name, deleted in the finally block.
            string image = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (var bitmap = new Bitmap(8, 8)) bitmap.Save(image, ImageFormat.Png);
            try
            {
                Second.Name = "Second";
                Second.BackgroundImage = image;
                var enable = Item(1, "enableBackgroundImageToolStripMenuItem");
                // The hover handler decides whether the enable item is on; with a name and an
                // image it must be.
                Call(tiles[1], "setBackgroundImageToolStripMenuItem_MouseHover", null, EventArgs.Empty);
                Assert.True(enable.Enabled);
                // Checking the item opens a form showing the image stretched over screen 1's
                // bounds; unchecking closes it and clears DisplayBackgroundImage.
                enable.Checked = true;
                var background = OpenForm(f => f.BackgroundImage != null);
                Assert.NotNull(background);
                Assert.Equal(Screen.AllScreens[1].Bounds, background.Bounds);
                Assert.Equal(ImageLayout.Stretch, background.BackgroundImageLayout);
                enable.Checked = false;
                Assert.Null(OpenForm(f => f.BackgroundImage != null));
                Assert.False(Second.DisplayBackgroundImage);
            }
            finally
            {
                File.Delete(image);
            }

            // The identify splash is the top-most form and shows the name, a line break and the
            // screen index.
            Call(tiles[1], "IdentifyscreenToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(Second.SplashIsOpen);
            var splash = OpenForm(f => f.TopMost);
            Assert.Equal("Second" + Environment.NewLine + "1", splash.Controls[0].Text);
            var bounds = Screen.AllScreens[1].Bounds;
            // Centred on the screen, e.g. a 1024-wide screen and a 200-wide splash give Left +
            // 412.
            Assert.Equal(new Point(bounds.Left + (bounds.Width - splash.Width) / 2, bounds.Top + (bounds.Height - splash.Height) / 2), splash.Location);
            Call(tiles[1], "StopIdentifyscreenToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(Second.SplashIsOpen);
            Assert.Null(OpenForm(f => f.TopMost));
        }

        [Fact]
        public void SchedulerSettingsFromTheMenuDriveTheBadge()
        {
            Second.Name = "Second";
            // The menu click opens the settings dialog modally; Answering passes that dialog to
            // the handler, which adds an every-day calendar entry and saves.
            Answering(() => Item(1, "calendarToolStripMenuItem").PerformClick(), dialog =>
            {
                Assert.Equal(Dictionary.Instance.SchedulerSettings, dialog.Text);
                Field<RadioButton>(dialog, "rbUseCalendar").Checked = true;
                Field<Button>(dialog, "btnAddTask").PerformClick();
                Field<Button>(dialog, "btnSaveAndClose").PerformClick();
            });
            // Saving with the calendar option turns the playlist off and updates the host last.
            Assert.False(Second.PlaylistChecked);
            var entry = Assert.Single(Second.CalendarSchedulers);
            Assert.True(entry.SchedulerType == SchedulerTypes.EveryDay && entry.AllDay);
            Assert.Equal("UpdatePlayStopSelectedForm()", sink.Calls.Last());
            Assert.True(Item(1, "enableCalendarToolStripMenuItem").Checked);

            var badge = Field<Panel>(tiles[1], "panel2");
            var icon = Field<PictureBox>(tiles[1], "pictureBox1");
            var label = Field<Label>(tiles[1], "lblTimeLeft");
            // Calls the badge timer handler directly so each check sees a fresh update.
            Action tick = () => Call(tiles[1], "timer1_Tick", null, EventArgs.Empty);
            tick();
            // The badge stays hidden while the scheduler is not started.
            Assert.False(badge.Visible);

            Second.StartScheduler();
            tick();
            Assert.True(badge.Visible);
            // Calendar mode shows a 32x32 icon and the active entry's rule; playlist mode below
            // shows an 18x18 icon.
            Assert.Equal(new Size(32, 32), icon.Image.Size);
            Assert.Equal(Dictionary.Instance.EveryDayTxt + ": " + Dictionary.Instance.AllDayTxt, label.Text);

            Second.CalendarSchedulers.Clear();
            tick();
            // With no entries left, the label falls back to NoSchedule.
            Assert.Equal(Dictionary.Instance.NoSchedule, label.Text);

            Second.PlaylistChecked = true;
            tick();
            Assert.Equal(new Size(18, 18), icon.Image.Size);
            // The label is TimeLeft, two separator characters, then the remaining time, just under
            // five minutes here.
            TimeSpan first = TimeSpan.Parse(label.Text.Substring(Dictionary.Instance.TimeLeft.Length + 2));
            Assert.InRange(first, TimeSpan.FromMinutes(4.9), TimeSpan.FromMinutes(5));
            // Sleeping over a second makes the next reading strictly smaller at one-second
            // resolution.
            Thread.Sleep(1100);
            tick();
            Assert.True(TimeSpan.Parse(label.Text.Substring(Dictionary.Instance.TimeLeft.Length + 2)) < first);

            Second.StopScheduler();
            // Stopping the scheduler hides the badge again.
            tick();
            Assert.False(badge.Visible);
        }

        [Fact]
        public void PlaylistAndCalendarItemsSendTheChoiceToTheHost()
        {
            // The two items exclude each other. Each click reports the playlist choice, with False
            // for the second argument since one tile is selected, and then updates the host.
            Item(1, "enableCalendarToolStripMenuItem").PerformClick();
            Assert.False(Item(1, "enablePlaylistToolStripMenuItem").Checked);
            Item(1, "enablePlaylistToolStripMenuItem").PerformClick();
            Assert.False(Item(1, "enableCalendarToolStripMenuItem").Checked);
            Assert.Equal(new[] { "SetScreenControlSchedulerSettings(False, False)", "UpdatePlayStopSelectedForm()",
                "SetScreenControlSchedulerSettings(True, False)", "UpdatePlayStopSelectedForm()" }, sink.Calls);
        }
    }
}
