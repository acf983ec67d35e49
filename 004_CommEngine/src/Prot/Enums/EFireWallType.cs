/*
 * Four firewall modes numbered zero to three, with eFWNone last.
 */
namespace Prot.Enums
{
    public enum EFireWallType
    {
        eFWSignaling,
        eFWInternetNoWLan,
        eFWInternetWithWLan,
        eFWNone
    }
}
