using System;
using System.Linq;
using System.Text;
using DLL = MIRARIX.clsTMGIOLUDPIF20_DLL;

namespace MIRARIX
{
	/// <summary>
	/// Managed interface to the UDP IO-Link masters over the P/Invoke layer clsTMGIOLUDPIF20_DLL:
	/// the master search, the masters with their ports, and the DLL information. Every call answers
	/// with the DLL's return code as eError.
	/// </summary>
	public class clsTMGIOLUDPIF20
	{
		/// <summary>
		/// Entries of the search list: the IP address as text (16 bytes) and the network name (64 bytes),
		/// both NUL-terminated; 84 entries fill TDeviceIdentification.
		/// </summary>
		private const int EntrySize = 80;
		private const int EntryNameSize = 16;
		private const int MaxEntries = 6720 / EntrySize;
		private const int ProcessDataSize = 32;

		public enum eError
		{
			None = 0,
			ERR_NONE = 0,
			UNKNOWN = 1,
			ERR_PORT_SYNC_DISCON,
			ERR_PORT_SYNC_COMTEST,
			ERR_PORT_SYNC_DIDO,
			ERR_PORT_SYNC_IOL,
			ERR_PORT_NORM_DISCON,
			ERR_PORT_NORM_COMTEST,
			ERR_PORT_NORM_DIDO,
			ERR_PORT_NORM_IOL,
			ERR_PORT_SYNC_IOL_UART_TIMEOUT,
			ERR_PORT_SYNC_IOL_CONNECTION_LOST,
			ERR_PORT_SYNC_MNT,
			ERR_PORT_SYNC_DISCON_DIDO,
			ERR_PORT_SYNC_DISCON_IOL,
			ERR_PORT_SYNC_DISCON_MNT,
			ERR_PORT_NORM_IOL_UART_TIMEOUT,
			ERR_PORT_SYNC_COMTEST_DIDO,
			ERR_PORT_SYNC_COMTEST_IOL,
			ERR_PORT_SYNC_COMTEST_MNT
		}

		/// <summary>
		/// TInfoEx.DeviceStatus.
		/// </summary>
		public enum eDeviceState
		{
			UNKNOWN,
			LOST_CONNECTION,
			TRY_CONNECTION,
			READY
		}

		/// <summary>
		/// TPortConfiguration.TargetMode.
		/// </summary>
		public enum eConfiguredMode
		{
			OPERATE,
			PREOPERATE,
			INIT_OPERATE
		}

		/// <summary>
		/// TInfoEx.ActualMode: the port runs as IO-Link device port.
		/// </summary>
		public enum eMode
		{
			DEVICE
		}

		public enum eCommand
		{
			DEVICE_RESET = 1
		}

		/// <summary>
		/// Searches the UDP masters answering the broadcast address ipSearchAddress (first octet in the
		/// lowest byte). Never null; empty when none answers or the search fails.
		/// </summary>
		public clsUDPIOLMaster[] GetUDPMasterEx(uint ipSearchAddress)
		{
			DLL.TDeviceIdentification list = new DLL.TDeviceIdentification { Entries = new byte[6720] };
			int count = DLL.IOL_GetUDPDevicesEx(ref list, ipSearchAddress, MaxEntries);
			if (count <= 0)
				return new clsUDPIOLMaster[0];
			return Enumerable.Range(0, Math.Min(count, MaxEntries))
				.Select(i => new clsUDPIOLMaster(CString(list.Entries, i * EntrySize, EntryNameSize),
												 CString(list.Entries, i * EntrySize + EntryNameSize, EntrySize - EntryNameSize)))
				.ToArray();
		}

		private static string CString(byte[] bytes, int offset, int size)
		{
			int end = Array.IndexOf(bytes, (byte)0, offset, size);
			return Encoding.ASCII.GetString(bytes, offset, (end < 0 ? offset + size : end) - offset);
		}

		private static string CString(char[] chars)
		{
			return chars == null ? string.Empty : new string(chars).TrimEnd('\0');
		}

		public class clsDllInfo
		{
			public string C_DLL_Version = string.Empty;
			public string NET_DLL_Version = typeof(clsTMGIOLUDPIF20).Assembly.GetName().Version.ToString();

			public clsDllInfo()
			{
				DLL.TDllInfo info = new DLL.TDllInfo();
				if (DLL.IOL_GetDLLInfo(ref info) == 0)
					C_DLL_Version = CString(info.Version) + " (" + CString(info.Build) + ", " + CString(info.Datum) + ")";
			}
		}

		public class clsUDPIOLMaster
		{
			public string Name;
			public string NetworkName;
			public string RevisionFirmware = string.Empty;
			public string RevisionIOLStack = string.Empty;
			public clsPort[] Port = new clsPort[0];
			public clsLastEvent LastEvent;
			internal int Handle;

			public clsUDPIOLMaster(string name, string networkName)
			{
				Name = name;
				NetworkName = networkName;
				LastEvent = new clsLastEvent(this);
			}

			/// <summary>
			/// Opens the master and builds its ports: every port number the master accepts a
			/// configuration request for.
			/// </summary>
			public eError IOL_Create()
			{
				string device = Name;
				Handle = DLL.IOL_Create(ref device);
				if (Handle <= 0)
					return eError.UNKNOWN;

				DLL.TMasterInfo info = new DLL.TMasterInfo();
				if (DLL.IOL_GetMasterInfo(Handle, ref info) == 0)
				{
					RevisionFirmware = string.Format("{0} {1}.{2}.{3}", CString(info.Version), info.Major, info.Minor, info.Build);
					RevisionIOLStack = string.Format("{0}.{1}.{2}", info.MajorRevisionIOLStack, info.MinorRevisionIOLStack, info.BuildRevisionIOLStack);
				}

				int count = 0;
				DLL.TPortConfiguration config = clsPort.clsConfiguration.NewConfig();
				while (DLL.IOL_GetPortConfig(Handle, (uint)count, ref config) == 0)
					count++;
				Port = Enumerable.Range(0, count).Select(p => new clsPort(this, (uint)p)).ToArray();
				return eError.None;
			}

			public eError IOL_Destroy()
			{
				int result = DLL.IOL_Destroy(Handle);
				Handle = 0;
				return (eError)result;
			}
		}

		public class clsLastEvent
		{
			private readonly clsUDPIOLMaster master;
			public ushort EventCode;

			internal clsLastEvent(clsUDPIOLMaster master)
			{
				this.master = master;
			}

			/// <summary>
			/// Reads the master's oldest event; state tells whether more events wait.
			/// </summary>
			public eError IOL_ReadEvent(ref clsPort.clsDeviceState state)
			{
				DLL.TEvent ev = new DLL.TEvent();
				uint status = 0;
				int result = DLL.IOL_ReadEvent(master.Handle, ref ev, ref status);
				EventCode = ev.EventCode;
				if (state != null)
					state.EventAvailable = status != 0;
				return (eError)result;
			}
		}

		public class clsPort
		{
			private readonly clsUDPIOLMaster master;
			private readonly uint number;

			public clsConfiguration Configuration;
			public clsMode Mode;
			/// <summary>
			/// A field, so it can be passed by reference to LastEvent.IOL_ReadEvent.
			/// </summary>
			public clsDeviceState DeviceState = new clsDeviceState();
			public clsProcessData Inputs = new clsProcessData();
			public clsProcessData Outputs = new clsProcessData();

			internal clsPort(clsUDPIOLMaster master, uint number)
			{
				this.master = master;
				this.number = number;
				Configuration = new clsConfiguration(this);
				Mode = new clsMode(this);
			}

			public class clsDeviceState
			{
				public eDeviceState DeviceState = eDeviceState.UNKNOWN;
				public bool EventAvailable;
			}

			public class clsProcessData
			{
				public int Length;
				public byte[] Data = new byte[ProcessDataSize];
			}

			public class clsConfiguration
			{
				private readonly clsPort port;
				private DLL.TPortConfiguration config = NewConfig();
				public eConfiguredMode ConfiguredMode;

				internal clsConfiguration(clsPort port)
				{
					this.port = port;
				}

				internal static DLL.TPortConfiguration NewConfig()
				{
					return new DLL.TPortConfiguration { FunctionID = new byte[2], VendorID = new byte[2], DeviceID = new byte[3], SerialNumber = new byte[16] };
				}

				public eError Read()
				{
					int result = DLL.IOL_GetPortConfig(port.master.Handle, port.number, ref config);
					if (result == 0)
						ConfiguredMode = (eConfiguredMode)config.TargetMode;
					return (eError)result;
				}

				/// <summary>
				/// Writes ConfiguredMode with the rest of the configuration last read.
				/// </summary>
				public eError Write()
				{
					config.TargetMode = (byte)ConfiguredMode;
					return (eError)DLL.IOL_SetPortConfig(port.master.Handle, port.number, ref config);
				}
			}

			public class clsMode
			{
				private readonly clsPort port;
				public eMode ActualMode;
				public clsDirectParameterPage1 DirectParameterPage1 = new clsDirectParameterPage1();

				internal clsMode(clsPort port)
				{
					this.port = port;
				}

				/// <summary>
				/// Reads the port's mode, device state and direct parameter page 1.
				/// </summary>
				public eError IOL_GetMode(bool OnlyStatus)
				{
					DLL.TInfoEx info = new DLL.TInfoEx { COM = new byte[20], DirectParameterPage = new byte[16] };
					int result = DLL.IOL_GetModeEx(port.master.Handle, port.number, ref info, OnlyStatus);
					if (result == 0)
					{
						ActualMode = (eMode)info.ActualMode;
						port.DeviceState.DeviceState = (eDeviceState)info.DeviceStatus;
						DirectParameterPage1.Bytes = info.DirectParameterPage;
					}
					return (eError)result;
				}
			}

			/// <summary>
			/// The IO-Link direct parameter page 1: revision in byte 4, process data in/out lengths in
			/// bytes 5/6, vendor ID in bytes 7-8 and device ID in bytes 9-11, most significant first.
			/// </summary>
			public class clsDirectParameterPage1
			{
				public byte[] Bytes;

				public uint VendorId() { return (uint)(Bytes[7] << 8 | Bytes[8]); }
				public uint DeviceId() { return (uint)(Bytes[9] << 16 | Bytes[10] << 8 | Bytes[11]); }
				public byte RevisionId() { return Bytes[4]; }
				public uint PDInLength() { return Length(Bytes[5]); }
				public uint PDOutLength() { return Length(Bytes[6]); }
				public bool SIOModeSupported() { return (Bytes[5] & 0x40) != 0; }

				/// <summary>
				/// Byte count of a process data length byte: bit 7 set gives bits 0-4 plus 1 bytes,
				/// otherwise bits 0-4 are a bit count (rounded up to whole bytes).
				/// </summary>
				private static uint Length(byte pd)
				{
					uint field = (uint)(pd & 0x1F);
					return (pd & 0x80) != 0 ? field + 1 : (field + 7) / 8;
				}
			}

			public eError IOL_ReadInputs()
			{
				DLL.TProcessData data = new DLL.TProcessData { ProcessData = new byte[ProcessDataSize] };
				uint length = 0, status = 0;
				int result = DLL.IOL_ReadInputs(master.Handle, number, ref data, ref length, ref status);
				if (result == 0)
				{
					DeviceState.DeviceState = (eDeviceState)status;
					Inputs.Length = (int)Math.Min(length, (uint)ProcessDataSize);
					Array.Copy(data.ProcessData, Inputs.Data, ProcessDataSize);
				}
				return (eError)result;
			}

			public eError IOL_ReadOutputs()
			{
				DLL.TProcessData data = new DLL.TProcessData { ProcessData = new byte[ProcessDataSize] };
				uint length = 0, status = 0;
				int result = DLL.IOL_ReadOutputs(master.Handle, number, ref data, ref length, ref status);
				if (result == 0)
				{
					DeviceState.DeviceState = (eDeviceState)status;
					Outputs.Length = (int)Math.Min(length, (uint)ProcessDataSize);
					Array.Copy(data.ProcessData, Outputs.Data, ProcessDataSize);
				}
				return (eError)result;
			}

			/// <summary>
			/// Sends Outputs.Data, as many bytes as the device's process data output length.
			/// </summary>
			public eError IOL_WriteOutputs()
			{
				DLL.TProcessData data = new DLL.TProcessData { ProcessData = (byte[])Outputs.Data.Clone() };
				uint length = Mode.DirectParameterPage1.Bytes == null ? (uint)ProcessDataSize : Mode.DirectParameterPage1.PDOutLength();
				return (eError)DLL.IOL_WriteOutputs(master.Handle, number, ref data, length);
			}

			public eError IOL_SetCommand(eCommand command)
			{
				return (eError)DLL.IOL_SetCommand(master.Handle, number, (uint)command);
			}

			/// <summary>
			/// Reads an ISDU parameter into data; ErrorCode gets the device's ISDU error (error code in
			/// the high byte, additional code in the low byte, 0 when none).
			/// </summary>
			public eError IOL_ReadReq(int Index, int Subindex, ref byte[] data, ref int ErrorCode)
			{
				DLL.TParameter parameter = new DLL.TParameter { Result = new byte[256], Index = (ushort)Index, SubIndex = (byte)Subindex };
				int result = DLL.IOL_ReadReq(master.Handle, number, ref parameter);
				ErrorCode = parameter.ErrorCode << 8 | parameter.AdditionalCode;
				if (result == 0 && ErrorCode == 0)
					data = parameter.Result.Take(parameter.Length).ToArray();
				return (eError)result;
			}

			public eError IOL_WriteReq(int Index, int Subindex, ref byte[] data, ref int ErrorCode)
			{
				DLL.TParameter parameter = new DLL.TParameter { Result = new byte[256], Index = (ushort)Index, SubIndex = (byte)Subindex, Length = (byte)Math.Min(data.Length, 255) };
				Array.Copy(data, parameter.Result, parameter.Length);
				int result = DLL.IOL_WriteReq(master.Handle, number, ref parameter);
				ErrorCode = parameter.ErrorCode << 8 | parameter.AdditionalCode;
				return (eError)result;
			}
		}
	}
}
