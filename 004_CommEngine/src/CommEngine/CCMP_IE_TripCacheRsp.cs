/*
 * Holds a trip cache response element: its id and length, a GUID kept as raw bytes with no length
 * check, and a one-byte status. SIZE is readonly and never assigned, so it always reads 0.
 */
using Util;
using SolveTo;

namespace CommEngine
{
  public class CCMP_IE_TripCacheRsp
  {
    public readonly int SIZE;

    private int m_ieId;
    private int m_msgLength;
    private byte[] m_GUID;
    private byte m_status;

    public int IeId
    {
      get{ return m_ieId;}
      set{ m_ieId = value;}
    }
    public int MsgLength
    {
      get{ return m_msgLength;}
      set{ m_msgLength = value;}
    }
    public byte[] GUID
    {
      get { return m_GUID; }
      set { m_GUID = value; }
    }
    public byte Status
    {
      get { return m_status; }
      set { m_status = value; }
    }

  }
}
