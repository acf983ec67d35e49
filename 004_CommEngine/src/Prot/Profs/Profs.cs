using System;
using System.Reflection;
using SolveTo;
using Util;

namespace Prot.Profs
{
    /// <summary>
    /// This client as the server knows it: set by the engine as the registration and the joins
    /// go.
    /// </summary>
    public class Client
    {
        private static int m_CurrClientID;
        private static int m_CurrSessionID;
        private static long m_CurrAccessPointID = BaseParams.InitCfg.UnknownAccessPointID;

        public static int CurrClientID
        {
            get { return m_CurrClientID; }
            set { m_CurrClientID = value; }
        }

        public static int CurrSessionID
        {
            get { return m_CurrSessionID; }
            set { m_CurrSessionID = value; }
        }

        public static long CurrAccessPointID
        {
            get { return m_CurrAccessPointID; }
            set { m_CurrAccessPointID = value; }
        }

        public static string AdapterMacAddr
        {
            get { return Comm.WiFiImpl.AdapterMac; }
        }

        public static Version SWVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// Major, minor, build and revision, a byte each.
        /// </summary>
        public static int SWVersionAsUInt
        {
            get
            {
                Version Ver = SWVersion;
                return ((Ver.Major & 0xFF) << 24) | ((Ver.Minor & 0xFF) << 16) | ((Ver.Build & 0xFF) << 8) | (Ver.Revision & 0xFF);
            }
        }
    }

    /// <summary>
    /// The user logged in to the server; an empty name is a guest.
    /// </summary>
    public class User
    {
        private static int m_CurrUserID;
        private static string m_CurrUserName = string.Empty;
        private static string m_CurrPswd = string.Empty;

        public static int CurrUserID
        {
            get { return m_CurrUserID; }
            set { m_CurrUserID = value; }
        }

        public static string CurrUserName
        {
            get { return m_CurrUserName; }
            set { m_CurrUserName = value; }
        }

        public static string CurrPswd
        {
            get { return m_CurrPswd; }
            set { m_CurrPswd = value; }
        }
    }

    public class Server
    {
        /// <summary>
        /// The address sent when the client has none.
        /// </summary>
        public static CT_IPAddr UnresolvedIPAddr
        {
            get { return new CT_IPAddr(new byte[] { 0, 0, 0, 0 }); }
        }
    }
}
