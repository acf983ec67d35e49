/*
 * Picks a startup form by a platform check, runs it, passes any exception to a crash report, then
 * tears down the process.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace TelteRex
{
	internal static class TelteRexApp
	{
		[MTAThread]
		private static void Main(string[] args)
		{
			try{
				Util.MsgBox.ModuleName = "TelteRex";
				if (Util.PlatformDetecor.IsPocketPC())
					Application.Run(new MeldeNia.TelteRexPPCForm());
				else
					Application.Run(new PelnoDor.TelteRexSmrtPhnFrm());
			}
			catch(Exception exc) {
				Util.Globals.CrashReport(exc,"TelteRex");
			}
			finally {
				// Runs even after a crash report, so shutdown follows either path.
				Process.GetCurrentProcess().Dispose();
				Process.GetCurrentProcess().Close();
				Util.Globals.KillCurrProcess("TelteRex Main", false);
			}
		}
	}
}
