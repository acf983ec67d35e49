/*
 * Declares a delegate type for handlers that are given a selected index as an int.
 */
using System.Windows.Forms;
using TelteRexGuiLogic;

namespace PelnoDor
{
	public delegate void SelectedIdxChangedDlgt(int idx);
}
