using System.Net;
using Util;
using SolveTo;

namespace CommEngine
{
  /// <summary>
  /// The V3 topology response: the V4 response less its location fields. No reference field is
  /// initialised, so every one is null until set.
  /// </summary>
  public class CCMP_IE_TopologyRspV3 
  {
    public int SIZE;

    private int m_ieId;
    private int m_msgLength;
    private CT_CnrID m_cnrId;
    private CT_SSID m_ssId;
    private CT_MacAddr m_macAddr;
    private CT_MeasurementType m_measurmentMask;
    private CT_NetworkType m_networkType;
    private CT_Cipher m_encType;
    private byte m_keyEncIdx;
    /// <summary>
    /// Here accessibility is a plain CT_Uint16, not the CT_Accessibility wrapper used in the
    /// requests, so the high-byte id accessor does not apply.
    /// </summary>
    private CT_Uint16 m_accessability;
    private CT_IPAddr m_defaultGw;
    private CT_IPAddr m_dns;
    private CT_IPAddr m_subnetMask;
    private CT_MacAddr m_routerMacAddr;
    private CT_ApServiceType m_apServiceType;
    private CT_Uint32 m_topologyBasicVer;
    private CT_Uint32 m_reserved2;
    private CT_Uint32 m_reserved3;
    private CT_Uint32 m_reserved4;
    private CT_Uint16 m_tcpPort;
    private CT_IPAddr m_clientIPAddr;
    private CT_Uint32 m_TxBw;
    private CT_Uint32 m_RxBw;
    private byte m_firewallCfg;
    private CT_Uint16 m_systemQuality;
    private CT_Uint16 m_connectedUsers;
    private CT_Uint16 m_stability;
    private CT_IPAddr m_externalIP;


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
    public CT_NetworkType NetworkType
    {
      get{ return m_networkType;}
      set{ m_networkType = value;}
    }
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
    public CT_Uint16 Accessability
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
    public CT_Uint16 TcpPort
    {
      get{ return m_tcpPort;}
      set{ m_tcpPort = value;}
    }
    public CT_IPAddr ClientIPAddr
    {
      get { return m_clientIPAddr; }
      set { m_clientIPAddr = value; }
    }
    public CT_Uint32 TxBw
    {
      get { return m_TxBw; }
      set { m_TxBw = value; }
    }
    public CT_Uint32 RxBw
    {
      get { return m_RxBw; }
      set { m_RxBw = value; }
    }
    public byte FirewallCfg
    {
      get { return m_firewallCfg; }
      set { m_firewallCfg = value; }
    }
    public CT_Uint16 SystemQuality
    {
      get { return m_systemQuality; }
      set { m_systemQuality = value; }
    }
    public CT_Uint16 ConnectedUsers
    {
      get { return m_connectedUsers; }
      set { m_connectedUsers = value; }
    }
    public CT_Uint16 Stability
    {
      get { return m_stability; }
      set { m_stability = value; }
    }
    public CT_IPAddr ExternalIP
    {
      get{ return m_externalIP;}
      set{ m_externalIP = value;}
    }

  }
}
