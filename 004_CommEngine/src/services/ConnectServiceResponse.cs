/*
 * Collects the information elements of a connect response: the connect result plus network,
 * measurement, logger, parameter, statistics, version update and server info elements. The
 * constructor tags the object with the connect response id through the base class. Each element is
 * then stored through its own get/set property. All of them start null and nothing here fills
 * them, so a reader must check each one before use.
 */
using Util;
using SolveTo;
using Prot;
using Prot.Enums;
using CommEngine;

namespace services
{
    public class ConnectServiceResponse : ServiceResponse
    {

        private CCMP_IE_ConnectRsp m_connectRsp;
        private CCMP_IE_NetworkProfile m_networkProfile;
        private CCMP_IE_MeasurmentParamV3 m_measurement;
        private CCMP_IE_LoggerProfileRspV3 m_loggerProfile;
        private CCMP_IE_CondorParameters m_condorParameters;
        private CCMP_IE_StatisticFiles m_StatisticsFiles;
        private CCMP_IE_StatisticInfo m_StatisticsInfo;
        private CCMP_IE_VersionUpdate m_versionUpdate;
        private CCMP_IE_ServerInfo m_serverInfo;

        /// <summary>
        /// Passes the connect response id to ServiceResponse so the base type carries this
        /// response's identity; no element is created here.
        /// </summary>
        public ConnectServiceResponse( ) : base ( CCMPResIDS.CCMP_RES_ID_CON_RES )
        {

        }

        /// <summary>
        /// The connect result element, whose ConnStatues property gives the connection status as an
        /// ECStatus and whose FeatureBitMap carries the feature bits.
        /// </summary>
        public CCMP_IE_ConnectRsp ConnectRsp
        {
            get
            {
                return m_connectRsp;
            }
	        set
	        {
		        m_connectRsp = value;
	        }
        }

        public CCMP_IE_NetworkProfile NetworkProfile
        {
            get
            {
                return m_networkProfile;
            }
	        set
	        {
		        m_networkProfile = value;
	        }
        }

        /// <summary>
        /// The measurement element is the version-3 type, as is the logger profile below.
        /// </summary>
        public CCMP_IE_MeasurmentParamV3 Measurement
        {
            get
            {
                return m_measurement;
            }
	        set
	        {
		        m_measurement = value;
	        }
        }

        public CCMP_IE_LoggerProfileRspV3 LoggerProfile
        {
            get
            {
                return m_loggerProfile;
            }
	        set
	        {
		        m_loggerProfile = value;
	        }
        }

        public CCMP_IE_CondorParameters CondorParameters
        {
            get
            {
                return m_condorParameters;
            }
	        set
	        {
		        m_condorParameters = value;
	        }
        }

        /// <summary>
        /// The statistics elements are two separate objects, one for files and one for info, and
        /// each may be set or left null independently.
        /// </summary>
        public CCMP_IE_StatisticFiles StatisticsFiles
        {
            get
            {
                return m_StatisticsFiles;
            }
	        set
	        {
		        m_StatisticsFiles = value;
	        }
        }

        public CCMP_IE_StatisticInfo StatisticsInfo
        {
            get
            {
                return m_StatisticsInfo;
            }
	        set
	        {
		        m_StatisticsInfo = value;
	        }
        }

        public CCMP_IE_VersionUpdate VersionUpdate
        {
            get
            {
                return m_versionUpdate;
            }
	        set
	        {
		        m_versionUpdate = value;
	        }
        }

        public CCMP_IE_ServerInfo ServerInfo
        {
            get
            {
                return m_serverInfo;
            }
	        set
	        {
		        m_serverInfo = value;
	        }
        }

    }
}
