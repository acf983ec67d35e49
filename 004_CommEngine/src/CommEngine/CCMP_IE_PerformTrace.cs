/*
 * Declares protected id, length, trace level and traced element fields for subclasses.
 */
using Util;
using SolveTo;

namespace CommEngine
{
  public class CCMP_IE_PerformTrace
  {
    protected short m_ieId;
    protected short m_msgLength;
    protected byte m_traceLevel;
    protected byte m_tracedElement;
  }
}
