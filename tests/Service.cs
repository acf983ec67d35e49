using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using BelraBex;
using Prot;
using Util;

namespace Tests
{
    /// <summary>
    /// The service as a user runs it: the server stand-in and PelbeVik.exe started from the test
    /// run's install folder with a device file of the test's, and what the windows see of it.
    /// </summary>
    public class Service : IWiFiEvents, IServerEvents, IWiFiListUpdater, IDisposable
    {
        /// <summary>
        /// One adapter line, then access points by name, MAC, signal, open or locked with key, and
        /// internet or captive; the tests expect Cafe, the strongest at -48, to be joined.
        /// </summary>
        public const string Devices = "adapter WLAN1 00-0A-0B-0C-0D-0E\n" +
            "ap Cafe 00-11-22-33-44-55 -48 open internet\n" +
            "ap Home 00-11-22-33-44-66 -60 locked secret internet\n" +
            "ap Station 00-11-22-33-44-77 -70 open captive\n";

        /// <summary>
        /// Returns 1 while a process of that name runs and 0 otherwise, as the tests compare it.
        /// </summary>
        [DllImport("win.dll")]
        public static extern int IsProcRunning(string _APName);

        [DllImport("win.dll")]
        public static extern void KillProcess(string _APName);

        private List<string> m_Calls = new List<string>();
        private List<string> m_Names = new List<string>();
        public TelteRexInfo Info = new TelteRexInfo();
        public SRVRequests Requests = new SRVRequests();
        private SRVListner m_Listner = new SRVListner();
        private ServerEvents m_ServerEvents = new ServerEvents();
        private Process m_Server;
        /// <summary>
        /// Static, so write times keep rising across Service instances in one run.
        /// </summary>
        private static int m_Writes;
        private bool m_Listening;

        public Service(string _Devices, bool _WithServer)
        {
            Env.CleanData();
            File.WriteAllText(Globals.TelteRexPath("TelteRex.cfg"), "Server=http://127.0.0.1:18088/\nDeviceFile=device.txt\n");
            File.WriteAllText(Globals.TelteRexPath("users.txt"), "dana pass1\n");
            // Reloaded after the config is written, so InitCfg.DeviceFile names the new device
            // file before WriteDevices uses it.
            BaseParams.ReloadParams();
            WriteDevices(_Devices);
            if (_WithServer)
            {
                m_Server = Env.Start("TelteRexServer.exe", "18088 \"" + Globals.TelteRexPath("users.txt") + "\"");
                if (m_Server.StandardOutput.ReadLine() == null)
                    throw new Exception("The server stand-in did not start");
            }
            Info.Init();
            Requests.Start();
        }

        /// <summary>
        /// Listens to the service's events as a window does; a window of the test's own takes
        /// them otherwise.
        /// </summary>
        public Service Listen()
        {
            m_Listening = true;
            m_Listner.RegisterClient(this, "test", false);
            m_ServerEvents.RegisterClient(this, "test");
            return this;
        }

        /// <summary>
        /// Each write sets the file time one more second ahead than the last, now+1s and then
        /// now+2s, so two writes within one second still look changed.
        /// </summary>
        public void WriteDevices(string _Devices)
        {
            File.WriteAllText(BaseParams.InitCfg.DeviceFile, _Devices);
            // The service sees the change by the file's time.
            File.SetLastWriteTime(BaseParams.InitCfg.DeviceFile, DateTime.Now.AddSeconds(++m_Writes));
        }

        public Process StartService()
        {
            return Env.Start("PelbeVik.exe", string.Empty);
        }

        /// <summary>
        /// The calls the service's events made so far.
        /// </summary>
        public List<string> Calls
        {
            // Returns a copy taken under the lock, so callers can search it while events keep
            // adding.
            get { lock (m_Calls) { return new List<string>(m_Calls); } }
        }

        public void ClearCalls()
        {
            lock (m_Calls) { m_Calls.Clear(); }
        }

        private void Add(string _Call)
        {
            lock (m_Calls) { m_Calls.Add(_Call); }
        }

        /// <summary>
        /// Waits until the call was made.
        /// </summary>
        public bool Saw(string _Call)
        {
            // Polls for up to 15 seconds; on failure it throws with every call seen, so the test
            // output shows what did happen.
            if (!Env.WaitFor(delegate { return Calls.Contains(_Call); }, 15000))
                throw new Exception("No " + _Call + " among " + string.Join("|", Calls.ToArray()));
            return true;
        }

        /// <summary>
        /// Info calls UpdateList once per entry, filling m_Names, which is cleared first and copied
        /// out.
        /// </summary>
        public List<string> ConList()
        {
            m_Names.Clear();
            Info.ReadConnectList(this);
            return new List<string>(m_Names);
        }

        public List<string> LockedList()
        {
            m_Names.Clear();
            Info.ReadLockedList(this);
            return new List<string>(m_Names);
        }

        public void UpdateList(APInfo _APInfo)
        {
            // Name plus markers in fixed order, e.g. "Home+key+ok" for a locked, verified spot.
            m_Names.Add(_APInfo.Name + (_APInfo.HasPassword ? "+key" : string.Empty) + (_APInfo.Verified ? "+ok" : string.Empty) + (_APInfo.IsCP ? "+cp" : string.Empty));
        }

        public void Dispose()
        {
            // A window the test left open stops listening as it closes.
            ArrayList Open = new ArrayList(System.Windows.Forms.Application.OpenForms);
            foreach (System.Windows.Forms.Form Window in Open)
                Window.Close();
            if (m_Listening)
            {
                m_Listner.UnregisterClient();
                m_ServerEvents.UnregisterClient();
            }
            // The watchdog is killed first, because the tests show it restarts a killed service.
            KillProcess("TelteRexWD.exe");
            KillProcess("PelbeVik.exe");
            if (m_Server != null)
            {
                m_Server.Kill();
                m_Server.WaitForExit();
            }
        }

        #region IWiFiEvents
        public void ScanUpdated() { Add("ScanUpdated"); }
        public void WiFiOff() { Add("WiFiOff"); }
        public void WiFiOn() { Add("WiFiOn"); }
        public void WiFiDisconnect() { Add("WiFiDisconnect"); }
        public void WiFiConnect() { Add("WiFiConnect"); }
        public void WiFiLoginOnly() { Add("WiFiLoginOnly"); }
        public void CacheUpdated() { Add("CacheUpdated"); }
        public void ManualConnectDone() { Add("ManualConnectDone"); }
        public void AutomaticConFailed() { Add("AutomaticConFailed"); }
        public void ActivSyncDetected() { Add("ActivSyncDetected"); }
        public void SeekModeDone() { Add("SeekModeDone"); }
        public void PelbeVikTerminated() { Add("PelbeVikTerminated"); }
        public void TryingToConnect(string _SSID) { Add("TryingToConnect " + _SSID); }
        public void ManualTryingToConnect(string _SSID) { Add("ManualTryingToConnect " + _SSID); }
        public void WiFiAssociated(string _SSID) { Add("WiFiAssociated " + _SSID); }
        public void INetTest(string _SSID) { Add("INetTest " + _SSID); }
        public void ManualINetTest(string _SSID) { Add("ManualINetTest " + _SSID); }
        public void ManualConFailed(string _SSID) { Add("ManualConFailed " + _SSID); }
        /// <summary>
        /// Stored as type then text, e.g. "ServiceLog GPS fix 32.5 34.25".
        /// </summary>
        public void DisplayLog(string _Log, ELogType _LogType) { Add(_LogType + " " + _Log); }
        #endregion

        #region IServerEvents
        public void ClientRegRes(bool _Success) { Add("ClientRegRes " + _Success); }
        public void LoginRes(Prot.Enums.ECStatus _ECStatus) { Add("LoginRes " + _ECStatus); }
        public void TopologyRes(short _NumUsrsOnSpot) { Add("TopologyRes " + _NumUsrsOnSpot); }
        #endregion
    }
}
