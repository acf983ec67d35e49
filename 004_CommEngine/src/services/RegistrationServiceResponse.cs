/*
 * Ties the client registration response element to the CLIENT_REG response id, the counterpart of
 * the CLIENT_REG id the registration request uses.
 */
using CommEngine;

namespace services
{
	/// <summary>
	///  Registration service response
	/// </summary>
	public class RegistrationServiceResponse : ServiceResponse
	{
		#region Constructor
		public RegistrationServiceResponse() : base (Prot.Enums.CCMPResIDS.CCMP_RES_ID_CLIENT_REG)
		{}
		#endregion
		#region Response - Get/Set method for the response CCMP_IE_ClientRegistrationRsp
		public CCMP_IE_ClientRegistrationRsp Rsp
		{
			get { return rsp; }
			set { rsp = value; }
		}
		#endregion
		#region Members
		/// <summary>
		/// Null until set; nothing here creates it.
		/// </summary>
		private CCMP_IE_ClientRegistrationRsp rsp;  // Response CCMP_IE_ClientRegistrationRsp
		#endregion
	}
}
