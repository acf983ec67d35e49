/*
 * Loads key=value lines from a settings file in the install folder and serves them as properties
 * with built-in defaults. InitCfg reads the file lazily on first use. ReloadParams fills a new
 * instance and only then swaps it in, so readers see the old set or the new one, never a partial
 * one. A missing file leaves every property at its default.
 */
using System;
using System.Collections;
using System.IO;

namespace Util
{
    /// <summary>
    /// The settings file beside the programs (TelteRex.cfg, key=value lines): what differs from
    /// machine to machine.
    /// </summary>
    public class BaseParams
    {
        public const string SettingsFile = "TelteRex.cfg";

        private static BaseParams m_InitCfg;

        private Hashtable m_Values = new Hashtable();

        public static BaseParams InitCfg
        {
            get
            {
                if (m_InitCfg == null)
                {
                    ReloadParams();
                }
                return m_InitCfg;
            }
        }

        /// <summary>
        /// Reads the settings file again.
        /// </summary>
        public static void ReloadParams()
        {
            BaseParams Params = new BaseParams();
            string FilePath = Globals.TelteRexPath(SettingsFile);
            if (File.Exists(FilePath))
            {
                foreach (string Line in File.ReadAllLines(FilePath))
                {
                    int Pos = Line.IndexOf('=');
                    // Only the first '=' splits, so "a=b=c" gives key "a" and value "b=c". A line
                    // like "=x" has no key and is skipped. When a key repeats, the later line
                    // wins.
                    if (Pos > 0 && !Line.TrimStart().StartsWith("#"))
                    {
                        Params.m_Values[Line.Substring(0, Pos).Trim()] = Line.Substring(Pos + 1).Trim();
                    }
                }
            }
            m_InitCfg = Params;
        }

        private string Get(string _Key, string _Default)
        {
            string Val = m_Values[_Key] as string;
            // An empty value such as "Server=" counts as unset and yields the default.
            return (Val == null || Val.Length == 0) ? _Default : Val;
        }

        public string ServerAddress
        {
            get { return Get("Server", "http://127.0.0.1:8088/"); }
        }

        public string WebPage
        {
            // With no WebPage entry, this falls back to the server address.
            get { return Get("WebPage", ServerAddress); }
        }

        public string Platform
        {
            get { return Get("Platform", "PocketPC"); }
        }

        /// <summary>
        /// The device stand-in's file; a relative path is taken from the install folder.
        /// </summary>
        public string DeviceFile
        {
            get { return Globals.TelteRexPath(Get("DeviceFile", "device.txt")); }
        }

        public long UnknownAccessPointID
        {
            // A value that is not a number makes this getter throw.
            get { return long.Parse(Get("UnknownAccessPointID", "-1")); }
        }
    }

    public class PlatformDetecor
    {
        public static bool IsPocketPC()
        {
            // The match ignores case, so "pocketpc" counts.
            return string.Compare(BaseParams.InitCfg.Platform, "PocketPC", true) == 0;
        }
    }
}
