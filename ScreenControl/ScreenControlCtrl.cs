/*
 * Shows a live, scaled copy of one monitor, chosen by ScreenIndex, and while control input is on
 * lets the mouse cross from the control onto that monitor and back. A draw timer and the Paint
 * event each start a worker thread that marshals back with Invoke to stretch-copy the monitor's
 * pixels into the control and overlay the cursor. A separate control timer samples the cursor,
 * works out which monitor hosts the parent form, and hands bounds tests to controlHandling, which
 * either moves the cursor onto the mirrored monitor or returns it over the control through
 * moveMouseBack. The fields isInitiatedWithinScreen and isMouseWithinScreen are shared between the
 * input path and the drawing path. Whenever ScreenIndex is not below the current screen count, the
 * code stops and raises ScreenDisconnected.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Windows;
using System.Threading;
using System.Collections.Generic;

namespace ScreenControl
{
    public class ScreenControlCtrl : UserControl
    {
        /// <summary>
        /// Set on the worker thread before Invoke and cleared at the end of the invoked drawing. A
        /// draw request that arrives while it is set returns at once, so overlapping ticks are
        /// dropped instead of queued.
        /// </summary>
        private bool drawingScreen;

        /// <summary>
        /// drawScreen overlays the cursor only when CURSORINFO.flags equals this value exactly.
        /// </summary>
        private const int CURSOR_SHOWING = 0x1;
        /// <summary>
        /// Only the constructor sets this false and only ScreenDisconnected sets it true, so the
        /// disconnect event fires at most once per instance.
        /// </summary>
        private bool disconnectedReported;
        /// <summary>
        /// Sequential layout matching the Win32 cursor structure; cbSize must hold the structure's
        /// size before GetCursorInfo is called.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CURSORINFO
        {
            public Int32 cbSize;
            public Int32 flags;
            public IntPtr hCursor;
            public POINTAPI ptScreenPos;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINTAPI
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// GetIconInfo creates the two bitmaps named here, and the caller has to delete them;
        /// drawScreen does so with DeleteObject.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ICONINFO
        {
            public bool fIcon;
            public Int32 xHotspot;
            public Int32 yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorInfo(out CURSORINFO pci);

        [DllImport("user32.dll")]
        private static extern bool DrawIcon(IntPtr hDC, int X, int Y, IntPtr hIcon);

        /// <summary>
        /// Returns a separate icon handle, which drawScreen releases with DestroyIcon after
        /// drawing.
        /// </summary>
        [DllImport("user32.dll")]
        unsafe public static extern IntPtr CopyIcon(IntPtr hIcon);

        [DllImport("user32.dll")]
        unsafe public static extern bool GetIconInfo(IntPtr hIcon, out ICONINFO piconinfo);

        /// <summary>
        /// With IntPtr.Zero this returns a device context for the whole virtual screen; every
        /// handle obtained here is paired with ReleaseDC.
        /// </summary>
        [DllImport("User32.dll")]
        unsafe public static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("User32.dll")]
        unsafe public static extern int ReleaseDC(IntPtr hwnd, IntPtr dc);

        [DllImport("User32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Only STRETCH_HALFTONE is used; it averages source pixels, which gives a smoother image
        /// when a large monitor is shrunk into the control.
        /// </summary>
        private enum StretchBltMode : int
        {
            STRETCH_ANDSCANS = 1,
            STRETCH_ORSCANS = 2,
            STRETCH_DELETESCANS = 3,
            STRETCH_HALFTONE = 4,
        }

        [DllImport("gdi32.dll")]
        private static extern int SetStretchBltMode(IntPtr hdc, StretchBltMode iStretchMode);

        /// <summary>
        /// Only SRCCOPY is used, which copies source pixels to the destination unchanged.
        /// </summary>
        private enum TernaryRasterOperations : uint
        {
            SRCCOPY = 0x00CC0020,
            SRCPAINT = 0x00EE0086,
            SRCAND = 0x008800C6,
            SRCINVERT = 0x00660046,
            SRCERASE = 0x00440328,
            NOTSRCCOPY = 0x00330008,
            NOTSRCERASE = 0x001100A6,
            MERGECOPY = 0x00C000CA,
            MERGEPAINT = 0x00BB0226,
            PATCOPY = 0x00F00021,
            PATPAINT = 0x00FB0A09,
            PATINVERT = 0x005A0049,
            DSTINVERT = 0x00550009,
            BLACKNESS = 0x00000042,
            WHITENESS = 0x00FF0062,
            CAPTUREBLT = 0x40000000
        }

        [DllImport("gdi32.dll")]
        private static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int nHeightDest, IntPtr hdcSrc, int nXOriginSrc,
            int nYOriginSrc, int nWidthSrc, int nHeightSrc, TernaryRasterOperations dwRop);

        /// <summary>
        /// When this is null, ScreenDisconnected neither logs nor sets disconnectedReported, so a
        /// receiver attached later still gets the first notification.
        /// </summary>
        public ScreenControlEvents ScreenControlEventsImp { get; set; }

        private System.Windows.Forms.Timer drawTimer;
        private System.Windows.Forms.Timer controlTimer;

        /// <summary>
        /// True after the cursor has been moved from the control onto the mirrored monitor;
        /// moveMouseBack clears it.
        /// </summary>
        private bool isInitiatedWithinScreen;
        /// <summary>
        /// Edge-inclusive test of the cursor against the mirrored monitor; drawScreen draws the
        /// cursor only when this and isInitiatedWithinScreen are both true.
        /// </summary>
        private bool isMouseWithinScreen;

        /// <summary>
        /// The control's client area in screen coordinates, refreshed on every control tick while
        /// input is on, and used by both cursor mappings.
        /// </summary>
        private Rectangle controlBounds;

        /// <summary>
        /// Index into Screen.AllScreens; each method that indexes with it first checks it against
        /// the current screen count.
        /// </summary>
        private int screenIndex;

        public int ScreenIndex
        {
            get { return screenIndex; }
            set { screenIndex = value; }
        }
        /// <summary>
        /// In milliseconds; read at Load and again on every draw tick, so a change applies from the
        /// tick after the next.
        /// </summary>
        private int updateScreenInterval = 1000;
        public int UpdateScreenInterval
        {
            get { return updateScreenInterval; }
            set { updateScreenInterval = value; }
        }

        private bool isControlInput;
        public bool IsControlInput
        {
            get { return isControlInput; }
            // Turning input off calls ReturnMouseToScreen, which brings a cursor that was moved
            // onto the mirrored monitor back over the control. Internal code writes the field
            // directly to avoid that side effect.
            set
            {
                isControlInput = value;
                if (!isControlInput)
                {
                    ReturnMouseToScreen();
                }
            }
        }

        /// <summary>
        /// Gates both the Paint handler and the draw timer; while false the control keeps its last
        /// drawn image.
        /// </summary>
        public bool IsUpdateScreen
        {
            get { return isUpdateScreen; }
            set { isUpdateScreen = value; }
        }
        private bool isUpdateScreen;

        /// <summary>
        /// controlTimer_Tick reads this form's WindowState with no null check, so it must be set
        /// before IsControlInput is turned on.
        /// </summary>
        public System.Windows.Forms.Form MyParentForm { get; set; }

        public System.Drawing.Rectangle MyParentClientRectangle { get; set; }

        public ScreenControlCtrl()
        {
            InitializeComponent();
            disconnectedReported = false;
        }

        /// <summary>
        /// Logs and notifies the receiver, then sets the flag so later calls do nothing.
        /// </summary>
        private void ScreenDisconnected()
        {
            if (ScreenControlEventsImp != null && !disconnectedReported)
            {
                log.InfoFormat("Screen Disconnected, screenIndex: {0}",screenIndex);
                disconnectedReported = true;
                ScreenControlEventsImp.ScreenDisconnected(screenIndex);
            }
        }

        /// <summary>
        /// At design time nothing is started. If the monitor is missing, the method returns before
        /// creating the timers or hooking Resize, so the control neither draws nor handles input.
        /// </summary>
        private void ScreenControlCtrl_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (Screen.AllScreens.Length <= screenIndex)
                {
                    ScreenDisconnected();
                    return;
                }
                try
                {
                    // Keeps the monitor's aspect ratio: width 320 on a 1920x1080 monitor gives 320
                    // * 1080 / 1920 = 180.
                    int height = (this.ClientSize.Width * Screen.AllScreens[screenIndex].Bounds.Height) / Screen.AllScreens[screenIndex].Bounds.Width;
                    this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, height);

                    drawTimer = new System.Windows.Forms.Timer();
                    drawTimer.Tick += new EventHandler(drawTimer_Tick);
                    drawTimer.Interval = updateScreenInterval;
                    drawTimer.Start();

                    controlTimer = new System.Windows.Forms.Timer();
                    controlTimer.Tick += new EventHandler(controlTimer_Tick);
                    // Runs as often as the Windows Forms timer allows, so cursor movements are
                    // seen almost at once.
                    controlTimer.Interval = 1;
                    controlTimer.Start();

                    this.Resize += new EventHandler(ScreenControlCtrl_Resize);
                }
                catch (Exception)
                { }
            }
        }

        void ScreenControlCtrl_Resize(object sender, EventArgs e)
        {
            if (Screen.AllScreens.Length <= screenIndex)
            {
                ScreenDisconnected();
                return;
            }
            // The aspect is set once per width: a parent that docks this control sets the height
            // back, and setting it again on every such resize never ends under Mono.
            if (this.ClientSize.Width == aspectWidth)
                return;
            // Recorded before the size is set, so the Resize raised by setting ClientSize returns
            // early. The field starts at 0, so the first resize with a real width always adjusts
            // the height.
            aspectWidth = this.ClientSize.Width;
            try
            {
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, (this.ClientSize.Width * Screen.AllScreens[screenIndex].Bounds.Height) / Screen.AllScreens[screenIndex].Bounds.Width);
            }
            catch (Exception)
            { }

        }

        private int aspectWidth;

        /// <summary>
        /// The Paint graphics are not used; drawing runs on a new thread that marshals back through
        /// Invoke, and drawingScreen collapses repeated paints.
        /// </summary>
        private void ScreenControlCtrl_Paint(object sender, PaintEventArgs e)
        {
            if (isUpdateScreen)
            {
                System.Threading.Thread thd = new System.Threading.Thread(
                () =>
                {
                    drawScreen();
                });
                thd.Start();
            }
        }

        void drawTimer_Tick(object sender, EventArgs e)
        {
            // Re-reads the interval on each tick so that UpdateScreenInterval changes take effect.
            drawTimer.Interval = updateScreenInterval;
            if (isUpdateScreen)
            {
                System.Threading.Thread thd = new System.Threading.Thread(
                () =>
                {
                    drawScreen();
                });
                thd.Start();
            }
        }

        void controlTimer_Tick(object sender, System.EventArgs e)
        {
            if (isControlInput)
            {
                Screen myScreen = Screen.FromControl(this.Parent);
                for (int i = 0; i < Screen.AllScreens.Length; i++)
                {
                    for (int j = i + 1; j < Screen.AllScreens.Length; j++)
                    {
                        // Screens are matched by DeviceName below, so duplicate names would make
                        // that match ambiguous; such a layout raises an exception instead.
                        if (Screen.AllScreens[i].DeviceName == Screen.AllScreens[j].DeviceName)
                        {
                            throw new Exception(MAWDictionary.Dictionary.Instance.DuplicateDeviceNameMsg);
                        }
                    }
                }
                // Ends as the index of the last screen whose name matches the parent's screen, or
                // -1 if none does.
                int myScreenIndex = -1;
                for (int i = 0; i < Screen.AllScreens.Length; i++)
                {
                    if (Screen.AllScreens[i].DeviceName == myScreen.DeviceName)
                    {
                        myScreenIndex = i;
                    }
                }
                System.Drawing.Point currentMousePositionTmp = Cursor.Position;

                // Strict comparisons mean a cursor on a monitor's left or top pixel counts as
                // outside; with Left 0, X 0 is outside.
                bool mouseWithinApplicationScreen = currentMousePositionTmp.Y > myScreen.Bounds.Top
                    && currentMousePositionTmp.Y < myScreen.Bounds.Bottom
                    && currentMousePositionTmp.X > myScreen.Bounds.Left && currentMousePositionTmp.X < myScreen.Bounds.Right;

                // A minimised parent blocks moving the cursor into the mirrored monitor.
                bool isNotVisible = this.MyParentForm.WindowState == FormWindowState.Minimized;

                controlBounds = this.RectangleToScreen(this.ClientRectangle);
                Rectangle parentBounds = this.RectangleToScreen(this.Parent.ClientRectangle);


                bool mouseWithinControlBounds = currentMousePositionTmp.Y > controlBounds.Top
                    && currentMousePositionTmp.Y < controlBounds.Bottom
                    && currentMousePositionTmp.X > controlBounds.Left && currentMousePositionTmp.X < controlBounds.Right;

                bool mouseWithinParentBounds = currentMousePositionTmp.Y > parentBounds.Top
                    && currentMousePositionTmp.Y < parentBounds.Bottom
                    && currentMousePositionTmp.X > parentBounds.Left && currentMousePositionTmp.X < parentBounds.Right;

                controlHandling(myScreenIndex, ref currentMousePositionTmp, mouseWithinApplicationScreen, isNotVisible, mouseWithinControlBounds, mouseWithinParentBounds);
            }
        }

        /// <summary>
        /// Does nothing when the mirrored monitor is the one hosting the application. Otherwise
        /// there are two cases. If the cursor is on the application's monitor, it is moved into the
        /// mirrored monitor, or returned if a crossing is already active. If it is elsewhere, it is
        /// returned when it reaches the mirrored monitor's edge.
        /// </summary>
        void controlHandling(int applicationScreenId, ref System.Drawing.Point currentMousePosition, bool mouseWithinApplicationScreen, bool isNotVisible, bool mouseWithinControlBounds, bool mouseWithinParentBounds)
        {
            if ((Screen.AllScreens.Length) <= screenIndex)
            {
                ScreenDisconnected();
                return;
            }
            try
            {
                if (screenIndex != applicationScreenId)
                {
                    if (mouseWithinApplicationScreen)
                    {
                        if (!isInitiatedWithinScreen)
                        {
                            if (mouseWithinControlBounds && mouseWithinParentBounds && !isNotVisible)
                            {
                                // Proportional mapping from the control to the monitor. With the
                                // control client area at X 100 to 420 (width 320) and a mirrored
                                // monitor at Left 1920 with width 1920, a cursor at X 260 goes to
                                // 1920 + 1920 * 160 / 320 = 2880.
                                System.Drawing.Point p = new Point(Screen.AllScreens[screenIndex].Bounds.Left + (Screen.AllScreens[screenIndex].Bounds.Width * (currentMousePosition.X - controlBounds.Left) / this.ClientSize.Width),
                                                         Screen.AllScreens[screenIndex].Bounds.Top + (Screen.AllScreens[screenIndex].Bounds.Height * (currentMousePosition.Y - controlBounds.Top) / this.ClientSize.Height));

                                // The field is toggled, not the property, so ReturnMouseToScreen
                                // does not run; input is left on afterward.
                                isControlInput = false;
                                Cursor.Position = p;
                                isControlInput = true;

                                isInitiatedWithinScreen = true;
                            }
                        }
                        else
                        {
                            // A crossing is active but the cursor is back on the application's
                            // monitor, so it is placed over the control and the crossing state is
                            // cleared.
                            moveMouseBack(ref currentMousePosition);
                        }
                    }
                    else
                    {
                        // Right and Bottom lie one past the last pixel, so this inclusive test
                        // also accepts that outer line.
                        isMouseWithinScreen = currentMousePosition.Y >= Screen.AllScreens[screenIndex].Bounds.Top && currentMousePosition.Y <= Screen.AllScreens[screenIndex].Bounds.Bottom
                              && currentMousePosition.X >= Screen.AllScreens[screenIndex].Bounds.Left && currentMousePosition.X <= Screen.AllScreens[screenIndex].Bounds.Right;

                        // Strict interior that excludes the outermost pixel ring. For Left 1920
                        // and Width 1920, X must lie in 1921 to 3838; X 1920, X 3839 and any point
                        // off the monitor count as on the bound.
                        bool isMouseWithin = currentMousePosition.X > Screen.AllScreens[screenIndex].Bounds.Left && currentMousePosition.X < Screen.AllScreens[screenIndex].Bounds.Left + Screen.AllScreens[screenIndex].Bounds.Width - 1
                                          && currentMousePosition.Y > Screen.AllScreens[screenIndex].Bounds.Top && currentMousePosition.Y < Screen.AllScreens[screenIndex].Bounds.Top + Screen.AllScreens[screenIndex].Bounds.Height - 1;

                        bool mouseOnBoundOfOtherScreen = !isMouseWithin;
                        // Reacts only when the edge state flips onto the edge, so the mouse is
                        // moved back once per crossing rather than on every tick.
                        if (m_PrevValueOf_mouseOnBoundOfOtherScreen != mouseOnBoundOfOtherScreen)
                        {
                            if (mouseOnBoundOfOtherScreen)
                                moveMouseBack(ref currentMousePosition);
                            m_PrevValueOf_mouseOnBoundOfOtherScreen = mouseOnBoundOfOtherScreen;
                        }
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Starts false, so the first tick that finds the cursor on or past the edge triggers a
        /// return.
        /// </summary>
        private bool m_PrevValueOf_mouseOnBoundOfOtherScreen = false;

        /// <summary>
        /// Acts only if the cursor is inside the mirrored monitor (edges included) while a crossing
        /// is active; otherwise the cursor is left alone.
        /// </summary>
        private void ReturnMouseToScreen()
        {
            if ((Screen.AllScreens.Length) <= screenIndex)
            {
                ScreenDisconnected();
                return;
            }
            try
            {
                System.Drawing.Point currentMousePosition = Cursor.Position;
                isMouseWithinScreen = currentMousePosition.Y >= Screen.AllScreens[screenIndex].Bounds.Top && currentMousePosition.Y <= Screen.AllScreens[screenIndex].Bounds.Bottom
                          && currentMousePosition.X >= Screen.AllScreens[screenIndex].Bounds.Left && currentMousePosition.X <= Screen.AllScreens[screenIndex].Bounds.Right;

                if (isMouseWithinScreen && isInitiatedWithinScreen)
                {
                    moveMouseBack(ref currentMousePosition);

                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Inverse of the mapping in controlHandling, plus border offsets from the difference
        /// between outer and client sizes.
        /// </summary>
        private void moveMouseBack(ref System.Drawing.Point currentMousePosition)
        {
            try
            {
                // Convert controller input coordinates (within that screen) to the local screen coordinates (captured screen)
                int horizontalBorder = (this.Width - this.ClientSize.Width) / 2;
                // With Width 324 and client width 320, horizontalBorder is 2. With Height 204 and
                // client height 180, verticalBorder is 204 - 180 - 4 = 20, so Y gains 22. A cursor
                // at X 2880 on a monitor at Left 1920, width 1920, with client width 320 and
                // controlBounds.Left 100, lands at 100 + 160 + 2 = 262.
                int verticalBorder = (this.Height - this.ClientSize.Height - 2 * horizontalBorder);
                Point p = new Point(controlBounds.Left + (this.ClientSize.Width * (currentMousePosition.X - Screen.AllScreens[screenIndex].Bounds.Left) / Screen.AllScreens[screenIndex].Bounds.Width) + horizontalBorder,
                                    controlBounds.Top + (this.ClientSize.Height * (currentMousePosition.Y - Screen.AllScreens[screenIndex].Bounds.Top) / Screen.AllScreens[screenIndex].Bounds.Height) + horizontalBorder
                                    + verticalBorder);
                // The previous input setting is restored after the move instead of being forced
                // on, because ReturnMouseToScreen calls this while input is being turned off.
                var savedIsControlInput = isControlInput;

                isControlInput = false;
                Cursor.Position = p;
                isControlInput = savedIsControlInput;
                // Clearing this lets the next entry from the control move the cursor across again,
                // and it stops the cursor overlay in drawScreen.
                isInitiatedWithinScreen = false;
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Runs on a worker thread. The check-and-set of drawingScreen happens here, and Invoke
        /// blocks this thread until the UI thread has finished the frame. When the monitor is
        /// missing, the thread sleeps 100 ms before and after reporting.
        /// </summary>
        void drawScreen()
        {
            if ((Screen.AllScreens.Length) <= screenIndex)
            {
                Thread.Sleep(100);
                ScreenDisconnected();
                Thread.Sleep(100);
                return;
            }
            if (drawingScreen == true)
                return;
            drawingScreen = true;
            this.Invoke(new Action(
                        () =>
                        {
                            try
                            {
                                // The aspect ratio is reapplied on every frame, in case the
                                // monitor's resolution has changed.
                                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, (this.ClientSize.Width * Screen.AllScreens[screenIndex].Bounds.Height) / Screen.AllScreens[screenIndex].Bounds.Width);
                                IntPtr hDest = GetDC(this.Handle);

                                IntPtr hSrce = GetDC(IntPtr.Zero);
                                SetStretchBltMode(hDest, StretchBltMode.STRETCH_HALFTONE);

                                // The source rectangle is the monitor's bounds in virtual-screen
                                // coordinates, so any monitor can be copied from the single
                                // desktop device context.
                                StretchBlt(hDest, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1, hSrce, Screen.AllScreens[screenIndex].Bounds.Left, Screen.AllScreens[screenIndex].Bounds.Top,
                                    Screen.AllScreens[screenIndex].Bounds.Width, Screen.AllScreens[screenIndex].Bounds.Height, TernaryRasterOperations.SRCCOPY);

                                // The screen copy does not include the system cursor, so it is
                                // drawn here only while a crossing is active and the cursor is on
                                // the mirrored monitor.
                                if (isMouseWithinScreen && isInitiatedWithinScreen)
                                {
                                    //Prevent the cursor to multiple appear 
                                    Graphics g = Graphics.FromHdc(hDest);
                                    /* Calculate cursorInfo size */
                                    CURSORINFO cursorInfo = new CURSORINFO();
                                    cursorInfo.cbSize = Marshal.SizeOf(typeof(CURSORINFO));

                                    if (GetCursorInfo(out cursorInfo))
                                    {
                                        if (cursorInfo.flags == CURSOR_SHOWING)
                                        {
                                            IntPtr cursorHandle = CopyIcon(cursorInfo.hCursor);
                                            ICONINFO piconinfo;

                                            // The hotspot offsets are subtracted below so that the
                                            // icon's active point, not its corner, sits at the
                                            // scaled cursor position.
                                            if (GetIconInfo(cursorInfo.hCursor, out piconinfo))
                                            {
                                                int horizontalBorder = (this.Width - this.ClientSize.Width) / 2;
                                                int verticalBorder = (this.Height - this.ClientSize.Height - 2 * horizontalBorder);
                                                // Scales the cursor's offset within the monitor by
                                                // client size over monitor size; for example, X 2880
                                                // on Left 1920, width 1920, client width 320 gives
                                                // 160 minus the hotspot plus the border.
                                                System.Drawing.Point p = new Point((cursorInfo.ptScreenPos.x - Screen.AllScreens[screenIndex].Bounds.Left) * this.ClientSize.Width / Screen.AllScreens[screenIndex].Bounds.Width - piconinfo.xHotspot + horizontalBorder,
                                                                                (cursorInfo.ptScreenPos.y - Screen.AllScreens[screenIndex].Bounds.Top) * this.ClientSize.Height / Screen.AllScreens[screenIndex].Bounds.Height - piconinfo.yHotspot + horizontalBorder + verticalBorder);
                                                /* Draw the mouse cursor and include left and top edges change */
                                                DrawIcon(g.GetHdc(), p.X, p.Y, cursorHandle);
                                                g.ReleaseHdc();
                                                // Deletes the bitmaps created by GetIconInfo.
                                                DeleteObject(piconinfo.hbmMask);
                                                DeleteObject(piconinfo.hbmColor);
                                            }
                                            DestroyIcon(cursorHandle);
                                        }
                                    }
                                    g.Dispose();
                                }

                                // Each DC is released with the same window handle it was obtained
                                // with.
                                ReleaseDC(IntPtr.Zero, hSrce);
                                ReleaseDC(this.Handle, hDest);
                            }
                            catch (Exception) { }
                            // Cleared outside the try, so a failed frame does not block later
                            // draws.
                            drawingScreen = false;
                        }
                        ));
        }

        protected override void Dispose(bool disposing)
        {
            // Goes through the property so a cursor still on the mirrored monitor is returned
            // before the timers are disposed.
            this.IsControlInput = false;
            if (disposing)
            {
                drawTimer?.Dispose();
                controlTimer?.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ScreenControlCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Name = "ScreenControlCtrl";
            this.Load += new System.EventHandler(this.ScreenControlCtrl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScreenControlCtrl_Paint);

            this.ResumeLayout(false);
        }
        /// <summary>
        /// Logger named after the declaring type; only ScreenDisconnected writes to it.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger
          (System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);


        #endregion
    }

    /// <summary>
    /// Implemented by the host and assigned through ScreenControlEventsImp; it is told at most once
    /// per control when the mirrored monitor index no longer exists.
    /// </summary>
    public interface ScreenControlEvents
    {
        void ScreenDisconnected(int screenIndex);
    }
}
