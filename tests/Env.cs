using System;
using System.Diagnostics;
using System.IO;
using Util;

namespace Tests
{
    /// <summary>
    /// The test run's own install folder (tests/bin): a clean data folder, and programs of it run
    /// under Mono as other processes.
    /// </summary>
    public static class Env
    {
        public static void CleanData()
        {
            // The help pages the build put there stay.
            string Data = Globals.TelteRexPath("Data");
            if (!Directory.Exists(Data))
                return;
            foreach (string Dir in Directory.GetDirectories(Data))
            {
                if (Path.GetFileName(Dir) != "help")
                    Directory.Delete(Dir, true);
            }
            foreach (string File1 in Directory.GetFiles(Data))
                File.Delete(File1);
        }

        public static Process Start(string _Program, string _Args)
        {
            ProcessStartInfo Info = new ProcessStartInfo("mono", "\"" + Globals.TelteRexPath(_Program) + "\" " + _Args);
            Info.UseShellExecute = false;
            Info.RedirectStandardOutput = true;
            Info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(Info);
        }

        /// <summary>
        /// Runs a program to its end and gives its exit code.
        /// </summary>
        public static int Run(string _Program, string _Args)
        {
            Process Proc = Start(_Program, _Args);
            Proc.WaitForExit(30000);
            return Proc.ExitCode;
        }

        public static bool WaitFor(Func<bool> _Condition, int _Millisecs)
        {
            DateTime End = DateTime.Now.AddMilliseconds(_Millisecs);
            while (!_Condition())
            {
                if (DateTime.Now > End)
                    return false;
                System.Threading.Thread.Sleep(50);
            }
            return true;
        }
    }
}
