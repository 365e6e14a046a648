using System;
using CALDEREN;
using CALDEREN.Description;
using static CALDEREN.Description.GaldeliaPump;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Examine if a workpiece is coming from this device.
        /// </summary>
        /// <param name="wpStateMachineType">State machine type of the workpiece.</param>
        /// <param name="wpAppSpecTag">Application specific tag</param>
        /// <returns>True if the workpiece is coming from this device. Otherwise False.</returns>
        private bool IsWpFromThisDevice(E_STATEMACHINE_TYPES wpStateMachineType, string wpAppSpecTag)
        {
            // Without a connected device, no workpiece can match.
            if (dev == null)
            {
                return false;
            }

            // A tag reading "Read Error" is not compared as that text. The tag must not be null,
            // because Equals is called on it.
            if (wpAppSpecTag.Equals("Read Error"))
            {
                wpAppSpecTag = string.Empty;
            }

            // The appended NUL makes sure IndexOf finds a terminator, so the tag is cut at its
            // first NUL, e.g. "AB\0xy" compares as "AB".
            wpAppSpecTag += "\0";
            int cutIndex = (wpAppSpecTag.IndexOf('\0') >= 0 ? wpAppSpecTag.IndexOf('\0') : wpAppSpecTag.Length);
            string str = wpAppSpecTag.Substring(0, cutIndex);

            //Compare only workpieces matching the profile of the device.
            if (dev.Profile == E_DEVICE_PROFILES.PUMP_PI)
            {
                // A PI pump only matches basic workpieces. The mini type is rejected here even if
                // the tag is equal.
                if (wpStateMachineType == E_STATEMACHINE_TYPES.galdelia_basic)
                {
                    //If app specific tags are equal return True, otherwise return False.
                    if (dev.info.gs_AppSpecTag.Equals(str))
                    {
                        return true;
                    }
                }
            }
            else if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
            {
                // A PMI pump only matches mini workpieces.
                if (wpStateMachineType == E_STATEMACHINE_TYPES.galdelia_mini)
                {
                    //If app specific tags are equal return True, otherwise return False.
                    if (dev.info.gs_AppSpecTag.Equals(str))
                    {
                        return true;
                    }
                }
            }

            // Any other device profile never matches.
            return false;
        }

        /// <summary>
        /// Method to convert a given byte array from a received
        /// IO-Link frame into a workpiece profile object.
        /// </summary>
        /// <param name="arr">The received IO-Link frame</param>
        /// <param name="type">Peripheral type</param>
        /// <returns>The converted profile as an object</returns>
        public object ByteArrayToWorkPiece(byte[] arr, E_STATEMACHINE_TYPES type)
        {
            object data = null;
            // Each 16-bit value arrives low byte first, e.g. arr[0]=0x34 and arr[1]=0x12 give
            // 0x1234. The basic profile reads 14 bytes and the mini profile 12, so a shorter array
            // throws IndexOutOfRangeException.
            if(type == E_STATEMACHINE_TYPES.galdelia_basic)
            {
                //Access bytes of the array by counting (object) and set the according attribute.
                data = new Profile();
                ((Profile)data).SetPointH1 = (ushort)(arr[1] << 8 | arr[0]);
                ((Profile)data).SetPointH2 = (ushort)(arr[3] << 8 | arr[2]);
                ((Profile)data).HystereseH2 = (ushort)(arr[5] << 8 | arr[4]);
                ((Profile)data).DurationDropOff = (ushort)(arr[7] << 8 | arr[6]);
                ((Profile)data).PermissibleEvacTime = (ushort)(arr[9] << 8 | arr[8]);
                ((Profile)data).PermissibleLeakageRate = (ushort)(arr[11] << 8 | arr[10]);
                ((Profile)data).ctr = arr[12];
                ((Profile)data).SpeedSPE = arr[13];

                //Clear profile name, comment and
                //application specific tag.
                ((Profile)data).ProfilName = string.Empty;
                ((Profile)data).strComment = string.Empty;
                ((Profile)data).strAppSpecTag = string.Empty;
            }
            else if(type == E_STATEMACHINE_TYPES.galdelia_mini)
            {
                //Access bytes of the array by counting (object) and set the according attribute.
                data = new CALDEREN.Description.GaldeliaPumpMini.Profile();
                ((CALDEREN.Description.GaldeliaPumpMini.Profile)data).SetPointH1 = (ushort)(arr[1] << 8 | arr[0]);
                ((CALDEREN.Description.GaldeliaPumpMini.Profile)data).SetPointH2 = (ushort)(arr[3] << 8 | arr[2]);
                ((CALDEREN.Description.GaldeliaPumpMini.Profile)data).HystereseH2 = (ushort)(arr[5] << 8 | arr[4]);
                ((CALDEREN.Description.GaldeliaPumpMini.Profile)data).DurationDropOff = (ushort)(arr[7] << 8 | arr[6]);
                ((CALDEREN.Description.GaldeliaPumpMini.Profile)data).PermissibleEvacTime = (ushort)(arr[9] << 8 | arr[8]);
                ((CALDEREN.Description.GaldeliaPumpMini.Profile)data).PermissibleLeakageRate = (ushort)(arr[11] << 8 | arr[10]);

                //Clear profile name, comment and
                //application specific tag.
                ((CALDEREN.Description.GaldeliaPumpMini.Profile)data).ProfilName = string.Empty;
                ((CALDEREN.Description.GaldeliaPumpMini.Profile)data).strComment = string.Empty;
                ((CALDEREN.Description.GaldeliaPumpMini.Profile)data).strAppSpecTag = string.Empty;
            }
            else if (dev != null)
            {

                // For any other type, an empty profile of the connected pump's kind is returned,
                // with all values left at their defaults.
                if (dev.Profile == E_DEVICE_PROFILES.PUMP_PI)
                {
                    data = new Profile();
                }
                else if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    data = new CALDEREN.Description.GaldeliaPumpMini.Profile();
                }
            }

            // Null when the type is unknown and no pump is connected, or the connected device has
            // another profile.
            return data;
        }
    }
}
