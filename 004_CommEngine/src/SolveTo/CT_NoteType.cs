/*
 * Declares one protected byte for subclasses, with no accessor or constructor.
 */
namespace SolveTo
{
    public class CT_NoteType
    {
        protected byte value;
    }
}
