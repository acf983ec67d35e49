using System;

namespace Prot.Enums
{
    public enum EMsrType
    {
        /// <summary>
        /// Must stay 0 because callers test for non-zero to mean a type is set.
        /// </summary>
        MSR_TYPE_NONE, //it is mandatory that this element would be defined as 0. There is places that are doing (if Type != 0) meaning not NONE.
        MSR_TYPE_DEFAULT_AP,
        /// <summary>
        /// The explicit members are single bits (0x40, 0x80, 0x800) and may be combined.
        /// </summary>
        MSR_TYPE_LONG_TRIP_MEASURED = 0x00000040,
        MSR_TYPE_ACCESSIBILITY_STATE_CHANGED = 0x00000080,
        MSR_TYPE_CAPTIVE_PORTAL_DETECTED = 0x00000800,
    }
}
