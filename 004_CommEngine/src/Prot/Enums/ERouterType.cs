/*
 * Router kinds numbered from zero, with eUnKnownNetwork last at two.
 */
namespace Prot.Enums
{
    public enum ERouterType
    {
        eNetwork,
        eAdHoc,
        eUnKnownNetwork
    }
}
