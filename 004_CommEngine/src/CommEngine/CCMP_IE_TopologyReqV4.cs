/*
 * Holds the fields of a version-4 topology request element: the version-3 set plus location and
 * mapper versions, a reported latitude and longitude, and a mapping type. Unlike the version-3
 * class, no field has an initializer, so each property returns its type's default until a caller
 * sets it. Callers must therefore fill every field they later read. The properties are plain
 * get/set pairs with no validation; only the mapping type converts between its stored byte and an
 * enum.
 */
using System.Net;
using Util;
using SolveTo;
using Prot.Enums;

namespace CommEngine
{
  public class CCMP_IE_TopologyReqV4 
  {
    /// <summary>
    /// Public and writable, but no code in this class assigns it, so it holds 0 unless a caller
    /// stores a value.
    /// </summary>
    public int SIZE;

    private int m_ieId;
    private int m_msgLength;
    private CT_CnrID m_cnrId;
    private CT_SSID m_ssId;
    private CT_MacAddr m_macAddr;
    private CT_MeasurementType m_measurmentMask;
    /// <summary>
    /// The band uses CT_NetworkType but, unlike version 3, starts without the infrastructure
    /// default.
    /// </summary>
    private CT_NetworkType m_apBand;
    private CT_Cipher m_encType;
    /// <summary>
    /// The key index is a raw byte with no wrapper type and defaults to 0.
    /// </summary>
    private byte m_keyEncIdx;
    private CT_Accessibility m_accessability;
    private CT_IPAddr m_defaultGw;
    private CT_IPAddr m_dns;
    private CT_IPAddr m_subnetMask;
    private CT_MacAddr m_routerMacAddr;
    private CT_ApServiceType m_apServiceType;
    private CT_Uint32 m_topologyBasicVer;
    private CT_Uint32 m_reserved2;
    private CT_Uint32 m_reserved3;
    private CT_Uint32 m_reserved4;
    private CT_Uint32 m_avgRssi;
    private CT_Uint32 m_rssiVariance;
    private CT_Uint16 m_avgModulation;
    private CT_Uint16 m_avgRetrans;
    private CT_Uint16 m_pingAvgDelay;
    private CT_Uint16 m_pingVariance;
    /// <summary>
    /// The fields from here on are the additions over the version-3 request.
    /// </summary>
    private CT_Uint32 m_locationVer;
    private CT_Uint32 m_mapperVer;
    /// <summary>
    /// The coordinates wrap a double in CT_Double, which is a class, so both are null until
    /// assigned.
    /// </summary>
    private CT_Double m_reportedLat;
    private CT_Double m_reportedLong;
    /// <summary>
    /// The mapping type is kept in a single byte and converted to and from EMappingType only by the
    /// MappingType property.
    /// </summary>
    private byte m_MappingType;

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
    public CT_Uint32 LocationVer
    {
      get{ return m_locationVer;}
      set{ m_locationVer = value;}
    }
    public CT_Uint32 MapperVer
    {
      get{ return m_mapperVer;}
      set{ m_mapperVer = value;}
    }
    public CT_Double ReportedLat
    {
      get{ return m_reportedLat;}
      set{ m_reportedLat = value;}
    }
    public CT_Double ReportedLong
    {
      get{ return m_reportedLong;}
      set{ m_reportedLong = value;}
    }
    /// <summary>
    /// The setter narrows the enum to a byte, so only values 0–255 round-trip; 258 would read back
    /// as 2. A new instance reads as the enum value 0.
    /// </summary>
    public EMappingType MappingType
    {
      get{ return (EMappingType)m_MappingType;}
      set{ m_MappingType = (byte)value;}
    }
  }
}
