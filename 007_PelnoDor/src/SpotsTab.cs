/*
 * A user control filled entirely by one details-view ListView with four fixed-width, clickable
 * column headers (an untitled 20-pixel one, then Name, Signal and Status); APListView hands the
 * list to its owner to fill.
 */
using System.Windows.Forms;

namespace PelnoDor
{
	/// <summary>
	/// The Spots tab: the list of spots, an icon, name, signal and status column each; a click on
	/// a column's header sorts by it.
	/// </summary>
	public class SpotsTab : System.Windows.Forms.UserControl
	{
		private ListView m_APListView;
		private ColumnHeader m_IconHeader;
		private ColumnHeader m_NameHeader;
		private ColumnHeader m_SignalHeader;
		private ColumnHeader m_TypeHeader;

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.m_APListView = new System.Windows.Forms.ListView();
			this.m_IconHeader = new System.Windows.Forms.ColumnHeader();
			this.m_NameHeader = new System.Windows.Forms.ColumnHeader();
			this.m_SignalHeader = new System.Windows.Forms.ColumnHeader();
			this.m_TypeHeader = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// m_APListView
			// 
			this.m_APListView.Columns.Add(this.m_IconHeader);
			this.m_APListView.Columns.Add(this.m_NameHeader);
			this.m_APListView.Columns.Add(this.m_SignalHeader);
			this.m_APListView.Columns.Add(this.m_TypeHeader);
			this.m_APListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_APListView.FullRowSelect = true;
			this.m_APListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			this.m_APListView.Name = "m_APListView";
			this.m_APListView.View = System.Windows.Forms.View.Details;
			// 
			// the headers
			// 
			this.m_IconHeader.Text = "";
			this.m_IconHeader.Width = 20;
			this.m_NameHeader.Text = "Name";
			this.m_NameHeader.Width = 70;
			this.m_SignalHeader.Text = "Signal";
			this.m_SignalHeader.Width = 40;
			this.m_TypeHeader.Text = "Status";
			this.m_TypeHeader.Width = 45;
			// 
			// SpotsTab
			// 
			this.Controls.Add(this.m_APListView);
			this.Name = "SpotsTab";
			this.Size = new System.Drawing.Size(176, 180);
			this.ResumeLayout(false);
		}
		#endregion

		public SpotsTab()
		{
			InitializeComponent();
		}

		public ListView APListView
		{
			get { return m_APListView; }
		}
	}
}
