/*
 * Holds a one-byte traced element code with its id and length; it has no logic.
 */
namespace CommEngine
{
	/// <summary>
	/// CCMP_IE_RequestTraceResults 
	/// </summary>
	public class CCMP_IE_RequestTraceResults
	{
		#region Methods
		public CCMP_IE_RequestTraceResults()
		{
		}

		#endregion

		#region Members

		protected short m_ieId;
		protected short m_msgLength;
		protected byte m_tracedElement;

		#endregion
	}
}
