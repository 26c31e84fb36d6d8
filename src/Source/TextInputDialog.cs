/*
 * Single-line text prompt where Enter returns OK and Escape returns Cancel, after which callers
 * read InputBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvneBex
{
	public class TextInputDialog: Form
	{
		public TextBox InputBox;
		private Button btnOK;
		private Button btnCancel;

		public TextInputDialog()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.InputBox = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// InputBox
			// 
			this.InputBox.Location = new System.Drawing.Point(12, 12);
			this.InputBox.Name = "InputBox";
			this.InputBox.Size = new System.Drawing.Size(260, 20);
			this.InputBox.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(116, 44);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(197, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// TextInputDialog
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 79);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.InputBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextInputDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change caption";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
