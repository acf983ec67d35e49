using System;
using System.Drawing;

namespace OneTouch
{
    public class ShellIcon
    {
        /// <summary>
        /// The icon the shell shows for the file, at 32x32; what is no file, such as a web
        /// address, gets the shell's generic icon.
        /// </summary>
        public static Icon GetAdjustedIcon(string _FileName)
        {
            Icon Ic = null;
            try
            {
                Ic = Icon.ExtractAssociatedIcon(_FileName);
            }
            catch (Exception)
            {
            }
            return new Icon(Ic == null ? SystemIcons.WinLogo : Ic, 32, 32);
        }
    }
}
