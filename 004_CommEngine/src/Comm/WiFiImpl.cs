using System;
using System.Collections;
using System.Net;
using Device;

namespace Comm
{
    /// <summary>
    /// The Wi-Fi layer: the adapter, its radio, scans and joins, over the device.
    /// </summary>
    public class WiFiImpl
    {
        public const string NoMacAddr = "00-00-00-00-00-00";

        public static bool HasAdapter
        {
            get { return DeviceState.Read().AdapterMac != null; }
        }

        public static string AdapterName
        {
            get { string Name = DeviceState.Read().AdapterName; return Name == null ? string.Empty : Name; }
        }

        public static string AdapterMac
        {
            get { string Mac = DeviceState.Read().AdapterMac; return Mac == null ? NoMacAddr : Mac; }
        }

        /// <summary>
        /// Whether the device sits in its ActiveSync cradle.
        /// </summary>
        public static bool InCradle
        {
            get { return DeviceState.Read().Cradle; }
        }

        public static bool RadioOn
        {
            get { return WiFiRadio.Power; }
            set { WiFiRadio.Power = value; }
        }

        /// <summary>
        /// The access points in range now.
        /// </summary>
        public static AccessPoint[] Scan()
        {
            ArrayList Found = WiFiRadio.Scan();
            AccessPoint[] Res = new AccessPoint[Found.Count];
            for (int i = 0; i < Found.Count; i++)
            {
                DeviceAP DevAP = (DeviceAP)Found[i];
                Res[i] = new AccessPoint();
                Res[i].Name = DevAP.Ssid;
                Res[i].MacAddrStr = DevAP.Mac;
                Res[i].Rssi = DevAP.Rssi;
                Res[i].Locked = DevAP.Locked;
            }
            return Res;
        }

        public static bool Connect(string _MacAddrStr, string _Key)
        {
            return WiFiRadio.Join(_MacAddrStr, _Key);
        }

        public static void Disconnect()
        {
            WiFiRadio.Leave();
        }

        public static bool IsAssociated
        {
            get { return WiFiRadio.Joined != null; }
        }

        /// <summary>
        /// What the joined AP leads to: "internet", "captive" or "none".
        /// </summary>
        public static string TestInternet()
        {
            DeviceAP Joined = WiFiRadio.Joined;
            return Joined == null ? "none" : Joined.Net;
        }

        public static IPAddress GetIPAddress()
        {
            return WiFiRadio.Address;
        }

        /// <summary>
        /// The joined AP's MAC, dash-separated; zeros when none is joined.
        /// </summary>
        public static string GetAssociatedMacAddrOldFrmt()
        {
            DeviceAP Joined = WiFiRadio.Joined;
            return Joined == null ? NoMacAddr : Joined.Mac;
        }

        public static string GetAssociatedSSID()
        {
            DeviceAP Joined = WiFiRadio.Joined;
            return Joined == null ? string.Empty : Joined.Ssid;
        }
    }
}
