/*
 * Byte-sized link-speed categories, from dialup through ISDN and DSL to cable, numbered from zero
 * in order.
 */
namespace Prot.Enums
{
    public enum EConnectionType : byte
    {
        DIALUP_14_4K,
        DIALUP_28_8K,
        DIALUP_56_6K,
        ISDN_64K,
        ISDN_128K,
        DSL_256K,
        DSL_512K,
        DSL_1024K,
        DSL_2048K,
        CABLE_T1,
        CABLE_T3
    }
}
