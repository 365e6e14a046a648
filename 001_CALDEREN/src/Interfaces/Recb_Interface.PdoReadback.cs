/*
 * Reads the ejector's process-data output back from the device as an IO-Link ISDU string, decodes
 * its bytes into the cached PdOut_last ejector states, and returns the state of one ejector.
 * Ejector 1 is always decoded from a successful read; ejector 2 only for the RECB_2C profile. The
 * cached state is returned even when the read or decode fails.
 */
using System;

namespace CALDEREN.Interfaces
{
    partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        public object GetDevicePDOValue(int index)
        {
            byte[] pdoArray = null;
            Object objVal = null;
            // With no device, nothing is read and null is returned.
            if (dev != null)
            {
                // Reads ISDU index 41, subindex 0, from the device's master port as a string.
                string pdoString = io_util.IOLINK_ReadIsdu
                    (dev.MasterPort, 41, 0, E_DATA_TYPE.UNKNOWN);
                try
                {
                    // An empty or failed read skips decoding, so the previously stored PdOut_last
                    // values are returned unchanged.
                    if (pdoString != null && pdoString != "" && pdoString != "Read Error")
                    {
                        pdoArray = CALDEREN.Utility.FunctionUtilitys.StringToByteArray(pdoString);

                        if (pdoArray != null)
                        {
                            if (pdoArray.Length > 2)
                            {
                                // The low nibble of byte 0 holds the ejector 1 flags and the high
                                // nibble the ejector 2 flags; for example 0x13 sets ejector 1
                                // vacuum and blow-off and ejector 2 vacuum.
                                dev.pd.PdOut_last.PdOutEjector1.VacuumOnOff = (pdoArray[0] & 0x01) > 0 ? true : false; // 진공 on / off 
                                dev.pd.PdOut_last.PdOutEjector1.BlowOff = (pdoArray[0] & 0x02) > 0 ? true : false; // 블로우 오프
                                dev.pd.PdOut_last.PdOutEjector1.SettingMode = (pdoArray[0] & 0x04) > 0 ? true : false;
                                dev.pd.PdOut_last.PdOutEjector1.CMAutoset = (pdoArray[0] & 0x08) > 0 ? true : false;

                                dev.pd.PdOut_last.PdOutEjector1.InputPressureEjector = pdoArray[1]; // 입력 측 압력

                                // Bits 0-1 of byte 3 belong to ejector 1 and bits 2-3 to ejector
                                // 2; for example 0x0E yields 2 and 3.
                                dev.pd.PdOut_last.PdOutEjector1.ProfileSet = (byte)(pdoArray[3] & 0b00000011); // 현재의 컴포넌트 조합 상태를 나타내는 프로파일 번호(0x00 ~ 0x03)

                                if (dev.Profile == CALDEREN.Enums.E_DEVICE_PROFILES.RECB_2C)
                                {

                                    dev.pd.PdOut_last.PdOutEjector2.VacuumOnOff = (pdoArray[0] & 0x10) > 0 ? true : false; // 진공 on / off 
                                    dev.pd.PdOut_last.PdOutEjector2.BlowOff = (pdoArray[0] & 0x20) > 0 ? true : false; // 블로오프
                                    dev.pd.PdOut_last.PdOutEjector2.SettingMode = (pdoArray[0] & 0x40) > 0 ? true : false;
                                    dev.pd.PdOut_last.PdOutEjector2.CMAutoset = (pdoArray[0] & 0x80) > 0 ? true : false;
                                    dev.pd.PdOut_last.PdOutEjector2.InputPressureEjector = pdoArray[2]; // 입력 측 압력
                                    dev.pd.PdOut_last.PdOutEjector2.ProfileSet = (byte)((pdoArray[3] & 0b00001100) >> 2); // 현재의 컴포넌트 조합 상태를 나타내는 프로파일 번호(0x00 ~ 0x03)
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Decoding errors are only logged; the cached state is still returned below.
                    Console.WriteLine("Exception in GetDevicePDOValue: " + ex.Message);
                }

                if (dev != null)
                {
                    // Any index other than 0 returns ejector 2, which this method updates only for
                    // RECB_2C.
                    if (index == 0)
                    {
                        return dev.pd.PdOut_last.PdOutEjector1;
                    }
                    else
                    {
                        return dev.pd.PdOut_last.PdOutEjector2;
                    }
                }
                else return null;
            }
            else return objVal;
        }
    }
}
