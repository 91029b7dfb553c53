/*
 * Runs the main window of a vocabulary study program: it chooses which work panel is showing,
 * keeps two embedded browser panels on either local or online pages, and builds the set of word
 * lists and notes that are written to a connected portable player. Navigation handlers show one
 * panel, hide the rest and then call updateWebPages, which checks connectivity through a hidden
 * browser and falls back to displayLocal when offline. Library items are added to a pending list
 * by walking the tree, and counts of files and free space are kept beside it. The add, update and
 * remove handlers all end in replaceContentOnIPod, which rewrites the player's data folder, builds
 * a master page and then refreshes the on-device list through showContentOnIpod.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security.Policy;
using System.Drawing;
using System.IO;
using System.Threading;
using AxSHDocVw;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using systemWin = System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Zip;

namespace Vocab1
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The browser controls are COM components, so the UI thread must run in a single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			systemWin.Application.EnableVisualStyles();
			systemWin.Application.DoEvents();
			Form1 mainForm = new Form1();
			// LicenseStatus is read only after the form has been built, and a negative value skips
			// the message loop, so the program ends without showing the window.
			if (LicenseStatus >= 0)
			{
				systemWin.Application.Run(mainForm);
			}
			else
			{
				systemWin.Application.Exit();
			}
		}

		/// <summary>
		/// Rate-limits connectivity checks. The first check always runs. After exactly one check,
		/// another is allowed once more than one whole minute has passed, so 2 min 30 s gives
		/// Minutes 2 and returns true. After that, more than fifteen whole minutes are needed.
		/// Minutes is only the 0-59 part of the interval, so the Days and Hours tests cover longer
		/// gaps.
		/// </summary>
		public bool TimeToCheckInternet()
		{
			if (ConnectionCheckCount == 0)
				return true;
			TimeSpan sinceLastCheck = DateTime.Now - TimeOfLastConnectionCheck;
			if (sinceLastCheck.Days > 0)
				return true;
			// Without this, an interval of 1 h 05 m would show Minutes as 5 and be rejected.
			if (sinceLastCheck.Hours > 0)
				return true;
			if (ConnectionCheckCount == 1 && sinceLastCheck.Minutes > 1)
				return true;
			if (sinceLastCheck.Minutes > 15)
				return true;
			return false;
		}

		public bool isConnectedToInternet(bool force)
		{
			// A successful result is cached: while connectedToInternet is true, unforced calls
			// return at once and never recheck. Only displayLocal clears it.
			if (!force)
			{
				if (connectedToInternet)
					return true;
				if (!TimeToCheckInternet())
					return connectedToInternet;
			}
			// The time and count are recorded before the request, so a check that is cut short by
			// doExit still counts toward the rate limit.
			TimeOfLastConnectionCheck = DateTime.Now;
			++ConnectionCheckCount;
			gotComplete = false;
			gotNavFail = false;
			if (doExit)
				return false;

			object missing = Missing.Value;
			axWebBrowserHidden.Navigate(createRequestURL("http://www.dorrolin.example/dorrolin/version.txt"), ref missing, ref missing, ref missing, ref missing);
			// Pumps the message loop every 100 ms so the browser can keep loading. The loop only
			// ends when gotComplete becomes true or doExit is set, and connectivity is then read
			// from gotNavFail.
			while (!gotComplete)
			{
				systemWin.Application.DoEvents();
				Thread.Sleep(100);
				if (doExit)
					return false;
			}
			Thread.Sleep(500);
			connectedToInternet = !gotNavFail;
			return connectedToInternet;
		}

		public void unzipWordFiles()
		{
			LoadingDialog loadingDialog = new LoadingDialog();
			// Nothing happens when the archive is missing, and in that case the dialog is never
			// shown.
			if (File.Exists(Util.PCVocabPath() + "\\wordsZip.zip"))
			{
				loadingDialog.Show(this);
				// Lets the dialog paint before ExtractZip blocks the UI thread.
				systemWin.Application.DoEvents();
				FastZip fastZip = new FastZip();
				fastZip.ExtractZip(Util.PCVocabPath() + "\\wordsZip.zip", Util.PCWordFilesPath(), "");
				loadingDialog.Hide();
			}
		}

		public void displayLocal()
		{
			if (doExit)
				return;
			string url = Util.PCWebFilesPath() + "rhpanel.htm";
			object missing = Missing.Value;
			axWebBrowserRHPanel.Navigate(url, ref missing, ref missing, ref missing, ref missing);
			string mainPage = "mainpanel.htm";
			// Trial licences get a separate main page. The right-hand panel is the same for both.
			if (InputSerialNumber.IsLicForTrial())
				mainPage = "mainpaneltrial.htm";
			if (!doExit)
			{
				url = Util.PCWebFilesPath() + mainPage;
				axWebBrowserMainPanel.Navigate(url, ref missing, ref missing, ref missing, ref missing);
			}
			currentContentIsLocal = true;
			// Clearing the flag makes the next unforced isConnectedToInternet call go through the
			// TimeToCheckInternet rate limit again, instead of returning the cached true.
			connectedToInternet = false;
		}

		public void updateWebPages(bool force)
		{
			Trace.WriteLine("begin updateWebPages");
			if (isConnectedToInternet(force))
			{
				// Online pages are loaded only when switching from local content, or when forced.
				// Repeated unforced calls while already online leave the browsers as they are.
				if (currentContentIsLocal || force)
				{
					object missing = Missing.Value;
					axWebBrowserRHPanel.Navigate("http://www.dorrolin.example/dorrolin/about2.aspx", ref missing, ref missing, ref missing, ref missing);
					// Reads only the first line of the serial number file. If that line has fewer
					// than seven characters, Substring throws.
					StreamReader serialReader = new StreamReader(Util.PCSerialNumberPath());
					string serialNumber = serialReader.ReadLine();
					serialReader.Close();
					string mainPage = "mainpanel.aspx";
					if (serialNumber != null)
					{
						// Characters 5 to 7 of the serial select a per-code page. For example, the
						// code "Q7R" gives "Q7R/mainpanelQ7R.aspx", while "CXX" and "XXX" keep the
						// default page. A trial licence overrides both.
						string partnerCode = serialNumber.Substring(4, 3);
						if (partnerCode != "CXX" && partnerCode != "XXX")
						{
							mainPage = partnerCode + "/mainpanel" + partnerCode + ".aspx";
						}
					}
					if (InputSerialNumber.IsLicForTrial())
						mainPage = "mainpaneltrial.aspx";
					axWebBrowserMainPanel.Navigate(createRequestURL("http://www.dorrolin.example/dorrolin/" + mainPage), ref missing, ref missing, ref missing, ref missing);
					currentContentIsLocal = false;
				}
			}
			else
			{
				// Offline: the local pages are loaded only if online content is showing, so
				// repeated offline calls do not reload them.
				if (!currentContentIsLocal)
					displayLocal();
			}
		}

		private void gotoUpdateBtn_Click(object sender, System.EventArgs e)
		{
			// Layout is suspended while several panels change visibility, and resumed in reverse
			// order, to avoid repeated relayouts.
			panelHolder.SuspendLayout();
			UpdatePanel.SuspendLayout();
			UpdatePanel.Visible = true;
			createWordsPanel.Visible = false;
			mainpanel.Visible = false;
			createWordListsPanel.Visible = false;
			studyNotesPanel.Visible = false;
			studyWordsPanel.Visible = false;
			// The put-on-device menu item is enabled only while this panel is showing. Every other
			// panel switch disables it.
			putOnIpodItem.Enabled = true;
			openWordListMenuItem.Enabled = false;
			updateWebPages(false);
			// The on-device list is filled only when a player is detected. Otherwise it keeps
			// whatever was shown before.
			if (Util.isIPodConnected())
			{
				showContentOnIpod(true);
			}
			UpdatePanel.ResumeLayout();
			panelHolder.ResumeLayout();
		}

		private bool findAnyUserWordList()
		{
			// Looks only at direct children of the root. Word lists nested inside folders are not
			// found, and each non-null Tag must be an InfoObject or the cast throws.
			foreach (TreeNode node in UserNotes.RootNode.Nodes)
			{
				if (node.Tag != null)
				{
					InfoObject infoObject = (InfoObject) node.Tag;
					if (infoObject.IsWordList())
						return true;
				}
			}
			return false;
		}

		private void gotoCreateBtn_Click(object sender, System.EventArgs e)
		{
			createWordsPanel.Visible = true;
			createWordsPanel.BringToFront();
			UpdatePanel.Visible = false;
			mainpanel.Visible = false;
			createWordListsPanel.Visible = false;
			studyNotesPanel.Visible = false;
			studyWordsPanel.Visible = false;
			putOnIpodItem.Enabled = false;
			openWordListMenuItem.Enabled = false;
			updateWebPages(false);
			contentsTitleLabel.Visible = false;
			wordTextBox.Focus();
		}

		private void goToStudyNotesPanelBtn_Click(object sender, System.EventArgs e)
		{
			showStudyNotesPanel(true);
		}

		/// <summary>
		/// updateAds lets callers switch panels without triggering a connectivity check and a page
		/// reload.
		/// </summary>
		private void showStudyNotesPanel(bool updateAds)
		{
			studyNotesPanel.Visible = true;
			studyNotesPanel.BringToFront();
			mainpanel.Visible = false;
			UpdatePanel.Visible = false;
			createWordsPanel.Visible = false;
			createWordListsPanel.Visible = false;
			studyWordsPanel.Visible = false;
			putOnIpodItem.Enabled = false;
			openWordListMenuItem.Enabled = false;
			contentsTitleLabel.Visible = false;
			studyNotesCreatorTitleTextBox.Text = null;
			noteEntryTextBox.Text = null;
			if (updateAds)
				updateWebPages(false);
			studyNotesCreatorTitleTextBox.Focus();
		}

		private void backToMainBtn_Click(object sender, System.EventArgs e)
		{
			mainpanel.Visible = true;
			mainpanel.BringToFront();
			UpdatePanel.Visible = false;
			createWordsPanel.Visible = false;
			createWordListsPanel.Visible = false;
			studyNotesPanel.Visible = false;
			studyWordsPanel.Visible = false;
			putOnIpodItem.Enabled = false;
			openWordListMenuItem.Enabled = false;
			updateWebPages(false);
			contentsTitleLabel.Visible = false;
		}

		private void showCreateWordListsPanel(bool updateAds)
		{
			createWordListsPanel.Visible = true;
			createWordListsPanel.BringToFront();
			mainpanel.Visible = false;
			UpdatePanel.Visible = false;
			createWordsPanel.Visible = false;
			studyNotesPanel.Visible = false;
			contentsTitleLabel.Visible = false;
			studyWordsPanel.Visible = false;
			putOnIpodItem.Enabled = false;
			openWordListMenuItem.Enabled = true;
			// The result list is cleared and painted before SetWordSearchList refills it, so stale
			// results are not shown while it runs.
			WordSearchReturnedListListBox.Items.Clear();
			systemWin.Application.DoEvents();
			SetWordSearchList("", WordSearchReturnedListListBox);
			CreateOrEditWordListNameTextBox.Focus();
			if (updateAds)
				updateWebPages(false);
		}

		private void goToCreateWordListsBtn_Click(object sender, System.EventArgs e)
		{
			showCreateWordListsPanel(true);
		}

		private void showStudyWordsPanel(bool updateAds, bool addWords)
		{
			studyWordsPanel.Visible = true;
			studyWordsPanel.BringToFront();
			createWordListsPanel.Visible = false;
			mainpanel.Visible = false;
			UpdatePanel.Visible = false;
			createWordsPanel.Visible = false;
			studyNotesPanel.Visible = false;
			putOnIpodItem.Enabled = false;
			openWordListMenuItem.Enabled = true;
			wordSearchTextBoxForWordStudy.Clear();
			wordStudyDefinitionLabel.Text = " ";
			wordNameStudyDefinitionLabel.Text = " ";
			wordSearchTextBoxForWordStudy.Visible = true;
			contentsTitleLabel.Visible = false;
			WordSearchReturnedListListBoxForWordStudy.Items.Clear();
			// When addWords is false, the search box and its label are hidden and the result list
			// stays empty.
			if (addWords)
			{
				WordSearcherLbl.Visible = true;
				wordSearchTextBoxForWordStudy.Visible = true;
			}
			else
			{
				WordSearcherLbl.Visible = false;
				wordSearchTextBoxForWordStudy.Visible = false;
			}
			systemWin.Application.DoEvents();
			if (addWords)
				SetWordSearchList("", WordSearchReturnedListListBoxForWordStudy);
			wordSearchTextBoxForWordStudy.Focus();
			if (updateAds)
				updateWebPages(false);
		}

		private void gotoStudyWordsPanelBtn_Click(object sender, System.EventArgs e)
		{
			showStudyWordsPanel(true, true);
		}

		/// <summary>
		/// Shows the total file count of the pending list, as computed by getContentsCount.
		/// </summary>
		private void updateLibraryToIPodFileCount()
		{
			int contentsCount = getContentsCount();
			numberOfFilesInFor.Text = contentsCount.ToString();
		}

		public bool isUserFolderNode(object obj)
		{
			if (obj == null)
				return false;
			// The exact type must match, so a subclass of TreeNode is rejected. Folders are
			// recognised only by the three marker strings in Tag.
			if (obj.GetType() != typeof(TreeNode))
				return false;
			TreeNode node = (TreeNode) obj;
			if (node.Tag == null)
				return false;
			string tagText = node.Tag.ToString();
			return tagText == "firstNode" || tagText == "secondNode" || tagText == "thirdNode";
		}

		public bool isMyCreatedWordsNode(object obj)
		{
			// Compares the item's string form. A null obj makes ToString throw.
			string text = obj.ToString();
			if (text == "MyCreatedWords")
				return true;
			return false;
		}

		public bool isAnyKindOfFolder(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() != typeof(TreeNode))
				return false;
			TreeNode node = (TreeNode) obj;
			if (node.Tag == null)
				return false;
			// Counts as a folder if it has children or is a root, even when its Tag is not one of
			// the marker strings. A node without a Tag is never a folder.
			if (node.Nodes.Count > 0)
				return true;
			if (node.Parent == null)
				return true;
			string tagText = node.Tag.ToString();
			return tagText == "firstNode" || tagText == "secondNode" || tagText == "thirdNode";
		}

		public int getContentsCount()
		{
			ArrayList fileList = new ArrayList();
			ArrayList contentObjects = new ArrayList();
			int myWordsCount = 0;
			string[] myWordFiles = Directory.GetFiles(Util.PCMyWordFilesPath());
			// The created-words entry adds the number of files in its folder, not one. User folder
			// entries add nothing. Every other entry must be an InfoObject and adds the files it
			// reports through AddFilesToList.
			foreach (object item in contentForIPodListBox.Items)
			{
				if (isMyCreatedWordsNode(item))
					myWordsCount = myWordFiles.Length;
				if (!isMyCreatedWordsNode(item) && !isUserFolderNode(item))
					contentObjects.Add(item);
			}
			foreach (InfoObject infoObject in contentObjects)
			{
				infoObject.AddFilesToList(fileList);
			}
			return fileList.Count + myWordsCount;
		}

		public int getAlienCount()
		{
			// Entries in the install folder that are not counted by getIStudyCount.
			return Util.countDirectoryEntries(Util.IPodInstallDst()) - getIStudyCount();
		}

		public int getIStudyCount()
		{
			int count = 0;
			string dataPath = Util.IPodDataPath();
			// A trailing separator is added so that the child path built below is well formed.
			if (dataPath[dataPath.Length - 1] != Path.DirectorySeparatorChar)
				dataPath = dataPath + Path.DirectorySeparatorChar;
			string[] entries = Directory.GetFileSystemEntries(dataPath);
			foreach (string entry in entries)
			{
				// A subfolder adds its own entry count, and a plain file adds one. For example,
				// two files and a folder holding three entries give 5, and the method returns 6
				// because one more is always added.
				if (Directory.Exists(entry))
					count += Util.countDirectoryEntries(dataPath + Path.GetFileName(entry));
				else
					++count;
			}
			return count + 1;
		}

		public int getSpaceCount()
		{
			int entryCount = Util.countDirectoryEntries(Util.IPodInstallDst());
			// Capacity minus the entries already present, less a further 3.
			return Util.getNotesCapacity() - entryCount - 3;
		}

		private void updateRemoveFromOnFileCount()
		{
			int fileCount = 0;
			foreach (InfoObject infoObject in ipodContentsListBox.Items)
			{
				fileCount += infoObject.GetFileCount();
			}
			numberOfFilesInOn.Text = fileCount.ToString();
		}

		private void moveFilesToForIpodListBox(TreeNode node)
		{
			try
			{
				// A node's Tag is added only while the update panel is visible and the node is not
				// greyed out in Silver. Otherwise its direct children's tags are added, with no
				// colour filter.
				object tag;
				if (node.Tag != null && UpdatePanel.Visible)
				{
					tag = node.Tag;
					if (node.ForeColor != Color.Silver && tag != null)
					{
						if (!contentForIPodListBox.Items.Contains(tag))
							contentForIPodListBox.Items.Add(tag);
					}
				}
				else if (node.Nodes.Count > 0)
				{
					foreach (TreeNode childNode in node.Nodes)
					{
						if (childNode.Tag != null)
						{
							tag = childNode.Tag;
							if (!contentForIPodListBox.Items.Contains(tag))
								contentForIPodListBox.Items.Add(tag);
						}
					}
				}

				// Children of a node directly under "dorroLin Wordlists" are added a second time
				// through this path, filtered by colour. The Contains checks keep the list free of
				// duplicates.
				if (node.Parent != null && node.Parent.Text == "dorroLin Wordlists")
				{
					foreach (TreeNode childNode in node.Nodes)
					{
						tag = childNode.Tag;
						if (childNode.ForeColor != Color.Silver && tag != null)
						{
							if (!contentForIPodListBox.Items.Contains(tag))
								contentForIPodListBox.Items.Add(tag);
						}
					}
				}
				else if (node.Nodes.Count > 0)
				{
					foreach (TreeNode childNode in node.Nodes)
					{
						if (childNode.Tag != null)
						{
							tag = childNode.Tag;
							if (!contentForIPodListBox.Items.Contains(tag))
								contentForIPodListBox.Items.Add(tag);
						}
					}
				}
				// Any exception is swallowed, and when that happens before this point the count
				// label is not refreshed.
				updateLibraryToIPodFileCount();
			}
			catch
			{
			}
		}

		private void libraryToIpod_Click(object sender, System.EventArgs e)
		{
			TreeNode selectedNode = WordListTree.SelectedNode;
			int cycle = 0;
			try
			{
				// A user folder is walked recursively, and its nested folders count toward the
				// depth limit. Any other node is handled directly.
				if (isUserFolderNode(selectedNode))
				{
					foreach (TreeNode childNode in selectedNode.Nodes)
					{
						moveFilesToForIpodListBoxTemp(childNode, cycle);
					}
				}
				else
				{
					moveFilesToForIpodListBox(selectedNode);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// This walks the tree below a user folder. cycle is one more for each level of nested user
		/// folders, and recursion stops once it reaches 4, which bounds the depth.
		/// </summary>
		private void moveFilesToForIpodListBoxTemp(TreeNode node, int cycle)
		{
			if (cycle >= 4)
				return;
			if (node.Nodes.Count > 0)
			{
				foreach (TreeNode childNode in node.Nodes)
				{
					// Each child gets its own copy, so moving into one nested folder does not
					// raise the depth seen by its siblings.
					int childCycle = cycle;
					if (isUserFolderNode(childNode))
						++childCycle;
					else
						moveFilesToForIpodListBox(childNode);
					moveFilesToForIpodListBoxTemp(childNode, childCycle);
				}
			}
			else
			{
				moveFilesToForIpodListBox(node);
			}
		}

		private void ipodtoLibrary_Click(object sender, System.EventArgs e)
		{
			object selectedItem = contentForIPodListBox.SelectedItem;
			contentForIPodListBox.Items.Remove(selectedItem);
			updateLibraryToIPodFileCount();
		}

		private void WordlistsToDownloadListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void UpdatePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void LibraryTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		public void updateProgress()
		{
			progressBar1.PerformStep();
			systemWin.Application.DoEvents();
		}

		public void showContentOnIpod(bool show)
		{
			// Hiding resets the list and all three labels to "-" and skips the capacity and count
			// updates.
			if (!show)
			{
				ipodContentsListBox.Items.Clear();
				filesOnIpodLabel.Text = "-";
				numberOfFilesInOn.Text = "-";
				filesAvailableLabel.Text = "-";
				return;
			}
			if (Util.isVocabInstalled())
			{
				ipodContentsListBox.Items.Clear();
				// On-device files are matched by name pattern to library objects. Names with no
				// matching word list or note are left out of the list.
				ArrayList wordListFiles = Util.readFilesOnIpod("wl_*.txt");
				foreach (object wordListFile in wordListFiles)
				{
					InfoObject wordListObject = Util.findWordListObjectByWordListName((string) wordListFile);
					if (wordListObject != null)
						ipodContentsListBox.Items.Add(wordListObject);
				}
				ArrayList noteFiles = Util.readFilesOnIpod("nt_*.txt");
				foreach (object noteFile in noteFiles)
				{
					NoteInfo noteInfo = Util.findNoteInfoByName((string) noteFile);
					if (noteInfo != null)
						ipodContentsListBox.Items.Add(noteInfo);
				}
				updateRemoveFromOnFileCount();
			}
			// Capacities and the pending count are refreshed even when the program's base files
			// are not yet on the player.
			showFileCapacities();
			updateLibraryToIPodFileCount();
		}

		public void showFileCapacities()
		{
			int entryCount = Util.countDirectoryEntries(Util.IPodInstallDst());
			filesOnIpodLabel.Text = entryCount.ToString();
			// Free slots are the note capacity minus every entry in the install folder, including
			// files the program did not put there.
			filesAvailableLabel.Text = (Util.getNotesCapacity() - entryCount).ToString();
		}

		private void removeFromIPodBtn_Click(object sender, System.EventArgs e)
		{
			ArrayList itemsToKeep = new ArrayList();
			ArrayList selectedItems = new ArrayList();
			// SelectedItem is null when nothing is selected, so the player is left as it is.
			if (ipodContentsListBox.SelectedItem == null)
				return;
			foreach (object item in ipodContentsListBox.SelectedItems)
			{
				selectedItems.Add(item);
			}
			foreach (object item in ipodContentsListBox.Items)
			{
				if (!selectedItems.Contains(item))
					itemsToKeep.Add(item);
			}
			// The player is rewritten with only the unselected items. Removal works by leaving
			// files out of a full replacement.
			replaceContentOnIPod(itemsToKeep);
			ArrayList itemsToRemove = new ArrayList();
			foreach (object item in ipodContentsListBox.SelectedItems)
			{
				itemsToRemove.Add(item);
			}
			foreach (object item in itemsToRemove)
			{
				ipodContentsListBox.Items.Remove(item);
			}
			updateRemoveFromOnFileCount();
		}

		private void addContentsToIpodBtn_Click(object sender, System.EventArgs e)
		{
			if (!Util.isIPodConnected())
			{
				systemWin.MessageBox.Show("Your iPod is not connected");
				return;
			}
			if (contentForIPodListBox.Items.Count == 0)
			{
				systemWin.MessageBox.Show("You have not selected any items to put on the iPod");
				return;
			}
			// A pending count equal to the free space is also refused, since the test is >=.
			if (getContentsCount() >= getSpaceCount())
			{
				systemWin.MessageBox.Show("You have attempted to transfer too many files to the Ipod. The iPod alots a \ncertain amount of space for note files, represented by \nthe space remaining #, To get more space on the iPod,\n remove any wordlists and notes that you are not \ncurrently using, or any personal files that you may have put on.");
				return;
			}
			ArrayList itemsToPutOnIPod = new ArrayList();
			foreach (object item in contentForIPodListBox.Items)
			{
				itemsToPutOnIPod.Add(item);
			}
			// Adds to what is already on the player: items already there and not pending are kept,
			// without duplicates.
			foreach (object item in ipodContentsListBox.Items)
			{
				if (!itemsToPutOnIPod.Contains(item))
					itemsToPutOnIPod.Add(item);
			}
			replaceContentOnIPod(itemsToPutOnIPod);
			updateRemoveFromOnFileCount();
		}

		private void UpdateBtn_Click(object sender, System.EventArgs e)
		{
			if (!Util.isIPodConnected())
			{
				systemWin.MessageBox.Show("Your iPod is not connected");
				return;
			}
			if (contentForIPodListBox.Items.Count == 0)
			{
				systemWin.MessageBox.Show("You have not selected any items to put on the iPod");
				return;
			}
			// Unlike the add button, this measures space as the capacity minus files the program
			// does not own, because the program's own files are replaced.
			if (getContentsCount() >= Util.getNotesCapacity() - getAlienCount())
			{
				systemWin.MessageBox.Show("You have attempted to transfer too many files to the Ipod. The iPod alots a \ncertain amount of space for note files, represented by \nthe space remaining #, To get more space on the iPod,\n remove any wordlists and notes that you are not \ncurrently using, or any personal files that you may have put on.");
				return;
			}
			// Eject is disabled during the rewrite so the player is not ejected mid-copy.
			ipodEjectBtn.Enabled = false;
			ArrayList itemsToPutOnIPod = new ArrayList();
			foreach (object item in contentForIPodListBox.Items)
			{
				itemsToPutOnIPod.Add(item);
			}
			// Only the pending items are written, so anything else the program had put on the
			// player is removed.
			replaceContentOnIPod(itemsToPutOnIPod);
			updateRemoveFromOnFileCount();
			ipodEjectBtn.Enabled = true;
		}

		private void replaceContentOnIPod(ArrayList itemsToPutOnIPod)
		{
			if (!Util.isIPodConnected())
			{
				systemWin.MessageBox.Show("Your iPod is not connected");
				return;
			}
			// The base files are installed first if they are missing, so the data folder and
			// master page have a place to go.
			if (!Util.isVocabInstalled())
				Util.baseInstall();
			ArrayList filesOnIpod = Util.readAllFilesOnIpod();
			int totalFileCount = 0;
			foreach (InfoObject infoObject in itemsToPutOnIPod)
			{
				totalFileCount += infoObject.GetFileCount();
			}
			progressBar1.Visible = true;
			// The bar needs one step per file plus a margin for the master page and the final
			// step. Value starts at 1, so the first step already shows progress.
			progressBar1.Maximum = totalFileCount + 3;
			progressBar1.Value = 1;
			progressBar1.Step = 1;
			if (!Directory.Exists(Util.IPodDataPath()))
				Directory.CreateDirectory(Util.IPodDataPath());
			foreach (InfoObject infoObject in itemsToPutOnIPod)
			{
				// The first pass gets the same list that the delete loop below walks, so any
				// change it makes to that list decides which existing files survive.
				infoObject.copyFilesToIPod(null, filesOnIpod, true);
			}
			foreach (string fileName in filesOnIpod)
			{
				// Files whose names contain "mstr.txt" are never deleted here. Every other name
				// left in the list is deleted from the data folder.
				if (fileName.IndexOf("mstr.txt") < 0)
				{
					string filePath = Util.IPodDataPath() + "\\" + fileName;
					File.Delete(filePath);
				}
			}
			Util.FileCopyEventHandler progressHandler = new Util.FileCopyEventHandler(updateProgress);
			foreach (InfoObject infoObject in itemsToPutOnIPod)
			{
				// The second pass copies with the progress handler, which steps the bar through
				// updateProgress.
				infoObject.copyFilesToIPod(progressHandler, filesOnIpod, false);
			}
			int masterPageCount = Util.createMasterPageOnIpod(itemsToPutOnIPod);
			// One step for each master page created, then one final step.
			for (int i = 0; i < masterPageCount; ++i)
			{
				updateProgress();
			}
			updateProgress();
			progressBar1.Visible = false;
			ipodContentsListBox.Items.Add(Util.readAllFilesOnIpod());
			// Rebuilds the on-device list from the files now on the player, and refreshes the
			// capacity labels and the pending count.
			showContentOnIpod(true);
		}

		private void wordgenerateBtn_Click(object sender, System.EventArgs e)
		{
			Util.createWordFiles();
		}

		private void wordListGenerateBtn_Click(object sender, System.EventArgs e)
		{
		}

		private void createpanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
	}
}
