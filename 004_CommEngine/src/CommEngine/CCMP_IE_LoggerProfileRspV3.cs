namespace CommEngine
{
	/// <summary>
	/// This class is responsible for the creation of 3.LoggerProfile.
	/// </summary>
	public class CCMP_IE_LoggerProfileRspV3
	{
		#region Methods

		#region Constructor

		/// <summary>
		/// constructor
		/// </summary>
		public CCMP_IE_LoggerProfileRspV3()
		{
			
		}

		#endregion
		#endregion

		#region Members

		/// <summary>
		/// Field holder only; nothing in this class sets these fields, and SIZE stays 0.
		/// </summary>
		protected short m_ieId;
		protected short m_msgLength;
		protected int m_logFileSize;
		protected long m_TOD;
	
		#endregion

		#region Constants

		public readonly int SIZE;

		#endregion

	}
}
