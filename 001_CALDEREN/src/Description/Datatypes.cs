/*
 * Plain holder for one data-type description: name, text id (defaulting to "noId"), bit length,
 * subindex-access flag, and record and single-value lists that start empty.
 */
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class Datatypes
    {
        public string data_type;
        public string s_textid = "noId";
        public int bitLength = 0;
        public bool subindexAccessSupported = false;


        public List<RecordItem> Datatype_Records = new List<RecordItem>();
        public List<AbstractValueT> Datatype_SingleValues = new List<AbstractValueT>();
    }
}
