/*
 * Saves and restores the configuration of two gripper slots, 0 and 1, held by the Glob singleton,
 * in an XML file in the calling assembly's directory. LoadXMLSettings reads every Gripper element
 * under the Grippes root, ParsGripperSettings copies its attributes into the matching Glob
 * gripper, and LoadDiosFromXmlNode with LoadDio rebuilds that gripper's input and output arrays;
 * the number of configured slots then goes into nGrippers. SaveXmlSettings rebuilds the file along
 * the same structure through SaveGripperSettings, SaveDioToNode and SaveDioAdress.
 * IsSettingsExists checks one slot's valid flag in the file without touching Glob.
 */
namespace SOLTEREL.Utilitys
{
    using SOLTEREL.Enums;
    using SOLTEREL.Utilitys;
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using System.Xml.XPath;

    public class XMLSettingsUtility
    {
        private Glob _Glob = Glob.getInstance();
        /// <summary>
        /// Resolved once at construction from Assembly.GetCallingAssembly and joined with FileName
        /// by plain concatenation.
        /// </summary>
        private string SettingsPath = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);

        /// <summary>
        /// Starts with a backslash because Path.GetDirectoryName returns the directory without a
        /// trailing separator.
        /// </summary>
        private string FileName = @"\PelvetixConfigData.xml";

        public bool IsSettingsFileExists()
        {
            return File.Exists(this.SettingsPath + this.FileName);
        }

        /// <summary>
        /// Oeffnet die Xml Datei und initialisiert dann die Greifer in Glob
        /// </summary>
        /// <returns></returns>
        public bool LoadXMLSettings()
        {
            string fullFile = SettingsPath + FileName;

            if (!File.Exists(fullFile))
                return false;

            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            doc.XmlResolver = null;
            doc.Load(fullFile);

            // Only a root element named Grippes matches; if it is missing, xmldoc is null and the
            // next line throws.
            XmlNode xmldoc = doc.SelectSingleNode("Grippes");

            XmlNodeList children = xmldoc.SelectNodes("Gripper");

            // Elements are applied in document order, so a later Gripper with the same index
            // overwrites an earlier one.
            foreach (XmlNode child in children)
                ParsGripperSettings(child);


            // Slots not described in the file keep their previous bConfigered value, so they are
            // still counted as before; e.g. a file with only a valid slot 0, while slot 1 is
            // already configured in memory, gives 2.
            int iNumberOfGrippers = 0;

            if (_Glob.GetGripper(0).bConfigered)
                ++iNumberOfGrippers;
            if (_Glob.GetGripper(1).bConfigered)
                ++iNumberOfGrippers;

            _Glob.nGrippers = iNumberOfGrippers;

            return true;
        }
        /// <summary>
        /// Speichert Glob abhaengige Inhalte in die Xml Datei ab
        /// </summary>
        public void SaveXmlSettings()
        {
            string fullFile = SettingsPath + FileName;

            // The old file is removed before the new document is built, so an exception further
            // down leaves no settings file at all.
            if (File.Exists(fullFile))
                File.Delete(fullFile);

            XmlDocument doc = new XmlDocument();

            //UTF-8
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);

            // DocumentElement is still null on the empty document, and InsertBefore with a null
            // reference node appends, so the declaration becomes the first node and the Grippes
            // root follows it.
            XmlElement root = doc.DocumentElement;


            doc.InsertBefore(xmldecl, root);

            XmlElement xmlElementGrippes = doc.CreateElement(string.Empty, "Grippes", string.Empty);
            doc.AppendChild(xmlElementGrippes);

            // Both slots are always written, each only when Glob returns a gripper for it.
            SaveGripperSettings(0, xmlElementGrippes, doc);
            SaveGripperSettings(1, xmlElementGrippes, doc);


            doc.Save(fullFile);
        }

        private void SaveGripperSettings(int index, XmlElement toElement, XmlDocument doc)
        {
            //Achtung egal wieviele Greifer insgesamt im Robo vorhanden sind. index 0 = 1.Greifer - index 1 = 2.Greifer
            GripperInterface grip = _Glob.GetGripper(index);

            if (grip != null)
            {
                XmlElement xeGripper = doc.CreateElement(string.Empty, "Gripper", string.Empty);

                XmlAttribute xaIndex = doc.CreateAttribute("index");
                xaIndex.Value = index.ToString();
                xeGripper.Attributes.Append(xaIndex);

                XmlAttribute xaValid = doc.CreateAttribute("valid");

                // An unconfigured slot is saved with only index and valid. Configured slots store
                // enums as integers, so renumbering an enum changes what an existing file means
                // when it is reloaded.
                if (grip.bConfigered)
                {
                    xaValid.Value = "true";

                    //an die Gripper Node anhängen
                    XmlAttribute xaConnType = doc.CreateAttribute("ConnType");
                    xaConnType.Value = ((int)grip.connType).ToString();
                    xeGripper.Attributes.Append(xaConnType);

                    //an die Gripper Node anhängen
                    XmlAttribute xaGrpType = doc.CreateAttribute("GrpType");
                    xaGrpType.Value = ((int)grip.grpType).ToString();
                    xeGripper.Attributes.Append(xaGrpType);

                    XmlAttribute xaCtrlScenio = doc.CreateAttribute("ControlScenarios");
                    xaCtrlScenio.Value = ((int)grip.ControlScenarios).ToString();
                    xeGripper.Attributes.Append(xaCtrlScenio);

                    XmlAttribute xaSeries = doc.CreateAttribute("Series");
                    xaSeries.Value = grip.Series;
                    xeGripper.Attributes.Append(xaSeries);


                    //*** Inputs
                    XmlElement xeInputs = doc.CreateElement(string.Empty, "Inputs", string.Empty);
                    // iNum is the position in the array and is written as the index attribute, but
                    // LoadDio ignores it and rebuilds the arrays in document order.
                    int iNum = 0;

                    foreach (DIO inp in grip.Inputs)
                    {
                        SaveDioToNode("Input", inp, iNum, xeInputs, doc);
                        ++iNum;
                    }

                    //an die Gripper Node anhängen
                    xeGripper.AppendChild(xeInputs);

                    //*** Outputs
                    XmlElement xeOutputs = doc.CreateElement(string.Empty, "Outputs", string.Empty);
                    iNum = 0;

                    foreach (DIO outp in grip.Outputs)
                    {
                        SaveDioToNode("Output", outp, iNum, xeOutputs, doc);
                        ++iNum;
                    }

                    //an die Gripper Node anhängen
                    xeGripper.AppendChild(xeOutputs);
                }
                else
                {
                    xaValid.Value = "false";
                }
                xeGripper.Attributes.Append(xaValid);

                //an das XML Root anhängen
                toElement.AppendChild(xeGripper);
            }
        }

        /// <summary>
        /// Writes one Input or Output element, named by stringIn, with its position, name, numeric
        /// type and a nested Address element.
        /// </summary>
        private void SaveDioToNode(string stringIn, DIO inp, int iNum, XmlElement xeInputs, XmlDocument doc)
        {
            //xml: A new XmlElement object with the given name.
            XmlElement xeInput = doc.CreateElement(string.Empty, stringIn, string.Empty);

            XmlAttribute xaInputIndex = doc.CreateAttribute("index");
            xaInputIndex.Value = iNum.ToString();//Logische Nummer => Anzeige
            xeInput.Attributes.Append(xaInputIndex);

            XmlAttribute xaInputName = doc.CreateAttribute("name");
            xaInputName.Value = inp.name;
            xeInput.Attributes.Append(xaInputName);

            XmlAttribute xaInputType = doc.CreateAttribute("Type");
            xaInputType.Value = ((int)inp.type).ToString();
            xeInput.Attributes.Append(xaInputType);

            //***  IO Address
            SaveDioAdress(inp, xeInput, doc);

            //***Input an Inputs anhängen
            xeInputs.AppendChild(xeInput);
        }

        /// <summary>
        /// Stores the IoAddressDescr fields as ioAddress, name and index; LoadDio reads them back
        /// under the same attribute names.
        /// </summary>
        private void SaveDioAdress(DIO inpDio, XmlElement xeInput, XmlDocument doc)
        {
            //xml: A new XmlElement object with the given name.
            XmlElement xeAddress = doc.CreateElement(string.Empty, "Address", string.Empty);

            XmlAttribute xaInputAddressIO = doc.CreateAttribute("ioAddress");
            xaInputAddressIO.Value = inpDio.addr.ioAdress.ToString();
            xeAddress.Attributes.Append(xaInputAddressIO);

            XmlAttribute xaInputAddressDescr = doc.CreateAttribute("name");
            xaInputAddressDescr.Value = inpDio.addr.name;
            xeAddress.Attributes.Append(xaInputAddressDescr);

            XmlAttribute xaInputAddressIndex = doc.CreateAttribute("index");
            xaInputAddressIndex.Value = inpDio.addr.index.ToString();//Physikalische Adresse
            xeAddress.Attributes.Append(xaInputAddressIndex);

            //***Address an Input anhängen
            xeInput.AppendChild(xeAddress);
        }

        /// <summary>
        /// true wenn Settings exist und valid.
        /// </summary>
        /// <param name="iGripperNumber"></param>
        /// <returns></returns>
        public bool IsSettingsExists(int iGripperNumber)
        {
            // Rereads the file on each call. The index is compared as text, so 1 matches "1" but
            // not "01", unlike ParsGripperSettings, which converts the number. The first matching
            // element that has a valid attribute decides the result; a matching element without
            // valid is skipped and the search goes on.
            string fullFile = SettingsPath + FileName;

            if (!File.Exists(fullFile))
                return false;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fullFile);

            XmlNode xmldoc = doc.SelectSingleNode("Grippes");

            XmlNodeList children = xmldoc.SelectNodes("Gripper");

            foreach (XmlNode child in children)
            {
                if (child.Attributes["index"] != null)
                {
                    if (child.Attributes["index"].Value.Equals(iGripperNumber.ToString()))
                    {
                        if (child.Attributes["valid"] != null)
                        {
                            if (child.Attributes["valid"].Value.Equals("true"))
                                return true;
                            return false;
                        }
                    }
                }
            }

            return false;
        }

        private void ParsGripperSettings(XmlNode child)
        {
            // -1 stands for a missing index attribute; such an element fails the 0/1 check below
            // and is ignored.
            int iIndex = -1;
            bool isValid = false;

            try
            {
                if (child.Attributes["index"] != null)
                {
                    // Non-numeric or out-of-range text throws here; the catch below replaces every
                    // exception from this method with a plain Exception that has no message or
                    // inner exception.
                    iIndex = Convert.ToInt16(child.Attributes["index"].Value);
                }
                if (child.Attributes["valid"] != null)
                {
                    if (child.Attributes["valid"].Value.Equals("true"))
                        isValid = true;
                }


                //Achtung egal wieviele Greifer insgesamt im Robo vorhanden sind. index 0 = 1.Greifer - index 1 = 2.Greifer
                if (iIndex == 0 || iIndex == 1)
                {
                    GripperInterface grip = _Glob.GetGripper(iIndex);

                    // bConfigered follows the file even when false, but the other fields of an
                    // invalid slot keep their earlier values.
                    grip.bConfigered = isValid;

                    if (isValid)
                    {
                        // Each enum is reset to NONE first, so a missing attribute does not leave
                        // the previous value; Series has no such reset and keeps its old text when
                        // absent.
                        grip.connType = E_CONNTYPE.NONE;
                        if (child.Attributes["ConnType"] != null)
                        {
                            // The integer is cast without checking it against the members defined
                            // in the enum.
                            grip.connType = (E_CONNTYPE)Convert.ToInt16(child.Attributes["ConnType"].Value);
                        }
                        grip.grpType = E_GRPTYPE.NONE;
                        if (child.Attributes["GrpType"] != null)
                        {
                            grip.grpType = (E_GRPTYPE)Convert.ToInt16(child.Attributes["GrpType"].Value);
                        }
                        grip.ControlScenarios = E_SCENARIOS.NONE;
                        if (child.Attributes["ControlScenarios"] != null)
                        {
                            grip.ControlScenarios = (E_SCENARIOS)Convert.ToInt16(child.Attributes["ControlScenarios"].Value);
                        }

                        if (child.Attributes["Series"] != null)
                        {
                            grip.Series = child.Attributes["Series"].Value;
                        }


                        XmlNode Inputs = child.SelectSingleNode("Inputs");
                        XmlNode Outputs = child.SelectSingleNode("Outputs");

                        // A missing Inputs or Outputs element passes null on; SelectNodes in
                        // LoadDiosFromXmlNode then throws, and the catch above turns that into the
                        // plain Exception.
                        LoadDiosFromXmlNode(grip, "Inputs", Inputs);
                        LoadDiosFromXmlNode(grip, "Outputs", Outputs);
                    }
                }
            }
            catch
            {
                throw new Exception();
            }
        }

        private void LoadDiosFromXmlNode(GripperInterface grip, string DioString, XmlNode rootNode)
        {
            XmlNodeList DiosChildrenList;

            if (DioString.Equals("Inputs"))
            {
                DiosChildrenList = rootNode.SelectNodes("Input");
                if (DiosChildrenList != null)
                {
                    // With no child elements, the array and its count are left untouched, so
                    // values from an earlier load remain.
                    if (DiosChildrenList.Count > 0)
                    {
                        grip.iNumberOfInputs = DiosChildrenList.Count;
                        grip.Inputs = new DIO[DiosChildrenList.Count];

                        int counter = 0;

                        foreach (XmlNode item in DiosChildrenList)
                        {
                            grip.Inputs[counter] = LoadDio(item);
                            ++counter;
                        }
                    }
                }
            }
            else
            {
                DiosChildrenList = rootNode.SelectNodes("Output");
                if (DiosChildrenList != null)
                {
                    if (DiosChildrenList.Count > 0)
                    {
                        grip.iNumberOfOutputs = DiosChildrenList.Count;
                        grip.Outputs = new DIO[DiosChildrenList.Count];

                        int counter = 0;

                        foreach (XmlNode item in DiosChildrenList)
                        {
                            grip.Outputs[counter] = LoadDio(item);
                            ++counter;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A missing name attribute gives an empty name, and a missing Type gives E_DIO_TYPE.NONE.
        /// </summary>
        private DIO LoadDio(XmlNode item)
        {
            DIO Dio = null;
            E_DIO_TYPE e_dio_type = E_DIO_TYPE.NONE;
            string name = string.Empty;
            string descr = string.Empty;

            if (item.Attributes["name"] != null)
            {
                name = item.Attributes["name"].Value;
            }
            descr = string.Empty;
            if (item.Attributes["Type"] != null)
            {
                e_dio_type = ((E_DIO_TYPE)Convert.ToInt16(item.Attributes["Type"].Value));
            }

            Dio = new DIO(e_dio_type, name);


            // The Address child is required: without it Address is null and the loop throws.
            // Unknown attributes are ignored, and the numeric ones go through Convert.ToInt16, so
            // a value above 32767 throws an OverflowException.
            XmlNode Address = item.SelectSingleNode("Address");

            foreach (XmlAttribute att in Address.Attributes)
            {
                if (att.Name == "ioAddress")
                    Dio.addr.ioAdress = Convert.ToInt16(att.Value);
                else if (att.Name == "name")
                    Dio.addr.name = att.Value;
                else if (att.Name == "index")
                    Dio.addr.index = Convert.ToInt16(att.Value);
            }


            return Dio;
        }
    }
}
