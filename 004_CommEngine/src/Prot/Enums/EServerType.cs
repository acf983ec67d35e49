/*
 * Six server roles, numbered zero to five in declared order.
 */
namespace Prot.Enums
{
    public enum EServerType
    {
        GateServer,
        LoginServer,
        CommEngineSerer,
        AppServer,
        LogServer,
        CacheServer
    }
}
