/*
 * A multi-select word picker. Init must be called before the dialog is shown, to load a word list
 * and set the list box that receives the picks. OK copies the selected words into that box without
 * duplicates and closes with DialogResult.OK, while Cancel leaves the box untouched.
 */
namespace Vocab1
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Lists the words of a word list so the user can pick some. OK adds the picked words to the
	/// target list box, skipping words it already holds; Cancel adds nothing.
	/// </summary>
	public class WordSelectionDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label WordListNameLabel;
		private System.Windows.Forms.ListBox WordsListBox;
		private System.Windows.Forms.Button SelectAllBtn;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set by Init. If Init was never called it stays null, and OK then adds nothing but still
		/// closes the dialog.
		/// </summary>
		private System.Windows.Forms.ListBox target;

		public WordSelectionDialog()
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
			this.WordListNameLabel = new System.Windows.Forms.Label();
			this.WordsListBox = new System.Windows.Forms.ListBox();
			this.SelectAllBtn = new System.Windows.Forms.Button();
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// WordListNameLabel
			// 
			this.WordListNameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WordListNameLabel.Location = new System.Drawing.Point(16, 8);
			this.WordListNameLabel.Name = "WordListNameLabel";
			this.WordListNameLabel.Size = new System.Drawing.Size(256, 24);
			this.WordListNameLabel.TabIndex = 4;
			// 
			// WordsListBox
			// 
			this.WordsListBox.Location = new System.Drawing.Point(16, 40);
			this.WordsListBox.Name = "WordsListBox";
			this.WordsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.WordsListBox.Size = new System.Drawing.Size(256, 225);
			this.WordsListBox.TabIndex = 0;
			// 
			// SelectAllBtn
			// 
			this.SelectAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.SelectAllBtn.Location = new System.Drawing.Point(16, 280);
			this.SelectAllBtn.Name = "SelectAllBtn";
			this.SelectAllBtn.Size = new System.Drawing.Size(80, 23);
			this.SelectAllBtn.TabIndex = 1;
			this.SelectAllBtn.Text = "Select All";
			this.SelectAllBtn.Click += new System.EventHandler(this.SelectAllBtn_Click);
			// 
			// OKBtn
			// 
			this.OKBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKBtn.Location = new System.Drawing.Point(104, 280);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(80, 23);
			this.OKBtn.TabIndex = 2;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CancelBtn.Location = new System.Drawing.Point(192, 280);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(80, 23);
			this.CancelBtn.TabIndex = 3;
			this.CancelBtn.Text = "Cancel";
			// 
			// WordSelectionDialog
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(288, 320);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.SelectAllBtn);
			this.Controls.Add(this.WordsListBox);
			this.Controls.Add(this.WordListNameLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WordSelectionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Words";
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Fills the dialog from wordList (each word once) and remembers where OK adds the picks.
		/// </summary>
		public void Init(WordListInfo wordList, ListBox target)
		{
			this.target = target;
			WordListNameLabel.Text = wordList.GetName();
			WordsListBox.Items.Clear();
			foreach (string word in wordList.words)
			{
				// A word listed more than once appears once here. For example, the words a, b, a
				// fill the box with a and b.
				if (!WordsListBox.Items.Contains(word))
					WordsListBox.Items.Add(word);
			}
		}

		private void SelectAllBtn_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < WordsListBox.Items.Count; i++)
				WordsListBox.SetSelected(i, true);
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			if (target != null)
			{
				foreach (string word in WordsListBox.SelectedItems)
				{
					if (!target.Items.Contains(word))
						target.Items.Add(word);
				}
			}
			// OKBtn has no DialogResult of its own, so the result is set here once the copying has
			// finished.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}
	}
}
