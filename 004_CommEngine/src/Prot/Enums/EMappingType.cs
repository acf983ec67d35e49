/*
 * Byte mapping sources numbered 0 to 5, then eNoInformationType jumps to 15, making
 * eMaxMappingType 16.
 */
namespace Prot.Enums
{
    public enum EMappingType : byte
    {
        eNotMappedType,			// 0
        eGPSBackBoneMappedType, // 1
        eMMLMappedType,			// 2
        ePartnerMappedType,// 3
        eGPSUserMappedType,// 4
        eAutoMappedType,// 5
        eNoInformationType =15,//15
        eMaxMappingType	//16
    }
}
