/*
 * A modal prompt for a web address. getURL builds a fresh dialog and shows the given message in
 * red above the address box. It returns the typed text on OK and null otherwise.
 */
namespace Vocab1
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Asks for the web address of a document to import. Use getURL.
	/// </summary>
	public class AskForImportURL : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label MessageLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox URLTextBox;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.ComponentModel.Container components = null;

		public AskForImportURL()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.MessageLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.URLTextBox = new System.Windows.Forms.TextBox();
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// MessageLabel
			// 
			this.MessageLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MessageLabel.ForeColor = System.Drawing.Color.Red;
			this.MessageLabel.Location = new System.Drawing.Point(16, 8);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Size = new System.Drawing.Size(368, 32);
			this.MessageLabel.TabIndex = 4;
			this.MessageLabel.Text = "";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(368, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Web address (URL) of the document to import:";
			// 
			// URLTextBox
			// 
			this.URLTextBox.Location = new System.Drawing.Point(16, 72);
			this.URLTextBox.Name = "URLTextBox";
			this.URLTextBox.Size = new System.Drawing.Size(368, 20);
			this.URLTextBox.TabIndex = 0;
			this.URLTextBox.Text = "";
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKBtn.Location = new System.Drawing.Point(208, 112);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(80, 23);
			this.OKBtn.TabIndex = 1;
			this.OKBtn.Text = "OK";
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CancelBtn.Location = new System.Drawing.Point(304, 112);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(80, 23);
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Cancel";
			// 
			// AskForImportURL
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(400, 152);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.URLTextBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.MessageLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AskForImportURL";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import from Web";
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Shows the dialog with message above the address box (empty for none). Returns the typed
		/// address on OK, or null when the user cancels.
		/// </summary>
		public static string getURL(IWin32Window owner, string message)
		{
			AskForImportURL f = new AskForImportURL();
			f.MessageLabel.Text = message;
			string url = null;
			// Only OK yields a string. Cancel, Escape or closing the window leave url null, while
			// OK with an empty box returns "" rather than null.
			if (f.ShowDialog(owner) == DialogResult.OK)
				url = f.URLTextBox.Text;
			// The text is copied out first. The dialog is then disposed, because a form shown with
			// ShowDialog is not disposed when it closes.
			f.Dispose();
			return url;
		}
	}
}
