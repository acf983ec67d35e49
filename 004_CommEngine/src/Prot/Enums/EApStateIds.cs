namespace Prot.Enums
{
    /// <summary>
    /// Positional values 0 to 5; reordering changes what stored or exchanged states mean.
    /// </summary>
    public enum EApStateIds
    {
        AP_STATE_IGNORE, //BASIC_ACCESS,	// transitional state. For new AP or after reset
        AP_STATE_BLOCKED, //BASIC_ACCESS,	// transitional state. For new AP or after reset
        AP_STATE_NOT_AUTHORIZED, // AP is not whitelisted. limited access
        AP_STATE_AUTHORIZED, // AP is whitelisted. Has access to the white list info
        AP_STATE_ACNR, // AP is Authorized non roaming. For the next time
        AP_STATE_NON_TELTEREX // AP is not served by telterex. can eb measured but can not be used neither access the white list info
    }
}
