/*
 * HMI view modes: guide is 0, expert is 1 and cocpit is 2.
 */
namespace CALDEREN.Enums
{
    public enum E_HMI_VIEWMODES
    {
        guide,
        expert,
        cocpit
    }
}
