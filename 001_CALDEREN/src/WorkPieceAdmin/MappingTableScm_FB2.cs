/*
 * Reads and writes a 30-entry device mapping table held in ISDU indices 128 to 157 of an IO-Link
 * device, and stores collections of such tables as JSON under the common application data folder.
 * ReadMappingTableItemsFromScmFb2 decodes each raw ISDU record into a SchemaMappingTableItem, and
 * ReadMappingTableFromScmFb2 copies those items into a fixed 30-slot array.
 * WriteMappingTableIntoScmFb2 packs each item back into an 11-byte big-endian record and writes it
 * to the port that io_util reports. SearchDeviceMappingInTabelle matches a device against a table,
 * and IsMappingTableEquals compares two item arrays while ignoring device_family. All members are
 * static and share io_util and the file paths.
 */
using System;
using System.IO;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Utility;
using CALDEREN.Themes;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CALDEREN.WorkPieceAdmin
{
    public class MappingTableScm_FB2
    {
        /// <summary>
        /// Number of table entries; entry n lives at ISDU index startIndexIsdu + n, so the indices
        /// run from 128 to 157.
        /// </summary>
        private const UInt32 numOfMappingTableItem = 30;
        private const UInt32 startIndexIsdu = 128;
        /// <summary>
        /// Shared helper for every ISDU read and write, and for looking up the device ID and port
        /// used when writing.
        /// </summary>
        private static IoLinkMasterUtility io_util = new IoLinkMasterUtility();
        /// <summary>
        /// Folder for mapping table files; WriteTablesToFile writes here only if the folder already
        /// exists and never creates it.
        /// </summary>
        private static String mappingTableFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + Theme.dataFolderPath + "\\MappingTable\\";
        /// <summary>
        /// ReadTablesFromFile reads only this file, while WriteTablesToFile accepts any file name
        /// in the same folder.
        /// </summary>
        private static String mappingMasterTableFileName = mappingTableFilePath + "mTable.json";

        /// <summary>
        /// Root JSON object: one table under Table_HMI and an array of tables under Tables_SCM.
        /// </summary>
        public class SchemaMappingTables
        {
            [JsonProperty("Table_HMI")]
            public SchemaMappingTable table_hmi { get; set; }

            [JsonProperty("Tables_SCM")]
            public SchemaMappingTable[] tables_scm { get; set; }
        }

        public class SchemaMappingTable
        {
            [JsonProperty("tableItemId")]
            public String tableItemId { get; set; }

            [JsonProperty("tableItems")]
            public SchemaMappingTableItem[] tableItem { get; set; }

            [JsonProperty("compatibleFirmwareVersions")]
            public String[] compatibleFirmwareVersions { get; set; }
        }

        /// <summary>
        /// One mapping entry. On the device, vendorId takes 2 bytes and deviceId and deviceIdMask
        /// take 3 bytes each, so higher bits are dropped when writing. family is neither read from
        /// nor written to the device, and IsMappingTableEquals ignores it.
        /// </summary>
        public class SchemaMappingTableItem
        {
            [JsonProperty("tableItemId")]
            public UInt32 tableItemId { get; set; }

            [JsonProperty("vendorId")]
            public UInt32 vendorId { get; set; }

            [JsonProperty("deviceId")]
            public UInt32 deviceId { get; set; }

            [JsonProperty("deviceIdMask")]
            public UInt32 deviceIdMask { get; set; }

            [JsonProperty("pdInLength")]
            public Byte pdInLength { get; set; }

            [JsonProperty("pdOutLength")]
            public Byte pdOutLength { get; set; }

            [JsonProperty("type")]
            public E_STATEMACHINE_TYPES type { get; set; }

            [JsonProperty("device_family")]
            public string family { get; set; }
        }

        /// <summary>
        /// tableItem stays null if the read returns null; otherwise it is a 30-slot copy of the
        /// array that was read, including its null slots. tableItemId and
        /// compatibleFirmwareVersions are left unset.
        /// </summary>
        public static MappingTableScm_FB2.SchemaMappingTable ReadMappingTableFromScmFb2(Device dev)
        {
            MappingTableScm_FB2.SchemaMappingTable schemaMappingTable = new MappingTableScm_FB2.SchemaMappingTable();
            MappingTableScm_FB2.SchemaMappingTableItem[] array = MappingTableScm_FB2.ReadMappingTableItemsFromScmFb2(dev);
            if (array != null)
            {
                int num = 0;
                // Has the same length as the array returned by ReadMappingTableItemsFromScmFb2, so
                // the copy loop cannot run past the end.
                schemaMappingTable.tableItem = (MappingTableScm_FB2.SchemaMappingTableItem[])new MappingTableScm_FB2.SchemaMappingTableItem[MappingTableScm_FB2.numOfMappingTableItem];
                foreach (MappingTableScm_FB2.SchemaMappingTableItem schemaMappingTableItem in array)
                {
                    schemaMappingTable.tableItem[num] = schemaMappingTableItem;
                    num++;
                }
            }
            return schemaMappingTable;
        }


        /// <summary>
        /// Returns null on an exception or when the device family is neither 655362 nor 655363.
        /// Otherwise it returns 30 slots, with the items from reads that returned data packed at
        /// the front and null slots at the end for reads that returned null.
        /// </summary>
        private static MappingTableScm_FB2.SchemaMappingTableItem[] ReadMappingTableItemsFromScmFb2(Device dev)
        {
            try
            {

                int virtualFunktionsBlockDeviceId = dev.info.gi_DeviceFamilyID;
                if (virtualFunktionsBlockDeviceId == 655362 || virtualFunktionsBlockDeviceId == 655363)
                {
                    SchemaMappingTableItem[] Array = new SchemaMappingTableItem[numOfMappingTableItem];

                    int i = 0;
                    for (UInt32 ui = startIndexIsdu; ui < startIndexIsdu + numOfMappingTableItem; ui++)
                    {
                        SchemaMappingTableItem mtableitem = new SchemaMappingTableItem();
                        // Subindex 0 requests the whole record of ISDU index ui.
                        Byte[] SINGLE_MAPPING_READ = io_util.IOLINK_ReadIsdu_asRAW(dev.MasterPort, ui, 0);

                        // Entry position from 0 to 29; for example, ISDU index 130 gives
                        // tableItemId 2.
                        mtableitem.tableItemId = ui - startIndexIsdu;

                        if (SINGLE_MAPPING_READ != null)
                        {
                            // A record shorter than 11 bytes still produces an entry, but every
                            // field except tableItemId stays zero.
                            if (SINGLE_MAPPING_READ.Length >= 11)
                            {

                                Byte[] my32bitByteArray = new Byte[4];

                                // Read real Data
                                my32bitByteArray[0] = SINGLE_MAPPING_READ[1];
                                my32bitByteArray[1] = SINGLE_MAPPING_READ[0];
                                // Bytes 2 and 3 are still zero from the allocation, so only the
                                // two copied bytes contribute.
                                mtableitem.vendorId = BitConverter.ToUInt32(my32bitByteArray, 0);

                                my32bitByteArray[0] = SINGLE_MAPPING_READ[4];
                                my32bitByteArray[1] = SINGLE_MAPPING_READ[3];
                                my32bitByteArray[2] = SINGLE_MAPPING_READ[2];
                                my32bitByteArray[3] = 0;
                                mtableitem.deviceId = BitConverter.ToUInt32(my32bitByteArray, 0);

                                my32bitByteArray[0] = SINGLE_MAPPING_READ[7];
                                my32bitByteArray[1] = SINGLE_MAPPING_READ[6];
                                my32bitByteArray[2] = SINGLE_MAPPING_READ[5];
                                my32bitByteArray[3] = 0;
                                mtableitem.deviceIdMask = BitConverter.ToUInt32(my32bitByteArray, 0);

                                mtableitem.pdInLength = SINGLE_MAPPING_READ[8];
                                mtableitem.pdOutLength = SINGLE_MAPPING_READ[9];
                                mtableitem.type = (E_STATEMACHINE_TYPES)SINGLE_MAPPING_READ[10];

                            }

                            // Only non-null reads take a slot, so after a failed read the later
                            // entries shift down by one slot while keeping their own tableItemId.
                            Array[i] = mtableitem;
                            i++;
                        }
                    }

                    return Array;
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("ReadMappingTableFromScmFb2 exception: " + e.Message);
            }
            return null;
        }


        /// <summary>
        /// Writes entries 0 to 29 of mapTable.tableItem, which must hold at least 30 non-null
        /// items; there is no try/catch here, so an exception reaches the caller. Returns only the
        /// status of the last write, because each write overwrites status. Returns 0 if the device
        /// ID does not match.
        /// </summary>
        public static int WriteMappingTableIntoScmFb2(MappingTableScm_FB2.SchemaMappingTable mapTable)
        {
            int status = 0;

            int virtualFunktionsBlockDeviceId = io_util.GetVirtualFunktionsBlockDeviceID();
            int virtualFunktionsBlockPortId = io_util.GetVirtualFunktionsBlockPort();

            if (virtualFunktionsBlockDeviceId == 655362 || virtualFunktionsBlockDeviceId == 655363)
            {
                for (UInt32 index = 0; index < MappingTableScm_FB2.numOfMappingTableItem; index++)
                {
                    UInt32 rawIndex = index + (UInt32)MappingTableScm_FB2.startIndexIsdu;

                    byte[] vendorId = BitConverter.GetBytes(mapTable.tableItem[index].vendorId);
                    // Take(2) keeps the two low bytes of the little-endian result, and reversing
                    // puts them in big-endian order, so 0x1234 becomes 12 34.
                    vendorId = vendorId.Take(2).ToArray();

                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(vendorId);

                    var deviceId = BitConverter.GetBytes(mapTable.tableItem[index].deviceId);
                    // Keeps the low 24 bits; for example, 0x0A0B0C is sent as 0A 0B 0C.
                    deviceId = deviceId.Take(3).ToArray();

                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(deviceId);

                    var deviceIdMask = BitConverter.GetBytes(mapTable.tableItem[index].deviceIdMask);
                    deviceIdMask = deviceIdMask.Take(3).ToArray();

                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(deviceIdMask);

                    var pdInLength = new byte[] { mapTable.tableItem[index].pdInLength };
                    var pdOutLength = new byte[] { mapTable.tableItem[index].pdOutLength };
                    var type = new byte[] { (byte)mapTable.tableItem[index].type };

                    // 2+3+3+1+1+1 = 11 bytes, the same layout that ReadMappingTableItemsFromScmFb2
                    // decodes.
                    byte[] combinedTable = vendorId.Concat(deviceId).Concat(deviceIdMask).Concat(pdInLength).Concat(pdOutLength).Concat(type).ToArray();

                    status = io_util.IOLINK_WritePortIsdu(virtualFunktionsBlockPortId, rawIndex, 0, ref combinedTable);

                    Console.WriteLine(" WriteMappingTableIntoScmFb2 -> " + index);
                }
            }

            return status;
        }

        /// <summary>
        /// Returns null when the file is missing, when deserialization yields null, or on any
        /// exception, which is only logged. JSON members that are null or unknown are ignored, so
        /// those properties keep their defaults.
        /// </summary>
        public static SchemaMappingTables ReadTablesFromFile()
        {
            try
            {
                if (File.Exists(mappingMasterTableFileName))
                {
                    using (StreamReader r = new StreamReader(mappingMasterTableFileName))
                    {
                        string json = r.ReadToEnd();

                        var readSettings = new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore,
                            MissingMemberHandling = MissingMemberHandling.Ignore
                        };

                        SchemaMappingTables mappingTables = JsonConvert.DeserializeObject<SchemaMappingTables>(json, readSettings);
                        if (mappingTables != null)
                        {
                            return mappingTables;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("SchemaMappingTableItem exception: " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Serializes mapTable and replaces fileName in the mapping table folder. Errors are only
        /// logged, so the caller gets no signal that the write failed.
        /// </summary>
        public static void WriteTablesToFile(String fileName, SchemaMappingTables mapTable)
        {
            try
            {
                var tables = JsonConvert.SerializeObject(mapTable);

                if (Directory.Exists(mappingTableFilePath))
                {

                    var pathString = mappingTableFilePath + fileName;

                    if (System.IO.File.Exists(pathString))
                    {
                        System.IO.File.Delete(pathString);
                    }

                    System.IO.File.WriteAllText(pathString, tables);
                }
                else
                {
                    System.Console.WriteLine(String.Format("Directory {0} isn't exists", mappingTableFilePath));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception in WriteMappingTableToFile: " + e.Message);
            }
        }

        /// <summary>
        /// Returns the first non-null item where DeviceID masked with deviceIdMask equals deviceId
        /// and the vendor IDs match; a nonzero dateLength must also equal pdOutLength. For example,
        /// mask 0xFFFF00 with deviceId 0x123400 matches DeviceID 0x1234AB. Returns null if nothing
        /// matches, and table.tableItem must not be null.
        /// </summary>
        public static SchemaMappingTableItem SearchDeviceMappingInTabelle(UInt32 DeviceID, UInt32 VendorID, SchemaMappingTable table, UInt32 dateLength)
        {
            foreach (SchemaMappingTableItem item in table.tableItem)
            {
                if (item == null)
                    continue;
                if (dateLength != 0)
                {
                    if (((DeviceID & item.deviceIdMask) == (item.deviceId)) && VendorID == item.vendorId && dateLength == item.pdOutLength)
                        return item;
                }
                else
                {
                    if (((DeviceID & item.deviceIdMask) == (item.deviceId)) && VendorID == item.vendorId)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Serializes both arrays, strips device_family from each object, and compares the
        /// resulting JSON text. Wrapping the text in JValue makes DeepEquals a plain string
        /// comparison, so property order matters; both sides come from the same class, so their
        /// order is the same.
        /// </summary>
        public static bool IsMappingTableEquals(SchemaMappingTableItem[] table1, SchemaMappingTableItem[] table2)
        {
            var t1 = JsonConvert.SerializeObject(table1);
            var t2 = JsonConvert.SerializeObject(table2);

            dynamic stuff1 = JsonConvert.DeserializeObject(t1);
            dynamic stuff2 = JsonConvert.DeserializeObject(t2);

            if (stuff1 != null)
            {
                foreach (var i in stuff1)
                {
                    if (i is JObject)
                        i.Property("device_family").Remove();
                }
                t1 = JsonConvert.SerializeObject(stuff1);
            }
            if (stuff2 != null)
            {
                foreach (var i in stuff2)
                {
                    if (i is JObject)
                        i.Property("device_family").Remove();
                }
                t2 = JsonConvert.SerializeObject(stuff2);
            }

            JValue json1 = new JValue(t1);
            JValue json2 = new JValue(t2);

            return JToken.DeepEquals(json1, json2);
        }
    }
}
