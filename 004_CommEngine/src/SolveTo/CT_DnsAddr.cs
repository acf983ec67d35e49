/*
 * Declares a protected byte array for subclasses, with no accessors here.
 */
namespace SolveTo
{
    public class CT_DnsAddr
    {
        protected byte[] value;
    }
}
