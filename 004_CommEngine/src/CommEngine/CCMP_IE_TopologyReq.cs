/*
 * Holds one topology measurement for an access point: its identity (id, SSID, MAC), its network
 * settings, and link statistics such as RSSI, retransmissions, ping delay and traffic counts.
 * Unlike the response type, every wrapped field gets a default object, so none starts null.
 */
using SolveTo;

namespace CommEngine
{
	/// <summary>
	/// CCMP_IE_TopologyReq 
	/// </summary>
	public class CCMP_IE_TopologyReq
	{
		#region Methods
	
		#region Constructor
		/// <summary>
		/// Constructor 
		/// </summary>
		public CCMP_IE_TopologyReq()
		{
		}

		#endregion		//Constructor

		#endregion		//Methods
		#region Members

		protected int	m_ieId;
		protected int	m_msgLength;
		/// <summary>
		/// Key encryption index as a plain byte, outside the wrapped types.
		/// </summary>
		protected byte  m_keyEncIdx;

		protected CT_CnrID  m_cnrId = new CT_CnrID();
		protected CT_SSID   m_ssId = new CT_SSID();
		protected CT_MacAddr   m_macAddr = new CT_MacAddr();

		protected CT_MeasurementType	m_measurmentTaken = new CT_MeasurementType();
		/// <summary>
		/// Starts as INFRASTRUCTURE, byte 0; ADHOC would be 1.
		/// </summary>
		protected CT_NetworkType   m_networkType = new CT_NetworkType	(CT_NetworkType.INFRASTRUCTURE);
		/// <summary>
		/// Casts 0 to ECipher, giving whichever member has the value 0.
		/// </summary>
		protected CT_Cipher   m_encType = new CT_Cipher((Prot.Enums.ECipher)0);
		protected CT_Accessibility   m_accessability = new CT_Accessibility();
		protected CT_IPAddr m_defaultGw = new CT_IPAddr();
		protected CT_IPAddr  m_dns = new CT_IPAddr();
		protected CT_IPAddr  m_subnetMask = new CT_IPAddr();
		protected CT_MacAddr  m_routerMacAddr = new CT_MacAddr();
		/// <summary>
		/// Four reserved 32-bit slots, each created with a default value.
		/// </summary>
		protected CT_Uint32  m_reserved1 = new CT_Uint32();
		protected CT_Uint32  m_reserved2 = new CT_Uint32();
		protected CT_Uint32  m_reserved3 = new CT_Uint32();
		protected CT_Uint32  m_reserved4 = new CT_Uint32();

		protected CT_Uint32  m_avgRssi = new CT_Uint32();
		protected CT_Uint32  m_rssiVariance = new CT_Uint32();
		protected CT_Uint16  m_avgModulation = new CT_Uint16();
		protected CT_Uint16  m_avgRetrans = new CT_Uint16();
		protected CT_Uint16  m_pingAvgDelay = new CT_Uint16();
		protected CT_Uint16  m_pingVariance = new CT_Uint16();
		protected CT_Uint32  m_txBytes = new CT_Uint32();
		protected CT_Uint32  m_rxBytes = new CT_Uint32();
		protected CT_Uint32  m_txPackets = new CT_Uint32();
		protected CT_Uint32  m_rxPackets = new CT_Uint32();
		#endregion
		#region Constants

		public readonly int SIZE;

		#endregion
		#region Variables

		/// <summary>
		/// A fixed 100-byte buffer created per instance; nothing here fills it.
		/// </summary>
		protected byte[] location = new byte[100];

		#endregion
	}
}
