/*
 * Appends lines stamped with the time of day to a caller-supplied list, reusing one StringBuilder,
 * in the form time, dash, text.
 */
using System;
using System.Text;
using System.Collections;

namespace DorneTro
{
    public class Logger
    {
        private IList m_Logs;
        private StringBuilder m_LogStr;

        public Logger(IList _LogList)
        {
            Init(_LogList);
        }

        internal void Init(IList _LogList)
        {
            m_LogStr = new StringBuilder(150);
            m_Logs = _LogList;
        }

        internal void Add(string _LogStr)
        {
            m_LogStr.Remove(0, m_LogStr.Length);
            m_LogStr.Append(DateTime.Now.TimeOfDay.ToString());
            m_LogStr.Append("-");
            m_LogStr.Append(_LogStr);
            m_Logs.Add(m_LogStr.ToString());
            // When the count passes 1000 the whole list is cleared, not trimmed.
            if(m_Logs.Count > 1000)Clear();
        }

        internal void Clear()
        {
            m_Logs.Clear();
        }
    }
}
