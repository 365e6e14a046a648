/*
 * RecordItem describes one sub-field of a record: subindex, bit position and width, encoding, type
 * and access rights. It carries that field's values in an ST_VALUE. ST_VALUE stores default,
 * bounds and current value as object, so readers must cast to the actual type.
 */
using System;
using static CALDEREN._PARAMETERS;

namespace CALDEREN.Description
{
    public class RecordItem
    {
        public int subindex;
        public int bitOffset;
        public int bitLength;
        public string encoding;
        public string s_textid;
        public string name;

        public object data_type;
        public ST_VALUE stValue = new ST_VALUE();

        public bool bSimpleDataType;
        public E_RIGHTS e_rights;
    }

    /// <summary>
    /// Die Klasse enthält die Parameter Values.
    /// </summary>
    public class ST_VALUE
    {
        public Object? default_value;
        public Object? lower_value;
        public Object? upper_value;
        public Object? value;
    }
}
