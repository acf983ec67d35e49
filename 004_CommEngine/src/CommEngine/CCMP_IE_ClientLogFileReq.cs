using SolveTo;
using Prot;
using Util;

namespace CommEngine
{
    /// <summary>
    /// Fields mirror the wire layout of the client log file request element.
    /// </summary>
    public class CCMP_IE_ClientLogFileReq
    {
        protected short m_ieId;
        protected short m_msgLength;//for future versions
        protected short m_reportType;
        protected short m_repotingModule;
        protected int m_errorId;
        protected byte m_severity;
        protected int m_sessionID;
        /// <summary>
        /// Gives the length of the m_LogFile bytes.
        /// </summary>
        protected short m_LogFileLength;//mMsgLength is only available on unblocked messages
        protected byte[] m_LogFile;
    }
}
