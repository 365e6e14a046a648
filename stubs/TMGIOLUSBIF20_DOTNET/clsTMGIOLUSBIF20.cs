// Stand-in for the TMG USB IO-Link master's .NET DLL (namespace TMGIOLUSBIF20_DOTNET), with the
// members TMG_USB_IolinkMaster and TMG_USB_IolinkPort call. It simulates the USB master through
// the native IO-Link stand-in stubs/TMGIOLUDPIF20 (libTMGIOLUDPIF20.so beside this DLL), which
// holds the master "USB" of the data file iolink_sim.txt with its ports and devices; with
// IOLINK_SIM_USB=off no USB master is found.
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace TMGIOLUSBIF20_DOTNET
{
    public class clsTMGIOLUSBIF20
    {
        public enum eError
        {
            NO_ERROR = 0,
            eE_NO_ERROR = 0,
            UNDEFINED,
            INSUFFICIENT_MEMORY,
            INTERNAL_ERROR,
            ILLEGAL_ERROR_CODE,
            ILLEGAL_STATE,
            EXCEPTION,
            INVALID_PORT,
            INSUFFICIENT_BUFFER_SIZE,
            NULL_POINTER,
            INVALID_ARGUMENT,
            NOT_CONNECTABLE,
            CONNECTION_LOST,
            INVALID_PORT_MODE,
            INVALID_PORT_CONFIG_REQUEST,
            INVALID_DEV_CONFIG_REQUEST,
            INVALID_M_SEQUENCE,
            SERVER_TIMEOUT,
            PERMISSION_DENIED,
            NETWORK_ERROR,
            INVALID_HW_REVISION
        }

        public enum eDeviceState { DEVICE_NOT_AVAILABLE, DEVICE_LOST_CONNECTION, DEVICE_IS_OPERATE }
        public enum eConfiguredMode { OPERATE, PREOPERATE, AUTOSTART }
        public enum eCommand { FALLBACK }

        /// <summary>
        /// The USB masters plugged in: none or one.
        /// </summary>
        public clsUSBIOLMaster[] GetUSBMaster()
        {
            string device = "USB";
            int handle = Native.IOL_Create(ref device);
            if (handle <= 0)
                return new clsUSBIOLMaster[0];
            Native.IOL_Destroy(handle);
            return new[] { new clsUSBIOLMaster() };
        }

        private static eError Error(int nativeResult)
        {
            // native: 0 none, 1 invalid handle or port, 2 no device on the port
            return nativeResult == 0 ? eError.NO_ERROR : nativeResult == 2 ? eError.NOT_CONNECTABLE : eError.INVALID_PORT;
        }

        public class clsDllInfo
        {
            public string C_DLL_Version;
            public string NET_DLL_Version = typeof(clsDllInfo).Assembly.GetName().Version.ToString();

            public clsDllInfo()
            {
                Native.TDllInfo info = new Native.TDllInfo();
                Native.IOL_GetDLLInfo(ref info);
                C_DLL_Version = new string(info.Version).TrimEnd('\0');
            }
        }

        public class clsUSBIOLMaster
        {
            internal int Handle;
            public clsPort[] Port = new clsPort[0];
            public string RevisionFirmware = string.Empty;
            public string RevisionIOLStack = string.Empty;
            public clsLastEvent LastEvent;

            public clsUSBIOLMaster()
            {
                LastEvent = new clsLastEvent(this);
            }

            public eError IOL_Create()
            {
                string device = "USB";
                Handle = Native.IOL_Create(ref device);
                if (Handle <= 0)
                    return eError.NOT_CONNECTABLE;
                Native.TMasterInfo info = new Native.TMasterInfo();
                Native.IOL_GetMasterInfo(Handle, ref info);
                RevisionFirmware = string.Format("{0}.{1}.{2}", info.Major, info.Minor, info.Build);
                RevisionIOLStack = string.Format("{0}.{1}.{2}", info.MajorRevisionIOLStack, info.MinorRevisionIOLStack, info.BuildRevisionIOLStack);
                int count = 0;
                Native.TPortConfiguration config = Native.NewConfig();
                while (Native.IOL_GetPortConfig(Handle, (uint)count, ref config) == 0)
                    count++;
                Port = Enumerable.Range(0, count).Select(p => new clsPort(this, (uint)p)).ToArray();
                return eError.NO_ERROR;
            }

            public eError IOL_Destroy()
            {
                return Error(Native.IOL_Destroy(Handle));
            }
        }

        public class clsLastEvent
        {
            private readonly clsUSBIOLMaster master;
            public ushort EventCode;

            internal clsLastEvent(clsUSBIOLMaster master)
            {
                this.master = master;
            }

            public eError IOL_ReadEvent(ref clsPort.clsDeviceState state)
            {
                Native.TEvent ev = new Native.TEvent();
                uint status = 0;
                int result = Native.IOL_ReadEvent(master.Handle, ref ev, ref status);
                EventCode = ev.EventCode;
                if (state != null)
                    state.EventAvailable = status != 0;
                return Error(result);
            }
        }

        public class clsPort
        {
            private readonly clsUSBIOLMaster master;
            private readonly uint number;

            public clsConfiguration Configuration;
            public clsMode Mode;
            public clsDeviceState DeviceState = new clsDeviceState();
            public clsProcessData Inputs = new clsProcessData();
            public clsProcessData Outputs = new clsProcessData();

            internal clsPort(clsUSBIOLMaster master, uint number)
            {
                this.master = master;
                this.number = number;
                Configuration = new clsConfiguration(this);
                Mode = new clsMode(this);
            }

            public class clsDeviceState
            {
                public eDeviceState DeviceState = (eDeviceState)128;
                public bool EventAvailable;
            }

            public class clsProcessData
            {
                public int Length;
                public byte[] Data = new byte[32];
            }

            public class clsConfiguration
            {
                private readonly clsPort port;
                public eConfiguredMode ConfiguredMode { get; set; }

                internal clsConfiguration(clsPort port)
                {
                    this.port = port;
                }

                public void Clear()
                {
                    ConfiguredMode = default(eConfiguredMode);
                }

                public eError IOL_SetPortConfig()
                {
                    Native.TPortConfiguration config = Native.NewConfig();
                    config.TargetMode = (byte)ConfiguredMode;
                    return Error(Native.IOL_SetPortConfig(port.master.Handle, port.number, ref config));
                }
            }

            public class clsMode
            {
                private readonly clsPort port;
                public clsDirectParameterPage1 DirectParameterPage1 = new clsDirectParameterPage1();

                internal clsMode(clsPort port)
                {
                    this.port = port;
                }

                public eError IOL_GetMode(bool OnlyStatus)
                {
                    Native.TInfoEx info = new Native.TInfoEx { COM = new byte[20], DirectParameterPage = new byte[16] };
                    int result = Native.IOL_GetModeEx(port.master.Handle, port.number, ref info, OnlyStatus);
                    if (result == 0)
                    {
                        port.SetState(info.DeviceStatus);
                        DirectParameterPage1.Bytes = info.DirectParameterPage;
                    }
                    return Error(result);
                }
            }

            /// <summary>
            /// IO-Link direct parameter page 1 (16 bytes).
            /// </summary>
            public class clsDirectParameterPage1
            {
                public byte[] Bytes = new byte[16];

                public int VendorId() { return Bytes[7] << 8 | Bytes[8]; }
                public int DeviceId() { return Bytes[9] << 16 | Bytes[10] << 8 | Bytes[11]; }
                public int RevisionId() { return Bytes[4]; }
                public int PDInLength() { return Length(Bytes[5]); }
                public int PDOutLength() { return Length(Bytes[6]); }
                public bool SIOModeSupported() { return (Bytes[5] & 0x40) != 0; }

                private static int Length(byte pd)
                {
                    return (pd & 0x80) != 0 ? (pd & 0x1F) + 1 : ((pd & 0x1F) + 7) / 8;
                }
            }

            /// <summary>
            /// Native device status: 3 ready, 1 lost, 2 trying, 0 unknown.
            /// </summary>
            private void SetState(uint status)
            {
                DeviceState.DeviceState = status == 3 ? eDeviceState.DEVICE_IS_OPERATE : status == 1 ? eDeviceState.DEVICE_NOT_AVAILABLE : eDeviceState.DEVICE_LOST_CONNECTION;
            }

            private eError ReadProcessData(bool inputs)
            {
                Native.TProcessData data = new Native.TProcessData { ProcessData = new byte[32] };
                uint length = 0, status = 0;
                int result = inputs ? Native.IOL_ReadInputs(master.Handle, number, ref data, ref length, ref status)
                                    : Native.IOL_ReadOutputs(master.Handle, number, ref data, ref length, ref status);
                if (result == 0)
                {
                    SetState(status);
                    clsProcessData target = inputs ? Inputs : Outputs;
                    target.Length = (int)length;
                    Array.Copy(data.ProcessData, target.Data, 32);
                }
                return Error(result);
            }

            public eError IOL_ReadInputs() { return ReadProcessData(true); }
            public eError IOL_ReadOutputs() { return ReadProcessData(false); }

            public eError IOL_WriteOutputs()
            {
                Native.TProcessData data = new Native.TProcessData { ProcessData = (byte[])Outputs.Data.Clone() };
                return Error(Native.IOL_WriteOutputs(master.Handle, number, ref data, (uint)Mode.DirectParameterPage1.PDOutLength()));
            }

            public eError IOL_SetCommand(eCommand command)
            {
                return Error(Native.IOL_SetCommand(master.Handle, number, (uint)command));
            }

            /// <summary>
            /// ErrorCode: the device's ISDU error, error code high byte and additional code low byte.
            /// </summary>
            public eError IOL_ReadReq(int Index, int Subindex, ref byte[] data, ref int ErrorCode)
            {
                Native.TParameter parameter = new Native.TParameter { Result = new byte[256], Index = (ushort)Index, SubIndex = (byte)Subindex };
                int result = Native.IOL_ReadReq(master.Handle, number, ref parameter);
                ErrorCode = parameter.ErrorCode << 8 | parameter.AdditionalCode;
                if (result == 0 && ErrorCode == 0)
                    data = parameter.Result.Take(parameter.Length).ToArray();
                return Error(result);
            }

            public eError IOL_WriteReq(int Index, int Subindex, ref byte[] data, ref int ErrorCode)
            {
                Native.TParameter parameter = new Native.TParameter { Result = new byte[256], Index = (ushort)Index, SubIndex = (byte)Subindex, Length = (byte)Math.Min(data.Length, 255) };
                Array.Copy(data, parameter.Result, parameter.Length);
                int result = Native.IOL_WriteReq(master.Handle, number, ref parameter);
                ErrorCode = parameter.ErrorCode << 8 | parameter.AdditionalCode;
                return Error(result);
            }
        }

        /// <summary>
        /// Entry points of the native stand-in (same layouts as 002_MIRARIX's clsTMGIOLUDPIF20_DLL).
        /// </summary>
        private static class Native
        {
            private const string Lib = "TMGIOLUDPIF20";

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct TDllInfo
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public char[] Build;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public char[] Datum;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public char[] Version;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct TEvent
            {
                public ushort Number, Port, EventCode;
                public byte Instance, Mode, Type, PDValid, LocalGenerated;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct TInfoEx
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] COM;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] DirectParameterPage;
                public byte ActualMode, DeviceStatus, CurrentBaudrate;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct TMasterInfo
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)] public char[] Version;
                public byte Major, Minor, Build, MajorRevisionIOLStack, MinorRevisionIOLStack, BuildRevisionIOLStack;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct TParameter
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] Result;
                public ushort Index;
                public byte SubIndex, Length, ErrorCode, AdditionalCode;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct TPortConfiguration
            {
                public byte PortModeDetails, TargetMode, CRID, DSConfigure, Synchronisation;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] FunctionID;
                public byte InspectionLevel;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] VendorID;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] DeviceID;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] SerialNumber;
                public byte InputLength, OutputLength;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct TProcessData
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] ProcessData;
            }

            public static TPortConfiguration NewConfig()
            {
                return new TPortConfiguration { FunctionID = new byte[2], VendorID = new byte[2], DeviceID = new byte[3], SerialNumber = new byte[16] };
            }

            [DllImport(Lib, CharSet = CharSet.Ansi)] public static extern int IOL_Create([MarshalAs(UnmanagedType.VBByRefStr)] ref string Device);
            [DllImport(Lib)] public static extern int IOL_Destroy(int Handle);
            [DllImport(Lib)] public static extern int IOL_GetPortConfig(int Handle, uint Port, ref TPortConfiguration pPortConfig);
            [DllImport(Lib)] public static extern int IOL_SetPortConfig(int Handle, uint Port, ref TPortConfiguration pPortConfig);
            [DllImport(Lib)] public static extern int IOL_GetModeEx(int Handle, uint Port, ref TInfoEx pInfo, bool OnlyStatus);
            [DllImport(Lib)] public static extern int IOL_SetCommand(int Handle, uint Port, uint Command);
            [DllImport(Lib, CharSet = CharSet.Ansi)] public static extern int IOL_GetMasterInfo(int Handle, ref TMasterInfo pMasterInfo);
            [DllImport(Lib, CharSet = CharSet.Ansi)] public static extern int IOL_GetDLLInfo(ref TDllInfo DllInfo);
            [DllImport(Lib)] public static extern int IOL_ReadInputs(int Handle, uint Port, ref TProcessData pData, ref uint Length, ref uint Status);
            [DllImport(Lib)] public static extern int IOL_ReadOutputs(int Handle, uint Port, ref TProcessData pData, ref uint Length, ref uint Status);
            [DllImport(Lib)] public static extern int IOL_WriteOutputs(int Handle, uint Port, ref TProcessData pData, uint Length);
            [DllImport(Lib)] public static extern int IOL_ReadReq(int Handle, uint Port, ref TParameter pParameter);
            [DllImport(Lib)] public static extern int IOL_WriteReq(int Handle, uint Port, ref TParameter pParameter);
            [DllImport(Lib)] public static extern int IOL_ReadEvent(int Handle, ref TEvent pEvent, ref uint Status);
        }
    }
}
