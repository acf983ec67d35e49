/*
 * Holds one error code byte with its id and length; no logic.
 */
namespace CommEngine
{
	public class CCMP_IE_ErrorIndication
	{
		public CCMP_IE_ErrorIndication()
		{
		}

		protected int m_ieId;
		protected int m_msgLength;
		protected byte m_errorIndication;
		public static readonly int SIZE;
	}
}
