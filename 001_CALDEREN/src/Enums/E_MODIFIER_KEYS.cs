/*
 * Bit flags that can be combined; for example, Control | Shift is 6.
 */
using System;

namespace CALDEREN.Enums
{
    [Flags]
    public enum E_MODIFIER_KEYS : uint
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Win = 8,
        Norepeat = 0x4000
    }
}
