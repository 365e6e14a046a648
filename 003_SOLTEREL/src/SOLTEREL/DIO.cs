/*
 * Describes one digital input or output by type, current value, name and address; the address
 * starts as a default built from zeros and an empty name.
 */
namespace SOLTEREL
{
    using SOLTEREL.Enums;

    public class DIO
    {
        public readonly E_DIO_TYPE type;
        public int value;
        public readonly string name;
        /// <summary>
        /// Bit-Adress
        /// </summary>
        public IoAddressDescr addr;

        public DIO(E_DIO_TYPE _type, string _name)
        {
            type = _type;
            value = 0;
            name = _name;
            addr = new IoAddressDescr(0, "", 0);
        }
    }
}
