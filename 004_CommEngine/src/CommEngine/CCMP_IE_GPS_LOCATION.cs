namespace CommEngine
{
	/// <summary>
	/// Summary description for CCMP_IE_GPS_LOCATION.
	/// </summary>
	public class CCMP_IE_GPS_LOCATION
	{
		public CCMP_IE_GPS_LOCATION()
		{
			
		}

		#region Constants

		/// <summary>
		/// Static readonly and never assigned, so it is always 0.
		/// </summary>
		public static readonly int SIZE;

		#endregion

		#region Members

		protected int m_ieId;
		protected int m_msgLength;
		protected long m_lat; //interger
		protected long m_long; //interger

		#endregion
	}
}
