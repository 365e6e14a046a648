/*
 * Works out the gripper's settings from the connected device's profile and its device family. The
 * settings are the gripping modes it offers, the force and velocity limits with their units, the
 * workpiece items carried in process data, the wizard pages to show, and which status and control
 * word bits matter. Most methods get the family through
 * DeviceInterfaceUtility.GetDeviceFamily(iDevice) and branch on dev.Profile, so dev must be set
 * for useful results; when it is null they log to the console and return an empty or zero result.
 * ListOfPossibleDeviceModes is shared state: GetGripperPossibleDeviceModes rebuilds it, and
 * SearchDevModeInTheList fills it first if it is empty. Control words reach the device through
 * SetPduControlWord, which stores the word and then writes the process data unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Utility;
using static CALDEREN.Interfaces.Gripper_Interface.DevMode;

namespace CALDEREN.Interfaces
{
    public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Rebuilds ListOfPossibleDeviceModes. If the device reports its own mode codes, each code
        /// found in the fixed table below is mapped to a gripping direction and workpiece type;
        /// reported codes not in the table are dropped. If dev is null or reports no modes, a fixed
        /// set is chosen from the device family and the device name. Families outside the switch
        /// end up with an empty list.
        /// </summary>
        public void GetGripperPossibleDeviceModes()
        {
            // Clearing first keeps repeated calls from piling up duplicate entries.
            ListOfPossibleDeviceModes.Clear();
            int iDeviceFamily = DeviceInterfaceUtility.GetDeviceFamily(iDevice);

            // Execution goes on after this message, so a null dev falls through to the
            // family-based branch below rather than returning.
            if (dev == null)
            {
                Console.WriteLine(string.Format("GetGripperPossibleDeviceModes is not possible. dev == null"));
            }

            if (dev != null && dev.info.gl_DeviceModes.Count > 0)
            {
                // The hex literals equal the mode numbers they create, e.g. 0x32 is 50 and 0x5A is
                // 90, so a reported code and the resulting byteMode are always the same number.
                if (dev.info.gl_DeviceModes.Contains(0x32)) ListOfPossibleDeviceModes.Add(new DevMode(50, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                if (dev.info.gl_DeviceModes.Contains(0x39)) ListOfPossibleDeviceModes.Add(new DevMode(57, EGrippingDir.OUTWARD, EWorkpieceType.POSITION));
                if (dev.info.gl_DeviceModes.Contains(60)) ListOfPossibleDeviceModes.Add(new DevMode(60, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                if (dev.info.gl_DeviceModes.Contains(62)) ListOfPossibleDeviceModes.Add(new DevMode(62, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                if (dev.info.gl_DeviceModes.Contains(63)) ListOfPossibleDeviceModes.Add(new DevMode(63, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                if (dev.info.gl_DeviceModes.Contains(65)) ListOfPossibleDeviceModes.Add(new DevMode(65, EGrippingDir.OUTWARD, EWorkpieceType.ELASTIC));
                if (dev.info.gl_DeviceModes.Contains(70)) ListOfPossibleDeviceModes.Add(new DevMode(70, EGrippingDir.INWARD, EWorkpieceType.HARD));
                if (dev.info.gl_DeviceModes.Contains(72)) ListOfPossibleDeviceModes.Add(new DevMode(72, EGrippingDir.INWARD, EWorkpieceType.HARD));
                if (dev.info.gl_DeviceModes.Contains(73)) ListOfPossibleDeviceModes.Add(new DevMode(73, EGrippingDir.INWARD, EWorkpieceType.HARD));
                if (dev.info.gl_DeviceModes.Contains(75)) ListOfPossibleDeviceModes.Add(new DevMode(75, EGrippingDir.INWARD, EWorkpieceType.ELASTIC));
                if (dev.info.gl_DeviceModes.Contains(0x50)) ListOfPossibleDeviceModes.Add(new DevMode(80, EGrippingDir.OUTWARD, EWorkpieceType.PREPOSITION));
                if (dev.info.gl_DeviceModes.Contains(0x5A)) ListOfPossibleDeviceModes.Add(new DevMode(90, EGrippingDir.INWARD, EWorkpieceType.PREPOSITION));
                if (dev.info.gl_DeviceModes.Contains(0x52)) ListOfPossibleDeviceModes.Add(new DevMode(82, EGrippingDir.OUTWARD, EWorkpieceType.PREPOSITION_HOLDING));
                if (dev.info.gl_DeviceModes.Contains(0x55)) ListOfPossibleDeviceModes.Add(new DevMode(85, EGrippingDir.OUTWARD, EWorkpieceType.PREPOSITION_HOLDING));
                if (dev.info.gl_DeviceModes.Contains(0x5c)) ListOfPossibleDeviceModes.Add(new DevMode(92, EGrippingDir.INWARD, EWorkpieceType.PREPOSITION_HOLDING));
                if (dev.info.gl_DeviceModes.Contains(0x5F)) ListOfPossibleDeviceModes.Add(new DevMode(95, EGrippingDir.INWARD, EWorkpieceType.PREPOSITION_HOLDING));
                if (dev.info.gl_DeviceModes.Contains(100)) ListOfPossibleDeviceModes.Add(new DevMode(100, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                if (dev.info.gl_DeviceModes.Contains(103)) ListOfPossibleDeviceModes.Add(new DevMode(103, EGrippingDir.OUTWARD, EWorkpieceType.ELASTIC));
            }
            else
            {
                // Fallback table keyed by family. For example, a GRE000A device whose name
                // contains "-03-B" gets modes 60, 63, 70, 73, 100 and 103, while a GED6000 with no
                // matching name substring gets the eight modes 60, 70, 65, 75, 80, 90, 85 and 95.
                switch (iDeviceFamily)
                {
                    case (int)E_DEVICE.GED6000:
                    case (int)E_DEVICE.HRC01:
                    case (int)E_DEVICE.HRC02:
                    case (int)E_DEVICE.HRC07:
                    case (int)E_DEVICE.GRE000A:
                    case (int)E_DEVICE.GRE000X:
                    case (int)E_DEVICE.LWR50L_2x:
                    case (int)E_DEVICE.LWR50L_6x:
                    case (int)E_DEVICE.GEH6000:
                    case (int)E_DEVICE.Achse_01SYS002286:
                        // The name test comes before the family-specific "-03-B" rule. So any
                        // device in this group whose name contains "-31-A", "-31-B" or "HRC-02"
                        // gets only modes 62, 72, 82 and 92, whatever its family.
                        if (sDeviceName.Contains("-31-B") || sDeviceName.Contains("-31-A")
                            || sDeviceName.Contains("HRC-02"))
                        {
                            ListOfPossibleDeviceModes.Add(new DevMode(62, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                            ListOfPossibleDeviceModes.Add(new DevMode(72, EGrippingDir.INWARD, EWorkpieceType.HARD));
                            ListOfPossibleDeviceModes.Add(new DevMode(82, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                            ListOfPossibleDeviceModes.Add(new DevMode(92, EGrippingDir.INWARD, EWorkpieceType.HARD));
                        }
                        else
                        {
                            // Reached only when none of the name substrings above matched; other
                            // families in this group with "-03-B" in the name still get the
                            // general eight-mode set.
                            if ((iDeviceFamily == (int)E_DEVICE.GRE000X ||
                                iDeviceFamily == (int)E_DEVICE.GRE000A ||
                                iDeviceFamily == (int)E_DEVICE.HRC07) && sDeviceName.Contains("-03-B"))
                            {
                                ListOfPossibleDeviceModes.Add(new DevMode(60, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                                ListOfPossibleDeviceModes.Add(new DevMode(63, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                                ListOfPossibleDeviceModes.Add(new DevMode(70, EGrippingDir.INWARD, EWorkpieceType.HARD));
                                ListOfPossibleDeviceModes.Add(new DevMode(73, EGrippingDir.INWARD, EWorkpieceType.HARD));
                                ListOfPossibleDeviceModes.Add(new DevMode(100, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                                ListOfPossibleDeviceModes.Add(new DevMode(103, EGrippingDir.OUTWARD, EWorkpieceType.ELASTIC));
                            }
                            else
                            {
                                ListOfPossibleDeviceModes.Add(new DevMode(60, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                                ListOfPossibleDeviceModes.Add(new DevMode(70, EGrippingDir.INWARD, EWorkpieceType.HARD));
                                ListOfPossibleDeviceModes.Add(new DevMode(65, EGrippingDir.OUTWARD, EWorkpieceType.ELASTIC));
                                ListOfPossibleDeviceModes.Add(new DevMode(75, EGrippingDir.INWARD, EWorkpieceType.ELASTIC));
                                ListOfPossibleDeviceModes.Add(new DevMode(80, EGrippingDir.OUTWARD, EWorkpieceType.PREPOSITION));
                                ListOfPossibleDeviceModes.Add(new DevMode(90, EGrippingDir.INWARD, EWorkpieceType.PREPOSITION));
                                ListOfPossibleDeviceModes.Add(new DevMode(85, EGrippingDir.OUTWARD, EWorkpieceType.PREPOSITION_HOLDING));
                                ListOfPossibleDeviceModes.Add(new DevMode(95, EGrippingDir.INWARD, EWorkpieceType.PREPOSITION_HOLDING));
                            }
                        }
                        break;

                    // GEP5000 and GED5000 also get the low mode numbers 1, 2 and 3, which no other
                    // branch adds.
                    case (int)E_DEVICE.GEP5000:
                    case (int)E_DEVICE.GED5000:
                        ListOfPossibleDeviceModes.Add(new DevMode(100, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                        ListOfPossibleDeviceModes.Add(new DevMode(60, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                        ListOfPossibleDeviceModes.Add(new DevMode(70, EGrippingDir.INWARD, EWorkpieceType.HARD));
                        ListOfPossibleDeviceModes.Add(new DevMode(1, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                        ListOfPossibleDeviceModes.Add(new DevMode(2, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                        ListOfPossibleDeviceModes.Add(new DevMode(3, EGrippingDir.INWARD, EWorkpieceType.HARD));
                        break;

                    case (int)E_DEVICE.FESTO_GRIPPER:
                    case (int)E_DEVICE.GEP2000:
                    case (int)E_DEVICE.HRC03:
                    case (int)E_DEVICE.DHS:
                        ListOfPossibleDeviceModes.Add(new DevMode(100, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                        ListOfPossibleDeviceModes.Add(new DevMode(60, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                        ListOfPossibleDeviceModes.Add(new DevMode(70, EGrippingDir.INWARD, EWorkpieceType.HARD));
                        // This is a plain substring test, so any name containing "-B" anywhere,
                        // including one with "-03-B" or "-31-B", gets the three extra elastic
                        // modes.
                        if (sDeviceName.Contains("-B"))
                        {
                            ListOfPossibleDeviceModes.Add(new DevMode(103, EGrippingDir.OUTWARD, EWorkpieceType.ELASTIC));
                            ListOfPossibleDeviceModes.Add(new DevMode(63, EGrippingDir.OUTWARD, EWorkpieceType.ELASTIC));
                            ListOfPossibleDeviceModes.Add(new DevMode(73, EGrippingDir.INWARD, EWorkpieceType.ELASTIC));
                        }
                        break;
                    case (int)E_DEVICE.HRC04:
                    case (int)E_DEVICE.HRC05:
                    case (int)E_DEVICE.LWR50L_2xGP:
                    case (int)E_DEVICE.GPP5000:
                        // Mode 100 is added twice with opposite directions. SearchDevModeInTheList
                        // uses bGripOutside to pick one of the two.
                        ListOfPossibleDeviceModes.Add(new DevMode(100, EGrippingDir.OUTWARD, EWorkpieceType.HARD));
                        ListOfPossibleDeviceModes.Add(new DevMode(100, EGrippingDir.INWARD, EWorkpieceType.HARD));
                        break;
                }
            }
        }

        /// <summary>
        /// The int is cast to ushort, which keeps only the low 16 bits, so 0x18000 would be sent as
        /// 0x8000. The word has to be stored before Write_PDU so that the write carries it.
        /// </summary>
        public void SetPduControlWord(int cw)
        {
            SetControlWord((ushort)cw);

            Write_PDU();
        }

        public void ResetErrors()
        {
            // Sends a control word with only the highest of its 16 bits set, through the same
            // store-then-write path.
            SetPduControlWord(0x8000);
        }

        public void SetToWorkPieceNumber(int wp_num)
        {
            // Workpiece numbers outside 0 to constWpMaxCount - 1 are ignored without any error or
            // log, and the stored number stays as it was.
            if(wp_num >= 0 && wp_num < constWpMaxCount) SetWorkPieceNumber((byte)wp_num);
        }
        /// <summary>
        /// Clears the direction, elasticity, preposition and "set" flags for a new workpiece.
        /// Afterwards bGripOutside is false, so SearchDevModeInTheList prefers inward entries, and
        /// CheckShiftPositionOk passes until bPreposition is set again.
        /// </summary>
        private void InitFlagsForNewWP()
        {
            bGripOutside = false;
            bGripElastic = false;
            bPreposition = false;
            bTeachPositionSeted = false;
            bBasePositionSeted = false;
            bDevModeSeted = false;
        }

        public bool CheckShiftPositionOk()
        {
            // Starts as passing; outside preposition mode no limit applies and the result stays
            // true whatever the positions are.
            bool bCheck = true;
            if (bPreposition) // limits are only valid for preposition mode
            {
                // In preposition mode, outward gripping needs the shift position at least
                // tolerance + 300 below the teach position. For example, teach 5000 with tolerance
                // 50 allows a shift of at most 4650. If this bound drops below 0, e.g. teach 200
                // with tolerance 50, no non-negative shift position passes.
                if (bGripOutside && i64ShiftPosition > (i64TeachPosition - bytePositionTolerance - 300))
                {
                    bCheck = false;
                }
                else
                {
                    // Inward gripping mirrors the outward rule: teach 5000 with tolerance 50 needs
                    // a shift of at least 5350.
                    if (!bGripOutside && i64ShiftPosition < (i64TeachPosition + bytePositionTolerance + 300))
                    {
                        bCheck = false;
                    }
                }

            }

            // The result only reports the check; nothing here changes the positions or blocks a
            // later write.
            return bCheck;
        }


        /// <summary>
        /// Finds the mode entry whose byteMode equals iMode, filling the mode list first if it is
        /// empty. With exactly one match, that entry is returned whatever its direction. With
        /// several matches, the first one whose direction matches bGripOutside is returned, or null
        /// if none matches; with no match the result is null. Example: an HRC04 device with
        /// bGripOutside false and iMode 100 yields the INWARD entry.
        /// </summary>
        public DevMode SearchDevModeInTheList(int iMode)
        {
            EGrippingDir direction = EGrippingDir.OUTWARD;
            if (!bGripOutside) direction = EGrippingDir.INWARD;
            // Fills the list only when it is empty. For a family outside the fallback switch it
            // stays empty, and the search then returns null.
            if (ListOfPossibleDeviceModes.Count == 0) GetGripperPossibleDeviceModes();
            List<DevMode> FittingModes = ListOfPossibleDeviceModes.FindAll(m => m.byteMode == iMode);

            if (FittingModes.Count > 1)
            {
                return FittingModes.Find(m => m.iGripping == direction);
            }
            else if (FittingModes.Count > 0)
                return FittingModes[0];
            else
                return null;
        }

        /// <summary>
        /// Sets the velocity range and unit from the profile, narrowing by family under advanced
        /// gripping. Listed families get 1 to 4 steps and all others 1 to 100 percent. Basic
        /// gripping, and any other profile value, gets 0 to 0 with an empty unit. When dev is null
        /// it returns early, leaving the earlier values in place.
        /// </summary>
        public void ConfigGrippingVelocityLimits()
        {
            int iDeviceFamily = DeviceInterfaceUtility.GetDeviceFamily(iDevice);

            if (dev == null)
            {
                Console.WriteLine(string.Format("ConfigGrippingVelocityLimits is not possible. dev == null"));
                return;
            }

            // Under the advanced profile, HRC03 is one of the families that gets steps here; in
            // the force limits it also gets steps.
            switch (dev.Profile)
            {
                case E_DEVICE_PROFILES.ADVANCED_GRIPPING:
                    if (iDeviceFamily == (int)E_DEVICE.GRE000A ||
                        iDeviceFamily == (int)E_DEVICE.GRE000X ||
                        iDeviceFamily == (int)E_DEVICE.LWR50L_2x ||
                        iDeviceFamily == (int)E_DEVICE.HRC07 ||
                        iDeviceFamily == (int)E_DEVICE.HRC03)
                    {
                        byteGrippingVelocityMin = 1;
                        byteGrippingVelocityMax = 4;
                        strGrippingVelocityeUnit = "step";
                    }
                    else
                    {
                        byteGrippingVelocityMin = 1;
                        byteGrippingVelocityMax = 100;
                        strGrippingVelocityeUnit = "%";
                    }
                    break;
                case E_DEVICE_PROFILES.BASIC_GRIPPING:
                default:
                    byteGrippingVelocityMin = 0;
                    byteGrippingVelocityMax = 0;
                    strGrippingVelocityeUnit = "";
                    break;
            }
        }

        /// <summary>
        /// Sets the force range and unit from the device family alone, without checking dev or its
        /// profile. Families not named in the switch leave the earlier min, max and unit unchanged,
        /// because there is no default case. The 0 to 0 range for HRC04, HRC05, LWR50L_2xGP and
        /// GPP5000 fits with those families getting no gripForce item and no force wizard page
        /// under basic gripping.
        /// </summary>
        public void ConfigGrippingForceLimits()
        {
            int iDeviceFamily = DeviceInterfaceUtility.GetDeviceFamily(iDevice);

            switch ((E_DEVICE)iDeviceFamily)
            {
                case E_DEVICE.GEH6000:
                case E_DEVICE.GED6000:
                case E_DEVICE.Achse_01SYS002286:
                case E_DEVICE.HRC01:
                case E_DEVICE.HRC02:
                case E_DEVICE.LWR50L_6x:
                    // These families allow up to 130 percent, the only range here above 100.
                    byteGrippingForceMin = 1;
                    byteGrippingForceMax = 130;
                    strGrippingForceUnit = "%";
                    break;

                case E_DEVICE.GEP5000:
                case E_DEVICE.GED5000:
                    byteGrippingForceMin = 1;
                    byteGrippingForceMax = 5;
                    strGrippingForceUnit = "step";
                    break;

                case E_DEVICE.FESTO_GRIPPER:
                case E_DEVICE.GEP2000:

                case E_DEVICE.HRC03:
                case E_DEVICE.DHS:
                case E_DEVICE.LWR50L_2x:
                case E_DEVICE.GRE000X:
                case E_DEVICE.GRE000A:
                case E_DEVICE.HRC07:
                    byteGrippingForceMin = 1;
                    byteGrippingForceMax = 4;
                    strGrippingForceUnit = "step";
                    break;

                case E_DEVICE.HRC04:
                case E_DEVICE.HRC05:
                case E_DEVICE.LWR50L_2xGP:
                case E_DEVICE.GPP5000:
                    byteGrippingForceMin = 0;
                    byteGrippingForceMax = 0;
                    strGrippingForceUnit = "";
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the list of workpiece items exchanged through the process data unit. The list
        /// is cleared before the null check, so a null dev leaves it empty. A profile other than
        /// the two handled adds no gripping items, although the tag and comment items can still be
        /// appended below.
        /// </summary>
        public void ConfigOfListOfPduItems()
        {
            ListOfPduItems.Clear();


            if (dev == null)
            {
                Console.WriteLine(string.Format("ConfigOfListOfPduItems is not possible. dev == null"));
                return;
            }

            int iDeviceFamily = DeviceInterfaceUtility.GetDeviceFamily(iDevice);

            switch (dev.Profile)
            {
                case E_DEVICE_PROFILES.ADVANCED_GRIPPING:
                    // Advanced gripping carries the full set of eight items, including base, shift
                    // and work positions, which basic gripping does not.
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
                    // The same four families that get a 0 to 0 force range also get no gripForce
                    // item.
                    if (!(iDeviceFamily == (int)E_DEVICE.HRC05 || iDeviceFamily == (int)E_DEVICE.LWR50L_2xGP || iDeviceFamily == (int)E_DEVICE.HRC04 || iDeviceFamily == (int)E_DEVICE.GPP5000))
                    {
                        ListOfPduItems.Add(E_WP_ITEM_TYPES.gripForce);
                    }
                    ListOfPduItems.Add(E_WP_ITEM_TYPES.positionTolerance);
                    break;
            }

            // Appended after the profile items whenever the virtual function block device is
            // SCMFB02 or SCMFB03, whatever the profile.
            int iVFBDeviceID = io_util.GetVirtualFunktionsBlockDeviceID();
            if (iVFBDeviceID == (int)E_DEVICE.SCMFB02 ||
                iVFBDeviceID == (int)E_DEVICE.SCMFB03)
            {
                ListOfPduItems.Add(E_WP_ITEM_TYPES.appSpecTag);
                ListOfPduItems.Add(E_WP_ITEM_TYPES.comments);
            }
        }

        /// <summary>
        /// Builds the wizard page list in the order the pages are added. The result is a fresh list
        /// on every call, so callers may change it freely. A null dev, or a profile other than the
        /// two handled, gives an empty list.
        /// </summary>
        public List<E_WIZARD_PAGES> GetWizardPagesList()
        {
            List<E_WIZARD_PAGES> wizzardpages = new List<E_WIZARD_PAGES>();
            wizzardpages.Clear();

            int iDeviceFamily = DeviceInterfaceUtility.GetDeviceFamily(iDevice);

            if (dev == null)
            {
                Console.WriteLine(string.Format("GetWizardPagesList is not possible. dev == null"));
                return wizzardpages;
            }

            switch (dev.Profile)
            {
                case E_DEVICE_PROFILES.ADVANCED_GRIPPING:
                    // Under advanced gripping, GRE000X, GRE000A, LWR50L_2x and HRC03 start
                    // directly at the profile page without g_start.
                    if (!(iDeviceFamily == (int)E_DEVICE.GRE000X ||
                        iDeviceFamily == (int)E_DEVICE.GRE000A ||
                        iDeviceFamily == (int)E_DEVICE.LWR50L_2x ||
                        iDeviceFamily == (int)E_DEVICE.HRC03))
                    {
                        wizzardpages.Add(E_WIZARD_PAGES.g_start);
                    }
                    wizzardpages.Add(E_WIZARD_PAGES.g_profil);
                    wizzardpages.Add(E_WIZARD_PAGES.teach_pos_jog);
                    wizzardpages.Add(E_WIZARD_PAGES.position_tolerance);
                    wizzardpages.Add(E_WIZARD_PAGES.base_pos_jog);
                    wizzardpages.Add(E_WIZARD_PAGES.gripping_force);
                    wizzardpages.Add(E_WIZARD_PAGES.gripping_velocity);
                    wizzardpages.Add(E_WIZARD_PAGES.summary);
                    break;
                case E_DEVICE_PROFILES.BASIC_GRIPPING:
                    wizzardpages.Add(E_WIZARD_PAGES.g_profil);
                    wizzardpages.Add(E_WIZARD_PAGES.teach_pos_jog);
                    wizzardpages.Add(E_WIZARD_PAGES.position_tolerance);
                    // This is the same four-family exclusion as for the gripForce item, so the
                    // force page shows up exactly when force is a configured item.
                    if (!(iDeviceFamily == (int)E_DEVICE.HRC05 || iDeviceFamily == (int)E_DEVICE.LWR50L_2xGP || iDeviceFamily == (int)E_DEVICE.HRC04 || iDeviceFamily == (int)E_DEVICE.GPP5000))
                    {
                        wizzardpages.Add(E_WIZARD_PAGES.gripping_force);
                    }
                    wizzardpages.Add(E_WIZARD_PAGES.summary);
                    break;
            }

            return wizzardpages;
        }

        /// <summary>
        /// Returns a mask of the status word bits that count for the current profile. Advanced
        /// gripping uses all 16 bits. Basic gripping uses a reduced mask. A null dev or an
        /// unhandled profile gives 0.
        /// </summary>
        public ushort GetRelevateStatusBits()
        {
            int iDeviceFamily = DeviceInterfaceUtility.GetDeviceFamily(iDevice);

            if (dev == null)
            {
                Console.WriteLine(string.Format("GetRelevateStatusBits is not possible. dev == null"));
                return (ushort)0;
            }

            switch (dev.Profile)
            {
                case E_DEVICE_PROFILES.ADVANCED_GRIPPING:
                    return (ushort)0xffff;

                case E_DEVICE_PROFILES.BASIC_GRIPPING:
                    // 0x9f40 differs from 0xff40 only in bits 13 and 14 being cleared (0xff40 XOR
                    // 0x9f40 = 0x6000), so GEP5000 and GED5000 ignore those two bits.
                    if (iDeviceFamily == (int)E_DEVICE.GEP5000 || iDeviceFamily == (int)E_DEVICE.GED5000)
                        return (ushort)0x9f40;
                    else
                        return (ushort)0xff40;
            }

            return (ushort)0;
        }

        /// <summary>
        /// Returns the mask of control word bits that count for the current profile. The family is
        /// looked up but does not affect the result. A null dev or an unhandled profile gives 0.
        /// </summary>
        public ushort GetRelevateControlWordBits()
        {
            int iDeviceFamily = DeviceInterfaceUtility.GetDeviceFamily(iDevice);

            if (dev == null)
            {
                Console.WriteLine(string.Format("GetRelevateControlWordBits is not possible. dev == null"));
                return (ushort)0;
            }

            switch (dev.Profile)
            {
                case E_DEVICE_PROFILES.ADVANCED_GRIPPING:
                    return (ushort)0x8f0f;

                case E_DEVICE_PROFILES.BASIC_GRIPPING:
                    return (ushort)0x838f;
            }

            return (ushort)0;
        }

        /// <summary>
        /// Returns 1 for GEP5000 and GED5000 and 0 for every other family. It depends only on
        /// iDevice, not on dev, so it works even when dev is null.
        /// </summary>
        public int GetSpecialDeviceSettig()
        {
            int special_device_setting = 0;

            int iDeviceFamily = DeviceInterfaceUtility.GetDeviceFamily(iDevice);

            switch ((E_DEVICE)iDeviceFamily)
            {
                case E_DEVICE.GEP5000:
                case E_DEVICE.GED5000:
                    special_device_setting = 1;
                    break;
            }
            return special_device_setting;
        }
    }
}
