/*
 * Runs a background loop that serves requests from the windows and runs a timed Wi-Fi cycle.
 * Windows and engine share state through a registry key under the current user and through named
 * events: a window sets a request event, the loop's WaitAny picks it up, and the engine answers by
 * writing registry values and setting status events. Each cycle scans, ages the AP cache, rewrites
 * the ConList and LockedList files and counts, notices a lost association and, in auto mode, seeks
 * a spot. Start must run first; it creates the single engine, its Cmm and the thread, and Stop
 * ends them.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using Comm;
using CommEngine;
using Microsoft.Win32;
using Prot;
using services;
using SolveTo;
using Util;
using EventWaitHandle = Util.EventWaitHandle;
using EventResetMode = Util.EventResetMode;

namespace TelteRexEngine
{
    /// <summary>
    /// The service's Wi-Fi work: scans each cycle, keeps the AP cache and the lists the windows
    /// read, joins spots in auto mode, and answers the requests the windows set.
    /// </summary>
    public class Engine : ITopologyMan
    {
        /// <summary>
        /// Result of Start; anything but None means no engine or thread was created.
        /// </summary>
        public enum EngineStartErrors
        {
            None,
            NoWiFiCard,
            ActiveSyncConnected
        }

        /// <summary>
        /// Key under HKEY_CURRENT_USER where every value the engine shares with the windows lives.
        /// </summary>
        private const string m_GloabalClientID = @"Software\PelbeVik";
        /// <summary>
        /// Longest wait for a request in one loop pass, in milliseconds; it also bounds how late a
        /// due cycle or a stop is noticed.
        /// </summary>
        private const int LoopInterval = 500;
        /// <summary>
        /// Cycle lengths in milliseconds, indexed by the clamped ModeOfOperation value.
        /// </summary>
        private static readonly int[] CycleLength = { 5000, 15000, 30000 };

        /// <summary>
        /// Event names for the requests; their order must match the Requests enum, because the
        /// index WaitAny returns is cast straight to Requests.
        /// </summary>
        private static string[] RequestEventNames = { "TurnWiFiOn", "TurnWiFiOff", "Restart", "Disconnect",
            "RepairWiFi", "SetAutoMode", "SetManualMode", "ClearCache", "ManualConnect", "ModeOfOperation",
            "ReloadParams", "LoginToServer", "StartGPS", "StopGPS" };

        private enum Requests
        {
            TurnWiFiOn, TurnWiFiOff, Restart, Disconnect, RepairWiFi, SetAutoMode, SetManualMode,
            ClearCache, ManualConnect, ModeOfOperation, ReloadParams, LoginToServer, StartGPS, StopGPS
        }

        /// <summary>
        /// The one running engine, null before Start, after a failed Start and after Stop.
        /// </summary>
        private static Engine m_Engine;
        private static Cmm m_Cmm;

        private RegistryKey m_Regkey;
        /// <summary>
        /// Handles of the request events in RequestEventNames order, passed as they are to WaitAny.
        /// </summary>
        private IntPtr[] m_RequestHandles;
        /// <summary>
        /// Status events by name, created on first use and kept so later Sets reuse the same
        /// handle.
        /// </summary>
        private Hashtable m_StatusEvents = new Hashtable();
        /// <summary>
        /// Every AP loaded at start or seen since, as APInfo; entries leave only through
        /// ClearCache.
        /// </summary>
        private ArrayList m_Cache = new ArrayList();
        private Thread m_Thread;
        /// <summary>
        /// Set by Stop on another thread and checked at the top of each loop pass.
        /// </summary>
        private volatile bool m_Stop;
        /// <summary>
        /// Starts at its default, earlier than any time, so the first loop pass finds a cycle due.
        /// </summary>
        private DateTime m_NextCycle;
        /// <summary>
        /// Last write time seen for the device file; a new time makes the next cycle run at once.
        /// </summary>
        private DateTime m_DeviceFileTime;
        /// <summary>
        /// Cradle state at the last cycle; only a change from false to true is reported.
        /// </summary>
        private bool m_InCradle;
        /// <summary>
        /// The AP the engine counts as joined, or null; change it only through SetJoined so
        /// ConnectedSSID follows.
        /// </summary>
        private APInfo m_Joined;

        #region Start and stop
        public static EngineStartErrors Start()
        {
            // Both facts are written before being checked, so the windows can read why Start
            // returned an error.
            RegistryKey Regkey = Registry.CurrentUser.CreateSubKey(m_GloabalClientID);
            bool HasCard = WiFiImpl.HasAdapter;
            bool InCradle = WiFiImpl.InCradle;
            Regkey.SetValue("HasWiFiCard", HasCard ? 1 : 0, RegistryValueKind.DWord);
            Regkey.SetValue("WiFiCardInAS", InCradle ? 1 : 0, RegistryValueKind.DWord);
            if (!HasCard)
            {
                Log.EngineLog("No Wi-Fi card");
                return EngineStartErrors.NoWiFiCard;
            }
            if (InCradle)
            {
                Log.EngineLog("ActiveSync connected");
                return EngineStartErrors.ActiveSyncConnected;
            }

            // The registry key is set before Init because Init writes to it; Cmm and the topology
            // manager are set before the thread starts so the first cycle can use them.
            m_Engine = new Engine();
            m_Engine.m_Regkey = Regkey;
            m_Engine.Init();
            m_Cmm = new Cmm(m_Engine);
            TopologyServiceRequest.TplgyMngr = m_Engine;
            m_Engine.m_Thread = new Thread(new ThreadStart(m_Engine.ThreadFunc));
            // Background, so the thread does not keep the process alive on its own.
            m_Engine.m_Thread.IsBackground = true;
            m_Engine.m_Thread.Start();
            return EngineStartErrors.None;
        }

        public static void Stop()
        {
            if (m_Engine != null)
            {
                // The loop sees the flag within one pass; Join waits at most ten seconds, and the
                // terminated event is set after it either way.
                m_Engine.m_Stop = true;
                m_Engine.m_Thread.Join(10000);
                m_Engine.SetStatus("PelbeVikTerminated", null);
                // With the engine cleared, a second Stop does nothing; m_Cmm is kept.
                m_Engine = null;
            }
        }

        public static Cmm Cmm
        {
            get { return m_Cmm; }
        }

        private void Init()
        {
            // The named request events are created before the loop waits on them; only their
            // handles are kept.
            m_RequestHandles = new IntPtr[RequestEventNames.Length];
            for (int i = 0; i < RequestEventNames.Length; i++)
            {
                m_RequestHandles[i] = new EventWaitHandle(false, EventResetMode.AutoReset, RequestEventNames[i]).Handle;
            }
            // Both lists go into the single cache, restoring the APs of the last run.
            LoadList("ConList");
            LoadList("LockedList");
            m_Regkey.SetValue("AdapterName", WiFiImpl.AdapterName, RegistryValueKind.String);
            m_Regkey.SetValue("AdapterMac", WiFiImpl.AdapterMac, RegistryValueKind.String);
            m_Regkey.SetValue("WiFiState", WiFiImpl.RadioOn ? 1 : 0, RegistryValueKind.DWord);
            // Nothing is joined yet, so the joined SSID is cleared.
            m_Regkey.SetValue("ConnectedSSID", string.Empty, RegistryValueKind.String);
            // Rewrites the stored mode so AutoState and ManualState agree, and makes the first
            // cycle due at once.
            SetMode(AutoMode);
            Log.EngineLog("Engine started, adapter {0} {1}", WiFiImpl.AdapterName, WiFiImpl.AdapterMac);
        }
        #endregion

        #region Main loop
        private void ThreadFunc()
        {
            Thread.CurrentThread.Name = "Engine";
            while (!m_Stop)
            {
                try
                {
                    // At most one request is handled per pass.
                    int Ret = EventWaitHandle.WaitAny(m_RequestHandles, LoopInterval);
                    if (Ret != EventWaitHandle.WaitTimeout)
                    {
                        HandleRequest((Requests)Ret);
                    }
                    // A change of this file's time makes a cycle due now, outside the normal
                    // schedule.
                    DateTime FileTime = File.GetLastWriteTime(BaseParams.InitCfg.DeviceFile);
                    if (FileTime != m_DeviceFileTime)
                    {
                        m_DeviceFileTime = FileTime;
                        m_NextCycle = DateTime.Now;
                    }
                    if (DateTime.Now >= m_NextCycle)
                    {
                        Cycle();
                    }
                }
                catch (Exception e)
                {
                    // Any error is logged and reported and the loop goes on; because Cycle
                    // schedules its next run before its work, a failing cycle is retried only
                    // after the cycle time.
                    Log.EngineLog("Engine error: {0}", e.Message);
                    Globals.CrashReport(e, "TelteRexEngine");
                }
            }
        }

        private void HandleRequest(Requests _Request)
        {
            Log.EngineLog("Request {0}", _Request);
            switch (_Request)
            {
                case Requests.TurnWiFiOn:
                    SetRadio(true);
                    break;
                case Requests.TurnWiFiOff:
                    SetRadio(false);
                    break;
                case Requests.Restart:
                    // Restart only makes the next cycle due at once.
                    m_NextCycle = DateTime.Now;
                    break;
                case Requests.Disconnect:
                    Disconnect();
                    break;
                case Requests.RepairWiFi:
                    // Off then on: the off step forgets the joined AP and the on step makes a
                    // cycle due, so auto mode seeks again.
                    SetRadio(false);
                    SetRadio(true);
                    break;
                case Requests.SetAutoMode:
                    SetMode(true);
                    break;
                case Requests.SetManualMode:
                    SetMode(false);
                    break;
                case Requests.ClearCache:
                    ClearCache();
                    break;
                case Requests.ManualConnect:
                    // The MAC and key come from registry values the windows set before signaling;
                    // the key is stored protected.
                    ManualConnect((string)m_Regkey.GetValue("MacAddr", string.Empty), Globals.UnprotectSecret((string)m_Regkey.GetValue("Password", string.Empty)));
                    break;
                case Requests.ModeOfOperation:
                    // Restarts the countdown with the new length instead of running a cycle now.
                    m_NextCycle = DateTime.Now.AddMilliseconds(CycleTime);
                    break;
                case Requests.ReloadParams:
                    BaseParams.ReloadParams();
                    break;
                case Requests.LoginToServer:
                    // Runs on this thread, so requests and cycles wait until the login exchange
                    // ends or times out.
                    m_Cmm.Login((string)m_Regkey.GetValue("UserName", string.Empty), Globals.UnprotectSecret((string)m_Regkey.GetValue("UserPassword", string.Empty)));
                    break;
                case Requests.StartGPS:
                    Device.Gps.On = true;
                    // Logs a fix at once rather than at the next cycle.
                    LogGpsFix();
                    break;
                case Requests.StopGPS:
                    Device.Gps.On = false;
                    break;
            }
        }

        /// <summary>
        /// The cycle's length from the power mode (ModeOfOperation, 0 to 2).
        /// </summary>
        private int CycleTime
        {
            get
            {
                // A missing value counts as 1. Values outside 0 to 2 are clamped: 1 gives 15000, 7
                // gives index 2 and 30000, -3 gives index 0 and 5000.
                int Mode = (int)m_Regkey.GetValue("ModeOfOperation", 1);
                return CycleLength[Math.Max(0, Math.Min(CycleLength.Length - 1, Mode))];
            }
        }

        private void Cycle()
        {
            // Scheduled first, so even a cycle that throws leaves the next one timed.
            m_NextCycle = DateTime.Now.AddMilliseconds(CycleTime);
            bool InCradle = WiFiImpl.InCradle;
            // Only the step into the cradle is reported; leaving it does not reset WiFiCardInAS.
            if (InCradle && !m_InCradle)
            {
                m_Regkey.SetValue("WiFiCardInAS", 1, RegistryValueKind.DWord);
                SetStatus("ActivSyncDetected", null);
            }
            m_InCradle = InCradle;
            // The GPS fix is logged each cycle, even with the radio off.
            LogGpsFix();
            // With the radio off there is no scan, and the lists and counts keep their last
            // values.
            if (!WiFiImpl.RadioOn)
                return;

            Scan();
            // A lost association is found only here, after the scan; in auto mode the same cycle
            // then seeks a new spot.
            if (m_Joined != null && !WiFiImpl.IsAssociated)
            {
                Log.EngineLog("Lost {0}", m_Joined.Name);
                SetJoined(null);
                SetStatus("WiFiDisconnect", null);
            }
            if (AutoMode && m_Joined == null)
            {
                Seek();
            }
        }

        private void LogGpsFix()
        {
            double Lat, Long;
            if (Device.Gps.GetFix(out Lat, out Long))
            {
                Log.EngineLog("GPS fix {0} {1}", Lat, Long);
            }
        }
        #endregion

        #region Scan and lists
        private void Scan()
        {
            // Age counts cycles since an AP was last scanned: every entry gains one, and each AP
            // seen now is set back to 0.
            foreach (APInfo Cached in m_Cache)
            {
                Cached.Age++;
            }
            foreach (AccessPoint Seen in WiFiImpl.Scan())
            {
                // Matched by MAC without regard to case; an unknown MAC adds a new entry.
                APInfo Cached = Find(Seen.MacAddrStr);
                if (Cached == null)
                {
                    Cached = new APInfo();
                    m_Cache.Add(Cached);
                }
                Cached.Update(Seen);
                Cached.Age = 0;
            }
            WriteLists();
        }

        /// <summary>
        /// ConList holds the spots the engine can join, LockedList the locked ones with no key;
        /// then the totals of the spots in range.
        /// </summary>
        private void WriteLists()
        {
            ArrayList ConList = new ArrayList();
            ArrayList LockedList = new ArrayList();
            int Open = 0, Locked = 0, WithINet = 0, Total = 0;
            // Every cached AP goes into exactly one of the two lists, in range or not, while the
            // totals count only APs marked Seen. For example three seen APs, one locked and one
            // open and verified, give Total 3, Locked 1, Open 2 and WithINet 1.
            foreach (APInfo AP in m_Cache)
            {
                if (AP.CanBeAccessed)
                    ConList.Add(AP);
                else
                    LockedList.Add(AP);
                if (AP.Seen)
                {
                    Total++;
                    if (AP.Locked) Locked++; else Open++;
                    if (AP.Verified) WithINet++;
                }
            }
            SaveList("ConList", ConList);
            SaveList("LockedList", LockedList);
            m_Regkey.SetValue("TotalAPNum", Total, RegistryValueKind.DWord);
            m_Regkey.SetValue("RegTotalOpenAP", Open, RegistryValueKind.DWord);
            m_Regkey.SetValue("RegTotalLockedAP", Locked, RegistryValueKind.DWord);
            m_Regkey.SetValue("TotalAPWithINet", WithINet, RegistryValueKind.DWord);
            // Both events are set on every write, so a scan, a seek or a cleared cache all wake
            // the windows.
            SetStatus("ScanEvent", null);
            SetStatus("CacheEvent", null);
        }

        /// <summary>
        /// Written to a new file that then takes the list's name, so a reader never sees half a list.
        /// </summary>
        private void SaveList(string _Name, ArrayList _APs)
        {
            string FilePath = Globals.TelteRexDataPath(_Name);
            string Temp = FilePath + ".tmp";
            using (BinaryWriter Writer = new BinaryWriter(File.Create(Temp)))
            {
                // File layout: a 32-bit count, then each AP's own Save data; LoadList reads it
                // back in the same order.
                Writer.Write(_APs.Count);
                foreach (APInfo AP in _APs)
                {
                    AP.Save(Writer);
                }
            }
            // Replace swaps an existing file in place; Move is used the first time because Replace
            // needs an existing destination.
            if (File.Exists(FilePath))
                File.Replace(Temp, FilePath, null);
            else
                File.Move(Temp, FilePath);
        }

        private void LoadList(string _Name)
        {
            string FilePath = Globals.TelteRexDataPath(_Name);
            // A missing file leaves the cache as it is.
            if (!File.Exists(FilePath))
                return;
            using (BinaryReader Reader = new BinaryReader(File.OpenRead(FilePath)))
            {
                int Count = Reader.ReadInt32();
                for (int i = 0; i < Count; i++)
                {
                    APInfo AP = new APInfo();
                    // Stops at the first record that fails to load, keeping those read before it.
                    if (!AP.Load(Reader))
                        break;
                    m_Cache.Add(AP);
                }
            }
        }

        private APInfo Find(string _MacAddrStr)
        {
            // Linear search; the first match wins.
            foreach (APInfo AP in m_Cache)
            {
                if (string.Compare(AP.MacAddrStr, _MacAddrStr, true) == 0)
                    return AP;
            }
            return null;
        }

        /// <summary>
        /// Forgets keys, verified and captive flags, and the APs out of range.
        /// </summary>
        private void ClearCache()
        {
            // Goes backwards so RemoveAt does not shift entries yet to be visited.
            for (int i = m_Cache.Count - 1; i >= 0; i--)
            {
                APInfo AP = (APInfo)m_Cache[i];
                // Out-of-range APs are dropped, but the joined one is kept even when not seen.
                if (!AP.Seen && AP != m_Joined)
                {
                    m_Cache.RemoveAt(i);
                    continue;
                }
                AP.Password = string.Empty;
                AP.Verified = false;
                AP.IsCP = false;
                AP.ConAttempted = false;
            }
            WriteLists();
        }
        #endregion

        #region Joining
        private bool AutoMode
        {
            // A missing value means auto mode.
            get { return (int)m_Regkey.GetValue("AutoState", 1) == 1; }
        }

        /// <summary>
        /// The scan that follows at once shows the windows the new mode.
        /// </summary>
        private void SetMode(bool _Auto)
        {
            m_Regkey.SetValue("AutoState", _Auto ? 1 : 0, RegistryValueKind.DWord);
            m_Regkey.SetValue("ManualState", _Auto ? 0 : 1, RegistryValueKind.DWord);
            m_NextCycle = DateTime.Now;
        }

        private void SetRadio(bool _On)
        {
            WiFiImpl.RadioOn = _On;
            m_Regkey.SetValue("WiFiState", _On ? 1 : 0, RegistryValueKind.DWord);
            // Turning on makes a cycle due so a scan follows; turning off forgets the joined AP
            // and clears ConnectedSSID.
            if (_On)
            {
                SetStatus("WiFiOnEvent", null);
                m_NextCycle = DateTime.Now;
            }
            else
            {
                SetJoined(null);
                SetStatus("WiFiOffEvent", null);
            }
        }

        private void Disconnect()
        {
            WiFiImpl.Disconnect();
            SetJoined(null);
            SetStatus("WiFiDisconnect", null);
        }

        private void SetJoined(APInfo _AP)
        {
            m_Joined = _AP;
            // ConnectedSSID is empty whenever nothing is joined.
            m_Regkey.SetValue("ConnectedSSID", _AP == null ? string.Empty : _AP.Name, RegistryValueKind.String);
        }

        /// <summary>
        /// Tries the spots it can join, strongest first, until one leads on; the round ends with
        /// SeekModeDone.
        /// </summary>
        private void Seek()
        {
            ArrayList Candidates = new ArrayList();
            foreach (APInfo AP in m_Cache)
            {
                // Only APs in range that the engine can join are tried.
                if (AP.Seen && AP.CanBeAccessed)
                    Candidates.Add(AP);
            }
            // StrongerFirst sorts by Rssi, largest first: APs at -40, -70 and -55 are tried as
            // -40, -55, -70.
            Candidates.Sort(new StrongerFirst());
            bool Joined = false;
            foreach (APInfo AP in Candidates)
            {
                SetStatus("TryingToConnect", AP.Name);
                // Marked attempted before the join, so a failed try is still recorded and saved by
                // WriteLists.
                AP.ConAttempted = true;
                if (!WiFiImpl.Connect(AP.MacAddrStr, AP.Password))
                {
                    Log.EngineLog("Could not join {0}", AP.Name);
                    continue;
                }
                SetStatus("WiFiAssociated", AP.Name);
                SetStatus("INetTest", AP.Name);
                string Net = TestInternet(AP);
                // No network at all counts as failure, so the AP is left and the next one tried;
                // "internet" and any other result keep the join.
                if (Net == "none")
                {
                    WiFiImpl.Disconnect();
                    continue;
                }
                SetJoined(AP);
                // WiFiConnect only for full internet; any other kept result is reported as
                // WiFiLoginOnly.
                SetStatus(Net == "internet" ? "WiFiConnect" : "WiFiLoginOnly", null);
                Joined = true;
                break;
            }
            // Saves the flags set during the attempts whether or not a join succeeded.
            WriteLists();
            if (Joined)
            {
                // The server is told on this thread, before SeekModeDone is set.
                m_Cmm.ReportConnect(m_Joined);
            }
            else
            {
                Log.EngineLog("Automatic connection failed");
                SetStatus("AutomaticConFailed", null);
            }
            // Set after every round, success or failure.
            SetStatus("SeekModeDone", null);
        }

        private class StrongerFirst : IComparer
        {
            public int Compare(object x, object y)
            {
                // Compares y to x, so the larger Rssi comes first.
                return ((APInfo)y).Rssi.CompareTo(((APInfo)x).Rssi);
            }
        }

        /// <summary>
        /// Marks the joined AP verified or captive by what it leads to.
        /// </summary>
        private string TestInternet(APInfo _AP)
        {
            // Any result other than "internet" or "captive" leaves both flags false.
            string Net = WiFiImpl.TestInternet();
            _AP.Verified = Net == "internet";
            _AP.IsCP = Net == "captive";
            Log.EngineLog("{0} leads to {1}", _AP.Name, Net);
            return Net;
        }

        /// <summary>
        /// Joins the AP of the MAC with the key given, or the stored one when none is given; a key
        /// that joins is kept.
        /// </summary>
        private void ManualConnect(string _MacAddrStr, string _Password)
        {
            APInfo AP = Find(_MacAddrStr);
            // An unknown MAC gives an empty SSID in the events and ends as a failure.
            string SSID = AP == null ? string.Empty : AP.Name;
            SetStatus("ManualTryingToConnect", SSID);
            // A current join is dropped before the attempt, so a failed manual try leaves nothing
            // joined.
            if (m_Joined != null)
            {
                WiFiImpl.Disconnect();
                SetJoined(null);
            }
            // An empty given key means the AP's stored key is used; a non-empty one replaces it
            // for this attempt.
            string Key = (_Password.Length == 0 && AP != null) ? AP.Password : _Password;
            if (AP == null || !WiFiImpl.Connect(AP.MacAddrStr, Key))
            {
                Log.EngineLog("Manual connection to {0} failed", SSID);
                SetStatus("ManualConFailed", SSID);
                return;
            }
            AP.ConAttempted = true;
            // Only locked APs keep the key that joined.
            if (AP.Locked)
                AP.Password = Key;
            SetStatus("ManualINetTest", SSID);
            // The test only sets the AP's Verified and IsCP flags; unlike in Seek, the join stands
            // whatever it finds.
            TestInternet(AP);
            SetJoined(AP);
            WriteLists();
            SetStatus("ManualConnectDone", null);
            // As in Seek, the server report runs on this thread after the lists are saved.
            m_Cmm.ReportConnect(AP);
        }
        #endregion

        #region Events
        /// <summary>
        /// Sets a status event; an SSID event's SSID goes first under the event's name.
        /// </summary>
        internal void SetStatus(string _EventName, string _SSID)
        {
            if (_SSID != null)
            {
                // The SSID is written before the event is set, so a window woken by the event
                // reads the new SSID.
                m_Regkey.SetValue(_EventName, _SSID, RegistryValueKind.String);
            }
            EventWaitHandle Event;
            // The lock guards the table for callers on any thread, such as Cmm publishing results.
            lock (m_StatusEvents)
            {
                Event = (EventWaitHandle)m_StatusEvents[_EventName];
                if (Event == null)
                {
                    Event = new EventWaitHandle(false, EventResetMode.AutoReset, _EventName);
                    m_StatusEvents[_EventName] = Event;
                }
            }
            Event.Set();
        }

        internal void SetServerResult(string _Name, int _Value)
        {
            // Value first, then the event of the same name, so a window woken by it reads the
            // result.
            m_Regkey.SetValue(_Name, _Value, RegistryValueKind.DWord);
            SetStatus(_Name, null);
        }
        #endregion

        #region ITopologyMan
        /// <summary>
        /// The APs in range, as the topology request asks about them.
        /// </summary>
        public CCMP_IE_TopologyReqV3[] GetTopologyV3List()
        {
            // Called through the topology request's manager, set in Start; lists only APs marked
            // Seen, with names in the server's encoding.
            ArrayList List = new ArrayList();
            foreach (APInfo AP in SeenAPs())
            {
                CCMP_IE_TopologyReqV3 Req = new CCMP_IE_TopologyReqV3();
                Req.CnrId = new CT_CnrID(AP.CnrID);
                Req.SsId = new CT_SSID(Globals.Cnvrt2SrvrEncoding(AP.Name));
                Req.MacAddr = new CT_MacAddr(AP.MacAddrStr);
                List.Add(Req);
            }
            return (CCMP_IE_TopologyReqV3[])List.ToArray(typeof(CCMP_IE_TopologyReqV3));
        }

        public CCMP_IE_TopologyReqV4[] GetTopologyV4List()
        {
            // Same content as the V3 list, in the V4 type.
            ArrayList List = new ArrayList();
            foreach (APInfo AP in SeenAPs())
            {
                CCMP_IE_TopologyReqV4 Req = new CCMP_IE_TopologyReqV4();
                Req.CnrId = new CT_CnrID(AP.CnrID);
                Req.SsId = new CT_SSID(Globals.Cnvrt2SrvrEncoding(AP.Name));
                Req.MacAddr = new CT_MacAddr(AP.MacAddrStr);
                List.Add(Req);
            }
            return (CCMP_IE_TopologyReqV4[])List.ToArray(typeof(CCMP_IE_TopologyReqV4));
        }

        private ArrayList SeenAPs()
        {
            ArrayList Seen = new ArrayList();
            foreach (APInfo AP in m_Cache)
            {
                if (AP.Seen)
                    Seen.Add(AP);
            }
            return Seen;
        }
        #endregion
    }
}
