/*
 * Starts the admin UI: it exits at once unless GarnerexCommunication reports local teach mode,
 * then reads the /L and /H arguments, loads the XML settings and picks the first form to run. With
 * a saved setup and one gripper it opens that gripper's manual form directly. With a saved setup
 * and more grippers it opens MainForm, and without a saved setup it opens ConnType. The chosen
 * form is stored in StartForm, handed with the parsed handle to PP_Interface.Exemplar, and run as
 * the message loop's main form. Its close-request event is wired to OnCloseApplicationRequired,
 * which closes StartForm and ends the application.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SOLTEREL;
using NorbeVel.PP;
using SOLTEREL.Utilitys;
using SOLTEREL.Enums;

namespace MotoGSIAdminUI
{
    public static class Program
    {
        public static PP_Interface api;
        /// <summary>
        /// Form passed to Application.Run; it is assigned before its event is registered, so
        /// OnCloseApplicationRequired can always close it.
        /// </summary>
        private static Form StartForm;

        /// <summary>
        ///     Parses the command line.
        /// </summary>
        /// <param name="cmdLine">Command line parameters.</param>
        /// <param name="langCode">Outputs the LangCode. <see cref="int.MaxValue"/> if no language code is submitted.</param>
        /// <param name="handle">Outputs a pointer. <see cref="IntPtr.Zero"/> if no handle is submitted.</param>
        /// <exception cref="System.ArgumentNullException">cmdLine == null</exception>
        public static void ParseCmdLine(string[] cmdLine, out int langCode, out IntPtr handle)
        {
            // check if argument list is not empty
            if (cmdLine == null)
                throw new ArgumentNullException("Command line to parse is empty!");

            // Defaults returned when an option is absent; a later matching argument overwrites an
            // earlier one, so for "/L1 /L2" langCode ends as 2.
            langCode = int.MaxValue;
            handle = IntPtr.Zero;

            // Parsing stops at the first argument that begins with neither /L nor /H; for {"/L7",
            // "x", "/H5"} langCode is 7 and handle stays IntPtr.Zero.
            for (int i = 0; i < cmdLine.Length; i++)
            {
                // parse passed arguments
                if (cmdLine[i].StartsWith("/L"))
                {
                    // Strips the two-character prefix, so "/L1033" yields 1033; int.Parse throws
                    // FormatException for "/L" alone or for non-digit text.
                    string langCodeStr = cmdLine[i].Remove(0, 2);
                    langCode = int.Parse(langCodeStr);
                }
                else if (cmdLine[i].StartsWith("/H"))
                {
                    string langCodeStr = cmdLine[i].Remove(0, 2);
                    // The handle is read as a decimal 32-bit value, e.g. "/H4660" gives a pointer
                    // of 4660; values outside the int range make int.Parse throw
                    // OverflowException.
                    handle = new IntPtr(int.Parse(langCodeStr));
                }
                else
                    return;
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main(string[] args)
        {
            #region Init
            Glob Global = Glob.getInstance();
            int langCode;
            IntPtr handle;
            PP_Interface api;
            #endregion

            #region Check Setup
            // No form exists yet when the check fails, so returning here ends the process before
            // any message loop starts.
            bool verified = GarnerexCommunication.GarnerexInLocalTeachMode();
            if (!verified)
            {
                Application.Exit();
                return;
            }
            #endregion

            #region Start Command-Line
            // Parsed only after the teach-mode check; a bad /L or /H value throws here, before any
            // form is created.
            ParseCmdLine(args, out langCode, out handle);
            #endregion

            #region Import-XML

            XMLSettingsUtility settings = new XMLSettingsUtility();

            bool result = settings.LoadXMLSettings();
            if (result)
            {
                Global.bSavedSetupFound = true;

                // if the gnumber is 1, then goto the gripper form
                if (Global.nGrippers == 1)
                {
                    // Index 0 selects the only gripper; GetCurrentGripper reads through curGrpNo,
                    // so this must be set first.
                    Global.curGrpNo = 0;

                    GripperInterface gripper = Global.GetCurrentGripper();

                    // connType MATCH is tested before grpType, so a MATCH-connected gripper gets
                    // ManualMatch whatever its grpType; only other connections are split into jaws
                    // and vacuum forms.
                    if (gripper.connType == E_CONNTYPE.MATCH)
                    {
                        ManualMatch grpform = new ManualMatch(true);

                        StartForm = grpform;

                        // Register for event.
                        grpform.onCloseApplicationRequired += new ManualMatch.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                        // Exemplar receives the form before Application.Run shows it, together
                        // with the handle from /H (IntPtr.Zero when absent).
                        api = PP_Interface.Exemplar((Form)grpform, handle);
                        Application.Run(grpform);
                    }
                    else if (gripper.grpType == E_GRPTYPE.JAWS)
                    {
                        ManualGripperControl grpform = new ManualGripperControl(true);

                        StartForm = grpform;

                        // Register for event.
                        grpform.onCloseApplicationRequired += new ManualGripperControl.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                        api = PP_Interface.Exemplar((Form)grpform, handle);
                        Application.Run(grpform);
                    }
                    else
                    {
                       
                        ManualVacuum grpform = new ManualVacuum(true);

                        StartForm = grpform;

                        // Register for event.
                        grpform.onCloseApplicationRequired += new ManualVacuum.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                        api = PP_Interface.Exemplar((Form)grpform, handle);
                        Application.Run(grpform);
                    }
                }
                else
                {
                    // More than one gripper: MainForm lets the user pick one and sets curGrpNo
                    // itself.
                    MainForm mainform = new MainForm();

                    // Register for event.
                    mainform.onCloseApplicationRequired += new MainForm.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                    StartForm = mainform;
                    api = PP_Interface.Exemplar((Form)mainform, handle);
                    Application.Run(mainform);
                }
            }
            else
            {
                Global.bSavedSetupFound = false;


                ConnType connform = new ConnType();

                StartForm = connform;

                // Register for event.
                connform.onCloseApplicationRequired += new ConnType.CloseApplicationRequiredEvent(OnCloseApplicationRequired);

                api = PP_Interface.Exemplar((Form)connform, handle);

                // curGrpNo is reset to 0 on the setup path, after Exemplar and before the form
                // runs.
                Global.curGrpNo = 0;
                Application.Run(connform);
            }

            #endregion
        }

        // Process event: close application.
        private static void OnCloseApplicationRequired()
        {
            // StartForm is closed first, then Application.Exit closes any other open forms and
            // ends the message loop.
            StartForm.Close();
            Application.Exit();
        }
    }
}
