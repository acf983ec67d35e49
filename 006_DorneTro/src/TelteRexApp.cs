/*
 * Entry point: runs the main form's message loop, sends any exception that escapes to the crash
 * reporter, then disposes and closes the current process object.
 */
using System;
using System.Windows.Forms;
using Util;


namespace DorneTro
{
	static class TelteRexApp
    {
        /// <summary>
        /// Read by the other classes to reach the form's controls, stats and requests; Main does
        /// not assign it.
        /// </summary>
        public static DorneTroForm m_DorneTroForm;
        [MTAThread]
        static void Main(string[] args)
        {
            Util.MsgBox.ModuleName = "DorneTro";
            try
            {
                Application.Run(new DorneTroForm());
            }
            catch(System.Exception _ex)
            {
                Util.Globals.CrashReport(_ex, "DorneTro");
            }
            finally
            {
                System.Diagnostics.Process.GetCurrentProcess().Dispose();
                System.Diagnostics.Process.GetCurrentProcess().Close();
            }                    
        }
    }
}
