namespace Vocab1
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Runs the store purchase with a coupon code through InputSerialNumber.Purchase.
	/// </summary>
	public class couponCode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox CouponCodeTextBox;
		private System.Windows.Forms.Button PurchaseBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.ComponentModel.Container components = null;

		public couponCode()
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
			this.label1 = new System.Windows.Forms.Label();
			this.CouponCodeTextBox = new System.Windows.Forms.TextBox();
			this.PurchaseBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 24);
			this.label1.TabIndex = 3;
			this.label1.Text = "Enter your coupon code and click \"Purchase\":";
			// 
			// CouponCodeTextBox
			// 
			this.CouponCodeTextBox.Location = new System.Drawing.Point(16, 48);
			this.CouponCodeTextBox.Name = "CouponCodeTextBox";
			this.CouponCodeTextBox.Size = new System.Drawing.Size(288, 20);
			this.CouponCodeTextBox.TabIndex = 0;
			this.CouponCodeTextBox.Text = "";
			// 
			// PurchaseBtn
			// 
			this.PurchaseBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.PurchaseBtn.Location = new System.Drawing.Point(128, 88);
			this.PurchaseBtn.Name = "PurchaseBtn";
			this.PurchaseBtn.Size = new System.Drawing.Size(80, 23);
			this.PurchaseBtn.TabIndex = 1;
			this.PurchaseBtn.Text = "Purchase";
			this.PurchaseBtn.Click += new System.EventHandler(this.PurchaseBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CancelBtn.Location = new System.Drawing.Point(224, 88);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(80, 23);
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Cancel";
			// 
			// couponCode
			// 
			this.AcceptButton = this.PurchaseBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(320, 128);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.PurchaseBtn);
			this.Controls.Add(this.CouponCodeTextBox);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "couponCode";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Coupon Code";
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// An empty code is refused. A failed purchase or activation leaves the dialog open; on
		/// success the serial is saved, the license updated and the dialog closes with OK.
		/// </summary>
		private void PurchaseBtn_Click(object sender, System.EventArgs e)
		{
			// The code is trimmed, so whitespace alone counts as empty.
			string code = CouponCodeTextBox.Text.Trim();
			if (code == "")
			{
				System.Windows.Forms.MessageBox.Show("Please enter a coupon code.");
				return;
			}

			// On failure the dialog stays open so another code can be tried.
			if (!InputSerialNumber.Purchase(code))
				return;

			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
			// The confirmation appears only after the dialog has been closed with OK.
			System.Windows.Forms.MessageBox.Show("dorroLin Activation Successfull.");
		}
	}
}
