/*
 * Holds four 16-bit roaming thresholds (missed beacons, transmit retries, transmit rate and low
 * RSSI) with id and length; the class has no logic and sets no field.
 */
using SolveTo;

namespace CommEngine
{
	/// <summary>
	/// Roaming info element
	/// </summary>
	public class CCMP_IE_RoamingParameters
	{
		#region Methods

		#region Constructors and Destructor

		/// <summary>
		/// Constructor
		/// </summary>
		public  CCMP_IE_RoamingParameters()
		{
		}

		#endregion

		#endregion

		#region Members

		protected short m_ieId;
		protected short m_msgLength;
		protected CT_Uint16 m_missBeaconsThreshold;
		protected CT_Uint16 m_txRetryThreshold;
		protected CT_Uint16 m_txRateThreshold;
		protected CT_Uint16 m_lowRSSIThreshold;

		#endregion

		#region Constant

		public readonly int SIZE;

		#endregion

	}
}
