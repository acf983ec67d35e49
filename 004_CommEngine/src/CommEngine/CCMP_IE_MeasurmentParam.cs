/*
 * Holds the measurement-parameter information element: an id and length header, fourteen 16-bit
 * tuning values and one IP address. It declares no methods, and all data fields are protected, so
 * they are filled and read only from within this class or classes derived from it.
 */
using SolveTo;
using Prot;
using Util;

namespace CommEngine
{
    public class CCMP_IE_MeasurmentParam
    {
        protected short m_ieId;
        protected short m_msgLength;//for future versions
        protected CT_Uint16 m_alphaRssi;
        protected CT_Uint16 m_alphaRing;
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

        #region private
        public readonly int SIZE;
        #endregion private
    }
}
