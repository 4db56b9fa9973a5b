using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SALogic
{
    /// <summary>
    /// The screens of this machine, one ScreenInfo1 per entry of Screen.AllScreens, and the
    /// background windows shown on them.
    /// </summary>
    public static class ScreenManager
    {
        private static List<ScreenInfo1> screenInfoList;
        private static readonly Dictionary<int, Form> backgrounds = new Dictionary<int, Form>();

        public static bool LockChromeOperations { get; set; }

        public static List<ScreenInfo1> ScreenInfoList
        {
            get
            {
                if (screenInfoList == null)
                {
                    screenInfoList = Screen.AllScreens.Select((s, i) => new ScreenInfo1 { WindowsScreenIndex = i, IsPrimaryScreen = s.Primary }).ToList();
                }
                return screenInfoList;
            }
        }

        /// <summary>
        /// The entry of the screen with this Windows index, or null when there is none.
        /// </summary>
        public static ScreenInfo1 GetScreenInfo(int windowsScreenIndex)
        {
            return ScreenInfoList.FirstOrDefault(s => s.WindowsScreenIndex == windowsScreenIndex);
        }

        /// <summary>
        /// The position in ScreenInfoList of the screen with this Windows index, or -1.
        /// </summary>
        public static int FindRelevantIndexInScreenInfoList(int windowsScreenIndex)
        {
            return ScreenInfoList.FindIndex(s => s.WindowsScreenIndex == windowsScreenIndex);
        }

        public static bool GetColorEnableDisable()
        {
            return Properties.Settings.Default.ColorEnableDisable;
        }

        /// <summary>
        /// Shows the screen's background image stretched over its bounds, behind other windows,
        /// while DisplayBackgroundImage is set and the file exists; closes it otherwise.
        /// </summary>
        public static void SetBackgroundScreen(ref ScreenInfo1 screenInfo)
        {
            Form background;
            if (backgrounds.TryGetValue(screenInfo.WindowsScreenIndex, out background))
            {
                backgrounds.Remove(screenInfo.WindowsScreenIndex);
                background.Close();
            }
            if (!screenInfo.DisplayBackgroundImage || !File.Exists(screenInfo.BackgroundImage))
                return;
            background = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                Bounds = Screen.AllScreens[screenInfo.WindowsScreenIndex].Bounds,
                BackgroundImage = Image.FromFile(screenInfo.BackgroundImage),
                BackgroundImageLayout = ImageLayout.Stretch
            };
            background.Activated += (s, e) => ((Form)s).SendToBack();
            backgrounds[screenInfo.WindowsScreenIndex] = background;
            background.Show();
            background.SendToBack();
        }
    }
}
