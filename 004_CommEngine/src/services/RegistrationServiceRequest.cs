using CommEngine;
using Prot.Enums;

namespace services
{
	/// <summary>
	///  Registration service request
	/// </summary>
	public class RegistrationServiceRequest : ServiceRequest
	{
		#region Constructor
		public RegistrationServiceRequest() : base (CCMPReqIDS.CCMP_REQ_ID_CLIENT_REG)
		{}
		#endregion

		#region Req - Get/Set method for the request CCMP_IE_ClientRegistrationReq
		public CCMP_IE_ClientRegistrationReq Req
		{
			get { return this.req; }
			set { this.req = value; }
		}
		#endregion

		#region PrepareReq()/MethodOnServer
		/// <summary>
		/// Prepare the request according to the req data
		/// </summary>
		///
		public override void PrepareReq()
		{
			// A Req assigned beforehand is reused and refilled rather than replaced.
			if (this.req == null)
				this.req = new CCMP_IE_ClientRegistrationReq();

			this.req.PrepareIE();
		}

		/// <summary>
		/// The remote method which gets this request.
		/// </summary>
		public override string MethodOnServer
		{
			get 
			{
				// Name of the remote server method that handles this request.
				return "registration";
			}
		}
		#endregion

		#region Members
		private CCMP_IE_ClientRegistrationReq req;		// Registration request
		#endregion
	}
}
