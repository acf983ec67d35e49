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

		/// <summary>
		/// Mono raises CheckStateChanged only when CheckState is set, not Checked, which is how
		/// OptionsTab checks these; the form listens to CheckStateChanged.
		/// </summary>
		protected override void OnCheckedChanged(System.EventArgs e)
		{
			base.OnCheckedChanged(e);
			OnCheckStateChanged(e);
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
