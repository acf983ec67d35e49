/*
 * Three connection activity states, numbered zero to two in declared order.
 */
namespace Prot.Enums
{
    public enum EInactivityState
    {
        eConNotInit,
        eConActive,
        eConInactive
    }
}
