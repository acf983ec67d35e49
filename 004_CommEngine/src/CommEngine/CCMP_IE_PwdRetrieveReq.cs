/*
 * Holds a password retrieve request element: its id and length, three identifier objects, a MAC
 * address and the username as raw bytes.
 */
using Util;
using SolveTo;

namespace CommEngine
{
  public class CCMP_IE_PwdRetrieveReq 
  {
    public readonly int SIZE;

    private int m_ieId;
    private int m_msgLength;
    private CT_CnuId m_cnuId;
    private CT_CncId m_cncId;
    private CT_CnrID m_cnrId;
    private CT_MacAddr m_macAddr;
    private byte[] m_username;

    /// <summary>
    /// IeId and MsgLength are protected, so only this class and its subclasses can read or set
    /// them; the other properties are public.
    /// </summary>
    protected int IeId
    {
      get{ return m_ieId;}
      set{ m_ieId = value;}
    }
    protected int MsgLength
    {
      get{ return m_msgLength;}
      set{ m_msgLength = value;}
    }
    public CT_CnuId CnuId
    {
      get{ return m_cnuId;}
      set{ m_cnuId = value;}
    }
    public CT_CncId CncId
    {
      get{ return m_cncId;}
      set{ m_cncId = value;}
    }
    public CT_CnrID CnrId
    {
      get{ return m_cnrId;}
      set{ m_cnrId = value;}
    }
    public CT_MacAddr MacAddr
    {
      get{ return m_macAddr;}
      set{ m_macAddr = value;}
    }
    /// <summary>
    /// The getter returns the stored array itself, so changing its bytes changes this request's
    /// username.
    /// </summary>
    public byte[] Username
    {
      get { return m_username; }
      set { m_username = value; }
    }
  }
}
