namespace Prot.Enums
{
    /// <summary>
    /// Positional like the request ids: each response shares its number with the matching request,
    /// e.g. 18 for the connect response.
    /// </summary>
    public enum CCMPResIDS
    {
        CCMP_RES_ID_CLIENT_REG, //#define CCMP_RES_CLIENT_REGISTER_ID							((ushort)0)
        CCMP_RES_ID_AP_REG, //#define CCMP_RES_AP_REGISTER_ID								((ushort)1)
        CCMP_RES_DUMMY1, //#define CC_CONNECT_RESPONSE_ID									((ushort)2)
        CCMP_RES_ID_REPORT_LOG_FILE, //#define CCMP_RES_REPORT_LOG_FILE_ID 							((ushort)3)
        /// <summary>
        /// Fills slot 4 so that later values stay aligned.
        /// </summary>
        CCMP_RES_DUMMY2,
        CCMP_RES_DUMMY3, // #define CCMP_RES_WEB_SERVICE_AUTH_ID							((ushort)5)
        CCMP_RES_DUMMY4, //#define CCMP_RES_DISCONNECT_ID					                ((ushort)6)
        CCMP_RES_DUMMY5, //#define CCMP_RES_DEFAULT_ROUTER_UPDATE_ID						((ushort)7)
        CCMP_RES_ID_ACCESS_RES, //#define CCMP_RES_ACCESS_RESPONSE_ID							((ushort)8)
        CCMP_RES_ID_LOGIN_RES, //#define CCMP_RES_LOGIN_RESPONSE_ID							((ushort)9)
        CCMP_RES_ID_PASS_RET, //#define CCMP_RES_PASSWORD_RETRIEVE_ID						((ushort)10)
        CCMP_RES_DUMMY6, //#define CCMP_RES_GET_NW_STATUS_ID								((ushort)11)
        CCMP_RES_ID_BIN_FILE_RES, //#define CCMP_RES_GET_BIN_FILE_ID								((ushort)12)
        CCMP_RES_ID_CON_REPORT, //#define CCMP_RES_CONNECTION_REPORT            				((ushort)13)
        CCMP_RES_ID_AP_UNREG_RES, //#define CCMP_RES_AP_UNREGISTER_REQUEST_ID		    ((ushort)14)  				
        CCMP_RES_ID_EXTENDED_LIFE, //#define CCMP_RES_EXTENDED_LIFE_REQUEST_ID						((ushort)15)
        CCMP_RES_ID_TOPOLOGY_RES, //#define CCMP_RES_TOPOLOGY_REQUEST_ID							((ushort)16)
        CCMP_RES_ID_CACHE_RETRIVE, //#define CCMP_RES_CACHE_REQUEST_ID							((ushort)17)
        CCMP_RES_ID_CON_RES, //#define CCC_RES_CONN_RES_ID                                     ((ushort)18) // new ccmp connect response with measurements_v3
    }
}
