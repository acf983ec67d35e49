/*
 * Supplies the shared GUI logic with concrete Windows Forms dialogs, creating a new edit box or
 * about dialog on each call.
 */
namespace MeldeNia
{
    using TelteRexGuiLogic;

    internal class PPCDialogFactory : IDialogFactory
    {
        #region IDialogFactory Members

        public IEditBox GetNewEditBox()
        {
            return new EditBoxForm();
        }

        public IAboutDlg GetNewAboutDlg()
        {
            return new AboutDialog();
        }

        #endregion
    }
}
