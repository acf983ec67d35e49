/*
 * Helper process for tests, chosen by its first argument: it signals or waits on a named event,
 * stores a number or a string under Software\PelbeVik for the current user, or writes an engine
 * log line. Exit code 2 means an unknown command.
 */
using System;
using Microsoft.Win32;
using Util;

namespace Peer
{
    /// <summary>
    /// Peer.exe set EVENT | wait EVENT MILLISECS | reg NAME int|str VALUE | log TEXT
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            switch (args[0])
            {
                case "set":
                    new EventWaitHandle(false, EventResetMode.AutoReset, args[1]).Set();
                    return 0;
                case "wait":
                    Console.WriteLine("waiting");
                    // "waiting" tells a caller the wait has begun; exit code 0 means signalled in
                    // time, and 1 means timed out.
                    return new EventWaitHandle(false, EventResetMode.AutoReset, args[1]).WaitOne(int.Parse(args[2]), false) ? 0 : 1;
                case "reg":
                    RegistryKey Key = Registry.CurrentUser.CreateSubKey(@"Software\PelbeVik");
                    Key.SetValue(args[1], args[2] == "int" ? (object)int.Parse(args[3]) : args[3]);
                    return 0;
                case "log":
                    Log.EngineLog(args[1]);
                    return 0;
            }
            return 2;
        }
    }
}
