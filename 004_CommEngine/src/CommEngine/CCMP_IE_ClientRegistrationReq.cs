using System;
using SolveTo;
using Prot.Profs;
using Util;

namespace CommEngine
{
    /// <summary>
    /// Summary description for CCMP_IE_ClientRegistrationReq.
    /// </summary>
    /// 
    public class CCMP_IE_ClientRegistrationReq : CCMP_IE_Req
    {
        #region Methods

        #region Setters and getters

        #region IeId
        /// <summary>
        /// The IE id 
        /// </summary>
        ///
        public int IeId
        {
            get { return m_ieId; }
            set { m_ieId = value; }
        }
        #endregion
        #region MsgLength
        /// <summary>
        /// Lenght of the IE without the msg header.
        /// </summary>
        ///
        public int MsgLength
        {
            get { return m_msgLength; }
            set { m_msgLength = value; }
        }
        #endregion
        #region SwVersion
        /// <summary>
        /// Sw version, used by the server to present the proper setting 
        /// according to the client sw support.
        /// </summary>
        ///
        public CT_Uint32 SwVersion
        {
            get {return m_swVersion;}
            set {m_swVersion=value;}
        }
        #endregion
        #region FeaturereMap
        /// <summary>
        /// Used by the server to check from which device the client 
        /// is currently running.
        /// </summary>
        ///
        public CT_Uint32 FeaturereMap
        {
            get {return m_featurereMap;}
            set {m_featurereMap = value;}
        }
        #endregion
        #region MacAddr
        /// <summary>
        /// The client user Mac addr.
        /// </summary>
        ///
        public CT_MacAddr MacAddr
        {
            get {return m_macAddr;}
            set {m_macAddr = value;}
        }
        #endregion
        #region OsMajor
        /// <summary>
        /// the windows client major version
        /// </summary>
        ///
        public CT_Uint32 OsMajor
        {
            get {return m_osMajor;}
            set {m_osMajor = value;}
        }
        #endregion
        #region OsMinor
        /// <summary>
        /// the windows client minor version
        /// </summary>
        ///
        public CT_Uint32 OsMinor
        {
            get {return m_osMinor;}
            set {m_osMinor = value;}
        }
        #endregion
        #region OsServicePack
        /// <summary>
        /// the windows client platform
        /// </summary>
        ///
        public CT_Uint16 OsServicePack
        {
            get {return m_osServicePack;}
            set {m_osServicePack = value;}
        }
        #endregion
        #endregion

        /// <summary>
        /// Prepare the IE request to be sent by the service logic. 
        /// </summary>
        ///
        public override void PrepareIE()
        {
            // Fixed info element id for client registration.
            m_ieId = 28;
            m_swVersion = new CT_Uint32(Client.SWVersionAsUInt);
            m_macAddr = new CT_MacAddr(Client.AdapterMacAddr);

            // Please preserve the versions numbers for Windows CE OS.

            if (Util.PlatformDetecor.IsPocketPC())
            {
                m_osMajor = new CT_Uint32(System.Environment.OSVersion.Version.Major + 1000);
            }
            else
            {
                m_osMajor = new CT_Uint32((Int32)System.Environment.OSVersion.Version.Major + 2000);
            }
            m_osMinor = new CT_Uint32(System.Environment.OSVersion.Version.Minor);

            // Sends the PlatformID enum value cast to short, not a service pack number.
            m_osServicePack = new CT_Uint16((short)System.Environment.OSVersion.Platform);

            // Always 0 here.
            m_featurereMap = new CT_Uint32(0);
        }

        #endregion

        #region Members
        private int m_ieId;
        private int m_msgLength;
        private CT_Uint32 m_swVersion = new CT_Uint32();	
        private CT_Uint32 m_featurereMap = new CT_Uint32();	
        private CT_MacAddr m_macAddr = new CT_MacAddr();
        private CT_Uint32 m_osMajor = new CT_Uint32();	
        private CT_Uint32 m_osMinor = new CT_Uint32();	
        private CT_Uint16 m_osServicePack = new CT_Uint16();	
        #endregion
	}
}
