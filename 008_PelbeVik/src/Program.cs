/*
 * Starts the engine and its Cmm part, moves first-run shortcut folders into place, and then keeps
 * the main thread pumping Windows messages until the "PelbeVikQuit" event is signalled. All of
 * this runs only when AMIRunning returns zero for this module's name. Engine.Start must succeed
 * before StartCMM and the shortcut work run, and a failed start shows a warning for two known
 * errors. Either way, the log is closed and the process is ended after a two-second pause.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Util;
using TelteRexEngine;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;

namespace PelbeVik
{
    class Program
    {
        [DllImport("win.dll")]
        public static extern int AMIRunning(string _APName);

        [DllImport("win.dll")]
        public static extern void KillProcess(string _APName);

        static void Main(string[] args)
        {
            try
            {
                MsgBox.ModuleName = "TelteRex";

                // A nonzero result skips all engine work and goes straight to the finally block.
                if (AMIRunning(Assembly.GetExecutingAssembly().ManifestModule.Name) == 0)
                {
                    Thread.CurrentThread.Name = "Main";

                    Engine.EngineStartErrors startErr = Engine.Start();
                    if (startErr == Engine.EngineStartErrors.None)
                    {
                        Engine.Cmm.StartCMM();

                        Util.EventWaitHandle quitEv = new Util.EventWaitHandle(false, Util.EventResetMode.AutoReset, "PelbeVikQuit");

                        BuildFirstTimeOneTouch();

                        while (true)
                        {
                            // Each wait lasts up to 500 ms, and DoEvents runs between waits so
                            // forms on this thread keep handling messages; a signal ends the loop.
                            if (quitEv.WaitOne(500, false))
                                break;
                            Application.DoEvents();
                        }   
                        quitEv.Close();
                    }
                    else
                    {
                        // Any other error value gets no message but still reaches the shutdown
                        // steps below.
                        switch (startErr)
                        {
                            case Engine.EngineStartErrors.NoWiFiCard:
                                MsgBox.Warn("Wi-Fi card not found! If this device supports Wi-Fi, please try to activate it through comm manager.");
                                break;
                            case Engine.EngineStartErrors.ActiveSyncConnected:
                                MsgBox.Warn("Please disconnect ActivSync and run TelteRex again.");
                                break;
                        }
                    }

                    // Runs after both a normal quit and a failed start, before Engine.Stop.
                    KillProcess("TelteRexWD.exe");
                    Log.EngineLog("Closing main program");
                    Engine.Stop();
                }

            }
            catch (Exception e)
            {
                Globals.CrashReport(e, "PelbeVik");
            }
            finally
            {
                Log.Close();
                Thread.Sleep(2000);
                Globals.KillCurrProcess("Main", false);
            }
        }

        /// <summary>
        /// Renames each *.ren file directly in the folder, not in its subfolders, to .lnk, so
        /// "Mail.ren" becomes "Mail.lnk". A failed rename leaves that file as it is and the loop
        /// goes on, and a missing folder does nothing.
        /// </summary>
        private static void ConvertRenToLnk(DirectoryInfo trgDir)
        {
            // A folder just moved here was looked at before the move; look again.
            trgDir.Refresh();
            if (trgDir.Exists)
            {
                FileInfo[] files = trgDir.GetFiles("*.ren");
                if (files != null)
                {
                    foreach (FileInfo fi in files)
                    {
                        try
                        {
                            fi.MoveTo(Path.ChangeExtension(fi.FullName, ".lnk"));
                        }
                        catch { }
                    }
                }
            }
        }

        private static void BuildFirstTimeOneTouch()
        {
            try
            {
                // Has its own try so that a failure here does not stop the moves below.
                ConvertRenToLnk(new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu), "TelteRex")));
            }
            catch { }

            // move program shortcuts
            string ftPath = Globals.TelteRexDataPath("FirstLinks");
            string ftTrg = Globals.TelteRexDataPath("Links");
            DirectoryInfo di = new DirectoryInfo(ftPath);
            try
            {
                if (di.Exists)
                {
                    // Each subfolder of FirstLinks moves to Links under the same name. If that
                    // name already exists there, the source is deleted instead, so the folder
                    // already in Links is kept. Each folder has its own try so one failure doesn't
                    // stop the rest.
                    foreach (DirectoryInfo ent in di.GetDirectories())
                    {
                        try
                        {
                            DirectoryInfo trg = new DirectoryInfo(Path.Combine(ftTrg, ent.Name));
                            if (!trg.Exists)
                            {
                                // MoveTo needs the destination's parent to exist, so Links is
                                // created first.
                                trg.Parent.Create();
                                ent.MoveTo(trg.FullName);
                                ConvertRenToLnk(trg);
                            }
                            else
                                ent.Delete(true);
                        }
                        catch { }
                    }
                }

                ConvertRenToLnk(new DirectoryInfo(Globals.TelteRexPath("")));

                // Signalled only after all moves and renames, so whatever waits on it sees the
                // finished shortcuts.
                Util.EventWaitHandle evtOneTouchRefreshh = new Util.EventWaitHandle(false, Util.EventResetMode.AutoReset, "RefreshOTAppsEventName");
                evtOneTouchRefreshh.Set();
            }
            catch { };
        }
    }
}
