/*
 * Appends single-line entries to two shared text files in the data folder and lets a reader take
 * them back one line at a time. A writer formats the text, turns line breaks into spaces and
 * appends it as one UTF-8 line with shared read and write access. It then sets a named auto-reset
 * event so that a waiting process can wake. A reader keeps a byte offset for each file in static
 * fields. Open sets those offsets, and each read returns the next whole line and moves its offset
 * past it.
 */
using System;
using System.IO;
using System.Text;

namespace Util
{
    /// <summary>
    /// The service log and the server log, files in the data folder that every process can
    /// append to. Each line written sets the log's event; a reader reads the lines it has not
    /// read yet.
    /// </summary>
    public class Log
    {
        private const string ServiceLogFile = "ServiceLog.txt";
        private const string ServerLogFile = "ServerLog.txt";

        /// <summary>
        /// This process-local lock guards both offsets and the lazy creation of the events. Appends
        /// from other processes are not ordered by it.
        /// </summary>
        private static object m_Lock = new object();
        /// <summary>
        /// This is the byte offset of the first unread line of the service log. It goes back to 0
        /// after Close or when the file has shrunk.
        /// </summary>
        private static long m_ServiceLogPos;
        private static long m_ServerLogPos;
        private static EventWaitHandle m_ServiceLogEvent;
        private static EventWaitHandle m_ServerLogEvent;

        #region Writers
        public static void EngineLog(string _Format, params object[] _Args)
        {
            lock (m_Lock)
            {
                // The named event is created on the first write, with its initial state false and
                // AutoReset mode, so each Set releases one waiting thread.
                if (m_ServiceLogEvent == null)
                    m_ServiceLogEvent = new EventWaitHandle(false, EventResetMode.AutoReset, "ServiceLogEvent");
                Write(ServiceLogFile, _Format, _Args, m_ServiceLogEvent);
            }
        }

        public static void SrvrLog(string _Format, params object[] _Args)
        {
            lock (m_Lock)
            {
                if (m_ServerLogEvent == null)
                    m_ServerLogEvent = new EventWaitHandle(false, EventResetMode.AutoReset, "ServerLogEvent");
                Write(ServerLogFile, _Format, _Args, m_ServerLogEvent);
            }
        }

        private static void Write(string _File, string _Format, object[] _Args, EventWaitHandle _Event)
        {
            // String.Format runs only when arguments are passed, so a message such as "{x}" with
            // no arguments is written unchanged instead of throwing.
            string Line = (_Args != null && _Args.Length > 0) ? string.Format(_Format, _Args) : _Format;
            // After this replacement each call writes exactly one line, which ReadLine relies on
            // when it splits at '\n'.
            Line = Line.Replace('\r', ' ').Replace('\n', ' ');
            if (Line.Length == 0)
                Line = " ";
            try
            {
                using (FileStream Stream = new FileStream(Globals.TelteRexDataPath(_File), FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    byte[] Bytes = Encoding.UTF8.GetBytes(Line + "\n");
                    Stream.Write(Bytes, 0, Bytes.Length);
                }
                // The event is set only after the using block has closed the stream, so a woken
                // reader finds the full line. On an IOException both the line and the event are
                // dropped.
                _Event.Set();
            }
            catch (IOException)
            {
            }
        }
        #endregion

        #region Readers
        /// <summary>
        /// Starts this reader at the logs' ends (only new lines), or at their starts.
        /// </summary>
        public static void Open(bool _FromStart)
        {
            lock (m_Lock)
            {
                // A missing file counts as length 0.
                m_ServiceLogPos = _FromStart ? 0 : Length(ServiceLogFile);
                m_ServerLogPos = _FromStart ? 0 : Length(ServerLogFile);
            }
        }

        public static void Close()
        {
            lock (m_Lock)
            {
                m_ServiceLogPos = 0;
                m_ServerLogPos = 0;
            }
        }

        /// <summary>
        /// The next line of the service log this reader has not read, or null.
        /// </summary>
        public static string ReadServiceLog()
        {
            lock (m_Lock)
            {
                return ReadLine(ServiceLogFile, ref m_ServiceLogPos);
            }
        }

        public static string ReadServerLog()
        {
            lock (m_Lock)
            {
                return ReadLine(ServerLogFile, ref m_ServerLogPos);
            }
        }

        private static long Length(string _File)
        {
            FileInfo Info = new FileInfo(Globals.TelteRexDataPath(_File));
            return Info.Exists ? Info.Length : 0;
        }

        /// <summary>
        /// Collects bytes from _Pos up to the next '\n' and moves _Pos only when that '\n' is
        /// found. A half-written last line therefore gives null and is read whole later. For the
        /// content "ab\ncd" with _Pos 0, the first call gives "ab" and sets _Pos to 3, and the next
        /// call reaches the end and gives null with _Pos still 3.
        /// </summary>
        private static string ReadLine(string _File, ref long _Pos)
        {
            string FilePath = Globals.TelteRexDataPath(_File);
            if (!File.Exists(FilePath))
                return null;
            using (FileStream Stream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // A file shorter than the saved offset, for example one that was recreated, is
                // read again from the start.
                if (Stream.Length < _Pos)
                    _Pos = 0;
                Stream.Seek(_Pos, SeekOrigin.Begin);
                MemoryStream Line = new MemoryStream();
                int b;
                while ((b = Stream.ReadByte()) != -1)
                {
                    if (b == '\n')
                    {
                        _Pos = Stream.Position;
                        // Decoding the whole line at once keeps multi-byte UTF-8 characters
                        // intact.
                        return Encoding.UTF8.GetString(Line.ToArray());
                    }
                    Line.WriteByte((byte)b);
                }
            }
            return null;
        }
        #endregion
    }
}
