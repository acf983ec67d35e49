namespace MeldeNia
{
	partial class EditBoxForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1  = new System.Windows.Forms.MainMenu();
			this.PassLabel  = new System.Windows.Forms.Label();
			this.EditTextBox  = new System.Windows.Forms.TextBox();
			this.OKButton  = new System.Windows.Forms.Button();
			this.ButtonCancel  = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// PassLabel
			// 
			this.PassLabel.Location = new System.Drawing.Point(5, 5);
			this.PassLabel.Name = "PassLabel";
			this.PassLabel.Size = new System.Drawing.Size(203, 20);
			this.PassLabel.Text = "Please enter your password:";
			// 
			// EditTextBox
			// 
			this.EditTextBox.Location = new System.Drawing.Point(5, 28);
			this.EditTextBox.MaxLength = 64;
			this.EditTextBox.Name = "EditTextBox";
			this.EditTextBox.Size = new System.Drawing.Size(232, 21);
			this.EditTextBox.TabIndex = 1;
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(85, 55);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(72, 20);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "Connect";
			this.OKButton.Click += new System.EventHandler(this.OnCancel);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.DialogResult = 
				System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(165, 55);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(72, 20);
			this.ButtonCancel.TabIndex = 5;
			this.ButtonCancel.Text = "Cancel";
			// 
			// EditBoxForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 80);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.EditTextBox);
			this.Controls.Add(this.PassLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(0, 100);
			this.MinimizeBox = false;
			this.Name = "EditBoxForm";
			this.Text = "TelteRex";
			this.Paint += 
				new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.Closing += new System.ComponentModel.CancelEventHandler(
				this.OnFormClosing);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label PassLabel;
		private System.Windows.Forms.TextBox EditTextBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button ButtonCancel;
	}
}
