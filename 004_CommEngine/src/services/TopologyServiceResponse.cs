/*
 * Carries an array of topology response elements under the topology response id, matching the
 * array form the topology request sends.
 */
using CommEngine;

namespace services
{
	/// <summary>
	///  Topology service response
	/// </summary>
	public class TopologyServiceResponse : ServiceResponse
	{
		#region Constructor
		public TopologyServiceResponse() : base (Prot.Enums.CCMPResIDS.CCMP_RES_ID_TOPOLOGY_RES)
		{}
		#endregion

		#region Rsp - Get/Set method for the response CCMP_IE_TopologyResV3
		public CCMP_IE_TopologyRspV3[] Rsp
		{
			get { return this.rsp; }
			set { rsp = value; }
		}
		#endregion

		#region Members
		/// <summary>
		/// No access modifier, so the field is private; null until set.
		/// </summary>
		CCMP_IE_TopologyRspV3[] rsp; /* Topology respond  */
		#endregion
	}
}
