/*
 * Communication results: 0 means no error and negatives are failures; none (-99) is distinct from
 * no_error.
 */
namespace CALDEREN.Enums
{
    public enum E_IOL_COMMUNICATION_ERROR
    {
        none = -99,
        unknown_error = -98,
        iol_master_not_available = -10,
        error_uart_timeout = -6,
        connection_lost = -5,
        port_connection_lost = -3,
        port_not_available = -2,
        error = -1,
        no_error = 0
    }
}
