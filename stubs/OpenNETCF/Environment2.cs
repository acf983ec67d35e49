// Stand-in for OpenNETCF.Environment2: the device's special folders, as device paths. Under
// MONO_IOMAP=all a device path such as \Windows\Start Menu\Programs is found on this machine
// (case-insensitively, from the root folder).
namespace OpenNETCF
{
    public class Environment2
    {
        public enum SpecialFolder
        {
            Programs
        }

        public static string GetFolderPath(SpecialFolder _Folder)
        {
            return @"\Windows\Start Menu\Programs";
        }
    }
}
