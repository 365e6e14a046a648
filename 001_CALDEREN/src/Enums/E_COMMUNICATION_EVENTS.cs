/*
 * Communication events: e_none is 0, and the rest are numbered 1 to 7 in source order.
 */
namespace CALDEREN.Enums
{
    public enum E_COMMUNICATION_EVENTS
    {
        e_none = 0,
        e_lost_connection,            //Verbindung zu allem verloren
        e_no_usb_master_found,
        e_lost_usb_master,
        e_connected,
        e_end_device_found,
        e_error_usb_master_connection,
        e_no_end_device_found
    }
}
