/*
 * Meets IInputPnl and IEnabledAble with fixed answers: Bounds is always an empty rectangle, and
 * Enabled always reads true and discards any assigned value.
 */
using System.Drawing;
using System.Windows.Forms;
using TelteRexGuiLogic;

namespace PelnoDor
{
	/// <summary>
	/// Summary description for SmrtPhnInputPnl.
	/// </summary>
	public class SmrtPhnInputPnl : IInputPnl, IEnabledAble
	{
		#region IInputPnl Members

		public Rectangle Bounds
		{
			get {return new Rectangle(); }
		}
		#endregion
		#region IEnabledAble Members

		public bool Enabled
		{
			get	{ return true; }
		
			set{}
		}
		#endregion

	}
}
