namespace Prot.Enums
{
    /// <summary>
    /// Values 0 to 3 follow the UINT32 constants in the comments.
    /// </summary>
    public enum EApAccessibilityIds
    {
        NOT_MEASURED, //#define MSR_AP_NOT_MEASURED										((UINT32)0x00000000)
        NO_GW, //#define MSR_AP_NO_GW											((UINT32)0x00000001)
        KNOWN_GW, //#define MSR_AP_KNOWN_GW										((UINT32)0x00000002)
        INTERNET_ACCESS //#define MSR_AP_INTERNET_ACCESS									((UINT32)0x00000003)
    }
}
