using System;
using System.Drawing;

namespace OneTouch
{
    public class ShellIcon
    {
        /// <summary>
        /// The icon the shell shows for the file, at 32x32; null when the file has none.
        /// </summary>
        public static Icon GetAdjustedIcon(string _FileName)
        {
            try
            {
                Icon Ic = Icon.ExtractAssociatedIcon(_FileName);
                return Ic == null ? null : new Icon(Ic, 32, 32);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
