/*
 * Shows one monitor as a live thumbnail with its name label and a small status strip underneath,
 * and turns mouse and keyboard input on it into calls on the host through ScrnCtrlContEvents.
 * Mouse events from the thumbnail, the name label, the panel and both layout tables all feed the
 * same few routines: MouseDown_1, MouseMove_1 and MouseUp_1 drag the container, and
 * MouseDoubleClick_1 connects. Left clicks update a selection count, and right clicks open the
 * context menu. The Ctrl and A key flags, the selection count and the multi-select flag are
 * static, so every container on the form reads and writes the same values. The thumbnail control
 * reports back through the ScreenControlEvents interface, and ScreenManager supplies each screen's
 * settings. A one-second timer reads the screen's scheduler state and shows either calendar text
 * or a countdown in the status strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using log4net;
using SALogic;
using MAWDictionary;

namespace ManagerAndControl
{
    public partial class ScreenControlContainer : UserControl, ScreenControl.ScreenControlEvents
    {
        /// <summary>
        /// Update interval handed to the thumbnail control in the constructor; it replaces the 1000
        /// that the designer sets.
        /// </summary>
        private const int smallScreenUpdateScreenInterval = 5000;

        /// <summary>
        /// Logger named after the declaring class; timer1_Tick uses it for missing screens and
        /// negative countdowns.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These four are static, so a Ctrl press seen by one container counts for every container,
        /// and the selection count covers all screens on the form, not just this one.
        /// </summary>
        private static bool ctrl_Presssed = false;
        private static bool a_Presssed = false;
        private static bool isMultiSelect = false;
        /// <summary>
        /// Starts at 1 because a plain click always leaves exactly one screen selected;
        /// setNumberOfSelectedScreens never lets it drop below 1.
        /// </summary>
        private static int numOfSelectedScreens=1;

        /// <summary>
        /// The button of the last release; MouseDoubleClick_1 connects only when it was the left
        /// button.
        /// </summary>
        private MouseButtons lastButtonUp;
        private bool isLeftMouseClicked;
        /// <summary>
        /// Grab point of a drag, in the coordinates of the control that raised MouseDown.
        /// </summary>
        private Point lastLocation;
        /// <summary>
        /// Both heights are captured once in the constructor, so HideLabel and ShowLabel can switch
        /// between them without measuring again.
        /// </summary>
        private int lablHeight;
        private int originalHeight;

        /// <summary>
        /// Set by ScreenSelected and cleared by UnselectScreen; setNumberOfSelectedScreens and
        /// onMouseClick read it to decide whether a click adds or removes this screen.
        /// </summary>
        public bool IsSelected { get; set; }

        public bool StandsForPrimaryScreen { get; set; }
        public ScreenControlContainerEvents ScrnCtrlContEvents { get; set; }
        
        /// <summary>
        /// Callback from the thumbnail control through ScreenControlEvents; it passes the index on
        /// to the host only when a host is attached.
        /// </summary>
        public void ScreenDisconnected(int screenIndex)
        {
            if (ScrnCtrlContEvents != null)
                ScrnCtrlContEvents.ScreenDisconnected(screenIndex);
        }
        
        /// <summary>
        /// Gives callers the inner thumbnail control so they can reach its screen index and update
        /// settings directly.
        /// </summary>
        public ScreenControl.ScreenControlCtrl ScreenControl
        {
            get { return my2ScreenControlCtrl; }
        }

        /// <summary>
        /// Returns the same label as labl2ScreenName; the setter ignores its value, so assigning
        /// this property changes nothing.
        /// </summary>
        public Label ScreenNameTextBox
        {
            get
            {
                return labl2ScreenName;
            }
            set
            {
               
            }
        }

        /// <summary>
        /// Moves all height to the thumbnail row and shrinks the container by the label height
        /// stored at construction.
        /// </summary>
        public void HideLabel()
        {
            tableWithLableAndUserConrol.RowStyles[0].Height = 100;
            tableWithLableAndUserConrol.RowStyles[1].Height = 0;

            this.Height = originalHeight - lablHeight;
        }

        /// <summary>
        /// Restores the designer's 80/20 row split and the full height computed in the constructor.
        /// </summary>
        public void ShowLabel()
        {
            tableWithLableAndUserConrol.RowStyles[0].Height = 80;
            tableWithLableAndUserConrol.RowStyles[1].Height = 20;

            this.Height = originalHeight;
        }

        /// <summary>
        /// Sets the thumbnail up from the arguments, sizes the container so the thumbnail keeps the
        /// requested height, and colours the name label.
        /// </summary>
        public ScreenControlContainer(int windowsScreenIndex, string screenName, bool isPrimaryScreen, int width, int height, Form myParentForm, Rectangle myParentClientRectangle, Color ScreenNameTextBoxBackColor)
        {
            InitializeComponent();

            // Registers this container as the thumbnail's event sink, which is how
            // ScreenDisconnected reaches this class.
            my2ScreenControlCtrl.ScreenControlEventsImp = this;

            my2ScreenControlCtrl.MyParentForm = myParentForm;
            my2ScreenControlCtrl.MyParentClientRectangle = myParentClientRectangle;

            my2ScreenControlCtrl.ScreenIndex = windowsScreenIndex;
            my2ScreenControlCtrl.IsControlInput = false;
            // The thumbnail keeps refreshing its picture but does not pass input to the screen
            // (IsControlInput is false).
            my2ScreenControlCtrl.IsUpdateScreen = true;
            my2ScreenControlCtrl.UpdateScreenInterval = smallScreenUpdateScreenInterval;

            labl2ScreenName.Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
            labl2ScreenName.Text = screenName;

            StandsForPrimaryScreen = isPrimaryScreen;

            // Adds the label row in proportion to the thumbnail. For example, with a label height
            // of 27, a top margin of 3 and a thumbnail height of 116, a requested height of 116
            // gives 116 + 116*30/116 = 146. The division is integer, so with a requested height of
            // 90 the extra is 2700/116 = 23, giving 113.
            Size = new System.Drawing.Size(width, height + (height * (labl2ScreenName.Size.Height + labl2ScreenName.Margin.Top))/ my2ScreenControlCtrl.Size.Height);

            // Taken after the resize, so HideLabel subtracts the label height from the height just
            // set.
            lablHeight = labl2ScreenName.Size.Height;
            originalHeight = Height;

            // Replaces the designer's menu texts with the dictionary's strings before the menu is
            // first shown.
            SetLocale();

            //position inside
            panel2.Left = 10;
            // Places the status strip 40 pixels above the name label's top, over the lower part of
            // the thumbnail.
            panel2.Top = this.Top + labl2ScreenName.Top - 40;


            // With colouring enabled the caller's colour is used; otherwise the label turns white
            // only when a name was given, and keeps its designer colour when the name is null.
            if (ScreenManager.GetColorEnableDisable())
            {
                ScreenNameTextBox.BackColor = ScreenNameTextBoxBackColor;
            }
            else {
                if (screenName != null)
                {
                    ScreenNameTextBox.BackColor = System.Drawing.Color.White;
                }
            }

           


        }

        #region Mouse & Key Events

        /// <summary>
        /// Moves the container by the cursor's offset from the grab point. For example, grabbing at
        /// (10,10) and moving to (15,12) shifts the control by (5,2), which puts the cursor back at
        /// (10,10) relative to the control.
        /// </summary>
        void MouseMove_1(object sender, MouseEventArgs e)
        {
            if (isLeftMouseClicked)
            {
                int diffX;
                int diffY;

                // Coordinates from e are relative to the control that raised the event, so the
                // offset works for the thumbnail, the label and the panels alike.
                diffX = e.X - lastLocation.X;
                diffY = e.Y - lastLocation.Y;

                this.Left += diffX;
                this.Top += diffY;

                //reset the position
                lastLocation.X = e.X - diffX;
                // e minus the offset equals the old grab point, so the anchor stays where the drag
                // began while the control follows the cursor.
                lastLocation.Y = e.Y - diffY;
            }

        }


        /// <summary>
        /// Ends any drag and remembers the button for the double-click check. It asks the host to
        /// save the layout on every release, even when nothing moved.
        /// </summary>
        void MouseUp_1(object sender, MouseEventArgs e)
        {
            lastButtonUp = e.Button;
            isLeftMouseClicked = false;

            if (ScrnCtrlContEvents != null)
                ScrnCtrlContEvents.SaveLayoutPos(true);
        }

        /// <summary>
        /// Any button starts a drag, not just the left one, despite the flag's name.
        /// </summary>
        void MouseDown_1(object sender, MouseEventArgs e)
        {
            isLeftMouseClicked = true;

            lastLocation.X = e.X;
            lastLocation.Y = e.Y;
        }



        /// <summary>
        /// Tracks Ctrl in the shared flag so a later click knows it is a Ctrl-click. Ctrl+A asks
        /// the host to select all screens.
        /// </summary>
        void KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                ctrl_Presssed = true;
                // Returns early so the Ctrl key itself is never tested as A.
                return;
            }

            if (e.KeyCode == Keys.A)
            {
                a_Presssed = true;
                if (ctrl_Presssed )
                {
                    this.ScrnCtrlContEvents.SelectAll();

                }
            }
        }
        /// <summary>
        /// Lets the host set the shared key flags directly, for example when the key press was
        /// caught by another control.
        /// </summary>
        public static void KeyDownEv()
        {
            ctrl_Presssed = true;
            a_Presssed = true;
        }

        /// <summary>
        /// Releasing any key clears both shared flags, not just the key that was released.
        /// </summary>
        void KeyUp_1(object sender, KeyEventArgs e)
        {
            KeyUpEv();
        }
        public static void KeyUpEv()
        {
            ctrl_Presssed = false;
            a_Presssed = false;
        }
        #endregion

        #region Handles Medthod

        private void my2ScreenControlCtrl_MouseMove_1(object sender, MouseEventArgs e)
        {
            MouseMove_1(sender, e);
        }

        private void my2ScreenControlCtrl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True only when the shared count is above 1, for example after one Ctrl-click added a
        /// second screen.
        /// </summary>
        private Boolean isMultiSelectedScreens()
        {
            bool multiSelect = false;
            if (numOfSelectedScreens > 1)
                multiSelect = true;
            else
                multiSelect = false;
            return multiSelect;
        }

        /// <summary>
        /// Works out the shared count before the host is told about the click, so IsSelected still
        /// holds this screen's state from before the click. For example, from 1, a Ctrl-click on an
        /// unselected screen gives 2; a Ctrl-click on a selected one gives 1 again; a plain click
        /// resets the count to 1.
        /// </summary>
        private void setNumberOfSelectedScreens() {
            //ctrl && select
            if (ctrl_Presssed && !IsSelected)
            {
                numOfSelectedScreens++;
            }
            //ctrl && unselect
            else if (ctrl_Presssed && IsSelected)
            {
                // Keeps the count at 1 or more even when Ctrl-clicks and deselections get out of
                // step.
                if (numOfSelectedScreens > 1)
                {
                    numOfSelectedScreens--;
                }
            }
            else
                numOfSelectedScreens = 1;
        }
        
        /// <summary>
        /// Every part's Click event ends here and does nothing; selection happens in the MouseClick
        /// handlers, which also know which button was pressed.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Thumbnail, label, panel and both tables all route their double clicks here.
        /// </summary>
        void MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            if (lastButtonUp == MouseButtons.Left)
            {
                Connect();
            }

        }

        private void my2ScreenControlCtrl_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            MouseDoubleClick_1(sender, e);
        }

        /// <summary>
        /// Tells the host which screen to open, then marks this container selected and focused so
        /// keys reach it.
        /// </summary>
        private void Connect()
        {
            if (ScrnCtrlContEvents != null)
                ScrnCtrlContEvents.ScreenControlCtrlMouseDoubleClick(my2ScreenControlCtrl.ScreenIndex);
            ScreenSelected();
        }

        private void my2ScreenControlCtrl_MouseUp_1(object sender, MouseEventArgs e)
        {
            MouseUp_1(sender, e);
        }

        private void my2ScreenControlCtrl_MouseDown_1(object sender, MouseEventArgs e)
        {
            MouseDown_1(sender, e);
        }



        /// <summary>
        /// Shows selection with a SteelBlue name and border. Focus is needed so the KeyDown and
        /// KeyUp handlers receive Ctrl and A.
        /// </summary>
        public void ScreenSelected()
        {
            IsSelected = true;
            labl2ScreenName.ForeColor = Color.SteelBlue;
            ScreenNameTextBox.ForeColor = Color.SteelBlue;
            mainTableLayoutPanel.BackColor = Color.SteelBlue;

            this.Focus();
        }

        /// <summary>
        /// Same as the other overload, but it also writes the shared multi-select flag, which the
        /// menus read to disable per-screen items.
        /// </summary>
        public void ScreenSelected(bool isMultiSelected)
        {
            isMultiSelect = isMultiSelected;
            
            IsSelected = true;
            labl2ScreenName.ForeColor = Color.SteelBlue;
            ScreenNameTextBox.ForeColor = Color.SteelBlue;
            mainTableLayoutPanel.BackColor = Color.SteelBlue;

            this.Focus();
        }

        /// <summary>
        /// Only the name's colour and the border are reset; the shared selection count is left
        /// unchanged.
        /// </summary>
        public void UnselectScreen()
        {
            IsSelected = false;
            ScreenNameTextBox.ForeColor = Color.Black;
            mainTableLayoutPanel.BackColor = Color.Gray;
        }

        private void my2ScreenControlCtrl_Click_1(object sender, EventArgs e)
        {
            OnClick(sender, e);
        }

        private void labl2ScreenName_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The context menu's Connect item works like a left double click.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Connect();
        }

        private void renameDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ScrnCtrlContEvents != null)
                ScrnCtrlContEvents.RenameDisplay(my2ScreenControlCtrl.ScreenIndex);
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ScrnCtrlContEvents != null)
                ScrnCtrlContEvents.ShowProperties(my2ScreenControlCtrl.ScreenIndex);
        }

        private void my2ScreenControlCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDown_1(sender, e);
        }

        private void my2ScreenControlCtrl_KeyUp(object sender, KeyEventArgs e)
        {
            KeyUp_1(sender, e);
        }

        private void labl2ScreenName_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDown_1(sender, e);
        }

        private void labl2ScreenName_MouseMove(object sender, MouseEventArgs e)
        {
            MouseMove_1(sender, e);
        }

        private void labl2ScreenName_MouseUp(object sender, MouseEventArgs e)
        {
            MouseUp_1(sender, e);
        }


        private void mainTableLayoutPanel_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDown_1(sender, e);
        }

        private void mainTableLayoutPanel_MouseMove(object sender, MouseEventArgs e)
        {
            MouseMove_1(sender, e);
        }

        private void mainTableLayoutPanel_MouseUp(object sender, MouseEventArgs e)
        {
            MouseUp_1(sender, e);
        }

        private void labl2ScreenName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MouseDoubleClick_1(sender, e);
        }

        private void mainTableLayoutPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MouseDoubleClick_1(sender, e);
        }

        /// <summary>
        /// Enables Or Disables the option to set background image for the selected screen
        /// </summary>
        public void setBackgroundImageEnabledOrDisabled() {
            int screenIndex = my2ScreenControlCtrl.ScreenIndex;
            ScreenInfo1 screenInfo = ScreenManager.GetScreenInfo(screenIndex);
            if (Screen.AllScreens[screenIndex].Primary) {
                setBackgroundImageToolStripMenuItem.Enabled = false;
            }
            else {
                if (string.IsNullOrEmpty(screenInfo.Name)) {
                    setBackgroundImageToolStripMenuItem.Enabled = false;
                }
                else {
                    setBackgroundImageToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The scheduler menu needs named screen settings, just as the background image menu does.
        /// </summary>
        public void setSchedulerMenuEnabledOrDisabled()
        {
            int screenIndex = my2ScreenControlCtrl.ScreenIndex;
            ScreenInfo1 screenInfo = ScreenManager.GetScreenInfo(screenIndex);
            if (string.IsNullOrEmpty(screenInfo.Name))
            {
                menuScheduler.Enabled = false;
            }
            else
            {
                menuScheduler.Enabled = true;
            }
        }

        private void mainTableLayoutPanel_Click(object sender, EventArgs e)
        {
            OnClick(sender, e);
        }

        /// <summary>
        /// The host chooses and applies the image; this only passes the screen index.
        /// </summary>
        private void setBackgroundImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (ScrnCtrlContEvents != null)
            {
                ScrnCtrlContEvents.SetBackgroundImage(my2ScreenControlCtrl.ScreenIndex);
            }
        }

        /// <summary>
        /// Syncs the checkbox with the stored setting each time the submenu is hovered. It sets
        /// Checked only when it differs, so no change event is raised without a reason.
        /// </summary>
        private void setBackgroundImageToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            ScreenInfo1 screenInfo = ScreenManager.GetScreenInfo(my2ScreenControlCtrl.ScreenIndex);
            if (!string.IsNullOrEmpty(screenInfo.BackgroundImage))
            {
                enableBackgroundImageToolStripMenuItem.Enabled = true;
                if (enableBackgroundImageToolStripMenuItem.Checked != screenInfo.DisplayBackgroundImage)
                {
                    enableBackgroundImageToolStripMenuItem.Checked = screenInfo.DisplayBackgroundImage;
                }
            }
            else {
                enableBackgroundImageToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Writes only when the box and the stored value differ, so the sync done on hover does not
        /// write the setting back. Any failure, such as screen settings that can no longer be read,
        /// becomes a request to refresh the monitors.
        /// </summary>
        private void enableBackgroundImageToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ScreenInfo1 screenInfo = ScreenManager.GetScreenInfo(my2ScreenControlCtrl.ScreenIndex);
                if (screenInfo.DisplayBackgroundImage != enableBackgroundImageToolStripMenuItem.Checked)
                {
                    screenInfo.DisplayBackgroundImage = enableBackgroundImageToolStripMenuItem.Checked;
                    ScreenManager.SetBackgroundScreen(ref screenInfo);
                }
                
            }
            catch (Exception ex)
            {
                RefreshMonitorsMessage();
            }
            
        }

        /// <summary>
        /// A left click updates the shared count and tells the host, passing whether Ctrl is held
        /// so it can add to the selection or replace it. Other buttons open the context menu. The
        /// main table's MouseClick is wired here as well.
        /// </summary>
        private void my2ScreenControlCtrl_MouseClick(object sender, MouseEventArgs e) {
            int screenIndex = my2ScreenControlCtrl.ScreenIndex;
            if (e.Button == MouseButtons.Left)
            {
                setNumberOfSelectedScreens();
                isMultiSelect = isMultiSelectedScreens();
                if (ScrnCtrlContEvents != null)
                {

                    ScrnCtrlContEvents.ScreenControlCtrlClick(screenIndex,ctrl_Presssed );
                }
            }
            else {
                onMouseClick();
            }
        }

        /// <summary>
        /// Opens the context menu for a non-left click. It first makes sure this screen is part of
        /// the selection, then enables the items that suit single or multiple selection.
        /// </summary>
        private void onMouseClick() {
            int screenIndex = my2ScreenControlCtrl.ScreenIndex;
            // A screen index past the current monitor count means a monitor went away, so the host
            // is asked to refresh instead of showing a menu.
            if (Screen.AllScreens.Length <= screenIndex)
            {
                RefreshMonitorsMessage();
            }
            else
            {
                // If it is not selected, then select it
                if (isMultiSelect && !IsSelected)
                {
                    numOfSelectedScreens++;
                    if (ScrnCtrlContEvents != null)
                    {
                        ScrnCtrlContEvents.ScreenControlCtrlClick(screenIndex, true);
                    }
                }
                // If it is selected, then leave it as is
                else if (!isMultiSelect || !IsSelected)
                {
                    if (ScrnCtrlContEvents != null)
                    {
                        ScrnCtrlContEvents.ScreenControlCtrlClick(screenIndex, false);
                    }
                }
            
                ScreenManager.GetScreenInfo(screenIndex);
                var p = Control.MousePosition;
                // The menu opens at the cursor's screen position; its items are enabled and
                // disabled right after, while it is shown.
                this.contextMenuStrip1.Show(p);
                setBackgroundImageEnabledOrDisabled();
                setSchedulerMenuEnabledOrDisabled();

                // Connect, Rename, Properties and Background act on one screen, so they are
                // disabled while several screens are selected.
                if (isMultiSelect)
                {
                    this.connectToolStripMenuItem.Enabled = false;
                    this.renameDisplayToolStripMenuItem.Enabled = false;
                    this.propertiesToolStripMenuItem.Enabled = false;
                    this.setBackgroundImageToolStripMenuItem.Enabled = false;
                }
                else {
                    this.connectToolStripMenuItem.Enabled = true;
                    this.renameDisplayToolStripMenuItem.Enabled = true;
                    this.propertiesToolStripMenuItem.Enabled = true;
                    // Called again because the multi-select branch may have disabled the
                    // background item the last time the menu was shown.
                    setBackgroundImageEnabledOrDisabled();
                }
            }
        }

        public void RefreshMonitorsMessage()
        {
            if (ScrnCtrlContEvents != null)
            {
                ScrnCtrlContEvents.RefreshMonitorsMessage();
            }
        }

        /// <summary>
        /// Same logic as my2ScreenControlCtrl_MouseClick, for clicks on the name label; a change to
        /// one copy must be made in all four.
        /// </summary>
        private void labl2ScreenName_MouseClick(object sender, MouseEventArgs e) {

            int screenIndex = my2ScreenControlCtrl.ScreenIndex;
            if (e.Button == MouseButtons.Left)
            {
                setNumberOfSelectedScreens();
                isMultiSelect = isMultiSelectedScreens();
                if (ScrnCtrlContEvents != null)
                {
                    ScrnCtrlContEvents.ScreenControlCtrlClick(screenIndex, ctrl_Presssed);
                }
            }
            else
            {
                onMouseClick();
            }
        }

        /// <summary>
        /// Applies the dictionary's strings to the menu items. Being public, it can be run again to
        /// reapply them. The identify-screen items keep their designer texts.
        /// </summary>
        public void SetLocale() {
            this.connectToolStripMenuItem.Text = Dictionary.Instance.ConnectTxt;
            this.renameDisplayToolStripMenuItem.Text = Dictionary.Instance.RenameDisplayTxt;
            this.setBackgroundImageToolStripMenuItem.Text = Dictionary.Instance.BackgroundImageTxt;
            this.setBackgroundImageToolStripMenuItem1.Text = Dictionary.Instance.SetBackgroundImageTxt;
            this.enableBackgroundImageToolStripMenuItem.Text = Dictionary.Instance.EnableBackgroundImageTxt;
            this.propertiesToolStripMenuItem.Text = Dictionary.Instance.PropertiesTxt;
            this.menuScheduler.Text = Dictionary.Instance.SchedulerTxt;
            calendarToolStripMenuItem.Text = Dictionary.Instance.SchedulerSettings;
            this.enablePlaylistToolStripMenuItem.Text = Dictionary.Instance.EnablePlaylistTxt;
            this.enableCalendarToolStripMenuItem.Text = Dictionary.Instance.EnableCalendarTxt;
            this.startStopIdentifyScreensToolStripMenuItem.Text = Dictionary.Instance.StartStopIdentifyallScreens;
        }
        #endregion

        

        

        private void tableWithLableAndUserConrol_Click(object sender, EventArgs e)
        {
            OnClick(sender, e);
        }

        /// <summary>
        /// Same click logic as my2ScreenControlCtrl_MouseClick, for the inner table.
        /// </summary>
        private void tableWithLableAndUserConrol_MouseClick(object sender, MouseEventArgs e)
        {
            int screenIndex = my2ScreenControlCtrl.ScreenIndex;
            if (e.Button == MouseButtons.Left)
            {
                setNumberOfSelectedScreens();
                isMultiSelect = isMultiSelectedScreens();
                if (ScrnCtrlContEvents != null)
                {

                    ScrnCtrlContEvents.ScreenControlCtrlClick(screenIndex, ctrl_Presssed );
                }
            }
            else
            {
                onMouseClick();
            }
        }

        private void tableWithLableAndUserConrol_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MouseDoubleClick_1(sender,e);
        }

        private void tableWithLableAndUserConrol_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDown_1(sender,e);
        }

        private void tableWithLableAndUserConrol_MouseMove(object sender, MouseEventArgs e)
        {
            MouseMove_1(sender, e);
        }

        private void tableWithLableAndUserConrol_MouseUp(object sender, MouseEventArgs e)
        {
            MouseUp_1(sender, e);
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            OnClick(sender, e);
        }

        /// <summary>
        /// Same click logic as my2ScreenControlCtrl_MouseClick, for the panel holding the
        /// thumbnail.
        /// </summary>
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            int screenIndex = my2ScreenControlCtrl.ScreenIndex;
            if (e.Button == MouseButtons.Left)
            {
                setNumberOfSelectedScreens();
                isMultiSelect = isMultiSelectedScreens();
                if (ScrnCtrlContEvents != null)
                {

                    ScrnCtrlContEvents.ScreenControlCtrlClick(screenIndex,ctrl_Presssed );
                }
            }
            else
            {
                onMouseClick();
            }
        }

        private void panel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MouseDoubleClick_1(sender, e);
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDown_1(sender, e);
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            MouseMove_1(sender, e);
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            MouseUp_1(sender, e);
        }

        /// <summary>
        /// With several screens selected, both checks are cleared because they may differ per
        /// screen. With one screen, exactly one mode is checked: playlist when PlaylistChecked is
        /// set, calendar otherwise.
        /// </summary>
        private void updatePlaylistAndCalendarToolStripMenu()
        {
            if (isMultiSelect)
            {
                this.enableCalendarToolStripMenuItem.Checked = false;
                this.enablePlaylistToolStripMenuItem.Checked = false;
            }
            else
            {
                this.calendarToolStripMenuItem.Visible = true;
                ScreenInfo1 screenInfo = ScreenManager.GetScreenInfo(my2ScreenControlCtrl.ScreenIndex);
                if (!screenInfo.PlaylistChecked)
                {
                    this.enableCalendarToolStripMenuItem.Checked = true;
                    this.enablePlaylistToolStripMenuItem.Checked = false;
                }
                else
                {
                    this.enablePlaylistToolStripMenuItem.Checked = true;
                    this.enableCalendarToolStripMenuItem.Checked = false;
                }
            }

        }

        /// <summary>
        /// Refreshes the checks on hover so the submenu shows the stored mode when it opens.
        /// </summary>
        private void menuScheduler_MouseHover(object sender, EventArgs e)
        {
            updatePlaylistAndCalendarToolStripMenu();
        }

        private void calendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // The form gets the index that ScreenManager.FindRelevantIndexInScreenInfoList
                // returns for this screen. ShowDialog blocks until the form closes, and then the
                // form is disposed.
                SchedulerSettingsForm schedulerForm = new SchedulerSettingsForm(ScreenManager.FindRelevantIndexInScreenInfoList(my2ScreenControlCtrl.ScreenIndex));
                schedulerForm.ShowDialog();
                schedulerForm.Dispose();

                // After the dialog closes, the host updates its play and stop controls and the
                // menu checks are read again, since the settings may have changed.
                ScrnCtrlContEvents.UpdatePlayStopSelectedForm();
                updatePlaylistAndCalendarToolStripMenu();
           
        }

        /// <summary>
        /// CheckOnClick has already toggled Checked by the time Click is raised, so the value read
        /// here is the new state.
        /// </summary>
        private void enablePlaylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool scheduler = enablePlaylistToolStripMenuItem.Checked;
            if (!isMultiSelect)
            {
                // For one screen the two items work like radio buttons: checking playlist clears
                // calendar. Unchecking the active item checks it again, so one mode always stays
                // chosen.
                if (scheduler)
                {
                    enableCalendarToolStripMenuItem.Checked = false;
                    this.ScrnCtrlContEvents.SetScreenControlSchedulerSettings(scheduler,isMultiSelect);

                }
                else
                    enablePlaylistToolStripMenuItem.Checked = true;
                ScrnCtrlContEvents.UpdatePlayStopSelectedForm();
            }
            else
            {
                // With several screens selected, the toggled state goes straight to the host,
                // which applies it to every selected screen.
                this.ScrnCtrlContEvents.SetScreenControlSchedulerSettings(scheduler,isMultiSelect);
            }
        }

        /// <summary>
        /// Mirror of the playlist handler. Choosing calendar is sent as false for the playlist
        /// setting, which is what switches the screen to calendar mode.
        /// </summary>
        private void enableCalendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool scheduler = enableCalendarToolStripMenuItem.Checked;
            if (!isMultiSelect)
            {
                if (scheduler)
                {
                    enablePlaylistToolStripMenuItem.Checked = false;
                    this.ScrnCtrlContEvents.SetScreenControlSchedulerSettings(false, isMultiSelect);
                    
                }
                else {
                    enableCalendarToolStripMenuItem.Checked = true;
                }
                ScrnCtrlContEvents.UpdatePlayStopSelectedForm();
            }
            else
            {
                this.ScrnCtrlContEvents.SetScreenControlSchedulerSettings(false, isMultiSelect);
            }
        }


        /// <summary>
        /// Collects the names of screens whose scheduler is running, joined with " , " (for example
        /// "A , B"). It asks Yes/No before going on; it returns true when nothing is running or the
        /// user answers Yes.
        /// </summary>
        private bool continueToGroups()
        {
            string names = "";
            foreach (ScreenInfo1 s in ScreenManager.ScreenInfoList)
            {
                if (s.IsSchedulerRunning())
                {
                    if (names == "")
                    {
                        names = s.Name;
                    }
                    else
                    {
                        names += " , " + s.Name;
                    }
                }
            }
            if (names != "")
            {
                string txt1 = Dictionary.Instance.StopSchedulerAndContinueToGroupsMsg;
                string txt2 = Dictionary.Instance.YouWillNeedActivateThemAgainMsg;
                if (MessageBox.Show(txt1 + "\n" + names + "\n" + txt2, "", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.Yes)
                {
                    return true;
                }
                else
                {

                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// Builds the status text for a calendar entry, days then times, such as "Mon, Wed: 08:00 -
        /// 17:30" for Monday and Wednesday from 8:00 to 17:30, given those day texts. The ", "
        /// separator is added only after something is already written.
        /// </summary>
        private string getCalendarAppTitle(AppScheduler appScheduler)
        {
            StringBuilder s = new StringBuilder();
            if (appScheduler.SchedulerType == SchedulerTypes.EveryDay)
            {
                s.Append(Dictionary.Instance.EveryDayTxt);
            }
            else if (appScheduler.SchedulerType == SchedulerTypes.WeekDays)
            {
                if (appScheduler.Sunday)
                {
                    s.Append(Dictionary.Instance.SunTxt);
                }

                if (appScheduler.Monday)
                {
                    if (s.Length != 0)
                    {
                        s.Append(", ");
                    }

                    s.Append(Dictionary.Instance.MonTxt);
                }

                if (appScheduler.Tuesday)
                {
                    if (s.Length != 0)
                    {
                        s.Append(", ");
                    }

                    s.Append(Dictionary.Instance.TueTxt);
                }

                if (appScheduler.Wednesday)
                {
                    if (s.Length != 0)
                    {
                        s.Append(", ");
                    }

                    s.Append(Dictionary.Instance.WedTxt);
                }

                if (appScheduler.Thursday)
                {
                    if (s.Length != 0)
                    {
                        s.Append(", ");
                    }

                    s.Append(Dictionary.Instance.ThuTxt);
                }

                if (appScheduler.Friday)
                {
                    if (s.Length != 0)
                    {
                        s.Append(", ");
                    }

                    s.Append(Dictionary.Instance.FriTxt);
                }

                if (appScheduler.Saturday)
                {
                    if (s.Length != 0)
                    {
                        s.Append(", ");
                    }

                    s.Append(Dictionary.Instance.SatTxt);
                }
            }
            else if (appScheduler.SchedulerType == SchedulerTypes.Dates)
            {
                // Format "d" is the current culture's short date, so the range reads differently
                // on different machines.
                s.Append(appScheduler.StartDate.ToString("d"));
                s.Append(" - ");
                s.Append(appScheduler.EndDate.ToString("d"));
            }

            // The colon is always added, so an entry that is neither all day nor tied to a
            // specific time ends with ": ".
            s.Append(": ");

            if (appScheduler.AllDay)
            {
                s.Append(Dictionary.Instance.AllDayTxt);
            }
            else if (appScheduler.SpecificTime)
            {
                // Hours and minutes are zero-padded to two digits, so 8 and 5 become "08:05".
                string txtStartTime = appScheduler.StartH.ToString("00") + ":" + appScheduler.StartM.ToString("00");
                string txtEndTime = appScheduler.EndH.ToString("00") + ":" + appScheduler.EndM.ToString("00");
                s.Append(txtStartTime);
                s.Append(" - ");
                s.Append(txtEndTime);
            }

            return s.ToString();
        }
        /// <summary>
        /// Runs every second to refresh the status strip. A running calendar shows its entry, a
        /// countdown shows the time left, and otherwise the strip is hidden.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int screenIndex = my2ScreenControlCtrl.ScreenIndex;
            // Looks the screen up by its Windows index with FirstOrDefault, so a missing screen
            // gives null here and is handled below.
            ScreenInfo1 screenInfo = ScreenManager.ScreenInfoList.FirstOrDefault(s => s.WindowsScreenIndex == screenIndex);
             // Records whether the strip was showing before this tick, so hiding it repaints only
             // when something actually disappears.
             Boolean itemNeedRefresh = panel2.Visible;  
             if (screenInfo == null)
            {
                log.Info("Screen was disconnected or not found while timer ticks");
                timer1.Tag = null;
                panel2.Visible = false;

                if (itemNeedRefresh)
                    panel2.Refresh();

                return;
            }
            
            if (screenInfo.IsCalendarSchedulerRunning())
            {
                pictureBox1.Image = Properties.Resources.Custom_Icon_Design_Pretty_Office_7_Calendar;

                panel2.Visible = true;

                if (screenInfo.CalendarAppInfo != null)
                {
                    lblTimeLeft.Text = getCalendarAppTitle(screenInfo.CalendarAppInfo);
                }
                else
                {
                    lblTimeLeft.Text = Dictionary.Instance.NoSchedule;
                }

                // Leaves room for the 18-pixel icon and padding to the left of the label; a label
                // 121 wide gives a strip 156 wide.
                panel2.Width = lblTimeLeft.Width + 35;

                panel2.Refresh();
            }                                                           
            else
            {
                // Outside calendar mode the stored calendar entry is cleared, and the timer's Tag
                // holds the boxed countdown for this tick.
                screenInfo.CalendarAppInfo = null;
                timer1.Tag = screenInfo?.GetSchedulerCountDown();
                if (timer1.Tag != null)
                {
                    pictureBox1.Image = Properties.Resources.PLAY;

                    TimeSpan existingTimeLeft = (TimeSpan)timer1.Tag;

                    // A negative countdown is logged only when its seconds part is a multiple of
                    // ten, so a countdown that keeps running while negative logs about once every
                    // ten ticks.
                    if (existingTimeLeft < TimeSpan.Zero && existingTimeLeft.Seconds % 10 == 0)
                    {
                        log.ErrorFormat("Negative timer! Seconds: {0}. ScreenManager.LockChromeOperations = {1}.",  existingTimeLeft.Seconds, ScreenManager.LockChromeOperations);
                    }
                    panel2.Visible = true;
                    lblTimeLeft.Text = $"{Dictionary.Instance.TimeLeft}: {existingTimeLeft}";
                    panel2.Width = lblTimeLeft.Width + 35;
                    panel2.Refresh();
                }
                
                else
                {
                    // With no countdown the strip is hidden and the Tag reset, so earlier text is
                    // not left visible.
                    timer1.Tag = null;
                    
                    panel2.Visible = false;

                    if (itemNeedRefresh)
                        panel2.Refresh();
                }
            }
        }

        private void my2ScreenControlCtrl_Load_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The primary screen is refused. For other screens the splash is shown and the menu swaps
        /// to the stop item so the next click can close the splash.
        /// </summary>
        private void IdentifyscreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScreenInfo1 screenInfo = ScreenManager.GetScreenInfo(my2ScreenControlCtrl.ScreenIndex);
            if (screenInfo.IsPrimaryScreen)
            {
                MessageBox.Show("Cannot show Identify screen of main screen.");
            }
            else
            {
                screenInfo.ShowSplashNameId();
                screenInfo.SplashIsOpen = true;
                this.IdentifyscreenToolStripMenuItem.Visible = false;
                this.StopIdentifyscreenToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// Clears the flag before closing the splash and puts the identify item back.
        /// </summary>
        private void StopIdentifyscreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScreenInfo1 screenInfo = ScreenManager.GetScreenInfo(my2ScreenControlCtrl.ScreenIndex);
            screenInfo.SplashIsOpen = false;
            screenInfo.KillSplashNameId();
            this.IdentifyscreenToolStripMenuItem.Visible = true;
            this.StopIdentifyscreenToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// The host decides which screens to toggle; the shared multi-select flag tells it whether
        /// this is one screen or many.
        /// </summary>
        private void startStopIdentifyScreensToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ScrnCtrlContEvents.StartStopIndetifySelectedScreens(isMultiSelect);
        }
    }
}
