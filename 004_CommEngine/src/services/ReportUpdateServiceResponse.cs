/*
 * Reports only whether a connection report update succeeded, under the CON_REPORT response id.
 */
using CommEngine;

namespace services
{
	/// <summary>
	///  Report update service response
	/// </summary>
	public class ReportUpdateServiceResponse : ServiceResponse
	{
		#region Constructor
		public ReportUpdateServiceResponse() : base (Prot.Enums.CCMPResIDS.CCMP_RES_ID_CON_REPORT)
		{}
		#endregion
		#region Success - Get/Set method for the success flag
		public bool Success
		{
			get { return this.m_success; }
			set { this.m_success = value; }
		}
		#endregion
		#region Members
		/// <summary>
		/// Defaults to false until set.
		/// </summary>
		private bool m_success;  // Success flag
		#endregion
	}
}
