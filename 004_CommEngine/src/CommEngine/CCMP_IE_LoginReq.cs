/*
 * Builds the login request element from the current client, user and adapter state. PrepareIE
 * fills every field in one call: the client and user ids, the associated MAC and SSID, and the
 * user name and password converted to the server encoding. Fields stay null until PrepareIE runs,
 * so the properties are read only after it.
 */
using Prot.Profs;
using SolveTo;

using Util;

namespace CommEngine
{
	/// <summary>
	/// Class that represents Login request
	/// </summary>
	public class CCMP_IE_LoginReq : CCMP_IE_Req
	{
		#region Methods

		#region PrepareIE
		/// <summary>
		/// Create the CCMP Login request info element.
		/// </summary>
		public override void PrepareIE()
		{
			// Goes through the protected property; the fixed id 20 differs from 28 in the
			// registration request and 50 in the connect request.
			IeId = 20;
			m_cncId = new CT_CncId(Client.CurrClientID);
			m_cnuId = new CT_CnuId(User.CurrUserID);
			// Same Wi-Fi layer call the connect request uses for its MAC.
			m_macAddr = new CT_MacAddr(Comm.WiFiImpl.GetAssociatedMacAddrOldFrmt());
			m_ssId = new CT_SSID(Globals.Cnvrt2SrvrEncoding(Comm.WiFiImpl.GetAssociatedSSID()));
			// Name and password are kept as raw byte arrays in the server encoding, not as wrapped
			// types.
			m_userName = Globals.Cnvrt2SrvrEncoding(User.CurrUserName);
			m_password = Globals.Cnvrt2SrvrEncoding(User.CurrPswd);

			// Only the two ids go into the log line; name and password are left out.
			Log.SrvrLog("Uid: {0}, Cid: {1}", m_cnuId.Value, m_cncId.Value);
		}
		#endregion

		#endregion

		#region Setters and getters

		#region IeId
		/// <summary>
		/// Protected, so only this class and subclasses read or set the id.
		/// </summary>
		protected int IeId
		{
			get { return m_ieId; }	
			set { m_ieId = value; }
		}
		#endregion
		#region MsgLength
		/// <summary>
		/// Nothing in this class sets the length, so it stays 0 here.
		/// </summary>
		protected int MsgLength
		{
			get { return m_msgLength; }	
			set { m_msgLength = value; }
		}
		#endregion
		#region CncId
		public CT_CncId CncId
		{
			get { return m_cncId; }	
			set { m_cncId = value; }
		}
		#endregion
		#region CnuId
		public CT_CnuId CnuId
		{
			get { return m_cnuId; }	
			set { m_cnuId = value; }
		}
		#endregion
		#region MacAddr
		public CT_MacAddr MacAddr
		{
			get { return m_macAddr; }	
			set { m_macAddr = value; }
		}
		#endregion
		#region SsId
		public CT_SSID SsId
		{
			get { return m_ssId; }	
			set { m_ssId = value; }
		}
		#endregion
		#region UserName
		public byte[] UserName
		{
			get { return m_userName; }	
			set { m_userName = value; }
		}
		#endregion
		#region Password
		public byte[] Password
		{
			get { return m_password; }	
			set { m_password = value; }
		}
		#endregion
		#endregion

		#region Members 

		private int m_ieId;	
		private int m_msgLength;
		private CT_CncId m_cncId;
		private CT_CnuId m_cnuId;
		private CT_MacAddr m_macAddr;
		private CT_SSID m_ssId;
		private byte[] m_userName;
		private byte[] m_password;

		#endregion
   }
}
