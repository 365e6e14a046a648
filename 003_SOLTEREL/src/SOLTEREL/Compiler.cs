using System;
using System.IO;
using System.Windows.Forms;
using SOLTEREL.Utilitys;
using SOLTEREL.Enums;
using MotoConnectCSU;

namespace SOLTEREL
{
    // Contains all codes that need to be sended to the CSU
    public class Compiler
    {
        /// <summary>
        /// Local folder where the .JBI files are written. SaveJob loads from the same folder
        /// written with forward slashes, so the two have to change together.
        /// </summary>
        const string sPpAppDirName = "\\DiskOnChip\\PP_APP\\";

        // use the Singleton Class
        private Glob _Glob = Glob.getInstance();

        /// <summary>
        /// Indentation for lines inside IFTHEN and ELSE blocks of the generated jobs.
        /// </summary>
        private string tabSpace = "\t ";

        /// <summary>
        /// Set by CompileAll and written into the DATE line of every job header.
        /// </summary>
        private string strDateTine = String.Empty;

        /// <summary>
        /// Text of the most recently written job, kept for display when a load fails.
        /// </summary>
        public string jobTextOnError = String.Empty;


       public Compiler()
        {

        }


        /// <summary>
        /// Removes JobName from the controller and returns the count the library reports. The value
        /// is a ushort widened to int, so it is never negative. Every caller ignores it.
        /// </summary>
        private int DeleteJob(string JobName)
        {
            // define variables
            ushort usJobsDeleted = 65535; // default 0xffff (overwrite to exist all)

            // call yppDeleteJob(), command defined in MotoConnectCSU.dll
            GarnerexCommunication.motoConnect.YppDeleteJob(JobName, out usJobsDeleted);

            return usJobsDeleted;

        }

        /// <summary>
        /// Replaces the job on the controller. It removes any job with this name, ignoring the
        /// result, then loads JobName.JBI from the PP_APP folder. SaveCodeToJob writes that file
        /// first.
        /// </summary>
        private int SaveJob(string JobName)
        {
            int ret = -1;

            // The result is ignored, so a missing job does not stop the load.
            DeleteJob(JobName);

            // Load .JBI File from PC to Controller
            ret = GarnerexCommunication.motoConnect.YppLoadFile(0, "/DiskOnChip/PP_APP", JobName + ".JBI"); // here the jbi file must exist

            return ret;
        }

        /// <summary>
        /// Selects the argument declaration and COMM text of a job header. none is for jobs without
        /// an argument, wp for a workpiece number read as a byte, and inttype for a B-variable
        /// index read as an integer.
        /// </summary>
        private enum ArgumentType
        {
            none,
            wp,
            inttype,

        };

        private string GetArgumentString(ArgumentType arg)
        {

            string ret = string.Empty;
            if (arg == ArgumentType.wp)
            {
                ret = "//ARGINFO\r\n";
                ret += "///ARGTYPE B,,,,,,,\r\n"; // cancel here, otherwise fatal error setting argument type
            }
            else if (arg == ArgumentType.inttype)
            {
                ret = "//ARGINFO\r\n";
                ret += "///ARGTYPE I,,,,,,,\r\n"; // cancel here, otherwise fatal error setting argument type
            }
            return ret;
        }

        private string GetJobCommentString(ArgumentType arg)
        {

            // A value outside the three cases would return an empty string, and the COMM line
            // would be left out of the header.
            string ret = string.Empty;
            if (arg == ArgumentType.wp)
            {
                ret = "///COMM WORKPIECE_NO\r\n";
            }
            else if (arg == ArgumentType.inttype)
            {
                ret = "///COMM RES_BYTEADR\r\n";
            }
            else if (arg == ArgumentType.none)
            {
                ret = "///COMM NO_COMMENT\r\n";
            }

            return ret;
        }


        /// <summary>
        /// Builds a string like "2015/06/25 15:03"
        /// </summary>
        /// <returns>date/time as string</returns>
        private string NowDateTimeToString()
        {
            // Year is padded to four digits and the other fields to two, and seconds are dropped.
            // A time of 7:05 in the morning appears as "07:05".
            DateTime dtTestTE;
            string strDT=string.Empty;
            dtTestTE = DateTime.Now;

            strDT = dtTestTE.Year.ToString("0000") + "/";
            strDT += dtTestTE.Month.ToString("00") + "/";
            strDT += dtTestTE.Day.ToString("00") + " ";
            strDT += dtTestTE.Hour.ToString("00") + ":";
            strDT += dtTestTE.Minute.ToString("00");

            return strDT;
        }

        /// <summary>
        /// Common first statements inside a job
        /// </summary>
        /// <param name="gName">Job name</param>
        /// <param name="arg">Job parameter</param>
        /// <returns>Part of the job code</returns>
        private string CommonStartCode(string gName, ArgumentType arg)
        {
            // String that must be contained in every job, at start working in combination with endCode
            string str_firstCode = "/JOB\r\n";
            // Every caller passes the same jobName it later hands to SaveCodeToJob, so the name
            // inside the file and the file name agree.
            str_firstCode += "//NAME " + gName + "\r\n";
            str_firstCode += "//POS\r\n///NPOS 0,0,0,0,0,0\r\n";
            // Empty for ArgumentType.none, so jobs without an argument have no ARGINFO block
            // between the POS and INST sections.
            str_firstCode += GetArgumentString(arg);   // normal 
            str_firstCode += "//INST\r\n";
            str_firstCode += "///DATE ";
            // Holds the value set by the last CompileAll run. A Compile method called on its own
            // reuses that stamp.
            str_firstCode += strDateTine+"\r\n";
            // Always adds exactly one COMM line, because each of the three ArgumentType values has
            // a branch in GetJobCommentString.
            str_firstCode += GetJobCommentString(arg);
            // The header ends with these fixed lines and NOP. Everything a Compile method appends
            // comes after NOP and before the END from CommonEndCode.
            str_firstCode += "///ATTR SC,RW\r\n///GROUP1 RB1\r\n///LVARS 3,1,0,0,0,0,0,0\r\nNOP\r\n";

            return str_firstCode;
        }

        /// <summary>
        /// Needed last statement inside a job.
        /// </summary>
        /// <returns>Last part of a job.</returns>
        private static string CommonEndCode()
        {
            // Must be the last line of every job. The Compile methods append it after their own
            // RET line.
            return "END\r\n";
        }

        /// <summary>
        /// Builds one comment line and one DOUT line for the first output of grp whose type is cmd.
        /// It returns an empty string, comment included, when no output has that type or the match
        /// has an address index of 0 or less, so callers can append the result without checking.
        /// Example: index 12 with "ON" gives "'CmdGrip = 1" followed by "DOUT OT#(12) ON".
        /// </summary>
        private string FindNwriteO(GripperInterface grp,E_DIO_TYPE cmd, string ON_OFF, string comment)
        {
            string work="";
            bool bEmpty=true;

            // Only the first output with type cmd is used. Later entries of the same type are
            // never written.
            for (int i = 0; i < grp.Outputs.Length;i++)
            {
                if(grp.Outputs[i].type==cmd) 
                {
                    work+="'"+comment+"\r\n";
                    // An index of 0 or less leaves bEmpty set, so the comment line already added
                    // is discarded below.
                    if(grp.Outputs[i].addr.index>0)
                    {
                        work +="DOUT OT#("+grp.Outputs[i].addr.index.ToString()+") "+ON_OFF+"\r\n";
                        bEmpty=false;
                    }
                    break;
                }                    
            }
            if (bEmpty) work = string.Empty;
            return work;
        }

        /// <summary>
        /// Same rules as the overload above, but the comment line is prefixed with tabSpace and the
        /// DOUT line with a tab, for use inside IFTHEN and ELSE blocks.
        /// </summary>
        private string FindNwriteO(string tabSpace,GripperInterface grp, E_DIO_TYPE cmd, string ON_OFF, string comment)
        {
            string work = "";
            bool bEmpty = true;

            for (int i = 0; i < grp.Outputs.Length; i++)
            {
                if (grp.Outputs[i].type == cmd)
                {
                    work += tabSpace + "'" + comment + "\r\n";
                    if (grp.Outputs[i].addr.index > 0)
                    {
                        work += "\t DOUT OT#(" + grp.Outputs[i].addr.index.ToString() + ") " + ON_OFF + "\r\n";
                        bEmpty = false;
                    }
                    break;
                }
            }
            if (bEmpty) work = string.Empty;
            return work;
        }

        #region compile a job functions

        /// <summary>
        /// Compile all possible jobs
        /// </summary>
        /// <returns></returns>
        public int CompileAll()
        {
            // Number of jobs generated per gripper. It must match the slot offsets 0 to 26 used in
            // the loop below; otherwise results overwrite each other or fall outside jRet.
            const int allJobCount = 27;

            // One slot per job and gripper. Slots 0 to 26 hold gripper 1 (iGrp 0) and slots 27 to
            // 53 hold gripper 2 (iGrp 1).
            int[] jRet = new int[allJobCount * 2];

            int index_jRet = 0; // should be max. 54
            bool bAllIsOk;
            string failedJob;

            // init with not compiled
            for (int i = 0; i < 2 * allJobCount; i++)
                jRet[i] = 0;

            // Taken once so that every job written in this run carries the same DATE line.
            // CommonStartCode reads the stored value, not the clock.
            strDateTine = NowDateTimeToString();

            for (int i = 0; i < 2; i++)
            {
                // The call order fixes each job's slot, and the failure message reports slots, not
                // job names. For example, slot 29 is 27 + 2, which is CompileMotorOn for gripper
                // 2.
                jRet[index_jRet] = CompileGrip(i);
                jRet[index_jRet + 1] = CompileRelease(i);

                jRet[index_jRet + 2] = CompileMotorOn(i);
                jRet[index_jRet + 3] = CompileMotorOff(i);

                jRet[index_jRet + 4] = CompileHoming(i);
                jRet[index_jRet + 5] = CompileReset(i);

                jRet[index_jRet + 6] = CompileChangeWorkpiece(i);

                jRet[index_jRet + 7] = CompileIsOpened(i);
                jRet[index_jRet + 8] = CompileIsClosed(i);
                jRet[index_jRet + 9] = CompileIsOnTeachPos(i);
                jRet[index_jRet + 10] = CompileIsOnUndefPos(i);
                jRet[index_jRet + 11] = CompileIsError(i);
                jRet[index_jRet + 12] = CompileIsMotorOn(i);
                jRet[index_jRet + 13] = CompileIsHomingOK(i);


                jRet[index_jRet + 14] = CompileIsWorkPieceChanged(i);

                jRet[index_jRet + 15] = CompileIsHomingSuccessful(i);

                jRet[index_jRet + 16] = CompileErrorWarningOff(i);
                jRet[index_jRet + 17] = CompileErrorWarningOn(i);

                jRet[index_jRet + 18] = CompileIsMatchChangeDone(i);

                jRet[index_jRet + 19] = CompileIsPartDetached(i);
                jRet[index_jRet + 20] = CompileIsPartPresent(i);

                jRet[index_jRet + 21] = CompileIsReady(i);

                jRet[index_jRet + 22] = CompileMatchStartChange(i);

                jRet[index_jRet + 23] = CompileWaitIsOpened(i);
                jRet[index_jRet + 24] = CompileWaitIsClosed(i);
                jRet[index_jRet + 25] = CompileWaitIsOnTeachPos(i);
                jRet[index_jRet + 26] = CompileWaitIsOnUndefPos(i);

                // Moves the base to 27 for the second gripper. After the second pass the value is
                // not read again.
                index_jRet = allJobCount;
            }

            // at fail inform
            bAllIsOk = true;
            failedJob = "Compile all jobs as false: ";
            for (int i = 0; i < allJobCount * 2; i++) // grps * allJobCount
            {
                // Only negative results count as failures. Jobs removed because they do not apply
                // return 0 and pass.
                if (jRet[i] < 0)
                {
                    bAllIsOk = false;
                    // Collects the failed slot numbers. If CompileMotorOff fails for both
                    // grippers, the text ends with "3, 30, " (3 and 27 + 3).
                    failedJob = failedJob + i.ToString() + ", ";
                }
            }

            if (bAllIsOk) return 0;
            // else
            MessageBox.Show(failedJob);
            return -1;
        }

        /// <summary>
        /// Job which sets the Commands for a Grip
        /// Grp == 2: should not occure, cause no open - but will build this subroutine
        /// Grp == 1: if in User-Mode
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is okay, negative value is an error number</returns>
        public int CompileMatchStartChange(int iGrp)
        {
            // For a GRIPPER connection every path below removes this job. It is only built for the
            // first gripper of the other connection type, where it switches off all command and
            // workpiece outputs.
            string jobName = "ZMATCHSTARTCHANGE" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;

            if (_Glob.nGrippers == 1 && iGrp == 1) // Grp2 and total grip only 1
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not  possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName,ArgumentType.none);


            // Vacuum and non-vacuum grippers both end in removal.
            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else // no vacuum thus old gripper present 
                {

                    // in this case there is to do nothing, since after match change a homing will be done
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }


            }
            else
            if (iGrp == 1) // but not in user mode
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
            }

            // setting output for UserMode Grp2
            jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
            jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
            jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
            jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
            jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdMotorOnOff, "OFF", "cmdMotorOnOff = 0");
            jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdWorkpieceBit0, "OFF", "cmdWkpieceBit0=0");
            jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdWorkpieceBit1, "OFF", "cmdWkpieceBit1=0");
            jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdWorkpieceBit2, "OFF", "cmdWkpieceBit2=0");
            jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdWorkpieceBit3, "OFF", "cmdWkpieceBit3=0");


            jobCode += "RET\r\n";
            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which sets the Errorwarning On - acknowledgment
        /// Grp == 2: not possible
        /// Grp == 1: not possible
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is okay, negative value is an error number</returns>
        public int CompileErrorWarningOn(int iGrp)
        {
            // This job sets the reset output ON and leaves it on. ZERRORWARNINGOFF switches it off
            // again. It is built only for a vacuum gripper or for the first gripper of the other
            // connection type.
            string jobName = "ZERRORWARNINGON" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;

            // Also requires the reset output to be defined. Otherwise the job is removed.
            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdReset)) // Grp2 and total grip only 1 
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not  possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "ON", "CmdReset = 1");
                }
                else // with old gripper user in gripper mode
                {
                    // in this case there is to do nothing, since after match change a homing will be done
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors 
                    return 0;
                }
            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors 
                    return 0;
                }

                // write outputs
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "ON", "CmdReset = 1");

                jobCode += "RET\r\n";
                jobCode += CommonEndCode();

                return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which sets the Errorwarning Off - acknowledgment
        /// Grp == 2: not possible
        /// Grp == 1: not possible
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is okay, negative value is an error number</returns>
        public int CompileErrorWarningOff(int iGrp)
        {
            // Counterpart of ZERRORWARNINGON. It is built under the same conditions and writes the
            // reset output OFF.
            string jobName = "ZERRORWARNINGOFF" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdReset)) // Grp2 and total grip only 1 
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not  possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                }
                else // with old gripper user in gripper mode
                {
                    // in this case there is to do nothing, since after match change a homing will be done
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors 
                    return 0;
                }
            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors 
                    return 0;
                }

                // write outputs
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");

                jobCode += "RET\r\n";
                jobCode += CommonEndCode();

                return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which sets the outputs of DIO to grip
        /// Grp == 1: if in User-Mode
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is okay, negative value is an error number</returns>
        public int CompileGrip(int iGrp)
        {
            // The job name carries the 1-based gripper number. iGrp 0 gives ZGRIP1 and the file
            // \DiskOnChip\PP_APP\ZGRIP1.JBI.
            string jobName = "ZGRIP" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;

            // && binds tighter than ||. The job is removed when it is the second gripper of a
            // one-gripper setup, or whenever the grip output is not defined for this gripper.
            if (_Glob.nGrippers == 1 && iGrp==1 || !_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdClose)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                // Every removal path deletes both the local .JBI and the controller job and
                // returns 0. A job left from an earlier configuration disappears, and CompileAll
                // counts the removal as success.
                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not  possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    // Release is switched off before grip is switched on, so the job never sets
                    // both commands on together.
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "ON", "CmdGrip = 1");
                }
                else // with old gripper user in gripper mode
                {
                    // Non-vacuum grippers also clear reset and homing before gripping, so a
                    // pending homing or reset command is dropped by a grip.
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "ON", "CmdGrip = 1");
                }
            }
            else
            if (iGrp == 1)
            { // usermode
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors 
                return 0;
            }
            else
            {
                // The first gripper of the other connection type gets the same sequence as a
                // non-vacuum gripper. The second gripper of that type is removed above.
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "ON", "CmdGrip = 1");
            }

            jobCode += "RET\r\n";
            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which sets the DIO output commands to release
        /// Grp == 1: if in User-Mode
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is okay, negative value is an error number</returns>
        public int CompileRelease(int iGrp)
        {
            string jobName = "ZRELEASE" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
              GripperInterface grp;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdOpen)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not  possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    // Grip is switched off before release is switched on, mirroring CompileGrip.
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "ON", "CmdRelease = 1");
                }
                else // with old gripper user in gripper mode
                {
                    // Clearing reset and homing here also ends a homing command left on by
                    // ZHOMING.
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "ON", "CmdRelease = 1");
                }
            }
            else 
            if (iGrp == 1)
                { // usermode
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors 
                    return 0;
            } else
            {
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "ON", "CmdRelease = 1");
            }

            jobCode += "RET\r\n";
            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which sets the output commands motor on
        /// Grp == 2: not possible
        /// Grp == 1: not possible
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is okay, negative value is an error number</returns>
        public int CompileMotorOn(int iGrp)
        {
            // Built only for a non-vacuum gripper with SCM_Advanced control, or for the first
            // gripper of the other connection type. Every other case removes the job.
            string jobName = "ZMOTORON" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdMotorOnOff)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not  possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else if (grp.ControlScenarios != E_SCENARIOS.SCM_Advanced)
                {
                    // so an old gripper control unit in use.
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else // user is using VG
                {
                    // Grip, release, reset and homing are switched off before the motor output is
                    // switched on.
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdMotorOnOff, "ON", "cmdMotorOnOff = 1");
                }
            }
            else
                if (iGrp == 1)
                { // usermode
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors 
                    return 0;
                }
                else
                {
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdMotorOnOff, "ON", "cmdMotorOnOff = 1");
                }

            jobCode += "RET\r\n";
            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which sets the output commands motor Off
        /// Grp == 2: not possible
        /// Grp == 1: not possible
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is okay, negative value is an error number</returns>
        public int CompileMotorOff(int iGrp)
        {
            // Same conditions as ZMOTORON. All commands, including the motor output, end up OFF.
            string jobName = "ZMOTOROFF" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdMotorOnOff)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not  possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else if (grp.ControlScenarios != E_SCENARIOS.SCM_Advanced)
                {
                    // so an old gripper control unit in use.
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else // user is using VG
                {
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdMotorOnOff, "OFF", "cmdMotorOnOff = 0");
                }
            }
            else
                if (iGrp == 1)
                { // usermode
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors 
                    return 0;
                }
                else
                {
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdMotorOnOff, "OFF", "cmdMotorOnOff = 0");
                }

            jobCode += "RET\r\n";
            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which sets homing command
        /// Grp == 2: if in Advanced-Mode
        /// Grp == 1: not possible
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is okay, negative value is an error number</returns>
        public int CompileHoming(int iGrp)
        {
            // Built only for a non-vacuum gripper with SCM_Advanced control, or for the first
            // gripper of the other connection type.
            string jobName = "ZHOMING" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;

            if (_Glob.nGrippers == 1 && iGrp == 1  || !_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdHoming)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not  possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with vacuum
                }
                else if(grp.ControlScenarios != E_SCENARIOS.SCM_Advanced)
                {
                    // so an old gripper control unit in use.
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else // user is using VG
                {
                    // Grip, release and reset are cleared first. The homing output stays ON after
                    // the job returns; ZGRIP, ZRELEASE, ZRESET and the motor jobs switch it off
                    // again.
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "ON", "CmdHoming = 1");
                    
                }
            }
            else
                if (iGrp == 1)
                { // usermode
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors 
                    return 0;
                }
                else
                {
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "ON", "CmdHoming = 1");
                }

            jobCode += "RET\r\n";
            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which sets the output commands for reset
        /// Grp == 2: Exists (with option not for TCPIP Product)
        /// Grp == 1: not possible
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is okay, negative value is an error number</returns>
        public int CompileReset(int iGrp)
        {
            // The reset output is checked only after the vacuum test, so a vacuum gripper is
            // removed whether or not reset is defined.
            string jobName = "ZRESET" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;

            if (_Glob.nGrippers == 1 && iGrp == 1) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not  possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with vacuum
                }

                if (!_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdReset))
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }

                // run cmd Reset if possible
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "ON", "CmdReset = 1");
                // The reset output is pulsed for 0.10 s and then switched off, so it never stays
                // on after ZRESET returns, unlike ZERRORWARNINGON.
                jobCode += "TIMER T=0.10\r\n";
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
            }
            else
                if (iGrp == 1)
                { // usermode
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors 
                    return 0;
                }
                else
                {
                    // The first gripper of the other connection type follows the same rule: no
                    // reset output, no job.
                    if (!_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdReset))
                    {
                        if (File.Exists(filename))
                            File.Delete(filename);

                        DeleteJob(jobName); // result is not important bcs default = horrible errors
                        return 0;
                    }

                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "ON", "CmdReset = 1");
                    jobCode += "TIMER T=0.10\r\n";
                    jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                }

            jobCode += "RET\r\n";
            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which sets the output commands for cmd Workpice
        /// Grp == 2: Exists (with option not for TCPIP Product)
        /// Grp == 1: if there is a second Grp
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is okay, negative value is an error number</returns>
        public int CompileChangeWorkpiece(int iGrp)
        {
            string jobName = "ZCHANGEWP" + (iGrp + 1).ToString();
            GripperInterface grp = _Glob.GetGripper(iGrp);
            string filename = sPpAppDirName + jobName + ".JBI";
            string jobCode;

            if (_Glob.nGrippers == 1 && iGrp==1) // Grp2 and total grip only 1
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            // Workpiece selection is only generated for a single-gripper setup. With two grippers
            // the job is removed for both indexes.
            if (_Glob.nGrippers == 2)
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // with two grippers not possible and nothing to do
            }

            // The job is removed only when none of the four bit outputs is defined. If at least
            // one is defined, the job is built and undefined bits are simply left out. For
            // example, with only bits 0 and 1 defined the job can select workpieces 0 to 3.
            if (!_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdWorkpieceBit0)
                && !_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdWorkpieceBit1)
                && !_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdWorkpieceBit2)
                && !_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdWorkpieceBit3)
                )
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // no workpiece output is defined
            }

            try
            {
                // ArgumentType.wp makes the header declare a byte argument, which GETARG below
                // reads into the byte variable LB000. The header type and the GETARG target have
                // to stay in step.
                jobCode = CommonStartCode(jobName, ArgumentType.wp);

                jobCode += "'Receiving Job Number\r\n";
                // The workpiece number arrives as the first job argument and is kept in LB000. The
                // bit blocks below only read LB000 and reuse LB001 as scratch for each mask.
                jobCode += "GETARG LB000 IARG#(1)\r\n";

                // reset all other commands
                jobCode += "'Reset other Commands\r\n";
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdOpen, "OFF", "CmdRelease = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdHoming, "OFF", "CmdHoming = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdClose, "OFF", "CmdGrip = 0");
                jobCode += FindNwriteO(grp, E_DIO_TYPE.cmdReset, "OFF", "CmdReset = 0");
                
                // Every defined workpiece output is written OFF first. The per-bit blocks after
                // this then write each defined bit again from the argument.
                jobCode += "'reset all Bits of WP\r\n";
                jobCode += FindNwriteO(tabSpace,grp, E_DIO_TYPE.cmdWorkpieceBit0, "OFF", "cmdWkpieceBit0=0");
                jobCode += FindNwriteO(tabSpace,grp, E_DIO_TYPE.cmdWorkpieceBit1, "OFF", "cmdWkpieceBit1=0");
                jobCode += FindNwriteO(tabSpace,grp, E_DIO_TYPE.cmdWorkpieceBit2, "OFF", "cmdWkpieceBit2=0");
                jobCode += FindNwriteO(tabSpace,grp, E_DIO_TYPE.cmdWorkpieceBit3, "OFF", "cmdWkpieceBit3=0");

                // Bit 0
                if (_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdWorkpieceBit0))
                {
                    jobCode += "'Bit 0\r\n";
                    // Isolates bit 0 of the workpiece number. LB001 is loaded with the mask 1 and
                    // ANDed with LB000, so LB001 is 0 exactly when that bit is clear. For
                    // workpiece 6 (binary 0110), 6 AND 1 = 0, so the bit 0 output is switched OFF.
                    jobCode += "SET LB001 1\r\n";
                    jobCode += "AND LB001 LB000\r\n";
                    jobCode += "IFTHEN LB001=0\r\n";
                    jobCode += FindNwriteO(tabSpace,grp, E_DIO_TYPE.cmdWorkpieceBit0, "OFF", "cmdWkpieceBit0=0");
                    jobCode += "ELSE\r\n";
                    jobCode += FindNwriteO(tabSpace,grp, E_DIO_TYPE.cmdWorkpieceBit0, "ON", "cmdWkpieceBit0=1");
                    jobCode += "ENDIF\r\n";
                }

                // Bit 1
                if (_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdWorkpieceBit1))
                {
                    jobCode += "'Bit 1\r\n";
                    // Same test with mask 2. For workpiece 6, 6 AND 2 = 2, which is not 0, so the
                    // ELSE branch switches the bit 1 output ON.
                    jobCode += "SET LB001 2\r\n";
                    jobCode += "AND LB001 LB000\r\n";
                    jobCode += "IFTHEN LB001=0\r\n";
                    jobCode += FindNwriteO(tabSpace,grp, E_DIO_TYPE.cmdWorkpieceBit1, "OFF", "cmdWkpieceBit1=0");
                    jobCode += "ELSE\r\n";
                    jobCode += FindNwriteO(tabSpace,grp, E_DIO_TYPE.cmdWorkpieceBit1, "ON", "cmdWkpieceBit1=1");
                    jobCode += "ENDIF\r\n";
                }

                // Bit 2
                if (_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdWorkpieceBit2))
                {
                    jobCode += "'Bit 2\r\n";
                    // Same test with mask 4. For workpiece 6, 6 AND 4 = 4, so the bit 2 output is
                    // switched ON.
                    jobCode += "SET LB001 4\r\n";
                    jobCode += "AND LB001 LB000\r\n";
                    jobCode += "IFTHEN LB001=0\r\n";
                    jobCode += FindNwriteO(tabSpace,grp, E_DIO_TYPE.cmdWorkpieceBit2, "OFF", "cmdWkpieceBit2=0");
                    jobCode += "ELSE\r\n";
                    jobCode += FindNwriteO(tabSpace,grp, E_DIO_TYPE.cmdWorkpieceBit2, "ON", "cmdWkpieceBit2=1");
                    jobCode += "ENDIF\r\n";
                }

                // Bit 3
                if (_Glob.IsDefOutput(iGrp, E_DIO_TYPE.cmdWorkpieceBit3))
                {
                    jobCode += "'Bit 3\r\n";
                    // Same test with mask 8. For workpiece 6, 6 AND 8 = 0, so the bit 3 output
                    // stays OFF. No branch tests bits above 3, so argument values above 15 only
                    // act through their low four bits.
                    jobCode += "SET LB001 8\r\n";
                    jobCode += "AND LB001 LB000\r\n";
                    jobCode += "IFTHEN LB001=0\r\n";
                    jobCode += FindNwriteO(tabSpace, grp, E_DIO_TYPE.cmdWorkpieceBit3, "OFF", "cmdWkpieceBit3=0");
                    jobCode += "ELSE\r\n";
                    jobCode += FindNwriteO(tabSpace, grp, E_DIO_TYPE.cmdWorkpieceBit3, "ON", "cmdWkpieceBit3=1");
                    jobCode += "ENDIF\r\n";
                }

                jobCode += "RET\r\n";
                jobCode += CommonEndCode();

                return SaveCodeToJob(jobName, jobCode);
            }
            catch
            {
                // An exception while building the text returns -1 without a message. Errors while
                // writing or loading are caught and shown inside SaveCodeToJob.
                return -1;
            }
        }

        /// <summary>
        /// Returns the condition "IN#(n)=ON" for the first input of the given type, with the line
        /// ending included so callers can place it straight after IFTHEN or WAIT. It does not check
        /// the address index. It returns an empty string when no input has that type, so the
        /// Compile methods that test one input check IsDefInput for it first.
        /// </summary>
        private string FindNwriteI(GripperInterface grp, E_DIO_TYPE cmd, string ON_OFF)
        {
            string work = "";

            for (int i = 0; i < grp.Inputs.Length; i++)
            {
                if (grp.Inputs[i].type == cmd)
                {
                    // Example: an input with index 5 and "ON" gives "IN#(5)=ON" plus CRLF.
                    work += "IN#(" + grp.Inputs[i].addr.index.ToString() + ")=" + ON_OFF + "\r\n";
                    break;
                }
            }

            return work;
        }

        /// <summary>
        /// Returns 0 on succsess
        /// else a negative number with an error
        /// </summary>
        /// <param name="jobName">name of the job</param>
        /// <param name="code">job code</param>
        /// <returns></returns>
        private int SaveCodeToJob(string jobName, string code)
        {
            try
            {
                // An empty text never reaches the controller. It is reported and counted as a
                // failure.
                if(string.IsNullOrEmpty(code))
                {
                    MessageBox.Show("SaveCodeToJob jobCode is empty");
                    return -1;
                }
                // This is the same path the Compile methods check and delete when a job does not
                // apply.
                string filename = sPpAppDirName + jobName + ".JBI";

                StreamWriter sw = new StreamWriter(filename);
                sw.Write(code);
                sw.Close();

                // Set before loading, so the text of the most recent job can be shown if the load
                // fails. It stays set after success as well.
                jobTextOnError = "Job text:\r\n" + code;

                // The file must be fully written and closed before SaveJob, which loads it by name
                // from the same folder.
                int ret = SaveJob(jobName);

                // The local copy is only needed for the load. In simulation it is kept on disk.
                if(!_Glob.bSIMULATE)
                    File.Delete(filename);

                // Returns the value from the controller load. CompileAll treats 0 as success and
                // negative values as failure.
                return ret;
            }
            catch (Exception ex)
            {
                // Any file or load exception is shown with the "SCTJ:" prefix and returned as -1.
                MessageBox.Show("SCTJ: "+ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Compile an if test if a bit is on
        /// dioType must be one of E_DIO_TYPE.stat
        /// </summary>
        /// <param name="grp">active gripper</param>
        /// <param name="dioType">must be one of E_DIO_TYPE.stat</param>
        /// <returns></returns>
        private string CompileIfBitJob(string comment, GripperInterface grp, E_DIO_TYPE dioType)
        {
            string jobCode = string.Empty;

            jobCode = comment;
            jobCode += "\r\nIFTHEN " + FindNwriteI(grp, dioType, "ON");
            // Command is set
            jobCode += "\tSET LB001 1\r\nELSE\r\n\tSET LB001 0\r\nENDIF\r\nRET LB001\r\n";

            return jobCode;
        }

        private string CompileIfBitJobWithArgument(string comment, GripperInterface grp, E_DIO_TYPE dioType)
        {
            // Writes the result into the caller's B variable instead of returning it. The index
            // arrives as the first argument in LI000, and B[LI000] is set to 1 when the input is
            // ON, otherwise 0. Jobs using this must be headed with ArgumentType.inttype so the
            // argument is declared as an integer. Example: called with 20 while the input is on,
            // B[20] becomes 1.
            string jobCode = String.Empty;

            jobCode = comment;
            jobCode +="\r\n'Get index of B[]";
            jobCode += "\r\n'to return value";
            jobCode += "\r\nGETARG LI000 IARG#(1)";
            jobCode +="\r\nIFTHEN " + FindNwriteI(grp, dioType, "ON");
            // Command is set
            jobCode += "\tSET B[LI000] 1\r\nELSE\r\n\tSET B[LI000] 0\r\nENDIF\r\n";

            return jobCode;
        }

        private string CompileWaitBitJob(string comment, GripperInterface grp, E_DIO_TYPE dioType)
        {
            // Emits WAIT on the input being ON. The generated job blocks until that input turns
            // on, and the line itself sets no time limit. It takes no argument, so the wait jobs
            // use ArgumentType.none.
            string jobCode = string.Empty;

            jobCode = comment;
            jobCode += "\r\nWAIT " + FindNwriteI(grp, dioType, "ON");

            return jobCode;
        }

        /// <summary>
        /// Job which returns the activation of the Undefined pos Bit from the DIO Interface
        /// Grp == 2: If in Advanced-Mode is available, but not for TCPIP Prod
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is grp is ready, 1 if its not ready, negative value is an error number</returns>
        public int CompileIsReady(int iGrp)
        {
            // The caller passes the index of a B variable. The job sets it to 1 when the
            // undefined-position input is on and to 0 otherwise. It is built only for a vacuum
            // gripper or the first gripper of the other connection type.
            string jobName = "ZISREADY" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statUndefinedPos)) // Grp2 and total grip only 1
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " is Ready";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statUndefinedPos); // is available and in AUTO mode, status is set to 0
                }
                else
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }

            }
            else
            if (iGrp == 1) // but not in user mode
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
            }
            else
            {
                comment = "'If Grp " + (iGrp + 1).ToString() + " is Ready";
                jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statUndefinedPos);
            }

            jobCode += "RET\r\n";
            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);
        }

        /// <summary>
        /// Job which returns the activation of the ispresent Bit from the DIO Interface
        /// Grp == 2: not ever available
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is on, 1 if its is off, negative value is an error number</returns>
        public int CompileIsPartPresent(int iGrp)
        {
            // Fills the caller's B variable from the gripped-status input. It is built only for a
            // vacuum gripper or the first gripper of the other connection type.
            string jobName = "ZISPARTPRESENT" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statIsGripped)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " part present";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statIsGripped);
                }
                else // old gripper
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }

            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " part present";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statIsGripped);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);
        }

        /// <summary>
        /// Job which returns the activation of the ispresent Bit from the DIO Interface
        /// Grp == 2: not ever available
        /// Grp == 1 and Non IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is on, 1 if its is off, negative value is an error number</returns>
        public int CompileIsPartDetached(int iGrp)
        {
            // Fills the caller's B variable from the opened-status input, under the same
            // conditions as ZISPARTPRESENT.
            string jobName = "ZISPARTDETACHED" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statIsOpened)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " part detached";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statIsOpened);
                }
                else // old gripper
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }

            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " part detached";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statIsOpened);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);
        }

        /// <summary>
        /// Job which returns with TRUE
        /// if grp is not Grp 2 and not in customer mode
        /// if Grp 2, then determines from intputs of DIO if Match change is done (MC Events Cmd)
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is done, 1 if its not done, negative value is an error number</returns>
        public int CompileIsMatchChangeDone(int iGrp)
        {
            // Takes no argument and hands its result back through RET LB001. Every GRIPPER path
            // removes the job, so it is only built for the first gripper of the other connection
            // type.
            string jobName = "ZISMATCHCHANGEDONE" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;

            if (_Glob.nGrippers == 1 && iGrp == 1) // Grp2 and total grip only 1
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }

            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    // LB001 starts at 0 and becomes 1 if any of the gripped, closed, opened or
                    // undefined-position inputs is on. Only opened on gives 1; none on gives 0.
                    jobCode += "SET LB001 0\r\n";

                    jobCode += "IFTHEN " + FindNwriteI(grp, E_DIO_TYPE.statIsGripped, "ON");
                    jobCode += "\tSET LB001 1\r\nENDIF\r\n";
                    jobCode += "IFTHEN " + FindNwriteI(grp, E_DIO_TYPE.statIsClosed, "ON");
                    jobCode += "\tSET LB001 1\r\nENDIF\r\n";
                    jobCode += "IFTHEN " + FindNwriteI(grp, E_DIO_TYPE.statIsOpened, "ON");
                    jobCode += "\tSET LB001 1\r\nENDIF\r\n";
                    jobCode += "IFTHEN " + FindNwriteI(grp, E_DIO_TYPE.statUndefinedPos, "ON");
                    jobCode += "\tSET LB001 1\r\nENDIF\r\nRET LB001\r\n";
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);
        }

        /// <summary>
        /// Job which returns the activation of the opened Bit from the DIO Interface
        /// Grp == 2: not available when opened, but not for TCPIP
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is not opened, 1 if its opened, negative value is an error number</returns>
        public int CompileIsOpened(int iGrp)
        {
            // Fills the caller's B variable from the opened-status input. It is built for
            // non-vacuum grippers and for the first gripper of the other connection type.
            string jobName = "ZISOPENED" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statIsOpened)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with vacuum
                }

                comment = "'If Grp " + (iGrp + 1).ToString() + " is open";
                jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statIsOpened);

            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " is open";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statIsOpened);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which returns the activation of the closed Bit from the DIO Interface
        /// Grp == 2: not available when closing, but not for IPCOM
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is not closed, 1 if its closed, negative value is an error number</returns>
        public int CompileIsClosed(int iGrp)
        {
            // Same conditions as ZISOPENED, using the closed-status input.
            string jobName = "ZISCLOSED" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statIsClosed)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with vacuum
                }

                comment = "'If Grp " + (iGrp + 1).ToString() + " is closed";
                jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statIsClosed);

            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " is closed";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statIsClosed);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which returns the activation of the STAT is Gripped Bit from the DIO Interface
        /// ! Its not teach pos equal to is gripped via PROFINET, bcs just unspecific information!
        /// Grp == 2: not available when gripping, but not for IPCOM
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is not on teach pos, 1 if its on teach pos, negative value is an error number</returns>
        public int CompileIsOnTeachPos(int iGrp)
        {
            // Uses the gripped-status input, not a dedicated position input. It is built for
            // non-vacuum grippers and for the first gripper of the other connection type.
            string jobName = "ZISONTEACHPOS" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statIsGripped)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }

                comment = "'If Grp " + (iGrp + 1).ToString() + " is gripped";
                jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statIsGripped);


            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " is gripped";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statIsGripped);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which returns the activation of the Undefined Bit from the DIO Interface
        /// Grp == 2: not available when opened, but not for IPCOM
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is not defined, 1 if its defined, negative value is an error number</returns>
        public int CompileIsOnUndefPos(int iGrp)
        {
            // Same conditions as ZISOPENED, using the undefined-position input.
            string jobName = "ZISONUNDEFPOS" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statUndefinedPos)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }

                comment = "'If Grp " + (iGrp + 1).ToString() + " is on undef pos";
                jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statUndefinedPos);
            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " is on undef pos";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statUndefinedPos);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which returns the activation of the Stat Is Error Bit from the DIO Interface
        /// Grp == 2 and in Advanced Mode:  
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is on, 1 if its off, negative value is an error number</returns>
        public int CompileIsError(int iGrp)
        {
            // Built for vacuum and non-vacuum grippers alike, and for the first gripper of the
            // other connection type. The B variable gets 1 when the error input is on.
            string jobName = "ZISERROR" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statError)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " is in error";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statError);
                }
                else // VG 01
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " is in error";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statError);
                }

            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " is in error";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statError);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Is Homing Successful - not with vacuum or user mode
        /// </summary>
        /// <param name="iGrp"></param>
        /// <returns></returns>
        public int CompileIsHomingSuccessful(int iGrp)
        {
            // Keyed on the error input because the result is read from it. It is built only for a
            // non-vacuum gripper with SCM_Advanced control, or the first gripper of the other
            // connection type.
            string jobName = "ZISHOMINGSUCCESS" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statError)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with vacuum
                }

                // Advanced Mode
                if (grp.ControlScenarios != E_SCENARIOS.SCM_Advanced)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with old gripper
                }

                // The job always takes at least 3 s, because the timer runs before the error input
                // is read. The B variable receives 1 when the error input is on after that time.
                jobCode += "'Wait 3s after start homing \r\n";
                jobCode += "TIMER T=3.00\r\n";
                comment = "'If Grp " + (iGrp + 1).ToString() + " is in error";
                jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statError);


            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else 
                {
                    jobCode += "'Wait 3s after start homing \r\n";
                    jobCode += "TIMER T=3.00\r\n";
                    comment = "'If Grp " + (iGrp + 1).ToString() + " is in error";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statError);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which returns the activation of the motor on Bit from the DIO Interface
        /// Grp == 2 and in Advanced Mode:  
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is on, 1 if its off, negative value is an error number</returns>
        public int CompileIsMotorOn(int iGrp)
        {
            // Built only for a non-vacuum gripper with SCM_Advanced control, or the first gripper
            // of the other connection type. The B variable mirrors the motor-on input.
            string jobName = "ZISMOTORON" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statMotorOn)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with vacuum
                }

                // Advanced Mode
                if (grp.ControlScenarios != E_SCENARIOS.SCM_Advanced)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with old gripper
                }

                comment = "'If Grp " + (iGrp + 1).ToString() + " motor is on";
                jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statMotorOn);


            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " motor is on";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statMotorOn);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which returns the activation of the motor Homing OK Bit from the DIO Interface
        /// Grp == 2 and in Advanced Mode 
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is on, 1 if its off, negative value is an error number</returns>
        public int CompileIsHomingOK(int iGrp)
        {
            // Same conditions as ZISMOTORON, using the homing-OK input.
            string jobName = "ZISHOMINGOK" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statHomingOK)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.inttype);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with vacuum
                }

                // Advanced Mode
                if (grp.ControlScenarios != E_SCENARIOS.SCM_Advanced)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with old gripper
                }

                comment = "'If Grp " + (iGrp + 1).ToString() + " homing OK";
                jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statHomingOK);


            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " homing OK";
                    jobCode += CompileIfBitJobWithArgument(comment, grp, E_DIO_TYPE.statHomingOK);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);


        }

        /// <summary>
        /// Job which returns with TRUE
        /// if IPCOM and one active grip
        /// or if Grp 2 and wp status equal with query wp number
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 if wp number is equal, 1 if not equal and negative a error code</returns>
        public int CompileIsWorkPieceChanged(int iGrp)
        {
            string jobName = "ZISWPCHANGED" + (iGrp + 1).ToString();
            GripperInterface grp = _Glob.GetGripper(iGrp);
            string filename = sPpAppDirName + jobName + ".JBI";
            string jobCode;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1) // Grp 2 and total grip only 1
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            // special cases
            if (_Glob.nGrippers == 2)
            {
                // Like workpiece selection, this query is only built for a single gripper. With
                // two grippers both jobs are removed.
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible with two grippers
            }

            // The job is removed only when none of the four status inputs is defined. An undefined
            // bit contributes nothing to LB001.
            if (!_Glob.IsDefInput(iGrp, E_DIO_TYPE.statActWorkpieceBit0)
                && !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statActWorkpieceBit1)
                && !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statActWorkpieceBit2)
                && !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statActWorkpieceBit3))
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // no workpiece input is defined
            }

            try
            {
                jobCode = CommonStartCode(jobName, ArgumentType.wp);
                jobCode += "'Receiving Job Number\r\n";
                // The queried workpiece number is read into LB000 and compared at the end with the
                // number assembled in LB001 from the status inputs.
                jobCode += "GETARG LB000 IARG#(1)\r\n";

                // bit 0
                if (_Glob.IsDefInput(iGrp, E_DIO_TYPE.statActWorkpieceBit0))
                {
                    comment = "'If Grp " + (iGrp + 1).ToString() + " wkpiece bit0 = 1";
                    jobCode += "'If Grp " + (iGrp + 1).ToString() + " wkpiece bit0 = 1\r\n";
                    jobCode += "IFTHEN " + FindNwriteI(grp, E_DIO_TYPE.statActWorkpieceBit0, "ON");
                    // Bit 0 starts LB001 fresh, at 1 when the input is on and 0 otherwise. The bit
                    // 1 to 3 blocks only OR their weight onto it.
                    jobCode += "\t SET LB001 1\r\n ELSE\r\n\t SET LB001 0\r\nENDIF\r\n";
                }

                //bit 1
                if (_Glob.IsDefInput(iGrp, E_DIO_TYPE.statActWorkpieceBit1))
                {
                    jobCode += "'If Grp " + (iGrp + 1).ToString() + " wkpiece bit1 = 1\r\n";
                    jobCode += "IFTHEN " + FindNwriteI(grp, E_DIO_TYPE.statActWorkpieceBit1, "ON");
                    // Adds weight 2 when the bit 1 status input is on. For example, inputs bit 0
                    // and bit 1 on give LB001 = 1 OR 2 = 3.
                    jobCode += "\t OR LB001 2\r\n ENDIF\r\n";
                }

                // bit 2
                if (_Glob.IsDefInput(iGrp, E_DIO_TYPE.statActWorkpieceBit2))
                {
                    jobCode += "'If Grp " + (iGrp + 1).ToString() + " wkpiece bit2 = 1\r\n";
                    jobCode += "IFTHEN " + FindNwriteI(grp, E_DIO_TYPE.statActWorkpieceBit2, "ON");
                    // Adds weight 4 when the bit 2 status input is on.
                    jobCode += "\t OR LB001 4\r\n ENDIF\r\n";
                }

                // bit 3
                if (_Glob.IsDefInput(iGrp, E_DIO_TYPE.statActWorkpieceBit3))
                {
                    jobCode += "'If Grp " + (iGrp + 1).ToString() + " wkpiece bit3 = 1\r\n";
                    jobCode += "IFTHEN " + FindNwriteI(grp, E_DIO_TYPE.statActWorkpieceBit3, "ON");
                    // Adds weight 8 when the bit 3 status input is on. With all four inputs on,
                    // LB001 = 15.
                    jobCode += "\t OR LB001 8\r\n ENDIF\r\n";
                }


                // LB002 is 1 when the status read from the inputs equals the queried number,
                // otherwise 0, and is handed back through RET. Example: inputs bit 0 and bit 2 on
                // give LB001 = 5, so a query for 5 returns 1 and a query for 4 returns 0.
                jobCode += "IFTHEN LB000=LB001\r\n";
                jobCode += "\t SET LB002 1\r\n ELSE\r\n \t SET LB002 0\r\n ENDIF\r\n RET LB002\r\n";

                jobCode += CommonEndCode();

                return SaveCodeToJob(jobName, jobCode);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Job which Waits until the opened Bit from the DIO Interface is set
        /// Grp == 2: not available when opened, but not for TCPIP
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 if it returned, negative value is an error number</returns>
        public int CompileWaitIsOpened(int iGrp)
        {
            // The generated job waits until the opened-status input is on. It is built for
            // non-vacuum grippers and for the first gripper of the other connection type.
            string jobName = "ZWAITISOPENED" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statIsOpened)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with vacuum
                }

                comment = "'Wait state Grp " + (iGrp + 1).ToString() + " is open";
                jobCode += CompileWaitBitJob(comment, grp, E_DIO_TYPE.statIsOpened);

            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'Wait state Grp " + (iGrp + 1).ToString() + " is open";
                    jobCode += CompileWaitBitJob(comment, grp, E_DIO_TYPE.statIsOpened);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);
        }

        /// <summary>
        /// Job which Waits until the closed Bit from the DIO Interface is set
        /// Grp == 2: not available when closing, but not for IPCOM
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 if it returned, negative value is an error number</returns>
        public int CompileWaitIsClosed(int iGrp)
        {
            // Same as ZWAITISOPENED, using the closed-status input.
            string jobName = "ZWAITISCLOSED" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statIsClosed)) // Grp2 and total grip only 1 or not defined 
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                    // not possible with vacuum
                }

                comment = "'Wait state Grp " + (iGrp + 1).ToString() + " is closed";
                jobCode += CompileWaitBitJob(comment, grp, E_DIO_TYPE.statIsClosed);

            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'Wait state Grp " + (iGrp + 1).ToString() + " is closed";
                    jobCode += CompileWaitBitJob(comment, grp, E_DIO_TYPE.statIsClosed);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);
        }

        /// <summary>
        /// Job which Waits until the is Gripped Bit from the DIO Interface is set
        /// Attention: It's just not on TeachPos, so unspecific
        /// Grp == 2: not available when gripping, but not for IPCOM
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 if it returned, negative value is an error number</returns>
        public int CompileWaitIsOnTeachPos(int iGrp)
        {
            // Waits on the gripped-status input, under the same conditions as ZWAITISOPENED.
            string jobName = "ZWAITISONTEACHPOS" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statIsGripped)) // Grp2 and total grip only 1 or not defined
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }

                comment = "'Wait state Grp " + (iGrp + 1).ToString() + " is gripped";
                jobCode += CompileWaitBitJob(comment, grp, E_DIO_TYPE.statIsGripped);


            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'Wait state Grp" + (iGrp + 1).ToString() + " is gripped";
                    jobCode += CompileWaitBitJob(comment, grp, E_DIO_TYPE.statIsGripped);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);
        }

        /// <summary>
        /// Job which returns the activation of the Undefined Bit from the DIO Interface
        /// Grp == 2: not available when opened, but not for IPCOM
        /// Grp == 1 and !=IPCOM: not available
        /// </summary>
        /// <param name="iGrp">Grip index number starting with 0</param>
        /// <returns>0 is not defined, 1 if its defined, negative value is an error number</returns>
        public int CompileWaitIsOnUndefPos(int iGrp)
        {
            // Waits on the undefined-position input. It takes no argument and returns no value,
            // whatever the summary above says about the result.
            string jobName = "ZWAITISONUNDEFPOS" + (iGrp + 1).ToString();
            string jobCode;
            string filename = sPpAppDirName + jobName + ".JBI";
            GripperInterface grp;
            string comment;

            if (_Glob.nGrippers == 1 && iGrp == 1 || !_Glob.IsDefInput(iGrp, E_DIO_TYPE.statUndefinedPos)) // Grp2 and total grip only 1 or not defined 
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                DeleteJob(jobName); // result is not important bcs default = horrible errors
                return 0;
                // not possible and nothing to do
            }

            grp = _Glob.GetGripper(iGrp);
            jobCode = CommonStartCode(jobName, ArgumentType.none);


            if (grp.connType == E_CONNTYPE.GRIPPER)
            {
                if (grp.grpType == E_GRPTYPE.VACUUM)
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }

                comment = "'Wait state Grp " + (iGrp + 1).ToString() + " is on undef pos";
                jobCode += CompileWaitBitJob(comment, grp, E_DIO_TYPE.statUndefinedPos);
            }
            else
                if (iGrp == 1) // but not in user mode
                {
                    if (File.Exists(filename))
                        File.Delete(filename);

                    DeleteJob(jobName); // result is not important bcs default = horrible errors
                    return 0;
                }
                else
                {
                    comment = "'Wait state Grp " + (iGrp + 1).ToString() + " is on undef pos";
                    jobCode += CompileWaitBitJob(comment, grp, E_DIO_TYPE.statUndefinedPos);
                }

            jobCode += CommonEndCode();

            return SaveCodeToJob(jobName, jobCode);
        }

        #endregion
    }
}
