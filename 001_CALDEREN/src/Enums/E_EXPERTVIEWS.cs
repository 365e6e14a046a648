/*
 * Expert-mode views, numbered 0 to 7 in source order.
 */
namespace CALDEREN.Enums
{
    public enum E_EXPERTVIEWS
    {
        device,
        pdu,
        isdu,
        wp,
        config,
        teach,
        lut,
        mdc
    }
}
