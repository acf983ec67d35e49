namespace Prot.Enums
{
    /// <summary>
    /// Positional values 0 to 4; the WPA slots are kept so that later values do not shift.
    /// </summary>
    public enum EEncType
    {
        eNotEnc,
        eGenEnc,
        eWepEnc,
        eWpaEnc,//not supported but has place holder to facilitate end to end and database
        eWpa2Enc//not supported but prepared to support WPA2
    }
}
