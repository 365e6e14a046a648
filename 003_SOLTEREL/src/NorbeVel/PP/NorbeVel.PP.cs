using System;
using System.Windows.Forms;

namespace NorbeVel.PP
{
	#region --------------- Struct, Enumeration --------------------------
	/// <summary>
	/// Mirrors the Win32 COPYDATASTRUCT carried in the lParam of WM_COPYDATA. The receiver reads
	/// the native layout set by field order and sizes, so keep them as they are. cbData is the byte
	/// count of the block lpData points to, and that block must stay allocated until the message
	/// has been handled.
	/// </summary>
	public struct CopyDataStruct
	{
		/// <summary>
		/// You may specify a value to be passed to the receiving application.
		/// </summary>
		public UInt32 dwData;
		/// <summary>
		/// The data size.
		/// </summary>
		public UInt32 cbData;
		/// <summary>
		/// A pointer to transmitting data.
		/// </summary>
		public IntPtr lpData;
	}

	/// <summary>
	/// These values are shared with the pendant host, so changing one breaks the exchange. EXE2YPP
	/// codes all sit in 0x0001xxxx and YPP2EXE codes in 0x0002xxxx, so the high word separates the
	/// two families. A new code takes the next free low word in its family.
	/// </summary>
	public struct Code
	{
		/// <summary>
		/// A window message
		/// ref. http://msdn.microsoft.com/en-us/library/ms646274.aspx
		/// </summary>
		public const Int32 WM_ACTIVATE = 0x0006;
		/// <summary>
		/// A window message
		/// ref. http://msdn.microsoft.com/en-us/library/ms646283.aspx
		/// </summary>
		public const Int32 WM_SETFOCUS = 0x0007;
		/// <summary>
		/// A window message
		/// ref. http://msdn.microsoft.com/en-us/library/ms646282.aspx
		/// </summary>
		public const Int32 WM_KILLFOCUS = 0x0008;
		/// <summary>
		/// A window message
		/// ref. http://msdn.microsoft.com/en-us/library/ms646274.aspx
		/// </summary>
		public const Int32 WM_ENABLE = 0x000A;
		/// <summary>
		/// A window message
		/// ref. http://msdn.microsoft.com/en-us/library/ms632617.aspx
		/// </summary>
		public const Int32 WM_CLOSE = 0x0010;
		/// <summary>
		/// A window message
		/// ref. http://msdn.microsoft.com/en-us/library/ms632652.aspx
		/// </summary>
		public const Int32 WM_SHOWWINDOW = 0x0018;
		/// <summary>
		/// A window message
		/// ref. http://msdn.microsoft.com/en-us/library/ms632654.aspx
		/// </summary>
		public const Int32 WM_WINDOWPOSCHANGED = 0x0047;
		/// <summary>
		/// A window message
		/// ref. http://msdn.microsoft.com/en-us/library/da5db4hk.aspx
		/// </summary>
		public const Int32 WM_COPYDATA = 0x004A;

		/// <summary>
		/// It is an indication of the source EXE.
		/// </summary>
		public const UInt32 ORIGIN_APPLICATION = 0x11111111;
		/// <summary>
		/// An event code.
		/// Generates PP software.
		/// </summary>
		public const UInt32 EXE2YPP_CREATE_CMD = 0x00010000;
		/// <summary>
		/// An event code.
		/// Generates EXE software.
		/// </summary>
		public const UInt32 EXE2YPP_CLOSE_CMD = 0x00010001;
		/// <summary>
		/// An event code.
		/// Generates EXE software.
		/// </summary>
		public const UInt32 EXE2YPP_KEYMASK_CMD = 0x00010002;
		/// <summary>
		/// An event code.
		/// Generates EXE software.
		/// </summary>
		public const UInt32 EXE2YPP_TOUCHMASK_CMD = 0x00010003;
		/// <summary>
		/// An event code.
		/// Generates EXE software.
		/// </summary>
		public const UInt32 EXE2YPP_KEYPAD_CMD = 0x00010004;
		/// <summary>
		/// An event code.
		/// Generates EXE software.
		/// </summary>
		public const UInt32 EXE2YPP_CONTROL_CMD = 0x00010005;
		/// <summary>
		/// An event code.
		/// Generates EXE software.
		/// </summary>
		public const UInt32 EXE2YPP_GET_INFOAUTO_CMD = 0x00010006;
		/// <summary>
		/// An event code.
		/// Generates EXE software.
		/// </summary>
		public const UInt32 EXE2YPP_GET_INFO_CMD = 0x00010007;
		/// <summary>
		/// An event code.
		/// Generates EXE software.
		/// </summary>
		public const UInt32 EXE2YPP_GET_VERSION_CMD = 0x00010008;
		/// <summary>
		/// An event code.
		/// Generates EXE software.
		/// </summary>
		public const UInt32 EXE2YPP_GET_CONTROL_CMD = 0x00010009;
		/// <summary>
		/// An event code.
		/// Generates PP software.
		/// </summary>
		public const UInt32 YPP2EXE_KEYPADRET_CMD = 0x00020000;
		/// <summary>
		/// An event code.
		/// Generates PP software.
		/// </summary>
		public const UInt32 YPP2EXE_CONTROL_CMD = 0x00020001;
		/// <summary>
		/// An event code.
		/// Generates PP software.
		/// </summary>
		public const UInt32 YPP2EXE_STATUS_CMD = 0x00020002;
		/// <summary>
		/// An event code.
		/// Generates PP software.
		/// </summary>
		public const UInt32 YPP2EXE_ALARM_CMD = 0x00020003;
		/// <summary>
		/// An event code.
		/// Generates PP software.
		/// </summary>
		public const UInt32 YPP2EXE_MESSAGE_CMD = 0x00020004;
		/// <summary>
		/// An event code.
		/// Generates PP software.
		/// </summary>
		public const UInt32 YPP2EXE_LANGUAGE_CMD = 0x00020005;
		/// <summary>
		/// An event code.
		/// Generates PP software.
		/// </summary>
		public const UInt32 YPP2EXE_VERSION_CMD = 0x00020006;

		/// <summary>
		/// Target of the controller.
		/// </summary>
		public const UInt32 CONTROL_TARGET_NXPP = 1;
		/// <summary>
		/// Target of the application.
		/// </summary>
		public const UInt32 CONTROL_TARGET_APP = 2;
		/// <summary>
		/// Target other.
		/// </summary>
		public const UInt32 CONTROL_TARGET_OTHER = 3;
	}

	/// <summary>
	/// numeric is a managed array, so a default instance holds null there and it needs a check
	/// before indexing.
	/// </summary>
	public struct MessageDataFromPP
	{
		public UInt32 code;
		public UInt16[] numeric;
	}

	public struct Msg
	{
		/// <summary>
		/// This is only 16 bits wide, so the 32-bit event codes in Code do not fit here.
		/// </summary>
		public UInt16 code;
		public String text;
	}
	#endregion
}
