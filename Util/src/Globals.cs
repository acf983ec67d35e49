using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Util
{
    /// <summary>
    /// Paths of the install folder and its data folder, and the helpers every part shares.
    /// </summary>
    public class Globals
    {
        private const string DataFolder = "Data";
        private const string CrashFile = "Crash.txt";
        private const string InvalidFileChars = "\\/:*?\"<>|";

        #region Paths
        public static string TelteRexPath(string _Name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _Name);
        }

        /// <summary>
        /// A file in the data folder; the folder is made on first use.
        /// </summary>
        public static string TelteRexDataPath(string _Name)
        {
            string DataPath = TelteRexPath(DataFolder);
            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }
            return Path.Combine(DataPath, _Name);
        }
        #endregion

        #region Process
        public static void CrashReport(Exception _Exception, string _Module)
        {
            try
            {
                File.AppendAllText(TelteRexDataPath(CrashFile),
                    string.Format("{0} {1}: {2}{3}", DateTime.Now, _Module, _Exception, Environment.NewLine));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ends this process at once, whatever threads still run in it.
        /// </summary>
        public static void KillCurrProcess(string _ThreadName, bool _Wait)
        {
            Environment.Exit(0);
        }
        #endregion

        #region Strings
        /// <summary>
        /// Drops the characters that a file name on the device may not hold.
        /// </summary>
        public static string RemoveInvalidFileChars(string _Name)
        {
            StringBuilder Res = new StringBuilder(_Name.Length);
            foreach (char c in _Name)
            {
                if (c >= ' ' && InvalidFileChars.IndexOf(c) < 0)
                {
                    Res.Append(c);
                }
            }
            return Res.ToString();
        }

        /// <summary>
        /// The server takes its strings as UTF-8 bytes.
        /// </summary>
        public static byte[] Cnvrt2SrvrEncoding(string _Str)
        {
            return Encoding.UTF8.GetBytes(_Str == null ? string.Empty : _Str);
        }

        public static bool IsEqual(byte[] _A, byte[] _B)
        {
            if (_A == null || _B == null)
                return _A == _B;
            if (_A.Length != _B.Length)
                return false;
            for (int i = 0; i < _A.Length; i++)
            {
                if (_A[i] != _B[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A secret as the registry keeps it: sealed for this user (DPAPI), in base 64.
        /// </summary>
        public static string ProtectSecret(string _Secret)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(_Secret), null, DataProtectionScope.CurrentUser));
        }

        public static string UnprotectSecret(string _Sealed)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(_Sealed), null, DataProtectionScope.CurrentUser));
        }
        #endregion

        #region Device
        public static void OpenTelteRexWebPage()
        {
            Device.Phone.OpenBrowser(BaseParams.InitCfg.WebPage);
        }

        public static void SendInviteSms()
        {
            Device.Phone.SendSms("Join me on TelteRex, the Wi-Fi connection manager: " + BaseParams.InitCfg.WebPage);
        }
        #endregion
    }
}
