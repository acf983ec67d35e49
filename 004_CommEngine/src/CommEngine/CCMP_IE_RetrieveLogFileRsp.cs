/*
 * Holds a report type with id, length and four reserved ints; no field is set or exposed.
 */
namespace CommEngine
{
	/// <summary>
	/// Summary description for CCMP_IE_RetrieveLogFileRsp.
	/// </summary>
	public class CCMP_IE_RetrieveLogFileRsp
	{
		public CCMP_IE_RetrieveLogFileRsp()
		{
		}

		protected short m_ieId;
		protected short m_msgLengt;
		protected short m_reportType;
		protected int m_reserved1;
		protected int m_reserved2;
		protected int m_reserved3;
		protected int m_reserved4;

		public readonly int SIZE;
	}
}
