/*
 * Service kinds, where eServiceNone is zero and eServiceCaptivePortal is one.
 */
namespace Prot.Enums
{
    public enum EServiceType
    {
        eServiceNone,
        eServiceCaptivePortal
    }
}
