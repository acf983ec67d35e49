/*
 * End-to-end tests of the service and its watchdog, each on a fresh Service that resets the
 * install folder, checking the events that reach the listener through Saw and what the shared info
 * reports. Most tests start the service and wait for a first event, then rewrite the device file
 * or send requests and wait for the events that follow. ClearCalls comes before a step whose
 * events must be told apart from earlier ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using Comm;
using Microsoft.Win32;
using Prot.Enums;
using Prot.Profs;
using services;
using TelteRexEngine;
using Util;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sharing this collection with the launcher tests keeps xUnit from running them at the same
    /// time over the same install folder.
    /// </summary>
    [Collection("Install folder")]
    public class ServiceTests
    {
        #region Start and stop
        [Fact]
        public void ServiceRunsOnceMovesFirstLinksQuitsAndIsRestartedByTheWatchdog()
        {
            using (Service Svc = new Service(Service.Devices, true).Listen())
            {
                // The .ren file is expected to move into Links as a .lnk on start, with the folder
                // removed and the refresh event signalled.
                Directory.CreateDirectory(Globals.TelteRexDataPath(@"FirstLinks/Games"));
                File.WriteAllText(Globals.TelteRexDataPath(@"FirstLinks/Games/Chess.ren"), "");
                // Opened before the watchdog starts, so the event exists before the service can
                // set it.
                Util.EventWaitHandle Refresh = new Util.EventWaitHandle(false, Util.EventResetMode.AutoReset, "RefreshOTAppsEventName");

                Env.Start("TelteRexWD.exe", string.Empty);
                Assert.True(Svc.Saw("ClientRegRes True"));
                Assert.True(Refresh.WaitOne(5000, false));
                Assert.True(File.Exists(Globals.TelteRexDataPath(@"Links/Games/Chess.lnk")));
                Assert.False(Directory.Exists(Globals.TelteRexDataPath(@"FirstLinks/Games")));

                // A second start must return within 10 seconds and leave only one copy running.
                Stopwatch Second = Stopwatch.StartNew();
                Env.Run("PelbeVik.exe", string.Empty);
                Assert.True(Second.ElapsedMilliseconds < 10000);
                Assert.Equal(1, Service.IsProcRunning("PelbeVik.exe"));

                // A fresh ClientRegRes after the kill shows the watchdog started the service
                // again.
                Service.KillProcess("PelbeVik.exe");
                Svc.ClearCalls();
                Assert.True(Svc.Saw("ClientRegRes True"));

                Svc.Requests.PelbeVikQuit();
                Assert.True(Svc.Saw("PelbeVikTerminated"));
                Assert.True(Env.WaitFor(delegate { return Service.IsProcRunning("PelbeVik.exe") == 0; }, 10000));
                Assert.Equal(0, Service.IsProcRunning("TelteRexWD.exe"));
            }
        }

        [Fact]
        public void EngineRefusesToStartWithoutACardOrInTheCradle()
        {
            // No adapter line gives NoWiFiCard; the adapter plus a cradle line gives
            // ActiveSyncConnected.
            using (Service Svc = new Service("ap Cafe 00-11-22-33-44-55 -48 open\n", false))
            {
                Assert.Equal(Engine.EngineStartErrors.NoWiFiCard, Engine.Start());
                Assert.False(Svc.Info.HasWiFiCard);
                Svc.WriteDevices(Service.Devices + "cradle\n");
                Assert.Equal(Engine.EngineStartErrors.ActiveSyncConnected, Engine.Start());
                Assert.True(Svc.Info.HasWiFiCard && Svc.Info.WiFiCardInAS);
            }
        }
        #endregion

        #region Scanning and auto mode
        [Fact]
        public void ScanWritesListsAndTotalsAndAutoModeJoinsTheStrongestSpot()
        {
            using (Service Svc = new Service(Service.Devices, true).Listen())
            {
                Svc.StartService();
                Assert.True(Svc.Saw("WiFiConnect"));
                Assert.True(Svc.Saw("TryingToConnect Cafe"));
                Assert.True(Svc.Saw("INetTest Cafe"));
                Assert.True(Svc.Saw("SeekModeDone"));
                Assert.True(Svc.Saw("TopologyRes 1"));
                Assert.Equal("Cafe", Svc.Info.ConnectedSSID);
                Assert.Equal("WLAN1", Svc.Info.AdapterName);
                // From Devices: three spots, two open, one locked, one with internet; Station is
                // listed without +ok, and Home is only in the locked list.
                Assert.Equal(3, Svc.Info.TotalAPNum);
                Assert.Equal(2, Svc.Info.TotalOpenAP);
                Assert.Equal(1, Svc.Info.TotalLockedAP);
                Assert.Equal(1, Svc.Info.TotalAPWithINet);
                Assert.Equal(new string[] { "Cafe+ok", "Station" }, Svc.ConList().ToArray());
                Assert.Equal(new string[] { "Home" }, Svc.LockedList().ToArray());

                // The spot leaves: the next scan, after the device file changed, finds the captive one.
                Svc.ClearCalls();
                // Without Cafe, the next scan joins Station, which is captive, hence WiFiLoginOnly
                // and +cp.
                Svc.WriteDevices(Service.Devices.Replace("ap Cafe 00-11-22-33-44-55 -48 open internet\n", ""));
                Assert.True(Svc.Saw("WiFiDisconnect"));
                Assert.True(Svc.Saw("WiFiLoginOnly"));
                Assert.Equal("Station", Svc.Info.ConnectedSSID);
                Assert.Contains("Station+cp", Svc.ConList());

                // Nothing left to join: the round's events come in the order the engine set them.
                Svc.ClearCalls();
                // An open spot with no internet is joined but fails the internet test, so auto
                // mode gives up and leaves no connected name.
                Svc.WriteDevices("adapter WLAN1 00-0A-0B-0C-0D-0E\nap Dead 00-11-22-33-44-88 -40 open none\n");
                Assert.True(Svc.Saw("AutomaticConFailed"));
                // Only this spot's events and the failure are kept, so other events in between do
                // not upset the order check.
                List<string> Round = Svc.Calls.FindAll(delegate (string Call) { return Call.EndsWith(" Dead") || Call == "AutomaticConFailed"; });
                Assert.Equal("TryingToConnect Dead|WiFiAssociated Dead|INetTest Dead|AutomaticConFailed", string.Join("|", Round.ToArray()));
                Assert.Equal(string.Empty, Svc.Info.ConnectedSSID);
                Assert.Equal(1, Svc.Info.TotalAPNum);
            }
        }
        #endregion

        #region Requests
        [Fact]
        public void RequestsFromTheWindowsAreAnswered()
        {
            using (Service Svc = new Service(Service.Devices, false).Listen())
            {
                Svc.StartService();
                Assert.True(Svc.Saw("WiFiConnect"));
                Assert.True(Svc.Saw("ClientRegRes False"));

                Svc.Requests.SetManualMode();
                Svc.Requests.Disconnect();
                Assert.True(Svc.Saw("WiFiDisconnect"));
                Assert.True(Svc.Info.ManualState && !Svc.Info.AutoState);
                Svc.ClearCalls();
                // In manual mode, a restart scans but does not join Cafe by itself.
                Svc.Requests.Restart();
                Assert.True(Svc.Saw("ScanUpdated"));
                Assert.DoesNotContain("TryingToConnect Cafe", Svc.Calls);

                // Spots are named by MAC; the wrong key fails, the right one connects and is kept,
                // so the later empty key still connects.
                Svc.Requests.ManualConnect("00-11-22-33-44-66", "wrong");
                Assert.True(Svc.Saw("ManualConFailed Home"));
                Svc.Requests.ManualConnect("00-11-22-33-44-66", "secret");
                Assert.True(Svc.Saw("ManualConnectDone"));
                Assert.True(Svc.Saw("ManualINetTest Home"));
                Assert.Equal("Home", Svc.Info.ConnectedSSID);
                Assert.Contains("Home+key+ok", Svc.ConList());
                Assert.True(Svc.Saw("TopologyRes -1"));

                // The kept key joins again with none given.
                Svc.Requests.Disconnect();
                Svc.ClearCalls();
                Svc.Requests.ManualConnect("00-11-22-33-44-66", "");
                Assert.True(Svc.Saw("ManualConnectDone"));

                Svc.Requests.ClearCache();
                Assert.True(Env.WaitFor(delegate { return Svc.LockedList().Contains("Home"); }, 5000));

                // Turning WiFi off also clears the connected name; RepairWiFi turns it back on.
                Svc.Requests.TurnWiFiOff();
                Assert.True(Svc.Saw("WiFiOff"));
                Assert.False(Svc.Info.WiFiOn);
                Assert.Equal(string.Empty, Svc.Info.ConnectedSSID);
                Svc.Requests.RepairWiFi();
                Assert.True(Svc.Saw("WiFiOn"));
                Assert.True(Svc.Info.WiFiOn);

                Svc.Requests.SetAutoMode();
                Assert.True(Svc.Saw("WiFiConnect"));

                Svc.Requests.LoginToServer("dana", "pass1");
                Assert.True(Svc.Saw("LoginRes CSTATUS_CONNECTION_FAIL"));
            }
        }

        [Fact]
        public void GpsFixesAndLogLinesReachADebugListener()
        {
            using (Service Svc = new Service(Service.Devices + "gps 32.5 34.25\n", true).Listen())
            {
                BelraBex.SRVListner Debug = new BelraBex.SRVListner();
                Log.Open(false);
                // Registered as "debug" with true, this second listener passes log lines to the
                // same object through DisplayLog.
                Debug.RegisterClient(Svc, "debug", true);
                Svc.StartService();
                Assert.True(Svc.Saw("ServerLog Registered as client 1"));
                Svc.Requests.StartGPS();
                Assert.True(Svc.Saw("ServiceLog GPS fix 32.5 34.25"));
                Svc.Requests.StopGPS();
                Svc.Requests.ModeOfOperation();
                Assert.True(Svc.Saw("ServiceLog Request ModeOfOperation"));
                Svc.ClearCalls();
                // After StopGPS, a changed fix still brings a scan but no new GPS log line.
                Svc.WriteDevices(Service.Devices + "gps 1 2\n");
                Assert.True(Svc.Saw("ScanUpdated"));
                Assert.DoesNotContain("ServiceLog GPS fix 1 2", Svc.Calls);
                Debug.UnregisterClient();
            }
        }
        #endregion

        #region Server
        [Fact]
        public void LoginResultsAndUsersOnTheSpot()
        {
            using (Service Svc = new Service(Service.Devices, true).Listen())
            {
                Svc.StartService();
                Assert.True(Svc.Saw("TopologyRes 1"));

                Svc.Requests.LoginToServer("dana", "pass1");
                Assert.True(Svc.Saw("LoginRes CSTATUS_OK"));
                Svc.Requests.LoginToServer("dana", "nope");
                Assert.True(Svc.Saw("LoginRes CSTATUS_CREDENTIAL_ERROR"));
                Svc.Requests.LoginToServer("nobody", "x");
                Assert.True(Svc.Saw("LoginRes CSTATUS_USER_DOES_NOT_EXIST"));
                Svc.ClearCalls();
                Svc.Requests.GuestLoginToServer();
                Assert.True(Svc.Saw("LoginRes CSTATUS_OK"));

                // A second device joins the same spot and tells the server.
                WiFiImpl.Connect("00-11-22-33-44-55", string.Empty);
                Client.CurrClientID = 99;
                ConnectServiceRequest Connect = new ConnectServiceRequest();
                Connect.PrepareReq();
                Connect.SrvcHeader.ClientID = 99;
                new WebClient().UploadData("http://127.0.0.1:18088/connect", ServiceCodec.EncodeRequest(Connect));
                WiFiImpl.Disconnect();

                // Disconnecting and restarting makes the service ask for the topology again, now
                // expecting 2.
                Svc.Requests.Disconnect();
                Assert.True(Svc.Saw("WiFiDisconnect"));
                Svc.ClearCalls();
                Svc.Requests.Restart();
                Assert.True(Svc.Saw("TopologyRes 2"));
            }
        }
        #endregion
    }
}
