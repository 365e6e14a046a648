/*
 * Turns raw gripper bytes into workpiece objects, reads and writes an application-specific tag
 * over IO-Link ISDU, and reads a stored workpiece from the master. A master read first asks for
 * the virtual function block ID and picks a reader by that ID. The V1.0 reader builds a mode
 * number from the profile, port and workpiece number, then passes it to
 * ReadWorkPieceType1_Function. The tag methods keep dev.info.gs_AppSpecTag in step with the
 * device, and every method relies on the shared dev state.
 */
using System;
using System.Linq;
using System.Text;

using CALDEREN.Enums;
using CALDEREN.Utility;

namespace CALDEREN.Interfaces
{
	public partial class Gripper_Interface : IDeviceInterface,IWorkPieceInterface
	{
		// ----------------------------------- Class Variables ----------------------------
		
		// ----------------------------------------------- functions ---------------------------
	
		
	

		
		public Object ByteArrayToWorkPiece(byte[] arr, Enums.E_STATEMACHINE_TYPES type)
		{
			// dynamic lets one variable hold either workpiece type and set its fields by name; the
			// method returns null when neither a type nor a profile matches.
			dynamic wp=null;
			
			if (type == E_STATEMACHINE_TYPES.advanced) {
				wp = new Description.GrippingAdvaced.WorkPiece ();
				// Multi-byte fields are low byte first, so bytes 0x10, 0x02 give 0x0210 = 528;
				// this layout reads up to index 15 and skips bytes 12 to 14.
				wp.u16_BasePosition = (ushort)((arr [1]<<8) | (arr [0]));		//[0][1]
				wp.u16_ShiftPosition = (ushort)((arr [3]<<8) | (arr [2]));		//[2][3]
				wp.u16_TeachPosition = (ushort)((arr [5]<<8) | (arr [4]));		//[4][5]
				wp.u16_WorkPosition = (ushort)((arr [7]<<8) | (arr [6]));		//[6][7]
				wp.u8_DeviceMode = arr [8];
					

				wp.u8_GripForce = arr [9];
				wp.u8_DriveVelocity = arr [10];
				wp.u8_PositionTolerance= arr [11];
				wp.u8_Direction = arr [15];
			}
			else if(type == E_STATEMACHINE_TYPES.basic) {
				wp = new Description.GrippingBasic.WorkPiece ();
				wp.u8_DeviceMode = arr [0];
				wp.u8_GripForce = arr [1];
				wp.u16_TeachPosition = (ushort)((arr [3]<<8) | (arr [2]));		//[2][3]
				wp.u8_PositionTolerance = arr [4];
				wp.u8_Direction= arr [5];

			}else if (dev != null) {

				// Here arr is not read; an empty workpiece matching the device profile is
				// returned.
				if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
					wp = new Description.GrippingAdvaced.WorkPiece ();
				else if (dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
					wp = new Description.GrippingBasic.WorkPiece ();

			} 

			return wp;
		}
			
	
		public string ReadAppSpecificTag()
		{
			String tag = String.Empty;
			// A null or empty read leaves tag empty, and that empty value is still cached;
			// trailing NUL padding is trimmed.
			String tag_isdu = io_util.IOLINK_ReadIsdu(dev.MasterPort, 24, 0, E_DATA_TYPE.STRING);
			if (!String.IsNullOrEmpty(tag_isdu))
				tag = tag_isdu.TrimEnd('\0');
			
			dev.info.gs_AppSpecTag = tag;
			return tag;
		}


		public Int32 WriteAppSpecificTag(String sTag)
		{
			Int32 iRet = 0;

			var encoding = new System.Text.UTF8Encoding();
			byte[] bTag = encoding.GetBytes(sTag);

			// The cached tag changes only when the write returns 0.
			iRet = io_util.IOLINK_WritePortIsdu(dev.MasterPort, 24, 0, ref bTag);

			if (iRet == 0)
			{
				dev.info.gs_AppSpecTag = sTag;
			}
			return iRet;
		}


		/// <summary>
		/// Reads a workpiece from Master.
		/// </summary>
		/// <param name="wpNumber">Workpiece number (1 to 16)</param>
		/// <returns>Workpiece data</returns>
		private object ReadWorkPieceFromMaster(int wpNumber,string onlyValue = null)
		{
			object wp = null;
			int vfbID = io_util.GetVirtualFunktionsBlockDeviceID();

			// SCMFB V1.0
			if (vfbID == 655361) {
				// Any other ID leaves wp null.
				wp = ReadWorkPieceFromSCMFB01 (wpNumber,onlyValue);
			}

			// SCMFB V2.0
			else if(vfbID == 655362 || vfbID == 655363) {

				wp = ReadWorkPieceFromSCMFB02 (wpNumber,onlyValue);

			}
				

			return wp;
		}

		private object ReadWorkPieceFromSCMFB01(int wpNumber,string onlyValue=null)
		{
			object wp = null;
			int mode = 0;

			if (dev.Profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
			{
				// mode is base plus wpNumber minus 1, so advanced on port 0 with workpiece 3 gives
				// 131; other profiles keep 0 and skip the read.
				if (dev.MasterPort == 0)
					mode = 129 + wpNumber - 1;
				else
					mode = 161 + wpNumber - 1;
			}
			else if(dev.Profile == E_DEVICE_PROFILES.BASIC_GRIPPING)
			{
				if (dev.MasterPort == 0)
					mode = 145 + wpNumber - 1;
				else
					mode = 177 + wpNumber - 1;
			}

			if (mode != 0) {
				int vfbPort = io_util.GetVirtualFunktionsBlockPort ();
				wp = ReadWorkPieceType1_Function (mode, vfbPort,onlyValue);

			}

			


			return wp;


		}


		private Boolean isFildToRead(String key, String keyOnly)
		{
			// A key counts only if it is indexed and the filter is empty or equals it.
			if (dev.pd.wp_index_dict.ContainsKey(key) && (String.IsNullOrEmpty(keyOnly) || keyOnly.Equals(key)))
				return true;
			else
				return false;
		}

	}


}
