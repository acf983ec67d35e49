using System;
using System.Net;
using System.Text;

using SolveTo;
using Prot.Enums;
using Util;

using Prot.Profs;
namespace CommEngine
{
	/// <summary>
	/// Summary description for CCMP_IE_ConnectReq.
	/// </summary>
	public class CCMP_IE_ConnectReqV3 : CCMP_IE_Req
	{
		#region Methods

		#region Constructors and Destructor

		/// <summary>
		/// Constructor
		/// </summary>
		public CCMP_IE_ConnectReqV3()
		{
		}
		#endregion

		#region PrepareIE
		/// <summary>
		/// Prepare the info element which will be sent to the server
		/// </summary>
		public override void PrepareIE()
		{
			// Fixed info element id for the V3 connect request.
			this.m_ieId = 50;
			// The cookie is the raw byte form of the session id, in machine byte order, so its
			// length follows the type of CurrSessionID.
			m_cookie=BitConverter.GetBytes(Client.CurrSessionID);
			// 0 selects performance and 1 selects more security, per the existing note.
			this.m_featureBitMap = new SolveTo.CT_Uint32(0);	//0 -> Performance, 1-> More Security

			this.m_cnuId = new SolveTo.CT_CnuId(User.CurrUserID);
			this.m_cnrId = new SolveTo.CT_CnrID(Client.CurrAccessPointID);

			this.m_macAddr = new SolveTo.CT_MacAddr(Comm.WiFiImpl.GetAssociatedMacAddrOldFrmt());

			this.m_ssid = new SolveTo.CT_SSID(Util.Globals.Cnvrt2SrvrEncoding(Comm.WiFiImpl.GetAssociatedSSID()));

			IPAddress ipAddr = Comm.WiFiImpl.GetIPAddress();

			// Falls back to the server's placeholder address when the adapter has no IP, so the
			// log line below never dereferences null.
			if (ipAddr != null)
			{
				this.m_ipAddr = new SolveTo.CT_IPAddr(ipAddr.GetAddressBytes());
			}
			else
			{
				this.m_ipAddr = Server.UnresolvedIPAddr;
			}

			this.m_clientSwVer = new SolveTo.CT_Uint32(Client.SWVersionAsUInt);
			// The reported version is always 3.
			this.m_condorSwVer = new SolveTo.CT_Uint32(3); //extension...

			Log.SrvrLog("cnr: {0}, IP: {1}, clntVer: {2}, cndrVer: {3}",
				m_cnrId.Value,
				m_ipAddr.ToString(),
				m_clientSwVer.Value,
				m_condorSwVer.Value);
		}
		#endregion	

		#endregion	

		#region MacAddr
		/// <summary>
		/// The joined AP's MAC, by which the server knows which AP the client joined.
		/// </summary>
		public SolveTo.CT_MacAddr MacAddr
		{
			get { return m_macAddr; }
		}
		#endregion

		#region Constants

		public readonly int SIZE;

		#endregion

		#region Members

		protected short m_ieId;
		protected short m_msgLength;
		protected byte[] m_cookie;
		protected SolveTo.CT_Uint32 m_featureBitMap = new SolveTo.CT_Uint32();/* Connect Client feature Bit map */
		protected SolveTo.CT_CnuId m_cnuId = new SolveTo.CT_CnuId(0);
		protected SolveTo.CT_CnrID m_cnrId = new SolveTo.CT_CnrID();
		protected SolveTo.CT_MacAddr m_macAddr = new SolveTo.CT_MacAddr();
		protected SolveTo.CT_SSID m_ssid = new SolveTo.CT_SSID();
		protected SolveTo.CT_IPAddr m_ipAddr = new SolveTo.CT_IPAddr();
		protected SolveTo.CT_Uint32 m_clientSwVer = new SolveTo.CT_Uint32();
		protected SolveTo.CT_Uint32 m_condorSwVer = new SolveTo.CT_Uint32();

		#endregion

	}
}
