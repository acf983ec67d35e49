/*
 * Holds the fields of a version-3 topology request element behind plain get/set properties, with
 * no validation or encoding. Apart from the id, the length, the key index and SIZE, every field is
 * built by its initializer. A new instance can therefore be read or filled without null checks,
 * unless a setter later stores null. Two defaults differ from a blank object: the band starts as
 * infrastructure and the cipher starts as no encryption.
 */
using System.Net;
using Util;
using SolveTo;
using Prot.Enums;

namespace CommEngine
{
  public class CCMP_IE_TopologyReqV3 
  {
    /// <summary>
    /// Readonly, and no constructor or initializer in this class sets it, so it always reads 0.
    /// </summary>
    public readonly int SIZE;

    private int m_ieId;
    private int m_msgLength;
    /// <summary>
    /// Each object field below is created before any constructor body runs, so callers get a ready
    /// object to fill rather than null.
    /// </summary>
    private CT_CnrID m_cnrId = new CT_CnrID();
    private CT_SSID m_ssId = new CT_SSID();
    private CT_MacAddr m_macAddr = new CT_MacAddr();
    private CT_MeasurementType m_measurmentMask = new CT_MeasurementType();
    /// <summary>
    /// The band defaults to the infrastructure network type rather than a blank CT_NetworkType, so
    /// a request that never sets it still sends infrastructure.
    /// </summary>
    private CT_NetworkType m_apBand = new CT_NetworkType(CT_NetworkType.INFRASTRUCTURE);
    /// <summary>
    /// The cipher defaults to no encryption; callers set it when the access point uses a cipher,
    /// together with the key index.
    /// </summary>
    private CT_Cipher m_encType = new CT_Cipher(ECipher.NO_ENCRYPTION);
    /// <summary>
    /// The key index has no initializer and starts at 0.
    /// </summary>
    private byte m_keyEncIdx;
    private CT_Accessibility m_accessability = new CT_Accessibility();
    private CT_IPAddr m_defaultGw = new CT_IPAddr();
    private CT_IPAddr m_dns = new CT_IPAddr();
    private CT_IPAddr m_subnetMask = new CT_IPAddr();
    private CT_MacAddr m_routerMacAddr = new CT_MacAddr();
    private CT_ApServiceType m_apServiceType = new CT_ApServiceType();
    /// <summary>
    /// The basic version comes first, followed by three reserved 32-bit values that are carried
    /// with the other fields.
    /// </summary>
    private CT_Uint32 m_topologyBasicVer = new CT_Uint32();
    private CT_Uint32 m_reserved2 = new CT_Uint32();
    private CT_Uint32 m_reserved3 = new CT_Uint32();
    private CT_Uint32 m_reserved4 = new CT_Uint32();
    /// <summary>
    /// Link-quality figures: RSSI average and variance are 32-bit, while modulation,
    /// retransmissions and ping delay statistics are 16-bit.
    /// </summary>
    private CT_Uint32 m_avgRssi = new CT_Uint32();
    private CT_Uint32 m_rssiVariance = new CT_Uint32();
    private CT_Uint16 m_avgModulation = new CT_Uint16();
    private CT_Uint16 m_avgRetrans = new CT_Uint16();
    private CT_Uint16 m_pingAvgDelay = new CT_Uint16();
    private CT_Uint16 m_pingVariance = new CT_Uint16();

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
    public CT_CnrID CnrId
    {
      get{ return m_cnrId;}
      set{ m_cnrId = value;}
    }
    public CT_SSID SsId
    {
      get{ return m_ssId;}
      set{ m_ssId = value;}
    }
    public CT_MacAddr MacAddr
    {
      get{ return m_macAddr;}
      set{ m_macAddr = value;}
    }
    public CT_MeasurementType MeasurmentMask
    {
      get{ return m_measurmentMask;}
      set{ m_measurmentMask = value;}
    }
    public CT_NetworkType ApBand
    {
      get{ return m_apBand;}
      set{ m_apBand = value;}
    }
    /// <summary>
    /// Like every setter here, this one stores the given reference as is; assigning null replaces
    /// the default object made at construction.
    /// </summary>
    public CT_Cipher EncType
    {
      get { return m_encType; }
      set { m_encType = value; }
    }
    public byte KeyEncIdx
    {
      get { return m_keyEncIdx; }
      set { m_keyEncIdx = value; }
    }
    public CT_Accessibility Accessability
    {
      get{ return m_accessability;}
      set{ m_accessability = value;}
    }
    public CT_IPAddr DefaultGw
    {
      get{ return m_defaultGw;}
      set{ m_defaultGw = value;}
    }
    public CT_IPAddr Dns
    {
      get{ return m_dns;}
      set{ m_dns = value;}
    }
    public CT_IPAddr SubnetMask
    {
      get{ return m_subnetMask;}
      set{ m_subnetMask = value;}
    }
    public CT_MacAddr RouterMacAddr
    {
      get{ return m_routerMacAddr;}
      set{ m_routerMacAddr = value;}
    }
    public CT_ApServiceType ApServiceType
    {
      get{ return m_apServiceType;}
      set{ m_apServiceType = value;}
    }
    public CT_Uint32 TopologyBasicVer
    {
      get{ return m_topologyBasicVer;}
      set{ m_topologyBasicVer = value;}
    }
    public CT_Uint32 Reserved2
    {
      get{ return m_reserved2;}
      set{ m_reserved2 = value;}
    }
    public CT_Uint32 Reserved3
    {
      get{ return m_reserved3;}
      set{ m_reserved3 = value;}
    }
    public CT_Uint32 Reserved4
    {
      get{ return m_reserved4;}
      set{ m_reserved4 = value;}
    }
    public CT_Uint32 AvgRssi
    {
      get{ return m_avgRssi;}
      set{ m_avgRssi = value;}
    }
    public CT_Uint32 RssiVariance
    {
      get{ return m_rssiVariance;}
      set{ m_rssiVariance = value;}
    }
    public CT_Uint16 AvgModulation
    {
      get{ return m_avgModulation;}
      set{ m_avgModulation = value;}
    }
    public CT_Uint16 AvgRetrans
    {
      get{ return m_avgRetrans;}
      set{ m_avgRetrans = value;}
    }
    public CT_Uint16 PingAvgDelay
    {
      get{ return m_pingAvgDelay;}
      set{ m_pingAvgDelay = value;}
    }
    public CT_Uint16 PingVariance
    {
      get{ return m_pingVariance;}
      set{ m_pingVariance = value;}
    }

  }
}
