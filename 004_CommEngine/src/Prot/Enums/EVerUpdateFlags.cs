/*
 * Values 0, 1 and 2 count up, while CLIENT_UPDATE 4 and DRIVER_UPDATE 8 sit on higher single bits.
 */
namespace Prot.Enums
{
    public enum EVerUpdateFlags
    {
        NO_UPDATE,					//((BYTE)0)
        NON_CRITICAL_UPDATE,		//((BYTE)1)
        CRITICAL_UPDATE,            //((BYTE)2)
        CLIENT_UPDATE = 4,          //((BYTE)4)
        DRIVER_UPDATE = 8           //((BYTE)8)
    }
}
