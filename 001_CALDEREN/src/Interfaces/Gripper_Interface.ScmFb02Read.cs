/*
 * Reads one stored workpiece record from the SmartCom module's device as an ISDU variable and
 * decodes it into a workpiece object. Its fields are picked by subindex, decoded by
 * ByteArrayToWorkPiece and checked for ownership by IsWpFromThisDevice, with results also kept in
 * workPieceStates and strComment.
 */
using System;
using System.Linq;

using CALDEREN.WorkPieceAdmin;
using CALDEREN.Enums;

using static CALDEREN._PARAMETERS;

namespace CALDEREN.Interfaces
{
	public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
	{



		#region helpers
		/// <summary>
		/// Returns null when there is no device, no record items, no type value or no workpiece
		/// data, or when decoding returns null.
		/// </summary>
		private object ReadWorkPieceFromSCMFB02(int wpNumber, string onlyValue)
		{
			dynamic retval = null;
			string variableName = string.Empty;

			SmartComModulInterface module = SmartComModulInterface.GetInstance();
			Description.Device device = module.GetDevice();

			if (device != null)
			{
				// The port digit is "0" when MasterPort is 0 and "1" otherwise, so workpiece 3 on
				// port 0 reads V_Port0_Workpiece3.
				variableName = "V_Port" + (dev.MasterPort == 0 ? "0" : "1") + "_Workpiece" + wpNumber;
				var readData = io_util.GetISDUVariable(variableName, device, false);
				if (readData.RecodrItems != null)
				{
					var typeValue = readData.RecodrItems.FirstOrDefault(p => p.i_subindex == 2);

					if (typeValue.value != null)
					{
						//find returned values for specification
						E_STATEMACHINE_TYPES type = (E_STATEMACHINE_TYPES)(byte)(int)typeValue.value;
						var workPieceData = readData.RecodrItems.FirstOrDefault(p => p.i_subindex == 7);
						var appSpecTag = readData.RecodrItems.FirstOrDefault(p => p.i_subindex == 6);
						var busyValue = readData.RecodrItems.FirstOrDefault(p => p.i_subindex == 3);

						int busyF = 0;
						if (busyValue.value != null && (busyValue.value.GetType() == typeof(byte[])) && (busyValue.value.Length > 2))
						{
							// The first three bytes are read big-endian: {0x01, 0x02, 0x03} gives
							// 66051; any other value leaves busyF at 0.
							busyF = busyValue.value[0] * 0x10000 + busyValue.value[1] * 0x100 + busyValue.value[2];
						}

						if (wpNumber < workPieceStates.Count())
						{
							workPieceStates[wpNumber].type = type;
							workPieceStates[wpNumber].AppSpecTag = appSpecTag.value.ToString();
						}

						if (workPieceData.value != null)
						{
							try
							{
								// A record that is not busy is decoded with the undefinded type.
								if (busyF == 0) //not busy
									type = E_STATEMACHINE_TYPES.undefinded;
								retval = ByteArrayToWorkPiece(workPieceData.value, type);

								if (retval != null)
								{
									string appSpecStr = appSpecTag.value;
									// busyF 0 gives free; otherwise writen when this device owns
									// the workpiece, writen_other when it does not.
									if (IsWpFromThisDevice(type, appSpecStr))
									{
										retval.u8_Busy = busyF > 0 ? E_WP_STATE.writen : E_WP_STATE.free;
										workPieceStates[wpNumber].Busy = busyF > 0 ? E_WP_STATE.writen : E_WP_STATE.free;
									}
									else
									{
										retval.u8_Busy = busyF > 0 ? E_WP_STATE.writen_other : E_WP_STATE.free;
										workPieceStates[wpNumber].Busy = busyF > 0 ? E_WP_STATE.writen_other : E_WP_STATE.free;
									}

									retval.strComment = readData.RecodrItems.FirstOrDefault(p => p.i_subindex == 8).value.ToString();
									retval.strAppSpecTag = appSpecStr;
									// The "Read Error" text is replaced by an empty string.
									if ((retval.strAppSpecTag as string).Equals("Read Error")) retval.strAppSpecTag = string.Empty;
									if ((retval.strComment as string).Equals("Read Error")) retval.strComment = string.Empty;

									strComment = retval.strComment;
								}
								else
								{
									strComment = string.Empty;
								}
							}
							catch (Exception ex)
							{
								// Errors are only logged; retval keeps whatever was set before the
								// throw.
								Console.WriteLine("Exception in ReadWorkPieceFromSCMFB02: " + ex.Message);
							}
						}
					}
				}
			}

			return retval;
		}
		#endregion
	}
}
