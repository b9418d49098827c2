/*
 * Flags enum of mouse buttons, combinable by bitwise OR.
 */
using System;

namespace ZaldaNo.Utilities
{
    [Flags]
    public enum MouseButton
    {
        None = 0,
        Left = 0x0002,
        Right = 0x0008,
        Middle = 0x0020,
    }
}
