using System.Collections.Generic;
using CALDEREN.Description;

namespace CALDEREN.ModBus
{
    /// <summary>
    /// The description of the Modbus device: the register items of modbus.json.
    /// </summary>
    public class _MODBUS
    {
        public List<ModBusItem> items;
    }

    /// <summary>
    /// Reads the description of the Modbus device from modbus.json (through ModBusRegsTable).
    /// </summary>
    public class ModbusMetaFile
    {
        public _MODBUS ReadModbusDescriptionFromFile()
        {
            return new _MODBUS { items = new ModBusRegsTable().LoadModBusItems() };
        }
    }
}
