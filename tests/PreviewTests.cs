/*
 * Exercises the ScreenControlCtrl preview on a real form. It checks that a missing screen is
 * reported to the events sink exactly once, and that the preview takes the watched screen's
 * aspect. It also checks that control input maps the cursor between the preview and that screen
 * and back, and that disposing the form stops the preview's timers. Private handlers and fields
 * are reached by name through Call and Field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScreenControl;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    public class PreviewTests
    {
        [Fact]
        public void PreviewOfAScreenThatIsGoneReportsItOnce()
        {
            var sink = new Sink();
            // Screen indexes run from 0 to Length - 1, so Length names a screen that does not
            // exist.
            int gone = Screen.AllScreens.Length;
            using (var form = new Form())
            {
                var preview = new ScreenControlCtrl { ScreenIndex = gone, ScreenControlEventsImp = sink, MyParentForm = form };
                form.Controls.Add(preview);
                form.Show();
                Application.DoEvents();
                // The expected list has a single element, so showing the form, pumping messages
                // and switching control input off together must record the disconnect only once.
                preview.IsControlInput = false;
            }
            Assert.Equal(new[] { $"ScreenDisconnected({gone})" }, sink.Calls);
        }

        [Fact]
        public void ControlInputMovesTheCursorOntoTheWatchedScreenAndBack()
        {
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), Size = new Size(400, 320) })
            {
                // Only the width is fixed; the height is expected to follow the watched screen,
                // e.g. a 1024x768 screen gives 320 * 768 / 1024 = 240.
                var preview = new ScreenControlCtrl { ScreenIndex = 1, MyParentForm = form, Size = new Size(320, 100) };
                form.Controls.Add(preview);
                form.Show();
                Application.DoEvents();
                var watched = Screen.AllScreens[1].Bounds;
                // The preview keeps the watched screen's aspect.
                Assert.Equal(320 * watched.Height / watched.Width, preview.ClientSize.Height);

                preview.IsControlInput = true;
                Rectangle r = preview.RectangleToScreen(preview.ClientRectangle);
                // Half the width and a quarter of the height into the preview, in screen
                // coordinates.
                var inPreview = new Point(r.Left + r.Width / 2, r.Top + r.Height / 4);
                Cursor.Position = inPreview;
                // Invoking the tick handler directly makes the cursor mapping happen now rather
                // than on the timer.
                Call(preview, "controlTimer_Tick", null, EventArgs.Empty);
                // Each offset inside the preview is scaled by screen size over preview size with
                // integer division, e.g. 1024 * 160 / 320 = 512 pixels right of watched.Left.
                Assert.Equal(new Point(watched.Left + watched.Width * (r.Width / 2) / r.Width, watched.Top + watched.Height * (r.Height / 4) / r.Height), Cursor.Position);

                // Brought back from the watched screen's edge and sent again, the cursor stays there.
                Point sent = Cursor.Position;
                // A point on the watched screen's left edge is expected to send the cursor back
                // inside the preview rectangle.
                Call(preview, "controlHandling", 0, new Point(watched.Left, sent.Y), false, false, false, false);
                Assert.True(r.Contains(Cursor.Position));
                Cursor.Position = inPreview;
                Call(preview, "controlTimer_Tick", null, EventArgs.Empty);
                // After re-entering through the tick, sending the same point leaves the cursor
                // exactly there.
                Call(preview, "controlHandling", 0, sent, false, false, false, false);
                Assert.Equal(sent, Cursor.Position);

                preview.IsControlInput = false;
                // Ending control input returns the cursor to the preview point it held before the
                // last tick.
                Assert.Equal(inPreview, Cursor.Position);

                // A closed preview stops its timers.
                form.Dispose();
                // Both private timers are read by name; neither may still be enabled after the
                // form is disposed.
                Assert.False(Field<Timer>(preview, "drawTimer").Enabled || Field<Timer>(preview, "controlTimer").Enabled);
            }
        }
    }
}
