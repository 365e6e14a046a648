/*
 * Holds one named value with its text id, display text, data type and value container.
 */
using System.Runtime;
using System.Net.Sockets;

namespace CALDEREN.Description
{
    public class SingleValue
    {
        public string s_textid;
        public string name;
        public object data_type;
        public bool bSimpleDataType;
        public string s_text;
        public ST_VALUE stValue = new ST_VALUE();
    }
}
