/*
 * Builds a window with one tile per screen that ScreenManager lists, plus a licence message, Play
 * and Stop buttons and a label toggle. It serves as every tile's event handler through
 * ScreenControlContainerEvents, and each handler prints its call to the console before doing the
 * host's part. The tiles list is the state they share: selection is read from each tile's
 * IsSelected, and a screen index is mapped back to its tile by Tile and to its ScreenInfo1 record
 * through ScreenManager.GetScreenInfo. Play, Stop, the playlist choice and identify act on the
 * currently selected screens only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LicenseManagerLib;
using ManagerAndControl;
using MAWDictionary;
using SALogic;
using ScreenControl;

namespace MonitorsExample
{
    /// <summary>
    /// One tile per screen. As the tiles' host it prints every call they make and does the
    /// host's part: selection, the connect window, renaming, background image, playlist or
    /// calendar choice, identify, and play / stop of the selected screens' schedulers.
    /// </summary>
    public class MainForm : Form, ScreenControlContainerEvents
    {
        /// <summary>
        /// Tiles in creation order; a tile's position here sets its horizontal placement, and both
        /// Tile and Selected search this list.
        /// </summary>
        private readonly List<ScreenControlContainer> tiles = new List<ScreenControlContainer>();

        public MainForm()
        {
            Text = "Screens";
            // Each screen gets a 200-pixel column plus a 40-pixel margin; with three screens the
            // form is 3 × 200 + 40 = 640 pixels wide.
            Size = new Size(200 * ScreenManager.ScreenInfoList.Count + 40, 320);
            Controls.Add(new Label { Text = ClientProperties.GetLicenseMessage(), Location = new Point(10, 10), AutoSize = true });
            var play = new Button { Text = Dictionary.Instance.PlayTxt, Location = new Point(10, 240) };
            var stop = new Button { Text = Dictionary.Instance.StopTxt, Location = new Point(100, 240) };
            var labels = new CheckBox { Text = Dictionary.Instance.ShowHideLabels, Location = new Point(190, 240), Checked = true, AutoSize = true };
            // Play and Stop act on the ScreenInfo1 records of the selected tiles, so with nothing
            // selected they only print.
            play.Click += (s, e) => { Print("Play"); Selected().ForEach(i => i.StartScheduler()); };
            stop.Click += (s, e) => { Print("Stop"); Selected().ForEach(i => i.StopScheduler()); };
            // The toggle applies to every tile, selected or not, following the checkbox's new
            // state.
            labels.CheckedChanged += (s, e) => tiles.ForEach(t => { if (labels.Checked) t.ShowLabel(); else t.HideLabel(); });
            Controls.AddRange(new Control[] { play, stop, labels });

            foreach (ScreenInfo1 info in ScreenManager.ScreenInfoList)
            {
                // The form is passed to the constructor and, on the next line, also set as
                // ScrnCtrlContEvents, so the tile's calls reach the handlers below.
                var tile = new ScreenControlContainer(info.WindowsScreenIndex, info.Name, info.IsPrimaryScreen, 165, 116, this, ClientRectangle, Color.LightGreen);
                tile.ScrnCtrlContEvents = this;
                // Read before Add, tiles.Count is this tile's zero-based position: the second tile
                // sits at x = 10 + 200 × 1 = 210.
                tile.Location = new Point(10 + 200 * tiles.Count, 80);
                tiles.Add(tile);
                Controls.Add(tile);
            }
        }

        private static void Print(string call)
        {
            Console.WriteLine(call);
        }

        private ScreenControlContainer Tile(int screenIndex)
        {
            // First throws InvalidOperationException when no tile has that index, so callers must
            // pass the index of a tile created in the constructor.
            return tiles.First(t => t.ScreenControl.ScreenIndex == screenIndex);
        }

        private List<ScreenInfo1> Selected()
        {
            // Returns the selected screens' records in tile order; an empty list when nothing is
            // selected.
            return tiles.Where(t => t.IsSelected).Select(t => ScreenManager.GetScreenInfo(t.ScreenControl.ScreenIndex)).ToList();
        }

        public void ScreenControlCtrlClick(int screenIndex, bool isCtrlPressed)
        {
            Print($"ScreenControlCtrlClick({screenIndex}, {isCtrlPressed})");
            // A plain click clears the selection on every tile, both its IsSelected flag and its
            // look; with Ctrl held the current selection is kept. In both cases the clicked tile
            // then gets ScreenSelected.
            if (!isCtrlPressed)
            {
                foreach (var other in tiles)
                {
                    other.IsSelected = false;
                    other.UnselectScreen();
                }
            }
            Tile(screenIndex).ScreenSelected();
        }

        public void SelectAll()
        {
            Print("SelectAll()");
            tiles.ForEach(t => t.ScreenSelected());
        }

        public void ScreenControlCtrlMouseDoubleClick(int screenIndex)
        {
            Print($"ScreenControlCtrlMouseDoubleClick({screenIndex})");
            // Opens a separate, non-modal 640 × 480 window holding a ScreenControlCtrl for this
            // screen; IsControlInput is set only after the control has been placed in the window.
            var window = new Form { Text = Dictionary.Instance.ConnectTxt + " " + screenIndex, ClientSize = new Size(640, 480) };
            var preview = new ScreenControlCtrl { ScreenIndex = screenIndex, MyParentForm = window, Size = new Size(640, 480), IsUpdateScreen = true };
            window.Controls.Add(preview);
            preview.IsControlInput = true;
            window.Show();
        }

        public void RenameDisplay(int screenIndex)
        {
            Print($"RenameDisplay({screenIndex})");
            ScreenInfo1 info = ScreenManager.GetScreenInfo(screenIndex);
            string name = Microsoft.VisualBasic.Interaction.InputBox(Dictionary.Instance.EnterNewNameForTxt + " " + screenIndex, Dictionary.Instance.RenameDisplayTxt, info.Name);
            // InputBox returns an empty string when cancelled, so cancelling or clearing the box
            // leaves the name as it was.
            if (name.Length > 0)
            {
                info.Name = name;
                // The record and the tile's text box are both updated so the displayed name
                // matches the stored one.
                Tile(screenIndex).ScreenNameTextBox.Text = name;
            }
        }

        public void SetBackgroundImage(int screenIndex)
        {
            Print($"SetBackgroundImage({screenIndex})");
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
            {
                // A cancelled dialog changes nothing.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                ScreenInfo1 info = ScreenManager.GetScreenInfo(screenIndex);
                info.BackgroundImage = dialog.FileName;
                info.DisplayBackgroundImage = true;
                // The record goes to SetBackgroundScreen by ref after both the file name and the
                // display flag are set on it.
                ScreenManager.SetBackgroundScreen(ref info);
            }
        }

        public void SetScreenControlSchedulerSettings(bool playlist, bool multiSelect)
        {
            Print($"SetScreenControlSchedulerSettings({playlist}, {multiSelect})");
            // Sets PlaylistChecked on each selected screen's record.
            Selected().ForEach(i => i.PlaylistChecked = playlist);
        }

        public void StartStopIndetifySelectedScreens(bool multiSelect)
        {
            Print($"StartStopIndetifySelectedScreens({multiSelect})");
            foreach (ScreenInfo1 info in Selected())
            {
                // Each selected screen is toggled on its own: an open splash is closed, a closed
                // one is shown, and SplashIsOpen is flipped to match, so screens in mixed states
                // each switch.
                if (info.SplashIsOpen)
                    info.KillSplashNameId();
                else
                    info.ShowSplashNameId();
                info.SplashIsOpen = !info.SplashIsOpen;
            }
        }

        /// <summary>
        /// These calls only print.
        /// </summary>
        public void ScreenDisconnected(int screenIndex) => Print($"ScreenDisconnected({screenIndex})");
        public void SaveLayoutPos(bool save) => Print($"SaveLayoutPos({save})");
        public void ShowProperties(int screenIndex) => Print($"ShowProperties({screenIndex})");
        public void RefreshMonitorsMessage() => Print("RefreshMonitorsMessage()");
        public void UpdatePlayStopSelectedForm() => Print("UpdatePlayStopSelectedForm()");
    }
}
