/*
 * Holds the process-wide state for up to two grippers and turns their command and status signals
 * into reads and writes on robot I/O addresses. A gripper is set up in a fixed order. GetGripper
 * creates its slot, then a Config*Dios method builds its Inputs and Outputs arrays with fixed
 * roles. SetDefaultDios or SetDefaultDiosVacuum then fills each entry's address by array position,
 * using getDoutAddr and getDinAddr to map a 1–24 number to an absolute address. After setup, the
 * command methods act on the gripper chosen by curGrpNo: they clear conflicting outputs through
 * ResetCmdValues, then set or toggle one output with YppWriteIO. ReadAllInputs and ReadAllOutputs
 * refresh the cached values that the getters read. nGrippers selects either the one-gripper
 * layout, which adds workpiece bits, or the two-gripper layout, where gripper 1 takes numbers
 * 21–24 only if gripper 0 does not already hold them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SOLTEREL.Enums;
using SOLTEREL.Utilitys;

namespace SOLTEREL
{
    /// <summary>
    /// Singleton. The constructor is private, so every caller shares the one object from
    /// getInstance, and with it the two gripper slots, curGrpNo and nGrippers.
    /// </summary>
    public class Glob
    {
        // basic application variable
        public bool bSIMULATE = false;

        public String ver = "  Match Comfort App v3.00.03";

        /// <summary>
        /// Two slots, 0 and 1. Each stays null until GetGripper or GetCurrentGripper creates it.
        /// Methods that index grp directly, such as ConfigDios, SetDefaultDios and the command
        /// methods, expect the slot to exist already.
        /// </summary>
        private GripperInterface[] grp = new GripperInterface[2];

        /// <summary>
        /// Selects the gripper that the read, command and workpiece methods act on; -1 means none
        /// is selected. Those methods index grp[curGrpNo] without a range check, so this must be 0
        /// or 1 before they run.
        /// </summary>
        public int curGrpNo = -1;       //current gripper number
        /// <summary>
        /// Every layout choice tests nGrippers == 1, so any other value, including the initial -1,
        /// takes the two-gripper branches. The workpiece methods test nGrippers &gt; 1 instead, so
        /// -1 does not stop them.
        /// </summary>
        public int nGrippers = -1;
        public bool bSavedSetupFound = false;

        /// <summary>
        /// Private, so getInstance is the only way to obtain a Glob.
        /// </summary>
        private Glob()
        {
        }

        /// <summary>
        /// Double-checked locking. The first null test skips the lock once the object exists. The
        /// second test, made under m_lock, stops two threads that both saw null from each
        /// constructing an object, so every caller gets the same instance.
        /// </summary>
        public static Glob getInstance()
        {
            if (instance == null)
                lock (m_lock)
                {
                    if (instance == null)
                        instance = new Glob();
                }
            return instance;
        }

        /// <summary>
        /// Delegates to the address pool created together with this object; the gripper slots are
        /// not touched.
        /// </summary>
        public void Initialise()
        {
          addr_pool.InitRobotAddressPool ();
        }


        /// <summary>
        /// Creates the slot for curGrpNo on first access and returns that same object afterwards.
        /// Returns null while curGrpNo is -1 or any value other than 0 or 1.
        /// </summary>
        public GripperInterface GetCurrentGripper()
        {
            if (curGrpNo == 0 || curGrpNo == 1)
            {
                if (grp[curGrpNo] == null)
                    grp[curGrpNo] = new GripperInterface();

                return grp[curGrpNo];
            }
            else return null;
        }

        /// <summary>
        /// Same lazy creation for an explicit slot number. A number outside 0 and 1 gives null
        /// rather than an exception; for example, GetGripper(2) returns null.
        /// </summary>
        public GripperInterface GetGripper(int iNum)
        {
            if (iNum == 0 || iNum == 1)
            {
                if (grp[iNum] == null)
                    grp[iNum] = new GripperInterface();

                return grp[iNum];
            }
            else return null;
        }

        /// <summary>
        /// Builds the I/O arrays for a gripper from its ControlScenarios value. Only the SCM_Basic
        /// and SCM_Advanced cases do any work; the three digital scenarios leave Inputs and Outputs
        /// as they were. There is no vacuum case here, because ConfigVacuumDios is a separate entry
        /// point. grp[iGripNumber] must already exist, since the switch reads its ControlScenarios
        /// directly.
        /// </summary>
        public void ConfigDios(int iGripNumber)
        {
            switch (grp[iGripNumber].ControlScenarios)
            {
                case SOLTEREL.Enums.E_SCENARIOS.Digital_toggler:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal_withAnalog:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.SCM_Advanced:
                    ConfigIOLAdvancedDios(iGripNumber);
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.SCM_Basic:
                    ConfigIOLBasicDios(iGripNumber);
                    break;
            }
        }

        /// <summary>
        /// Replaces the gripper's Inputs and Outputs with fresh arrays. Each position has a fixed
        /// role and no address yet. SetDefaultDios later fills addr by these same positions, so
        /// reordering entries here must be matched there.
        /// </summary>
        public void ConfigIOLAdvancedDios(int iGripNumber)
        {
            int numberOfInputs = 0;
            int numberOfOutputs = 0;

            // One gripper gets four workpiece bits on top of the shared entries: 5 commands + 4 =
            // 9 outputs and 7 statuses + 4 = 11 inputs. With two grippers each gets only the
            // shared 5 and 7.
            if (nGrippers == 1)
            {
                numberOfOutputs = 9;
                numberOfInputs = 11;
            }
            else
            {
                numberOfOutputs = 5;
                numberOfInputs = 7;
            }

            // Init data structure
            grp[iGripNumber].iNumberOfInputs = numberOfInputs;
            // The stored counts equal the array lengths, because both come from the same two
            // locals.
            grp[iGripNumber].iNumberOfOutputs = numberOfOutputs;
            grp[iGripNumber].Inputs = new DIO[numberOfInputs];
            grp[iGripNumber].Outputs = new DIO[numberOfOutputs];
            
            // Set all default roles
            grp[iGripNumber].Outputs[0] = new DIO(Enums.E_DIO_TYPE.cmdOpen, "Release");
            grp[iGripNumber].Outputs[1] = new DIO(Enums.E_DIO_TYPE.cmdClose, "Grip");
            grp[iGripNumber].Outputs[2] = new DIO(Enums.E_DIO_TYPE.cmdReset, "Reset");
            grp[iGripNumber].Outputs[3] = new DIO(Enums.E_DIO_TYPE.cmdMotorOnOff, "MotorOn");
            grp[iGripNumber].Outputs[4] = new DIO(Enums.E_DIO_TYPE.cmdHoming, "Homing");

            if (nGrippers == 1)
            {
                // Positions 5–8 exist only in the one-gripper array, so this block must keep the
                // same nGrippers test as the sizing above. Writing them into a length-5 array
                // would throw IndexOutOfRangeException.
                grp[iGripNumber].Outputs[5] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit0, "WP_Bit0");
                grp[iGripNumber].Outputs[6] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit1, "WP_Bit1");
                grp[iGripNumber].Outputs[7] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit2, "WP_Bit2");
                grp[iGripNumber].Outputs[8] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit3, "WP_Bit3");
            }

            // Inputs 0–6 are common to both layouts. Positions 5 and 6 (motor on, homing OK) are
            // the entries SetDefaultDios fills for gripper 1 from gripper 0's assignments.
            grp[iGripNumber].Inputs[0] = new DIO(Enums.E_DIO_TYPE.statIsOpened, "Is_Opened");
            grp[iGripNumber].Inputs[1] = new DIO(Enums.E_DIO_TYPE.statIsGripped, "Is_Gripped");
            grp[iGripNumber].Inputs[2] = new DIO(Enums.E_DIO_TYPE.statIsClosed, "Is_Closed");
            grp[iGripNumber].Inputs[3] = new DIO(Enums.E_DIO_TYPE.statUndefinedPos, "Is_Undef_Pos");
            grp[iGripNumber].Inputs[4] = new DIO(Enums.E_DIO_TYPE.statError, "Is_Error");
            grp[iGripNumber].Inputs[5] = new DIO(Enums.E_DIO_TYPE.statMotorOn, "Is_Motor_On");
            grp[iGripNumber].Inputs[6] = new DIO(Enums.E_DIO_TYPE.statHomingOK, "Is_Homing_Ok");

            if (nGrippers == 1)
            {
                // Actual-workpiece bits 0–3 sit at positions 7–10. GetWorkpieceNo matches them by
                // type, not by position.
                grp[iGripNumber].Inputs[7] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit0, "Act_WP_Bit0");
                grp[iGripNumber].Inputs[8] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit1, "Act_WP_Bit1");
                grp[iGripNumber].Inputs[9] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit2, "Act_WP_Bit2");
                grp[iGripNumber].Inputs[10] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit3, "Act_WP_Bit3");
            }
        }

        /// <summary>
        /// Vacuum counterpart of the builders. It has three shared outputs (release, grip, and the
        /// cmdReset entry labelled Err_Warn) and four shared inputs. One gripper adds four
        /// workpiece bits each way, giving 7 outputs and 8 inputs; two grippers get 3 and 4.
        /// </summary>
        public void ConfigVacuumDios(int iGripNumber)
        {
            int numberOfInputs = 0;
            int numberOfOutputs = 0;

            if (nGrippers == 1)
            {
                numberOfOutputs = 7;
                numberOfInputs = 8;
            }
            else
            {
                numberOfOutputs = 3;
                numberOfInputs = 4;
            }

            // Init data structure
            grp[iGripNumber].iNumberOfInputs = numberOfInputs;
            grp[iGripNumber].iNumberOfOutputs = numberOfOutputs;
            grp[iGripNumber].Inputs = new DIO[numberOfInputs];
            grp[iGripNumber].Outputs = new DIO[numberOfOutputs];

            // Set all default roles
            grp[iGripNumber].Outputs[0] = new DIO(Enums.E_DIO_TYPE.cmdOpen, "Release");
            grp[iGripNumber].Outputs[1] = new DIO(Enums.E_DIO_TYPE.cmdClose, "Grip");
            // This cmdReset entry is the one ToggleErrorWarn finds by type and toggles.
            grp[iGripNumber].Outputs[2] = new DIO(Enums.E_DIO_TYPE.cmdReset, "Err_Warn");

            if (nGrippers == 1)
            {
                grp[iGripNumber].Outputs[3] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit0, "WP_Bit0");
                grp[iGripNumber].Outputs[4] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit1, "WP_Bit1");
                grp[iGripNumber].Outputs[5] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit2, "WP_Bit2");
                grp[iGripNumber].Outputs[6] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit3, "WP_Bit3");
            }

            // The input roles reuse the status types under vacuum labels; for example,
            // statIsOpened is labelled SigH3_P_Detach. There is no statIsClosed entry, so
            // IsDefInput(statIsClosed) returns false for this layout.
            grp[iGripNumber].Inputs[0] = new DIO(Enums.E_DIO_TYPE.statIsOpened, "SigH3_P_Detach");
            grp[iGripNumber].Inputs[1] = new DIO(Enums.E_DIO_TYPE.statIsGripped, "SigH2_P_Present");
            grp[iGripNumber].Inputs[2] = new DIO(Enums.E_DIO_TYPE.statUndefinedPos, "Is_Ready");
            grp[iGripNumber].Inputs[3] = new DIO(Enums.E_DIO_TYPE.statError, "Is_Error");

            if (nGrippers == 1)
            {
                grp[iGripNumber].Inputs[4] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit0, "Act_WP_Bit0");
                grp[iGripNumber].Inputs[5] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit1, "Act_WP_Bit1");
                grp[iGripNumber].Inputs[6] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit2, "Act_WP_Bit2");
                grp[iGripNumber].Inputs[7] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit3, "Act_WP_Bit3");
            }
        }

        /// <summary>
        /// Basic layout: release, grip and reset commands plus five statuses, without the motor and
        /// homing entries of the advanced layout. One gripper again adds four workpiece bits each
        /// way, giving 3+4 = 7 outputs and 5+4 = 9 inputs.
        /// </summary>
        public void ConfigIOLBasicDios(int iGripNumber)
        {
            int numberOfInputs = 0;
            int numberOfOutputs = 0;

            if (nGrippers == 1)
            {
                numberOfOutputs = 7;
                numberOfInputs = 9;
            }
            else
            {
                numberOfOutputs = 3;
                numberOfInputs = 5;
            }

            // Init data structure
            grp[iGripNumber].iNumberOfInputs = numberOfInputs;
            grp[iGripNumber].iNumberOfOutputs = numberOfOutputs;
            grp[iGripNumber].Inputs = new DIO[numberOfInputs];
            grp[iGripNumber].Outputs = new DIO[numberOfOutputs];

            // Set all default roles
            grp[iGripNumber].Outputs[0] = new DIO(Enums.E_DIO_TYPE.cmdOpen, "Release");
            grp[iGripNumber].Outputs[1] = new DIO(Enums.E_DIO_TYPE.cmdClose, "Grip");
            grp[iGripNumber].Outputs[2] = new DIO(Enums.E_DIO_TYPE.cmdReset, "Reset");

            if (nGrippers == 1)
            {
                grp[iGripNumber].Outputs[3] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit0, "WP_Bit0");
                grp[iGripNumber].Outputs[4] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit1, "WP_Bit1");
                grp[iGripNumber].Outputs[5] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit2, "WP_Bit2");
                grp[iGripNumber].Outputs[6] = new DIO(Enums.E_DIO_TYPE.cmdWorkpieceBit3, "WP_Bit3");
            }

            grp[iGripNumber].Inputs[0] = new DIO(Enums.E_DIO_TYPE.statIsOpened, "Is_Opened");
            grp[iGripNumber].Inputs[1] = new DIO(Enums.E_DIO_TYPE.statIsGripped, "Is_Gripped");
            grp[iGripNumber].Inputs[2] = new DIO(Enums.E_DIO_TYPE.statIsClosed, "Is_Closed");
            grp[iGripNumber].Inputs[3] = new DIO(Enums.E_DIO_TYPE.statUndefinedPos, "Is_Undef_Pos");
            grp[iGripNumber].Inputs[4] = new DIO(Enums.E_DIO_TYPE.statError, "Is_Error");

            if (nGrippers == 1)
            {
                grp[iGripNumber].Inputs[5] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit0, "Act_WP_Bit0");
                grp[iGripNumber].Inputs[6] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit1, "Act_WP_Bit1");
                grp[iGripNumber].Inputs[7] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit2, "Act_WP_Bit2");
                grp[iGripNumber].Inputs[8] = new DIO(Enums.E_DIO_TYPE.statActWorkpieceBit3, "Act_WP_Bit3");
            }
        }

        /// <summary>
        /// Maps a 1-based output number onto absolute addresses in three bands of eight, each band
        /// starting ten above the last. Examples: 1→10010, 8→10017, 9→10020, 17→10030, 24→10037.
        /// Any number outside 1–16 takes the last branch, including 0, which gives 10013.
        /// Unassigned entries elsewhere therefore pass a literal 0 address rather than calling
        /// this.
        /// </summary>
        public int getDoutAddr(int number)
        {
            int result = 0;
            if ((number >= 1) && (number <= 8))
            {
                // Dout  1-8
                result = number + 10009;
            }
            else
                if ((number >= 9) && (number <= 16))
                {
                    // Dout 9-16
                    result = number - 8 + 10019;
                }
                else
                {
                    // Dout 17-24
                    result = number - 16 + 10029;
                }

            return result;
        }

        /// <summary>
        /// Same banding for inputs without the 10000 offset: 1→10, 9→20, 17→30, 24→37. For the same
        /// number, the output address is always exactly 10000 above the input address.
        /// </summary>
        public int getDinAddr(int number)
        {
            int result = 0;
            if ((number >= 1) && (number <= 8))
            {
                // Din  1-8
                result = number + 9;
            }
            else
                if ((number >= 9) && (number <= 16))
                {
                    // Din 9-16
                    result = number - 8 + 19;
                }
                else
                {
                    // Din 17-24
                    result = number - 16 + 29;
                }

            return result;
        }

        /// <summary>
        /// Scans only gripper 0's outputs, whichever gripper is being configured. SetDefaultDios
        /// uses it so that gripper 1 takes numbers 21–24 only if gripper 0 does not hold them.
        /// Gripper 0's outputs must therefore already be built and addressed, because each entry's
        /// addr is dereferenced.
        /// </summary>
        private bool isOutIndexConsumed(int index)
        {
            foreach (DIO ddi in grp[0].Outputs)
            {
                if (ddi.addr.index == index)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Input twin of isOutIndexConsumed; it also reads gripper 0 only.
        /// </summary>
        private bool isInIndexConsumed(int index)
        {
            foreach (DIO ddi in grp[0].Inputs)
            {
                if (ddi.addr.index == index)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Assigns default addresses, position by position, to the arrays that ConfigVacuumDios
        /// built. It must run after that method with the same nGrippers. Each IoAddressDescr holds
        /// the absolute address, a kind string and the 1–24 number. Number 0 with address 0 marks
        /// an unassigned entry, which methods such as IsDefOutput and GetOutputValue treat as not
        /// set.
        /// </summary>
        public void SetDefaultDiosVacuum(int iGripNumber)
        {
            if (nGrippers == 1)
            {
                // Set all available IO's
                grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(getDoutAddr(17), "dig_out", 17);
                grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(getDoutAddr(18), "dig_out", 18);
                grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(getDoutAddr(19), "dig_out", 19);
                // The one-gripper outputs skip numbers 20 and 21. Workpiece bits 0 and 1 take 22
                // and 23, and bits 2 and 3 stay unassigned.
                grp[iGripNumber].Outputs[3].addr = new IoAddressDescr(getDoutAddr(22), "dig_out", 22);
                grp[iGripNumber].Outputs[4].addr = new IoAddressDescr(getDoutAddr(23), "dig_out", 23);
                grp[iGripNumber].Outputs[5].addr = new IoAddressDescr(0, "dig_out", 0);
                grp[iGripNumber].Outputs[6].addr = new IoAddressDescr(0, "dig_out", 0);
                // The inputs skip numbers 19 and 22. The four statuses use 17, 18, 20 and 21, and
                // the first two actual-workpiece bits use 23 and 24.
                grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(getDinAddr(17), "dig_in", 17);
                grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(getDinAddr(18), "dig_in", 18);
                grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(getDinAddr(20), "dig_in", 20);
                grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(getDinAddr(21), "dig_in", 21);
                grp[iGripNumber].Inputs[4].addr = new IoAddressDescr(getDinAddr(23), "dig_in", 23);
                grp[iGripNumber].Inputs[5].addr = new IoAddressDescr(getDinAddr(24), "dig_in", 24);
                grp[iGripNumber].Inputs[6].addr = new IoAddressDescr(0, "dig_in", 0);
                grp[iGripNumber].Inputs[7].addr = new IoAddressDescr(0, "dig_in", 0);
            }
            else
                if (iGripNumber == 0) // continuos appearance to show the modularity of the function
            {
                // Set all available IO's
                grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(getDoutAddr(17), "dig_out", 17);
                // As the first of two grippers, gripper 0 takes outputs 17–19 and inputs 17–20,
                // leaving 21–24 for gripper 1.
                grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(getDoutAddr(18), "dig_out", 18);
                grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(getDoutAddr(19), "dig_out", 19);
                grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(getDinAddr(17), "dig_in", 17);
                grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(getDinAddr(18), "dig_in", 18);
                grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(getDinAddr(19), "dig_in", 19);
                grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(getDinAddr(20), "dig_in", 20);
            }
            else // gripper 2 of duplex setup
            {
                // All-or-nothing: gripper 1 takes outputs 21–23 only if gripper 0 uses none of
                // them, and otherwise all three stay unassigned. For example, moving one of
                // gripper 0's outputs to 22 makes this test fail, so gripper 1's release, grip and
                // reset all get number 0.
                if ((isOutIndexConsumed(21) == false) && (isOutIndexConsumed(22) == false) && (isOutIndexConsumed(23) == false))
                {
                    grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(getDoutAddr(21), "dig_out", 21);
                    grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(getDoutAddr(22), "dig_out", 22);
                    grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(getDoutAddr(23), "dig_out", 23);
                }
                else
                {
                    grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(0, "dig_out", 0);
                    grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(0, "dig_out", 0);
                    grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(0, "dig_out", 0);
                }
                // Inputs are checked separately over 21–24, so gripper 1 can end up with addressed
                // outputs but unassigned inputs, or the reverse.
                if ((isInIndexConsumed(21) == false) && (isInIndexConsumed(22) == false) && (isInIndexConsumed(23) == false) && (isInIndexConsumed(24) == false))
                {
                    grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(getDinAddr(21), "dig_in", 21);
                    grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(getDinAddr(22), "dig_in", 22);
                    grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(getDinAddr(23), "dig_in", 23);
                    grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(getDinAddr(24), "dig_in", 24);
                }
                else
                {
                    grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(0, "dig_in", 0);
                    grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(0, "dig_in", 0);
                    grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(0, "dig_in", 0);
                    grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(0, "dig_in", 0);
                }
            }
        }
        /// <summary>
        /// Address defaults for the SCM layouts built by ConfigIOLBasicDios and
        /// ConfigIOLAdvancedDios. The positions written here must exist in those arrays, so the
        /// scenario and nGrippers must match those used when the arrays were built. A scenario
        /// other than SCM_Basic or SCM_Advanced gets no addresses.
        /// </summary>
        public void SetDefaultDios(int iGripNumber)
        {
            if (nGrippers == 1)
            {
                // Basic, one gripper: outputs 17–19 for release, grip and reset, then 22 and 23
                // for workpiece bits 0 and 1. Inputs use 17–21 for the five statuses and 23 and 24
                // for the first two actual-workpiece bits. Outputs 20 and 21 and input 22 stay
                // free.
                if (grp[iGripNumber].ControlScenarios == E_SCENARIOS.SCM_Basic)
                {
                    // Set all available IO's
                    grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(getDoutAddr(17), "dig_out", 17);
                    grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(getDoutAddr(18), "dig_out", 18);
                    grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(getDoutAddr(19), "dig_out", 19);
                    grp[iGripNumber].Outputs[3].addr = new IoAddressDescr(getDoutAddr(22), "dig_out", 22);
                    grp[iGripNumber].Outputs[4].addr = new IoAddressDescr(getDoutAddr(23), "dig_out", 23);
                    grp[iGripNumber].Outputs[5].addr = new IoAddressDescr(0, "dig_out", 0);
                    grp[iGripNumber].Outputs[6].addr = new IoAddressDescr(0, "dig_out", 0);
                    grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(getDinAddr(17), "dig_in", 17);
                    grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(getDinAddr(18), "dig_in", 18);
                    grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(getDinAddr(19), "dig_in", 19);
                    grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(getDinAddr(20), "dig_in", 20);
                    grp[iGripNumber].Inputs[4].addr = new IoAddressDescr(getDinAddr(21), "dig_in", 21);
                    grp[iGripNumber].Inputs[5].addr = new IoAddressDescr(getDinAddr(23), "dig_in", 23);
                    grp[iGripNumber].Inputs[6].addr = new IoAddressDescr(getDinAddr(24), "dig_in", 24);
                    grp[iGripNumber].Inputs[7].addr = new IoAddressDescr(0, "dig_in", 0);
                    grp[iGripNumber].Inputs[8].addr = new IoAddressDescr(0, "dig_in", 0);
                }
                else
                    if (grp[iGripNumber].ControlScenarios == E_SCENARIOS.SCM_Advanced)
                {
                    // Set all available IO's
                    grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(getDoutAddr(17), "dig_out", 17);
                    grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(getDoutAddr(18), "dig_out", 18);
                    grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(getDoutAddr(19), "dig_out", 19);
                    // Advanced, one gripper: outputs 17–23 are used in array order, so motor on is
                    // 20, homing is 21, and workpiece bits 0 and 1 are 22 and 23.
                    grp[iGripNumber].Outputs[3].addr = new IoAddressDescr(getDoutAddr(20), "dig_out", 20);
                    grp[iGripNumber].Outputs[4].addr = new IoAddressDescr(getDoutAddr(21), "dig_out", 21);
                    grp[iGripNumber].Outputs[5].addr = new IoAddressDescr(getDoutAddr(22), "dig_out", 22);
                    grp[iGripNumber].Outputs[6].addr = new IoAddressDescr(getDoutAddr(23), "dig_out", 23);
                    grp[iGripNumber].Outputs[7].addr = new IoAddressDescr(0, "dig_out", 0);
                    grp[iGripNumber].Outputs[8].addr = new IoAddressDescr(0, "dig_out", 0);
                    grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(getDinAddr(17), "dig_in", 17);
                    grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(getDinAddr(18), "dig_in", 18);
                    grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(getDinAddr(19), "dig_in", 19);
                    grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(getDinAddr(20), "dig_in", 20);
                    grp[iGripNumber].Inputs[4].addr = new IoAddressDescr(getDinAddr(21), "dig_in", 21);
                    grp[iGripNumber].Inputs[5].addr = new IoAddressDescr(getDinAddr(22), "dig_in", 22);
                    // Homing OK at position 6 gets no input number in this layout. Positions 7 and
                    // 8 take 23 and 24 for the first two actual-workpiece bits, which is what
                    // allDefaultInputs expects.
                    grp[iGripNumber].Inputs[6].addr = new IoAddressDescr(0, "dig_in", 0);
                    grp[iGripNumber].Inputs[7].addr = new IoAddressDescr(getDinAddr(23), "dig_in", 23);
                    grp[iGripNumber].Inputs[8].addr = new IoAddressDescr(getDinAddr(24), "dig_in", 24);
                    grp[iGripNumber].Inputs[9].addr = new IoAddressDescr(0, "dig_in", 0);
                    grp[iGripNumber].Inputs[10].addr = new IoAddressDescr(0, "dig_in", 0);
                }
            }
            else
                if (iGripNumber == 0)
            {
                // Basic, first of two: three outputs on 17–19. Inputs use 17–19, plus 20 for the
                // error status at position 4. The undefined-position status at position 3 stays
                // unassigned, so five inputs fit in four numbers.
                if (grp[iGripNumber].ControlScenarios == E_SCENARIOS.SCM_Basic)
                {
                    // Set all available IO's
                    grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(getDoutAddr(17), "dig_out", 17);
                    grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(getDoutAddr(18), "dig_out", 18);
                    grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(getDoutAddr(19), "dig_out", 19);
                    grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(getDinAddr(17), "dig_in", 17);
                    grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(getDinAddr(18), "dig_in", 18);
                    grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(getDinAddr(19), "dig_in", 19);
                    grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(0, "dig_in", 0);
                    grp[iGripNumber].Inputs[4].addr = new IoAddressDescr(getDinAddr(20), "dig_in", 20);
                }
                else
                    if (grp[iGripNumber].ControlScenarios == E_SCENARIOS.SCM_Advanced)
                {
                    // Set all available IO's
                    grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(getDoutAddr(17), "dig_out", 17);
                    grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(getDoutAddr(18), "dig_out", 18);
                    // Advanced, first of two: reset gets no output, so release, grip, motor on and
                    // homing fit in 17–20. The motor-on and homing-OK inputs at positions 5 and 6
                    // are also left unassigned.
                    grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(0, "dig_out", 0);
                    grp[iGripNumber].Outputs[3].addr = new IoAddressDescr(getDoutAddr(19), "dig_out", 19);
                    grp[iGripNumber].Outputs[4].addr = new IoAddressDescr(getDoutAddr(20), "dig_out", 20);
                    grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(getDinAddr(17), "dig_in", 17);
                    grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(getDinAddr(18), "dig_in", 18);
                    grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(getDinAddr(19), "dig_in", 19);
                    grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(0, "dig_in", 0);
                    grp[iGripNumber].Inputs[4].addr = new IoAddressDescr(getDinAddr(20), "dig_in", 20);
                    grp[iGripNumber].Inputs[5].addr = new IoAddressDescr(0, "dig_in", 0);
                    grp[iGripNumber].Inputs[6].addr = new IoAddressDescr(0, "dig_in", 0);
                }
            }
            else
            {
                if (grp[iGripNumber].ControlScenarios == E_SCENARIOS.SCM_Basic)
                {
                    // Same all-or-nothing test as in the vacuum case: gripper 1's three outputs
                    // take 21–23 only when gripper 0 holds none of them.
                    if ((isOutIndexConsumed(21) == false) && (isOutIndexConsumed(22) == false) && (isOutIndexConsumed(23) == false))
                    {
                        // Set all available IO's
                        grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(getDoutAddr(21), "dig_out", 21);
                        grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(getDoutAddr(22), "dig_out", 22);
                        grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(getDoutAddr(23), "dig_out", 23);
                    }
                    else
                    {
                        grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(0, "dig_out", 0);
                        grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(0, "dig_out", 0);
                        grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(0, "dig_out", 0);
                    }
                    // All four numbers 21–24 are checked. Position 3 (undefined position) stays 0
                    // even when they are free, which is gripper 0's basic layout shifted up by
                    // four.
                    if ((isInIndexConsumed(21) == false) && (isInIndexConsumed(22) == false) && (isInIndexConsumed(23) == false) && (isInIndexConsumed(24) == false))
                    {
                        grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(getDinAddr(21), "dig_in", 21);
                        grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(getDinAddr(22), "dig_in", 22);
                        grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(getDinAddr(23), "dig_in", 23);
                        grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[4].addr = new IoAddressDescr(getDinAddr(24), "dig_in", 24);
                    }
                    else
                    {
                        grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[4].addr = new IoAddressDescr(0, "dig_in", 0);
                    }
                }
                else
                    if (grp[iGripNumber].ControlScenarios == E_SCENARIOS.SCM_Advanced)
                {
                    // Advanced gripper 1 needs four outputs, 21–24, for release, grip, motor on
                    // and homing. Reset at position 2 stays unassigned, as it does for gripper 0.
                    if ((isOutIndexConsumed(21) == false) && (isOutIndexConsumed(22) == false) && (isOutIndexConsumed(23) == false) && (isOutIndexConsumed(24) == false))
                    {
                        grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(getDoutAddr(21), "dig_out", 21);
                        grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(getDoutAddr(22), "dig_out", 22);
                        grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(0, "dig_out", 0);
                        grp[iGripNumber].Outputs[3].addr = new IoAddressDescr(getDoutAddr(23), "dig_out", 23);
                        grp[iGripNumber].Outputs[4].addr = new IoAddressDescr(getDoutAddr(24), "dig_out", 24);
                    }
                    else
                    {
                        grp[iGripNumber].Outputs[0].addr = new IoAddressDescr(0, "dig_out", 0);
                        grp[iGripNumber].Outputs[1].addr = new IoAddressDescr(0, "dig_out", 0);
                        grp[iGripNumber].Outputs[2].addr = new IoAddressDescr(0, "dig_out", 0);
                        grp[iGripNumber].Outputs[3].addr = new IoAddressDescr(0, "dig_out", 0);
                        grp[iGripNumber].Outputs[4].addr = new IoAddressDescr(0, "dig_out", 0);
                    }

                    if ((isInIndexConsumed(21) == false) && (isInIndexConsumed(22) == false) && (isInIndexConsumed(23) == false) && (isInIndexConsumed(24) == false))
                    {
                        grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(getDinAddr(21), "dig_in", 21);
                        grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(getDinAddr(22), "dig_in", 22);
                        grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(getDinAddr(23), "dig_in", 23);
                        grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[4].addr = new IoAddressDescr(getDinAddr(24), "dig_in", 24);
                    }
                    else
                    {
                        grp[iGripNumber].Inputs[0].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[1].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[2].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[3].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[4].addr = new IoAddressDescr(0, "dig_in", 0);
                    }

                    // Gripper 1 has no input numbers left for motor on and homing OK, so it reuses
                    // the numbers held by gripper 0's entries of those types, and both grippers
                    // then read the same input. A value of -1 means not found.
                    int inputMotorOn = -1;
                    int inputHomingOk = -1;

                    // Only an SCM_Advanced gripper 0 has statMotorOn and statHomingOK entries to
                    // copy from. With gripper 0's defaults from this method both numbers are 0, so
                    // the loops find nothing and gripper 1's positions 5 and 6 stay unassigned. If
                    // gripper 0's motor on had been moved to input 22, gripper 1 would get input
                    // 22 at address 35.
                    if (grp[0].ControlScenarios == E_SCENARIOS.SCM_Advanced)
                    {
                        foreach (DIO ddi in grp[0].Inputs)
                        {
                            // The index > 0 test skips unassigned entries, and the break keeps the
                            // first assigned match.
                            if ((ddi.type == E_DIO_TYPE.statHomingOK) && (ddi.addr.index > 0))
                            {
                                inputHomingOk = ddi.addr.index;
                                break;
                            }
                        }

                        foreach (DIO ddi in grp[0].Inputs)
                        {
                            if ((ddi.type == E_DIO_TYPE.statMotorOn) && (ddi.addr.index > 0))
                            {
                                inputMotorOn = ddi.addr.index;
                                break;
                            }
                        }

                        if (inputMotorOn > 0)
                        {
                            grp[iGripNumber].Inputs[5].addr = new IoAddressDescr(getDinAddr(inputMotorOn), "dig_in", inputMotorOn);
                        }
                        else
                        {
                            grp[iGripNumber].Inputs[5].addr = new IoAddressDescr(0, "dig_in", 0);
                        }
                        if (inputHomingOk > 0)
                        {
                            grp[iGripNumber].Inputs[6].addr = new IoAddressDescr(getDinAddr(inputHomingOk), "dig_in", inputHomingOk);
                        }
                        else
                        {
                            grp[iGripNumber].Inputs[6].addr = new IoAddressDescr(0, "dig_in", 0);
                        }
                    }
                    else
                    {
                        // A basic gripper 0 has no such entries, so both stay unassigned.
                        grp[iGripNumber].Inputs[5].addr = new IoAddressDescr(0, "dig_in", 0);
                        grp[iGripNumber].Inputs[6].addr = new IoAddressDescr(0, "dig_in", 0);
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether every output still has the number SetDefaultDios or SetDefaultDiosVacuum
        /// would give it, checking type-and-number pairs. A 0 in a pair means the entry must be
        /// unassigned. The first mismatch returns false, and a gripper whose type and scenario
        /// match none of the branches also returns false.
        /// </summary>
        public bool allDefaultOutputs(int iGr)
        {
            if (nGrippers == 1)
            {
                // connType MATCH is tested before grpType and scenario, and it expects the
                // advanced one-gripper numbers 17–23. If the arrays lack motor or homing entries,
                // this branch returns false, because isDefaultOutput returns false for an absent
                // type.
                if (grp[iGr].connType == E_CONNTYPE.MATCH)
                {
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdOpen, 17) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdClose, 18) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdReset, 19) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdMotorOnOff, 20) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdHoming, 21) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit0, 22) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit1, 23) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit2, 0) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit3, 0) == false) return false;
                }
                else
                    if (grp[iGr].grpType == E_GRPTYPE.VACUUM)
                {
                    // Vacuum, one gripper: the same numbers SetDefaultDiosVacuum assigns, 17–19,
                    // then 22 and 23 for workpiece bits 0 and 1.
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdOpen, 17) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdClose, 18) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdReset, 19) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit0, 22) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit1, 23) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit2, 0) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit3, 0) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Basic)
                {
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdOpen, 17) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdClose, 18) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdReset, 19) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit0, 22) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit1, 23) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit2, 0) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit3, 0) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Advanced)
                {
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdOpen, 17) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdClose, 18) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdReset, 19) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdMotorOnOff, 20) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdHoming, 21) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit0, 22) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit1, 23) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit2, 0) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdWorkpieceBit3, 0) == false) return false;
                }
                else
                    return false; // unsatisfied scenario requirements.
            }
            else
                if (iGr == 0)
            {
                // With two grippers only the shared commands are compared. The workpiece bits do
                // not exist in these arrays, so checking them would always return false.
                if (grp[iGr].grpType == E_GRPTYPE.VACUUM)
                {
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdOpen, 17) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdClose, 18) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdReset, 19) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Basic)
                {
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdOpen, 17) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdClose, 18) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdReset, 19) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Advanced)
                {
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdOpen, 17) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdClose, 18) == false) return false;
                    // Reset must be unassigned here, because the two-gripper advanced default
                    // gives it no output.
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdReset, 0) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdMotorOnOff, 19) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdHoming, 20) == false) return false;
                }
                else
                    return false; // unsatisfied scenario requirements.
            }
            else
            {
                if (grp[iGr].grpType == E_GRPTYPE.VACUUM)
                {
                    // Gripper 1's expected numbers are gripper 0's shifted up by four: 17 becomes
                    // 21, and so on. If the all-or-nothing test in SetDefaultDios left them at 0,
                    // this returns false.
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdOpen, 21) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdClose, 22) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdReset, 23) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Basic)
                {
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdOpen, 21) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdClose, 22) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdReset, 23) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Advanced)
                {
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdOpen, 21) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdClose, 22) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdReset, 0) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdMotorOnOff, 23) == false) return false;
                    if (isDefaultOutput(iGr, E_DIO_TYPE.cmdHoming, 24) == false) return false;
                }
                else
                    return false; // unsatisfied scenario requirements.
            }

            return true;
        }

        /// <summary>
        /// Input counterpart of allDefaultOutputs, with the same branch order and the same meaning
        /// of 0. It compares against the input numbers that the address-default methods assign.
        /// </summary>
        public bool allDefaultInputs(int iGr)
        {
            if (nGrippers == 1)
            {
                if (grp[iGr].connType == E_CONNTYPE.MATCH)
                {
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsOpened, 17) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsGripped, 18) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsClosed, 19) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statUndefinedPos, 20) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statError, 21) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statMotorOn, 22) == false) return false;
                    // Homing OK must be unassigned, because the one-gripper advanced default gives
                    // it no input.
                    if (isDefaultInput(iGr, E_DIO_TYPE.statHomingOK, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit0, 23) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit1, 24) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit2, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit3, 0) == false) return false;
                }
                else
                    if (grp[iGr].grpType == E_GRPTYPE.VACUUM)
                {
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsOpened, 17) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsGripped, 18) == false) return false;
                    // The vacuum layout has no statIsClosed entry, so it is not checked, and input
                    // 19 is not expected anywhere.
                    if (isDefaultInput(iGr, E_DIO_TYPE.statUndefinedPos, 20) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statError, 21) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit0, 23) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit1, 24) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit2, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit3, 0) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Basic)
                {
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsOpened, 17) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsGripped, 18) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsClosed, 19) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statUndefinedPos, 20) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statError, 21) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit0, 23) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit1, 24) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit2, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit3, 0) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Advanced)
                {
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsOpened, 17) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsGripped, 18) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsClosed, 19) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statUndefinedPos, 20) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statError, 21) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statMotorOn, 22) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statHomingOK, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit0, 23) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit1, 24) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit2, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statActWorkpieceBit3, 0) == false) return false;
                }
                else
                    return false; // unsatisfied scenario requirements.
            }
            else
                if (iGr == 0)
            {
                if (grp[iGr].grpType == E_GRPTYPE.VACUUM)
                {
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsOpened, 17) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsGripped, 18) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statUndefinedPos, 19) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statError, 20) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Basic)
                {
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsOpened, 17) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsGripped, 18) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsClosed, 19) == false) return false;
                    // For the first of two basic grippers, position 3 (undefined position) is
                    // expected at 0.
                    if (isDefaultInput(iGr, E_DIO_TYPE.statUndefinedPos, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statError, 20) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Advanced)
                {
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsOpened, 17) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsGripped, 18) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsClosed, 19) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statUndefinedPos, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statError, 20) == false) return false;
                    // Motor-on and homing-OK inputs are expected to be unassigned for both
                    // grippers of a two-gripper advanced pair.
                    if (isDefaultInput(iGr, E_DIO_TYPE.statMotorOn, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statHomingOK, 0) == false) return false;
                }
                else
                    return false; // unsatisfied scenario requirements.
            }
            else
            {
                if (grp[iGr].grpType == E_GRPTYPE.VACUUM)
                {
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsOpened, 21) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsGripped, 22) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statUndefinedPos, 23) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statError, 24) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Basic)
                {
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsOpened, 21) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsGripped, 22) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsClosed, 23) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statUndefinedPos, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statError, 24) == false) return false;
                }
                else
                    if (grp[iGr].ControlScenarios == E_SCENARIOS.SCM_Advanced)
                {
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsOpened, 21) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsGripped, 22) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statIsClosed, 23) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statUndefinedPos, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statError, 24) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statMotorOn, 0) == false) return false;
                    if (isDefaultInput(iGr, E_DIO_TYPE.statHomingOK, 0) == false) return false;
                }
                else
                    return false; // unsatisfied scenario requirements.
            }

            return true;
        }

        /// <summary>
        /// Returns true as soon as an output of the requested type has the requested number.
        /// Returns false if no entry of that type exists or none has that number. With outNo 0 it
        /// confirms that the entry is unassigned.
        /// </summary>
        private bool isDefaultOutput(int iGr, E_DIO_TYPE type, int outNo)
        {
            foreach (DIO ddi in grp[iGr].Outputs)
            {
                if (ddi.type == type)
                {
                    if (ddi.addr.index == outNo)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same test over the inputs; with inNo 0 it confirms an unassigned input.
        /// </summary>
        private bool isDefaultInput(int iGr, E_DIO_TYPE type, int inNo)
        {
            foreach (DIO ddi in grp[iGr].Inputs)
            {
                if (ddi.type == type)
                {
                    if (ddi.addr.index == inNo)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true if any entry in Dios matches addr by absolute address or by 1–24 number;
        /// either match is enough. Unassigned entries have number 0 and address 0, so an addr with
        /// number 0 matches any unassigned entry in the array.
        /// </summary>
        public bool IsAddressDistibuted(IoAddressDescr addr, DIO[] Dios)
        {
            foreach (DIO ddi in Dios)
                if ((ddi.addr.ioAdress == addr.ioAdress) || (ddi.addr.index == addr.index))
                    return true;
            return false;
        }

        /// <summary>
        /// Refreshes the cached value of each input of the current gripper through YppReadIO.
        /// GetWorkpieceNo and other readers of DIO.value see the values from the last call here,
        /// not the live signal.
        /// </summary>
        public void ReadAllInputs()
        {
            UInt16 bVal = 0;

            foreach (DIO DIN in grp[curGrpNo].Inputs)
            {
                if (DIN.addr != null) GarnerexCommunication.YppReadIO((UInt32)DIN.addr.ioAdress, out bVal);
                DIN.value = bVal;
            }
        }

        /// <summary>
        /// Same for outputs: the values set by the command methods are overwritten with what is
        /// read back from their addresses.
        /// </summary>
        public void ReadAllOutputs()
        {
            UInt16 bVal = 0;

            foreach (DIO DOUT in grp[curGrpNo].Outputs)
            {
                if (DOUT.addr != null) GarnerexCommunication.YppReadIO((UInt32)DOUT.addr.ioAdress, out bVal);
                DOUT.value = bVal;
            }
        }

        /// <summary>
        /// Routes a command role to its handler; types not listed, such as the status types, do
        /// nothing. Release, grip, motor on, reset and homing go through the scenario switches
        /// below, while the workpiece bits go straight to their toggle methods.
        /// </summary>
        public void CallEvent(E_DIO_TYPE type)
        {
            switch (type)
            {
                case E_DIO_TYPE.cmdOpen:
                    Release();
                    break;

                case E_DIO_TYPE.cmdClose:
                    Grip();
                    break;

                case E_DIO_TYPE.cmdMotorOnOff:
                    MotorOnOff();
                    break;

                case E_DIO_TYPE.cmdReset:
                    CommandReset();
                    break;

                case E_DIO_TYPE.cmdHoming:
                    Homing();
                    break;

                case E_DIO_TYPE.cmdWorkpieceBit0:
                    Wp0IOL();
                    break;
                case E_DIO_TYPE.cmdWorkpieceBit1:
                    Wp1IOL();
                    break;
                case E_DIO_TYPE.cmdWorkpieceBit2:
                    Wp2IOL();
                    break;
                case E_DIO_TYPE.cmdWorkpieceBit3:
                    Wp3IOL();
                    break;
            }
        }

        /// <summary>
        /// Flips the first cmdReset output of the current gripper between 0 and 1 and writes it.
        /// With no number assigned it returns before changing the cached value. Unlike
        /// CommandResetIOL, it clears no other command first.
        /// </summary>
        public void ToggleErrorWarn()
        {
            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdReset)
                {
                    if (grp[curGrpNo].Outputs[i].addr.index == 0) return; // no IO addr set
                    grp[curGrpNo].Outputs[i].value = grp[curGrpNo].Outputs[i].value == 1 ? 0 : 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }

        // Workpiece Bits for old modi.
        private void Wp0IOL()
        {
            // Returns at once for two grippers, whose arrays have no workpiece bits.
            if (nGrippers > 1) return;

            // Drives grip, release, homing and reset to 0 on the hardware before touching the bit.
            // Motor on is not in the list, so it keeps its state.
            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdClose);
            resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
            resetList.Add(Enums.E_DIO_TYPE.cmdHoming);
            resetList.Add(Enums.E_DIO_TYPE.cmdReset);
            ResetCmdValues(resetList);

            // Toggles rather than sets, so each call flips bit 0: a cached 1 becomes 0, and 0 is
            // written.
            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdWorkpieceBit0)
                {
                    if (grp[curGrpNo].Outputs[i].addr.index == 0) return; // no IO addr set
                    grp[curGrpNo].Outputs[i].value = grp[curGrpNo].Outputs[i].value == 1 ? 0 : 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }
        /// <summary>
        /// Wp1IOL, Wp2IOL and Wp3IOL repeat Wp0IOL for bits 1, 2 and 3; only the matched type
        /// differs.
        /// </summary>
        private void Wp1IOL()
        {
            if (nGrippers > 1) return;

            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdClose);
            resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
            resetList.Add(Enums.E_DIO_TYPE.cmdHoming);
            resetList.Add(Enums.E_DIO_TYPE.cmdReset);
            ResetCmdValues(resetList);

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdWorkpieceBit1)
                {
                    if (grp[curGrpNo].Outputs[i].addr.index == 0) return; // no IO addr set
                    grp[curGrpNo].Outputs[i].value = grp[curGrpNo].Outputs[i].value == 1 ? 0 : 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }
        private void Wp2IOL()
        {
            if (nGrippers > 1) return;

            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdClose);
            resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
            resetList.Add(Enums.E_DIO_TYPE.cmdHoming);
            resetList.Add(Enums.E_DIO_TYPE.cmdReset);
            ResetCmdValues(resetList);

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdWorkpieceBit2)
                {
                    if (grp[curGrpNo].Outputs[i].addr.index == 0) return; // no IO addr set
                    grp[curGrpNo].Outputs[i].value = grp[curGrpNo].Outputs[i].value == 1 ? 0 : 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }
        private void Wp3IOL()
        {
            if (nGrippers > 1) return;

            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdClose);
            resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
            resetList.Add(Enums.E_DIO_TYPE.cmdHoming);
            resetList.Add(Enums.E_DIO_TYPE.cmdReset);
            ResetCmdValues(resetList);

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdWorkpieceBit3)
                {
                    if (grp[curGrpNo].Outputs[i].addr.index == 0) return; // no IO addr set
                    grp[curGrpNo].Outputs[i].value = grp[curGrpNo].Outputs[i].value == 1 ? 0 : 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }
        /// <summary>
        /// Writes wpNo as four bits in one pass, after clearing grip, release, homing and reset.
        /// Only the low four bits count. For example, wpNo 5 (binary 0101) sets bit 0 to 1, bit 1
        /// to 0, bit 2 to 1 and bit 3 to 0, and wpNo 18 produces the same outputs as 2.
        /// </summary>
        public void SetWorkpiece(byte wpNo)
        {
            if (nGrippers > 1) return;

            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdClose);
            resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
            resetList.Add(Enums.E_DIO_TYPE.cmdHoming);
            resetList.Add(Enums.E_DIO_TYPE.cmdReset);
            ResetCmdValues(resetList);

            int[] val = new int[4];

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                // An entry with number 0 still gets its cached value updated, but nothing is
                // written to the hardware.
                bool write = false;
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdWorkpieceBit0)
                {
                    val[0] = (wpNo & 0x01) > 0 ? 1 : 0;
                    grp[curGrpNo].Outputs[i].value = val[0];
                    write = true;
                }

                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdWorkpieceBit1)
                {
                    val[1] = (wpNo & 0x02) > 0 ? 1 : 0;
                    grp[curGrpNo].Outputs[i].value = val[1];
                    write = true;
                }

                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdWorkpieceBit2)
                {
                    val[2] = (wpNo & 0x04) > 0 ? 1 : 0;
                    grp[curGrpNo].Outputs[i].value = val[2];
                    write = true;
                }

                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdWorkpieceBit3)
                {
                    val[3] = (wpNo & 0x08) > 0 ? 1 : 0;
                    grp[curGrpNo].Outputs[i].value = val[3];
                    write = true;
                }

                if ((write == true) && (grp[curGrpNo].Outputs[i].addr.index != 0))
                {
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                }
            }
        }

        /// <summary>
        /// Rebuilds the number from the cached actual-workpiece inputs, giving bit n the weight
        /// 2^n. For example, bit 0 = 1 and bit 2 = 1 give 1 + 4 = 5. Call ReadAllInputs first for
        /// current values. With no such inputs, as in the two-gripper layouts, the result is 0.
        /// </summary>
        public byte GetWorkpieceNo()
        {
            byte res = 0;
            for (int i = 0; i < grp[curGrpNo].Inputs.Length; i++)
            {
                if (grp[curGrpNo].Inputs[i].type == Enums.E_DIO_TYPE.statActWorkpieceBit0)
                {
                    // Each value is masked to its lowest bit before shifting, so a stored value of
                    // 2 adds nothing.
                    res += (byte)((grp[curGrpNo].Inputs[i].value & 0x01));
                }
                if (grp[curGrpNo].Inputs[i].type == Enums.E_DIO_TYPE.statActWorkpieceBit1)
                {
                    res += (byte)(((grp[curGrpNo].Inputs[i].value & 0x01)) << 1);
                }
                if (grp[curGrpNo].Inputs[i].type == Enums.E_DIO_TYPE.statActWorkpieceBit2)
                {
                    res += (byte)(((grp[curGrpNo].Inputs[i].value & 0x01)) << 2);
                }
                if (grp[curGrpNo].Inputs[i].type == Enums.E_DIO_TYPE.statActWorkpieceBit3)
                {
                    res += (byte)(((grp[curGrpNo].Inputs[i].value & 0x01)) << 3);
                }
            }
            return (res);
        }

        /// <summary>
        /// Returns 2^(k+1) − 1, where k is the highest workpiece bit of the current gripper that
        /// has a number assigned, because each later test overwrites the earlier result. Bits 0 and
        /// 1 assigned give 3. The tests are independent, so if only bit 2 is assigned the result is
        /// still 7, and with none assigned it is 0.
        /// </summary>
        public byte GetMaxAdressableWorkpieceNo()
        {
            byte max_wp_no = 0;

            if (IsDefOutput(Enums.E_DIO_TYPE.cmdWorkpieceBit0)) max_wp_no = 1;
            if (IsDefOutput(Enums.E_DIO_TYPE.cmdWorkpieceBit1)) max_wp_no = 3;
            if (IsDefOutput(Enums.E_DIO_TYPE.cmdWorkpieceBit2)) max_wp_no = 7;
            if (IsDefOutput(Enums.E_DIO_TYPE.cmdWorkpieceBit3)) max_wp_no = 15;

            return max_wp_no;
        }

        /// <summary>
        /// Scenario dispatch: both SCM scenarios use the IOL handler, and the three digital
        /// scenarios do nothing. Homing, Grip, Release and CommandReset below follow the same
        /// pattern.
        /// </summary>
        private void MotorOnOff()
        {
            switch (grp[curGrpNo].ControlScenarios)
            {
                case SOLTEREL.Enums.E_SCENARIOS.SCM_Basic:
                case SOLTEREL.Enums.E_SCENARIOS.SCM_Advanced:
                    MotorOnIOL();
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_toggler:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal_withAnalog:
                    break;
            }
        }

        private void Homing()
        {
            switch (grp[curGrpNo].ControlScenarios)
            {
                case SOLTEREL.Enums.E_SCENARIOS.SCM_Basic:
                case SOLTEREL.Enums.E_SCENARIOS.SCM_Advanced:
                    HomingIOL();
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_toggler:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal_withAnalog:
                    break;
            }
        }

        private void Grip()
        {
            switch (grp[curGrpNo].ControlScenarios)
            {
                case SOLTEREL.Enums.E_SCENARIOS.SCM_Basic:
                case SOLTEREL.Enums.E_SCENARIOS.SCM_Advanced:
                    GripIOL();
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_toggler:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal_withAnalog:
                    break;
            }
        }

        private void Release()
        {
            switch (grp[curGrpNo].ControlScenarios)
            {
                case SOLTEREL.Enums.E_SCENARIOS.SCM_Basic:
                case SOLTEREL.Enums.E_SCENARIOS.SCM_Advanced:
                    ReleaseIOL();
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_toggler:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal_withAnalog:
                    break;
            }
        }

        private void CommandReset()
        {
            switch (grp[curGrpNo].ControlScenarios)
            {
                case SOLTEREL.Enums.E_SCENARIOS.SCM_Basic:
                case SOLTEREL.Enums.E_SCENARIOS.SCM_Advanced:
                    CommandResetIOL();
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_toggler:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal:
                    break;

                case SOLTEREL.Enums.E_SCENARIOS.Digital_TwoSignal_withAnalog:
                    break;
            }
        }
        /// <summary>
        /// Drives every command role of the current gripper to 0, including motor on and the four
        /// workpiece bits. Apart from HomingIOL, this is the only reset list that includes motor
        /// on.
        /// </summary>
        public void ResetAllCommands()
        {
          List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
          resetList.Add(Enums.E_DIO_TYPE.cmdClose);
          resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
          resetList.Add(Enums.E_DIO_TYPE.cmdHoming);
          resetList.Add(Enums.E_DIO_TYPE.cmdReset);
          resetList.Add(Enums.E_DIO_TYPE.cmdMotorOnOff);
          resetList.Add(Enums.E_DIO_TYPE.cmdWorkpieceBit0);
          resetList.Add(Enums.E_DIO_TYPE.cmdWorkpieceBit1);
          resetList.Add(Enums.E_DIO_TYPE.cmdWorkpieceBit2);
          resetList.Add(Enums.E_DIO_TYPE.cmdWorkpieceBit3);
          ResetCmdValues(resetList); 
        }
        /// <summary>
        /// Clears grip, release, homing and reset, then flips the motor-on output. Repeated calls
        /// therefore alternate motor on and off while the other listed commands stay at 0.
        /// </summary>
        private void MotorOnIOL()
        {
            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdClose);
            resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
            resetList.Add(Enums.E_DIO_TYPE.cmdHoming);
            resetList.Add(Enums.E_DIO_TYPE.cmdReset);
            ResetCmdValues(resetList);

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdMotorOnOff)
                {
                    grp[curGrpNo].Outputs[i].value = grp[curGrpNo].Outputs[i].value == 1 ? 0 : 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }

        /// <summary>
        /// Sets every output of the current gripper whose role is in Types to 0 and writes it,
        /// covering all matches, not just the first. Each command method calls this first so that
        /// the listed commands are dropped before the new one is set.
        /// </summary>
        private void ResetCmdValues(List<E_DIO_TYPE> Types)
        {
            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (Types.Contains(grp[curGrpNo].Outputs[i].type))
                {
                    grp[curGrpNo].Outputs[i].value = 0;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                }
            }
        }

        /// <summary>
        /// Vacuum release clears only the grip output before toggling release, so reset and the
        /// workpiece bits keep their state. ReleaseIOL, by contrast, also clears reset and homing.
        /// </summary>
        public void ReleaseVacuum()
        {
            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdClose);
            ResetCmdValues(resetList);

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdOpen)
                {
                    grp[curGrpNo].Outputs[i].value = grp[curGrpNo].Outputs[i].value == 1 ? 0 : 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }
        /// <summary>
        /// Clears grip, reset and homing, then toggles release, so a second call turns release off
        /// again. Clearing reset matters because CommandResetIOL leaves reset at 1.
        /// </summary>
        private void ReleaseIOL()
        {
            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdClose);
            resetList.Add(Enums.E_DIO_TYPE.cmdReset);
            resetList.Add(Enums.E_DIO_TYPE.cmdHoming);
            ResetCmdValues(resetList);

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdOpen)
                {
                    grp[curGrpNo].Outputs[i].value = grp[curGrpNo].Outputs[i].value == 1 ? 0 : 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }

        /// <summary>
        /// Mirror of ReleaseVacuum: clears release, then toggles grip.
        /// </summary>
        public void GripVacuum()
        {
            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
            ResetCmdValues(resetList);

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdClose)
                {
                    grp[curGrpNo].Outputs[i].value = grp[curGrpNo].Outputs[i].value == 1 ? 0 : 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }
        /// <summary>
        /// Clears release, reset and homing, then toggles grip. Because each of the grip and
        /// release methods clears the other first, these methods never leave both at 1.
        /// </summary>
        private void GripIOL()
        {
            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
            resetList.Add(Enums.E_DIO_TYPE.cmdReset);
            resetList.Add(Enums.E_DIO_TYPE.cmdHoming);
            ResetCmdValues(resetList);

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdClose)
                {
                    grp[curGrpNo].Outputs[i].value = grp[curGrpNo].Outputs[i].value == 1 ? 0 : 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }

        /// <summary>
        /// Sets reset to 1 rather than toggling it. It stays at 1 until another command's reset
        /// list or ResetAllCommands clears it.
        /// </summary>
        private void CommandResetIOL()
        {
            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdClose);
            resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
            resetList.Add(Enums.E_DIO_TYPE.cmdHoming);
            ResetCmdValues(resetList);

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdReset)
                {
                    grp[curGrpNo].Outputs[i].value = 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }

        /// <summary>
        /// Unlike the other command handlers, this also clears motor on. It then sets homing to 1
        /// rather than toggling it, and homing stays at 1 until another command handler or
        /// ResetAllCommands clears it.
        /// </summary>
        private void HomingIOL()
        {
            List<E_DIO_TYPE> resetList = new List<E_DIO_TYPE>();
            resetList.Add(Enums.E_DIO_TYPE.cmdClose);
            resetList.Add(Enums.E_DIO_TYPE.cmdOpen);
            resetList.Add(Enums.E_DIO_TYPE.cmdReset);
            resetList.Add(Enums.E_DIO_TYPE.cmdMotorOnOff);
            ResetCmdValues(resetList);

            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == Enums.E_DIO_TYPE.cmdHoming)
                {
                    grp[curGrpNo].Outputs[i].value = 1;
                    GarnerexCommunication.YppWriteIO((uint)grp[curGrpNo].Outputs[i].addr.ioAdress, (uint)grp[curGrpNo].Outputs[i].value);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the cached value of the first output of this type. Returns -1 if the role is
        /// missing or has no number, so callers can tell an unassigned output from a value of 0.
        /// </summary>
        public int GetOutputValue(E_DIO_TYPE type)
        {
            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == type)
                {
                    if (grp[curGrpNo].Outputs[i].addr.index == 0) return -1; // no IO addr set
                    return grp[curGrpNo].Outputs[i].value;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the 1–24 number, not the absolute address, or -1 if the role is missing or
        /// unassigned. For example, release on output 17 returns 17, while its address is 10030.
        /// </summary>
        public int GetOutputAddresIndex(E_DIO_TYPE type)
        {
            for (int i = 0; i < grp[curGrpNo].Outputs.Length; i++)
            {
                if (grp[curGrpNo].Outputs[i].type == type)
                {
                    if (grp[curGrpNo].Outputs[i].addr.index == 0) return -1; // no IO addr set
                    return grp[curGrpNo].Outputs[i].addr.index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Resolves against curGrpNo through GetGripper, which creates the slot if it is still
        /// empty.
        /// </summary>
        public bool IsDefOutput(E_DIO_TYPE type)
        {
            return IsDefOutput(curGrpNo, type);
        }

        /// <summary>
        /// Returns true if any output of the type has a number above 0. Unlike isDefaultOutput, it
        /// does not care which number.
        /// </summary>
        public bool IsDefOutput(int iGr, E_DIO_TYPE type)
        {
            GripperInterface gri = GetGripper(iGr);

            foreach (DIO ddi in gri.Outputs)
            {
                if (ddi.type == type)
                {
                    if (ddi.addr.index > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool IsDefInput(E_DIO_TYPE type)
        {
            return IsDefInput(curGrpNo, type);
        }
        /// <summary>
        /// Input version of IsDefOutput, with the same above-zero test.
        /// </summary>
        public bool IsDefInput(int iGr, E_DIO_TYPE type)
        {
            GripperInterface gri = GetGripper(iGr);

            foreach (DIO ddi in gri.Inputs)
            {
                if (ddi.type == type)
                {
                    if (ddi.addr.index > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public String QuerySubject = "";

        /// <summary>
        /// Created together with the singleton; Initialise calls its InitRobotAddressPool.
        /// </summary>
        public RobotAddressPool addr_pool = new RobotAddressPool();

        /// <summary>
        /// volatile, so the unlocked null test in getInstance sees the object once another thread
        /// has assigned it.
        /// </summary>
        private static volatile Glob instance = null;
        /// <summary>
        /// Lock object used only by getInstance, around the creation step.
        /// </summary>
        private static object m_lock = new object();
    }
}
