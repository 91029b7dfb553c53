using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;
using AxSHDocVw;
using mshtml;

namespace Vocab1
{
	public partial class Form1 : Form
	{
		public static Form1 mainForm = null;


		/// <summary>
		/// The About dialog shows "Version " followed by this value.
		/// </summary>
		public static string thisVersion = "1.0";
		private static bool doExit = false;

		public static Topic CurrentTopic = null;
		public static Topic UserNotes = null;
		public static Topic BuiltInWordLists = null;

		public static long LicenseStatus = 0L;

		public static string eSellPubID = "PUB_ID_PLACEHOLDER";
		public static string eSellSKU = "SKU_PLACEHOLDER";
		public static string eSellActID = "ACTIVATION_ID_PLACEHOLDER";
		public static string eSellStoreID = "STORE_ID_PLACEHOLDER";
		public static string SerialNumber = "";

		/// <summary>
		/// These two flags are set by the import browser's event handlers and polled by
		/// importFromWeb, which clears both before each navigation.
		/// </summary>
		private static bool FoundWebImportDoc = false;
		private static bool ImportNavComplete = false;
		/// <summary>
		/// True only while mainpanel_DownloadComplete runs ImportFromString, so a nested download
		/// event does not start a second import.
		/// </summary>
		private static bool ImportingFromWeb = false;

		public static string LastIPodDrive = "";

		private static Random rand = new Random();



		#region Import from web page/file code


		private void menuImportWordlist_Click(object sender, EventArgs e)
		{
			if ( openFileDialog1.ShowDialog() != DialogResult.OK )
				return;

			if (IsImportableFile(openFileDialog1.FileName) == false)
			{
				MessageBox.Show(this, "File is not an dorroLin import file.");
				return;
			}



			string folderName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog1.FileName);

			// When GetFolderNameCount reports a match, "default" is suggested instead of the file
			// name.
			int count = UserNotes.GetFolderNameCount(openFileDialog1.FileName);
			if (count > 0)
				folderName = "default";

			// Asks again until a non-empty name is given. Cancel ends the whole import before
			// anything is loaded.
			do
			{
				ImportName f = new ImportName();
				f.ImportNameTextBox.Text = folderName;
				if ( f.ShowDialog() != DialogResult.OK )
					return;
				folderName = f.ImportNameTextBox.Text;
			} while (folderName == null || folderName == "");

			// An existing folder with that name is reused, so the new items merge into it.
			TreeNode folderNode = findFolderNodeByName(UserNotes.RootNode.Nodes, folderName);
			if ( folderNode == null )
				 folderNode = new TreeNode(folderName);


			int nSkippedBecausePreExisting = 0;
			int nTotalItems = UserNotes.LoadAllContentFromFile(openFileDialog1.FileName, folderName, out nSkippedBecausePreExisting);

			if (nSkippedBecausePreExisting == 0)
				MessageBox.Show("Imported " + nTotalItems + " new items.");
			else
				MessageBox.Show("Imported " + nTotalItems + " new items, " + nSkippedBecausePreExisting + " pre-existing items skipped.");

			// A new folder is attached only when at least one item was loaded, so importing
			// nothing never leaves an empty folder. The tree is saved and redrawn only in that
			// case.
			if(nTotalItems > 0)
			{
				if (folderNode.Parent == null)
					UserNotes.RootNode.Nodes.Add(folderNode);
				UserNotes.saveToDisk();
				PopulateTopicSubTree(UserNotes);
				UpdateCounts();
			}

		}


		private void mainpanel_NavigateComplete2(object sender, DWebBrowserEvents2_NavigateComplete2Event e)
		{
		}

		private void mainpanel_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
		{			
		}

		private bool ImportFromString(string s, bool prompt, string treename)
		{
			// Splitting "!@#$%^&*" on '%' gives the separators "!@#$" and "^&*". The text is cut
			// at either one into at most 999 documents, empty pieces are dropped, and each piece
			// is imported on its own.
			string del = "!@#$%^&*";
			string[] delarray = del.Split("%".ToCharArray(), 2);

			string[] files = s.Split(delarray, 999, System.StringSplitOptions.RemoveEmptyEntries);

			int cnt = files.Length;
			for (int i = 0; i < cnt; i++)
				subimportstring(files[i], prompt, treename);

			return false;
		}

		private bool subimportstring(string file, bool prompt, string treename)
		{

			ImportName f = new ImportName();
			string tmpFolderName = "";
			int i = 0;
			string folderName = "";
			System.IO.StringReader sr;

			//cut off junk before "ImportName, ..." line
			i = file.IndexOf("ImportName,", 0, Math.Min(100, file.Length));
			// The header is searched for only in the first 100 characters. It always contains a
			// comma, so sa[1] exists and becomes the suggested folder name. Reading the header
			// line keeps it out of the loaded content.
			if (i >= 0)
			{
				file = file.Substring(i);
				sr = new System.IO.StringReader(file);

				//the extracted name can be overridden by user
				string line = sr.ReadLine();
				string[] sa = line.Split(",".ToCharArray(), 2);
				tmpFolderName = sa[1];

			}
			else
			{
				// Without a header the whole text is loaded and the suggested name is empty.
				sr = new System.IO.StringReader(file);
			}

			// Without prompting, the header name is used as it is and no result message is shown.
			if (prompt)
			{
				do
				{
					f.ImportNameTextBox.Text = tmpFolderName;
					if (f.ShowDialog() != DialogResult.OK)
						return false;
					folderName = f.ImportNameTextBox.Text;
				} while (folderName == null || folderName == "");
			}
			else
			{
				folderName = tmpFolderName;
			}

		
			TreeNode folderNode = findFolderNodeByName(UserNotes.RootNode.Nodes, folderName);
			if ( folderNode == null )
				folderNode = new TreeNode(folderName);



			int nSkippedBecausePreExisting = 0;
			int nTotalItems = UserNotes.LoadAllContentFromStream(sr, folderName, out nSkippedBecausePreExisting);

			if (prompt)
			{
				if (nSkippedBecausePreExisting == 0)
					MessageBox.Show(this, "Imported " + nTotalItems + " new items.");
				else
					MessageBox.Show(this, "Imported " + nTotalItems + " new items, " + nSkippedBecausePreExisting + " pre-existing items skipped.");
			}


			// As in menuImportWordlist_Click, a new folder is attached, and the tree saved, only
			// when items were loaded.
			if (nTotalItems > 0)
			{
				if (folderNode.Parent == null)
					UserNotes.RootNode.Nodes.Add(folderNode);
				UserNotes.saveToDisk();
				PopulateTopicSubTree(UserNotes);
			}

			return true;
		}

		private void mainpanel_DownloadComplete(object sender, System.EventArgs e)
		{
			mshtml.HTMLDocumentClass doc = (mshtml.HTMLDocumentClass)axWebBrowserMainPanel.Document;

			//Don't call ImportFromString() if ImportFromWeb() is already doing so
			if (doc == null || ImportingFromWeb)
				return;

			// Only a page whose text starts with "#dorrolin" is imported. The main browser goes
			// back first so the import page does not stay on screen.
			if (doc.body != null && doc.body.innerText != null && doc.body.innerText.StartsWith("#dorrolin"))
			{
				string s = doc.body.innerText;
				this.axWebBrowserMainPanel.GoBack();

				System.IO.StringReader sr = new System.IO.StringReader(s);
				string topName = sr.ReadLine();
				topName = topName.Substring(12);

				ImportingFromWeb = true;
				ImportFromString(doc.body.innerText, true, topName);
				ImportingFromWeb = false;
			}
		}

		private bool importFromWeb(string URL, bool prompt, string treeName, int attempt)
		{
			FoundWebImportDoc = false;
			ImportNavComplete = false;
			object dummy = System.Reflection.Missing.Value;

			// Missing.Value leaves the optional Navigate arguments at their defaults.
			axWebBrowserForImport.Navigate(URL, ref dummy, ref dummy, ref dummy, ref dummy);


			// Pumps messages so the browser events can set the flags, checking every 100 ms for at
			// most 200 rounds, which is about 20 seconds. A timeout returns false.
			int iters = 0;
			while (!FoundWebImportDoc && !ImportNavComplete && iters < 200)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
				iters++;
			}

			if (FoundWebImportDoc)
			{
				HTMLDocumentClass doc = (mshtml.HTMLDocumentClass)axWebBrowserForImport.Document;
				if (doc.body != null && doc.body.innerText != null && Util.isDorroLinDoc(doc.body.innerText))
				{

					System.IO.StringReader sr = new System.IO.StringReader(doc.body.innerText);
					string topName = sr.ReadLine();
					topName = topName.Substring(12);


					FoundWebImportDoc = true;
					ImportNavComplete = true;


					// The first recognised load only navigates again as attempt 1. The content is
					// imported only on that second call, and its result is returned.
					if (attempt == 0)
					{
						return importFromWeb(URL, prompt, treeName, 1);
					}
					else if (attempt > 0)
					{
						ImportFromString(doc.body.innerText, prompt, topName);
						return true;
					}

				}
			}


			return false;
		}

		private void menuImportFromWeb_Click(object sender, System.EventArgs e)
		{
			string append = "";
			// Asks again, with a notice, until an import succeeds or the user cancels or enters
			// nothing.
			while( true )
			{
				string URL = AskForImportURL.getURL(this, append);
				if (URL == null || URL == "")
					return;
				if( importFromWeb(URL, true, "", 0) )
					return;
				append = "No importable document found at URL.  Please enter another URL and/or try again.";
			}
		}


		private void import_DownloadComplete(object sender, System.EventArgs e)
		{
			mshtml.HTMLDocumentClass doc = (mshtml.HTMLDocumentClass)axWebBrowserForImport.Document;
			// Once a navigation is marked complete, later download events for it are ignored.
			if(doc == null || ImportNavComplete == true)
				return;

			FoundWebImportDoc = true;
			ImportNavComplete = true;


		}

		private void import_NavError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
		{
			ImportNavComplete = true;
		}

		#endregion



		private static string GetDefaultBrowserPath()
		{
			string key = @"htmlfile\shell\open\command";

			Microsoft.Win32.RegistryKey regKey =
				Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(key, false);

			// For example, a default value of "\"C:\Browser\browser.exe\" %1" split on quotes
			// gives C:\Browser\browser.exe.
			string command = (string)regKey.GetValue(null, null);
			regKey.Close();
			return command.Split('"')[1];
		}

		/// <summary>
		/// Under Mono a page or address given to Process.Start alone opens nothing, and unquoted
		/// backslashes are dropped from arguments, so the default browser is started with the
		/// target quoted.
		/// </summary>
		private static void openInDefaultBrowser(string target)
		{
			System.Diagnostics.Process.Start(GetDefaultBrowserPath(), "\"" + target + "\"");
		}

		private void showHelp(string topicName)
		{
			// The topic anchor is appended to the page path, for example
			// HelpTopics.htm#CreateWords.
			string helpFile =  Util.PCProgramPath() + @"HelpFiles\" + "HelpTopics.htm";

			openInDefaultBrowser(helpFile + topicName);

		}

		private void HelpBtnForWordCreate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			showHelp("#CreateWords");
		}

		private void HelpBtnStudyOnIPod_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			showHelp("#StudyingOnYouriPod");
		}

		private void HelpBtnStudyOnPC_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			showHelp("#StudyOnPC");
		}

		private void HelpBtnCreateWordlists_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			showHelp("#CreateAndEditWordlists");
		}

		private void HelpBtnCreateNotes_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			showHelp("#CreatingAndEditingNotes");
		}

		private void ShowAllBtn_StudyOnPC_Click(object sender, EventArgs e)
		{

		}

		private void ShowAllBtn_StudyOnPC_Click_1(object sender, EventArgs e)
		{
			wordSearchTextBoxForWordStudy.Clear();
			WordSearchReturnedListListBoxForWordStudy.Items.Clear();
		
			WordSearcherLbl.Visible = true;
			contentsTitleLabel.Visible = false;
			wordSearchTextBoxForWordStudy.Visible = true;

			wordSearchTextBoxForWordStudy.Text = "";
		
			SetWordSearchList("", WordSearchReturnedListListBoxForWordStudy);
		}

		private void Form1_Load(object sender, EventArgs e)
		{

			// Lets pending window messages run between short pauses before the panel height is
			// capped at 549.
			Application.DoEvents();
			System.Threading.Thread.Sleep(100);
			Application.DoEvents();
			System.Threading.Thread.Sleep(100);
			Application.DoEvents();

			System.Threading.Thread.Sleep(100);
			Application.DoEvents();
			if (libraryPanel.Height > 549)
				libraryPanel.Height = 549;

		}


		private void ipodContentsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void label27_Click(object sender, EventArgs e)
		{

		}


		private void folderNameForWordlist_TextChanged(object sender, EventArgs e)
		{
	
		}



		private void WordListTree_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				if (WordListTree.SelectedNode != null && WordListTree.SelectedNode.Tag != null)
				{
					// Only a user-defined wordlist or note is deleted. Lookup errors for names
					// that are neither are swallowed.
					try
					{
						NoteInfo ni = Util.findNoteInfoByName(WordListTree.SelectedNode.Text);
						if (ni.isUserDefined)
							contextDeleteWordlistMenuItem_Click(sender, e);
					}
					catch
					{
					}

					try
					{
						WordListInfo wi = Util.findWordListObjectByWordListName(WordListTree.SelectedNode.Text);
						if (wi.isUserDefined)
							contextDeleteWordlistMenuItem_Click(sender, e);
					}
					catch
					{
					}

				}
			}
		}

		private void WordListTree_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{

		}

		private void WordListTree_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

		}

		private void wordTextBox_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void ContentForIpodListBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				this.removeItemFromFor_Click(sender, e);
		}


		private void WordsOnWordListBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				this.clearWordInNewWordListBtn_Click(sender, e);	
		}

		private void axWebBrowserForImport_DocComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			FoundWebImportDoc = true;
			ImportNavComplete = true;


		}

		private void axWebBrowserForImport_DownloadComplete(object sender, System.EventArgs e)
		{
			FoundWebImportDoc = true;
			ImportNavComplete = true;

		}

		private void axWebBrowserForImport_NavError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
		{

			// Clearing FoundWebImportDoc lets the wait loop in importFromWeb end without reading
			// the page.
			FoundWebImportDoc = false;
			ImportNavComplete = true;

		}

		private void noteEntryTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				saveNoteBtn.Focus();
			}
		}

		private void noteEntryTextBox_TextChanged(object sender, EventArgs e)
		{

		}

		private void studyNotesCreatorTitleTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				noteEntryTextBox.Focus();
			}

		}

		private void folderNameForNote_KeyUp(object sender, KeyEventArgs e)
		{
			
		}

		private void studyNotesPanel_Paint(object sender, PaintEventArgs e)
		{

		}

		private void studyNotesToDownloadMenuItem_Click(object sender, EventArgs e)
		{
			backToMainBtn_Click(sender, e);
			axWebBrowserMainPanel.Navigate("http://www.dorrolin.example/dorrolin/ImportStudyNotes.aspx");

		}

		private void button1_Click_2(object sender, EventArgs e)
		{
			CheckForSpecialEditionContent();

		}

		private void trial4Label_Click(object sender, EventArgs e)
		{

		}
	}
}
