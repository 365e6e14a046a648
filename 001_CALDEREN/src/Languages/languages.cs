/*
 * Loads translated UI texts from XML files under the common application data folder plus
 * Theme.languagesLocalPath. languages.xml lists the available languages (id, flag image,
 * translation file) into languagesList, and the selected language's file fills dict, which GetText
 * and GetLanguageText read. InitialiseDictionary must run before the index-based methods, because
 * they all index languagesList. Switching language through Index or ChangeLanguage first
 * synchronizes the target file with entry 0, so it holds the same keys, before loading it. The
 * editing methods read entries with their to_translate flags, write a DataTable back, back files
 * up and zip them. Most failures are reported through onLanguageErrorEvent.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using CALDEREN.Themes;
using System.Windows.Forms;

namespace CALDEREN.Languages {
    public class languages {
        /// <summary>
        /// One language as listed in languages.xml: name is the id attribute, imageName the flag
        /// file in the Flags folder (loaded into image), and fileName the translation file in the
        /// languages folder.
        /// </summary>
        public class LanguageClass
        {
            public string imageName;
            public string name;
            public Image image;
            public string fileName;
            public LanguageClass() { }
        }
        /// <summary>
        /// Receives the exception message. Every raise checks for a null handler, so subscribing is
        /// optional.
        /// </summary>
        public delegate void EventLanguageError(string exception);

        public event EventLanguageError onLanguageErrorEvent;

        /// <summary>
        /// One Text entry for editing. to_translate is false when the attribute is absent or cannot
        /// be parsed as a bool.
        /// </summary>
        public class TextItemClass
        {
            public string id;
            public string value;
            public bool to_translate;
            public TextItemClass() { }
        }
        /// <summary>
        /// Index into languagesList. Entry 0 acts as the default language and as the source that
        /// ChangeLanguage synchronizes other files from.
        /// </summary>
        private int languageIndex;  // Current language index
        /// <summary>
        /// File names such as "languages.xml" are concatenated directly onto the application data
        /// folder plus this value, with no separator added in between.
        /// </summary>
        private string Languages_LocalPath = Themes.Theme.languagesLocalPath;
        // Initialize a new dictionary.
        Dictionary<string, string> dict = new Dictionary<string, string>();

        // list
        List<LanguageClass> languagesList = new List<LanguageClass>();

        #region define singleton functions ---------------------------------------------------------
        /// <summary>
        /// Created when the type is initialized, and GetInstance always returns this same object.
        /// The constructor is public, so other instances can exist too.
        /// </summary>
        private static readonly languages instance = new languages();
        public languages()
        {

        }

        public static languages GetInstance()
        {
            return instance;
        }
        #endregion --------------------------------------------------------------------------------
        /// <summary>
        /// The setter goes through ChangeLanguage, so assigning the current index reloads nothing.
        /// </summary>
        public int Index
        {
            get
            {
                return languageIndex;
            }
            set
            {
                ChangeLanguage(value);
            }
        }
        /// <summary>
        /// Resets both collections and reloads the list, then loads entry 0 with itself as source,
        /// so no synchronization happens. Returns false when languages.xml is missing or
        /// unreadable, or when the list ends up empty and loading entry 0 fails its range check.
        /// </summary>
        public bool InitialiseDictionary()
        {
            dict.Clear();
            languagesList.Clear();
            if (LoadAvaibleLanguagesList())
            {
                languageIndex = 0;
                return LaodLngFileToDictionary(languageIndex, dict, 0); // default dictionary
            }
            else
                return false;

        }
        /// <summary>
        /// Only the list is rebuilt: dict and languageIndex keep their current values.
        /// </summary>
        public void UpdateLanguageList()
        {
            languagesList.Clear();
            LoadAvaibleLanguagesList();
        }
        /// <summary>
        /// languageIndex is updated even when loading fails; dict then stays empty and GetText
        /// returns "no text" for every key. Example: ChangeLanguage(2) with three languages
        /// synchronizes file 0 into file 2, then loads file 2.
        /// </summary>
        public void ChangeLanguage(int lngIndex)
        {
            if (lngIndex != languageIndex)
            {
                dict.Clear();
                LaodLngFileToDictionary(lngIndex, dict, 0);
                languageIndex = lngIndex;
            }
        }
        /// <summary>
        /// Appends to languagesList without clearing it, so callers clear it first. Returns true
        /// once the XML parses, even if it has no language elements. A parse error is reported
        /// through the event and returns false.
        /// </summary>
        private bool LoadAvaibleLanguagesList()
        {
            bool result = false;
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Languages_LocalPath;
            string filePath = string.Empty;
            if (Directory.Exists(folderPath))
            {
                //Load  lngFile form local 
                filePath = folderPath + @"languages.xml";
                if (File.Exists(filePath))
                {
                    // Load your XML 
                    try
                    {
                        XDocument xml_doc_languages = XDocument.Load(filePath);
                        IEnumerable<XElement> Root_iodd = from elmts in xml_doc_languages.Descendants()
                                                          where elmts.Name.LocalName == "language"
                                                          select elmts;
                        if (Root_iodd.Count() > 0)
                        {
                            foreach (XElement search_Node_Element in Root_iodd)
                            {
                                LaodLangugeToList(search_Node_Element);
                            }
                        }
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        if (onLanguageErrorEvent != null)
                            onLanguageErrorEvent(ex.Message);

                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Assumes languageIndex is within the list; an empty list yields an empty string.
        /// </summary>
        public string GetSelectetLangugeName()
        {
            if (languagesList.Count > 0)
            {
                if (languagesList[languageIndex] != null)
                    return languagesList[languageIndex].name;

            }
            return string.Empty;
        }
        /// <summary>
        /// add new language to  languages localfile
        /// </summary>
        /// <returns></returns>
        public bool AddLanguageToLanguagesFile(LanguageClass lng)
        {

            // Appends a language element in the shape LaodLangugeToList reads: an id attribute
            // plus image and file children, each with a name attribute. languagesList is not
            // changed; UpdateLanguageList rereads the file.
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Languages_LocalPath;
            string filePath = string.Empty;
            bool result = false;
            if (Directory.Exists(folderPath))
            {
                // Load  lngFile form local 
                filePath = folderPath + @"languages.xml";
                if (File.Exists(filePath))
                {
                    // Load your XML 
                    try
                    {
                        XDocument xml_doc_languages = XDocument.Load(filePath);

                        XElement element = new XElement("language",
                        new XAttribute("id", lng.name),
                            new XElement("image",
                               new XAttribute("name", lng.imageName)

                           ),
                           new XElement("file",
                           new XAttribute("name", lng.fileName)
                           )

                        );
                        // Requires a root element named languages. Otherwise Element returns null,
                        // and the resulting exception is reported through the event with result
                        // false.
                        xml_doc_languages.Element("languages").Add(element);


                        xml_doc_languages.Save(filePath);
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        if (onLanguageErrorEvent != null)
                            onLanguageErrorEvent(ex.Message);

                    }
                }
            }
            return result;

        }
        /// <summary>
        /// Save image to flags folder
        /// </summary>
        /// <param name="lng"></param>
        public void SaveImegeToFlags(LanguageClass lng)
        {
            // The PNG goes into the Flags folder under imageName and replaces any file with that
            // name. If the folder is missing, File.Create throws and the message goes to the
            // event.
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Languages_LocalPath + @"Flags\";

            if (lng.image != null)
            {
                try
                {
                    // Through a stream: GDI+ itself does not map backslash paths under Mono.
                    using (FileStream stream = File.Create(folderPath + lng.imageName))
                        lng.image.Save(stream, ImageFormat.Png);
                }
                catch (Exception ex)
                {
                    if (onLanguageErrorEvent != null)
                        onLanguageErrorEvent(ex.Message);


                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="element"></param>
        private void LaodLangugeToList(XElement element)
        {
            // Language elements without attributes are skipped entirely. The defaults below stay
            // in place for any id, image or file the element does not supply, and only the first
            // matching attribute is used.
            if (element.HasAttributes)
            {
                LanguageClass lngClass = new LanguageClass();
                lngClass.name = "defait";
                lngClass.imageName = "united-kingdom.png";
                lngClass.fileName = "en.xml";

                foreach (XAttribute attribute in element.Attributes())
                {
                    if (attribute.Name == "id")
                    {
                        lngClass.name = attribute.Value;
                        break;
                    }
                }
                if (element.HasElements)
                {
                    foreach (XElement eNodeElement in element.Elements())
                    {
                        if (eNodeElement.Name == "image")
                        {
                            if (eNodeElement.HasAttributes)
                            {
                                foreach (XAttribute attribute in eNodeElement.Attributes())
                                {
                                    if (attribute.Name == "name")
                                    {
                                        lngClass.imageName = attribute.Value;
                                        break;

                                    }

                                }
                            }
                        }
                        else if (eNodeElement.Name == "file")
                        {
                            if (eNodeElement.HasAttributes)
                            {
                                foreach (XAttribute attribute in eNodeElement.Attributes())
                                {
                                    if (attribute.Name == "name")
                                    {
                                        lngClass.fileName = attribute.Value;
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }

                // image stays null when the flag file is missing or unreadable.
                if (!string.IsNullOrEmpty(lngClass.imageName))
                {
                    string image_path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Languages_LocalPath + @"Flags\";
                    lngClass.image = LoadLanguageImage(image_path + lngClass.imageName);
                }

                languagesList.Add(lngClass);
            }
        }

        /// <summary>
        /// Any exception while reading or decoding is swallowed, and the method returns null.
        /// </summary>
        private Image LoadLanguageImage(string imagePath)
        {
            try
            {
                if (File.Exists(imagePath))
                {

                    // Read through a stream: the image does not keep the file open, and the path
                    // resolves under Mono as the other file paths do.
                    return Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath)));

                }
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// Returns the list object itself, so callers see later changes, including the clearing
        /// done by InitialiseDictionary and UpdateLanguageList.
        /// </summary>
        public List<LanguageClass> GetLangugeList()
        {
            return languagesList;
        }

        /// <summary>
        /// Synchronization runs first whenever the indexes differ, so the target file holds every
        /// key of the source before it is read. Returns false when lngIndex is out of range, the
        /// folder or file is missing, or parsing throws.
        /// </summary>
        private bool LaodLngFileToDictionary(int lngIndex, Dictionary<string, string> _dictionary, int sourceLangIndex)
        {
            bool result = false;
            _dictionary.Clear();
            if (lngIndex != sourceLangIndex)
                SyncronizeLangugeFiles(sourceLangIndex, lngIndex);
            if (languagesList.Count <= lngIndex)
                return result;


            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Languages_LocalPath;
            string filePath = string.Empty;
            if (Directory.Exists(folderPath))
            {
                filePath = folderPath + languagesList[lngIndex].fileName;
                if (File.Exists(filePath))
                {
                    // Load your XML 
                    try
                    {
                        XDocument xml_doc_iodd = XDocument.Load(filePath);
                        // Matches the language element by the list entry's name.
                        // SyncronizeLangugeFiles writes that name into the file's root id.
                        ReadLanguagesToDictionary(xml_doc_iodd, languagesList[lngIndex].name, _dictionary);
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        if (onLanguageErrorEvent != null)
                            onLanguageErrorEvent(ex.Message);

                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Passing a null key makes TryGetValue throw ArgumentNullException. Missing keys and empty
        /// values both return "no text".
        /// </summary>
        public string GetText(string key)
        {

            string value;
            dict.TryGetValue(key, out value);

            if (string.IsNullOrEmpty(value))
                return @"no text"; else
                return value;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="xml_doc_iodd"></param>
        /// <param name="lngName"></param>
        /// <param name="_dictionary"></param>
        private void ReadLanguagesToDictionary(XDocument xml_doc_iodd, string lngName, Dictionary<string, string> _dictionary)
        {
            // Stops at the first language element whose id equals lngName. If none matches, the
            // dictionary stays empty, yet LaodLngFileToDictionary still reports success.
            IEnumerable<XElement> Root_iodd = from elmts in xml_doc_iodd.Descendants()
                                              where elmts.Name.LocalName == "language"
                                              select elmts;
            if (Root_iodd.Count() > 0)
            {
                foreach (XElement search_Node_Element in Root_iodd)
                {
                    if (search_Node_Element.HasAttributes)
                    {
                        foreach (XAttribute xAtr in search_Node_Element.Attributes())
                        {
                            if (((xAtr.Name == "id") && (xAtr.Value == lngName)))
                            {
                                LoadDictionaryFromNode(search_Node_Element, _dictionary);
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only direct Text children with both id and value non-empty are stored. A duplicate id
        /// makes Dictionary.Add throw; the caller catches it, leaving a partly filled dictionary
        /// and a false result.
        /// </summary>
        private void LoadDictionaryFromNode(XElement Node, Dictionary<string, string> _dictionary)
        {
            if (Node.HasElements)
            {
                foreach (XElement childElement in Node.Elements())
                {
                    if (childElement.Name == "Text")
                    {
                        string id = string.Empty;
                        string value = string.Empty;

                        if (childElement.HasAttributes)
                        {
                            foreach (XAttribute xAtr in childElement.Attributes())
                            {
                                if (xAtr.Name == "id")
                                    id = xAtr.Value;
                                else if (xAtr.Name == "value")
                                    value = xAtr.Value;
                            }
                        }

                        if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(value))
                            _dictionary.Add(id, value);

                    }

                }
            }
        }
        /// <summary>
        /// Returns the same result as GetText for any key, because dict never holds empty values.
        /// </summary>
        public string GetLanguageText(string key)
        {
            if (dict.ContainsKey(key))
            {
                return dict[key];
            }
            else
                return "no text";
        }

        public bool ContainsKey(string key)
        {
            return dict.ContainsKey(key);
        }
        /// <summary>
        /// Makes the destination file hold exactly the source's Text keys. Each destination
        /// translation without a to_translate attribute is kept, and every other entry takes the
        /// source text and is flagged to_translate="true". Entries found only in the destination
        /// are dropped. Example: the source has A="Open" and B="Close", and the destination has an
        /// unflagged A="Ouvrir" plus C. The result is A="Ouvrir", B="Close" with
        /// to_translate="true", and no C.
        /// </summary>
        public void SyncronizeLangugeFiles(int sourceIndex, int destinationIndex)
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Languages_LocalPath;
            // Without write permission the method returns silently, and the destination file is
            // left unchanged.
            bool permission = Utility.FunctionUtilitys.HasFolderWritePermission(folderPath);

            if (!permission)
                return;

            if (Directory.Exists(folderPath))
            {
                string filePathSouce = folderPath + languagesList[sourceIndex].fileName;
                string filePathDestination = folderPath + languagesList[destinationIndex].fileName;
                // A missing destination gets a skeleton root language element, so the Load below
                // has a file to read.
                if (!File.Exists(filePathDestination))
                {
                    //create new file
                    XDocument xml_doc_new = new XDocument();
                    XElement element = new XElement("language");
                    XAttribute attributeName = new XAttribute("id", languagesList[destinationIndex].name);
                    element.Add(attributeName);
                    xml_doc_new.Add(element);
                    xml_doc_new.Save(filePathDestination);

                }
                // Load  source and destinationFile
                if (File.Exists(filePathSouce))
                { // Load your XML 

                    try
                    {
                        XDocument xml_doc_source = XDocument.Load(filePathSouce);
                        XDocument xml_doc_destination = XDocument.Load(filePathDestination);
                        // The edited source document is what gets saved as the destination, so its
                        // root id is renamed to the destination language first.
                        if (xml_doc_source.Root.Attribute("id") != null)
                            xml_doc_source.Root.Attribute("id").Value = languagesList[destinationIndex].name;
                        IEnumerable<XElement> rootElement = from elmts in xml_doc_source.Descendants()
                                                            where elmts.Name.LocalName == "Text"
                                                            select elmts;

                        IEnumerable<XElement> rootDestinationElement = from elmts in xml_doc_destination.Descendants()
                                                            where elmts.Name.LocalName == "Text"
                                                            select elmts;


                        // When the source has no Text elements, nothing is saved, and the
                        // destination stays as it was (possibly just the skeleton).
                        if (rootElement.Count() > 0)
                        {


                            foreach (XElement parentElement in rootElement)
                            {
                                if (parentElement.HasAttributes)
                                {
                                    XAttribute sourceAttribute =  parentElement.Attribute("id");
                                    if (sourceAttribute != null)
                                    {
                                        bool toBeTranslated = true;
                                        if(rootDestinationElement.Count() >0)
                                        {
                                            var destElement = rootDestinationElement.FirstOrDefault(el => (el.Attribute("id") != null && el.Attribute("id").Value == sourceAttribute.Value));
                                            if(destElement!= null)
                                            {
                                                XAttribute valueAttribute = destElement.Attribute("value");
                                                XAttribute translateAttribute = destElement.Attribute("to_translate");
                                                // A destination entry carrying a to_translate
                                                // attribute, whatever its value, counts as
                                                // untranslated. The source text then stays, and the
                                                // flag is added unless the source element already
                                                // has one.
                                                if(translateAttribute== null)
                                                {
                                                    toBeTranslated = false;                                           
                                                    if ((parentElement.Attribute("value") != null) && (valueAttribute != null))
                                                        parentElement.Attribute("value").Value = valueAttribute.Value;
                                                }
                                            }
                                        }

                                        if(toBeTranslated)
                                        {
                                            XAttribute translationAttribute = parentElement.Attribute("to_translate");
                                            if (translationAttribute == null)
                                                parentElement.Add(new XAttribute("to_translate", "true"));
                                        }

                                    }

                                }
                            }


                            // Only UnauthorizedAccessException is caught here, and it goes to the
                            // console. Other save errors reach the outer catch and the event.
                            try
                            {
                                xml_doc_source.Save(filePathDestination);

                            }
                            catch (System.UnauthorizedAccessException Ex)
                            {
                                Console.WriteLine("Write permission is required!\n" + Ex.Message);          
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (onLanguageErrorEvent != null)
                            onLanguageErrorEvent(ex.Message);

                    }
                }
            }
        }
        /// <summary>
        /// Copies the source language file into a Backup subfolder, prefixed with a timestamp in
        /// the form yyyyMMdd_HHmmss plus an underscore. The backup path uses
        /// Theme.languagesLocalPath, the value Languages_LocalPath starts with. Two backups within
        /// the same second collide; File.Copy then throws without overwriting, and the error goes
        /// to the event.
        /// </summary>
        public void CreateLanguageBackup(int sourceIndex)
        {
            string sourcePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string folderPath = sourcePath + Languages_LocalPath;
            string backupPath = sourcePath + Theme.languagesLocalPath +  @"\Backup\";

            try
            {
                if (Directory.Exists(folderPath))
                {
                    
                    if (!Directory.Exists(backupPath))
                    {
                        Directory.CreateDirectory(backupPath);
                    }
                    string filePathSouce = folderPath + languagesList[sourceIndex].fileName;

                    DateTime myDateTime = DateTime.Now;
                    string fileNameBackup = backupPath + myDateTime.ToString("yyyyMMdd_HHmmss") +  "_" + languagesList[sourceIndex].fileName;
                    if (File.Exists(filePathSouce))
                    {
                        File.Copy(filePathSouce, fileNameBackup);

                    }

                }
            }
            catch (Exception ex)
            {
                if (onLanguageErrorEvent != null)
                    onLanguageErrorEvent(ex.Message);

            }
        }
        /// <summary>
        /// Same loading flow as LaodLngFileToDictionary, but it keeps each entry's to_translate
        /// flag. It always returns a list, which is empty on any failure.
        /// </summary>
        public List<TextItemClass> LaodLngFileToTextItemList(int lngIndex, int sourceLangIndex)
        {
            List<TextItemClass> listTextItems = new List<TextItemClass>();
            if (lngIndex != sourceLangIndex)
                SyncronizeLangugeFiles(sourceLangIndex, lngIndex);
            if (languagesList.Count > lngIndex)
            {
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Languages_LocalPath;
                string filePath = string.Empty;
                if (Directory.Exists(folderPath))
                {
                    filePath = folderPath + languagesList[lngIndex].fileName;
                    if (File.Exists(filePath))
                    {
                        // Load your XML 
                        try
                        {
                            XDocument xml_doc_lng = XDocument.Load(filePath);
                            ReadLanguagesToList(xml_doc_lng, languagesList[lngIndex].name, listTextItems);


                        }
                        catch (Exception ex)
                        {
                            if (onLanguageErrorEvent != null)
                                onLanguageErrorEvent(ex.Message);

                        }
                    }
                }
            }

            return listTextItems;
        }
        /// <summary>
        /// Uses the same first-matching-id rule as ReadLanguagesToDictionary.
        /// </summary>
        private void ReadLanguagesToList(XDocument xml_doc_lng, string lngName, List<TextItemClass> listTextItems)
        {
            IEnumerable<XElement> Root_iodd = from elmts in xml_doc_lng.Descendants()
                                              where elmts.Name.LocalName == "language"
                                              select elmts;
            if (Root_iodd.Count() > 0)
            {
                foreach (XElement search_Node_Element in Root_iodd)
                {
                    if (search_Node_Element.HasAttributes)
                    {
                        foreach (XAttribute xAtr in search_Node_Element.Attributes())
                        {
                            if (((xAtr.Name == "id") && (xAtr.Value == lngName)))
                            {
                                LoadDictionaryFromNodeToList(search_Node_Element, listTextItems);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the dictionary loader, duplicate ids are kept here as separate items. Entries
        /// with an empty id or value are still skipped.
        /// </summary>
        private void LoadDictionaryFromNodeToList(XElement Node, List<TextItemClass> listTextItems)
        {

            if (Node.HasElements)
            {
                foreach (XElement childElement in Node.Elements())
                {
                    if (childElement.Name == "Text")
                    {
                        TextItemClass item = new TextItemClass();
                        item.id = string.Empty;
                        item.value = string.Empty;
                        item.to_translate = false;

                        if (childElement.HasAttributes)
                        {
                            foreach (XAttribute xAtr in childElement.Attributes())
                            {
                                if (xAtr.Name == "id")
                                    item.id = xAtr.Value;
                                else if (xAtr.Name == "value")
                                    item.value = xAtr.Value;
                                else if (xAtr.Name == "to_translate")
                                {
                                    bool.TryParse(xAtr.Value, out item.to_translate);
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(item.id) && !string.IsNullOrEmpty(item.value))
                            listTextItems.Add(item);

                    }

                }
            }



        }
        /// <summary>
        /// Column layout read here: row[0] is the Text id, row[2] the new value, and row[3] a bool
        /// for to_translate; row[1] is not read. A freshly created skeleton has no Text entries, so
        /// then only an empty table can succeed.
        /// </summary>
        public bool SaveLanguageTableToFile(DataTable table, int destinationIndex)
        {
            bool result = false;
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Languages_LocalPath;
            if (Directory.Exists(folderPath))
            {
                string filePathDestination = folderPath + languagesList[destinationIndex].fileName;
                if (!File.Exists(filePathDestination))
                {
                    //create new file
                    XDocument xml_doc_new = new XDocument();
                    XElement element = new XElement("language");
                    XAttribute attributeName = new XAttribute("id", languagesList[destinationIndex].name);
                    element.Add(attributeName);
                    xml_doc_new.Add(element);
                    xml_doc_new.Save(filePathDestination);

                }
                if (File.Exists(filePathDestination))
                { // Load your XML 

                    try
                    {
                        XDocument xml_doc_destination = XDocument.Load(filePathDestination);
                        // Rows are applied in memory and saved once after the loop. Any failing
                        // row leaves the file unchanged and is reported through the error event:
                        // an id matching no Text entry or several, a Text without id or value, or
                        // a non-bool in column 3.
                        foreach (DataRow row in table.Rows)
                        {
                            // Single throws unless exactly one Text matches, so no row is applied
                            // to an ambiguous or missing id.
                            XElement rootElement = (from e in xml_doc_destination.Element("language").Elements("Text") where (e.Attribute("id").Value == row[0].ToString()) select e).Single();
                            {
                                if (rootElement != null)
                                {
                                    rootElement.Attribute("value").Value = row[2].ToString();
                                    // True sets or adds to_translate="true". False removes the
                                    // attribute entirely, because synchronization treats its mere
                                    // presence as untranslated.
                                    if ((bool)row[3] == true)
                                    {
                                        if (rootElement.Attribute("to_translate") != null)
                                        {
                                            rootElement.Attribute("to_translate").Value = "true";
                                        }
                                        else
                                            rootElement.Add(new XAttribute("to_translate", "true"));
                                    }
                                    else
                                    {
                                        if (rootElement.Attribute("to_translate") != null)
                                        {
                                            rootElement.Attribute("to_translate").Remove();
                                        }
                                    }
                                }
                            }
                        }
                        xml_doc_destination.Save(filePathDestination);
                        result = true;

                    }
                    catch (Exception ex)
                    {
                        if (onLanguageErrorEvent != null)
                            onLanguageErrorEvent(ex.Message);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Packs the translation file, languages.xml and the flag image into a map of file name to
        /// bytes for Utility.FunctionUtilitys.ZipFiles. Returns null when any of the three files is
        /// missing or any step throws, including duplicate map keys, for example a flag or
        /// translation file named languages.xml.
        /// </summary>
        public byte[] CompressLanguageFiles(int destinationIndex)
        {
            byte[] compreddStringBytes = null;
            string sourcePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string folderPath = sourcePath + Languages_LocalPath;
            if (Directory.Exists(folderPath))
            {
                string filePathDestination = folderPath + languagesList[destinationIndex].fileName;
                string filePathlng = folderPath +  @"languages.xml";
                string imgePath = folderPath + @"Flags\" + languagesList[destinationIndex].imageName;
                if (File.Exists(filePathDestination) && File.Exists(filePathlng) && File.Exists(imgePath))
                {
                    try
                    {
                        string destinationName = languagesList[destinationIndex].fileName;
                        byte[] fileLangDestination = File.ReadAllBytes(filePathDestination);
                        string langName = "languages.xml";
                        byte[] fileLngXml = File.ReadAllBytes(filePathlng);
                        string imageName = languagesList[destinationIndex].imageName;
                        byte[] imageLng = File.ReadAllBytes(imgePath);

                        Dictionary<string, byte[]> files = new Dictionary<string, byte[]>
                            {
                                {destinationName, fileLangDestination},
                                {langName, fileLngXml },
                                {imageName, imageLng  }

                            };
                        compreddStringBytes = Utility.FunctionUtilitys.ZipFiles(files);


                    }
                    catch
                    {

                    }
                }

            }
            return compreddStringBytes;
        }
    }
}
