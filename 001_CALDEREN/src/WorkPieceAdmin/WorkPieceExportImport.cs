/*
 * Exports the workpiece records of the connected IO-Link device to a timestamped XML file and
 * writes them back from such a file. It picks one of two record layouts by the virtual function
 * block device ID: 655361 uses fixed index ranges, and 655362 or 655363 use the DT_RecordWorkpiece
 * records. Each public entry point starts a worker on threadExportImport and joins it at once, so
 * the caller blocks until the work ends and the field is non-null only during a call. Export
 * builds an XDocument of MasterDescription plus per-port groups filled by ISDU reads; import loads
 * the XML, selects the elements of its layout and writes them with ISDU writes. Progress goes out
 * through onProgress or SetHMIBusy, and outcomes and exceptions through onResultOfExport and
 * onResultOfImport.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

using CALDEREN.Utility;
using CALDEREN.Languages;
using CALDEREN.Wizard;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Interfaces;

namespace CALDEREN.WorkPieceAdmin
{
    /// <summary>
    /// Keeps no workpiece data between calls; every value is read from or written to the device
    /// through io_util and _scmInterface while a call runs, and the only state held is the worker
    /// thread reference.
    /// </summary>
    public class WorkPieceExportImport
    {
        /// <summary>
        /// Signature of the result events: a title and a message text, built from localized strings
        /// or from an exception message.
        /// </summary>
        public delegate void EventSomethigChangedWithTwoParam(String title, String Text);
        /// <summary>
        /// Signature of the progress event; the value is a percentage computed by the callers of
        /// SetProgress.
        /// </summary>
        public delegate void EventSomethigChangedWithParam(int progress);

        // Folder Path for Work Piece Files
        private static readonly String WorkPiecesFolderPath = FileUtility.PortablePath("C:\\Temp\\Pelvetix_Group\\WorkPieces\\");


        // Object to call OS Functions from IO Link Master 
        private IoLinkMasterUtility io_util = new IoLinkMasterUtility();
        // Object to call Screen Functions
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        // Object to call SCM Functions
        private SmartComModulInterface _scmInterface = SmartComModulInterface.GetInstance();

        // Thread Object to call export and import functions in backgound
        private Thread threadExportImport = null;

        /// <summary>
        /// Raised on the worker thread with either the localized success text plus the folder path
        /// or the exception message.
        /// </summary>
        public event EventSomethigChangedWithTwoParam onResultOfExport;
        /// <summary>
        /// Raised only for failures: an exception in the import thread, a failed subindex write, or
        /// a missing profile directory or file.
        /// </summary>
        public event EventSomethigChangedWithTwoParam onResultOfImport;
        /// <summary>
        /// Fed through SetProgress; the FB01 import reports its progress through SetHMIBusy instead
        /// and does not raise this.
        /// </summary>
        public event EventSomethigChangedWithParam onProgress;


        // ***********************************************************
        public void ExportAllSettings()
        {

            // Starts only when no worker is registered; because the thread is joined and cleared
            // before returning, this is non-null only while another call is in progress.
            if (threadExportImport == null)
            {

                // shows a busy symbol in the wizard screen
                _wInterface.SetHMIBusy(true, 0);
                // starts in parallel the export thread 
                threadExportImport = new Thread(ExportAllThreadFunction);

                Console.WriteLine("----> Thread threadExportImport Start");
                // Join blocks the calling thread, so when this method returns the worker has
                // finished, either after saving the file or in its catch block.
                threadExportImport.Start();
                threadExportImport.Join();
                // Cleared so the guard above lets the next export or import start.
                threadExportImport = null;

                Console.WriteLine("<---- Thread threadExportImport End");
            }
        }


        // ***********************************************************
        private void ExportAllThreadFunction()
        {

            // Save is the last step, so an exception during the device reads or XML building ends
            // the export without writing a file and is passed to onResultOfExport.
            try
            {
                // set status bar to zero
                SetProgress(0);

                // select folder 
                String xmlDoc = WorkPiecesFolderPath;
                // CreateDirectory also creates any missing parent folders of the path.
                if (!Directory.Exists(xmlDoc))
                {
                    Directory.CreateDirectory(xmlDoc);

                }


                // Builds a name of the form YYYYMMDD_hhmmss from the local clock, padding month
                // through second to two digits, so the files sort by creation time.
                String TimeStamp = String.Format("{0}{1:00}{2:00}_{3:00}{4:00}{5:00}",
                                        DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

                // A file with the same second-resolution name is deleted before the new document
                // is saved under it.
                String filename = TimeStamp + "_SCM_WPs.xml";
                if (File.Exists(xmlDoc + filename))
                    File.Delete(xmlDoc + filename);


                // define XML document
                XDocument docXML = new XDocument();
                // Root of the export; MasterDescription is added first and the port groups after
                // it, and import finds all of them by element name.
                XElement root_wp = new XElement("WorkPieces_SCM");

                // Get master type
                IoLinkMasterCommonClass.E_MasterTypes mstrType = io_util.GetMasterType();

                // --------------------------  add master information
                AddMasterInformation(ref root_wp);

                // set status bar
                SetProgress(10);

                // Master type and device ID choose the layout: a UDP master with ID 655361 gets
                // the index-range groups, 655362 or 655363 the record-workpiece groups, and any
                // other combination saves a file with only the master description.
                if (mstrType == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
                {
                }
                else if (mstrType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                {
                    // Get Type Ethernet Master
                    int iFunctionNum = io_util.GetVirtualFunktionsBlockDeviceID();
                    if (iFunctionNum == 655361)
                    {
                        ExportAllSettingsScmFb01(ref root_wp);
                    }
                    else if (iFunctionNum == 655362 || iFunctionNum == 655363)
                    {
                        ExportAllSettingsScmFb02(ref root_wp);
                    }
                }

                // fill XML document
                docXML.Add(root_wp);

                // save xml document
                docXML.Save(xmlDoc + filename);

                // notify user interface
                Languages.languages lang = Languages.languages.GetInstance();
                // Both texts are looked up by key in the language table; the success text is
                // followed by the folder path, not by the file name.
                String sLang = lang.GetLanguageText("localisetiontext_Export_work_piece_success");
                String sLang2 = lang.GetLanguageText("localisetiontext_Export_work_piece");
                // Handlers run on the worker thread, so a Windows Forms handler that touches
                // controls has to marshal the call to the UI thread.
                if (this.onResultOfExport != null)
                {
                    this.onResultOfExport(sLang2, sLang + " " + WorkPiecesFolderPath);
                }

            }
            catch (Exception ex)
            {
                if (this.onResultOfExport != null)
                {
                    // The title is a fixed string here, unlike the localized title used on
                    // success.
                    this.onResultOfExport("onExportAllSettings", "Exception:\n" + ex.Message);
                }
            }
            

        }

        // ***********************************************************
        private void ExportAllSettingsScmFb01(ref XElement root_wp)
        {
            // Port 0 Advanced
            XElement elmt_port0_adv = new XElement("WorkPieces_Advanced_Port0");
            // The Port attribute only labels the group; every group is read over the same logical
            // port from GetVirtualFunktionsBlockPort and differs only in profile and index range.
            XAttribute xA_port0_adv = new XAttribute("Port", "0");
            elmt_port0_adv.Add(xA_port0_adv);

            // Indices 129 to 143 inclusive give 15 workpieces, written as WorkPieces_1 to
            // WorkPieces_15.
            AddWorkPieceToXlmNode(E_DEVICE_PROFILES.ADVANCED_GRIPPING, ref elmt_port0_adv, 129, 143);
            // push to root element
            root_wp.Add(elmt_port0_adv);

            // set status bar
            SetProgress(25);

            // Port 1 Advanced
            elmt_port0_adv = new XElement("WorkPieces_Advanced_Port1");
            // The variables are reused for the next group; the previous element is already
            // attached to root_wp, so pointing the variable at a new element leaves it in place.
            xA_port0_adv = new XAttribute("Port", "1");
            elmt_port0_adv.Add(xA_port0_adv);

            // Advanced records for port 1 use indices 161 to 175.
            AddWorkPieceToXlmNode(E_DEVICE_PROFILES.ADVANCED_GRIPPING, ref elmt_port0_adv, 161, 175);
            // push to root element
            root_wp.Add(elmt_port0_adv);

            // set status bar
            SetProgress(50);

            // Port 0 Basic
            XElement elmt_port0_bas = new XElement("WorkPieces_Basic_Port0");
            XAttribute xA_port0_bas = new XAttribute("Port", "0");
            elmt_port0_bas.Add(xA_port0_bas);

            // Basic records use 145 to 159 for port 0 and 177 to 191 for port 1, so the four
            // ranges interleave without overlapping.
            AddWorkPieceToXlmNode(E_DEVICE_PROFILES.BASIC_GRIPPING, ref elmt_port0_bas, 145, 159);
            // push to root element
            root_wp.Add(elmt_port0_bas);

            // set status bar
            SetProgress(75);

            // Port 1 Basic
            elmt_port0_bas = new XElement("WorkPieces_Basic_Port1");
            xA_port0_bas = new XAttribute("Port", "1");
            elmt_port0_bas.Add(xA_port0_bas);

            AddWorkPieceToXlmNode(E_DEVICE_PROFILES.BASIC_GRIPPING, ref elmt_port0_bas, 177, 191);
            // push to root element
            root_wp.Add(elmt_port0_bas);
            
            // set status bar
            SetProgress(99);

        }
        //***********************************************************
        
        private void SetProgress(int iProgress)
        {
            // Nothing has to subscribe; without a handler the progress value is dropped.
            if (this.onProgress != null)
            {
                this.onProgress(iProgress);
            }
        }

        //***********************************************************
        private void AddWorkPieceToXlmNode(E_DEVICE_PROFILES profil, ref XElement node, int start_index, int stop_index)
        {
            // Get Logical Port
            int port = this.io_util.GetVirtualFunktionsBlockPort();
            // With a logical port of zero or less the group element keeps only its Port attribute.
            if (port > 0)
            {
                // get device
                Device device = this._scmInterface.GetDevice();


                // build xml element with workpiace data for basic profile
                for (int i = start_index; i <= stop_index; i++)
                {

                    // Names count from 1 within the range while the index attribute keeps the
                    // device index; with start_index 145, i = 150 gives WorkPieces_6 with index
                    // 150.
                    XElement elmt_wp_data = new XElement("WorkPieces_" + ((i - start_index) + 1).ToString());
                    XAttribute xA_wp_data = new XAttribute("index", i.ToString());
                    elmt_wp_data.Add(xA_wp_data);

                    // read data from device for advanced profile
                    foreach (Datatypes el in device._isdu.devDataTypes)
                    {
                        // Each data type whose text ID contains the profile's record name
                        // contributes all of its record items, each read from the device at index
                        // i.
                        if (profil == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
                        {
                            if (el.s_textid.Contains("RecordWPNo_Advanced"))
                            {
                                foreach (RecordItem rItem in el.Datatype_Records)
                                {
                                    // GetChildRecordWorkPiece can return null; XElement.Add
                                    // ignores null content, so such items add nothing.
                                    elmt_wp_data.Add(GetChildRecordWorkPiece(rItem, i));
                                }
                            }
                        }
                        else if (profil == E_DEVICE_PROFILES.BASIC_GRIPPING)
                        {
                            if (el.s_textid.Contains("RecordWPNo_Basic"))
                            {
                                foreach (RecordItem rItem in el.Datatype_Records)
                                {
                                    elmt_wp_data.Add(GetChildRecordWorkPiece(rItem, i));
                                }
                            }
                        }
                    }
                    node.Add(elmt_wp_data);
                }
            }

        }

        
        //***********************************************************
        private XElement GetChildRecordWorkPiece(RecordItem item, int index)
        {
            String s_data = String.Empty;
            String s_value = String.Empty;

            // The record prefix is removed to get the element name, e.g. TN_DT_RecordWPNo_Basic_X
            // becomes X; a text ID that is only the prefix leaves an empty name and the method
            // returns null. A remaining name that is not a valid XML name makes the XElement
            // constructor throw.
            String s_el = item.s_textid;
            s_el = s_el.Replace("TN_DT_RecordWPNo_Advanced_", "");
            s_el = s_el.Replace("TN_DT_RecordWPNo_Basic_", "");
            s_data = s_el;
            if (!String.IsNullOrEmpty(s_data))
            {
                // get logical port
                int lPort = this.io_util.GetVirtualFunktionsBlockPort();

                //Read data from IOLink Device
                String s_sub_index = io_util.IOLINK_ReadIsdu(lPort, index, item.subindex, E_DATA_TYPE.UNKNOWN);
                Int32 iHex = 0;
                CultureInfo provider = CultureInfo.InvariantCulture;
                // The read result is treated as hexadecimal and rewritten in decimal, e.g. 1A
                // becomes 26 and 10 becomes 16; text that is not pure hex stays as read. ImportWp
                // reads these values back with Convert.ToInt64, so it expects the decimal form.
                if (Int32.TryParse(s_sub_index, System.Globalization.NumberStyles.AllowHexSpecifier, provider, out iHex) == true)
                {
                    s_sub_index = iHex.ToString();
                }
                s_value = s_sub_index;

                // build xml element with workpiace data for basic profile
                XElement elmt_wp_data = new XElement(s_data, s_value);
                // ImportWp matches this subindex against the data type's record items to find the
                // byte width for the write.
                XAttribute xsub = new XAttribute("subindex", item.subindex.ToString());
                elmt_wp_data.Add(xsub);

                return elmt_wp_data;
            }
            return null;
        }
        
        //***********************************************************
        private void AddMasterInformation(ref XElement node)
        {
            // Added even when there is no device, so the file always contains a MasterDescription
            // element; the FB02 import requires its ProductID to match.
            XElement masterDescr = new XElement("MasterDescription");

            // get device
            Device device = this._scmInterface.GetDevice();
            if (device != null)
            {
                XElement src1 = new XElement("DeviceID", device.info.gi_DeviceID.ToString());
                masterDescr.Add(src1);
                masterDescr.Add(new XElement("VendorID", device.info.gi_VendorID.ToString()));
                masterDescr.Add(new XElement("ProductID", device.info.gs_ProductID));
                String s = device.info.gi_SerialNumber.ToString();
                // Cuts the serial number at the first NUL, so AB followed by two NULs becomes AB;
                // a string without a NUL is kept whole.
                int index = s.IndexOf('\0');
                index = (index < 0) ? s.Length : index;
                s = s.Substring(0, index);
                XElement src2 = new XElement("SerialNumber", s);
                masterDescr.Add(src2);
                masterDescr.Add(new XElement("RevisionId", device.info.gi_RevisionId.ToString()));
            }
            node.Add(masterDescr);
        }

        //***********************************************************
        private void ExportAllSettingsScmFb02(ref XElement root_wp)
        {
            // Get Logical Port
            int port = this.io_util.GetVirtualFunktionsBlockPort();
            // Counts workpiece records over both ports to scale the progress value.
            int progressCounter = 0;
            if (port > 0)
            {
                // get device
                Device device = this._scmInterface.GetDevice();
                // Without the ISDU table or its array no port elements are added and only progress
                // 99 is reported.
                if (device._isdu != null)
                {
                    if (device._isdu.arr_isdu != null)
                    {
                        // Keeps only ISDU objects whose data type ID is DT_RecordWorkpiece; each
                        // one becomes a workpiece element named by its s_id.
                        IEnumerable<_PARAMETERS.ST_ISDU_OBJ> Port_List = device._isdu.arr_isdu.Cast<_PARAMETERS.ST_ISDU_OBJ>().Where(p => p.s_datatypeId.Equals("DT_RecordWorkpiece"));
                        if (Port_List != null)
                        {
                            // Root Port0
                            XElement elmt_port0 = new XElement("Port0");
                            // Root Port1
                            XElement elmt_port1 = new XElement("Port1");
                            

                            foreach (_PARAMETERS.ST_ISDU_OBJ p in Port_List)
                            {
                                // Workpiece SubRoot 
                                XElement elmt_wp = new XElement(p.s_id);
                                // ImportWPIndexScmFb02 reads this index attribute back as the ISDU
                                // index of the record write.
                                elmt_wp.Add(new XAttribute("index", p.i_index));
                                // Holds the workpiece type read at subindex 2; it stays -1 until
                                // then, and ParseDateOfWorkPiece returns an empty value for -1.
                                Int32 iDataType = -1;

                                if (p.RecodrItems != null)
                                {
                                    foreach (_PARAMETERS.ST_ISDU_OBJ el in p.RecodrItems)
                                    {
                                        // Workpiece data 
                                        XElement elmt_wp_data = new XElement("subindex");
                                        // The value attribute carries the subindex number, which
                                        // the import uses to choose the field to fill.
                                        elmt_wp_data.Add(new XAttribute("value", el.i_subindex));
                                        //Read data from IOLink Device
                                        String s_sub_index = io_util.IOLINK_ReadIsdu(port, p.i_index, el.i_subindex, GetTypeOfSubindex(el.i_subindex));

                                        // xml element with workpiace data
                                        elmt_wp_data.Add(new XElement("textId", el.s_textid));
                                        elmt_wp_data.Add(new XElement("text", el.s_text));

                                        // Subindex 2 has to come before subindex 7 in RecodrItems,
                                        // since the type parsed here selects how the bytes of
                                        // subindex 7 are decoded; a failed parse sets iDataType to
                                        // 0, which still passes the check in ParseDateOfWorkPiece.
                                        if (el.i_subindex == 2)
                                        {
                                            Int32.TryParse(s_sub_index, out iDataType);
                                        }
                                        // Subindex 7 is written as a serialized object tree; every
                                        // other subindex keeps the read string with trailing NUL
                                        // characters removed.
                                        if (el.i_subindex == 7)
                                        {
                                            XElement src_value = ParseDateOfWorkPiece(s_sub_index, iDataType);
                                            elmt_wp_data.Add(src_value);
                                        }
                                        else
                                            elmt_wp_data.Add(new XElement("value", s_sub_index.TrimEnd('\0')));


                                        // Add to SubRoot 
                                        elmt_wp.Add(elmt_wp_data);
                                    }
                                }
                                // Check Port 0 or Port 1
                                if (p.s_id.Contains("V_Port0_Workpiece"))
                                    elmt_port0.Add(elmt_wp);
                                else
                                    elmt_port1.Add(elmt_wp);

                                // calculate progress
                                progressCounter++;
                                // Scales against 200 records: the 50th record gives 25 and the
                                // 200th gives 100.
                                int iProgress = (int)(100.0f * progressCounter / 200.0f);
                                SetProgress(iProgress);
                            }
                            // build node
                            root_wp.Add(elmt_port0);
                            // Port1 receives every workpiece whose s_id does not contain
                            // V_Port0_Workpiece.
                            root_wp.Add(elmt_port1);
                        }
                    }

                }
            }
            // set status bar
            SetProgress(99);

        }

        //***********************************************************
        private XElement ParseDateOfWorkPiece(String strValue, Int32 types)
        {
            // The returned element is never null; it stays empty for a negative type, a type
            // outside the switch or a serialization failure.
            XElement src_value = new XElement("value");

            if (types > -1)
            {
                // dynamic defers the binding of the SerializeToXElement call to the runtime type
                // of the decoded object.
                dynamic wpObj = null;


                Gripper_Interface p0Inf = Gripper_Interface.GetInstance();
                Pump_Interface p3Inf = Pump_Interface.GetInstance();
                Recb_Interface p1Inf = Recb_Interface.GetInstance();
                Type type = null;

                // advanced and basic decode through Gripper_Interface, galdelia_basic and
                // galdelia_mini through Pump_Interface, galnerel_1c and galnerel_2c through
                // Recb_Interface; ImportWPData uses the same mapping for the reverse direction.
                switch ((E_STATEMACHINE_TYPES)types)
                {
                    case E_STATEMACHINE_TYPES.advanced:
                        wpObj = p0Inf.ByteArrayToWorkPiece(FunctionUtilitys.StringToByteArray(strValue), (E_STATEMACHINE_TYPES)types);
                        type = typeof(Description.GrippingAdvaced.WorkPiece);
                        break;
                    case E_STATEMACHINE_TYPES.basic:
                        wpObj = p0Inf.ByteArrayToWorkPiece(FunctionUtilitys.StringToByteArray(strValue), (E_STATEMACHINE_TYPES)types);
                        type = typeof(Description.GrippingBasic.WorkPiece);
                        break;
                    case E_STATEMACHINE_TYPES.galdelia_basic:
                        wpObj = p3Inf.ByteArrayToWorkPiece(FunctionUtilitys.StringToByteArray(strValue), (E_STATEMACHINE_TYPES)types);
                        type = typeof(Description.GaldeliaPump.Profile);
                        break;
                    case E_STATEMACHINE_TYPES.galdelia_mini:
                        wpObj = p3Inf.ByteArrayToWorkPiece(FunctionUtilitys.StringToByteArray(strValue), (E_STATEMACHINE_TYPES)types);
                        type = typeof(Description.GaldeliaPumpMini.Profile);
                        break;
                    case E_STATEMACHINE_TYPES.galnerel_1c:
                    case E_STATEMACHINE_TYPES.galnerel_2c:
                        wpObj = p1Inf.ByteArrayToWorkPiece(FunctionUtilitys.StringToByteArray(strValue), (E_STATEMACHINE_TYPES)types);
                        type = typeof(Description.GalneRel.Profile);
                        break;
                    default:
                        break;
                }

                if (wpObj != null)
                {
                    try
                    {
                        // A serialization failure is only written to the console, so the export
                        // goes on with an empty value element for this subindex.
                        XElement element = XmlUtilitys.SerializeToXElement(wpObj);
                        if (element != null)
                            src_value.Add(element);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Exception in ParseDateOfWorkPiece: " + e.Message);
                    }

                }
            }
            return src_value;
        }



        //***********************************************************
        private E_DATA_TYPE GetTypeOfSubindex(int subindex)
        {
            // Gives the data type for the ISDU read: 1 and 2 as UINT8, 3 and 7 as octet strings,
            // 4, 5, 6 and 8 as strings, anything else UNKNOWN; the numbering matches the field
            // switch in ImportWPIndexScmFb02.
            switch (subindex)
            {
                case 1:
                    return E_DATA_TYPE.UINT8;
                case 2:
                    return E_DATA_TYPE.UINT8;
                case 3:
                    return E_DATA_TYPE.OCTATE_STRING;
                case 4:
                    return E_DATA_TYPE.STRING;
                case 5:
                    return E_DATA_TYPE.STRING;
                case 6:
                    return E_DATA_TYPE.STRING;
                case 7:
                    return E_DATA_TYPE.OCTATE_STRING;
                case 8:
                    return E_DATA_TYPE.STRING;
                default:
                    return E_DATA_TYPE.UNKNOWN;

            }
        }

        //  ***********************************************************  
        ///<summary>
        /// Function with opens the import workpiece dialog 
        /// and start the background thread to importing workpieces
        /// </summary>
        public void ImportAllSettings()
        {

            // The busy indicator is set before the dialog opens and cleared after it, and the
            // completion steps below run whether or not the dialog was confirmed.
            if (threadExportImport == null)
            {
                _wInterface.SetHMIBusy(true, 0);

                // The dialog opens on the workpiece folder and is disposed by the using block
                // before the completion calls.
                using (WorkPieceImportDialog fd = new WorkPieceImportDialog(WorkPiecesFolderPath))
                {

                    DialogResult result = fd.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        // ReturnValue1 carries the chosen file path; an empty path skips the
                        // import but still runs the completion steps.
                        string xmlDoc = fd.ReturnValue1;
                        if (!String.IsNullOrEmpty(xmlDoc))
                        {
                            // The cycle timer stays off while the worker writes to the device and
                            // is turned back on after the join.
                            _wInterface.SetCycleTimerControl(false);

                            threadExportImport = new Thread(ImportAllWpThreadFunction);
                            Console.WriteLine("----> Thread threadExportImport Start");
                            // The file path reaches ImportAllWpThreadFunction as the thread start
                            // parameter.
                            threadExportImport.Start(xmlDoc);
                            threadExportImport.Join();
                            threadExportImport = null;

                            Console.WriteLine("<---- Thread threadExportImport End");
                        }
                    }
                }
                _wInterface.SetHMIBusy(false, 100);
                // Called even when the import failed or the dialog was cancelled.
                this._wInterface.WorkPiecesImportComplete();

                _wInterface.SetCycleTimerControl(true);
            }

        }

        //  ***********************************************************
        /// <summary>
        /// Thread function for importing workpieces in parallel
        /// </summary>
        /// <param name="obj">string document path (string)</param>
        private void ImportAllWpThreadFunction(object obj)
        {

            // runs the import workpieces in an extra thread
            string xmlDoc = obj as string;
                            
            // Sets the busy indicator again from the worker; ImportProductionProfile runs this
            // same function.
            this._wInterface.SetHMIBusy(true, 0);

            try
            {
                // Get logical port
                int port = io_util.GetVirtualFunktionsBlockPort();
                // Without a valid logical port nothing is imported and no event is raised.
                if (port > 0)
                {
                    // Get master type
                    IoLinkMasterCommonClass.E_MasterTypes mstrType = io_util.GetMasterType();
                    if (mstrType == IoLinkMasterCommonClass.E_MasterTypes.master_usb)
                    {
                    }
                    else if (mstrType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
                    {
                        int iFunctionNum = io_util.GetVirtualFunktionsBlockDeviceID();
                        // Same device ID dispatch as the export, so a file is written back through
                        // the layout matching the current device.
                        if (iFunctionNum == 655361)
                        {
                            ImportAllWpScmFb01(xmlDoc);
                        }
                        else if (iFunctionNum == 655362 || iFunctionNum == 655363)
                        {
                             ImportAllSettingsScmFb02(xmlDoc);
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Exceptions from loading the file, the master check or device access end the
                // import here; any records already written are not undone.
                if (this.onResultOfImport != null)
                {
                    this.onResultOfImport("Import all Workpiecee", "Exception:\n" + e.Message);
                }
            }

        }

        //***********************************************************
        private Boolean CheckMasterDescriptionSCM_FB_02(XDocument docXML)
        {
            
            // Matches any element whose name contains MasterDescription and returns true at the
            // first ProductID equal to SCM_FB_02 or SCM_FB_03; a file without such an element
            // returns false.
            var results = docXML.Descendants().Where(elmts => elmts.Name.LocalName.Contains("MasterDescription"));

            if (results.Count() > 0)
            {
                foreach (XElement el in results)
                {
                    if (el.HasElements)
                    {
                        foreach (var el2 in results.Elements())
                        {
                            if (el2.Name.LocalName == "ProductID")
                            {
                                if (el2.Value == "SCM_FB_02" || el2.Value == "SCM_FB_03")
                                {
                                    return true; 
                                }
                            }

                        }
                    }
                }
            }
            return false;
        }

        //***********************************************************
        private void ImportAllSettingsScmFb02(string xmlDocPath)
        {
            // Load throws for a missing or malformed file, and the exception reaches the catch in
            // ImportAllWpThreadFunction.
            XDocument docXML = XDocument.Load(xmlDocPath);

            // Get logical port
            int port = io_util.GetVirtualFunktionsBlockPort();
            if (port > 0)
            {
                // Check message about Master Type
                if (CheckMasterDescriptionSCM_FB_02(docXML) == false)
                {
                    // The check runs before any write, so a file without a matching product ID
                    // leaves the device unchanged.
                    throw new Exception(String.Format("The File {0} contain no Workpieces for SCM_FB_02.", xmlDocPath));
                }

                // search Port 1
                var elements_porta1 = docXML.Descendants().Where(elmts => elmts.Name.LocalName.Equals("Port0"));
                // search Port 2
                var elements_porta2 = docXML.Descendants().Where(elmts => elmts.Name.LocalName.Equals("Port1"));

                // Port 0 counts progress from 0 and port 1 from 100, so the two calls together
                // cover 0 to 100 percent on the export's 200-step scale.
                ImportPortScmFb02(elements_porta1, 0);
                ImportPortScmFb02(elements_porta2, 1);

            }
            // set status bar
            SetProgress(100);

        }


        //***********************************************************
        private void ImportPortScmFb02(IEnumerable<XElement> Port, int portNum)
        {
            // The offset puts port 1 in the upper half: its first element gives progcount 101,
            // which is 50 percent.
            int progcount = (portNum * 100);
            if (Port.Count() > 0)
            {
                foreach (XElement el in Port)
                {
                    if (el.HasElements)
                    {
                        foreach (var Workpieces in el.Elements())
                        {
                            // Only children whose name contains _Workpiece are written, but every
                            // child advances the progress.
                            if (Workpieces.Name.LocalName.Contains("_Workpiece"))
                                this.ImportWPIndexScmFb02(Workpieces);

                            Console.WriteLine(String.Format("ImportPortScmFb02: Port{0} WP:{1}", portNum, Workpieces.Name.LocalName));

                            // set status bar
                            progcount++;
                            int iProgress = (int)(100.0f * progcount / 200.0f);
                            SetProgress(iProgress);

                        }
                    }
                }
            }
        }

        //***********************************************************
        private void ImportWPIndexScmFb02(XElement el)
        {
            int iIndex = -1;
            Byte bWpNum = 0;
            // The workpiece number comes from the element name, e.g. V_Port1_Workpiece12 gives 12;
            // a remainder that is not a number from 1 to 255 leaves 0 and the element is skipped.
            String sNumb = el.Name.LocalName;
            sNumb = sNumb.Replace("V_Port0_Workpiece", "");
            sNumb = sNumb.Replace("V_Port1_Workpiece", "");
            if (String.IsNullOrEmpty(sNumb) == false)
                Byte.TryParse(sNumb, out bWpNum);

            if (bWpNum == 0)
                return;

            // Get Index for ISDU Write Access
            if (el.HasAttributes)
            {
                if (el.Attribute("index") != null)
                {
                    Int32.TryParse(el.Attribute("index").Value, out iIndex);
                }
            }
            // A missing index attribute leaves -1 and a non-numeric one gives 0, so both are
            // skipped.
            if (iIndex > 0)
            {
                // get device
                Device device = this._scmInterface.GetDevice();
                // The record is written only when the device's data types include
                // DT_RecordWorkpiece.
                Datatypes dt = device._isdu.devDataTypes.FirstOrDefault(p => p.s_textid.Equals("DT_RecordWorkpiece"));
                if (dt != null)
                {
                    // Fields keep the initial content of WorkPieceScm_FB2 unless the file holds a
                    // present, parseable value for their subindex.
                    WorkPieceScm_FB2 wp = new WorkPieceScm_FB2();
                    System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();

                    if (el.HasElements)
                    {
                        foreach (XElement el1 in el.Elements())
                        {
                            int idx = -1;
                            if (el1.HasElements)
                            {
                                if (el1.HasAttributes)
                                {
                                    if (el1.Attribute("value") != null)
                                    {
                                        // The subindex number comes from the value attribute
                                        // written by export; a missing or non-positive number
                                        // skips the entry.
                                        Int32.TryParse(el1.Attribute("value").Value, out idx);
                                    }
                                    if (idx > 0)
                                    {
                                        // Read values in the xml doc
                                        if (el1.HasElements)
                                        {
                                            if (el1.Element("value") != null)
                                            {
                                                // Each field is parsed in its own try, so a bad
                                                // field is logged and the rest of the record is
                                                // still written.
                                                try
                                                {
                                                    Byte[] bb = null;
                                                    switch (idx)
                                                    {
                                                        case 1: // Number
                                                            // Byte.TryParse writes directly into the first array
                                                            // element; a failed parse stores 0.
                                                            Byte.TryParse(el1.Element("value").Value, out wp.wpNumber[0]);
                                                            break;
                                                        case 2: // type
                                                            Byte.TryParse(el1.Element("value").Value, out wp.wpType[0]);
                                                            break;
                                                        case 3: // device ID

                                                            bb = FunctionUtilitys.StringToByteArray(el1.Element("value").Value);
                                                            // Exactly three bytes are copied; a shorter
                                                            // converted array makes Array.Copy throw before
                                                            // copying, and the catch leaves wpDeviceId
                                                            // unchanged.
                                                            Array.Copy(bb, 0, wp.wpDeviceId, 0, 3);

                                                            break;
                                                        case 4: // Product ID
                                                            bb = encoding.GetBytes(el1.Element("value").Value);
                                                            // The text is copied from the start of the field and
                                                            // the bytes after it are left as they were; a UTF-8
                                                            // form longer than wpProductId makes Array.Copy
                                                            // throw and the field keeps its prior content.
                                                            Array.Copy(bb, 0, wp.wpProductId, 0, bb.Length);
                                                            break;
                                                        case 5: // Product name
                                                            bb = encoding.GetBytes(el1.Element("value").Value);
                                                            Array.Copy(bb, 0, wp.wpProductName, 0, bb.Length);
                                                            break;
                                                        case 6: // App speci tag
                                                            bb = encoding.GetBytes(el1.Element("value").Value);
                                                            Array.Copy(bb, 0, wp.wpAppSpecTag, 0, bb.Length);
                                                            break;
                                                        case 7: // data
                                                            // Uses wpType[0] as set by subindex 2 earlier in the
                                                            // loop; if subindex 2 has not been handled yet, the
                                                            // initial value of wpType decides the decoding.
                                                            bb = ImportWPData(el1.Element("value"), wp.wpType[0]);
                                                            // A null result, from a missing child object or an
                                                            // unknown type, leaves wpData unchanged.
                                                            if (bb != null)
                                                                Array.Copy(bb, 0, wp.wpData, 0, bb.Length);
                                                            break;
                                                        case 8: // comment
                                                            bb = encoding.GetBytes(el1.Element("value").Value);
                                                            Array.Copy(bb, 0, wp.wpComment, 0, bb.Length);
                                                            break;
                                                        default:

                                                            break;
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    Console.WriteLine("Exception in ImportWPIndexScmFb02: " + e.Message);
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // write wp with ISDU
                    Byte[] data = wp.wpNumber
                                 .Concat(wp.wpType).Concat(wp.wpDeviceId)
                                 .Concat(wp.wpProductId).Concat(wp.wpProductName)
                                 .Concat(wp.wpAppSpecTag).Concat(wp.wpData)
                                 .Concat(wp.wpComment).ToArray();


                    // The fields are joined in subindex order (number, type, device ID, product
                    // ID, name, tag, data, comment) and written as one record at subindex 0 of the
                    // file's index, on device.MasterPort rather than the logical port; the record
                    // length is the sum of the field array lengths.
                    Int32 iResult = io_util.IOLINK_WritePortIsdu(device.MasterPort, iIndex, 0, ref data);



                }


            }
        }

        //***********************************************************
        private Byte[] ImportWPData(XElement element, Byte type)
        {
            // Returns null when the value element has no child object or the type is not handled
            // by the switch.
            Object obj = null;
            Byte[] bData = null;
            if (element.HasElements)
            {
                // Read Interfaces
                Gripper_Interface p0Inf = Gripper_Interface.GetInstance();
                Pump_Interface p3Inf = Pump_Interface.GetInstance();
                Recb_Interface p1Inf = Recb_Interface.GetInstance();

                // HasElements guarantees that First finds an element; only the first descendant is
                // deserialized, which is the object tree written by ParseDateOfWorkPiece.
                XElement el = element.Descendants().First();

                // The dynamic cast chooses the WorkPieceToByteArray overload for the deserialized
                // class at run time.
                switch ((E_STATEMACHINE_TYPES)type)
                {
                    case E_STATEMACHINE_TYPES.advanced:
                        obj = XmlUtilitys.DeserializeFromXElement(el, typeof(Description.GrippingAdvaced.WorkPiece));
                        bData = p0Inf.WorkPieceToByteArray((dynamic)obj);
                        break;
                    case E_STATEMACHINE_TYPES.basic:
                        obj = XmlUtilitys.DeserializeFromXElement(el, typeof(Description.GrippingBasic.WorkPiece));
                        bData = p0Inf.WorkPieceToByteArray((dynamic)obj);
                        break;
                    case E_STATEMACHINE_TYPES.galdelia_basic:
                        obj = XmlUtilitys.DeserializeFromXElement(el, typeof(Description.GaldeliaPump.Profile));
                        bData = p3Inf.WorkPieceToByteArray((dynamic)obj);
                        break;
                    case E_STATEMACHINE_TYPES.galdelia_mini:
                        obj = XmlUtilitys.DeserializeFromXElement(el, typeof(Description.GaldeliaPumpMini.Profile));
                        bData = p3Inf.WorkPieceToByteArray((dynamic)obj);
                        break;
                    case E_STATEMACHINE_TYPES.galnerel_1c:
                    case E_STATEMACHINE_TYPES.galnerel_2c:
                        obj = XmlUtilitys.DeserializeFromXElement(el, typeof(Description.GalneRel.Profile));
                        bData = p1Inf.WorkPieceToByteArray((dynamic)obj);
                        break;
                    default:
                        break;
                }

            }
            return bData;
        }

        //***********************************************************
        private void ImportAllWpScmFb01(string xmlDocPath)
        {
            // load xml file import dialog

            XDocument docXML = XDocument.Load(xmlDocPath);

            // Get logical Port
            int port = io_util.GetVirtualFunktionsBlockPort();
            if (port > 0)
            {
                // get device
                Device device = this._scmInterface.GetDevice();

                // Passed by ref so the progress count continues across the advanced and basic data
                // types.
                int Counter = 0;
                foreach (Datatypes dt in device._isdu.devDataTypes)
                {

                    bool iResult = true;
                    // Matching is by substring, so every matching data type triggers its own pass
                    // over the whole document for that group name.
                    if (dt.s_textid.Contains("DT_RecordWPNo_Advanced"))
                    {
                        //Write Advanced Profile
                        iResult = ImportWorkPieces(docXML, "WorkPieces_Advanced", dt, ref Counter);
                    }
                    else if (dt.s_textid.Contains("DT_RecordWPNo_Basic"))
                    {
                        //Write Basic Profile

                        iResult = ImportWorkPieces(docXML, "WorkPieces_Basic", dt, ref Counter);
                    }
                    
                    // A failed subindex write stops the import; data types after it are not
                    // processed.
                    if (!iResult)
                    {
                        break;
                    }

                }
            }
        }


        //***********************************************************
        private int ImportPortsProfile(XDocument docXML)
        {
            // Variable for counting
            int iCount = 0;
            
            var results = docXML.Descendants().Where(elmts => elmts.Name.LocalName.Contains("Profile"));

            // get logical Port
            int port = io_util.GetVirtualFunktionsBlockPort();


            if (results.Count() > 0)
            {
                foreach (XElement el in results)
                {
                    if (el.HasElements)
                    {
                        foreach (var el2 in el.Elements())
                        {
                            if (el2.Name.LocalName == "Port")
                            {
                                Byte[] bData = new Byte[1];
                                // set new settings
                                if (Byte.TryParse(el2.Value, out bData[0]))
                                {
                                   
                                    // set index and sub index
                                    if (el2.HasAttributes)
                                    {
                                        if (el2.Attribute("index") != null && el2.Attribute("subindex") != null)
                                        {
                                            int iIndex = -1;
                                            int iSubIndex = 0;
                                            int iReult = 0;
                                            Int32.TryParse(el2.Attribute("index").Value, out iIndex);
                                            Int32.TryParse(el2.Attribute("subindex").Value, out iSubIndex);
                                        

                                            iReult = io_util.IOLINK_WritePortIsdu(port, iIndex, iSubIndex, ref bData);
                                        }
                                    }
                                    if (bData[0] > 0)
                                        iCount++;


                                }

                            }

                        }
                    }
                }
            }
            return iCount;
        }
        //***********************************************************
        private bool ImportWorkPieces(XDocument docXML, string p, Datatypes dt, ref int indexCounter)
        {
            

            // Contains lets WorkPieces_Advanced match both the WorkPieces_Advanced_Port0 and
            // WorkPieces_Advanced_Port1 groups.
            var results = docXML.Descendants().Where(elmts => elmts.Name.LocalName.Contains(p));
            // 63 entries map to 100 percent: the 21st entry gives 33, and the 60th, the last of
            // the four 15-entry export groups, gives 95.
            float maxIseme = 63.0f;
            if (results.Count() > 0)
            {
                foreach (XElement el in results)
                {
                    if (el.HasElements)
                    {
                        foreach (var el2 in el.Elements())
                        {
                            if (el2.HasAttributes)
                            {
                                if (el2.Attribute("index") != null)
                                {
                                    // Convert.ToInt16 throws on a non-numeric index; that
                                    // exception is not caught here and ends the import in the
                                    // thread function's catch.
                                    int ind1 = Convert.ToInt16(el2.Attribute("index").Value);
                                     
                                    // A false result from one workpiece ends this group and the
                                    // whole import.
                                    if (!ImportWp(el2, ind1, dt))
                                        return false;

                                    // set status bar
                                    indexCounter++;
                                    int iProgress = (int)(100.0f * (indexCounter / maxIseme));
                                    // Progress goes to the busy indicator, not to onProgress.
                                    this._wInterface.SetHMIBusy(true, iProgress);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        //***********************************************************
        private bool ImportWp(XElement element, int indx, Datatypes dt)
        {
            // Get port
            int port = io_util.GetVirtualFunktionsBlockPort();
            if (element.HasElements)
            {
                foreach (XElement el in element.Elements())
                {
                    if (el.HasAttributes)
                    {
                        foreach (XAttribute atr in el.Attributes())
                        {
                            // Only the subindex attribute triggers a write; the element text is
                            // the decimal value produced by the export.
                            if (atr.Name == "subindex")
                            {

                                try
                                {
                                    //set isdu index
                                    short sindx = Convert.ToInt16(atr.Value);
                                 

                                    // set new data
                                    long data = Convert.ToInt64(el.Value);
                                    // The record item with the same subindex gives the bit length:
                                    // 16 bits means 2 bytes, 8 bits 1 byte, and any other size or
                                    // a missing item writes nothing.
                                    var bits = dt.Datatype_Records.Where(elmts => elmts.subindex == sindx);
                                    Int32 iBytes = 0;
                                    if (bits.Count() > 0)
                                    {
                                        iBytes = bits.First<RecordItem>().bitLength / 8;
                                    }

                                    int iResult = 0;
                                    if (iBytes == 2)
                                    {
                                        // The value is cut to 16 bits and sent most significant
                                        // byte first, e.g. 300 becomes the bytes 0x01 0x2C.
                                        byte[] bi = BitConverter.GetBytes((Int16)data);
                                        if (BitConverter.IsLittleEndian)
                                        {
                                            Array.Reverse(bi);
                                        }

                                        iResult = io_util.IOLINK_WritePortIsdu(port, indx, sindx, ref bi);
                                    }
                                    else if (iBytes == 1)
                                    {
                                        // Only the low byte is kept, e.g. 300 becomes 0x2C.
                                        byte[] bi = { (Byte)(0x000000FF & data) };
                                        iResult = io_util.IOLINK_WritePortIsdu(port, indx, sindx, ref bi);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // notify user interface
                                    if (this.onResultOfImport != null)
                                    {
                                        // A parse or write exception is reported with the index,
                                        // and the false result stops the import.
                                        this.onResultOfImport("Import Workpiecee index" + indx.ToString(), "Exception:\n" + e.Message);
                                    }
                                    return false;
                                }
                            }

                        }
                    }
                }
            }
            return true;
        }


        // ----------------------------------------------------------------------------
        public void ImportProductionProfile(int profileNum)
        {
            // Profiles live under the common application data folder followed by the theme's data
            // folder path and Product profiles.
            String profilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Themes.Theme.dataFolderPath +  @"Product profiles\";
            String productProfileName = String.Empty;

            // The file name depends on device ID and profileNum; an unmatched combination leaves
            // it empty, and the existence check below then reports a missing profile because the
            // combined path names the folder, not a file.
            int funcNum = this.io_util.GetVirtualFunktionsBlockDeviceID();
            if (funcNum == 655361)
            {
                if (profileNum == 0)
                    productProfileName = "Profile One.xml";
                else if (profileNum == 1)
                    productProfileName = "Profile Two.xml";
            }
            else if (funcNum == 655362 || funcNum == 655363)
            {
                if (profileNum == 0)
                    productProfileName = "Profile One SCMFB2.xml";
                else if (profileNum == 1)
                    productProfileName = "Profile Two SCMFB2.xml";
            }


            if (!Directory.Exists(profilePath))
            {
                if (this.onResultOfImport != null)
                {
                    this.onResultOfImport("ImportProductionProfile", "No Product profiles directory found");
                }
                return;
            }
            if (!File.Exists(profilePath + productProfileName))
            {
                if (this.onResultOfImport != null)
                {
                    this.onResultOfImport("ImportProductionProfile", "No Product profile " + productProfileName + " found");
                }
                return;
            }

            // Uses the same worker as the dialog import, so the profile file goes through the same
            // master type and layout dispatch.
            if (threadExportImport == null)
            {

                _wInterface.SetHMIBusy(true, 0);
                _wInterface.SetCycleTimerControl(false);
                threadExportImport = new Thread(ImportAllWpThreadFunction);

                Console.WriteLine("----> Thread ImportAllWpThreadFunction Start");
                threadExportImport.Start(profilePath + productProfileName);
                threadExportImport.Join();
                threadExportImport = null;

                Console.WriteLine("<---- Thread ImportAllWpThreadFunction End");
            }
            // Busy reset, completion notice and timer restart run even when a worker was already
            // registered and this call imported nothing.
            _wInterface.SetHMIBusy(false, 100);
            this._wInterface.WorkPiecesImportComplete();
            _wInterface.SetCycleTimerControl(true);
        }
        //***********************************************************
    }
}
