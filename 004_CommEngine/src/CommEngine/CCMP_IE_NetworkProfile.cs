/*
 * Holds network profile settings: transaction retries and timeout, topology and scan and trip
 * frequencies, and a key encryption scheme index, as protected fields with no logic.
 */
using SolveTo;

namespace CommEngine
{
	/// <summary>
	/// CCMP_IE_NetworkProfile 
	/// </summary>
	public class CCMP_IE_NetworkProfile 
	{
		#region	Constructor

		public CCMP_IE_NetworkProfile()
		{

		}

		#endregion	

		#region	Members
		protected short m_ieId;
		protected short m_msgLength;
		/// <summary>
		/// Wrapped values have no initializer and start null.
		/// </summary>
		protected CT_Uint16 m_transactionRetries;
		protected CT_Uint16 m_transactionsTimeout;
		protected CT_Uint16 m_topologyThreshold;
		protected CT_Uint32 m_topologyFreq;
		protected CT_Uint32 m_scanFreq;
		protected CT_Uint32 m_tripFreq;
		protected CT_Uint16 m_maxTopologyRes;
		protected byte m_keyEncryptionSchemeIdx;

		#endregion

		#region Constant

		public readonly int SIZE;

		#endregion

	}
}
