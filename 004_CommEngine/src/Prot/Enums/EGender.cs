/*
 * Gender values numbered from zero; eUnKnown is the third, numbered two.
 */
namespace Prot.Enums
{
    public enum EGender
    {
        eMale,
        eFemale,
        eUnKnown
    }
}
