using System.Collections;

namespace CALDEREN.Utility
{
    /// <summary>
    /// Sorts in descending order, ignoring case (CaseInsensitiveComparer with its arguments swapped).
    /// </summary>
    public class ReverseComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return new CaseInsensitiveComparer().Compare(y, x);
        }
    }
}
