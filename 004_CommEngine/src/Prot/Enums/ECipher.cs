namespace Prot.Enums
{
    /// <summary>
    /// Stored in one byte; values 0 to 3 as commented.
    /// </summary>
    public enum ECipher : byte
    {
        NONE, //((BYTE)0)
        NO_ENCRYPTION = NONE,
        ENCRYPTED, //((BYTE)1)
        WEP, //((BYTE)2) // from version 2 only WEP is available
        WPA, //((BYTE)3) // from version 3 only WPA is available
    }
}
