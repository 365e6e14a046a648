/*
 * Loads IO-Link device descriptions (IODD XML) into a Device. It deserializes the device file and
 * the shared standard and unit definition files with XmlSerializer and builds a text-id lookup
 * from their external text collections. It then turns variables, datatypes and process data into
 * ST_ISDU_OBJ and Datatypes entries, sorted by index and subindex. The lookup is instance state
 * filled by device_iodd_change_std_language, so every name resolved during parsing depends on that
 * step running first. The public search methods find an IODD for a device id in the family folder
 * or download folder, fetch one from the IODD finder web API, or ask the user.
 */
using CALDEREN.Description;
using System.IO;
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using CALDEREN.Enums;
using System.Threading.Tasks;
using System.Xml.Serialization;
using static CALDEREN._PARAMETERS;
using CALDEREN.Utility;
using System.Windows.Forms;
using Newtonsoft.Json;
using CALDEREN.Themes;
using System.Net.Http;
using System.IO.Compression;

namespace CALDEREN
{
    /// <summary>
    /// One instance keeps the text dictionary and the last picture path between calls, so parse
    /// results and text lookups always reflect the device loaded last; loading another device
    /// clears and refills the dictionary.
    /// </summary>
    public class _IODD
    {
        const string sIoddDictFileName = "iodd_dict.xml";
        /// <summary>
        /// Relative standard-definitions folder appended to the common application data folder in
        /// every standard and language lookup below; it ends in a backslash so file names can be
        /// appended directly.
        /// </summary>
        string IODDFolderPath = Themes.Theme.dataFolderPath + @"StandardDefinitions\";
        // Portable under Mono (a folder c: in the working folder), and full: Mono lists a relative
        // folder given with a backslash as missing.
        static readonly string DownloadIODDFolderPath = Path.GetFullPath(FileUtility.PortablePath(@"C:\Temp\Pelvetix_Group\Download\Download IODDs\"));


        /// <summary>
        /// Set from the matching DeviceVariant's deviceSymbol, then rewritten as a full path next
        /// to the IODD, or emptied when that picture file is missing.
        /// </summary>
        String picturePath = string.Empty;
        bool b_DebugNoLimits = false;


        /// <summary>
        /// Maps text ids to display texts, filled from the device IODD, both standard files and an
        /// optional language file; every name and description lookup goes through
        /// GetTextFromDictionary against it.
        /// </summary>
        Dictionary<string, string> dictExternalTextCollection = new Dictionary<string, string>();

        /// <summary>
        /// Assignments are ignored, so the value is whatever the last load_device_iodd_data call
        /// left in picturePath.
        /// </summary>
        public string devicePicturePath
        {
            get { return picturePath; }
            set { }
        }

        public void SetDebugNoLimits(bool b_value)
        {
            b_DebugNoLimits = b_value;
        }

        /// <summary>
        /// Fills device from the IODD at s_filepath; productid selects the device variant that
        /// supplies the picture. A missing file only shows a dialog and leaves device untouched.
        /// Otherwise the order matters: texts must be in the dictionary before FillDataRecord,
        /// GetVariablen and GetProcessDataCollection resolve names, and the ISDU list is sorted
        /// only after every variable was added. Picture, ISDU container and IODD path are stored on
        /// device even when a standard file was missing, in which case the container stays as
        /// constructed.
        /// </summary>
        public void load_device_iodd_data(Device device, string s_filepath, string productid)
        {
            XDocument svmXml = null;
           
            if (!File.Exists(s_filepath))
            {
                using (MessageBoxDialog dialog = new MessageBoxDialog())
                {
                    // The dialog names the device id and the missing path; its result is not acted
                    // on, and the method ends after it closes.
                    dialog.SetMessage("Loading device IODD for id " + device.info.gi_DeviceID.ToString(), string.Format("IODD {0} not found!", s_filepath));
                    dialog.buttons = MessageBoxButtons.OK;
                    DialogResult result = dialog.ShowDialog();
                    if (result == DialogResult.OK)
                    { }
                }
            }
            else
            {
                svmXml = XDocument.Load(s_filepath);

                // One container collects the datatypes and ISDU objects from every parse step
                // below and is handed to device._isdu at the end.
                _ISDU share_isdu = new _ISDU();


                // Deserializes the whole device file; a malformed file or wrong root makes
                // XmlSerializer throw, which is not caught in this method.
                device._iodevice = UniversalIoddParser(s_filepath);

                // Both standard files are needed from here on. The parsers return null when the
                // folder or file is missing, and the text and datatype steps below only run when
                // both were loaded.
                device._standartDefinitions = ParseStandartDefinition();
                device._standartUnitDefinitions = ParseStandartUnitDefenition();



                // All three documents are required because the text dictionary is filled from each
                // of them and the datatype steps read the standard collection.
                if (device._iodevice != null && device._standartDefinitions != null && device._standartUnitDefinitions != null)
                {
                    // Any code outside the language list, such as pp here, sets the language file
                    // path to null, so only the primary-language texts of the three documents end
                    // up in the dictionary.
                    device_iodd_change_std_language(device, "pp");

                    // Device datatypes are registered before the standard ones; both are appended
                    // to share_isdu.devDataTypes in that order.
                    FillDataRecord(device._iodevice.ProfileBody.DeviceFunction.DatatypeCollection, share_isdu);
                    FillDataRecord(device._standartDefinitions.DatatypeCollection, share_isdu);


                    // Adds ISDU objects for each standard-variable reference and each device
                    // variable, resolving their datatypes along the way.
                    GetVariablen(device._iodevice, device._standartDefinitions, share_isdu);
                    // Process data is stored on device in its own lists, separate from the ISDU
                    // container.
                    GetProcessDataCollection(ref device);

                    // The first variant whose productId equals productid supplies the picture
                    // name; with no match picturePath is not assigned here.
                    var varDevVar = device._iodevice.ProfileBody.DeviceIdentity.DeviceVariantCollection.DeviceVariant.FirstOrDefault(v => v.productId == productid);
                    if (varDevVar != null)
                    {
                        picturePath = varDevVar.deviceSymbol;
                    }


                    // Orders by index, then subindex; OrderBy is a stable sort, so objects with
                    // equal index and subindex keep the order in which GetVariablen added them.
                    var sortedIsduArr = share_isdu.arr_isdu.OrderBy(p => p.i_index).ThenBy(p => p.i_subindex);
                    share_isdu.arr_isdu = sortedIsduArr.ToArray();
                }

                if (picturePath != string.Empty)
                {
                    // deviceSymbol is relative to the IODD's own folder, so everything up to and
                    // including the last separator (a file dialog under Mono gives '/') is kept. For
                    // example, C:\Data\dev.xml with pic.png gives C:\Data\pic.png. A path without a
                    // separator gives LastIndexOfAny -1, Remove(0) empties it, and only the picture
                    // name remains.
                    picturePath = s_filepath.Remove(s_filepath.LastIndexOfAny(new[] { '\\', '/' }) + 1) + picturePath;
                    // A missing picture file warns and clears the path, so device.PicturePath ends
                    // up either empty or naming a file that existed when checked.
                    if (!File.Exists(picturePath))
                    {
                        MessageBox.Show(string.Format("Picture {0} not found!",picturePath), "Loading device IODD for id " + device.info.gi_DeviceID.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        picturePath = string.Empty;
                    }
                }
                else
                {
                    // An empty picture path only warns; loading still completes and the remaining
                    // fields are assigned below.
                    MessageBox.Show(string.Format("Picture path in IODD for ProductID {0} not found! Picture path is empty.", device.info.gs_ProductID),
                        "Loading device IODD for id " + device.info.gi_DeviceID.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                device.PicturePath = picturePath;
                device._isdu = share_isdu;
                // Records which file this device was loaded from, so later code can find the same
                // IODD again.
                device.info.gs_iodd_xml_path = s_filepath;
            }
        }

        // Fügt Text Definitionen in das Array hinzu
        public void device_iodd_change_std_language(Device device, string lang)
        {
            // Rebuilds the text dictionary: it clears it and adds the primary-language texts of
            // the device IODD, the standard definitions and the unit definitions in that order. It
            // then adds language-file texts only for ids not yet present, so primary texts win
            // over translations. When the standard folder is missing nothing happens and the
            // dictionary keeps its previous content.
            string filepath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + IODDFolderPath;
            if (Directory.Exists(filepath))
            {
                // Each supported two-letter code selects the StandardDefinitions file with that
                // suffix, for example de gives IODD-StandardDefinitions1.1-de.xml in the same
                // folder.
                if (lang == "de")
                {
                    filepath += "IODD-StandardDefinitions1.1-de.xml";
                }
                else if (lang == "es")
                {
                    filepath += "IODD-StandardDefinitions1.1-es.xml";
                }
                else if (lang == "fr")
                {
                    filepath += "IODD-StandardDefinitions1.1-fr.xml";
                }
                else if (lang == "it")
                {
                    filepath += "IODD-StandardDefinitions1.1-it.xml";
                }
                else if (lang == "ja")
                {
                    filepath += "IODD-StandardDefinitions1.1-ja.xml";
                }
                else if (lang == "ko")
                {
                    filepath += "IODD-StandardDefinitions1.1-ko.xml";
                }
                else if (lang == "pt")
                {
                    filepath += "IODD-StandardDefinitions1.1-pt.xml";
                }
                else if (lang == "ru")
                {
                    filepath += "IODD-StandardDefinitions1.1-ru.xml";
                }
                else if (lang == "zh")
                {
                    filepath += "IODD-StandardDefinitions1.1-zh.xml";
                }
                else
                {
                    // Unknown codes, en included, leave no language file; File.Exists(null) is
                    // false, so the merge below is skipped.
                    filepath = null;
                }
                dictExternalTextCollection.Clear();
                // FillDictExternalTextCollection uses Dictionary.Add, so an id that appears in
                // more than one of these three collections throws ArgumentException.
                FillDictExternalTextCollection(device._iodevice.ExternalTextCollection);
                FillDictExternalTextCollection(device._standartDefinitions.ExternalTextCollection);
                FillDictExternalTextCollection(device._standartUnitDefinitions.ExternalTextCollection);

                if (File.Exists(filepath))
                {
                    // Only the language file's own texts are merged; ContainsKey keeps the first
                    // text for each id, so texts from the three primary collections are never
                    // replaced.
                    ExternalTextDocumentT ddt = ParsExternalTextDocumentT(filepath);
                    foreach (TextDefinitionT text in ddt.Language.Items)
                    {
                        if (!dictExternalTextCollection.ContainsKey(text.id))
                            dictExternalTextCollection.Add(text.id, text.value);
                    }
                }
            }
        }

        /// <summary>
        /// Parst die IODD Datei aus s_filepath
        /// </summary>
        /// <returns>
        /// Ergebnis
        /// </returns>
        private IODevice UniversalIoddParser(string s_filepath)
        {
            // Deserializes the IODD with IODevice as root element in the IODD 2010/10 namespace; a
            // root with another name or namespace makes Deserialize throw
            // InvalidOperationException.
            IODevice iODevice = null;
            // Parameter fuer XMLSerializer erzeugen
            XmlRootAttribute xmlRootAttribute = new XmlRootAttribute();
            xmlRootAttribute.ElementName = "IODevice";
            xmlRootAttribute.Namespace = "http://www.io-link.com/IODD/2010/10";
            xmlRootAttribute.IsNullable = true;

            // XMLSerializer erzeugen
            XmlSerializer iODeviceSerializer = new XmlSerializer(typeof(IODevice), xmlRootAttribute);

            // The reader is disposed when deserialization ends, including when it throws.
            using (TextReader textReader = new StreamReader(s_filepath))
            {
                iODevice = (IODevice)iODeviceSerializer.Deserialize(textReader);
            }

            return iODevice;
        }

        private ExternalTextDocumentT ParsExternalTextDocumentT(string sFilePath)
        {
            // Same pattern as UniversalIoddParser for a language text file whose root is
            // ExternalTextDocument; the caller reads Language.Items from the result.
            ExternalTextDocumentT iODevice = null;

            // Parameter fuer XMLSerializer erzeugen
            XmlRootAttribute xmlRootAttribute = new XmlRootAttribute();
            xmlRootAttribute.ElementName = "ExternalTextDocument";
            xmlRootAttribute.Namespace = "http://www.io-link.com/IODD/2010/10";
            xmlRootAttribute.IsNullable = true;

            // XMLSerializer erzeugen
            XmlSerializer iODeviceSerializer = new XmlSerializer(typeof(ExternalTextDocumentT), xmlRootAttribute);

            using (TextReader textReader = new StreamReader(sFilePath))
            {
                iODevice = (ExternalTextDocumentT)iODeviceSerializer.Deserialize(textReader);
            }

            return iODevice;
        }


        private IODDStandardDefinitionsT ParseStandartDefinition()
        {
            // Reads IODD-StandardDefinitions1.1.xml from the standard folder. Returns null when
            // the folder is missing, silently, or when the file is missing, after a message box;
            // load_device_iodd_data then skips all text and datatype parsing.
            IODDStandardDefinitionsT iODStandDef = null;
            // Parameter fuer XMLSerializer erzeugen
            XmlRootAttribute xmlRootAttribute = new XmlRootAttribute();
            xmlRootAttribute.ElementName = "IODDStandardDefinitions";
            xmlRootAttribute.Namespace = "http://www.io-link.com/IODD/2010/10";
            xmlRootAttribute.IsNullable = true;

            // XMLSerializer erzeugen
            XmlSerializer iODStandDefSerializer = new XmlSerializer(typeof(IODDStandardDefinitionsT), xmlRootAttribute);
            // The folder path is built the same way in every standard and language lookup of this
            // class.
            string filepath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + IODDFolderPath;
            if (Directory.Exists(filepath))
            {
                filepath = filepath + "IODD-StandardDefinitions1.1.xml";
                if (File.Exists(filepath))
                {
                    using (TextReader textReader = new StreamReader(filepath))
                    {
                        iODStandDef = (IODDStandardDefinitionsT)iODStandDefSerializer.Deserialize(textReader);
                    }

                }
                else
                    MessageBox.Show("File IODD-StandardDefinitions1.1.xml is not found.");
            }

            return iODStandDef;
        }
        private IODDStandardUnitDefinitionsT ParseStandartUnitDefenition()
        {
            // Unit counterpart of ParseStandartDefinition, reading
            // IODD-StandardUnitDefinitions1.1.xml with the same null results for a missing folder
            // or file.
            IODDStandardUnitDefinitionsT iODStandDef = null;
            string filepath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + IODDFolderPath;

            // Parameter fuer XMLSerializer erzeugen
            XmlRootAttribute xmlRootAttribute = new XmlRootAttribute();
            xmlRootAttribute.ElementName = "IODDStandardUnitDefinitions";
            xmlRootAttribute.Namespace = "http://www.io-link.com/IODD/2010/10";
            xmlRootAttribute.IsNullable = true;

            // XMLSerializer erzeugen
            XmlSerializer iODStandDefSerializer = new XmlSerializer(typeof(IODDStandardUnitDefinitionsT), xmlRootAttribute);
            string filepath_exc = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + IODDFolderPath;
            if (Directory.Exists(filepath))
            {
                filepath = filepath + "IODD-StandardUnitDefinitions1.1.xml";

                if (File.Exists(filepath))
                {
                    using (TextReader textReader = new StreamReader(filepath))
                    {
                        iODStandDef = (IODDStandardUnitDefinitionsT)iODStandDefSerializer.Deserialize(textReader);
                    }

                }
                else
                    MessageBox.Show("File IODD-StandardUnitDefinitions1.1.xml is not found.");
            }

            return iODStandDef;
        }

        private void FillDictExternalTextCollection(ExternalTextCollectionT Collection)
        {
            // Adds each primary-language text definition under its id. Dictionary.Add throws on an
            // id already present, and the loop requires PrimaryLanguage and its Items to be set.
            foreach (TextDefinitionT item in Collection.PrimaryLanguage.Items)
            {
                dictExternalTextCollection.Add(item.id, item.value);
            }
        }

        /// <summary>
        /// Standard-variable references are handled first, then the device's own variables, each
        /// producing zero or more ISDU objects; because load_device_iodd_data later sorts by index
        /// and subindex, this order only decides ties.
        /// </summary>
        private void GetVariablen(IODevice iODevice, IODDStandardDefinitionsT iODDStandardDefinitions, _ISDU dynamic_isdu)
        {
            //Standart

            foreach (var variable in iODevice.ProfileBody.DeviceFunction.VariableCollection.StdVariableRef)
            {
                // A reference whose id is not in the standard definitions yields an empty list and
                // adds nothing.
                List<ST_ISDU_OBJ> listIsdu_obj = ParsStandartVariableRef(variable, iODevice, iODDStandardDefinitions);

                foreach (var item in listIsdu_obj)
                {
                    dynamic_isdu.AddItemToIsduArray(item);

                }
            }

            foreach (var variable in iODevice.ProfileBody.DeviceFunction.VariableCollection.Variable)
            {
                List<ST_ISDU_OBJ> listIsdu_obj = ParseVariableDataType(variable, iODevice, iODDStandardDefinitions);

                foreach (var item in listIsdu_obj)
                {
                    dynamic_isdu.AddItemToIsduArray(item);

                }
            }
        }

        /// <summary>
        /// Parst eine Variable aus den referenzierten IODD-StandardDefinitions
        /// </summary>
        /// <param name="variable">
        /// Variable mit StdVariable-Referenz
        /// </param>
        /// <param name="iODevice">
        /// Wird evtl. fuer interne Referenzen benoetigt
        /// </param>
        /// <param name="iODDStandardDefinitions">
        /// Referenzierte IODD-StandardDefinitions
        /// </param>
        /// <returns>
        /// Liste der geparsten Variablen
        /// </returns>
        private List<ST_ISDU_OBJ> ParsStandartVariableRef(StdVariableRefT variable, IODevice iODevice, IODDStandardDefinitionsT iODDStandardDefinitions)
        {
            // Looks the reference id up in the standard VariableCollection and parses the found
            // standard variable. Single values carried on the reference itself are picked up later
            // by the integer parsers, which search StdVariableRef again by the same id.
            List<ST_ISDU_OBJ> listIsdu_obj = new List<ST_ISDU_OBJ>();
            AbstractVariableT aVariable = iODDStandardDefinitions.VariableCollection.Variable.FirstOrDefault(p => p.id == variable.id);

            if (aVariable != null)
            {
                listIsdu_obj = ParseVariableDataType(aVariable, iODevice, iODDStandardDefinitions);
            }
            return listIsdu_obj;
        }

        /// <summary>
        /// Stores the IODD's ProcessDataCollection on device and parses each ProcessDataIn and
        /// ProcessDataOut into the input and output lists. The lists are created on first use, so a
        /// device without inputs or outputs keeps that list null, and entries are appended to lists
        /// already present.
        /// </summary>
        private void GetProcessDataCollection(ref Device device)
        {
            // Requires the IODD to have a ProcessDataCollection; only ProcessData inside it may be
            // null.
            device._processData = device._iodevice.ProfileBody.DeviceFunction.ProcessDataCollection;

            if (device._processData.ProcessData != null)
            {
                foreach (var processdata in device._processData.ProcessData)
                {
                    if (processdata.ProcessDataIn != null)
                    {
                        if (device.processDataIn == null)
                            device.processDataIn = new List<ST_ISDU_OBJ>();

                        // One ST_ISDU_OBJ per ProcessData entry, added in document order.
                        ST_ISDU_OBJ pd_input = ParseProcessDataItemT(processdata.ProcessDataIn, device._iodevice);
                        device.processDataIn.Add(pd_input);
                    }
                    if (processdata.ProcessDataOut != null)
                    {
                        if (device.processDataOut == null)
                            device.processDataOut = new List<ST_ISDU_OBJ>();

                        ST_ISDU_OBJ pd_output = ParseProcessDataItemT(processdata.ProcessDataOut, device._iodevice);
                        device.processDataOut.Add(pd_output);
                    }

                }
            }
        }

        // Parst die einzelnen Variablen
        // Dabei wird erst die dazugehörige Liste angesprungen, die Variablenporperty definiert und über das DataType Level der Wert befüllt
        private ST_ISDU_OBJ ParseProcessDataItemT(ProcessDataItemT pdata, IODevice iODevice)
        {
            // Copies id, bit length and name text, then lets ParseDataType fill the type details
            // from pdata.Item. ParseDataType may overwrite i_length, e_data_type and sys_data_type
            // set here; for example a UIntegerT item replaces i_length with its own bitLength.
            ST_ISDU_OBJ _Data_Item = new ST_ISDU_OBJ();
            _Data_Item.s_id = pdata.id;
            _Data_Item.i_length = pdata.bitLength;
            _Data_Item.s_name = GetTextFromDictionary(pdata.Name.textId);
            _Data_Item.s_textid = pdata.Name.textId;
            _Data_Item.s_text = _Data_Item.s_name;
            // s_datatypeId holds the CLR type name of the process data item, or the referenced
            // datatype id when the item is a datatype reference, which ParseDataType resolves.
            _Data_Item.s_datatypeId = pdata.GetType().ToString();
            if (pdata.Item is DatatypeRefT)
                _Data_Item.s_datatypeId = (pdata.Item as DatatypeRefT).datatypeId;
            _Data_Item.sys_data_type = pdata.GetType();

            // Must follow the s_datatypeId assignment, because the DatatypeRefT branch of
            // ParseDataType resolves the id stored on the object; no standard definitions are
            // passed, so process data references resolve only against the device's
            // DatatypeCollection.
            ParseDataType(pdata.Item, iODevice, ref _Data_Item);

            return _Data_Item;
        }



        // Parst die einzelnen Variablen
        // Dabei wird erst die dazugehörige Liste angesprungen, die Variablenporperty definiert und über das DataType Level der Wert befüllt
        private List<ST_ISDU_OBJ> ParseVariableDataType(AbstractVariableT variable, IODevice iODevice, IODDStandardDefinitionsT iODDStandardDefinitions)
        {
            // Dispatches on the direct base class of variable.Item: simple and number types are
            // filled by ParseDataType, records expand into child objects, and datatype references
            // are resolved against the device and then the standard DatatypeCollection. Array,
            // union and unmatched items add nothing, so the returned list is empty for them; every
            // other branch adds exactly one object.
            List<ST_ISDU_OBJ> listVariable = new List<ST_ISDU_OBJ>();
            Type variableType = variable.Item.GetType();
            // UnderlyingSystemType of a runtime type is that type itself, so this is the direct
            // base class; a type deriving from the listed classes through an intermediate class
            // matches none of the branches.
            Type variableTypeBase = variableType.UnderlyingSystemType.BaseType;

            // Parsen aller SimpleRefDatatypes
            if (variableTypeBase == typeof(SimpleDatatypeT))
            {
                ST_ISDU_OBJ _Variable = ReadVariableStandartProperties(variable);
                ParseDataType(variable.Item, iODevice, ref _Variable);
                listVariable.Add(_Variable);
            }
            // Parsen aller NumberRefDatatypes
            else if (variableTypeBase == typeof(NumberT))
            {
                ST_ISDU_OBJ _Variable = ReadVariableStandartProperties(variable);
                ParseDataType(variable.Item, iODevice, ref _Variable);
                listVariable.Add(_Variable);
            }
            // Parsen aller Complex-Datatypes
            else if (variableTypeBase == typeof(ComplexDatatypeT))
            {
                // Parsen von Record
                if (variableType == typeof(RecordT))
                {
                    ST_ISDU_OBJ _Variable = ReadVariableStandartProperties(variable);

                    // Record length and type come from the RecordT itself; ParseDataTypeRecordT
                    // then sets subindex support and adds one child object per record item.
                    _Variable.i_length = (variable.Item as RecordT).bitLength;
                    _Variable.e_data_type = DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum(variable.Item.GetType().ToString(), _Variable.i_length);
                    _Variable.sys_data_type = variable.Item.GetType();
                    ParseDataTypeRecordT(iODevice, variable.Item as RecordT, ref _Variable);
                    listVariable.Add(_Variable);
                }
                // Parsen von Array
                else if (variableType == typeof(ArrayT))
                {
                }
            }
            // Parse NONE Standart DataType
            else if (variableTypeBase == typeof(object))
            {
                ST_ISDU_OBJ _Variable = ReadVariableStandartProperties(variable);

                //e_data_type von DatatypeRefT holen
                if (variableType == typeof(DatatypeRefT))
                    _Variable.e_data_type = DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum(((DatatypeRefT)variable.Item).datatypeId, 0); //unbekannt
                else
                    _Variable.e_data_type = DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum(variable.Item.GetType().ToString(), 0); //unbekannt

                _Variable.sys_data_type = variable.Item.GetType();

                _Variable.s_datatypeId = variable.Item.GetType().ToString();
                if (variableType == typeof(DatatypeRefT))
                {
                    _Variable.s_datatypeId = ((DatatypeRefT)variable.Item).datatypeId;
                    // Standard definitions are passed here, so a variable reference falls back to
                    // the standard DatatypeCollection when the device has no datatype with that
                    // id.
                    ParseDataTypeRefT(iODevice, ref _Variable, ((DatatypeRefT)variable.Item).datatypeId, iODDStandardDefinitions);
                }


                listVariable.Add(_Variable);
            }
            // Parsen aller Unions
            else if (variableTypeBase == typeof(ProcessDataInUnionT))
            {
            }

            return listVariable;
        }


        private void ParseDataType(Object Item, IODevice iODevice, ref ST_ISDU_OBJ variable)
        {
            // Fills type-specific fields by the exact runtime type of Item, so a subclass of a
            // listed type matches no branch. Time and TimeSpan return with nothing set, and an
            // unlisted type leaves the object as it was. The DatatypeRefT branch ignores Item and
            // resolves variable.s_datatypeId, so callers must store the referenced id there first.
            Type variableType = Item.GetType();

            if (variableType == typeof(BooleanT))
            {
                // Parsen von Boolean

                ParseDataTypeBooleanT(Item as BooleanT, ref variable);


            }
            else if (variableType == typeof(StringT))
            {
                // Parsen von String
                ParseDataTypeStringT(Item as StringT, ref variable);
            }
            else if (variableType == typeof(OctetStringT))
            {
                // Parsen von String
                ParseDataTypeStringT(Item as OctetStringT, ref variable);
            }

            else if (variableType == typeof(TimeT))
            {
                return;
            }

            else if (variableType == typeof(TimeSpanT))
            {
                return;
            }


            else if (variableType == typeof(UIntegerT))
            {
                // Parsen von UInteger
                ParseDataTypeUIntegerT(Item as UIntegerT, ref variable, iODevice);


            }
            else if (variableType == typeof(IntegerT))
            {

                // Parsen von Integer
                ParseDataTypeIntegerT(Item as IntegerT, ref variable, iODevice);


            }
            else if (variableType == typeof(Float32T))
            {

                // Parsen von Float32T
                ParseDataTypeFloat32T(Item as Float32T, ref variable);

            }
            else if (variableType == typeof(DatatypeRefT))
            {

                ParseDataTypeRefT(iODevice, ref variable, variable.s_datatypeId, null);
            }
            else if (variableType == typeof(RecordT))
            {

                // Record items recurse back into this method for their own datatypes, so nested
                // records expand level by level.
                ParseDataTypeRecordT(iODevice, Item as RecordT, ref variable);
            }
        }

        // Liest die allgemeinen Eigenschaften einer Variablen aus
        private ST_ISDU_OBJ ReadVariableStandartProperties(AbstractVariableT variable)
        {
            // Builds a fresh ISDU object with the fields common to all variable kinds: id, index,
            // rights, name, description, record item infos, and the item's CLR type as a
            // provisional datatype id and system type. Only device variables carry a default
            // value; standard variables set just the index, and any other subclass leaves the
            // index at its default.
            ST_ISDU_OBJ _Variable = new ST_ISDU_OBJ();
            _Variable.s_id = variable.id;
            // Index aus VariableCollectionTVariable bzw. IODDStandardVariableT lesen
            if (variable.GetType() == typeof(VariableCollectionTVariable))
            {
                _Variable.i_index = ((VariableCollectionTVariable)variable).index;
                _Variable.default_value = ((VariableCollectionTVariable)variable).defaultValue;
            }
            else if (variable.GetType() == typeof(IODDStandardVariableT))
            {
                _Variable.i_index = ((IODDStandardVariableT)variable).index;
            }

            _Variable.e_rights = _PARAMETERS.RevertEnumRightsType(variable.accessRights.ToString());                                        // AccessRight von Variable holen
            // Name and text hold the same resolved text; an empty or unknown id gives the literal
            // no text string from GetTextFromDictionary.
            _Variable.s_name = GetTextFromDictionary(variable.Name.textId);
            _Variable.s_text = GetTextFromDictionary(variable.Name.textId);
            _Variable.s_datatypeId = variable.Item.GetType().ToString();
            _Variable.sys_data_type = variable.Item.GetType();

            // Description
            if (variable.Description != null)
            {
                _Variable.s_description_textid = variable.Description.textId;
                _Variable.s_description_text = GetTextFromDictionary(variable.Description.textId);
            }

            // RecordItems
            if (variable.RecordItemInfo != null)
            {
                // RecordInfos is created only when at least one RecordItemInfo exists, so it stays
                // null otherwise.
                foreach (RecordItemInfoT recordItemInfo in variable.RecordItemInfo)
                {
                    if (_Variable.RecordInfos == null)
                        _Variable.RecordInfos = new List<RecordItemInfoT>();
                    _Variable.RecordInfos.Add(recordItemInfo);
                }
            }

            return _Variable;
        }

        // Parsen von String
        private void ParseDataTypeStringT(StringT variableItem, ref ST_ISDU_OBJ _Variable)
        {
            // For strings i_length is the IODD fixedLength count, which is passed to the converter
            // in place of a bit length; the encoding is kept as its enum name.
            _Variable.encoding = variableItem.encoding.ToString();
            _Variable.i_length = variableItem.fixedLength;
            _Variable.e_data_type = DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum(variableItem.GetType().ToString(), _Variable.i_length);
            _Variable.sys_data_type = variableItem.GetType();
        }

        // Parsen von OctetString
        private void ParseDataTypeStringT(OctetStringT variableItem, ref ST_ISDU_OBJ _Variable)
        {
            // ParseDataType's OctetStringT branch passes an OctetStringT, so this overload is the
            // one chosen; it sets the same fields as the string overload apart from encoding.
            _Variable.i_length = variableItem.fixedLength;
            _Variable.e_data_type = DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum(variableItem.GetType().ToString(), _Variable.i_length);
            _Variable.sys_data_type = variableItem.GetType();
        }


        // Parsen von Boolean
        private void ParseDataTypeBooleanT(BooleanT variableItem, ref ST_ISDU_OBJ _Variable)
        {
            // Booleans get length 1 whatever the IODD says; each SingleValue is kept so
            // GetSingleValue can map a raw value to its named text.
            _Variable.e_data_type = DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum(variableItem.GetType().ToString(), 1);
            _Variable.sys_data_type = variableItem.GetType();
            _Variable.i_length = 1;


            if (variableItem.SingleValue != null)
            {
                foreach (BooleanValueT item in variableItem.SingleValue)
                {

                    if (_Variable.single_values == null)
                    {
                        _Variable.single_values = new List<BooleanValueT>();
                    }
                    _Variable.single_values.Add(item);
                }
            }
        }


        // Parsen von Float32
        private void ParseDataTypeFloat32T(Float32T variableItem, ref ST_ISDU_OBJ _Variable)
        {
            // Float32 is always 32 bits. Items mixes single values and ranges, split by exact type
            // into single_values and values_ranges, each list created on first use; any other
            // value type is dropped.
            _Variable.e_data_type = DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum(variableItem.GetType().ToString(), 32);
            _Variable.sys_data_type = variableItem.GetType();
            _Variable.i_length = 32;

            if (variableItem.Items != null)
            {
                foreach (AbstractValueT item in variableItem.Items)
                {
                    if (item.GetType() == typeof(Float32ValueT))
                    {

                        if (_Variable.single_values == null)
                        {
                            _Variable.single_values = new List<Float32ValueT>();
                        }
                        _Variable.single_values.Add((Float32ValueT)item);
                    }
                    else if (item.GetType() == typeof(Float32ValueRangeT))
                    {
                        if (_Variable.values_ranges == null)
                        {
                            _Variable.values_ranges = new List<Float32ValueRangeT>();
                        }
                        _Variable.values_ranges.Add((Float32ValueRangeT)item);
                    }
                }
            }
        }

        // Parsen von Integer
        private void ParseDataTypeIntegerT(IntegerT variableItem, ref ST_ISDU_OBJ _Variable, IODevice iODevice)
        {
            // Length comes from bitLength. After the datatype's own values, single values on a
            // StdVariableRef whose id equals this object's s_id are appended as extra
            // IntegerValueT entries. That merge runs only when the datatype has its own Items
            // array.
            _Variable.i_length = variableItem.bitLength;
            _Variable.e_data_type = DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum(variableItem.GetType().ToString(), _Variable.i_length);
            _Variable.sys_data_type = variableItem.GetType();

            if (variableItem.Items != null)
            {

                foreach (AbstractValueT item in variableItem.Items)
                {
                    if (item.GetType() == typeof(IntegerValueT))
                    {

                        if (_Variable.single_values == null)
                        {
                            _Variable.single_values = new List<IntegerValueT>();
                        }
                        _Variable.single_values.Add((IntegerValueT)item);
                    }
                    else if (item.GetType() == typeof(IntegerValueRangeT))
                    {
                        if (_Variable.values_ranges == null)
                        {
                            _Variable.values_ranges = new List<IntegerValueRangeT>();
                        }
                        _Variable.values_ranges.Add((IntegerValueRangeT)item);
                    }
                }


                // The lookup key is the variable id kept in s_id; an empty id skips the merge.
                string isdu_index = _Variable.s_id;

                if (iODevice.ProfileBody.DeviceFunction.VariableCollection.StdVariableRef != null && !string.IsNullOrEmpty(isdu_index))
                {
                    StdVariableRefT stdVariableRefT = iODevice.ProfileBody.DeviceFunction.VariableCollection.StdVariableRef.FirstOrDefault(p => p.id == isdu_index);
                    if (stdVariableRefT != null)
                    {
                        if (stdVariableRefT.Items != null)
                        {
                            foreach (object item in stdVariableRefT.Items)
                            {
                                Type variableType = item.GetType();

                                // Both reference kinds become IntegerValueT converted with
                                // Convert.ToInt64. Only StdDataItemRefTSingleValue supplies a
                                // Name, so an entry from StdSingleValueRefT has a null name and
                                // GetSingleValue and GetSingleValueDict skip it.
                                if (variableType == typeof(StdSingleValueRefT) || variableType == typeof(StdDataItemRefTSingleValue))
                                {
                                    if (_Variable.single_values == null)
                                    {
                                        _Variable.single_values = new List<IntegerValueT>();
                                    }
                                    IntegerValueT itv = new IntegerValueT();
                                    itv.Name = (item as StdDataItemRefTSingleValue) == null ? null : (item as StdDataItemRefTSingleValue).Name;
                                    if (variableType == typeof(StdSingleValueRefT))
                                        itv.value = Convert.ToInt64((item as StdSingleValueRefT).value);
                                    else
                                        itv.value = Convert.ToInt64((item as StdDataItemRefTSingleValue).value);

                                    _Variable.single_values.Add(itv);
                                }
                            }
                        }
                    }
                }
            }
        }

        // Parsen von UInteger
        private void ParseDataTypeUIntegerT(UIntegerT variableItem, ref ST_ISDU_OBJ _Variable, IODevice iODevice)
        {
            // Mirrors ParseDataTypeIntegerT with UIntegerValueT and Convert.ToUInt64, including
            // the rule that standard single values are merged only when the datatype has its own
            // Items.
            _Variable.i_length = variableItem.bitLength;
            _Variable.e_data_type = DatatypeConverter.RevertEnumDataTypeFromXML_AsEnum(variableItem.GetType().ToString(), _Variable.i_length);
            _Variable.sys_data_type = variableItem.GetType();

            if (variableItem.Items != null)
            {

                foreach (AbstractValueT item in variableItem.Items)
                {
                    if (item.GetType() == typeof(UIntegerValueT))
                    {

                        if (_Variable.single_values == null)
                        {
                            _Variable.single_values = new List<UIntegerValueT>();
                        }
                        _Variable.single_values.Add((UIntegerValueT)item);
                    }
                    else if (item.GetType() == typeof(UIntegerValueRangeT))
                    {
                        if (_Variable.values_ranges == null)
                        {
                            _Variable.values_ranges = new List<UIntegerValueRangeT>();
                        }
                        _Variable.values_ranges.Add((UIntegerValueRangeT)item);
                    }
                }


                string isdu_index = _Variable.s_id;

                if (iODevice.ProfileBody.DeviceFunction.VariableCollection.StdVariableRef != null && !string.IsNullOrEmpty(isdu_index))
                {
                    StdVariableRefT stdVariableRefT = iODevice.ProfileBody.DeviceFunction.VariableCollection.StdVariableRef.FirstOrDefault(p => p.id == isdu_index);
                    if (stdVariableRefT != null)
                    {
                        if (stdVariableRefT.Items != null)
                        {
                            foreach (object item in stdVariableRefT.Items)
                            {
                                Type variableType = item.GetType();

                                if (variableType == typeof(StdSingleValueRefT) || variableType == typeof(StdDataItemRefTSingleValue))
                                {
                                    if (_Variable.single_values == null)
                                    {
                                        _Variable.single_values = new List<UIntegerValueT>();
                                    }
                                    UIntegerValueT itv = new UIntegerValueT();
                                    itv.Name = (item as StdDataItemRefTSingleValue) == null ? null : (item as StdDataItemRefTSingleValue).Name;
                                    if (variableType == typeof(StdSingleValueRefT))
                                        itv.value = Convert.ToUInt64((item as StdSingleValueRefT).value);
                                    else
                                        itv.value = Convert.ToUInt64((item as StdDataItemRefTSingleValue).value);

                                    _Variable.single_values.Add(itv);
                                }
                            }
                        }
                    }
                }
            }
        }



        // Parsen von Record
        private void ParseDataTypeRecordT(IODevice iODevice, RecordT variableItem, ref ST_ISDU_OBJ _Variable)
        {
            // Adds one child object per RecordItem to RecodrItems, each with the parent's index,
            // its own subindex and bit offset, name and description texts, typed through
            // ParseDataType. The parent's e_data_type is not set here.
            _Variable.b_subindexAccessSupported = variableItem.subindexAccessSupported;
            _Variable.i_length = variableItem.bitLength;
            if (variableItem.RecordItem != null)
            {
                foreach (RecordItemT recordItem in variableItem.RecordItem)
                {
                    ST_ISDU_OBJ item = new ST_ISDU_OBJ();
                    // The parent's i_index must already be set; on the variable path it comes from
                    // ReadVariableStandartProperties before the record is parsed.
                    item.i_index = _Variable.i_index;
                    item.i_subindex = recordItem.subindex;
                    item.i_bitoffset = recordItem.bitOffset;
                    if (recordItem != null)
                        item.e_rights = _PARAMETERS.RevertEnumRightsType(recordItem.accessRightRestriction.ToString());
                    else
                        item.e_rights = _Variable.e_rights;

                    item.s_name = GetTextFromDictionary(recordItem.Name.textId);
                    item.s_text = GetTextFromDictionary(recordItem.Name.textId);
                    item.s_textid = recordItem.Name.textId;

                    item.s_datatypeId = recordItem.Item.GetType().ToString();
                    item.sys_data_type = recordItem.Item.GetType();
                    if (recordItem.Description != null)
                    {
                        item.s_description_textid = recordItem.Description.textId;
                        item.s_description_text = GetTextFromDictionary(recordItem.Description.textId);
                    }
                    // For a DatatypeRefT item the referenced id replaces the CLR type name before
                    // ParseDataType, whose reference branch resolves it among the device datatypes
                    // only.
                    if (recordItem.Item.GetType() == typeof(DatatypeRefT))
                    {
                        item.s_datatypeId = (recordItem.Item as DatatypeRefT).datatypeId;
                    }
                    ParseDataType(recordItem.Item, iODevice, ref item);
                    if (_Variable.RecodrItems == null)
                        _Variable.RecodrItems = new List<ST_ISDU_OBJ>();
                    _Variable.RecodrItems.Add(item);
                }
            }


        }


        /// <summary>
        /// Looks the id up first among the device's datatypes and then, only when given, among the
        /// standard datatypes, so a device entry wins on a shared id. Nothing happens when the
        /// device has no DatatypeCollection, even with standard definitions given, or when neither
        /// source has the id.
        /// </summary>
        private void ParseDataTypeRefT(IODevice iODevice, ref ST_ISDU_OBJ _Variable, string datatypeId, IODDStandardDefinitionsT iODDStandardDefinitions)
        {
            if (iODevice.ProfileBody.DeviceFunction.DatatypeCollection != null)
            {
                DatatypeT datatype = iODevice.ProfileBody.DeviceFunction.DatatypeCollection.Datatype.FirstOrDefault(p => p.id == datatypeId);
                if (datatype != null)
                {
                    // Records are routed straight to ParseDataTypeRecordT; other types go through
                    // ParseDataType's type dispatch.
                    if (datatype.GetType() == typeof(RecordT))
                        ParseDataTypeRecordT(iODevice, datatype as RecordT, ref _Variable);
                    else
                    {
                        ParseDataType(datatype, iODevice, ref _Variable);
                    }
                }
                else if (iODDStandardDefinitions != null)
                {
                    DatatypeT Stddatatype = iODDStandardDefinitions.DatatypeCollection.Datatype.FirstOrDefault(p => p.id == datatypeId);
                    if (Stddatatype != null)
                    {
                        if (Stddatatype.GetType() == typeof(RecordT))
                            ParseDataTypeRecordT(iODevice, Stddatatype as RecordT, ref _Variable);
                        else
                        {
                            ParseDataType(Stddatatype, iODevice, ref _Variable);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns each datatype of a collection into a Datatypes entry holding its id and CLR type
        /// name and appends it to devDataTypes; a null collection adds nothing. Record item names
        /// are resolved through the text dictionary, so it must be filled first.
        /// </summary>
        private void FillDataRecord(DatatypeCollectionT dtCollection, _ISDU dynamic_isdu)
        {
            if (dtCollection != null)
            {
                if (dtCollection.Datatype.Count() > 0)
                {
                    foreach (DatatypeT dt in dtCollection.Datatype)
                    {
                        Datatypes container = new Datatypes();
                        container.s_textid = dt.id;
                        container.data_type = dt.GetType().ToString();

                        GetDataTypeProperties(ref container, dt);
                        dynamic_isdu.devDataTypes.Add(container);
                    }
                }
            }
        }



        private void GetDataTypeProperties(ref Datatypes prog_dt, DatatypeT iodd_dt)
        {

            // Fills bitLength and value lists by exact type; OctetString, Time, TimeSpan and
            // unlisted types leave the container with only its id and type name.
            Type variableType = iodd_dt.GetType();

            if (variableType == typeof(BooleanT))
            {

                DataTypePropertiesBooleanT(iodd_dt as BooleanT, ref prog_dt);
            }
            else if (variableType == typeof(StringT))
            {

                DataTypePropertiesStringT(iodd_dt as StringT, ref prog_dt);
            }
            else if (variableType == typeof(OctetStringT))
            {
                return;
            }

            else if (variableType == typeof(TimeT))
            {
                return;
            }

            else if (variableType == typeof(TimeSpanT))
            {
                return;
            }


            else if (variableType == typeof(UIntegerT))
            {

                DataTypePropertiesUIntegerT(iodd_dt as UIntegerT, ref prog_dt);


            }
            else if (variableType == typeof(IntegerT))
            {
                DataTypePropertiesIntegerT(iodd_dt as IntegerT, ref prog_dt);
            }
            else if (variableType == typeof(Float32T))
            {


                DataTypePropertiesFloat32T(iodd_dt as Float32T, ref prog_dt);

            }
            else if (variableType == typeof(RecordT))
            {
                DataTypePropertiesRecordT(iodd_dt as RecordT, ref prog_dt);
            }
        }

        private void DataTypePropertiesRecordT(RecordT record, ref Datatypes prog_dt)
        {
            // Each record item becomes a RecordItem with offset, subindex, CLR type, name and
            // rights. Its bitLength comes from a temporary Datatypes filled from the item's inline
            // datatype; when the item is not a DatatypeT that length stays at whatever a new
            // Datatypes holds.
            prog_dt.bitLength = record.bitLength;
            prog_dt.subindexAccessSupported = record.subindexAccessSupported;

            if (record.RecordItem != null)
            {
                foreach (RecordItemT recordItem in record.RecordItem)
                {
                    RecordItem prog_recordItem = new RecordItem();

                    prog_recordItem.bitOffset = recordItem.bitOffset;
                    prog_recordItem.subindex = recordItem.subindex;
                    prog_recordItem.data_type = recordItem.Item.GetType();
                    prog_recordItem.s_textid = recordItem.Name.textId;
                    prog_recordItem.name = GetTextFromDictionary(recordItem.Name.textId);

                    Datatypes item = new Datatypes();
                    DatatypeT dt_IODD = recordItem.Item as DatatypeT;
                    item.data_type = recordItem.Item.GetType().ToString();
                    if (dt_IODD != null)
                        GetDataTypeProperties(ref item, dt_IODD);

                    prog_recordItem.bitLength = item.bitLength;
                    prog_recordItem.e_rights = _PARAMETERS.RevertEnumRightsType(recordItem.accessRightRestriction.ToString());

                    prog_dt.Datatype_Records.Add(prog_recordItem);
                }
            }


        }

        private void DataTypePropertiesItame(AbstractValueT[] Items, ref Datatypes prog_dt)
        {
            // Replaces the single-value list with every entry of Items, single values and ranges
            // alike; null or empty Items leave it cleared.
            prog_dt.Datatype_SingleValues.Clear();
            if (Items != null)
            {

                if (Items.Count() > 0)
                {
                    foreach (AbstractValueT itemValue in Items)
                    {
                        prog_dt.Datatype_SingleValues.Add(itemValue);
                    }
                }
            }
        }

        private void DataTypePropertiesFloat32T(Float32T float32T, ref Datatypes prog_dt)
        {
            // Float32 length is fixed at 32 bits regardless of the IODD.
            prog_dt.bitLength = 32;
            DataTypePropertiesItame(float32T.Items, ref prog_dt);
        }
        private void DataTypePropertiesIntegerT(IntegerT integerT, ref Datatypes prog_dt)
        {
            prog_dt.bitLength = integerT.bitLength;
            DataTypePropertiesItame(integerT.Items, ref prog_dt);
        }
        private void DataTypePropertiesUIntegerT(UIntegerT uIntegerT, ref Datatypes prog_dt)
        {
            prog_dt.bitLength = uIntegerT.bitLength;
            DataTypePropertiesItame(uIntegerT.Items, ref prog_dt);
        }
        private void DataTypePropertiesStringT(StringT stringT, ref Datatypes prog_dt)
        {
            // String length is the fixedLength count, stored in the same field that holds bit
            // counts for the other types.
            prog_dt.bitLength = stringT.fixedLength;
        }
        private void DataTypePropertiesBooleanT(BooleanT booleanT, ref Datatypes prog_dt)
        {
            // Boolean length is fixed at 1; the value list is replaced by the SingleValue entries,
            // or left empty when there are none.
            prog_dt.bitLength = 1;
            prog_dt.Datatype_SingleValues.Clear();
            if (booleanT.SingleValue != null)
            {

                if (booleanT.SingleValue.Count() > 0)
                {
                    foreach (BooleanValueT itemValue in booleanT.SingleValue)
                    {
                        prog_dt.Datatype_SingleValues.Add(itemValue);
                    }
                }
            }
        }

        public string GetSingleValue(ST_ISDU_OBJ value, string sValue)
        {
            // Maps a raw value string to its named text. sValue is compared with each single
            // value's ToString(), and the last matching named entry wins. With no match, no single
            // values, or a sys_data_type outside the four listed, sValue is returned unchanged.
            string Result = sValue;

            if (value.single_values != null)
            {
                // The branch follows sys_data_type, which must agree with the element type that
                // the parsers used for single_values, or the cast gives null.
                if (value.sys_data_type == typeof(UIntegerT))
                {
                    List<UIntegerValueT> integerValueTs = value.single_values as List<UIntegerValueT>;
                    foreach (UIntegerValueT itemValue in integerValueTs)
                    {
                        if (itemValue.value.ToString() == sValue && itemValue.Name != null)
                        {
                            Result = GetTextFromDictionary(itemValue.Name.textId);
                        }
                    }
                }
                else if (value.sys_data_type == typeof(IntegerT))
                {
                    List<IntegerValueT> integerValueTs = value.single_values as List<IntegerValueT>;
                    foreach (IntegerValueT itemValue in integerValueTs)
                    {
                        if (itemValue.value.ToString() == sValue && itemValue.Name != null)
                        {
                            Result = GetTextFromDictionary(itemValue.Name.textId);
                        }
                    }
                }
                else if (value.sys_data_type == typeof(BooleanT))
                {
                    List<BooleanValueT> booleanValueTs = value.single_values as List<BooleanValueT>;
                    foreach (BooleanValueT itemValue in booleanValueTs)
                    {
                        if (itemValue.value.ToString() == sValue && itemValue.Name != null)
                        {
                            Result = GetTextFromDictionary(itemValue.Name.textId);
                        }
                    }
                }
                else if (value.sys_data_type == typeof(Float32T))
                {
                    List<Float32ValueT> valueTs = value.single_values as List<Float32ValueT>;
                    foreach (Float32ValueT itemValue in valueTs)
                    {
                        if (itemValue.value.ToString() == sValue && itemValue.Name != null)
                        {
                            Result = GetTextFromDictionary(itemValue.Name.textId);
                        }
                    }
                }
            }

            return Result;
        }

        //Return Dictionary Strings with Value and Text from SV
        public Dictionary<string, string> GetSingleValueDict(ST_ISDU_OBJ value)
        {
            // Builds a map from value text to name text for every named single value of a
            // UInteger, Integer, Boolean or Float32 object; unnamed entries are skipped. Two named
            // entries with the same value text make Dictionary.Add throw.
            Dictionary<string, string> Result = new Dictionary<string, string>();

            if (value.single_values != null)
            {
                if (value.sys_data_type == typeof(UIntegerT))
                {
                    List<UIntegerValueT> integerValueTs = value.single_values as List<UIntegerValueT>;
                    foreach (UIntegerValueT itemValue in integerValueTs)
                    {
                        if (itemValue.Name != null)
                            Result.Add(itemValue.value.ToString(), GetTextFromDictionary(itemValue.Name.textId));
                    }
                }
                else if (value.sys_data_type == typeof(IntegerT))
                {
                    List<IntegerValueT> integerValueTs = value.single_values as List<IntegerValueT>;
                    foreach (IntegerValueT itemValue in integerValueTs)
                    {
                        if (itemValue.Name != null)
                            Result.Add(itemValue.value.ToString(), GetTextFromDictionary(itemValue.Name.textId));
                    }
                }
                else if (value.sys_data_type == typeof(BooleanT))
                {
                    List<BooleanValueT> booleanValueTs = value.single_values as List<BooleanValueT>;
                    foreach (BooleanValueT itemValue in booleanValueTs)
                    {
                        if (itemValue.Name != null)
                            Result.Add(itemValue.value.ToString(), GetTextFromDictionary(itemValue.Name.textId));
                    }
                }
                else if (value.sys_data_type == typeof(Float32T))
                {
                    List<Float32ValueT> valueTs = value.single_values as List<Float32ValueT>;
                    foreach (Float32ValueT itemValue in valueTs)
                    {
                        if (itemValue.Name != null)
                            Result.Add(itemValue.value.ToString(), GetTextFromDictionary(itemValue.Name.textId));
                    }
                }
            }
            return Result;
        }

        public string GetDevicePicturePath(string sIoddFileName, string productId)
        {
            // Parses the IODD again to find the variant's picture and returns an empty string when
            // the name is empty, the file or variant is missing, or the picture file does not
            // exist. Unlike load_device_iodd_data it neither changes the picturePath field nor
            // shows messages.
            string picturePath = string.Empty;
            if (!string.IsNullOrEmpty(sIoddFileName))
            {
                if (File.Exists(sIoddFileName))
                {
                    string sPicturePath = string.Empty;
                    var iODevice = UniversalIoddParser(sIoddFileName);
                    var varDevVar = iODevice.ProfileBody.DeviceIdentity.DeviceVariantCollection.DeviceVariant.FirstOrDefault(v => v.productId == productId);

                    if (varDevVar != null)
                    {
                        sPicturePath = varDevVar.deviceSymbol;
                    }
                    if (!string.IsNullOrEmpty(sPicturePath))
                    {
                        // Only a backslash counts as a folder separator here: C:\Data\dev.xml with
                        // pic.png gives C:\Data\pic.png, while a path without a backslash keeps
                        // only the picture name.
                        sPicturePath = sIoddFileName.Remove(sIoddFileName.LastIndexOf('\\') + 1) + sPicturePath;

                        if (File.Exists(sPicturePath) == true)
                        {
                            picturePath = sPicturePath;
                        }
                    }
                }
            }

            return picturePath;
        }

        //Returns Text from the Description in textId/TextDefintions
        public string GetTextFromDictionary(string strKey)
        {
            // Returns the literal no text for a null, empty or unknown id; results depend on the
            // dictionary last built by device_iodd_change_std_language.
            string Result = "no text";
            if (!string.IsNullOrEmpty(strKey))
            {
                if (dictExternalTextCollection.ContainsKey(strKey))
                {
                    Result = dictExternalTextCollection[strKey];
                }
            }
            return Result;
        }

        public async Task<Int32> TryToLoadIoddFromFinder(Device dev)
        {

            // Downloads the rated IODD zip for the device from the IODD finder web API and moves
            // its files into the download folder. Returns 1 when an XML with the driver name
            // already exists, -1 when the download does not start with the zip signature, and 0
            // otherwise, including success. Any network or JSON exception is swallowed by the
            // outer catch and also gives 0.
            if (FunctionUtilitys.PingNetwork(@"ioddfinder.io-link.com"))
            {
                try
                {
                    using (var client = new HttpClient())
                    { //Get IODD File id
                        string Request = @"https://ioddfinder.io-link.com/api/drivers?vendorId=";
                        Request += dev.info.gi_VendorID + "&&deviceId=" + dev.info.gi_DeviceID;

                        // The drivers query is filtered by vendor and device id; the product id is
                        // matched locally below.
                        var responseString = await client.GetStringAsync(Request);

                        if (!string.IsNullOrEmpty(responseString))
                        {
                            IODD_Finder_JSON results = JsonConvert.DeserializeObject<IODD_Finder_JSON>(responseString);
                            UInt32 ioddId = 0;
                            UInt32 productVariantId = 0;

                            // Stops at the first entry whose productId equals the device's; with
                            // no match ioddId stays 0 and nothing is downloaded.
                            foreach (var cont in results.content)
                            {
                                if (cont.productId.Equals(dev.info.gs_ProductID))
                                {
                                    ioddId = cont.ioddId;
                                    productVariantId = cont.productVariantId;
                                    break;
                                }
                            }

                            if (ioddId != 0)
                            { //Have IODD File id
                                string downloadRequest = @"https://ioddfinder.io-link.com/api/vendors/" + dev.info.gi_VendorID + @"/iodds/";
                                downloadRequest += ioddId + @"/files/zip/rated";

                                string strDevice = ((E_DEVICE)dev.info.gi_DeviceFamilyID).ToString();
                                string extractPath = FileUtility.PortablePath(@"C:\Temp\Pelvetix_Group\Download\Download IODDs\\Temp\");
                                string sFullZipFileName = FileUtility.PortablePath(@"C:\Temp\Pelvetix_Group\Download\Download IODDs\\Temp\");
                                string sZipFileName = "";

                                //Get Ioddname from ProductVariantID
                                string RequestProfuctVariant = @"https://ioddfinder.io-link.com/api/productvariants/" + productVariantId;
                                // A second request on the same client maps the product variant to
                                // its driver name.
                                var responseProductVariantString = await client.GetStringAsync(RequestProfuctVariant);

                                if (!string.IsNullOrEmpty(responseProductVariantString))
                                { //Have ProductVariantName id
                                    IODD_ProductVariant productVariantResults = JsonConvert.DeserializeObject<IODD_ProductVariant>(responseProductVariantString);
                                    // The driver name serves both as the zip file name and as the
                                    // XML name checked for an existing download.
                                    sZipFileName = productVariantResults.iodd.driverName;
                                }

                                if (!String.IsNullOrEmpty(sZipFileName))
                                {
                                    sFullZipFileName = sFullZipFileName + sZipFileName + @".zip";
                                }
                                else
                                {
                                    sFullZipFileName = sFullZipFileName + dev.info.gs_ProductID + @".zip";
                                }

                                // The file name comes from the web response, so one containing ..
                                // or a rooted path could resolve outside the temporary folder;
                                // such a name ends the method with 0 before anything is written.
                                if (!IsPathInsideFolder(sFullZipFileName, extractPath))
                                    return 0;

                                if (!Directory.Exists(DownloadIODDFolderPath))
                                    Directory.CreateDirectory(DownloadIODDFolderPath);

                                if (File.Exists(DownloadIODDFolderPath + sZipFileName + @".xml"))
                                    return 1; //File already exists in Download folder


                                //Check if Extraktpath exists and is empty
                                if (Directory.Exists(extractPath))
                                {
                                    //Delete all Files inside
                                    foreach (var fl in Directory.EnumerateFiles(extractPath))
                                    {
                                        File.Delete(fl);
                                    }
                                }

                                //Create Extraktpath
                                else
                                    Directory.CreateDirectory(extractPath);

                                // The response body is written to the zip file whatever its
                                // status; the signature check below is what rejects a body that is
                                // not a zip.
                                using (var request = new HttpRequestMessage(HttpMethod.Get, downloadRequest))
                                {
                                    using (var contentStream = await (await client.SendAsync(request)).Content.ReadAsStreamAsync())
                                    using (var stream = new FileStream(sFullZipFileName, FileMode.Create, FileAccess.Write, FileShare.None))
                                        await contentStream.CopyToAsync(stream);
                                }

                                if (File.Exists(sFullZipFileName))
                                {
                                    try
                                    {
                                        if (!Directory.Exists(DownloadIODDFolderPath))
                                        {
                                            Directory.CreateDirectory(DownloadIODDFolderPath);
                                        }
                                        // Only the first text line is inspected: if it starts with
                                        // PK the loop breaks, otherwise the method warns and
                                        // returns -1. An empty file has no lines and goes straight
                                        // to extraction.
                                        foreach (var line in File.ReadLines(sFullZipFileName))
                                        {
                                            if (line.StartsWith("PK"))
                                            {
                                                break; //Found Zip File
                                            }
                                            MessageBox.Show("Download file\n" + sFullZipFileName + "\nis not a Zip file.", "Try to download IODD file", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return -1;
                                        }

                                        // ExtractToDirectory throws when an extracted file already
                                        // exists, which the cleanup above prevents for top-level
                                        // files; any error here is shown in a message box and the
                                        // method returns 0.
                                        ZipFile.ExtractToDirectory(sFullZipFileName, extractPath);

                                        //Zip file deleting
                                        File.Delete(sFullZipFileName);
                                        //Copy all Files to IODD Folder
                                        foreach (var fl in Directory.EnumerateFiles(extractPath))
                                        {
                                            // Files of the same name already in the download
                                            // folder are overwritten, and each source file is
                                            // deleted after copying.
                                            string dest_fl = DownloadIODDFolderPath + Path.GetFileName(fl);
                                            File.Copy(fl, dest_fl, true);
                                            File.Delete(fl);
                                        }

                                        //Clean up Files, Folder
                                        Directory.Delete(extractPath);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("File extraction error." + ex?.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }
            return 0;

        }

        private static bool IsPathInsideFolder(string path, string folder)
        {
            // Compares full paths after giving the folder a trailing separator, so a sibling such
            // as Temp2 does not count as inside Temp. For folder X\Temp, X\Temp\a.zip gives true
            // and X\Temp\..\a.zip normalizes to X\a.zip and gives false. Case is ignored.
            string fullFolder = Path.GetFullPath(folder);
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                fullFolder += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        string CheckIoddContainsDeviceId(string filename, int iDeviceID)
        {
            // Returns the releaseDate of the first DocumentInfo element when the first
            // DeviceIdentity element's deviceId equals iDeviceID as decimal text, otherwise an
            // empty string. Load errors and missing attributes are written to the console and also
            // give an empty string, so callers treat the file as not matching.
            string isddRelease = string.Empty;
            try
            {
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, XmlDocument does not fetch external DTDs or entities while
                // loading.
                xDoc.XmlResolver = null;
                xDoc.Load(filename);
                XmlNodeList nodeList;

                nodeList = xDoc.GetElementsByTagName("DeviceIdentity");
                if (nodeList.Count != 0)
                {
                    // Matching is by exact text, so a deviceId written in another form, such as
                    // with leading zeros, does not equal the int's ToString().
                    if (iDeviceID.ToString() == nodeList[0].Attributes["deviceId"].Value)
                    {
                        nodeList = xDoc.GetElementsByTagName("DocumentInfo");
                        if (nodeList.Count != 0)
                        {
                            isddRelease = nodeList[0].Attributes["releaseDate"].Value;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception in CheckIoddContainsDeviceId: \n" + e.Message);
            }
            return isddRelease;
        }

        string SearchIoddFileInFolder(string IODD_Device_Path, int iDeviceID)
        {
            // Checks every top-level XML file in the folder and returns the matching one with the
            // latest release date, or an empty string. Files are first sorted with
            // ReverseComparer, and since OrderByDescending is stable, among equal dates the
            // earlier file in that order wins.
            string iodd_name = string.Empty;

            if (Directory.Exists(IODD_Device_Path))
            {
                string[] arr_file = Directory.GetFiles(IODD_Device_Path + "\\", "*.xml", SearchOption.TopDirectoryOnly);
                IComparer cmp = new ReverseComparer();
                Array.Sort(arr_file, cmp);
                List<KeyValuePair<string, DateTime>> arr_collection = new List<KeyValuePair<string, DateTime>>();
                foreach (string filename in arr_file)
                {
                    string releaseDate = CheckIoddContainsDeviceId(filename, iDeviceID);

                    if (!string.IsNullOrEmpty(releaseDate))
                    {
                        //releaseDate like 2021-03-04
                        DateTime dt = new DateTime();
                        // An unparsable date leaves dt at DateTime.MinValue, so that file ranks
                        // last.
                        DateTime.TryParse(releaseDate, out dt);
                        arr_collection.Add(new KeyValuePair<string, DateTime>(filename, dt));
                    }
                }

                if (arr_collection.Count > 0)
                {
                    arr_collection.OrderByDescending(x => x.Value.Date);

                    // Date drops the time part, so files released on the same day tie and the
                    // sorted file order decides.
                    iodd_name = arr_collection.OrderByDescending(x => x.Value.Date).First().Key;
                }
            }
            return iodd_name;
        }

        public async Task<String> GetIoddFileName(Device dev, bool bAlternative)
        { //Check if IODD is in the data folder of the device family
            // Finds an IODD for dev in a fixed order: the device family's data folder, the
            // download folder, a download from the IODD finder followed by another download-folder
            // search, and finally a file dialog. The dialog also opens when bAlternative is set,
            // even after a file was found. The chosen path is stored on dev and returned, possibly
            // empty.
            string strFileName = string.Empty;
            // The family folder is named after the E_DEVICE name of the device family id.
            string strDevice = ((E_DEVICE)dev.info.gi_DeviceFamilyID).ToString();

            string IODD_Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + Themes.Theme.dataFolderPath + strDevice;

            strFileName = SearchIoddFileInFolder(IODD_Path, dev.info.gi_DeviceID);

            if (string.IsNullOrEmpty(strFileName))
            {
                //try to get it from Download Folder
                strFileName = SearchIoddFileInFolder(DownloadIODDFolderPath, dev.info.gi_DeviceID);
            }

            if (string.IsNullOrEmpty(strFileName))
            {
                // The download's result code is ignored; the second search decides whether it
                // produced a usable file.
                await TryToLoadIoddFromFinder(dev);
                strFileName = SearchIoddFileInFolder(DownloadIODDFolderPath, dev.info.gi_DeviceID);
            }

            if (string.IsNullOrEmpty(strFileName) | bAlternative)
            {
                //Ask for one IODD and check Device id
                OpenFileDialog lofd = new OpenFileDialog
                {
                    Title = string.Format("IODD for product: {0} not found!", dev.info.gi_DeviceID.ToString()),
                    InitialDirectory = DownloadIODDFolderPath,
                    DefaultExt = "xml",
                    Filter = "IODD Files (*.xml)|Pelvetix-*.xml",
                    Multiselect = false,
                    ReadOnlyChecked = true,
                    ShowReadOnly = true
                };
                // The dialog filter shows only XML files with a fixed name prefix. A picked file
                // is accepted only if its DeviceIdentity matches; otherwise the found name is kept
                // unless bAlternative is set, when the result becomes empty. Cancelling keeps the
                // current name.
                if (lofd.ShowDialog() == DialogResult.OK)
                {
                    string sFileName = lofd.FileName;
                    if (!String.IsNullOrEmpty(CheckIoddContainsDeviceId(sFileName, dev.info.gi_DeviceID)))
                    {
                        strFileName = sFileName;
                    }
                    else if(bAlternative)
                    {
                        //Der Dateiname ist falsch oder enthält keine aktuelle ID
                        strFileName = string.Empty;
                    }
                }
            }
            // Written even when empty, which replaces any path stored by an earlier load.
            dev.info.gs_iodd_xml_path = strFileName;
            return strFileName;
        }

        public string AskFreeIoddPath(Device dev)
        {
                 // Lets the user pick any XML file and returns it only when it carries dev's
                 // device id and a DocumentInfo release date; on cancel, mismatch or a null dev it
                 // returns an empty string. Unlike GetIoddFileName it does not store the path on
                 // dev.
                 string strFileName = string.Empty;
            
                if (dev != null)
                { //Ask for one IODD and check Device id
                    OpenFileDialog lofd = new OpenFileDialog
                    {
                        Title = string.Format("Load alternative IODD for product: {0}", dev.info.gi_DeviceID.ToString()),
                        InitialDirectory = DownloadIODDFolderPath,
                        DefaultExt = "xml",
                        Filter = "IODD Files (*.xml)|*.xml",
                        Multiselect = false,
                        ReadOnlyChecked = true,
                        ShowReadOnly = true
                    };
                    if (lofd.ShowDialog() == DialogResult.OK)
                    {
                        string sFileName = lofd.FileName;
                        if (!String.IsNullOrEmpty(CheckIoddContainsDeviceId(sFileName, dev.info.gi_DeviceID)))
                        {
                            strFileName = sFileName;
                        }
                    }
                }
                    return strFileName;
        }

    }

}
