/*
 * Holds a connect response element: its id and length, a connection status and a feature bitmap,
 * each behind a plain get/set property.
 */
using Util;
using SolveTo;
using Prot.Enums;

namespace CommEngine
{
  public class CCMP_IE_ConnectRsp 
  {
    public readonly int SIZE;
    private short m_ieId;
    private short m_msgLength;
    private byte m_connStatues;
    private CT_Uint32 m_featureBitMap;

    public short IeId
    {
      get{ return m_ieId;}
      set{ m_ieId = value;}
    }
    public short MsgLength
    {
      get{ return m_msgLength;}
      set{ m_msgLength = value;}
    }
    /// <summary>
    /// The status is stored in one byte and the setter casts the enum down, so only values 0–255
    /// read back unchanged; 256 would read back as 0.
    /// </summary>
    public ECStatus ConnStatues
    {
      get{ return (ECStatus)m_connStatues;}
      set{ m_connStatues = (byte)value;}
    }
    public CT_Uint32 FeatureBitMap
    {
      get{ return m_featureBitMap;}
      set{ m_featureBitMap = value;}
    }
  }
}
