using CommEngine;
using SolveTo;
using Prot.Enums;
using Util;

namespace services
{
	/// <summary>
	///  Topology service request
	/// </summary>
	public class TopologyServiceRequest : ServiceRequest
	{
		#region Constructor
		public TopologyServiceRequest() : base (CCMPReqIDS.CCMP_REQ_ID_TOPOLOGY_REQ)
		{}
		#endregion

		#region Req - Get/Set method for the request CCMP_IE_TopologyReq
		public CCMP_IE_TopologyReqV3[] Req
		{
			get { return this.req; }
			set { 
					this.req = value;
				}
		}
		#endregion

		#region ClientIP - Get/Set method for the client IP addr.
		public string ClientIP
		{
			get { return this.clientIP; }
			set { this.clientIP = value; }
		}
		#endregion

		#region TplgyMngr - Static prps. - Topology manager 
		/// <summary>
		/// Static and shared by all topology requests; set it before PrepareReq, or the report list
		/// is not filled.
		/// </summary>
		public static ITopologyMan TplgyMngr
		{
			get 
			{
				return m_TplgyMngr;
			}
			set 
			{
				m_TplgyMngr = value;
			}
		}
		#endregion

		#region PrepareReq()/MethodOnServer
		/// <summary>
		/// Prepare the request according to the req data
		/// </summary>
		///
		public override void PrepareReq()
		{
			// Without a topology manager the previously assigned Req is kept as it is.
			if (m_TplgyMngr != null)
				this.req = m_TplgyMngr.GetTopologyV3List();
			
			// Throws NullReferenceException if GetIPAddress returns null, since ToString is called
			// on it.
			this.clientIP = Comm.WiFiImpl.GetIPAddress().ToString();
		}

		/// <summary>
		///The remote method which gets this request.
		/// <summary>
		public override string MethodOnServer
		{
			get 
			{
				// Name of the remote server method that handles this request.
				return "topology";
			}
		}
		#endregion

		#region Members
		private CommEngine.CCMP_IE_TopologyReqV3[] req;		// Topology request
		private string clientIP;					// Client IP for building the Topology response according to the clients network stack.
		private static ITopologyMan m_TplgyMngr = null;		// Topology manager
		#endregion
	}
}
