/*
 * Service-mode views, numbered 0 to 5 in source order.
 */
namespace CALDEREN.Enums
{
    public enum E_SERVICEVIEWS
    {
        master_settings,
        iol_communication,
        device_production,
        prog_debug,
        user_tools,
        modbus_communication
    }
}
