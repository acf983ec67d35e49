/*
 * Checks, as xUnit tests, the parts the windows build on: named events shared between processes,
 * the request and response codec, the saved form of an access point record, and the classes that
 * read the service's registry values and data files, send it requests and turn its events into
 * callbacks. The constructor empties the data folder before each test. The cross-process cases run
 * Peer.exe through Env as a separate Mono process that waits on, sets or writes what the test
 * names, and judge it by its exit code or its first output line.
 */
using System;
using System.Diagnostics;
using System.IO;
using BelraBex;
using Comm;
using CommEngine;
using Microsoft.Win32;
using Prot;
using Prot.Enums;
using SolveTo;
using services;
using Util;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, and GuiTests uses the same
    /// name, so no two tests touch the install folder, its data files or the registry key at once.
    /// </summary>
    [Collection("Install folder")]
    public class FoundationTests
    {
        public FoundationTests()
        {
            Env.CleanData();
        }

        #region Named events
        [Fact]
        public void EventSetInOneProcessWakesOneWaiterInAnother()
        {
            // Both peers are started and one line is read from each before the event is set, so
            // the Set comes only after each has written that line; their timeouts differ, 8000 and
            // 4000 ms.
            Process First = Env.Start("Peer.exe", "wait NamedEvt 8000");
            Process Second = Env.Start("Peer.exe", "wait NamedEvt 4000");
            First.StandardOutput.ReadLine();
            Second.StandardOutput.ReadLine();

            new Util.EventWaitHandle(false, Util.EventResetMode.AutoReset, "NamedEvt").Set();
            First.WaitForExit(10000);
            Second.WaitForExit(10000);

            // Auto-reset: one waiter takes it, the other times out.
            Assert.Equal(1, First.ExitCode + Second.ExitCode);
        }

        [Fact]
        public void WaitAnyGivesTheIndexOfTheEventAnotherProcessSet()
        {
            Util.EventWaitHandle A = new Util.EventWaitHandle(false, Util.EventResetMode.AutoReset, "EvtA");
            Util.EventWaitHandle B = new Util.EventWaitHandle(false, Util.EventResetMode.AutoReset, "EvtB");
            // Run waits for the peer to exit, so EvtB is already set when WaitAny starts; WaitAny
            // returns the position in the handle array, here 1 for B.
            Assert.Equal(0, Env.Run("Peer.exe", "set EvtB"));

            Assert.Equal(1, Util.EventWaitHandle.WaitAny(new IntPtr[] { A.Handle, B.Handle }, 2000));
            // The wake in WaitAny took B's auto-reset signal, so a new wait on B times out after
            // 300 ms.
            Assert.False(B.WaitOne(300, false));
        }
        #endregion

        #region Codec
        [Fact]
        public void EachRequestEncodesAndDecodesFieldByField()
        {
            // PrepareReq fills the requests from these shared profile values: the decoded login
            // later carries 17 as its connection id and dana as its user name.
            Prot.Profs.Client.CurrClientID = 17;
            Prot.Profs.User.CurrUserName = "dana";
            Prot.Profs.User.CurrPswd = "pw";
            ServiceRequest[] Reqs = { new RegistrationServiceRequest(), new LoginServiceRequest(), new ConnectServiceRequest() };
            foreach (ServiceRequest Req in Reqs)
            {
                Req.PrepareReq();
                Req.SrvcHeader.ClientID = 17;
                // DecodeRequest picks the request type from the method name the request goes to on
                // the server, as the literal login does below for the login request.
                ServiceRequest Back = ServiceCodec.DecodeRequest(Req.MethodOnServer, ServiceCodec.EncodeRequest(Req));
                Assert.Equal(Req.GetType(), Back.GetType());
                Assert.Equal(Req.ID, Back.ID);
                Assert.Equal(17, Back.SrvcHeader.ClientID);
                // Encoding the decoded copy again must give the very same bytes, so no field is
                // lost or changed on the way.
                Assert.Equal(ServiceCodec.EncodeRequest(Req), ServiceCodec.EncodeRequest(Back));
            }
            LoginServiceRequest Login = (LoginServiceRequest)ServiceCodec.DecodeRequest("login", ServiceCodec.EncodeRequest(Reqs[1]));
            Assert.Equal(17, Login.Req.CncId.Value);
            Assert.Equal("dana", System.Text.Encoding.UTF8.GetString(Login.Req.UserName));
        }

        [Fact]
        public void TopologyRequestCarriesItsApsAndTheResponseDecodes()
        {
            TopologyServiceRequest Req = new TopologyServiceRequest();
            CCMP_IE_TopologyReqV3 Ap = new CCMP_IE_TopologyReqV3();
            Ap.MacAddr = new CT_MacAddr("00-11-22-33-44-55");
            Req.Req = new CCMP_IE_TopologyReqV3[] { Ap };
            TopologyServiceRequest Back = (TopologyServiceRequest)ServiceCodec.DecodeRequest("topology", ServiceCodec.EncodeRequest(Req));
            Assert.Equal("00-11-22-33-44-55", Back.Req[0].MacAddr.ToString());
            // The address sent and the one decoded are one key.
            System.Collections.Hashtable Users = new System.Collections.Hashtable();
            Users[Ap.MacAddr] = 1;
            Assert.True(Users.ContainsKey(Back.Req[0].MacAddr));

            TopologyServiceResponse Rsp = new TopologyServiceResponse();
            Rsp.Rsp = new CCMP_IE_TopologyRspV3[] { new CCMP_IE_TopologyRspV3() };
            Rsp.Rsp[0].ConnectedUsers = new CT_Uint16(2);
            // DecodeResponse is given the request, which decides what response type the bytes are
            // read as.
            TopologyServiceResponse RspBack = (TopologyServiceResponse)ServiceCodec.DecodeResponse(Req, ServiceCodec.EncodeResponse(Rsp));
            Assert.Equal(2, RspBack.Rsp[0].ConnectedUsers.Value);
            Assert.Null(RspBack.Rsp[0].SsId);
        }

        [Fact]
        public void NumbersAreBigEndianAndBadDataIsRefused()
        {
            // The value 0x0102 in a 32-bit field is written as four bytes, most significant first:
            // 00 00 01 02.
            Assert.Equal(new byte[] { 0, 0, 1, 2 }, ServiceCodec.Encode(new CT_Uint32(0x0102)));
            byte[] Data = ServiceCodec.EncodeResponse(new LoginServiceResponse());
            // With the last byte cut off, the decoder runs out of input and throws rather than
            // return a partial response.
            Array.Resize(ref Data, Data.Length - 1);
            Assert.Throws<EndOfStreamException>(delegate { ServiceCodec.DecodeResponse(new LoginServiceRequest(), Data); });
            Assert.Throws<IndexOutOfRangeException>(delegate { new CT_MacAddr("00-11-22"); });
        }
        #endregion

        #region AP lists
        [Fact]
        public void APInfoSavedLoadsBackAndAShortRecordFails()
        {
            APInfo Ap = new APInfo();
            Ap.Name = "Cafe";
            Ap.MacAddrStr = "00-11-22-33-44-55";
            Ap.Rssi = -50;
            Ap.Locked = true;
            Ap.Password = "key";
            Ap.Verified = true;
            MemoryStream Stream = new MemoryStream();
            Ap.Save(new BinaryWriter(Stream));

            APInfo Back = new APInfo();
            Assert.True(Back.Load(new BinaryReader(new MemoryStream(Stream.ToArray()))));
            Assert.Equal("Cafe", Back.Name);
            Assert.Equal("key", Back.Password);
            Assert.True(Back.Verified && Back.Locked && Back.IsStrong());
            Assert.Equal(StrengthType.Strong, Back.StrengthType);

            byte[] Short = Stream.ToArray();
            // Three bytes short of a full record, Load returns false rather than throwing.
            Array.Resize(ref Short, Short.Length - 3);
            Assert.False(new APInfo().Load(new BinaryReader(new MemoryStream(Short))));
        }
        #endregion

        #region BelraBex
        /// <summary>
        /// Receives each access point ReadConnectList reads, counting them and keeping the name of
        /// the last one.
        /// </summary>
        private class ListCounter : IWiFiListUpdater
        {
            public int Count;
            public string Last;
            public void UpdateList(APInfo _APInfo) { Count++; Last = _APInfo.Name; }
        }

        [Fact]
        public void InfoReadsValuesAndListsAnotherProcessWrites()
        {
            TelteRexInfo Info = new TelteRexInfo();
            Info.Init();
            ListCounter Counter = new ListCounter();
            Info.ReadConnectList(Counter);
            Assert.Equal(0, Counter.Count);
            Assert.Equal(string.Empty, Info.ConnectedSSID);
            Assert.True(Info.WiFiOn && Info.AutoState && Info.HasWiFiCard);

            // The peer writes the registry values from its own process, and the same Info object,
            // with no new Init, reports the new SSID and Wi-Fi state.
            Assert.Equal(0, Env.Run("Peer.exe", "reg ConnectedSSID str Cafe"));
            Assert.Equal(0, Env.Run("Peer.exe", "reg WiFiState int 0"));
            Assert.Equal("Cafe", Info.ConnectedSSID);
            Assert.False(Info.WiFiOn);

            // The connect list file is an int count followed by that many saved APInfo records;
            // one object is renamed and saved twice, giving One then Two.
            using (BinaryWriter Writer = new BinaryWriter(File.Create(Globals.TelteRexDataPath("ConList"))))
            {
                Writer.Write(2);
                APInfo Ap = new APInfo();
                Ap.Name = "One";
                Ap.Save(Writer);
                Ap.Name = "Two";
                Ap.Save(Writer);
            }
            Info.ReadConnectList(Counter);
            Assert.Equal(2, Counter.Count);
            Assert.Equal("Two", Counter.Last);
            Info.Dispose();
        }

        [Fact]
        public void RequestInOneProcessWakesTheServiceWaitingInAnother()
        {
            // The peer waits on the event named ManualConnect; ManualConnect in this process must
            // set it in time for the peer to exit with code 0 before its 8-second timeout.
            Process Waiter = Env.Start("Peer.exe", "wait ManualConnect 8000");
            Waiter.StandardOutput.ReadLine();
            SRVRequests Requests = new SRVRequests();
            Requests.Start();
            Requests.ManualConnect("00-11-22-33-44-55", "key");
            Waiter.WaitForExit(10000);
            Assert.Equal(0, Waiter.ExitCode);
            // The keys are kept sealed for this user, not as typed.
            Requests.LoginToServer("dana", "pass1");
            RegistryKey Key = Registry.CurrentUser.CreateSubKey(@"Software\PelbeVik");
            Assert.NotEqual("key", Key.GetValue("Password", null));
            Assert.NotEqual("pass1", Key.GetValue("UserPassword", null));
        }

        /// <summary>
        /// Records, in call order, the scan, on, off, cache and trying calls and each log line as
        /// text, so a test can check which calls arrived; the other callbacks do nothing.
        /// </summary>
        private class WiFiEventsLog : IWiFiEvents
        {
            public string Calls = string.Empty;
            public void ScanUpdated() { Calls += "Scan;"; }
            public void WiFiOff() { Calls += "Off;"; }
            public void WiFiOn() { Calls += "On;"; }
            public void WiFiDisconnect() { }
            public void WiFiConnect() { }
            public void WiFiLoginOnly() { }
            public void CacheUpdated() { Calls += "Cache;"; }
            public void ManualConnectDone() { }
            public void AutomaticConFailed() { }
            public void ActivSyncDetected() { }
            public void SeekModeDone() { }
            public void PelbeVikTerminated() { }
            public void TryingToConnect(string _SSID) { Calls += "Trying " + _SSID + ";"; }
            public void ManualTryingToConnect(string _SSID) { }
            public void WiFiAssociated(string _SSID) { }
            public void INetTest(string _SSID) { }
            public void ManualINetTest(string _SSID) { }
            public void ManualConFailed(string _SSID) { }
            public void DisplayLog(string _Log, ELogType _LogType) { Calls += _LogType + " " + _Log + ";"; }
        }

        [Fact]
        public void ListenerTurnsAStatusEventAndItsSsidIntoTheCall()
        {
            WiFiEventsLog Events = new WiFiEventsLog();
            SRVListner Listner = new SRVListner();
            // The third argument is false here and true in the debug test below, the one that
            // expects log lines.
            Listner.RegisterClient(Events, "test", false);
            Assert.Equal(0, Env.Run("Peer.exe", "reg TryingToConnect str Cafe"));
            Assert.Equal(0, Env.Run("Peer.exe", "set TryingToConnect"));
            Assert.Equal(0, Env.Run("Peer.exe", "set WiFiOffEvent"));
            // The off event is set last, and its call is waited for before the trying call is
            // checked.
            Assert.True(Env.WaitFor(delegate { return Events.Calls.Contains("Off;"); }, 5000));
            Listner.UnregisterClient();
            Assert.Contains("Trying Cafe;", Events.Calls);
        }

        [Fact]
        public void DebugListenerReadsEachNewLogLineOnce()
        {
            WiFiEventsLog Events = new WiFiEventsLog();
            Log.Open(false);
            SRVListner Listner = new SRVListner();
            Listner.RegisterClient(Events, "debug", true);
            Assert.Equal(0, Env.Run("Peer.exe", "log first"));
            Assert.Equal(0, Env.Run("Peer.exe", "log second"));
            Assert.True(Env.WaitFor(delegate { return Events.Calls.Contains("second"); }, 5000));
            Listner.UnregisterClient();
            // Each line arrives exactly once, in the order written, with the ServiceLog type.
            Assert.Equal("ServiceLog first;ServiceLog second;", Events.Calls);
            Assert.Null(Log.ReadServiceLog());
        }
        #endregion
    }
}
