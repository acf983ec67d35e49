namespace Prot.Enums
{
    /// <summary>
    /// Values are positional and must match the ushort in each comment, e.g. CCMP_REQ_ID_CON_REQ is
    /// 18; the DUMMY members hold unused slots.
    /// </summary>
    public enum CCMPReqIDS
    {
        CCMP_REQ_ID_CLIENT_REG, //#define CCMP_REQ_CLIENT_REGISTER_ID 						((ushort)0)
        CCMP_REQ_ID_AP_REG, //#define CCMP_REQ_AP_REGISTER_ID    							((ushort)1)
        CCMP_REQ_DUMMY1, //#define CC_CONNECT_REQUEST_ID      							((ushort)2)
        CCMP_REQ_ID_REPORT_LOG_FILE, //#define CCMP_REQ_REPORT_LOG_FILE_ID 			    		((ushort)3)
        CCMP_REQ_DUMMY2, //#define CC_REQ_PING_ID       								((ushort)4)
        CCMP_REQ_DUMMY3, //#define CCMP_REQ_WEB_SERVICE_AUTH_ID 		((ushort)5)
        CCMP_REQ_ID_DISCONNECT_REQ, //#define CCMP_REQ_DISCONNECT_ID 		    					((ushort)6)
        CCMP_REQ_DUMMY4, //#define CCMP_REQ_DEFAULT_ROUTER_UPDATE_ID 	((ushort)7)
        CCMP_REQ_ID_ACCESS_REQ, //#define CCMP_REQ_ACCESS_REQUEST_ID       				((ushort)8)
        CCMP_REQ_ID_LOGIN_REQ, //#define CCMP_REQ_LOGIN_REQUEST_ID							((ushort)9)
        CCMP_REQ_ID_PASS_RET, //#define CCMP_REQ_PASSWORD_RETRIEVE_ID						((ushort)10)
        CCMP_REQ_DUMMY5, //#define CCMP_REQ_GET_NW_STATUS_ID								((ushort)11)
        CCMP_REQ_ID_BIN_FILE_REQ, //#define CCMP_REQ_GET_BIN_FILE_ID								((ushort)12)
        CCMP_REQ_ID_CON_REPORT, //#define CCMP_REQ_CONNECTION_REPORT            				((ushort)13)
        CCMP_REQ_ID_AP_UNREG_REQ, //#define CCMP_REQ_AP_UNREGISTER_REQUEST_ID           			((ushort)14)
        CCMP_REQ_ID_EXTENDED_LIFE, //#define CCMP_REQ_EXTENDED_LIFE_REQUEST_ID				((ushort)15)
        CCMP_REQ_ID_TOPOLOGY_REQ, //#define CCMP_REQ_TOPOLOGY_REQUEST_ID					((ushort)16)
        CCMP_REQ_ID_CACHE_RETRIVE, //#define CCMP_REQ_CACHE_RETRIVE_REQUEST                       ((ushort)17)
        CCMP_REQ_ID_CON_REQ, //#define CCC_REQ_CONN_REQ_ID    								((ushort)18)
        /// <summary>
        /// Equals the number of request ids, 19; new ids go before it.
        /// </summary>
        CCMP_REQ_MAX_ID, // must always be last
    }
}
