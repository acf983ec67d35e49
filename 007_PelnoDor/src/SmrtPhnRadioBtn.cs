using System.Windows.Forms;
using TelteRexGuiLogic;

namespace PelnoDor
{
	/// <summary>
	/// Summary description for SmrtPhnRadioBtn.
	/// </summary>
	public class SmrtPhnRadioBtn : CheckBox, ICheckAble
	{
		public SmrtPhnRadioBtn()
		{
		}
		#region ICheckAble Members


		/// <summary>
		/// A plain CheckBox with no grouping of its own; a container makes the selection exclusive,
		/// as OptionsTab does.
		/// </summary>
		bool ICheckAble.Checked
		{
			get
			{
				return Checked;
			}
			set
			{
				Checked = value;
			}
		}

		event KeyEventHandler ICheckAble.KeyDown
		{
			add
			{
				KeyDown += value;
			}
			remove 
			{
				KeyDown -= value;
			}
		}

		
		#endregion
	}
}
