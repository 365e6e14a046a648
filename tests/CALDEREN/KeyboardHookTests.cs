using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CALDEREN.Enums;
using CALDEREN.Themes;
using CALDEREN.Utility;
using Xunit;

namespace Tests.CALDEREN
{
    // The Expert views' hot keys (Ctrl+0..9 presets, Ctrl+arrows jog) rest on KeyboardHook and on
    // ActiveWindowTitle naming the program's window.
    public class KeyboardHookTests
    {
        [Fact]
        public void Ctrl_digit_typed_in_the_program_window_reaches_the_handler_and_not_the_text_box()
        {
            using (Form form = new Form() { Text = Theme.ProgrammTitle })
            using (TextBox box = new TextBox())
            using (KeyboardHook hook = new KeyboardHook())
            {
                form.Controls.Add(box);
                Keys pressed = Keys.None;
                E_MODIFIER_KEYS modifier = E_MODIFIER_KEYS.None;
                string title = null;
                // The title is taken inside the handler so it names the window that was active
                // when the key arrived.
                hook.KeyPressed += (s, e) => { pressed = e.Key; modifier = e.Modifier; title = new FunctionUtilitys().ActiveWindowTitle(); };
                // Only Ctrl+3 is registered, and the plain 7 must pass through, so the box ends up
                // with "7" and no "3".
                hook.RegisterHotKey(E_MODIFIER_KEYS.Control, Keys.D3);

                form.Shown += (s, e) =>
                {
                    box.Focus();
                    XKeys keys = new XKeys(form.Handle);
                    // Control_L is pressed first and released last, with ControlMask in the state
                    // while it is held, as a typed Ctrl+3 would arrive.
                    keys.Send(XKeys.Control_L, 0, true);
                    keys.Send('3', XKeys.ControlMask, true);
                    keys.Send('3', XKeys.ControlMask, false);
                    keys.Send(XKeys.Control_L, XKeys.ControlMask, false);
                    keys.Send('7', 0, true);
                    keys.Send('7', 0, false);
                    // Closes once the typed keys have arrived (at most 10 s on a loaded machine).
                    DateTime until = DateTime.Now.AddSeconds(10);
                    Timer timer = new Timer() { Interval = 100 };
                    // The 7 is sent last, so text in the box means the earlier keys have been
                    // handled too.
                    timer.Tick += (t, a) => { if (box.Text.Length > 0 || DateTime.Now > until) { timer.Stop(); form.Close(); } };
                    timer.Start();
                };
                // Through the message loop of the program, which runs the message filters.
                Application.Run(form);

                Assert.Equal(Keys.D3, pressed);
                Assert.Equal(E_MODIFIER_KEYS.Control, modifier);
                Assert.Equal(Theme.ProgrammTitle, title);
                Assert.Equal("7", box.Text);
            }
        }

        // Key events sent to a window of the X server the test runs on, as typed keys arrive.
        internal class XKeys
        {
            public const int Control_L = 0xFFE3;
            public const uint ControlMask = 4;

            /// <summary>
            /// Field order and sizes follow Xlib's XKeyEvent. The IntPtr fields stand for C long,
            /// XID and Time values, which are pointer-sized on 64-bit Linux.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private struct XKeyEvent
            {
                public int type; public IntPtr serial; public int send_event; public IntPtr display;
                public IntPtr window; public IntPtr root; public IntPtr subwindow; public IntPtr time;
                public int x, y, x_root, y_root; public uint state; public uint keycode; public int same_screen;
            }
            [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11.so.6")] private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
            [DllImport("libX11.so.6")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XKeyEvent e);
            [DllImport("libX11.so.6")] private static extern int XFlush(IntPtr display);

            private readonly IntPtr display = XOpenDisplay(IntPtr.Zero);
            private readonly IntPtr window;

            public XKeys(IntPtr window)
            {
                this.window = window;
            }

            public void Send(int keysym, uint state, bool press)
            {
                // In X11, event type 2 is KeyPress and 3 is KeyRelease.
                XKeyEvent e = new XKeyEvent()
                {
                    type = press ? 2 : 3, display = display, window = window, root = XDefaultRootWindow(display),
                    state = state, keycode = XKeysymToKeycode(display, (IntPtr)keysym), same_screen = 1
                };
                // Mask 1 is KeyPressMask and 2 is KeyReleaseMask.
                XSendEvent(display, window, true, (IntPtr)(press ? 1 : 2), ref e);
                // Xlib buffers requests; without the flush the events may not reach the server
                // before the timer closes the form.
                XFlush(display);
            }
        }
    }
}
