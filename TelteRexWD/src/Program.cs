using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Util;

namespace TelteRexWD
{
    /// <summary>
    /// The watchdog: starts the service when it is not running, and again whenever it dies, until
    /// the service kills the watchdog on its way out.
    /// </summary>
    class Program
    {
        [DllImport("win.dll")]
        public static extern int AMIRunning(string _APName);

        [DllImport("win.dll")]
        public static extern int IsProcRunning(string _APName);

        private const int CheckInterval = 1000;

        static void Main(string[] args)
        {
            if (AMIRunning("TelteRexWD.exe") != 0)
                return;
            while (true)
            {
                if (IsProcRunning("PelbeVik.exe") == 0)
                {
                    try
                    {
                        Process.Start(Globals.TelteRexPath("PelbeVik.exe"), string.Empty).Dispose();
                    }
                    catch (Exception e)
                    {
                        Globals.CrashReport(e, "TelteRexWD");
                    }
                }
                Thread.Sleep(CheckInterval);
            }
        }
    }
}
