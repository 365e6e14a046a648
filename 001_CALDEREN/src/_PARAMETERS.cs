using System;
using System.Collections.Generic;

namespace CALDEREN
{
    /// <summary>
    /// Parameter description of one ISDU variable or record item as _IODD builds it from the IODD.
    /// </summary>
    public static class _PARAMETERS
    {
        public enum E_RIGHTS
        {
            NONE,
            RO,
            RW,
            WO
        }

        public class ST_ISDU_OBJ
        {
            public string s_id;
            public string s_name;
            public string s_text;
            public string s_textid;
            /// <summary>
            /// The datatype id of a DatatypeRef, otherwise the CLR name of the IODD datatype class.
            /// </summary>
            public string s_datatypeId;
            public string s_description_text;
            public string s_description_textid;
            public string encoding;

            public int i_index;
            public int i_subindex;
            /// <summary>
            /// Bit length of numbers and records, character count of strings.
            /// </summary>
            public int i_length;
            public int i_bitoffset;
            public bool b_subindexAccessSupported;

            public E_DATA_TYPE e_data_type = E_DATA_TYPE.UNKNOWN;
            public E_RIGHTS e_rights = E_RIGHTS.NONE;
            public Type sys_data_type;

            /// <summary>
            /// Holds what DatatypeConverter.ConvertToSystemType returns (byte, ushort, float, string, ...);
            /// dynamic, so the callers' numeric casts convert it at run time.
            /// </summary>
            public dynamic value;
            public object default_value;

            /// <summary>
            /// List of the datatype's value class (List&lt;UIntegerValueT&gt;, ...) or null.
            /// </summary>
            public dynamic single_values;
            public dynamic values_ranges;

            public List<RecordItemInfoT> RecordInfos;
            public List<ST_ISDU_OBJ> RecodrItems;
        }

        /// <summary>
        /// "ro", "rw" and "wo" (the IODD accessRights, any case) give RO, RW and WO; anything else NONE.
        /// </summary>
        public static E_RIGHTS RevertEnumRightsType(string rights)
        {
            E_RIGHTS result;
            if (rights != null && Enum.TryParse(rights, true, out result) && result != E_RIGHTS.NONE)
                return result;
            return E_RIGHTS.NONE;
        }
    }
}
