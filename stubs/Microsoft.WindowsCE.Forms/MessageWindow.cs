// Stand-in for Microsoft.WindowsCE.Forms.MessageWindow and Message of the .NET Compact Framework
// (not available on the desktop or Mono): a hidden window, built over NativeWindow, whose messages
// reach the overridable WndProc(ref Message) of the CE class.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public IntPtr HWnd;
        public int Msg;
        public IntPtr WParam;
        public IntPtr LParam;
        public IntPtr Result;
    }

    public class MessageWindow : NativeWindow
    {
        private System.Windows.Forms.Message current;

        public MessageWindow()
        {
            CreateHandle(new CreateParams { Caption = "" });
        }

        public IntPtr Hwnd => Handle;

        /// <summary>Default processing of the message being handled.</summary>
        protected virtual void WndProc(ref Message m)
        {
            DefWndProc(ref current);
            m.Result = current.Result;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            current = m;
            Message msg = new Message { HWnd = m.HWnd, Msg = m.Msg, WParam = m.WParam, LParam = m.LParam };
            WndProc(ref msg);
            m.Result = msg.Result;
        }
    }
}
