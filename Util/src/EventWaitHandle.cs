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
    /// each set event is a file in the data folder's Events folder. Set makes the file, holding
    /// the time it was set; a wait on an auto-reset event takes it (an atomic rename, so one
    /// waiter alone wins), polling a few times a second. Of the events set, a wait takes the one
    /// set first, so a waiter sees them in the order they were set. Handle indexes a table that
    /// WaitAny reads.
    /// </summary>
    public class EventWaitHandle
    {
        public const int WaitTimeout = 258;
        private const int PollInterval = 100;
        private const string EventsFolder = "Events";
        private const long NotSet = -1;

        private static ArrayList m_Table = new ArrayList();
        private static long m_LastStamp;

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
                // Set again before it is taken, it stands behind the events set since.
                long Stamp;
                lock (m_Table)
                {
                    m_LastStamp = Math.Max(m_LastStamp + 1, DateTime.UtcNow.Ticks);
                    Stamp = m_LastStamp;
                }
                File.WriteAllText(m_Path, Stamp.ToString());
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
        /// When the event was set, or NotSet; one being written this moment counts as set last.
        /// </summary>
        private long SetTime()
        {
            if (!File.Exists(m_Path))
                return NotSet;
            try
            {
                long Stamp;
                return long.TryParse(File.ReadAllText(m_Path), out Stamp) ? Stamp : long.MaxValue;
            }
            catch (IOException)
            {
                return NotSet;
            }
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
            // Replace renames in one step; Mono's File.Move links, then unlinks, so that two
            // takers could both win.
            string Taken = m_Path + "." + Guid.NewGuid().ToString("N");
            try
            {
                File.WriteAllBytes(Taken, new byte[0]);
                File.Replace(m_Path, Taken, null);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            finally
            {
                File.Delete(Taken);
            }
        }

        public static int WaitAny(IntPtr[] _Handles)
        {
            return WaitAny(_Handles, Timeout.Infinite);
        }

        /// <summary>
        /// The index of the event that was set first of those set, or WaitTimeout.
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
            long[] Stamps = new long[Events.Length];
            while (true)
            {
                for (int i = 0; i < Events.Length; i++)
                {
                    Stamps[i] = Events[i].SetTime();
                }
                while (true)
                {
                    int First = -1;
                    for (int i = 0; i < Events.Length; i++)
                    {
                        if (Stamps[i] != NotSet && (First == -1 || Stamps[i] < Stamps[First]))
                            First = i;
                    }
                    if (First == -1)
                        break;
                    if (Events[First].TryTake())
                        return First;
                    Stamps[First] = NotSet;
                }
                if (_Millisecs != Timeout.Infinite && DateTime.Now >= End)
                    return WaitTimeout;
                Thread.Sleep(PollInterval);
            }
        }
    }
}
