namespace Vocab1
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Text;

	/// <summary>
	/// The user agreement. Agreeing records "user agreed = yes" as the first line of the legal
	/// file, which is what the trial button checks; declining leaves the file unchanged.
	/// </summary>
	public class legal : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox AgreementTextBox;
		private System.Windows.Forms.Button AgreeBtn;
		private System.Windows.Forms.Button DisagreeBtn;
		private System.ComponentModel.Container components = null;

		public legal()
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
			this.AgreementTextBox = new System.Windows.Forms.TextBox();
			this.AgreeBtn = new System.Windows.Forms.Button();
			this.DisagreeBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// AgreementTextBox
			// 
			this.AgreementTextBox.Location = new System.Drawing.Point(16, 16);
			this.AgreementTextBox.Multiline = true;
			this.AgreementTextBox.Name = "AgreementTextBox";
			this.AgreementTextBox.ReadOnly = true;
			this.AgreementTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.AgreementTextBox.Size = new System.Drawing.Size(408, 208);
			this.AgreementTextBox.TabIndex = 2;
			this.AgreementTextBox.Text = "dorroLin User Agreement\r\n\r\n" +
				"This software is licensed to you, not sold. You may install and use it on your own " +
				"computer and copy the material it creates to your own iPod for your personal study.\r\n\r\n" +
				"You may not copy, resell or redistribute the software or its word files, except as " +
				"this agreement allows.\r\n\r\n" +
				"The software is provided \"as is\", without warranty of any kind. In no event shall the " +
				"authors be liable for any damages arising from its use.\r\n\r\n" +
				"Click \"I Agree\" to accept these terms, or \"I Do Not Agree\" to decline.";
			// 
			// AgreeBtn
			// 
			this.AgreeBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AgreeBtn.Location = new System.Drawing.Point(200, 240);
			this.AgreeBtn.Name = "AgreeBtn";
			this.AgreeBtn.Size = new System.Drawing.Size(104, 23);
			this.AgreeBtn.TabIndex = 0;
			this.AgreeBtn.Text = "I Agree";
			this.AgreeBtn.Click += new System.EventHandler(this.AgreeBtn_Click);
			// 
			// DisagreeBtn
			// 
			this.DisagreeBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.DisagreeBtn.Location = new System.Drawing.Point(320, 240);
			this.DisagreeBtn.Name = "DisagreeBtn";
			this.DisagreeBtn.Size = new System.Drawing.Size(104, 23);
			this.DisagreeBtn.TabIndex = 1;
			this.DisagreeBtn.Text = "I Do Not Agree";
			this.DisagreeBtn.Click += new System.EventHandler(this.DisagreeBtn_Click);
			// 
			// legal
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.DisagreeBtn;
			this.ClientSize = new System.Drawing.Size(440, 280);
			this.Controls.Add(this.DisagreeBtn);
			this.Controls.Add(this.AgreeBtn);
			this.Controls.Add(this.AgreementTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "legal";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "dorroLin User Agreement";
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Rewrites the legal file as the single line "user agreed = yes" in UTF-16 and closes with
		/// OK. If the file cannot be written the user is told and the dialog stays open.
		/// </summary>
		private void AgreeBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				StreamWriter sw = new StreamWriter(Util.PCLegalPath(), false, Encoding.Unicode);
				sw.WriteLine("user agreed = yes");
				sw.Close();
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Could not save your agreement.\n" + ex.Message);
				return;
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void DisagreeBtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
	}
}
