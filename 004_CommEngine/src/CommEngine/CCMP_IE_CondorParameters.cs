/*
 * Holds one block of timing, retry and logging settings as protected fields, with a short and a
 * long value for each F1 to F4 stage and each silence measure. The class has no logic and sets
 * none of its fields.
 */
using CommEngine;
using SolveTo;

namespace CommEngine
{
	/// <summary>
	/// This class is responsible for the creation of Condor Configuration.
	/// </summary>
	public class CCMP_IE_CondorParameters
	{
		#region Methods

		#region Constructor

		/// <summary>
		/// constructor
		/// </summary>
		public CCMP_IE_CondorParameters()
		{
			
		}

		#endregion
		#endregion

		#region Constants

		/// <summary>
		/// Has no initializer and the empty constructor does not set it, so it reads 0.
		/// </summary>
		public readonly int SIZE;

		#endregion

		#region Members
		/// <summary>
		/// Id and length are shorts here, while the registration request uses int.
		/// </summary>
		protected short m_ieId;
		protected short m_msgLength;
		/// <summary>
		/// None of these wrapped values has an initializer, so each stays null until assigned.
		/// </summary>
		protected CT_Uint32 m_f1AssociationTime;
		protected CT_Uint32 m_f2FourWayHandshakeTimeMsg1;
		protected CT_Uint32 m_f2FourWayHandshakeTimeMsg3;
		protected CT_Uint32 m_f2GroupWayHandshakeTime;
		protected CT_Uint32 m_f3JalmezoDhcpTimeout;
		protected CT_Uint32 m_f4IpCollisionArpsTimeout;
		protected CT_Uint32 m_f4RefreshArpTableTimeout;
		protected CT_Uint32 m_shortSilenceMeasureCycle;
		protected CT_Uint32 m_shortSilencePeriod;
		protected CT_Uint32 m_shortSilencePacketThreshold;
		/// <summary>
		/// The long counterparts of the fields above, in the same order.
		/// </summary>
		protected CT_Uint32 m_f1LongAssociationTime;
		protected CT_Uint32 m_f2LongFourWayHandshakeTimeMsg1;
		protected CT_Uint32 m_f2LongFourWayHandshakeTimeMsg3;
		protected CT_Uint32 m_f2LongGroupWayHandshake;
		protected CT_Uint32 m_f3LongJalmezoDhcpTimeout;
		protected CT_Uint32 m_f4LongIpCollisionArpsTimeout;
		protected CT_Uint32 m_f4LongRefreshArpsTableTimeout;
		protected CT_Uint32 m_longSilenceMeasureCycle;
		protected CT_Uint32 m_longSilencePeriod;
		protected CT_Uint32 m_longSilencePacketThreshold;
		protected byte m_syslogEnable;
		protected CT_Uint32 m_staticIpAllocationTrailsNo;
		protected CT_Uint32 m_timeBetweenDriverMonitoring;
		protected CT_Uint32 m_driverDebugLevel;
		#endregion

	}
}
