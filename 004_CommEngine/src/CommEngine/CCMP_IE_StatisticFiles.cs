using SolveTo;

namespace CommEngine
{
	/// <summary>
	/// Field holder for the statistic files the server asks the client to keep.
	/// </summary>
	public class CCMP_IE_StatisticFiles
	{
		protected short m_ieId;
		protected short m_msgLength;
		protected CT_Uint16 m_numOfFiles;
		protected byte[] m_fileNames;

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
		public CT_Uint16 NumOfFiles
		{
			get { return m_numOfFiles; }
			set { m_numOfFiles = value; }
		}
		public byte[] FileNames
		{
			get { return m_fileNames; }
			set { m_fileNames = value; }
		}
	}
}
