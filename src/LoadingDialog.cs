/*
 * A status window with no title-bar buttons, so the user cannot dismiss it from there. It shows
 * only a fixed "Loading..." label centered on screen, and whoever shows it must close it once the
 * work is done.
 */
namespace Vocab1
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// A small "Loading..." window shown while the word files are unpacked.
	/// </summary>
	public class LoadingDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label LoadingLabel;
		private System.ComponentModel.Container components = null;

		public LoadingDialog()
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
			this.LoadingLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// LoadingLabel
			// 
			this.LoadingLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LoadingLabel.Location = new System.Drawing.Point(16, 16);
			this.LoadingLabel.Name = "LoadingLabel";
			this.LoadingLabel.Size = new System.Drawing.Size(208, 40);
			this.LoadingLabel.TabIndex = 0;
			this.LoadingLabel.Text = "Loading...";
			this.LoadingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LoadingDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 72);
			this.ControlBox = false;
			this.Controls.Add(this.LoadingLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "LoadingDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "dorroLin";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
