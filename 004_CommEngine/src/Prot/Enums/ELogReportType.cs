/*
 * Log report kinds stored as ushort; each nonzero member is a distinct bit, so they can be
 * combined.
 */
namespace Prot.Enums
{
    public enum ELogReportType : ushort
    {
        REPORT_LOG_MASK_NONE,	//((UINT16)0x0000)
        REPORT_LOG_MASK_CRITICAL_CRASH,	//((UINT16)0x0001)
        REPORT_LOG_MASK_LOG_FILE,	//((UINT16)0x0002)
        REPORT_LOG_MASK_STATISTICS = 0x0004	//((UINT16)0x0004)
    }
}
