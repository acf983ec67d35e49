/*
 * Holds the newer measurement-parameter element. It keeps the earlier fourteen 16-bit values, with
 * alphaPing in place of alphaRing, and the check address. It then adds a second server address and
 * port, a long/short threshold, two trip frequencies, local cache size, a cache server address and
 * NCache. All data fields are protected, with no methods declared here.
 */
using SolveTo;
using Prot;
using Util;

namespace CommEngine
{
    public class CCMP_IE_MeasurmentParamV3
    {
        protected short m_ieId;
        protected short m_msgLength;//for future versions
        protected CT_Uint16 m_alphaRssi;
        protected CT_Uint16 m_alphaPing;
        protected CT_Uint16 m_pingTTL;
        protected CT_Uint16 m_sysqSelect;
        protected CT_Uint16 m_sysqRoam;
        protected CT_Uint16 m_accessibilityInternet;
        protected CT_Uint16 m_accessibilitySignaling;
        protected CT_Uint16 m_silenceInterval;
        protected CT_Uint16 m_pingInterval;
        protected CT_Uint16 m_silence;
        protected CT_Uint16 m_maxSelected;
        protected CT_Uint16 m_maxAging;
        protected CT_Uint16 m_constRssi;
        protected CT_Uint16 m_favBonus;
        protected CT_IPAddr m_inetCheckAddr;
        protected CT_IPAddr m_inetF45ServerAddr;
        protected CT_Uint16 m_inetF45Port;
        protected CT_Uint16 m_longShortThreshold;
        /// <summary>
        /// The two trip frequencies are the only 32-bit values in the element; every other number
        /// is 16-bit.
        /// </summary>
        protected CT_Uint32 m_shortTripFreq;
        protected CT_Uint32 m_longTripFreq;
        protected CT_Uint16 m_localApCacheSize;
        protected CT_IPAddr m_cacheServerAddr;
        protected CT_Uint16 m_NCache;

        #region private
        public readonly int SIZE;
        #endregion private
    }
}
