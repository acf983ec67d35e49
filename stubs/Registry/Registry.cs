// Stand-in for the device's registry, which all processes share live. Mono's registry caches a
// key in each process and does not see what another process writes while the key is open, so
// this one keeps each key as a folder of the data folder's Registry folder and each value as a
// file in it ("i:" then an int, or "s:" then a string), read afresh on every GetValue. It is
// linked as source into each project that uses the registry; the compiler prefers it to
// mscorlib's.
using System;
using System.IO;
using System.Text;

namespace Microsoft.Win32
{
    internal class Registry
    {
        public static readonly RegistryKey CurrentUser = new RegistryKey("HKEY_CURRENT_USER");
    }

    internal class RegistryKey
    {
        private string m_Path;

        public RegistryKey(string _Path)
        {
            m_Path = _Path;
        }

        private string Folder
        {
            get { return Util.Globals.TelteRexDataPath(Path.Combine("Registry", m_Path.Replace('\\', Path.DirectorySeparatorChar))); }
        }

        public RegistryKey CreateSubKey(string _SubKey)
        {
            RegistryKey Key = new RegistryKey(m_Path + "\\" + _SubKey);
            Directory.CreateDirectory(Key.Folder);
            return Key;
        }

        public object GetValue(string _Name, object _Default)
        {
            string FilePath = Path.Combine(Folder, _Name);
            string Text;
            try
            {
                Text = File.ReadAllText(FilePath, Encoding.UTF8);
            }
            catch (IOException)
            {
                return _Default;
            }
            if (Text.StartsWith("i:"))
                return int.Parse(Text.Substring(2));
            if (Text.StartsWith("s:"))
                return Text.Substring(2);
            return _Default;
        }

        public object GetValue(string _Name)
        {
            return GetValue(_Name, null);
        }

        public void SetValue(string _Name, object _Value)
        {
            SetValue(_Name, _Value, _Value is int ? RegistryValueKind.DWord : RegistryValueKind.String);
        }

        /// <summary>
        /// Written to a new file that then replaces the old one, so a reader never sees half a value.
        /// </summary>
        public void SetValue(string _Name, object _Value, RegistryValueKind _Kind)
        {
            Directory.CreateDirectory(Folder);
            string FilePath = Path.Combine(Folder, _Name);
            string Temp = FilePath + "." + Guid.NewGuid().ToString("N") + ".tmp";
            string Text = (_Kind == RegistryValueKind.DWord ? "i:" + Convert.ToInt32(_Value) : "s:" + _Value);
            File.WriteAllText(Temp, Text, Encoding.UTF8);
            try
            {
                File.Replace(Temp, FilePath, null);
            }
            catch (FileNotFoundException)
            {
                File.Move(Temp, FilePath);
            }
        }

        public void Close()
        {
        }
    }
}
