/*
 * Holds statistics settings: a reporting frequency, a transaction failure counter, alpha factors
 * for RSSI and the F1 to F45 and HTTP stages, consecutive-failure values for the same stages, and
 * an error size in KB. The class has no logic.
 */
using SolveTo;

namespace CommEngine
{
	/// <summary>
	/// CCMP_IE_StatisticInfo.
	/// </summary>
	public class CCMP_IE_StatisticInfo
	{
		#region Methods

		#region Constructor

		public CCMP_IE_StatisticInfo()
		{

		}

		#endregion

		#endregion

		#region Members

		protected short m_ieId;
		protected short m_msgLength;
		/// <summary>
		/// Each wrapped field has no initializer and starts null.
		/// </summary>
		protected CT_Uint16		m_periodicStatisticsFreqTime;
		protected CT_Uint16		m_consecutiveTransactionFailureCounter;
		protected CT_Uint16		m_alphaRssi;
		protected CT_Uint16		m_alphaF1;
		protected CT_Uint16		m_alphaF2;
		protected CT_Uint16		m_alphaF3;
		protected CT_Uint16		m_alphaF45;
		protected CT_Uint16		m_alphahttp;
		protected CT_Uint16		m_f1ConsecutiveFailures;
		protected CT_Uint16		m_f2ConsecutiveFailures;
		protected CT_Uint16		m_f3ConsecutiveFailures;
		protected CT_Uint16		m_f45ConsecutiveFailures;
		protected CT_Uint16		m_f45HttpConsecutiveFailures;
		protected CT_Uint16		m_numOfErrorKB;

		#endregion

		#region Constant

		public readonly int SIZE;
#endregion
	}	
}
