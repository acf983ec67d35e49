/*
 * Operating system identifiers, numbered from zero in declared order.
 */
namespace Prot.Enums
{
    public enum EOSVersion
    {
        OS_XP,
        OS_VISTA,
        OS_MAC,
        OS_CE,
        OS_Symbian
    }
}
