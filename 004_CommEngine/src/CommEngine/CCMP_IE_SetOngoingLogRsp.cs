using SolveTo;

namespace CommEngine
{
	/// <summary>
	/// This class is responsible for the creation of SetOngoingLog.
	/// </summary>
	public class CCMP_IE_SetOngoingLogRsp
	{
		#region Methods

		#region Constructor

		/// <summary>
		/// constructor
		/// </summary>
		public CCMP_IE_SetOngoingLogRsp()
		{
		}

		#endregion

		#endregion

		#region Members

		/// <summary>
		/// The severity array has no fixed length here.
		/// </summary>
		protected short m_ieId;
		protected short m_msgLength;
		protected byte[] m_severityLevel;  //array of severity levels
		protected int m_reserved1;
		protected int m_reserved2;
		protected int m_reserved3;
		protected int m_reserved4;
		#endregion

		#region Constants

		public readonly int SIZE;

		#endregion
	}
}
