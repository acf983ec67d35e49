namespace services
{
	/// <summary>
	///  Header of every service: who asks.
	/// </summary>
	public class ServiceHeader
	{
		#region Get/Set methods
		public int ClientID
		{
			get { return m_clientID; }
			set { m_clientID = value; }
		}
		public int UserID
		{
			get { return m_userID; }
			set { m_userID = value; }
		}
		public int SessionID
		{
			get { return m_sessionID; }
			set { m_sessionID = value; }
		}
		public int Version
		{
			get { return m_version; }
			set { m_version = value; }
		}
		#endregion

		#region Members
		private int m_clientID;
		private int m_userID;
		private int m_sessionID;
		private int m_version;
		#endregion
	}
}
