/*
 * Holds the server's topology answer for one access point. It carries identity and network
 * settings like the request, plus the client's TCP port and IP, transmit and receive bandwidth, a
 * firewall byte, and V2 quality, user count, stability and external IP fields.
 */
using SolveTo;

namespace CommEngine
{
	/// <summary>
	/// CCMP_IE_TopologyRsp 
	/// </summary>
	public class CCMP_IE_TopologyRsp
	{
		#region Methods

		#region Constructor
		public CCMP_IE_TopologyRsp()
		{
		}

		#endregion

		#endregion

		#region Memebers
	
		protected int	m_ieId;
		protected int	m_msgLength;
		/// <summary>
		/// No field has an initializer, so each wrapped value starts null until set.
		/// </summary>
		protected CT_CnrID  m_cnrId;
		protected CT_SSID   m_ssId;
		protected CT_MacAddr   m_macAddr;
		protected CT_MeasurementType m_measurmentMask;
		protected CT_NetworkType   m_networkType;
		protected CT_Cipher   m_encType;
		protected byte	 m_keyEncIdx;
		/// <summary>
		/// Accessibility is a plain 16-bit value here, while the request uses CT_Accessibility.
		/// </summary>
		protected CT_Uint16   m_accessability;
		protected  CT_IPAddr m_defaultGw;
		protected CT_IPAddr  m_dns;
		protected CT_IPAddr  m_subnetMask;
		protected CT_MacAddr  m_routerMacAddr;
		protected CT_Uint32  m_reserved1;
		protected CT_Uint32  m_reserved2;
		protected CT_Uint32  m_reserved3;
		protected CT_Uint32  m_reserved4;
		protected CT_Uint16  m_tcpPort;
		protected CT_IPAddr  m_clientIPAddr;
		protected CT_Uint32 m_TxBw;
		protected CT_Uint32 m_RxBw;
		protected byte m_firewallCfg;

		// V2 fields.
		protected CT_Uint16   m_systemQuality;
		protected CT_Uint16   m_connectedUsers;
		protected CT_Uint16   m_stability;
		protected CT_IPAddr	m_externalIP;

		#endregion

		#region Constants

		public readonly int SIZE;

		#endregion

	}
}
