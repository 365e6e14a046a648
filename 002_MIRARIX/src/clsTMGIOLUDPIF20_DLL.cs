/*
 * Declares the managed side of the native TMGIOLUDPIF20.DLL: byte-packed structs that mirror the
 * library's buffers, and static extern entry points that take those structs by reference. A caller
 * fills a struct and passes it with an int handle and a port number. It then reads back the fields
 * the native side wrote. IOL_Create returns an int, and the other device calls take an int Handle.
 * Results come back as the int return value and, for many calls, through ref parameters such as
 * Status, Length or a state struct.
 */
using System.Runtime.InteropServices;

namespace MIRARIX
{
	internal class clsTMGIOLUDPIF20_DLL
	{
		/// <summary>
		/// Pack = 1 removes all padding, so dllReturnValue starts at byte offset 3 and the struct
		/// spans 13 bytes (1+1+1+4+4+1+1). Field order and widths must match the native layout
		/// exactly, or every later field is read from the wrong bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TBLOBStatus
		{
			public byte executedState;

			public byte errorCode;

			public byte additionalCode;

			public int dllReturnValue;

			public uint Position;

			public byte PercentComplete;

			public byte nextState;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TDeviceIdentification
		{
			/// <summary>
			/// Kept as one raw 6720-byte block that is copied inline. No per-entry layout is
			/// declared here.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6720)]
			public byte[] Entries;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TDllInfo
		{
			/// <summary>
			/// The struct sets no CharSet, so char arrays marshal as ANSI at one byte per char.
			/// Each of these three fields takes 20 bytes inline, and the whole struct takes 60.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
			public char[] Build;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
			public char[] Datum;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
			public char[] Version;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TEvent
		{
			/// <summary>
			/// With byte packing this struct is 11 bytes: three ushorts at offsets 0, 2 and 4, then
			/// five single bytes.
			/// </summary>
			public ushort Number;

			public ushort Port;

			public ushort EventCode;

			public byte Instance;

			public byte Mode;

			public byte Type;

			public byte PDValid;

			public byte LocalGenerated;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TFwUpdateInfo
		{
			public ushort vendorID;

			public byte fwPasswordRequired;

			/// <summary>
			/// hwKey is 65 ANSI bytes inline, which puts pFirmware at offset 68 and fwLength at 72,
			/// for 76 bytes in total.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
			public char[] hwKey;

			public uint pFirmware;

			public uint fwLength;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TFWUpdateState
		{
			public byte executedState;

			public byte errorCode;

			public byte additionalCode;

			public int dllReturnValue;

			public int blobReturnValue;

			public byte nextState;

			/// <summary>
			/// BlobStatus is embedded inline, not by pointer. It begins at byte offset 12, after
			/// 1+1+1+4+4+1 bytes of leading fields, which makes the whole struct 25 bytes.
			/// </summary>
			public TBLOBStatus BlobStatus;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TInfoEx
		{
			/// <summary>
			/// Layout is 20 + 16 bytes of arrays, then three single-byte fields, for 39 bytes.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
			public byte[] COM;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] DirectParameterPage;

			public byte ActualMode;

			public byte DeviceStatus;

			public byte CurrentBaudrate;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TMasterInfo
		{
			/// <summary>
			/// Version is 13 ANSI bytes, followed by six one-byte numbers, for 19 bytes in total.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
			public char[] Version;

			public byte Major;

			public byte Minor;

			public byte Build;

			public byte MajorRevisionIOLStack;

			public byte MinorRevisionIOLStack;

			public byte BuildRevisionIOLStack;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TParameter
		{
			/// <summary>
			/// Result fills offsets 0 to 255. Index sits at 256, SubIndex at 258, Length at 259,
			/// and the two code bytes at 260 and 261.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
			public byte[] Result;

			public ushort Index;

			public byte SubIndex;

			public byte Length;

			public byte ErrorCode;

			public byte AdditionalCode;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TPortConfiguration
		{
			/// <summary>
			/// The multi-byte identifiers are declared as byte arrays rather than integers, so the
			/// marshaler applies no byte-order conversion to them. The struct is 31 bytes.
			/// </summary>
			public byte PortModeDetails;

			public byte TargetMode;

			public byte CRID;

			public byte DSConfigure;

			public byte Synchronisation;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] FunctionID;

			public byte InspectionLevel;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] VendorID;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
			public byte[] DeviceID;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] SerialNumber;

			public byte InputLength;

			public byte OutputLength;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TProcessData
		{
			/// <summary>
			/// A ByValArray is copied inline as exactly SizeConst elements. This buffer is 32
			/// bytes, against 576 in TProcessDataAll.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] ProcessData;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TProcessDataAll
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 576)]
			public byte[] ProcessData;
		}

		/// <summary>
		/// ExactSpelling stops the runtime from probing for A or W suffixed names. SetLastError
		/// lets Marshal.GetLastWin32Error read the native error after the call. VBByRefStr passes
		/// Device as an ANSI buffer, and any changes the native side makes are copied back into the
		/// string.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_Create([MarshalAs(UnmanagedType.VBByRefStr)] ref string Device);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_Destroy(int Handle);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_SetPortConfig(int Handle, uint Port, ref TPortConfiguration pPortConfig);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_GetPortConfig(int Handle, uint Port, ref TPortConfiguration pPortConfig);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_GetModeEx(int Handle, uint Port, ref TInfoEx pInfo, bool OnlyStatus);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_SetCommand(int Handle, uint Port, uint Command);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_GetMasterInfo(int Handle, ref TMasterInfo pMasterInfo);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_GetDLLInfo(ref TDllInfo DllInfo);

		/// <summary>
		/// Length and Status are passed by reference, so the native side can write them back into
		/// the caller's variables.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_ReadOutputs(int Handle, uint Port, ref TProcessData pData, ref uint Length, ref uint Status);

		/// <summary>
		/// Binds the same native IOL_ReadInputs export as the next declaration, but with the
		/// 576-byte TProcessDataAll buffer. The caller picks the buffer size by choosing which name
		/// to call.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", EntryPoint = "IOL_ReadInputs", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_ReadAllInputs(int Handle, uint Port, ref TProcessDataAll pData, ref uint Length, ref uint Status);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_ReadInputs(int Handle, uint Port, ref TProcessData pData, ref uint Length, ref uint Status);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_WriteOutputs(int Handle, uint Port, ref TProcessData pData, uint Length);

		/// <summary>
		/// Aliases the IOL_WriteOutputs export with the 576-byte buffer. Unlike the read calls,
		/// Length is passed by value here.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", EntryPoint = "IOL_WriteOutputs", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_WriteAllOutputs(int Handle, uint Port, ref TProcessDataAll pData, uint Length);

		/// <summary>
		/// One call carries both directions: pDataOut and LengthOut go in, while pDataIn, LengthIn
		/// and Status are by reference so the native side can fill them.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_TransferProcessData(int Handle, uint Port, ref TProcessData pDataOut, uint LengthOut, ref TProcessData pDataIn, ref uint LengthIn, ref uint Status);

		/// <summary>
		/// The file name goes as a VBByRefStr buffer, and the sample time is passed by reference
		/// rather than by value.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_StartDataLogging(int Handle, uint Port, [MarshalAs(UnmanagedType.VBByRefStr)] ref string pFileName, ref uint pSampleTimeMs);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_StopDataLogging(int Handle);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_ReadReq(int Handle, uint Port, ref TParameter pParameter);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_WriteReq(int Handle, uint Port, ref TParameter pParameter);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_ReadEvent(int Handle, ref TEvent pEvent, ref uint Status);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_GetUDPDevices(ref TDeviceIdentification pDeviceList, int MaxNumberOfEntries);

		/// <summary>
		/// Differs from IOL_GetUDPDevices only by the uint IpSearchAddress argument, which sits
		/// between the buffer and the entry count.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_GetUDPDevicesEx(ref TDeviceIdentification pDeviceList, uint IpSearchAddress, int MaxNumberOfEntries);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_DS_Command(int Handle, uint Port, uint DSCommand);

		/// <summary>
		/// Each firmware-update call shares the ref TFWUpdateState parameter, so the caller can
		/// inspect the state written by one call before making the next.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_FwUpdate_Abort(int Handle, uint Port, ref TFWUpdateState FWUpdateState);

		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_FwUpdateStart(int Handle, uint Port, ref TFwUpdateInfo FwUpdateInfo, ref TFWUpdateState FWUpdateState);

		/// <summary>
		/// Adds a file name to the IOL_FwUpdateStart arguments, still passing TFwUpdateInfo and the
		/// state struct by reference.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_FwUpdateStartByMetafile(int Handle, uint Port, [MarshalAs(UnmanagedType.VBByRefStr)] ref string Filename, ref TFwUpdateInfo FwUpdateInfo, ref TFWUpdateState pFWUpdateState);

		/// <summary>
		/// Password is passed as a VBByRefStr, like the other strings in this class.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_FwUpdateContinue(int Handle, uint Port, [MarshalAs(UnmanagedType.VBByRefStr)] ref string Password, ref TFWUpdateState FWUpdateState);

		/// <summary>
		/// Takes no port, only the handle and a FunctionID string passed by reference.
		/// </summary>
		[DllImport("TMGIOLUDPIF20.DLL", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern int IOL_ActivateFunction(int Handle, [MarshalAs(UnmanagedType.VBByRefStr)] ref string FunctionID);
	}
}
