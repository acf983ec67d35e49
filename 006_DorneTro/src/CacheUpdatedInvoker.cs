/*
 * Defines a parameterless void delegate type named for cache-updated notifications.
 */
namespace DorneTro
{
    internal delegate void CacheUpdatedInvoker();
}
