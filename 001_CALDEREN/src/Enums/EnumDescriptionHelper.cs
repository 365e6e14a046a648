/*
 * Turns an enum value into the text of its Description attribute, falling back to the member name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace CALDEREN.Enums
{
    public static class EnumDescriptionHelper
    {
        public static string GetEnumDescription(Enum value)
        {
            // ToString gives the member name. For an undefined number or combined flags there is
            // no such field, so GetField returns null and the next line throws
            // NullReferenceException.
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString(); // Rückfalltext, falls keine Beschreibung vorhanden ist
        }
    }
}
