using System;
using System.Collections;
using System.IO;
using System.Threading;

namespace Util
{
    public enum EventResetMode
    {
        AutoReset,
        ManualReset
    }

    /// <summary>
    /// A named event shared by every process of the install, as Windows CE named events are:
    /// each set event is a file in the data folder's Events folder. Set makes the file; a wait
    /// on an auto-reset event takes it (an atomic rename, so one waiter alone wins), polling a
    /// few times a second. Handle indexes a table that WaitAny reads.
    /// </summary>
    public class EventWaitHandle
    {
        public const int WaitTimeout = 258;
        private const int PollInterval = 100;
        private const string EventsFolder = "Events";

        private static ArrayList m_Table = new ArrayList();

        private string m_Path;
        private EventResetMode m_Mode;
        private IntPtr m_Handle;

        public EventWaitHandle(bool _InitialState, EventResetMode _Mode, string _Name)
        {
            m_Mode = _Mode;
            string Folder = Globals.TelteRexDataPath(EventsFolder);
            Directory.CreateDirectory(Folder);
            m_Path = Path.Combine(Folder, Globals.RemoveInvalidFileChars(_Name));
            lock (m_Table)
            {
                m_Handle = new IntPtr(m_Table.Count);
                m_Table.Add(this);
            }
            if (_InitialState)
            {
                Set();
            }
        }

        public IntPtr Handle
        {
            get { return m_Handle; }
        }

        public bool Set()
        {
            try
            {
                if (!File.Exists(m_Path))
                {
                    File.WriteAllBytes(m_Path, new byte[0]);
                }
                return true;
            }
            catch (IOException)
            {
                // Another process set it at the same moment.
                return true;
            }
        }

        public bool Reset()
        {
            try
            {
                File.Delete(m_Path);
            }
            catch (IOException)
            {
            }
            return true;
        }

        public bool WaitOne()
        {
            return WaitOne(Timeout.Infinite, false);
        }

        public bool WaitOne(int _Millisecs, bool _ExitContext)
        {
            return WaitAny(new IntPtr[] { m_Handle }, _Millisecs) == 0;
        }

        /// <summary>
        /// The handle stays in the table, so the indexes of the others do not move.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Whether the event is set; an auto-reset event is taken by the one caller that sees it.
        /// </summary>
        private bool TryTake()
        {
            if (!File.Exists(m_Path))
                return false;
            if (m_Mode == EventResetMode.ManualReset)
                return true;
            string Taken = m_Path + "." + Guid.NewGuid().ToString("N");
            try
            {
                File.Move(m_Path, Taken);
                File.Delete(Taken);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public static int WaitAny(IntPtr[] _Handles)
        {
            return WaitAny(_Handles, Timeout.Infinite);
        }

        /// <summary>
        /// The index of the first of the events that is set, or WaitTimeout.
        /// </summary>
        public static int WaitAny(IntPtr[] _Handles, int _Millisecs)
        {
            EventWaitHandle[] Events = new EventWaitHandle[_Handles.Length];
            lock (m_Table)
            {
                for (int i = 0; i < _Handles.Length; i++)
                {
                    Events[i] = (EventWaitHandle)m_Table[_Handles[i].ToInt32()];
                }
            }
            DateTime End = DateTime.Now.AddMilliseconds(_Millisecs);
            while (true)
            {
                for (int i = 0; i < Events.Length; i++)
                {
                    if (Events[i].TryTake())
                        return i;
                }
                if (_Millisecs != Timeout.Infinite && DateTime.Now >= End)
                    return WaitTimeout;
                Thread.Sleep(PollInterval);
            }
        }
    }
}
