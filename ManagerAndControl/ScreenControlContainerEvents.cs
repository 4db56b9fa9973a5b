/*
 * Declares the callbacks a screen tile raises on the program hosting it and holds no state. Some
 * callbacks take the screenIndex of the tile concerned; others carry flags, such as whether Ctrl
 * is held or several tiles are selected.
 */
namespace ManagerAndControl
{
    /// <summary>
    /// What a screen tile asks of the program that hosts it.
    /// </summary>
    public interface ScreenControlContainerEvents
    {
        void ScreenDisconnected(int screenIndex);
        void SaveLayoutPos(bool save);
        void SelectAll();
        void ScreenControlCtrlMouseDoubleClick(int screenIndex);
        void RenameDisplay(int screenIndex);
        void ShowProperties(int screenIndex);
        void SetBackgroundImage(int screenIndex);
        void ScreenControlCtrlClick(int screenIndex, bool isCtrlPressed);
        void RefreshMonitorsMessage();
        void UpdatePlayStopSelectedForm();
        void SetScreenControlSchedulerSettings(bool playlist, bool multiSelect);
        void StartStopIndetifySelectedScreens(bool multiSelect);
    }
}
