using SolveTo;

namespace CommEngine
{
	/// <summary>
	/// Field holder for the address of the server that serves the client.
	/// </summary>
	public class CCMP_IE_ServerInfo
	{
		protected short m_ieId;
		protected short m_msgLength;
		protected CT_IPAddr m_serverIP;
		protected CT_Uint16 m_serverPort;

		public short IeId
		{
			get { return m_ieId; }
			set { m_ieId = value; }
		}
		public short MsgLength
		{
			get { return m_msgLength; }
			set { m_msgLength = value; }
		}
		public CT_IPAddr ServerIP
		{
			get { return m_serverIP; }
			set { m_serverIP = value; }
		}
		public CT_Uint16 ServerPort
		{
			get { return m_serverPort; }
			set { m_serverPort = value; }
		}
	}
}
