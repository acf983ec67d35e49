// Stand-in for the device's hardware: the Wi-Fi adapter, the GPS receiver, the ActiveSync cradle,
// the SMS composer and the browser. It reads the device file (its path is the settings'
// DeviceFile) afresh each time it is asked; one line a thing:
//   adapter NAME MAC
//   ap SSID MAC RSSI open|locked [KEY] [internet|captive|none]
//   gps LAT LONG
//   cradle
// It keeps the radio's power and the joined AP. Joining a locked AP needs its KEY; a joined AP
// gives an address on this machine. What the SMS composer and the browser are handed is written
// to Sms.txt and Browser.txt in the data folder.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using Util;

namespace Device
{
    public class DeviceAP
    {
        public string Ssid;
        public string Mac;
        public int Rssi;
        public bool Locked;
        public string Key = string.Empty;
        /// <summary>
        /// What a joined client reaches: "internet", "captive" (a login page) or "none".
        /// </summary>
        public string Net = "internet";
    }

    public class DeviceState
    {
        public string AdapterName;
        public string AdapterMac;
        public ArrayList APs = new ArrayList();
        public bool HasGps;
        public double Lat;
        public double Long;
        public bool Cradle;

        public static DeviceState Read()
        {
            DeviceState State = new DeviceState();
            string FilePath = BaseParams.InitCfg.DeviceFile;
            if (!File.Exists(FilePath))
                return State;
            foreach (string Line in File.ReadAllLines(FilePath))
            {
                string[] W = Line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (W.Length == 0)
                    continue;
                switch (W[0])
                {
                    case "adapter":
                        if (W.Length >= 3)
                        {
                            State.AdapterName = W[1];
                            State.AdapterMac = W[2];
                        }
                        break;
                    case "ap":
                        if (W.Length >= 5)
                        {
                            DeviceAP AP = new DeviceAP();
                            AP.Ssid = W[1];
                            AP.Mac = W[2];
                            AP.Rssi = int.Parse(W[3], CultureInfo.InvariantCulture);
                            AP.Locked = W[4] == "locked";
                            int Next = 5;
                            if (AP.Locked && W.Length > Next && !IsNet(W[Next]))
                                AP.Key = W[Next++];
                            if (W.Length > Next)
                                AP.Net = W[Next];
                            State.APs.Add(AP);
                        }
                        break;
                    case "gps":
                        if (W.Length >= 3)
                        {
                            State.HasGps = true;
                            State.Lat = double.Parse(W[1], CultureInfo.InvariantCulture);
                            State.Long = double.Parse(W[2], CultureInfo.InvariantCulture);
                        }
                        break;
                    case "cradle":
                        State.Cradle = true;
                        break;
                }
            }
            return State;
        }

        private static bool IsNet(string _Word)
        {
            return _Word == "internet" || _Word == "captive" || _Word == "none";
        }

        public DeviceAP FindAP(string _Mac)
        {
            foreach (DeviceAP AP in APs)
            {
                if (string.Compare(AP.Mac, _Mac, true) == 0)
                    return AP;
            }
            return null;
        }
    }

    /// <summary>
    /// The Wi-Fi adapter's radio and the AP it has joined.
    /// </summary>
    public class WiFiRadio
    {
        private static bool m_Power = true;
        private static DeviceAP m_Joined;

        public static bool Power
        {
            get { return m_Power; }
            set
            {
                m_Power = value;
                if (!value)
                    m_Joined = null;
            }
        }

        /// <summary>
        /// The APs in range: none while the radio is off or the device has no adapter.
        /// </summary>
        public static ArrayList Scan()
        {
            DeviceState State = DeviceState.Read();
            if (!m_Power || State.AdapterMac == null)
                return new ArrayList();
            return State.APs;
        }

        public static bool Join(string _Mac, string _Key)
        {
            m_Joined = null;
            if (!m_Power)
                return false;
            DeviceAP AP = DeviceState.Read().FindAP(_Mac);
            if (AP == null || (AP.Locked && AP.Key != _Key))
                return false;
            m_Joined = AP;
            return true;
        }

        public static void Leave()
        {
            m_Joined = null;
        }

        /// <summary>
        /// The joined AP while it is still in range, else null.
        /// </summary>
        public static DeviceAP Joined
        {
            get
            {
                if (m_Joined != null && (!m_Power || DeviceState.Read().FindAP(m_Joined.Mac) == null))
                    m_Joined = null;
                return m_Joined;
            }
        }

        public static IPAddress Address
        {
            get { return Joined == null ? null : IPAddress.Loopback; }
        }
    }

    public class Gps
    {
        private static bool m_On;

        public static bool On
        {
            get { return m_On; }
            set { m_On = value; }
        }

        /// <summary>
        /// The receiver's fix, while it is on and the device has one.
        /// </summary>
        public static bool GetFix(out double _Lat, out double _Long)
        {
            DeviceState State = DeviceState.Read();
            _Lat = State.Lat;
            _Long = State.Long;
            return m_On && State.HasGps;
        }
    }

    public class Phone
    {
        public static void SendSms(string _Text)
        {
            File.AppendAllText(Globals.TelteRexDataPath("Sms.txt"), _Text + Environment.NewLine);
        }

        public static void OpenBrowser(string _Url)
        {
            File.AppendAllText(Globals.TelteRexDataPath("Browser.txt"), _Url + Environment.NewLine);
        }
    }
}
