/*
 * Keeps an in-memory model of one gripper's process data and converts between that model and raw
 * byte frames, with no transport of its own. Inititialize binds a Device and derives limits, and
 * ResetInterface unbinds it. Each public setter changes dev.pd, updates a mirror field and calls
 * Write_PDU, which packs the output values into a 32-byte big-endian frame and hands it to
 * onPduToWriteEvent subscribers. Incoming bytes go the other way through SetPDInput, which raises
 * onDeviceStateChangedEvent only when status, diagnosis or position change. Tables keyed by
 * product ID, device family and profile choose the position limits, force and velocity ranges,
 * allowed device modes and PDU item list.
 */
namespace CALDEREN.Interfaces
{
	using System;
	using System.Collections.Generic;
	using CALDEREN.Description;
	using CALDEREN.Enums;
	using CALDEREN.Utility;
	using CALDEREN.WorkPieceAdmin;
	using static CALDEREN._PARAMETERS;

	public class Gripper_Interface_Modbus : IDeviceInterface
	{
		/// <summary>
		/// Size of workPieceStates; Inititialize fills each of the 33 slots, so they hold null
		/// until it has run.
		/// </summary>
		private const int constWpMaxCount = 33;
		/// <summary>
		/// Bound device; null before Inititialize and after ResetInterface, in which case most
		/// setters only update the mirror fields and Write_PDU sends nothing.
		/// </summary>
		private Device dev = null;
		public int iDevice = 0;

		public System.Drawing.Image imageDevice = null;
		public string sDeviceName = string.Empty;
		public E_DEVICE_TYPES deviceType = E_DEVICE_TYPES.UNDEFINDED;
		public string SerialNumber = string.Empty;
		/// <summary>
		/// Shared instance returned by GetInstance; the public constructor still allows separate
		/// instances.
		/// </summary>
		private static readonly Gripper_Interface_Modbus instance = new Gripper_Interface_Modbus();
		private E_DEVICE_PROFILES deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
		/// <summary>
		/// Mode last resolved by DeviceModeChanged; it becomes null when the requested mode is not
		/// in ListOfPossibleDeviceModes, and Drive then uses its fallback control words.
		/// </summary>
		public DevMode SelectedDevMode = new DevMode(0, DevMode.EGrippingDir.UNDEFINDED, DevMode.EWorkpieceType.UNDEFINDED);
		/// <summary>
		/// Filled lazily by GetGripperPossibleDeviceModes, either from the IODD mode IDs or from
		/// the family fallback table.
		/// </summary>
		public List<DevMode> ListOfPossibleDeviceModes = new List<DevMode>();
		public List<E_WP_ITEM_TYPES> ListOfPduItems = new List<E_WP_ITEM_TYPES>();


		/// <summary>
		/// Direction hint used by SearchDevModeInTheList to choose between two modes with the same
		/// number; DeviceModeChanged updates it from the resolved mode.
		/// </summary>
		public bool bGripOutside = true;
		public bool bGripElastic = false;
		public bool bPreposition = false;

		// Parameters used by device
		public byte byteDeviceMode = 0;
		public byte bytePositionTolerance = 0;
		public byte byteDriveVelocity = 0;
		public byte byteGrippingForce = 0;
		public Int64 i64TeachPosition = 0;
		public Int64 i64BasePosition = 0;
		public Int64 i64WorkPosition = 0;
		public Int64 i64ShiftPosition = 0;
		public byte byteGrippingForceMin = 0;
		public byte byteGrippingForceMax = 0;
		public string strGrippingForceUnit = "";
		public byte byteGrippingVelocityMin = 0;
		public byte byteGrippingVelocityMax = 0;
		public string strGrippingVelocityeUnit = "";

		public Int64 i64PositionMin = 0;
		public Int64 i64PositionMax = 0;
		public string strComment = string.Empty;
		public string strAppSpecTag = string.Empty;
		/// <summary>
		/// Set by Acquire when called with handshake 1 and cleared by ResetInterface.
		/// </summary>
		public bool waitForHandshake = false;

		public WorkPieceState[] workPieceStates = new WorkPieceState[constWpMaxCount];
		/// <summary>
		/// Last status, diagnosis and position taken from dev.pd; SetPDInput compares new input
		/// against these to decide whether to raise onDeviceStateChangedEvent.
		/// </summary>
		ushort _uiStatusWord = 0;
		ushort _uiDiagnose = 0;
		Int64 _i64ActPosition = 0;

		/// <summary>
		/// Shared signature for state, mode and acquire notifications; DeviceModeChanged passes the
		/// mode and the direction value as the two ints.
		/// </summary>
		public delegate void EventSomethigChanged(int param1, int param2 = 0);

		public delegate void OnNewInputsOutputsEvent(byte[] IO);
		/// <summary>
		/// Receives each packed output frame together with its length, which is always 32 here.
		/// </summary>
		public delegate void OnPduToWriteEvent(byte[] pduOut, int count);

		public event EventSomethigChanged onDeviceStateChangedEvent;

		public event EventSomethigChanged onDeviceModeChangedEvent;

		public event EventSomethigChanged onAcquireEvent;

		public event OnNewInputsOutputsEvent onNewInputsEvent;

		public event OnNewInputsOutputsEvent onNewOutputsEvent;

		public event OnPduToWriteEvent onPduToWriteEvent;

		/// <summary>
		/// Refreshed on every SetPDInput call with a bound device, whether or not any value
		/// changed.
		/// </summary>
		public DateTime pdiTimestamp = DateTime.Now;
		public ushort uiStatusWord { get => _uiStatusWord; set => _ = value; }
		public ushort uiDiagnose { get => _uiDiagnose; set => _ = value; }
		public Int64 i64ActPosition { get => _i64ActPosition; set => _ = value; }

		public static Gripper_Interface_Modbus GetInstance()
		{
			return instance;
		}

		public Gripper_Interface_Modbus()
		{
		}

		/// <summary>
		/// Copies identity data from the device, then mirrors its current process values.
		/// GetMinLimitPosition must run before GetMaxLimitPosition, because the max computation
		/// adds i64PositionMin. Base, shift and work positions are kept only for the advanced
		/// profile and read as 0 otherwise.
		/// </summary>
		public void Inititialize(Device device)
		{
			this.dev = device;
			iDevice = device.info.gi_DeviceID;
			sDeviceName = device.info.gs_ProductID;
			imageDevice = device.info.gb_DeviceImage;
			SerialNumber = device.info.gi_SerialNumber;
			deviceType = device.DeviceType;
			deviceProfile = device.Profile;
			strAppSpecTag = device.info.gs_AppSpecTag;

			this.bytePositionTolerance = (byte)dev.pd.u8_PositionTolerance;
			this.i64TeachPosition = dev.pd.u16_TeachPosition;
			this.i64PositionMin = this.GetMinLimitPosition();
			this.i64PositionMax = this.GetMaxLimitPosition();
			this.i64ShiftPosition = dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING ? dev.pd.u16_ShiftPosition : 0;
			this.byteDeviceMode = dev.pd.u8_DeviceMode;
			this.byteGrippingForce = dev.pd.u8_GripForce;
			this.i64BasePosition = dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING ? dev.pd.u16_BasePosition : 0;
			this.i64WorkPosition = dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING ? dev.pd.u16_WorkPosition : 0;
			this.strComment = string.Empty;


			for (int i = 0; i < constWpMaxCount; i++)
			{
				workPieceStates[i] = new WorkPieceState();
			}
		}
		/// <summary>
		/// Clears identity, profile and mirrored values, and puts back the default logo image. With
		/// dev null afterwards, Write_PDU and SetPDInput do nothing until Inititialize is called
		/// again.
		/// </summary>
		public void ResetInterface()
		{
			dev = null;
			iDevice = 0;
			sDeviceName = string.Empty;
			SerialNumber = string.Empty;
			strAppSpecTag = string.Empty;
			imageDevice = Properties.Resources.zg_logo_edge;
			ListOfPduItems.Clear();
			deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
			deviceType = E_DEVICE_TYPES.UNDEFINDED;

			bytePositionTolerance = 0;
			i64TeachPosition = 0;
			i64PositionMin = 0;
			i64PositionMax = 0;
			i64ShiftPosition = 0;
			byteDeviceMode = 0;
			byteGrippingForce = 0;
			i64BasePosition = 0;
			i64WorkPosition = 0;
			waitForHandshake = false;
		}

		/// <summary>
		/// Needs Inititialize to have run first, since dev is read directly.
		/// </summary>
		public int GetMasterPort()
		{
			return dev.MasterPort;
		}

		public string GetDeviceName()
		{
			return sDeviceName;
		}

		public int GetDeviceId()
		{
			return iDevice;
		}

		public E_DEVICE_PROFILES GetDeviceProfile()
		{
			return deviceProfile;
		}

		public E_DEVICE_TYPES GetDeviceType()
		{
			return deviceType;
		}

		/// <summary>
		/// Maps the bound device's profile to a state-machine kind; any other profile yields
		/// undefinded.
		/// </summary>
		public E_STATEMACHINE_TYPES GetStateMachineType()
		{
			if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
			{
				return E_STATEMACHINE_TYPES.advanced;
			}
			else if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
			{
				return E_STATEMACHINE_TYPES.basic;
			}

			return E_STATEMACHINE_TYPES.undefinded;
		}
		public string GetApplicationSpecificTag()
		{
			if (dev != null)
			{
				return dev.info.gs_AppSpecTag;
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Like GetIsduArray, this reads dev directly, so a device must be bound first.
		/// </summary>
		public _IODD GetIoddTable()
		{
			return dev._iodd;
		}
		public ST_ISDU_OBJ[] GetIsduArray()
		{
			return dev._isdu.arr_isdu;
		}

		/// <summary>
		/// Returns the stored image only while a device is bound; otherwise it returns the default
		/// logo.
		/// </summary>
		public System.Drawing.Image GetDeviceImage()
		{
			if (dev != null)
			{
				return imageDevice;
			}
			else
			{
				return Properties.Resources.zg_logo_edge;
			}
		}

		public List<Datatypes> GetDataTypes()
		{
			if (dev != null)
			{
				return dev._isdu.devDataTypes;
			}
			return new List<Datatypes>();
		}

		/// <summary>
		/// Packs dev.pd into a fresh 32-byte frame, high byte first for each 16-bit value. For
		/// example, ControlWord 0x0200 gives byte 0 = 0x02 and byte 1 = 0x00. The advanced profile
		/// fills bytes 0 to 15, and the basic profile fills bytes 0 to 7 in a different order, with
		/// teach position at 4 and 5. All remaining bytes stay zero. For any other profile, or with
		/// no device, nothing is sent.
		/// </summary>
		public void Write_PDU()
		{
			if (dev != null)
			{
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
				{
					byte[] pdiMessage = new byte[32];
					pdiMessage[0] = (byte)(dev.pd.u16_ControlWord >> 8);
					pdiMessage[1] = (byte)(dev.pd.u16_ControlWord);
					pdiMessage[2] = (byte)dev.pd.u8_DeviceMode;
					pdiMessage[3] = (byte)dev.pd.u8_WorkpieceNo;
					pdiMessage[4] = (byte)dev.pd.u8_Reserve;
					pdiMessage[5] = (byte)dev.pd.u8_PositionTolerance;
					pdiMessage[6] = (byte)dev.pd.u8_GripForce;
					pdiMessage[7] = (byte)dev.pd.u8_DriveVelocity;
					pdiMessage[8] = (byte)(dev.pd.u16_BasePosition >> 8);
					pdiMessage[9] = (byte)(dev.pd.u16_BasePosition);
					pdiMessage[10] = (byte)(dev.pd.u16_ShiftPosition >> 8);
					pdiMessage[11] = (byte)(dev.pd.u16_ShiftPosition);
					pdiMessage[12] = (byte)(dev.pd.u16_TeachPosition >> 8);
					pdiMessage[13] = (byte)(dev.pd.u16_TeachPosition);
					pdiMessage[14] = (byte)(dev.pd.u16_WorkPosition >> 8);
					pdiMessage[15] = (byte)(dev.pd.u16_WorkPosition);

					onPduToWriteEvent?.Invoke(pdiMessage, 32);
				}
				else if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
				{
					byte[] pdiMessage = new byte[32];
					pdiMessage[0] = (byte)(dev.pd.u16_ControlWord >> 8);
					pdiMessage[1] = (byte)(dev.pd.u16_ControlWord);
					pdiMessage[2] = (byte)dev.pd.u8_DeviceMode;
					pdiMessage[3] = (byte)dev.pd.u8_WorkpieceNo;
					pdiMessage[4] = (byte)(dev.pd.u16_TeachPosition >> 8);
					pdiMessage[5] = (byte)(dev.pd.u16_TeachPosition);
					pdiMessage[6] = (byte)dev.pd.u8_GripForce;
					pdiMessage[7] = (byte)dev.pd.u8_PositionTolerance;

					onPduToWriteEvent?.Invoke(pdiMessage, 32);
				}
			}
		}
		/// <summary>
		/// Forwards raw input bytes to listeners unchanged; the bytes are not parsed here.
		/// </summary>
		public void SetRawInputs(byte[] IO)
		{
			onNewInputsEvent?.Invoke(IO);
		}

		public void SetRawOututs(byte[] IO)
		{
			onNewOutputsEvent?.Invoke(IO);
		}

		/// <summary>
		/// Reads status word, diagnosis and actual position as big-endian 16-bit values from bytes
		/// 0 to 5; for example, bytes 4 and 5 of 0x01, 0x2C give position 300. Input shorter than 6
		/// bytes is not parsed, but the cached values are still compared and the timestamp still
		/// updated. A null array throws on Length.
		/// </summary>
		public void SetPDInput(byte[] Inputs)
		{
			if (dev != null)
			{

				if (Inputs.Length >= 6)
				{
					dev.pd.u16_StatusWord = (ushort)(Inputs[0] << 8 | Inputs[1]);
					dev.pd.u16_Diagnose = (ushort)(((Inputs[2]) << 8) | Inputs[3]);
					dev.pd.i64_ActPosition = (Int64)((Inputs[4] << 8) | (Inputs[5]));
				}

				bool bPdiValueHasChanged = false;

				// Change is judged against the cached values from the previous call, before they
				// are overwritten below.
				if (this.uiStatusWord != dev.pd.u16_StatusWord || this.uiDiagnose != dev.pd.u16_Diagnose || this.i64ActPosition != dev.pd.i64_ActPosition)
				{
					bPdiValueHasChanged = true;
				}

				this._uiStatusWord = dev.pd.u16_StatusWord;
				this._uiDiagnose = dev.pd.u16_Diagnose;
				this._i64ActPosition = dev.pd.i64_ActPosition;

				pdiTimestamp = DateTime.Now;

				if (true == bPdiValueHasChanged)
				{
					// Only 0 is passed as param1; listeners read the new values from the getters.
					onDeviceStateChangedEvent?.Invoke(0);
				}
			}
		}

		public void SetDeviceImage(System.Drawing.Image image)
		{
		}

		/// <summary>
		/// When the ISDU lookup yields nonzero, that value is returned, because the subtraction
		/// here and the later addition of i64PositionMin cancel out. Otherwise a product table
		/// applies, checked top to bottom with Contains, so a product matching an earlier pattern
		/// never reaches a later one. The table value is offset by i64PositionMin. For example,
		/// with min 75 and product GPP5010-IO: characters 5 and 6 are "10", so 10 * 200 = 2000 and
		/// the result is 2075. An empty product ID gives just the min.
		/// </summary>
		private Int64 GetMaxLimitPosition()
		{
			Int64 i64ret = 0;
			string strProductID = string.Empty;
			string strValue = string.Empty;
			strProductID = dev.info.gs_ProductID;
			try
			{
				i64ret = TryToGetMaxPositionLimitFromISDU();
				if (i64ret != 0)
				{
					i64ret -= this.i64PositionMin;
				}
				else
				{
					if (!string.IsNullOrEmpty(strProductID))
					{
						// Example of ProductNumber:
						// GEP5000-IL
						if (strProductID.Contains("GEP"))
						{
							// Takes the two characters after the four-character prefix; an ID
							// shorter than 7 characters or with non-digits there throws, and the
							// catch below leaves i64ret at 0.
							strValue = dev.info.gs_ProductID.Substring(5, 2);
							i64ret = (Convert.ToUInt16(strValue) * 200);
						}
						// Example of ProductNumber:
						// GEH6000-IO
						else if (strProductID.Contains("GEH"))
						{
							strValue = dev.info.gs_ProductID.Substring(5, 2);
							i64ret = (Convert.ToUInt16(strValue) * 100);
						}
						// Example of ProductNumber:
						// GED5000-IL
						else if (strProductID.Contains("GED"))
						{
							strValue = dev.info.gs_ProductID.Substring(5, 2);
							i64ret = (Convert.ToUInt16(strValue) * 200);
						}
						// Example of ProductNumber:
						// GPP5000-IL
						// GPP5010-IO
						else if (strProductID.Contains("GPP"))
						{
							strValue = dev.info.gs_ProductID.Substring(5, 2);
							i64ret = (Convert.ToUInt16(strValue) * 200);
						}
						else if (dev.info.gi_DeviceFamilyID == 131080)
						{
							i64ret = 1200;
						}
						// Example of ProductNumber:
						// GPD2500-IO
						else if (strProductID.Contains("GPD"))
						{
							strValue = dev.info.gs_ProductID.Substring(5, 2);
							i64ret = (Convert.ToUInt16(strValue) * 200);
						}
						// Example of ProductNumber:
						// HRC-01-25-A-OM
						// HRC-01-25-B-OM
						else if (strProductID.Contains("HRC-01"))
						{
							i64ret = 250 * 48;
						}
						// Example of ProductNumber:
						// HRC-02-09-A-OM
						else if (strProductID.Contains("HRC-02-0"))
						{
							i64ret = 125 * 32;
						}
						else if (strProductID.Contains("HRC-02-1"))
						{
							i64ret = 6000;
						}
						// HRC-03-70-A-CM
						// HRC-03-70-B-CM
						else if (strProductID.Contains("HRC-03"))
						{
							i64ret = 2000;
						}
						// Example of ProductNumber:
						// HRC-04-13-A-OM
						// HRC-04-13-B-OM
						else if (strProductID.Contains("HRC-04"))
						{
							i64ret = 120 * 10;
						}
						// Example of ProductNumber:
						// HRC-05-30-A-CM
						// HRC-05-30-B-CM
						else if (strProductID.Contains("HRC-05"))
						{
							i64ret = 19 * 200;
						}
						else if (strProductID.Contains("GRE"))
						{
							i64ret = 160 * 20;
						}
						else if (dev.info.gi_DeviceFamilyID == 131079)
						{
							i64ret = 100 * 20;
						}
						else if (dev.info.gi_DeviceFamilyID == 48)
						{
							i64ret = 160 * 20;
						}
						else if (dev.info.gi_DeviceFamilyID == 589825)
						{
							i64ret = 24000;
						}
						// Unbekannt
						else
						{
							// Fallback for any product ID not matched above.
							i64ret = 65000;
						}
					}
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("Error GetMaxLimitPosition: Try to Convert " + strProductID + " to Int64.\r\n" + e.Message);
			}

			// The min offset is added on every path, including after an exception.
			return i64ret + this.i64PositionMin;
		}
		private ushort TryToGetMaxPositionLimitFromISDU()
		{
			ushort ret = 0;

			if (dev != null)
			{
			}

			return ret;
		}

		private ushort TryToGetMinPositionLimitFromISDU()
		{
			ushort ret = 0;

			if (dev != null)
			{
			}

			return ret;
		}
		/// <summary>
		/// Velocity ranges exist only for the advanced profile: five listed families get 1 to 4
		/// steps, and every other advanced device gets 1 to 100 percent. Basic and other profiles
		/// get 0 to 0 with no unit. With no device bound, nothing is changed.
		/// </summary>
		public void ConfigGrippingVelocityLimits()
		{
			int typ = DeviceInterfaceUtility.GetDeviceFamily(iDevice);

			if (dev == null)
			{
				Console.WriteLine(string.Format("ConfigGrippingVelocityLimits is not possible. dev == null"));
			}
			else
			{
				switch (this.dev.Profile)
				{
					case E_DEVICE_PROFILES.ADVANCED_GRIPPING:
						if (typ == 131079 ||
							typ == 65545 ||
							typ == 65546 ||
							typ == 131081 ||
							typ == 131075)
						{
							this.byteGrippingVelocityMin = 1;
							this.byteGrippingVelocityMax = 4;
							this.strGrippingVelocityeUnit = "step";
						}
						else
						{
							this.byteGrippingVelocityMin = 1;
							this.byteGrippingVelocityMax = 100;
							this.strGrippingVelocityeUnit = "%";
						}
						break;
					case E_DEVICE_PROFILES.BASIC_GRIPPING:
					default:
						this.byteGrippingVelocityMin = 0;
						this.byteGrippingVelocityMax = 0;
						this.strGrippingVelocityeUnit = "";
						break;
				}
			}
		}
		/// <summary>
		/// Sets the force range and unit from the device family. Families not listed keep whatever
		/// range they had before. A range of 0 to 0 with an empty unit is used for families that
		/// take no force setting. This does not check dev, since it works only from iDevice.
		/// </summary>
		public void ConfigGrippingForceLimits()
		{
			E_DEVICE typ = (E_DEVICE)DeviceInterfaceUtility.GetDeviceFamily(this.iDevice);

			switch (typ)
			{
				case E_DEVICE.HRC01:
				case E_DEVICE.HRC02:
				case E_DEVICE.LWR50L_6x:
				case E_DEVICE.GEH6000:
				case E_DEVICE.GED6000:
					this.byteGrippingForceMin = 1;
					this.byteGrippingForceMax = 130;
					this.strGrippingForceUnit = "%";
					break;
				case E_DEVICE.HRC07:
				case E_DEVICE.HRC03:
				case E_DEVICE.GEP2000:
				case E_DEVICE.GRE000X:
				case E_DEVICE.GRE000A:
				case E_DEVICE.LWR50L_2x:
					this.byteGrippingForceMin = 1;
					this.byteGrippingForceMax = 4;
					this.strGrippingForceUnit = "step";
					break;
				case E_DEVICE.GEP5000:
				case E_DEVICE.GED5000:
					this.byteGrippingForceMin = 1;
					this.byteGrippingForceMax = 5;
					this.strGrippingForceUnit = "step";
					break;
				case E_DEVICE.FESTO_GRIPPER:
					this.byteGrippingForceMin = 1;
					this.byteGrippingForceMax = 4;
					this.strGrippingForceUnit = "step";
					break;
				case E_DEVICE.DHS:
					this.byteGrippingForceMin = 1;
					this.byteGrippingForceMax = 4;
					this.strGrippingForceUnit = "step";
					break;
				case E_DEVICE.Achse_01SYS002286:
					this.byteGrippingForceMin = 1;
					this.byteGrippingForceMax = 130;
					this.strGrippingForceUnit = "%";
					break;
				case E_DEVICE.GPP5000:
					this.byteGrippingForceMin = 0;
					this.byteGrippingForceMax = 0;
					this.strGrippingForceUnit = "";
					break;
				case E_DEVICE.HRC05:
				case E_DEVICE.HRC04:
				case E_DEVICE.LWR50L_2xGP:
					this.byteGrippingForceMin = 0;
					this.byteGrippingForceMax = 0;
					this.strGrippingForceUnit = "";
					break;
				default:
					break;
			}
		}

		public void Acquire(int withhandshake)
		{
			SetPduControlWord(1);
			Write_PDU();

			if (withhandshake == 1)
				waitForHandshake = true;

			System.Threading.Thread.Sleep(100);

			onAcquireEvent?.Invoke(withhandshake);
		}
		/// <summary>
		/// When the ISDU lookup yields 0, the value falls back to 75 for the listed families and 0
		/// for the rest. The family here comes from gi_DeviceID masked with 0x00ff00ff, not from
		/// DeviceInterfaceUtility.GetDeviceFamily as in the other tables.
		/// </summary>
		private ushort GetMinLimitPosition()
		{
			decimal decResult = 0;

			decResult = (decimal)TryToGetMinPositionLimitFromISDU();
			if (decResult == 0)
			{
				switch ((Enums.E_DEVICE)(this.dev.info.gi_DeviceID & 0x00ff00ff))
				{
					case E_DEVICE.GEH6000:
					case E_DEVICE.GED6000:
					case E_DEVICE.HRC01:
					case E_DEVICE.HRC02:
					case E_DEVICE.LWR50L_6x:
					case E_DEVICE.Achse_01SYS002286:
						decResult = 75;
						break;
				}
			}
			return Convert.ToUInt16(decResult);
		}

		/// <summary>
		/// Returns the profile-specific mask of control-word bits that are relevant. It returns 0
		/// when no device is bound or the profile is neither advanced nor basic.
		/// </summary>
		public ushort GetRelevateControlWordBits()
		{
			if (this.dev == null)
			{
				Console.WriteLine(string.Format("GetRelevateControlWordBits is not possible. dev == null"));
			}
			else
			{
				switch (this.dev.Profile)
				{
					case E_DEVICE_PROFILES.ADVANCED_GRIPPING:
						return 0b_10001111_00001111;
					case E_DEVICE_PROFILES.BASIC_GRIPPING:
						return 0b_10000011_10001111;
				}
			}
			return 0;
		}
		/// <summary>
		/// Only stores the word in dev.pd; SetPduControlWord is the path that also sends it.
		/// </summary>
		private void SetControlWord(ushort word)
		{
			if (dev != null)
			{
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
					dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
				{
					dev.pd.u16_ControlWord = word;
				}
			}
		}
		public void SetPduControlWord(int cw)
		{
			this.SetControlWord((UInt16)cw);
			this.Write_PDU();
		}
		/// <summary>
		/// The advanced profile treats all 16 status bits as relevant. For the basic profile, two
		/// families get a mask with fewer high bits set. No device or another profile gives 0.
		/// </summary>
		public ushort GetRelevateStatusBits()
		{
			int typ = DeviceInterfaceUtility.GetDeviceFamily(iDevice);
			if (this.dev == null)
			{
				Console.WriteLine(string.Format("GetRelevateStatusBits is not possible. dev == null"));
			}
			else
			{
				switch (this.dev.Profile)
				{
					case E_DEVICE_PROFILES.ADVANCED_GRIPPING:
						return 0b_11111111_11111111;
					case E_DEVICE_PROFILES.BASIC_GRIPPING:
						if (typ == 65537 ||
							typ == 65539)
							return 0b_10011111_01000000;
						else
							return 0b_11111111_01000000;
				}
			}
			return 0;
		}

		/// <summary>
		/// Family 131077 reports position in degrees and every other family in millimetres.
		/// </summary>
		public string GetstrActPositionUnit()
		{
			int typ = DeviceInterfaceUtility.GetDeviceFamily(iDevice);

			if (typ == 131077)
				return "°";
			else
				return "mm";
		}

		/// <summary>
		/// Rebuilds ListOfPossibleDeviceModes from scratch. If the IODD lists any mode IDs, only
		/// the IDs known below are mapped and the method returns. Otherwise, including when dev is
		/// null, the family fallback table is used. Families not in that table leave the list
		/// empty.
		/// </summary>
		public void GetGripperPossibleDeviceModes()
		{
			ListOfPossibleDeviceModes.Clear();
			int typ = DeviceInterfaceUtility.GetDeviceFamily(iDevice);
			if (this.dev == null)
			{
				Console.WriteLine(string.Format("GetGripperPossibleDeviceModes is not possible. dev == null"));
			}
			else
			{
				// dev.info.gl_DeviceModes can contain DeviceMode IDs. They are coming from the opened IODD file.
				if (this.dev.info.gl_DeviceModes.Count > 0)
				{
					if (this.dev.info.gl_DeviceModes.Contains(0x32))
						ListOfPossibleDeviceModes.Add(new DevMode(0x32, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					if (this.dev.info.gl_DeviceModes.Contains(0x39))
						ListOfPossibleDeviceModes.Add(new DevMode(0x39, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.POSITION));
					if (this.dev.info.gl_DeviceModes.Contains(0x3C))
						ListOfPossibleDeviceModes.Add(new DevMode(0x3C, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					if (this.dev.info.gl_DeviceModes.Contains(0x3E))
						ListOfPossibleDeviceModes.Add(new DevMode(0x3E, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					if (this.dev.info.gl_DeviceModes.Contains(0x3F))
						ListOfPossibleDeviceModes.Add(new DevMode(0x3F, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					if (this.dev.info.gl_DeviceModes.Contains(0x41))
						ListOfPossibleDeviceModes.Add(new DevMode(0x41, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.ELASTIC));
					if (this.dev.info.gl_DeviceModes.Contains(0x46))
						ListOfPossibleDeviceModes.Add(new DevMode(0x46, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
					if (this.dev.info.gl_DeviceModes.Contains(0x48))
						ListOfPossibleDeviceModes.Add(new DevMode(0x48, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
					if (this.dev.info.gl_DeviceModes.Contains(0x49))
						ListOfPossibleDeviceModes.Add(new DevMode(0x49, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
					if (this.dev.info.gl_DeviceModes.Contains(0x4B))
						ListOfPossibleDeviceModes.Add(new DevMode(0x4B, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.ELASTIC));
					if (this.dev.info.gl_DeviceModes.Contains(0x50))
						ListOfPossibleDeviceModes.Add(new DevMode(0x50, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.PREPOSITION));
					if (this.dev.info.gl_DeviceModes.Contains(0x5A))
						ListOfPossibleDeviceModes.Add(new DevMode(0x5A, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.PREPOSITION));
					if (this.dev.info.gl_DeviceModes.Contains(0x52))
						ListOfPossibleDeviceModes.Add(new DevMode(0x52, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.PREPOSITION_HOLDING));
					if (this.dev.info.gl_DeviceModes.Contains(0x55))
						ListOfPossibleDeviceModes.Add(new DevMode(0x55, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.PREPOSITION_HOLDING));
					if (this.dev.info.gl_DeviceModes.Contains(0x5C))
						ListOfPossibleDeviceModes.Add(new DevMode(0x5C, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.PREPOSITION_HOLDING));
					if (this.dev.info.gl_DeviceModes.Contains(0x5F))
						ListOfPossibleDeviceModes.Add(new DevMode(0x5F, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.PREPOSITION_HOLDING));
					if (this.dev.info.gl_DeviceModes.Contains(0x64))
						ListOfPossibleDeviceModes.Add(new DevMode(0x64, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					if (this.dev.info.gl_DeviceModes.Contains(0x67))
						ListOfPossibleDeviceModes.Add(new DevMode(0x67, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.ELASTIC));

					// Returning here keeps the family fallback below from adding entries on top of
					// the IODD-derived ones.
					return;
				}
			}
			switch ((E_DEVICE)typ)
			{
				case E_DEVICE.GEH6000:
				case E_DEVICE.GED6000:
				case E_DEVICE.GRE000X:
				case E_DEVICE.GRE000A:
				case E_DEVICE.HRC01:
				case E_DEVICE.HRC02:
				case E_DEVICE.LWR50L_6x:
				case E_DEVICE.LWR50L_2x:
				case E_DEVICE.HRC07:
				case E_DEVICE.Achse_01SYS002286:
					// The name checks run in order, so an HRC-02 name or a "-31-A"/"-31-B" name
					// always takes the four-mode set, even for families that would match the
					// "-03-B" branch.
					if (this.sDeviceName.Contains("-31-B") || this.sDeviceName.Contains("-31-A") || this.sDeviceName.Contains("HRC-02"))
					{
						ListOfPossibleDeviceModes.Add(new DevMode(0x3E, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
						ListOfPossibleDeviceModes.Add(new DevMode(0x48, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
						ListOfPossibleDeviceModes.Add(new DevMode(0x52, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
						ListOfPossibleDeviceModes.Add(new DevMode(0x5C, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
					}
					else if ((typ == 65545 || typ == 65546 || typ == 131081) && this.sDeviceName.Contains("-03-B"))
					{
						ListOfPossibleDeviceModes.Add(new DevMode(0x3C, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
						ListOfPossibleDeviceModes.Add(new DevMode(0x3F, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
						ListOfPossibleDeviceModes.Add(new DevMode(0x46, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
						ListOfPossibleDeviceModes.Add(new DevMode(0x49, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
						ListOfPossibleDeviceModes.Add(new DevMode(0x64, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
						ListOfPossibleDeviceModes.Add(new DevMode(0x67, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.ELASTIC));
					}
					else
					{
						ListOfPossibleDeviceModes.Add(new DevMode(0x3C, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
						ListOfPossibleDeviceModes.Add(new DevMode(0x46, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
						ListOfPossibleDeviceModes.Add(new DevMode(0x41, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.ELASTIC));
						ListOfPossibleDeviceModes.Add(new DevMode(0x4B, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.ELASTIC));
						ListOfPossibleDeviceModes.Add(new DevMode(0x50, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.PREPOSITION));
						ListOfPossibleDeviceModes.Add(new DevMode(0x5A, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.PREPOSITION));
						ListOfPossibleDeviceModes.Add(new DevMode(0x55, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.PREPOSITION_HOLDING));
						ListOfPossibleDeviceModes.Add(new DevMode(0x5F, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.PREPOSITION_HOLDING));
					}
					break;
				case E_DEVICE.GEP5000:
				case E_DEVICE.GED5000:
					ListOfPossibleDeviceModes.Add(new DevMode(0x64, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					ListOfPossibleDeviceModes.Add(new DevMode(0x3C, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					ListOfPossibleDeviceModes.Add(new DevMode(0x46, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
					ListOfPossibleDeviceModes.Add(new DevMode(0x01, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					ListOfPossibleDeviceModes.Add(new DevMode(0x02, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					ListOfPossibleDeviceModes.Add(new DevMode(0x03, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
					break;
				case E_DEVICE.FESTO_GRIPPER:
				case E_DEVICE.GEP2000:
				case E_DEVICE.HRC03:
				case E_DEVICE.DHS:
					ListOfPossibleDeviceModes.Add(new DevMode(0x64, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					ListOfPossibleDeviceModes.Add(new DevMode(0x3C, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					ListOfPossibleDeviceModes.Add(new DevMode(0x46, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));

					// Any device name containing "-B" adds the three elastic modes to the three
					// base modes.
					if (this.sDeviceName.Contains("-B"))
					{
						ListOfPossibleDeviceModes.Add(new DevMode(0x67, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.ELASTIC));
						ListOfPossibleDeviceModes.Add(new DevMode(0x3F, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.ELASTIC));
						ListOfPossibleDeviceModes.Add(new DevMode(0x49, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.ELASTIC));
					}
					break;
				case E_DEVICE.GPP5000:
				case E_DEVICE.HRC04:
				case E_DEVICE.HRC05:
				case E_DEVICE.LWR50L_2xGP:
					// Mode 0x64 is listed once per direction, so SearchDevModeInTheList needs
					// bGripOutside to choose between the two entries.
					ListOfPossibleDeviceModes.Add(new DevMode(0x64, DevMode.EGrippingDir.OUTWARD, DevMode.EWorkpieceType.HARD));
					ListOfPossibleDeviceModes.Add(new DevMode(0x64, DevMode.EGrippingDir.INWARD, DevMode.EWorkpieceType.HARD));
					break;
			}
		}
		/// <summary>
		/// Lists which work-piece items the device's PDU carries. The advanced profile gets all
		/// eight items. The basic profile gets three or four, because gripForce is left out for
		/// four families, which is consistent with the 0 to 0 force ranges used for some devices.
		/// With no device, the list stays empty.
		/// </summary>
		public void ConfigOfListOfPduItems()
		{
			ListOfPduItems.Clear();
			if (dev == null)
			{
				Console.WriteLine(string.Format("ConfigOfListOfPduItems is not possible. dev == null"));
			}
			else
			{
				int typ = DeviceInterfaceUtility.GetDeviceFamily(iDevice);
				switch (this.dev.Profile)
				{
					case E_DEVICE_PROFILES.ADVANCED_GRIPPING:
						ListOfPduItems.Add(E_WP_ITEM_TYPES.deviceMode);
						ListOfPduItems.Add(E_WP_ITEM_TYPES.basePosition);
						ListOfPduItems.Add(E_WP_ITEM_TYPES.shiftPosition);
						ListOfPduItems.Add(E_WP_ITEM_TYPES.teachPosition);
						ListOfPduItems.Add(E_WP_ITEM_TYPES.workPosition);
						ListOfPduItems.Add(E_WP_ITEM_TYPES.gripForce);
						ListOfPduItems.Add(E_WP_ITEM_TYPES.driveVelocity);
						ListOfPduItems.Add(E_WP_ITEM_TYPES.positionTolerance);
						break;
					case E_DEVICE_PROFILES.BASIC_GRIPPING:
						ListOfPduItems.Add(E_WP_ITEM_TYPES.deviceMode);
						ListOfPduItems.Add(E_WP_ITEM_TYPES.teachPosition);
						if (typ != 65541 &&
							typ != 131080 &&
							typ != 131076 &&
							typ != 131077)
						{
							ListOfPduItems.Add(E_WP_ITEM_TYPES.gripForce);
						}
						ListOfPduItems.Add(E_WP_ITEM_TYPES.positionTolerance);
						break;
				}
			}
		}
		/// <summary>
		/// Builds the mode list on first use. When one mode number appears more than once, the
		/// entry whose direction matches bGripOutside is returned, or null if none matches. For
		/// example, 0x64 on a GPP5000 with bGripOutside false returns the INWARD entry. An unknown
		/// number also gives null.
		/// </summary>
		public DevMode SearchDevModeInTheList(int iMode)
		{
			// To get a mode object for the device we need to know also the direction:
			DevMode.EGrippingDir direction = bGripOutside ? DevMode.EGrippingDir.OUTWARD : DevMode.EGrippingDir.INWARD;

			if (ListOfPossibleDeviceModes.Count == 0)
				GetGripperPossibleDeviceModes();

			List<DevMode> mds = ListOfPossibleDeviceModes.FindAll(m => m.byteMode == iMode);

			if (mds.Count > 1)
			{
				// Search for the correct device-mode with the current direction
				return mds.Find(m => m.iGripping == direction);
			}
			else if (mds.Count > 0)
				return mds[0];

			return null;
		}

		/// <summary>
		/// The lookup uses the old bGripOutside, which only afterwards is updated from the resolved
		/// mode. param2 carries the direction enum value (1 outward, 2 inward), or 0 when the mode
		/// was not found; in that case bGripOutside and bPreposition keep their previous values.
		/// The frame is written before listeners are told, and the acquire comes last.
		/// </summary>
		public void DeviceModeChanged(long i, int mitAcquire)
		{
			byteDeviceMode = (byte)i;
			SelectedDevMode = SearchDevModeInTheList((int)i);
			int param2 = 0;
			if (SelectedDevMode != null)
			{
				param2 = (int)SelectedDevMode.iGripping;
				bGripOutside = SelectedDevMode.iGripping == DevMode.EGrippingDir.INWARD ? false : true;
				if (SelectedDevMode.iWorkpieceType == DevMode.EWorkpieceType.PREPOSITION || SelectedDevMode.iWorkpieceType == DevMode.EWorkpieceType.PREPOSITION_HOLDING)
					this.bPreposition = true;
				else
					this.bPreposition = false;
			}
			this.ChangeDeviceMode((int)i, param2);
			onDeviceModeChangedEvent?.Invoke((int)i, param2);
			if (mitAcquire == 1)
				this.Acquire(1);
		}
		/// <summary>
		/// cw holds the status word here, not the control word. The stored mode is rewritten when
		/// it differs or when status bit 15 is set. The direction is set and the frame is sent even
		/// when no device is bound, in which case both steps do nothing.
		/// </summary>
		void ChangeDeviceMode(int param1, int param2)
		{
			int cw = dev != null ? dev.pd.u16_StatusWord : 0;
			if (dev != null)
			{
				// IODD Test 3.5.0.3 (W018)
				if (dev.pd.u8_DeviceMode != param1 || System.Convert.ToBoolean((cw >> 15) & 1))
				{
					dev.pd.u8_DeviceMode = System.Convert.ToByte(param1);
				}
			}

			SetDeviceDirection(param2);
			Write_PDU();
		}

		/// <summary>
		/// Any value other than INWARD, including 0 from an unresolved mode, gives outer direction
		/// 1.
		/// </summary>
		private void SetDeviceDirection(int direction)
		{
			if (dev != null)
			{
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
					dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
				{
					if (direction == (int)DevMode.EGrippingDir.INWARD)
					{	// Inner (Grip direction away from the central axis)
						dev.pd.u8_Direction = 0;
					}
					else
					{	// Outer (Grip direction towards the central axis)
						dev.pd.u8_Direction = 1;
					}
				}
			}
		}

		private void SetPositionTolerance(byte tolerance)
		{
			if (dev != null)
			{
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
					dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
				{
					dev.pd.u8_PositionTolerance = tolerance;
				}
			}
		}

		/// <summary>
		/// Convert.ToByte throws for values outside 0 to 255 before any state changes.
		/// </summary>
		public void SetPositionToleranceChanged(long i, int param2 = 0)
		{
			this.SetPositionTolerance(System.Convert.ToByte(i));
			bytePositionTolerance = (byte)i;
			this.Write_PDU();
		}

		private void SetGrippingForce(byte force)
		{
			if (dev != null)
			{
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
					dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
				{
					dev.pd.u8_GripForce = force;
				}
			}
		}
		/// <summary>
		/// The plain cast wraps instead of throwing; for example, 300 becomes 44.
		/// </summary>
		public void SetGrippingForceChanged(long i, int param2 = 0)
		{
			this.SetGrippingForce((byte)i);
			this.byteGrippingForce = (byte)i;
			this.Write_PDU();
		}

		public void SetDriveVelocity(byte velocity)
		{
			if (dev != null)
			{
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
				{
					dev.pd.u8_DriveVelocity = velocity;
				}
			}
		}

		/// <summary>
		/// Values above 255 throw in Convert.ToByte. Values from 101 to 255 reach dev.pd clamped to
		/// 100; for example, 150 becomes 100. Only the advanced profile stores velocity on the
		/// device.
		/// </summary>
		public void SetDriveVelocityChanged(long i, int param2 = 0)
		{
			Byte value = System.Convert.ToByte(i);

			if (value > 100)
				value = 100;

			this.SetDriveVelocity(value);
			this.byteDriveVelocity = (byte)i;
			this.Write_PDU();
		}

		private void SetBasePosition(ushort position)
		{
			if (dev != null)
			{
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
				{
					dev.pd.u16_BasePosition = position;
				}
			}
		}

		/// <summary>
		/// Convert.ToUInt16 throws for negative values or values above 65535. Only the advanced
		/// profile stores the value on the device, while the mirror field is updated for any
		/// profile.
		/// </summary>
		public void SetBasePositionChanged(long pos1, int pos2)
		{
			this.SetBasePosition(Convert.ToUInt16(pos1));
			this.i64BasePosition = System.Convert.ToUInt16(pos1);
			this.Write_PDU();
		}

		private void SetShiftPosition(ushort position)
		{
			if (dev != null)
			{
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
				{
					dev.pd.u16_ShiftPosition = position;
				}
			}
		}
		/// <summary>
		/// Same conversion rules as SetBasePositionChanged; the device value is stored only for the
		/// advanced profile.
		/// </summary>
		public void SetShiftPositionsChanged(long i, int param2 = 0)
		{
			this.SetShiftPosition(Convert.ToUInt16(i));
			this.i64ShiftPosition = System.Convert.ToUInt16(i);
			this.Write_PDU();
		}

		private void SetTeachPosition(ushort position)
		{
			if (dev != null)
			{
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
					dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
				{
					dev.pd.u16_TeachPosition = position;
				}
			}
		}
		/// <summary>
		/// The cast wraps values beyond 16 bits, while the mirror field keeps the full long; unlike
		/// the other setters, this one does not call Write_PDU.
		/// </summary>
		public void SetTechPositionChanged(long i, int param2 = 0)
		{
			this.SetTeachPosition((ushort)i);
			this.i64TeachPosition = i;
		}
		/// <summary>
		/// Stores the work position only for the advanced profile; the basic frame has no slot for
		/// it.
		/// </summary>
		private void SetWorkPosition(ushort position)
		{
			if (dev != null)
			{
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
				{
					dev.pd.u16_WorkPosition = position;
				}
			}
		}
		/// <summary>
		/// Same conversion rules as SetBasePositionChanged; a negative or oversized pos1 throws
		/// before any state changes.
		/// </summary>
		public void SetWorkPositionChanged(long pos1, int pos2)
		{
			this.SetWorkPosition(Convert.ToUInt16(pos1));
			this.i64WorkPosition = System.Convert.ToUInt16(pos1);
			this.Write_PDU();
		}

		/// <summary>
		/// The control word depends on direction: inward grasp sends 0x0100 and release sends
		/// 0x0200, while outward reverses them. With no selected mode or an undefined direction,
		/// the value stays 0x0001 and is then replaced by the outward mapping, so it is never sent
		/// as is.
		/// </summary>
		public void Drive(bool grasp, bool bExpertMode)
		{
			int cw = 0x0001; // 0x0001 Means iStopGripping

			if (SelectedDevMode != null)
			{
				switch (SelectedDevMode.iGripping)
				{
					case DevMode.EGrippingDir.INWARD:
						cw = grasp ? 0x0100 : 0x0200;
						break;
					case DevMode.EGrippingDir.OUTWARD:
						cw = grasp ? 0x0200 : 0x0100;
						break;
					case DevMode.EGrippingDir.UNDEFINDED:
						break;
				}

			}

			if (cw == 0x0001)
				cw = grasp ? 0x0200 : 0x0100;
			this.SetPduControlWord(cw);
		}

		/// <summary>
		/// Motor state is read from status bit 1. Switching on while the bit is clear selects mode
		/// 3, and switching off while it is set selects mode 5, each with acquire. Afterwards the
		/// earlier mode is selected again with acquire unless it was 3 or 5. For example, mode
		/// 0x3C, bit clear, on: mode 3 is sent, then 0x3C.
		/// </summary>
		public void SetMotorOn(bool bOn)
		{
			int bits = System.Convert.ToBoolean((this.uiStatusWord >> 1) & 0x0001) ? 1 : 0;
			byte iMode = this.byteDeviceMode;

			if (bOn && bits == 0)
			{
				this.DeviceModeChanged(3, 1);
			}
			else if (bOn == false && bits == 1)
			{
				this.DeviceModeChanged(5, 1);
			}
			if (iMode != 3 && iMode != 5)
				DeviceModeChanged(iMode, 1);
		}
		/// <summary>
		/// Homing is started as a device-mode change with acquire: mode 14 toward inward and mode
		/// 10 otherwise.
		/// </summary>
		public void StartHoming(bool bToInward)
		{
			if (bToInward)
			{
				this.DeviceModeChanged(14, 1);
			}
			else if (bToInward == false)
			{
				this.DeviceModeChanged(10, 1);
			}
		}
		/// <summary>
		/// One selectable device mode, given as its mode number, grip direction and work-piece
		/// type. Both enums start at UNDEFINDED = 0, so OUTWARD is 1 and INWARD is 2, the values
		/// DeviceModeChanged passes on as param2.
		/// </summary>
		public class DevMode
		{
			public byte byteMode = 0;
			public EGrippingDir iGripping = EGrippingDir.UNDEFINDED;
			public EWorkpieceType iWorkpieceType = EWorkpieceType.UNDEFINDED;
			public DevMode(byte byteM, EGrippingDir iGr, EWorkpieceType iWT)
			{
				byteMode = byteM;
				iGripping = iGr;
				iWorkpieceType = iWT;
			}

			public enum EGrippingDir
			{
				UNDEFINDED = 0,
				OUTWARD,
				INWARD
			}
			public enum EWorkpieceType
			{
				UNDEFINDED = 0,
				HARD,
				ELASTIC,
				PREPOSITION,
				PREPOSITION_HOLDING,
				POSITION
			}
		}
	}
}
