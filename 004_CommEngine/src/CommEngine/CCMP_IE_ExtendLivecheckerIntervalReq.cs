/*
 * Holds a request to extend an interval by a number of minutes, with its id and length; the class
 * has no logic.
 */
namespace CommEngine
{
	/// <summary>
	/// Summary description for CCMP_IE_ExtendLivecheckerIntervalReq.
	/// </summary>
	public class CCMP_IE_ExtendLivecheckerIntervalReq
	{
		#region Methods

		#region Constructor	

		public CCMP_IE_ExtendLivecheckerIntervalReq()
		{			
		}
		#endregion		

		#endregion		

		#region Constants

		public readonly int SIZE;

		#endregion

		#region Members

		protected short m_ieId;	
		protected short m_msgLength;	
		/// <summary>
		/// A short, so at most 32767 minutes fit.
		/// </summary>
		protected short m_extensionIntervalInMinutes;	
		#endregion
	}
}
