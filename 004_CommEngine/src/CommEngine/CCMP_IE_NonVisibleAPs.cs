/*
 * Holds a count and an array of access point ids; nothing here keeps the count equal to the array
 * length.
 */
using SolveTo;
namespace CommEngine
{
	/// <summary>
	/// CCMP_IE_NonVisibleAPs 
	/// </summary>
	public class CCMP_IE_NonVisibleAPs
	{
		#region Methods

		#region Constructor

		public CCMP_IE_NonVisibleAPs()
		{

		}

		#endregion	// Constructor

		#endregion

		#region Members

		protected int m_ieId;	
		protected int m_msgLength;
		protected CT_Uint16 m_apCount;
		protected CT_CnrID[] m_aps;

		#endregion
	}
}
