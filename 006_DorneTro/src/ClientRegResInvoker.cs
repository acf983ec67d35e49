/*
 * Defines a void delegate type that takes a single success flag.
 */
namespace DorneTro
{
    internal delegate void ClientRegResInvoker(bool _Success);
}
