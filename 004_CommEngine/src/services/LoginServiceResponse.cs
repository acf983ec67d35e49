/*
 * Carries a login response element under the login response id that the constructor fixes.
 */
using CommEngine;

namespace services
{
	/// <summary>
	///  Login service response
	/// </summary>
	public class LoginServiceResponse : ServiceResponse
	{
		#region Constructor
		public LoginServiceResponse() : base (Prot.Enums.CCMPResIDS.CCMP_RES_ID_LOGIN_RES)
		{}
		#endregion
		#region Response - Get/Set method for the response CCMP_IE_LoginRsp
		public CCMP_IE_LoginRsp Response
		{
			get { return m_response; }
			set { m_response = value; }
		}
		#endregion
		#region Members
		/// <summary>
		/// Null until set; nothing here creates it.
		/// </summary>
		private CCMP_IE_LoginRsp m_response;  // Response CCMP_IE_LoginRsp
		#endregion
	}
}
