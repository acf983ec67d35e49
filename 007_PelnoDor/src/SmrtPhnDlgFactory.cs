/*
 * Returns a new smartphone edit box or About form on every call, typed only as their IEditBox and
 * IAboutDlg interfaces.
 */
using TelteRexGuiLogic;

namespace PelnoDor
{
	/// <summary>
	/// Creates the smartphone dialogs.
	/// </summary>
    internal class SmrtPhnDlgFactory : IDialogFactory
	{
		#region IDialogFactory Members

		public IEditBox GetNewEditBox()
		{
			return new SmrtPhnEditBox();
		}

		public IAboutDlg GetNewAboutDlg()
		{
			return new SmrtPhnAbout();
		}

		#endregion
	}
}
