/*
 * Defines a void delegate type taking log text and its ELogType.
 */
namespace DorneTro
{
    internal delegate void DisplayLogInvoker(string _Log, BelraBex.ELogType _LogType);
}
