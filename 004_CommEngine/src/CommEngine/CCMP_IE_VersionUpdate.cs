/*
 * Declares the version update element's protected fields and four update-type flags. Each flag is
 * a distinct bit, so flags combine with OR and are tested with AND; for example, CRITICAL_UPDATE |
 * CLIENT_UPDATE = 0x0006.
 */
using Util;
using SolveTo;

namespace CommEngine
{
  public class CCMP_IE_VersionUpdate
  {
    public readonly int SIZE;
    // new update file type definitions
    public static readonly int NON_CRITICAL_UPDATE	= 0x0001;
    public static readonly int CRITICAL_UPDATE		= 0x0002;
    public static readonly int CLIENT_UPDATE		= 0x0004;
    public static readonly int DRIVER_UPDATE		  = 0x0008;

    protected short m_ieId;
    protected short m_msgLength;
    protected CT_Uint32 m_criticalIndication;
    protected CT_Uint32 m_clientSwVersion;
    protected CT_Uint32 m_condorSwVersion;
    protected byte[] m_versionTitle;
    protected byte[] m_versionDescription;
    protected byte[] m_downloadHost;
    protected byte[] m_downloadPath;
    protected CT_Uint16	m_downloadPort;
  }
}
