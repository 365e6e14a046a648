/*
 * IO-Link write error codes. Unnumbered members continue from the previous one, so
 * Subindex_not_available is 0x8012 and Access_denied is 0x8023.
 */
namespace CALDEREN.Enums
{
    public enum E_IOL_WRITE_ERROR
    {
        Device_application_error_no_details = 0x8000,
        Index_not_available = 0x8011,
        Subindex_not_available,
        Service_temporarily_not_available = 0x8020,
        Service_temporarily_not_available_local_control,
        Service_temporarily_not_available_Device_control,
        Access_denied,
        /// <summary>
        /// The members that follow run from 0x8031 to 0x8036, ending with
        /// Function_temporarily_unavailable.
        /// </summary>
        Parameter_value_out_of_range = 0x8030,
        Parameter_value_above_limit,
        Parameter_value_below_limit,
        Parameter_length_overrun,
        Parameter_length_underrun,
        Function_not_available,
        Function_temporarily_unavailable,
        Invalid_parameter_set = 0x8040,
        Inconsistent_parameter_set,
        Application_not_ready = 0x8082,
        Vendor_specific_unspecific = 0x8100,
        Vendor_specific = 0x8101
    }
}
