namespace CALDEREN.Enums
{
    /// <summary>
    /// Only e_state_ok is zero and every failure is negative. e_state_none stands apart at -99.
    /// </summary>
    public enum E_IOLINK_MASTER_STATS
    {
        e_state_none = -99,
        e_port_lost_connection = -4,
        e_device_not_available = -3, //IO-Link Master on selected Port not available (e.g. Port not accessible)
        e_state_no_masterports = -2,
        e_state_error = -1, //Port Error
        e_state_ok = 0 //Port ok
    }
}
