using System;
using System.Collections.Generic;

namespace CALDEREN
{
    /// <summary>
    /// The ISDU variables and datatypes of one device as _IODD loads them from its IODD.
    /// </summary>
    public class _ISDU
    {
        public _PARAMETERS.ST_ISDU_OBJ[] arr_isdu = new _PARAMETERS.ST_ISDU_OBJ[0];
        public List<Description.Datatypes> devDataTypes = new List<Description.Datatypes>();

        public void AddItemToIsduArray(_PARAMETERS.ST_ISDU_OBJ item)
        {
            Array.Resize(ref arr_isdu, arr_isdu.Length + 1);
            arr_isdu[arr_isdu.Length - 1] = item;
        }
    }
}
