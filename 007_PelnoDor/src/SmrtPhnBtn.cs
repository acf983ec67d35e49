/*
 * Lets a LinkLabel serve as a button through IBtnCtl. Each interface member forwards to the
 * LinkLabel's own property or event of the same name, so handlers added through the interface
 * attach to the control's Click and KeyDown.
 */
using System;
using System.Windows.Forms;
using TelteRexGuiLogic;

namespace PelnoDor
{
	/// <summary>
	/// Summary description for SmrtPhnBtn.
	/// </summary>
	public class SmrtPhnBtn : LinkLabel , IBtnCtl
	{
		public SmrtPhnBtn()
		{
		}
		#region IBtnCtl Members

		bool IBtnCtl.Visible
		{
			get
			{
				return Visible;
			}
			set
			{
				Visible = value;
			}
		}

		bool IBtnCtl.Enabled
		{
			get
			{
				return Enabled;
			}
			set
			{
				Enabled = value;
			}
		}

		bool IBtnCtl.Capture
		{
			get
			{
				return Capture;
			}
			set
			{
				Capture = value;
			}
		}

		event EventHandler IBtnCtl.Click
		{
			add
			{
				Click += value;
			}
			remove
			{
				Click -= value;
			}
		}

		event KeyEventHandler IBtnCtl.KeyDown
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
