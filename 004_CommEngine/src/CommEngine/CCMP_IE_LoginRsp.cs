/*
 * Holds a login response: connection status, two server addresses, a cookie and a user id. The
 * properties only store and return values.
 */
using SolveTo;
using Prot;

namespace CommEngine
{
	/// <summary>
	/// Summary description for CCMP_IE_LoginRsp.
	/// </summary>
	public class CCMP_IE_LoginRsp
	{
		private int m_ieId;
		private int m_msgLength;
		/// <summary>
		/// Kept as a byte, so ConnStatues casts to and from ECStatus; a value of 256 would store as
		/// 0.
		/// </summary>
		private byte m_connStatues;
		private CT_IPAddr m_commServerIP;
		private CT_IPAddr m_appServerIP;
		private int m_cookie;
		private CT_CnuId m_cnuId;

		/// <summary>
		/// Public and writable; 4 bytes matches the int size of m_cookie.
		/// </summary>
		public int COOKIE_SIZE = 4;

		/// <summary>
		/// Public, writable and without an initializer, so it starts at 0.
		/// </summary>
		public int SIZE;

		public CCMP_IE_LoginRsp()
		{
		}

		public int IeId
		{
			get
			{
				return this.m_ieId;
			}
			set
			{
				this.m_ieId = value;

			}
		}

		public int MsgLength
		{
			get 
			{ 
				return this.m_msgLength;
			}
			set
			{
				this.m_msgLength = value;
			}
		}

		public Prot.Enums.ECStatus ConnStatues
		{
			get 
			{ 
				return (Prot.Enums.ECStatus)this.m_connStatues;
			}
			set
			{
				this.m_connStatues = (byte)(int)value;
			}
		}

		public CT_IPAddr CommServerIP
		{
			get 
			{ 
				return this.m_commServerIP;
			}
			set
			{
				this.m_commServerIP = value;
			}
		}

		public CT_IPAddr AppServerIP
		{
			get
			{
				return this.m_appServerIP;
			}
			set
			{
				this.m_appServerIP = value;
			}
		}

		public int Cookie
		{
			get 
			{ 
				return this.m_cookie;
			}
			set
			{
				this.m_cookie = value;
			}
		}

		public CT_CnuId CnuId
		{
			get
			{
				return this.m_cnuId;
			}
			set
			{
				this.m_cnuId = value;
			}
		}
	}
}
