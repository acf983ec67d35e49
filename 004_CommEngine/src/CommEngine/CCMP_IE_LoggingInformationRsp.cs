using SolveTo;

namespace CommEngine
{
	/// <summary>
	/// This class is responsible for the creation of LoggingInformation.
	/// </summary>
	public class CCMP_IE_LoggingInformationRsp
	{
		#region Methods

		#region Constructor

		/// <summary>
		/// constructor
		/// </summary>
		public CCMP_IE_LoggingInformationRsp()
		{
		}

		#endregion
		#endregion

		#region Members

		/// <summary>
		/// Field holder for the syslog settings; SIZE stays 0.
		/// </summary>
		protected short m_ieId;
		protected short m_msgLength;
		protected CT_IPAddr m_syslogServerAddr;
		protected short m_syslogServerPort;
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
