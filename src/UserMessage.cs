namespace Vocab1
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// A small message window that closes itself after a given time without blocking the caller.
	/// One window is shared: a new message replaces the text of the one still showing.
	/// </summary>
	public class UserMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label MessageLabel;
		private System.Windows.Forms.Timer CloseTimer;
		private System.ComponentModel.IContainer components = null;

		private static UserMessage current = null;

		public UserMessage()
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

		// The message should not take the focus away from the window the user is typing in.
		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MessageLabel = new System.Windows.Forms.Label();
			this.CloseTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// MessageLabel
			// 
			this.MessageLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MessageLabel.Location = new System.Drawing.Point(16, 16);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Size = new System.Drawing.Size(288, 64);
			this.MessageLabel.TabIndex = 0;
			this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CloseTimer
			// 
			this.CloseTimer.Tick += new System.EventHandler(this.CloseTimer_Tick);
			// 
			// UserMessage
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(320, 96);
			this.Controls.Add(this.MessageLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "UserMessage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "dorroLin";
			this.TopMost = true;
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Shows text in the shared message window, replacing any message still showing, and
		/// closes the window ms milliseconds later. Returns at once.
		/// </summary>
		public static void ShowThenClose(string text, int ms)
		{
			if (current == null || current.IsDisposed)
				current = new UserMessage();

			current.CloseTimer.Stop();
			current.MessageLabel.Text = text;
			if (!current.Visible)
				current.Show();
			// Callers may block the thread right after this call, so paint the text now.
			current.Refresh();

			current.CloseTimer.Interval = Math.Max(1, ms);
			current.CloseTimer.Start();
		}

		private void CloseTimer_Tick(object sender, System.EventArgs e)
		{
			CloseTimer.Stop();
			Close();
		}
	}
}
