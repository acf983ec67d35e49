namespace Prot.Enums
{
    /// <summary>
    /// Values are implicit and positional: each member must stay in the slot matching the number in
    /// its comment, e.g. CCMP_IE_ID_CONNECT_REQ is 50. The DUMMY members fill unused slots;
    /// removing one shifts every later id.
    /// </summary>
    public enum CCMPIEIDS : ushort
    {
        CCMP_IE_ID_DUMMY1, //only for testing
        CCMP_IE_ID_DUMMY2, //only for testing
        CCMP_IE_ID_CLIENT_REG_RES, //#define CCMP_IE_CLIENT_REGISTER_RESPONSE_ID              ((ushort)2)
        CCMP_IE_ID_NETWORK_PROFILE_RES, //#define CCMP_IE_IE_NETWORK_PROFILE_RESPONSE_ID           ((ushort)3)
        CCMP_IE_ID_AP_REG_REQ, //#define CCMP_IE_AP_REGISTER_REQUEST_ID                   ((ushort)4)
        CCMP_IE_ID_AP_REG_RES, //#define CCMP_IE_AP_REGISTER_RESPONSE_ID                  ((ushort)5)
        CCMP_IE_ID_CONNECT_RES, //#define CCMP_IE_CONNECT_RESPONSE_ID                      ((ushort)6)
        CCMP_IE_ID_DUMMY3, //#define CCMP_IE_PING_RESPONSE_ID                         ((ushort)7)
        CCMP_IE_ID_DUMMY4, //#define CCMP_IE_WEB_SERVICE_AUTH_RESPONSE_ID             ((ushort)8)
        CCMP_IE_ID_DUMMY5, //#define CCMP_IE_CONNECTION_PARAMETERS_RESPONSE_ID        ((ushort)9)
        CCMP_IE_ID_DUMMY6, //#define CNR_IE_DHCP_INFO_RES,                            (10)
        CCMP_IE_ID_DISCONNECT, //#define CCMP_IE_DISCONNECT_ID                            ((ushort)11)
        CCMP_IE_ID_DUMMY7, //#define CNR_IE_ID_CONNECTION_CAUSE_RES,                   //(12)
        CCMP_IE_ID_DUMMY8, //#define CNR_IE_ID_CURR_CONNECTION_QULITY                        //(13)
        CCMP_IE_ID_TRACE_RES, //#define CCMP_IE_TRACE_RESPONSE_ID                        ((ushort)14)
        CCMP_IE_ID_ONGOING_LOG, //#define CCMP_IE_ONGOING_LOG_ID                           ((ushort)15)
        CCMP_IE_ID_RET_LOG_FILE_RES, //#define CCMP_IE_RETRIEVE_LOG_FILE_RESPONSE_ID            ((ushort)16)
        CCMP_IE_ID_REPORT_FILE_REQ, //#define CCMP_IE_REPORT_FILE_REQUEST_ID                   ((ushort)17)
        CCMP_IE_ID_ACCESS_REQ, //#define CCMP_IE_ACCESS_REQUEST_ID                        ((ushort)18)
        CCMP_IE_ID_ACCESS_RES, //#define CCMP_IE_ACCESS_RESPONSE_ID                       ((ushort)19)
        CCMP_IE_ID_LOGIN_REQ, //#define CCMP_IE_LOGIN_REQUEST_ID                         ((ushort)20)
        CCMP_IE_ID_LOGIN_RES, //#define CCMP_IE_LOGIN_RESPONSE_ID                        ((ushort)21)
        CCMP_IE_ID_PASS_RET_REQ, //#define CCMP_IE_PASSWORD_RETRIEVE_ID                     ((ushort)22)
        CCMP_IE_ID_PASS_RET_RES, //#define CCMP_IE_PASSWORD_RETRIEVE_RESPONSE_ID            ((ushort)23)
        CCMP_IE_ID_DUMMY9, //#define CCMP_IE_FIREWALL_UPDATE_RESPONSE_ID              ((ushort)24)
        CCMP_IE_ID_DUMMY10, //#define CCMP_IE_WEB_SERVICE_AUTH_OFF_RESPONSE_ID         ((ushort)25)
        CCMP_IE_ID_BIN_FILE_REQ, //#define CCMP_IE_BIN_FILE_REQUEST_ID                      ((ushort)26)
        CCMP_IE_ID_BIN_FILE_RES, //#define CCMP_IE_BIN_FILE_RESPONSE_ID                     ((ushort)27)
        CCMP_IE_ID_CLIENT_REG_REQ, //#define CCMP_IE_CLIENT_REGISTER_REQUEST_ID               ((ushort)28)
        CCMP_IE_ID_DUMMY15, //#define CCMP_IE_GENERIC_NW_MESSAGE_ID                    ((ushort)29)
        CCMP_IE_ID_CONNECT_REPORT, //#define CCMP_IE_CONNECT_REPORT_ID                        ((ushort)30)
        CCMP_IE_ID_AP_UNREG_REQ, //#define CCMP_IE_AP_UNREGISTER_REQUEST_ID                 ((ushort)31)
        CCMP_IE_ID_AP_UNREG_RES, //#define CCMP_IE_AP_UNREGISTER_RESPONSE_ID                ((ushort)32)
        CCMP_IE_ID_DUMMY16, //#define CCMP_USER_LEVEL_LOG_ID                           ((ushort)33)
        CCMP_IE_ID_LOGGER_INFO_RES, //#define CCMP_IE_LOGGER_INFO_RESPONSE_ID                  ((ushort)34)
                                    /*still not implemented*/
        CCMP_IE_ID_DUMMY11, //#define CCMP_IE_AC_REQUEST_ID                            ((ushort)35)
        CCMP_IE_ID_DUMMY12, //#define CCMP_IE_AC_RESPONSE_ID                           ((ushort)36)
        CCMP_IE_ID_DUMMY13, //#define CCMP_IE_USERS_MAPPING_ID                         ((ushort)37)
        CCMP_IE_ID_EXTENDED_LIFE_REQ, //#define CCMP_IE_EXTENDED_LIFE_REQUEST_ID                 ((ushort)38)
        CCMP_IE_ID_CONDOR_CONF_RES, //#define CCMP_IE_CONDOR_CONFIGUARATION_RESPONSE_ID        ((ushort)39)
        CCMP_IE_ID_TOPOLOGY_REQ, //#define CCMP_IE_TOPOLOGY_REQUEST_ID                      ((ushort)40)
        CCMP_IE_ID_TOPOLOGY_RES, //#define CCMP_IE_TOPOLOGY_RESPONSE_ID                     ((ushort)41)
        CCMP_IE_ID_CACHE_RET_REQ, //#define CCMP_IE_APINFO_CACHE_REQUEST_ID                  ((ushort)42)
        CCMP_IE_ID_CACHE_RET_RES, //#define CCMP_IE_APINFO_CACHE_RESPONSE_ID                 ((ushort)43)
        CCMP_IE_ID_NON_VISIBLE_REP_REQ, //#define CCMP_IE_NON_VISIBLE_REPORT_REQUEST_ID             ((ushort)44)
        CCMP_IE_ID_LOCATION_REPORT, //#define CCMP_IE_LOCATION_REPORT_ID                       ((ushort)45)
        CCMP_IE_ID_CRITICAL_ERROR_LOG_REQ, //#define CCMP_IE_CRITICAL_ERROR_LOG_REQUEST_ID            ((ushort)46)
        CCMP_IE_ID_VERSION_UPDATE, //#define CCMP_IE_VERSION_UPDATE_ID                        ((ushort)47)
        CCMP_IE_ID_STATISTIC_FILES_RES, //#define CCMP_IE_STATISTICS_FILES_RESPONSE_ID             ((ushort)48)
        CCMP_IE_ID_STATISTIC_INFO_RES, //#define CCMP_IE_STATISTICS_QANALOGER_RESPONSE_ID_ID      ((ushort)49)
        CCMP_IE_ID_CONNECT_REQ, //#define CCMP_IE_CONNECT_REQUEST_ID                       ((ushort)50)
        CCMP_IE_ID_MEASURMENT_PARAMS, //#define CCMP_IE_MEASURMENT_PARAMS_COLLECTION             ((ushort)51)
        CCMP_IE_ID_LOGGER_PROF_RES, //#define CCMP_IE_LOGGER_PROFILE_RESPONSE_ID               ((ushort)52)
        CCMP_IE_ID_SERVER_INFO_RES, //#define CCMP_IE_SERVER_INFO_RESPONSE_ID                  ((ushort)53)
        /// <summary>
        /// Equals the count of real ids, 54; new ids go before it.
        /// </summary>
        CCMP_NUMBER_OF_IES, // must be last
        /// <summary>
        /// Comes after the count, so it is 55 and never counted as an element id.
        /// </summary>
        CCMP_IE_ID_HEADER,	//the complete list ends here
    }
}
