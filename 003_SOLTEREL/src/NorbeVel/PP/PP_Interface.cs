/*
 * Connects the application to a peer window, given by its handle, through WM_COPYDATA messages.
 * Each Send method fills the shared m_sendData structure with a command code and an optional
 * unmanaged payload, SendMessageCopyDataStruct marshals and sends it synchronously, and the
 * payload is then freed. Incoming WM_COPYDATA is unpacked in WndProc and raised as a
 * MessageDataFromPP through ReceivedMsg, while activation, focus, enable, close and show messages
 * are forwarded to the main form. A single instance is created through Exemplar(Form, IntPtr),
 * which also sends this window's handle to the peer.
 */
namespace NorbeVel.PP
{
    using SOLTEREL;
    using MotoConnectCSU;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;
    using Message = Microsoft.WindowsCE.Forms.Message;

    public class PP_Interface : MessageWindow
    {
        /// <summary>
        /// Sole instance, set once by the two-argument Exemplar and never cleared, so a second
        /// initialisation always throws.
        /// </summary>
        private static PP_Interface m_exemplar = null;
        [DllImport("coredll.dll")]
        private static extern int SendMessage(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Raised from SendToInputModule for every received WM_COPYDATA; with no subscriber the
        /// data is dropped.
        /// </summary>
        public event ReceivedMsgDelegate ReceivedMsg;

        protected override void WndProc(ref Message msg)
        {
            IntPtr ptr = new IntPtr(0xffff);
            ushort num;
            switch (msg.Msg)
            {
                // WM_COPYDATA (74): the descriptor is copied out of LParam and forwarded, and the
                // result 1 tells the sender the message was handled; the default handler is not
                // called.
                case 74:
                    this.m_recvData = (CopyDataStruct) Marshal.PtrToStructure(msg.LParam, typeof(CopyDataStruct));
                    this.SendToInputModule(this.m_recvData);
                    msg.Result = (IntPtr) 1;
                    return;

                case 6:
                    // WM_ACTIVATE: the low word of WParam is zero on deactivation, so the form is
                    // activated only for non-zero states; e.g. WParam 0x00010002 masks to 2 and
                    // activates.
                    num = (ushort) ((int)msg.WParam & (int)ptr);
                    if (num != 0)
                    {
                        this.m_mainFrame.Activate();
                    }
                    return;

                case 7:
                    this.m_mainFrame.Focus();
                    return;

                // WM_ENABLE: only WParam 1 enables the form; a disable request is consumed without
                // changing it.
                case 10:
                    if (msg.WParam == (IntPtr)1)
                    {
                        this.m_mainFrame.Enabled = true;
                    }
                    return;

                case 0x10:
                    this.m_mainFrame.Close();
                    base.WndProc(ref msg);
                    return;

                // WM_SHOWWINDOW: only WParam 1 shows the form; hide requests are consumed.
                case 0x18:
                    if (msg.WParam == (IntPtr)1)
                    {
                        this.m_mainFrame.Show();
                    }
                    return;
            }
            base.WndProc(ref msg);
        }

        /// <summary>
        /// Only code 0x20001 carries a payload read here: a 32-bit integer at lpData, cut to its
        /// low 16 bits, so 0x00012345 becomes 0x2345 in a one-element array. Any other code is
        /// passed on with only the code set.
        /// </summary>
        private void SendToInputModule(CopyDataStruct data)
        {
            MessageDataFromPP dataOut = new MessageDataFromPP();
            dataOut.code = data.dwData;
            switch (dataOut.code)
            {
                case 0x20001:
                    {
                        dataOut.numeric = new ushort[] { (ushort)Marshal.ReadInt32(data.lpData) };
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            if (this.ReceivedMsg != null)
            {
                this.ReceivedMsg(dataOut);
            }
        }

        /// <summary>
        /// Called from the constructor: sends code 0x10000 with this window's handle as a
        /// pointer-sized payload, so the peer receives that handle.
        /// </summary>
        private unsafe void SendCreateCommand()
        {
            Message message = new Message();
            message.Msg = 0x4a;
            this.m_sendData.dwData = 0x10000;
            IntPtr hToken = (IntPtr) base.Hwnd.ToPointer();
            this.m_sendData.lpData = Marshal.AllocHGlobal(Marshal.SizeOf(hToken));
            Marshal.StructureToPtr(hToken, this.m_sendData.lpData, false);
            this.m_sendData.cbData = (uint) Marshal.SizeOf(base.Hwnd);
            this.SendMessageCopyDataStruct(this.m_sendData);
            Marshal.FreeHGlobal(this.m_sendData.lpData);
        }

        public unsafe void SendControlCommand()
        {
            // Code 0x10005 with the value 1 written as a pointer-sized integer.
            this.m_sendData.dwData = 0x10005;
            UIntPtr uiData = (UIntPtr) 1u;
            IntPtr ptr = (IntPtr) uiData.ToPointer();
            this.m_sendData.lpData = Marshal.AllocHGlobal(Marshal.SizeOf(ptr));
            Marshal.StructureToPtr(ptr, this.m_sendData.lpData, false);
            this.m_sendData.cbData = (uint) Marshal.SizeOf(uiData);
            this.SendMessageCopyDataStruct(this.m_sendData);
            Marshal.FreeHGlobal(this.m_sendData.lpData);
        }

        /// <summary>
        /// sendet close
        /// </summary>
        public void SendCloseCommand()
        {
            this.m_sendData.dwData = 0x10001;
            this.m_sendData.cbData = 0;
            this.m_sendData.lpData = IntPtr.Zero;
            this.SendMessageCopyDataStruct(this.m_sendData);
        }

        /// <summary>
        /// sendet on/off automatic status
        /// </summary>
        /// <param name="bitMaskConfig"></param>
        public void SendAutoStatusConfig(uint bitMaskConfig)
        {
            // Code 0x10006; the bit mask goes out as a 4-byte unsigned integer and cbData is 4.
            this.m_sendData.dwData = 0x10006;
            this.m_sendData.lpData = Marshal.AllocHGlobal(Marshal.SizeOf((uint) bitMaskConfig));
            Marshal.StructureToPtr((uint) bitMaskConfig, this.m_sendData.lpData, false);
            this.m_sendData.cbData = (uint) Marshal.SizeOf((uint) bitMaskConfig);
            this.SendMessageCopyDataStruct(this.m_sendData);
            Marshal.FreeHGlobal(this.m_sendData.lpData);
        }

        /// <summary>
        /// fordert das Macro auf eine Status Request zu simulieren
        /// </summary>
        public unsafe void SendStatusRequest()
        {
            this.m_sendData.dwData = 0x10007;
            // cbData stays 0, so the peer is told the payload is empty, although a pointer-sized
            // zero is still allocated and passed in lpData.
            this.m_sendData.cbData = 0;
            UIntPtr ptr = UIntPtr.Zero;
            IntPtr structure = (IntPtr) ptr.ToPointer();
            this.m_sendData.lpData = Marshal.AllocHGlobal(Marshal.SizeOf(structure));
            Marshal.StructureToPtr(structure, this.m_sendData.lpData, false);
            this.SendMessageCopyDataStruct(this.m_sendData);
            Marshal.FreeHGlobal(this.m_sendData.lpData);
        }

        /// <summary>
        /// Marshals the m_sendData field, which each caller has just filled, and sends it to the
        /// peer with this window's handle in wParam. SendMessage returns only after the peer has
        /// handled the message, so this buffer and the caller's payload are freed right after the
        /// call.
        /// </summary>
        private void SendMessageCopyDataStruct(CopyDataStruct cdsSend)
        {
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(this.m_sendData));
            Marshal.StructureToPtr((CopyDataStruct)this.m_sendData, lParam, false);
            SendMessage(this.m_handleYppWnd, 0x4a, base.Hwnd, lParam);
            Marshal.FreeHGlobal(lParam);
        }

        /// <summary>
        /// Protected so instances come only through Exemplar; the peer handle must already be valid
        /// because the create command is sent at once.
        /// </summary>
        protected PP_Interface(Form mainFrame, IntPtr YppHandle)
        {
            this.m_mainFrame = mainFrame;
            this.m_handleYppWnd = YppHandle;
            this.SendCreateCommand();
        }

        public static PP_Interface Exemplar(Form mainFrame, IntPtr YppHandle)
        {
            if (m_exemplar == null)
            {
                m_exemplar = new PP_Interface(mainFrame, YppHandle);
            }
            else
            {
                throw new ArgumentException("PP_Interface is already initialised (user other overloaded Exemplar method)");
            }
            return m_exemplar;
        }

        /// <summary>
        /// Accessor for later callers; throws if the two-argument overload has not run yet.
        /// </summary>
        public static PP_Interface Exemplar()
        {
            if (m_exemplar == null)
                throw new ArgumentException("PP_Interface must be initialised first (user other overloaded Exemplar method)");

            return m_exemplar;
        }

        /// <summary>
        /// Sends close code 0x10001 with no payload when the instance is finalized.
        /// </summary>
        ~PP_Interface()
        {
            this.SendCloseCommand();
        }

        private Form m_mainFrame;
        private CopyDataStruct m_sendData;
        private CopyDataStruct m_recvData;
        private IntPtr m_handleYppWnd;

        public delegate void ReceivedMsgDelegate(MessageDataFromPP data);
    }
}
