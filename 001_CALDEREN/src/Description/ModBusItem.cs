/*
 * Describes one Modbus register entry as text and numeric fields, all set once through the
 * constructor.
 */
using System;

namespace CALDEREN.Description
{
    public class ModBusItem
    {
        public string name;
        public UInt64 address;
        public string type;
        public string permission_read;
        public string permission_write;
        public string unit;
        public string description;
        public string s_value;
        public bool dark;

        /// <summary>
        /// Copies each argument into the field of the same name without checks, so null strings are
        /// stored as given. The value itself is kept as text in s_value.
        /// </summary>
        public ModBusItem(string name, ulong address, string type, string permission_read, string permission_write, string unit, string description, string s_value, bool dark)
        {
            this.name = name;
            this.address = address;
            this.type = type;
            this.permission_read = permission_read;
            this.permission_write = permission_write;
            this.unit = unit;
            this.description = description;
            this.s_value = s_value;
            this.dark = dark;
        }
    }
}
