using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Vocab1
{
	/// <summary>
	/// The main window's controls, their wiring, its start-up and the library tree.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel libraryPanel;
		private System.Windows.Forms.Label libraryLabel;
		private System.Windows.Forms.TreeView WordListTree;
		private System.Windows.Forms.Label notesCountTitle;
		private System.Windows.Forms.Label numberOfNotesLabel;
		private System.Windows.Forms.Label wordListsCountTitle;
		private System.Windows.Forms.Label numberOfWordListsLabel;
		private System.Windows.Forms.Label wordsCountTitle;
		private System.Windows.Forms.Label numberOfWordsLabel;
		private System.Windows.Forms.Label capacityTitle;
		private System.Windows.Forms.Label totalAvailableNotesLabel;
		private System.Windows.Forms.PictureBox ipodIconInImage;
		private System.Windows.Forms.Label ipodDisconnected;
		private System.Windows.Forms.Button ipodEjectBtn;
		private System.Windows.Forms.Label ejectLabel;
		private System.Windows.Forms.Label trial1Label;
		private System.Windows.Forms.LinkLabel refreshLinkLabel;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private AxSHDocVw.AxWebBrowser axWebBrowserRHPanel;
		private AxSHDocVw.AxWebBrowser axWebBrowserHidden;
		private AxSHDocVw.AxWebBrowser axWebBrowserForImport;
		private System.Windows.Forms.Panel navigationPanel;
		private System.Windows.Forms.Button backToMainBtn;
		private System.Windows.Forms.Button gotoUpdateBtn;
		private System.Windows.Forms.Button gotoCreateBtn;
		private System.Windows.Forms.Button goToCreateWordListsBtn;
		private System.Windows.Forms.Button goToStudyNotesPanelBtn;
		private System.Windows.Forms.Button gotoStudyWordsPanelBtn;
		private System.Windows.Forms.Panel panelHolder;
		private System.Windows.Forms.Panel mainpanel;
		private System.Windows.Forms.Panel UpdatePanel;
		private System.Windows.Forms.Panel createWordsPanel;
		private System.Windows.Forms.Panel createWordListsPanel;
		private System.Windows.Forms.Panel studyNotesPanel;
		private System.Windows.Forms.Panel studyWordsPanel;
		private AxSHDocVw.AxWebBrowser axWebBrowserMainPanel;
		private System.Windows.Forms.Button refreshBtn;
		private System.Windows.Forms.Button specialEditionBtn;
		private System.Windows.Forms.Label forIPodLabel;
		private System.Windows.Forms.ListBox contentForIPodListBox;
		private System.Windows.Forms.Button libraryToIpod;
		private System.Windows.Forms.Button ipodtoLibrary;
		private System.Windows.Forms.Button removeItemFromFor;
		private System.Windows.Forms.Button clearContentForIPodBtn;
		private System.Windows.Forms.Label filesInForTitle;
		private System.Windows.Forms.Label numberOfFilesInFor;
		private System.Windows.Forms.Button UpdateBtn;
		private System.Windows.Forms.Button addContentsToIpodBtn;
		private System.Windows.Forms.Button ExportBtn;
		private System.Windows.Forms.Label onIPodLabel;
		private System.Windows.Forms.ListBox ipodContentsListBox;
		private System.Windows.Forms.Button removeFromIPodBtn;
		private System.Windows.Forms.Button clearIpodBtn;
		private System.Windows.Forms.Label filesInOnTitle;
		private System.Windows.Forms.Label numberOfFilesInOn;
		private System.Windows.Forms.Label filesOnIpodTitle;
		private System.Windows.Forms.Label filesOnIpodLabel;
		private System.Windows.Forms.Label filesAvailableTitle;
		private System.Windows.Forms.Label filesAvailableLabel;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.LinkLabel HelpBtnStudyOnIPod;
		private System.Windows.Forms.Label wordTitle;
		private System.Windows.Forms.TextBox wordTextBox;
		private System.Windows.Forms.Label posTitle;
		private System.Windows.Forms.ComboBox partOfSpeechComboBox;
		private System.Windows.Forms.Label definitionTitle;
		private System.Windows.Forms.TextBox definitionTextBox;
		private System.Windows.Forms.Label wordListOnCreateTitle;
		private System.Windows.Forms.TextBox wordListTextBoxOnCreateWordsPage;
		private System.Windows.Forms.Button AddCreatedWordToDatabaseBtn;
		private System.Windows.Forms.Button clearWordEntriesBtn;
		private System.Windows.Forms.Button findWordToEditBtn;
		private System.Windows.Forms.Label trial2Label;
		private System.Windows.Forms.LinkLabel HelpBtnForWordCreate;
		private System.Windows.Forms.Button compileWordsBtn;
		private System.Windows.Forms.Button wordgenerateBtn;
		private System.Windows.Forms.Button wordgenerateBtn2;
		private System.Windows.Forms.Label wordListNameTitle;
		private System.Windows.Forms.TextBox CreateOrEditWordListNameTextBox;
		private System.Windows.Forms.Label wordListFolderTitle;
		private System.Windows.Forms.TextBox folderNameForWordlist;
		private System.Windows.Forms.Label wordSearchTitle;
		private System.Windows.Forms.TextBox wordSearchTextBox;
		private System.Windows.Forms.ListBox WordSearchReturnedListListBox;
		private System.Windows.Forms.Button addWordToWordListBtn;
		private System.Windows.Forms.Button AddWordsToWordListBtn;
		private System.Windows.Forms.Button clearWordInNewWordListBtn;
		private System.Windows.Forms.Button clearWordsFromNewWordListBtn;
		private System.Windows.Forms.Button editExistingWordlist;
		private System.Windows.Forms.Label wordsOnListTitle;
		private System.Windows.Forms.ListBox wordsOnNewWordListListBox;
		private System.Windows.Forms.Button createNewWordListBtn;
		private System.Windows.Forms.Button saveChangesToExistingWordListBtn;
		private System.Windows.Forms.Label trial3Label;
		private System.Windows.Forms.LinkLabel HelpBtnCreateWordlists;
		private System.Windows.Forms.Label noteTitleTitle;
		private System.Windows.Forms.TextBox studyNotesCreatorTitleTextBox;
		private System.Windows.Forms.Label noteFolderTitle;
		private System.Windows.Forms.TextBox folderNameForNote;
		private System.Windows.Forms.TextBox noteEntryTextBox;
		private System.Windows.Forms.Button createStudyNotesBtn;
		private System.Windows.Forms.Button saveNoteBtn;
		private System.Windows.Forms.Button clearNewNoteBtn;
		private System.Windows.Forms.Label trial4Label;
		private System.Windows.Forms.LinkLabel HelpBtnCreateNotes;
		private System.Windows.Forms.Label WordSearcherLbl;
		private System.Windows.Forms.Label contentsTitleLabel;
		private System.Windows.Forms.TextBox wordSearchTextBoxForWordStudy;
		private System.Windows.Forms.ListBox WordSearchReturnedListListBoxForWordStudy;
		private System.Windows.Forms.Button ShowAllBtn_StudyOnPC;
		private System.Windows.Forms.Button randomBtn;
		private System.Windows.Forms.Label delayTitle;
		private System.Windows.Forms.NumericUpDown definitionShowTime;
		private System.Windows.Forms.Label wordNameStudyDefinitionLabel;
		private System.Windows.Forms.Label wordStudyDefinitionLabel;
		private System.Windows.Forms.LinkLabel HelpBtnStudyOnPC;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem menuItemNewWord;
		private System.Windows.Forms.MenuItem menuItemNewWordList;
		private System.Windows.Forms.MenuItem menuItemNewNote;
		private System.Windows.Forms.MenuItem fileSeparator1;
		private System.Windows.Forms.MenuItem menuImportWordlist;
		private System.Windows.Forms.MenuItem menuImportNotes;
		private System.Windows.Forms.MenuItem menuImportFromWeb;
		private System.Windows.Forms.MenuItem studyNotesToDownloadMenuItem;
		private System.Windows.Forms.MenuItem fileSeparator2;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem fileSeparator3;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.MenuItem editMenuItem;
		private System.Windows.Forms.MenuItem editEditWordlistMenuItem;
		private System.Windows.Forms.MenuItem editDeleteWordlistMenuItem;
		private System.Windows.Forms.MenuItem openWordListMenuItem;
		private System.Windows.Forms.MenuItem viewMenuItem;
		private System.Windows.Forms.MenuItem viewMainMenuItem;
		private System.Windows.Forms.MenuItem viewUpdateIPodMenuItem;
		private System.Windows.Forms.MenuItem viewCreateWordsMenuItem;
		private System.Windows.Forms.MenuItem viewCreateWordListsMenuItem;
		private System.Windows.Forms.MenuItem viewStudyNotesMenuItem;
		private System.Windows.Forms.MenuItem menuStudyOnPC;
		private System.Windows.Forms.MenuItem iPodMenuItem;
		private System.Windows.Forms.MenuItem ejectIpodMenuItem;
		private System.Windows.Forms.MenuItem notesCapacityMenuItem;
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem helpTopicsMenuItem;
		private System.Windows.Forms.MenuItem onlineHelpMenuItem;
		private System.Windows.Forms.MenuItem faqMenuItem;
		private System.Windows.Forms.MenuItem viewingOnIPodMenuItem;
		private System.Windows.Forms.MenuItem helpAboutMenuItem;
		private System.Windows.Forms.MenuItem contextMenuShowContentsItem;
		private System.Windows.Forms.MenuItem contextEditMenuItem;
		private System.Windows.Forms.MenuItem contextDeleteWordlistMenuItem;
		private System.Windows.Forms.MenuItem putOnIpodItem;
		private System.Windows.Forms.MenuItem openWordListContextItem;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		private bool connectedToInternet = false;
		private bool gotComplete = false;
		private bool gotNavFail = false;
		private DateTime TimeOfLastConnectionCheck;
		private int ConnectionCheckCount = 0;
		private bool currentContentIsLocal = false;
		private TreeNode prevSelectedNode = null;
		private WordListInfo wordListBeingEdited = null;
		private NoteInfo noteBeingEdited = null;
		private ArrayList FlashControls = new ArrayList();
		private bool updatingIPodState = false;
		private bool lastStateIsConnected = false;
		private static Thread iPodConnectionThread = null;
		private static Thread internetConnectionThread = null;

		/// <summary>
		/// Asks for a licence when no serial is saved, and stops there when none is granted;
		/// otherwise loads the library, shows the iPod and the web panels and starts the threads.
		/// </summary>
		public Form1()
		{
			InitializeComponent();
			mainForm = this;

			StreamReader serialReader = new StreamReader(Util.PCSerialNumberPath());
			string savedSerial = serialReader.ReadLine();
			serialReader.Close();
			if (savedSerial != null && savedSerial != "")
			{
				SerialNumber = savedSerial;
				LicenseStatus = InputSerialNumber.GetLicenseFromSerialNum(savedSerial);
			}
			else
			{
				// Only Trial, Activate or Purchase set a licence; closing the dialog otherwise
				// leaves this one.
				LicenseStatus = -1;
				InputSerialNumber licenseDialog = new InputSerialNumber();
				licenseDialog.ShowDialog();
			}
			if (LicenseStatus < 0)
				return;

			setLabelVisibilities(InputSerialNumber.IsLicForTrial());
			unzipWordFiles();
			BuiltInWordLists = new Topic("dorroLin Wordlists", Util.PCBuiltInWordlistDatabasePath(), Util.PCWordFilesPath(), false);
			UserNotes = new Topic("My StudyToGo", Util.PCNotesDB(), Util.GetPCTopicPath(), true);
			BuiltInWordLists.LoadNoteDatabase();
			UserNotes.LoadNoteDatabase();
			Util.LoadedTopics.Add(BuiltInWordLists);
			Util.LoadedTopics.Add(UserNotes);
			CurrentTopic = UserNotes;
			WordListTree.Nodes.Add(BuiltInWordLists.RootNode);
			WordListTree.Nodes.Add(UserNotes.RootNode);
			PopulateTopicSubTree(BuiltInWordLists);
			PopulateTopicSubTree(UserNotes);

			// The stand-in for a player is a folder named by IPOD_DRIVE, since Mono's drive list
			// cannot show it.
			string iPodDrive = Environment.GetEnvironmentVariable("IPOD_DRIVE");
			if (iPodDrive != null && iPodDrive != "")
				LastIPodDrive = iPodDrive.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			UpdateCounts();
			updateIPodConnectionState();
			updateWebPages(false);

			internetConnectionThread = new Thread(new ThreadStart(updateInternetConnectionThread));
			internetConnectionThread.IsBackground = true;
			internetConnectionThread.Start();
			iPodConnectionThread = new Thread(new ThreadStart(updateIPodConnectionThread));
			iPodConnectionThread.IsBackground = true;
			iPodConnectionThread.Start();
		}

		/// <summary>
		/// Mono sends no device-change message, so the iPod's coming and going is polled here.
		/// </summary>
		private void updateIPodConnectionThread()
		{
			while (!doExit)
			{
				Thread.Sleep(3000);
				if (IsHandleCreated && !updatingIPodState)
					Invoke(new MethodInvoker(updateIPodConnectionState));
			}
		}

		/// <summary>
		/// Rebuilds the topic's part of the tree from its word lists and notes.
		/// </summary>
		public void PopulateTopicSubTree(Topic topic)
		{
			topic.RootNode.Nodes.Clear();
			foreach (InfoObject item in topic.Contents)
				AddObjectToTree(topic, item);
			foreach (InfoObject item in topic.NoteContents)
				AddObjectToTree(topic, item);
			topic.RootNode.Expand();
		}

		/// <summary>
		/// Puts the item under the folder nodes named by its TreeNodeName ("a/b/c", three levels at
		/// most). The user's folder nodes are tagged by depth; built-in folders have no tag.
		/// </summary>
		public void AddObjectToTree(Topic topic, InfoObject item)
		{
			string[] folderTags = {"firstNode", "secondNode", "thirdNode"};
			TreeNodeCollection nodes = topic.RootNode.Nodes;
			if (item.TreeNodeName != null && item.TreeNodeName != "")
			{
				string[] folders = item.TreeNodeName.Split(new char[] {'/'}, 3);
				for (int level = 0; level < folders.Length; level++)
				{
					object tag = null;
					if (topic == UserNotes)
						tag = folderTags[level];
					TreeNode folderNode = null;
					foreach (TreeNode node in nodes)
					{
						if (node.Text == folders[level] && Object.Equals(node.Tag, tag))
							folderNode = node;
					}
					if (folderNode == null)
					{
						folderNode = new TreeNode(folders[level]);
						folderNode.Tag = tag;
						nodes.Add(folderNode);
					}
					nodes = folderNode.Nodes;
				}
			}
			TreeNode itemNode = new TreeNode(item.GetName());
			itemNode.Tag = item;
			nodes.Add(itemNode);
		}

		private void InitializeComponent()
		{
			this.libraryPanel = new System.Windows.Forms.Panel();
			this.libraryLabel = new System.Windows.Forms.Label();
			this.WordListTree = new System.Windows.Forms.TreeView();
			this.notesCountTitle = new System.Windows.Forms.Label();
			this.numberOfNotesLabel = new System.Windows.Forms.Label();
			this.wordListsCountTitle = new System.Windows.Forms.Label();
			this.numberOfWordListsLabel = new System.Windows.Forms.Label();
			this.wordsCountTitle = new System.Windows.Forms.Label();
			this.numberOfWordsLabel = new System.Windows.Forms.Label();
			this.capacityTitle = new System.Windows.Forms.Label();
			this.totalAvailableNotesLabel = new System.Windows.Forms.Label();
			this.ipodIconInImage = new System.Windows.Forms.PictureBox();
			this.ipodDisconnected = new System.Windows.Forms.Label();
			this.ipodEjectBtn = new System.Windows.Forms.Button();
			this.ejectLabel = new System.Windows.Forms.Label();
			this.trial1Label = new System.Windows.Forms.Label();
			this.refreshLinkLabel = new System.Windows.Forms.LinkLabel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.axWebBrowserRHPanel = new AxSHDocVw.AxWebBrowser();
			this.axWebBrowserHidden = new AxSHDocVw.AxWebBrowser();
			this.axWebBrowserForImport = new AxSHDocVw.AxWebBrowser();
			this.navigationPanel = new System.Windows.Forms.Panel();
			this.backToMainBtn = new System.Windows.Forms.Button();
			this.gotoUpdateBtn = new System.Windows.Forms.Button();
			this.gotoCreateBtn = new System.Windows.Forms.Button();
			this.goToCreateWordListsBtn = new System.Windows.Forms.Button();
			this.goToStudyNotesPanelBtn = new System.Windows.Forms.Button();
			this.gotoStudyWordsPanelBtn = new System.Windows.Forms.Button();
			this.panelHolder = new System.Windows.Forms.Panel();
			this.mainpanel = new System.Windows.Forms.Panel();
			this.UpdatePanel = new System.Windows.Forms.Panel();
			this.createWordsPanel = new System.Windows.Forms.Panel();
			this.createWordListsPanel = new System.Windows.Forms.Panel();
			this.studyNotesPanel = new System.Windows.Forms.Panel();
			this.studyWordsPanel = new System.Windows.Forms.Panel();
			this.axWebBrowserMainPanel = new AxSHDocVw.AxWebBrowser();
			this.refreshBtn = new System.Windows.Forms.Button();
			this.specialEditionBtn = new System.Windows.Forms.Button();
			this.forIPodLabel = new System.Windows.Forms.Label();
			this.contentForIPodListBox = new System.Windows.Forms.ListBox();
			this.libraryToIpod = new System.Windows.Forms.Button();
			this.ipodtoLibrary = new System.Windows.Forms.Button();
			this.removeItemFromFor = new System.Windows.Forms.Button();
			this.clearContentForIPodBtn = new System.Windows.Forms.Button();
			this.filesInForTitle = new System.Windows.Forms.Label();
			this.numberOfFilesInFor = new System.Windows.Forms.Label();
			this.UpdateBtn = new System.Windows.Forms.Button();
			this.addContentsToIpodBtn = new System.Windows.Forms.Button();
			this.ExportBtn = new System.Windows.Forms.Button();
			this.onIPodLabel = new System.Windows.Forms.Label();
			this.ipodContentsListBox = new System.Windows.Forms.ListBox();
			this.removeFromIPodBtn = new System.Windows.Forms.Button();
			this.clearIpodBtn = new System.Windows.Forms.Button();
			this.filesInOnTitle = new System.Windows.Forms.Label();
			this.numberOfFilesInOn = new System.Windows.Forms.Label();
			this.filesOnIpodTitle = new System.Windows.Forms.Label();
			this.filesOnIpodLabel = new System.Windows.Forms.Label();
			this.filesAvailableTitle = new System.Windows.Forms.Label();
			this.filesAvailableLabel = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.HelpBtnStudyOnIPod = new System.Windows.Forms.LinkLabel();
			this.wordTitle = new System.Windows.Forms.Label();
			this.wordTextBox = new System.Windows.Forms.TextBox();
			this.posTitle = new System.Windows.Forms.Label();
			this.partOfSpeechComboBox = new System.Windows.Forms.ComboBox();
			this.definitionTitle = new System.Windows.Forms.Label();
			this.definitionTextBox = new System.Windows.Forms.TextBox();
			this.wordListOnCreateTitle = new System.Windows.Forms.Label();
			this.wordListTextBoxOnCreateWordsPage = new System.Windows.Forms.TextBox();
			this.AddCreatedWordToDatabaseBtn = new System.Windows.Forms.Button();
			this.clearWordEntriesBtn = new System.Windows.Forms.Button();
			this.findWordToEditBtn = new System.Windows.Forms.Button();
			this.trial2Label = new System.Windows.Forms.Label();
			this.HelpBtnForWordCreate = new System.Windows.Forms.LinkLabel();
			this.compileWordsBtn = new System.Windows.Forms.Button();
			this.wordgenerateBtn = new System.Windows.Forms.Button();
			this.wordgenerateBtn2 = new System.Windows.Forms.Button();
			this.wordListNameTitle = new System.Windows.Forms.Label();
			this.CreateOrEditWordListNameTextBox = new System.Windows.Forms.TextBox();
			this.wordListFolderTitle = new System.Windows.Forms.Label();
			this.folderNameForWordlist = new System.Windows.Forms.TextBox();
			this.wordSearchTitle = new System.Windows.Forms.Label();
			this.wordSearchTextBox = new System.Windows.Forms.TextBox();
			this.WordSearchReturnedListListBox = new System.Windows.Forms.ListBox();
			this.addWordToWordListBtn = new System.Windows.Forms.Button();
			this.AddWordsToWordListBtn = new System.Windows.Forms.Button();
			this.clearWordInNewWordListBtn = new System.Windows.Forms.Button();
			this.clearWordsFromNewWordListBtn = new System.Windows.Forms.Button();
			this.editExistingWordlist = new System.Windows.Forms.Button();
			this.wordsOnListTitle = new System.Windows.Forms.Label();
			this.wordsOnNewWordListListBox = new System.Windows.Forms.ListBox();
			this.createNewWordListBtn = new System.Windows.Forms.Button();
			this.saveChangesToExistingWordListBtn = new System.Windows.Forms.Button();
			this.trial3Label = new System.Windows.Forms.Label();
			this.HelpBtnCreateWordlists = new System.Windows.Forms.LinkLabel();
			this.noteTitleTitle = new System.Windows.Forms.Label();
			this.studyNotesCreatorTitleTextBox = new System.Windows.Forms.TextBox();
			this.noteFolderTitle = new System.Windows.Forms.Label();
			this.folderNameForNote = new System.Windows.Forms.TextBox();
			this.noteEntryTextBox = new System.Windows.Forms.TextBox();
			this.createStudyNotesBtn = new System.Windows.Forms.Button();
			this.saveNoteBtn = new System.Windows.Forms.Button();
			this.clearNewNoteBtn = new System.Windows.Forms.Button();
			this.trial4Label = new System.Windows.Forms.Label();
			this.HelpBtnCreateNotes = new System.Windows.Forms.LinkLabel();
			this.WordSearcherLbl = new System.Windows.Forms.Label();
			this.contentsTitleLabel = new System.Windows.Forms.Label();
			this.wordSearchTextBoxForWordStudy = new System.Windows.Forms.TextBox();
			this.WordSearchReturnedListListBoxForWordStudy = new System.Windows.Forms.ListBox();
			this.ShowAllBtn_StudyOnPC = new System.Windows.Forms.Button();
			this.randomBtn = new System.Windows.Forms.Button();
			this.delayTitle = new System.Windows.Forms.Label();
			this.definitionShowTime = new System.Windows.Forms.NumericUpDown();
			this.wordNameStudyDefinitionLabel = new System.Windows.Forms.Label();
			this.wordStudyDefinitionLabel = new System.Windows.Forms.Label();
			this.HelpBtnStudyOnPC = new System.Windows.Forms.LinkLabel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItemNewWord = new System.Windows.Forms.MenuItem();
			this.menuItemNewWordList = new System.Windows.Forms.MenuItem();
			this.menuItemNewNote = new System.Windows.Forms.MenuItem();
			this.fileSeparator1 = new System.Windows.Forms.MenuItem();
			this.menuImportWordlist = new System.Windows.Forms.MenuItem();
			this.menuImportNotes = new System.Windows.Forms.MenuItem();
			this.menuImportFromWeb = new System.Windows.Forms.MenuItem();
			this.studyNotesToDownloadMenuItem = new System.Windows.Forms.MenuItem();
			this.fileSeparator2 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.fileSeparator3 = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.editMenuItem = new System.Windows.Forms.MenuItem();
			this.editEditWordlistMenuItem = new System.Windows.Forms.MenuItem();
			this.editDeleteWordlistMenuItem = new System.Windows.Forms.MenuItem();
			this.openWordListMenuItem = new System.Windows.Forms.MenuItem();
			this.viewMenuItem = new System.Windows.Forms.MenuItem();
			this.viewMainMenuItem = new System.Windows.Forms.MenuItem();
			this.viewUpdateIPodMenuItem = new System.Windows.Forms.MenuItem();
			this.viewCreateWordsMenuItem = new System.Windows.Forms.MenuItem();
			this.viewCreateWordListsMenuItem = new System.Windows.Forms.MenuItem();
			this.viewStudyNotesMenuItem = new System.Windows.Forms.MenuItem();
			this.menuStudyOnPC = new System.Windows.Forms.MenuItem();
			this.iPodMenuItem = new System.Windows.Forms.MenuItem();
			this.ejectIpodMenuItem = new System.Windows.Forms.MenuItem();
			this.notesCapacityMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.helpTopicsMenuItem = new System.Windows.Forms.MenuItem();
			this.onlineHelpMenuItem = new System.Windows.Forms.MenuItem();
			this.faqMenuItem = new System.Windows.Forms.MenuItem();
			this.viewingOnIPodMenuItem = new System.Windows.Forms.MenuItem();
			this.helpAboutMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenuShowContentsItem = new System.Windows.Forms.MenuItem();
			this.contextEditMenuItem = new System.Windows.Forms.MenuItem();
			this.contextDeleteWordlistMenuItem = new System.Windows.Forms.MenuItem();
			this.putOnIpodItem = new System.Windows.Forms.MenuItem();
			this.openWordListContextItem = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.fileMenuItem, this.editMenuItem, this.viewMenuItem, this.iPodMenuItem, this.helpMenuItem});
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.menuItemNewWord, this.menuItemNewWordList, this.menuItemNewNote, this.fileSeparator1, this.menuImportWordlist, this.menuImportNotes, this.menuImportFromWeb, this.studyNotesToDownloadMenuItem, this.fileSeparator2, this.menuItem18, this.fileSeparator3, this.exitMenuItem});
			this.editMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.editEditWordlistMenuItem, this.editDeleteWordlistMenuItem, this.openWordListMenuItem});
			this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.viewMainMenuItem, this.viewUpdateIPodMenuItem, this.viewCreateWordsMenuItem, this.viewCreateWordListsMenuItem, this.viewStudyNotesMenuItem, this.menuStudyOnPC});
			this.iPodMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.ejectIpodMenuItem, this.notesCapacityMenuItem});
			this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.helpTopicsMenuItem, this.onlineHelpMenuItem, this.faqMenuItem, this.viewingOnIPodMenuItem, this.helpAboutMenuItem});
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.contextMenuShowContentsItem, this.contextEditMenuItem, this.contextDeleteWordlistMenuItem, this.putOnIpodItem, this.openWordListContextItem});
			this.fileMenuItem.Text = "&File";
			this.menuItemNewWord.Text = "New &Word";
			this.menuItemNewWord.Click += new System.EventHandler(this.menuItemNewWord_Click);
			this.menuItemNewWordList.Text = "New Word&list";
			this.menuItemNewWordList.Click += new System.EventHandler(this.menuItemNewWordList_Click);
			this.menuItemNewNote.Text = "New &Note";
			this.menuItemNewNote.Click += new System.EventHandler(this.menuItemNewNote_Click);
			this.fileSeparator1.Text = "-";
			this.menuImportWordlist.Text = "&Import Wordlists and Notes...";
			this.menuImportWordlist.Click += new System.EventHandler(this.menuImportWordlist_Click);
			this.menuImportNotes.Text = "Import N&otes...";
			this.menuImportNotes.Click += new System.EventHandler(this.menuImportNotes_Click);
			this.menuImportFromWeb.Text = "Import from the &Web...";
			this.menuImportFromWeb.Click += new System.EventHandler(this.menuImportFromWeb_Click);
			this.studyNotesToDownloadMenuItem.Text = "Study Notes to &Download";
			this.studyNotesToDownloadMenuItem.Click += new System.EventHandler(this.studyNotesToDownloadMenuItem_Click);
			this.fileSeparator2.Text = "-";
			this.menuItem18.Text = "Enter a &Coupon Code...";
			this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
			this.fileSeparator3.Text = "-";
			this.exitMenuItem.Text = "E&xit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			this.editMenuItem.Text = "&Edit";
			this.editEditWordlistMenuItem.Text = "&Edit";
			this.editEditWordlistMenuItem.Click += new System.EventHandler(this.editEditWordlistMenuItem_Click);
			this.editDeleteWordlistMenuItem.Text = "&Delete";
			this.editDeleteWordlistMenuItem.Click += new System.EventHandler(this.editDeleteWordlistMenuItem_Click);
			this.openWordListMenuItem.Text = "&Open Wordlist...";
			this.openWordListMenuItem.Click += new System.EventHandler(this.openWordListMenuItem_Click);
			this.viewMenuItem.Text = "&View";
			this.viewMainMenuItem.Text = "&Main";
			this.viewMainMenuItem.Click += new System.EventHandler(this.viewMainMenuItem_Click);
			this.viewUpdateIPodMenuItem.Text = "&Update iPod";
			this.viewUpdateIPodMenuItem.Click += new System.EventHandler(this.viewUpdateIPodMenuItem_Click);
			this.viewCreateWordsMenuItem.Text = "Create &Words";
			this.viewCreateWordsMenuItem.Click += new System.EventHandler(this.viewCreateWordsMenuItem_Click);
			this.viewCreateWordListsMenuItem.Text = "Create Word&lists";
			this.viewCreateWordListsMenuItem.Click += new System.EventHandler(this.viewCreateWordListsMenuItem_Click);
			this.viewStudyNotesMenuItem.Text = "Study &Notes";
			this.viewStudyNotesMenuItem.Click += new System.EventHandler(this.viewStudyNotesMenuItem_Click);
			this.menuStudyOnPC.Text = "Study on the &PC";
			this.menuStudyOnPC.Click += new System.EventHandler(this.menuStudyOnPC_Click);
			this.iPodMenuItem.Text = "&iPod";
			this.ejectIpodMenuItem.Enabled = false;
			this.ejectIpodMenuItem.Text = "&Eject iPod";
			this.ejectIpodMenuItem.Click += new System.EventHandler(this.ejectIpodMenuItem_Click);
			this.notesCapacityMenuItem.Text = "iPod Notes &Capacity...";
			this.notesCapacityMenuItem.Click += new System.EventHandler(this.notesCapacityMenuItem_Click);
			this.helpMenuItem.Text = "&Help";
			this.helpTopicsMenuItem.Text = "Help &Topics";
			this.helpTopicsMenuItem.Click += new System.EventHandler(this.helpTopicsMenuItem_Click);
			this.onlineHelpMenuItem.Text = "&Online Help";
			this.onlineHelpMenuItem.Click += new System.EventHandler(this.onlineHelpMenuItem_Click);
			this.faqMenuItem.Text = "&FAQ";
			this.faqMenuItem.Click += new System.EventHandler(this.faqMenuItem_Click);
			this.viewingOnIPodMenuItem.Text = "Viewing on the &iPod";
			this.viewingOnIPodMenuItem.Click += new System.EventHandler(this.viewingOnIPodMenuItem_Click);
			this.helpAboutMenuItem.Text = "&About";
			this.helpAboutMenuItem.Click += new System.EventHandler(this.helpAboutMenuItem_Click);
			this.contextMenuShowContentsItem.Text = "&Show Contents";
			this.contextMenuShowContentsItem.Click += new System.EventHandler(this.contextMenuShowContentsItem_Click);
			this.contextEditMenuItem.Text = "&Edit";
			this.contextEditMenuItem.Click += new System.EventHandler(this.contextEditMenuItem_Click);
			this.contextDeleteWordlistMenuItem.Text = "&Delete";
			this.contextDeleteWordlistMenuItem.Click += new System.EventHandler(this.contextDeleteWordlistMenuItem_Click);
			this.putOnIpodItem.Text = "&Put on iPod";
			this.putOnIpodItem.Click += new System.EventHandler(this.putOnIpodItem_Click);
			this.openWordListContextItem.Text = "&Open Wordlist...";
			this.openWordListContextItem.Click += new System.EventHandler(this.openWordListContextItem_Click);
			this.editMenuItem.Popup += new System.EventHandler(this.updateEditMenu);
			this.contextMenu1.Popup += new System.EventHandler(this.updateMenus);
			// 
			// libraryPanel
			// 
			this.libraryPanel.Location = new System.Drawing.Point(0, 0);
			this.libraryPanel.Name = "libraryPanel";
			this.libraryPanel.Size = new System.Drawing.Size(250, 640);
			this.libraryPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.libraryPanel.Controls.Add(this.libraryLabel);
			this.libraryPanel.Controls.Add(this.WordListTree);
			this.libraryPanel.Controls.Add(this.notesCountTitle);
			this.libraryPanel.Controls.Add(this.numberOfNotesLabel);
			this.libraryPanel.Controls.Add(this.wordListsCountTitle);
			this.libraryPanel.Controls.Add(this.numberOfWordListsLabel);
			this.libraryPanel.Controls.Add(this.wordsCountTitle);
			this.libraryPanel.Controls.Add(this.numberOfWordsLabel);
			this.libraryPanel.Controls.Add(this.capacityTitle);
			this.libraryPanel.Controls.Add(this.totalAvailableNotesLabel);
			this.libraryPanel.Controls.Add(this.ipodIconInImage);
			this.libraryPanel.Controls.Add(this.ipodDisconnected);
			this.libraryPanel.Controls.Add(this.ipodEjectBtn);
			this.libraryPanel.Controls.Add(this.ejectLabel);
			this.libraryPanel.Controls.Add(this.trial1Label);
			this.libraryPanel.Controls.Add(this.refreshLinkLabel);
			this.libraryPanel.Controls.Add(this.linkLabel1);
			// 
			// libraryLabel
			// 
			this.libraryLabel.Location = new System.Drawing.Point(8, 8);
			this.libraryLabel.Name = "libraryLabel";
			this.libraryLabel.Size = new System.Drawing.Size(230, 20);
			this.libraryLabel.Text = "Library";
			// 
			// WordListTree: placed so that its rows lie where findSelectedNode (Form1.WordsAndTree.cs)
			// looks for the row under a right click, 151 pixels below the window's top.
			// 
			this.WordListTree.Location = new System.Drawing.Point(8, 122);
			this.WordListTree.Name = "WordListTree";
			this.WordListTree.Size = new System.Drawing.Size(234, 300);
			this.WordListTree.HideSelection = false;
			this.WordListTree.ContextMenu = this.contextMenu1;
			this.WordListTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.WordListTree_AfterSelect);
			this.WordListTree.DoubleClick += new System.EventHandler(this.WordListTree_DoubleClick);
			this.WordListTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.WordListTree_KeyUp);
			// 
			// notesCountTitle
			// 
			this.notesCountTitle.Location = new System.Drawing.Point(8, 430);
			this.notesCountTitle.Name = "notesCountTitle";
			this.notesCountTitle.Size = new System.Drawing.Size(150, 18);
			this.notesCountTitle.Text = "Notes:";
			// 
			// numberOfNotesLabel
			// 
			this.numberOfNotesLabel.Location = new System.Drawing.Point(160, 430);
			this.numberOfNotesLabel.Name = "numberOfNotesLabel";
			this.numberOfNotesLabel.Size = new System.Drawing.Size(80, 18);
			this.numberOfNotesLabel.Text = "0";
			// 
			// wordListsCountTitle
			// 
			this.wordListsCountTitle.Location = new System.Drawing.Point(8, 450);
			this.wordListsCountTitle.Name = "wordListsCountTitle";
			this.wordListsCountTitle.Size = new System.Drawing.Size(150, 18);
			this.wordListsCountTitle.Text = "Wordlists:";
			// 
			// numberOfWordListsLabel
			// 
			this.numberOfWordListsLabel.Location = new System.Drawing.Point(160, 450);
			this.numberOfWordListsLabel.Name = "numberOfWordListsLabel";
			this.numberOfWordListsLabel.Size = new System.Drawing.Size(80, 18);
			this.numberOfWordListsLabel.Text = "0";
			// 
			// wordsCountTitle
			// 
			this.wordsCountTitle.Location = new System.Drawing.Point(8, 470);
			this.wordsCountTitle.Name = "wordsCountTitle";
			this.wordsCountTitle.Size = new System.Drawing.Size(150, 18);
			this.wordsCountTitle.Text = "Words:";
			// 
			// numberOfWordsLabel
			// 
			this.numberOfWordsLabel.Location = new System.Drawing.Point(160, 470);
			this.numberOfWordsLabel.Name = "numberOfWordsLabel";
			this.numberOfWordsLabel.Size = new System.Drawing.Size(80, 18);
			this.numberOfWordsLabel.Text = "0";
			// 
			// capacityTitle
			// 
			this.capacityTitle.Location = new System.Drawing.Point(8, 490);
			this.capacityTitle.Name = "capacityTitle";
			this.capacityTitle.Size = new System.Drawing.Size(150, 18);
			this.capacityTitle.Text = "iPod notes capacity:";
			// 
			// totalAvailableNotesLabel
			// 
			this.totalAvailableNotesLabel.Location = new System.Drawing.Point(160, 490);
			this.totalAvailableNotesLabel.Name = "totalAvailableNotesLabel";
			this.totalAvailableNotesLabel.Size = new System.Drawing.Size(80, 18);
			this.totalAvailableNotesLabel.Text = "0";
			// 
			// ipodIconInImage
			// 
			this.ipodIconInImage.Location = new System.Drawing.Point(8, 78);
			this.ipodIconInImage.Name = "ipodIconInImage";
			this.ipodIconInImage.Size = new System.Drawing.Size(32, 32);
			this.ipodIconInImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ipodIconInImage.Visible = false;
			// 
			// ipodDisconnected
			// 
			this.ipodDisconnected.Location = new System.Drawing.Point(48, 78);
			this.ipodDisconnected.Name = "ipodDisconnected";
			this.ipodDisconnected.Size = new System.Drawing.Size(190, 18);
			this.ipodDisconnected.Text = "iPod not connected";
			// 
			// ipodEjectBtn
			// 
			this.ipodEjectBtn.Location = new System.Drawing.Point(48, 96);
			this.ipodEjectBtn.Name = "ipodEjectBtn";
			this.ipodEjectBtn.Size = new System.Drawing.Size(80, 22);
			this.ipodEjectBtn.Text = "Eject";
			this.ipodEjectBtn.Visible = false;
			this.ipodEjectBtn.Click += new System.EventHandler(this.ipodEjectBtn_Click_1);
			// 
			// ejectLabel
			// 
			this.ejectLabel.Location = new System.Drawing.Point(132, 99);
			this.ejectLabel.Name = "ejectLabel";
			this.ejectLabel.Size = new System.Drawing.Size(110, 18);
			this.ejectLabel.Text = "iPod connected";
			this.ejectLabel.Visible = false;
			// 
			// trial1Label
			// 
			this.trial1Label.Location = new System.Drawing.Point(8, 30);
			this.trial1Label.Name = "trial1Label";
			this.trial1Label.Size = new System.Drawing.Size(234, 18);
			this.trial1Label.Text = "Trial version";
			this.trial1Label.ForeColor = System.Drawing.Color.Red;
			// 
			// refreshLinkLabel
			// 
			this.refreshLinkLabel.Location = new System.Drawing.Point(8, 52);
			this.refreshLinkLabel.Name = "refreshLinkLabel";
			this.refreshLinkLabel.Size = new System.Drawing.Size(110, 18);
			this.refreshLinkLabel.Text = "Refresh pages";
			this.refreshLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.refreshLinkLabel_LinkClicked);
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(120, 52);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(120, 18);
			this.linkLabel1.Text = "Purchase dorroLin";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// axWebBrowserRHPanel
			// 
			this.axWebBrowserRHPanel.Location = new System.Drawing.Point(0, 0);
			this.axWebBrowserRHPanel.Name = "axWebBrowserRHPanel";
			this.axWebBrowserRHPanel.Size = new System.Drawing.Size(200, 640);
			this.axWebBrowserRHPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.axWebBrowserRHPanel.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowserRHPanel_BeforeNavigate2);
			this.axWebBrowserRHPanel.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.rhpanel_navError);
			// 
			// axWebBrowserHidden
			// 
			this.axWebBrowserHidden.Location = new System.Drawing.Point(0, 0);
			this.axWebBrowserHidden.Name = "axWebBrowserHidden";
			this.axWebBrowserHidden.Size = new System.Drawing.Size(10, 10);
			this.axWebBrowserHidden.Visible = false;
			this.axWebBrowserHidden.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.hiddenbrowse_doccomplete);
			this.axWebBrowserHidden.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.hiddenbrowse_NavError);
			// 
			// axWebBrowserForImport
			// 
			this.axWebBrowserForImport.Location = new System.Drawing.Point(0, 0);
			this.axWebBrowserForImport.Name = "axWebBrowserForImport";
			this.axWebBrowserForImport.Size = new System.Drawing.Size(10, 10);
			this.axWebBrowserForImport.Visible = false;
			this.axWebBrowserForImport.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowserForImport_DocComplete);
			this.axWebBrowserForImport.DownloadComplete += new System.EventHandler(this.axWebBrowserForImport_DownloadComplete);
			this.axWebBrowserForImport.DownloadComplete += new System.EventHandler(this.import_DownloadComplete);
			this.axWebBrowserForImport.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.axWebBrowserForImport_NavError);
			this.axWebBrowserForImport.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.import_NavError);
			// 
			// navigationPanel
			// 
			this.navigationPanel.Location = new System.Drawing.Point(0, 0);
			this.navigationPanel.Name = "navigationPanel";
			this.navigationPanel.Size = new System.Drawing.Size(550, 34);
			this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.navigationPanel.Controls.Add(this.backToMainBtn);
			this.navigationPanel.Controls.Add(this.gotoUpdateBtn);
			this.navigationPanel.Controls.Add(this.gotoCreateBtn);
			this.navigationPanel.Controls.Add(this.goToCreateWordListsBtn);
			this.navigationPanel.Controls.Add(this.goToStudyNotesPanelBtn);
			this.navigationPanel.Controls.Add(this.gotoStudyWordsPanelBtn);
			// 
			// backToMainBtn
			// 
			this.backToMainBtn.Location = new System.Drawing.Point(4, 4);
			this.backToMainBtn.Name = "backToMainBtn";
			this.backToMainBtn.Size = new System.Drawing.Size(60, 26);
			this.backToMainBtn.Text = "Main";
			this.backToMainBtn.Click += new System.EventHandler(this.backToMainBtn_Click);
			// 
			// gotoUpdateBtn
			// 
			this.gotoUpdateBtn.Location = new System.Drawing.Point(66, 4);
			this.gotoUpdateBtn.Name = "gotoUpdateBtn";
			this.gotoUpdateBtn.Size = new System.Drawing.Size(90, 26);
			this.gotoUpdateBtn.Text = "Update iPod";
			this.gotoUpdateBtn.Click += new System.EventHandler(this.gotoUpdateBtn_Click);
			// 
			// gotoCreateBtn
			// 
			this.gotoCreateBtn.Location = new System.Drawing.Point(158, 4);
			this.gotoCreateBtn.Name = "gotoCreateBtn";
			this.gotoCreateBtn.Size = new System.Drawing.Size(90, 26);
			this.gotoCreateBtn.Text = "Create Words";
			this.gotoCreateBtn.Click += new System.EventHandler(this.gotoCreateBtn_Click);
			// 
			// goToCreateWordListsBtn
			// 
			this.goToCreateWordListsBtn.Location = new System.Drawing.Point(250, 4);
			this.goToCreateWordListsBtn.Name = "goToCreateWordListsBtn";
			this.goToCreateWordListsBtn.Size = new System.Drawing.Size(100, 26);
			this.goToCreateWordListsBtn.Text = "Create Wordlists";
			this.goToCreateWordListsBtn.Click += new System.EventHandler(this.goToCreateWordListsBtn_Click);
			// 
			// goToStudyNotesPanelBtn
			// 
			this.goToStudyNotesPanelBtn.Location = new System.Drawing.Point(352, 4);
			this.goToStudyNotesPanelBtn.Name = "goToStudyNotesPanelBtn";
			this.goToStudyNotesPanelBtn.Size = new System.Drawing.Size(90, 26);
			this.goToStudyNotesPanelBtn.Text = "Study Notes";
			this.goToStudyNotesPanelBtn.Click += new System.EventHandler(this.goToStudyNotesPanelBtn_Click);
			// 
			// gotoStudyWordsPanelBtn
			// 
			this.gotoStudyWordsPanelBtn.Location = new System.Drawing.Point(444, 4);
			this.gotoStudyWordsPanelBtn.Name = "gotoStudyWordsPanelBtn";
			this.gotoStudyWordsPanelBtn.Size = new System.Drawing.Size(90, 26);
			this.gotoStudyWordsPanelBtn.Text = "Study on PC";
			this.gotoStudyWordsPanelBtn.Click += new System.EventHandler(this.gotoStudyWordsPanelBtn_Click);
			// 
			// panelHolder
			// 
			this.panelHolder.Location = new System.Drawing.Point(0, 0);
			this.panelHolder.Name = "panelHolder";
			this.panelHolder.Size = new System.Drawing.Size(550, 606);
			this.panelHolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHolder.Controls.Add(this.mainpanel);
			this.panelHolder.Controls.Add(this.UpdatePanel);
			this.panelHolder.Controls.Add(this.createWordsPanel);
			this.panelHolder.Controls.Add(this.createWordListsPanel);
			this.panelHolder.Controls.Add(this.studyNotesPanel);
			this.panelHolder.Controls.Add(this.studyWordsPanel);
			// 
			// mainpanel
			// 
			this.mainpanel.Location = new System.Drawing.Point(0, 0);
			this.mainpanel.Name = "mainpanel";
			this.mainpanel.Size = new System.Drawing.Size(550, 606);
			this.mainpanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainpanel.Controls.Add(this.axWebBrowserMainPanel);
			this.mainpanel.Controls.Add(this.refreshBtn);
			this.mainpanel.Controls.Add(this.specialEditionBtn);
			// 
			// UpdatePanel
			// 
			this.UpdatePanel.Location = new System.Drawing.Point(0, 0);
			this.UpdatePanel.Name = "UpdatePanel";
			this.UpdatePanel.Size = new System.Drawing.Size(550, 606);
			this.UpdatePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UpdatePanel.Visible = false;
			this.UpdatePanel.Controls.Add(this.forIPodLabel);
			this.UpdatePanel.Controls.Add(this.contentForIPodListBox);
			this.UpdatePanel.Controls.Add(this.libraryToIpod);
			this.UpdatePanel.Controls.Add(this.ipodtoLibrary);
			this.UpdatePanel.Controls.Add(this.removeItemFromFor);
			this.UpdatePanel.Controls.Add(this.clearContentForIPodBtn);
			this.UpdatePanel.Controls.Add(this.filesInForTitle);
			this.UpdatePanel.Controls.Add(this.numberOfFilesInFor);
			this.UpdatePanel.Controls.Add(this.UpdateBtn);
			this.UpdatePanel.Controls.Add(this.addContentsToIpodBtn);
			this.UpdatePanel.Controls.Add(this.ExportBtn);
			this.UpdatePanel.Controls.Add(this.onIPodLabel);
			this.UpdatePanel.Controls.Add(this.ipodContentsListBox);
			this.UpdatePanel.Controls.Add(this.removeFromIPodBtn);
			this.UpdatePanel.Controls.Add(this.clearIpodBtn);
			this.UpdatePanel.Controls.Add(this.filesInOnTitle);
			this.UpdatePanel.Controls.Add(this.numberOfFilesInOn);
			this.UpdatePanel.Controls.Add(this.filesOnIpodTitle);
			this.UpdatePanel.Controls.Add(this.filesOnIpodLabel);
			this.UpdatePanel.Controls.Add(this.filesAvailableTitle);
			this.UpdatePanel.Controls.Add(this.filesAvailableLabel);
			this.UpdatePanel.Controls.Add(this.progressBar1);
			this.UpdatePanel.Controls.Add(this.HelpBtnStudyOnIPod);
			// 
			// createWordsPanel
			// 
			this.createWordsPanel.Location = new System.Drawing.Point(0, 0);
			this.createWordsPanel.Name = "createWordsPanel";
			this.createWordsPanel.Size = new System.Drawing.Size(550, 606);
			this.createWordsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.createWordsPanel.Visible = false;
			this.createWordsPanel.Controls.Add(this.wordTitle);
			this.createWordsPanel.Controls.Add(this.wordTextBox);
			this.createWordsPanel.Controls.Add(this.posTitle);
			this.createWordsPanel.Controls.Add(this.partOfSpeechComboBox);
			this.createWordsPanel.Controls.Add(this.definitionTitle);
			this.createWordsPanel.Controls.Add(this.definitionTextBox);
			this.createWordsPanel.Controls.Add(this.wordListOnCreateTitle);
			this.createWordsPanel.Controls.Add(this.wordListTextBoxOnCreateWordsPage);
			this.createWordsPanel.Controls.Add(this.AddCreatedWordToDatabaseBtn);
			this.createWordsPanel.Controls.Add(this.clearWordEntriesBtn);
			this.createWordsPanel.Controls.Add(this.findWordToEditBtn);
			this.createWordsPanel.Controls.Add(this.trial2Label);
			this.createWordsPanel.Controls.Add(this.HelpBtnForWordCreate);
			this.createWordsPanel.Controls.Add(this.compileWordsBtn);
			this.createWordsPanel.Controls.Add(this.wordgenerateBtn);
			this.createWordsPanel.Controls.Add(this.wordgenerateBtn2);
			// 
			// createWordListsPanel
			// 
			this.createWordListsPanel.Location = new System.Drawing.Point(0, 0);
			this.createWordListsPanel.Name = "createWordListsPanel";
			this.createWordListsPanel.Size = new System.Drawing.Size(550, 606);
			this.createWordListsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.createWordListsPanel.Visible = false;
			this.createWordListsPanel.Controls.Add(this.wordListNameTitle);
			this.createWordListsPanel.Controls.Add(this.CreateOrEditWordListNameTextBox);
			this.createWordListsPanel.Controls.Add(this.wordListFolderTitle);
			this.createWordListsPanel.Controls.Add(this.folderNameForWordlist);
			this.createWordListsPanel.Controls.Add(this.wordSearchTitle);
			this.createWordListsPanel.Controls.Add(this.wordSearchTextBox);
			this.createWordListsPanel.Controls.Add(this.WordSearchReturnedListListBox);
			this.createWordListsPanel.Controls.Add(this.addWordToWordListBtn);
			this.createWordListsPanel.Controls.Add(this.AddWordsToWordListBtn);
			this.createWordListsPanel.Controls.Add(this.clearWordInNewWordListBtn);
			this.createWordListsPanel.Controls.Add(this.clearWordsFromNewWordListBtn);
			this.createWordListsPanel.Controls.Add(this.editExistingWordlist);
			this.createWordListsPanel.Controls.Add(this.wordsOnListTitle);
			this.createWordListsPanel.Controls.Add(this.wordsOnNewWordListListBox);
			this.createWordListsPanel.Controls.Add(this.createNewWordListBtn);
			this.createWordListsPanel.Controls.Add(this.saveChangesToExistingWordListBtn);
			this.createWordListsPanel.Controls.Add(this.trial3Label);
			this.createWordListsPanel.Controls.Add(this.HelpBtnCreateWordlists);
			// 
			// studyNotesPanel
			// 
			this.studyNotesPanel.Location = new System.Drawing.Point(0, 0);
			this.studyNotesPanel.Name = "studyNotesPanel";
			this.studyNotesPanel.Size = new System.Drawing.Size(550, 606);
			this.studyNotesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.studyNotesPanel.Visible = false;
			this.studyNotesPanel.Controls.Add(this.noteTitleTitle);
			this.studyNotesPanel.Controls.Add(this.studyNotesCreatorTitleTextBox);
			this.studyNotesPanel.Controls.Add(this.noteFolderTitle);
			this.studyNotesPanel.Controls.Add(this.folderNameForNote);
			this.studyNotesPanel.Controls.Add(this.noteEntryTextBox);
			this.studyNotesPanel.Controls.Add(this.createStudyNotesBtn);
			this.studyNotesPanel.Controls.Add(this.saveNoteBtn);
			this.studyNotesPanel.Controls.Add(this.clearNewNoteBtn);
			this.studyNotesPanel.Controls.Add(this.trial4Label);
			this.studyNotesPanel.Controls.Add(this.HelpBtnCreateNotes);
			// 
			// studyWordsPanel
			// 
			this.studyWordsPanel.Location = new System.Drawing.Point(0, 0);
			this.studyWordsPanel.Name = "studyWordsPanel";
			this.studyWordsPanel.Size = new System.Drawing.Size(550, 606);
			this.studyWordsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.studyWordsPanel.Visible = false;
			this.studyWordsPanel.Controls.Add(this.contentsTitleLabel);
			this.studyWordsPanel.Controls.Add(this.WordSearcherLbl);
			this.studyWordsPanel.Controls.Add(this.wordSearchTextBoxForWordStudy);
			this.studyWordsPanel.Controls.Add(this.WordSearchReturnedListListBoxForWordStudy);
			this.studyWordsPanel.Controls.Add(this.ShowAllBtn_StudyOnPC);
			this.studyWordsPanel.Controls.Add(this.randomBtn);
			this.studyWordsPanel.Controls.Add(this.delayTitle);
			this.studyWordsPanel.Controls.Add(this.definitionShowTime);
			this.studyWordsPanel.Controls.Add(this.wordNameStudyDefinitionLabel);
			this.studyWordsPanel.Controls.Add(this.wordStudyDefinitionLabel);
			this.studyWordsPanel.Controls.Add(this.HelpBtnStudyOnPC);
			// 
			// axWebBrowserMainPanel
			// 
			this.axWebBrowserMainPanel.Location = new System.Drawing.Point(8, 8);
			this.axWebBrowserMainPanel.Name = "axWebBrowserMainPanel";
			this.axWebBrowserMainPanel.Size = new System.Drawing.Size(530, 520);
			this.axWebBrowserMainPanel.DownloadComplete += new System.EventHandler(this.mainpanel_DownloadComplete);
			this.axWebBrowserMainPanel.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.mainpanel_naverror);
			// 
			// refreshBtn
			// 
			this.refreshBtn.Location = new System.Drawing.Point(8, 536);
			this.refreshBtn.Name = "refreshBtn";
			this.refreshBtn.Size = new System.Drawing.Size(100, 26);
			this.refreshBtn.Text = "Refresh";
			this.refreshBtn.Click += new System.EventHandler(this.refreshBtn_Click);
			// 
			// specialEditionBtn
			// 
			this.specialEditionBtn.Location = new System.Drawing.Point(116, 536);
			this.specialEditionBtn.Name = "specialEditionBtn";
			this.specialEditionBtn.Size = new System.Drawing.Size(200, 26);
			this.specialEditionBtn.Text = "Special edition content";
			this.specialEditionBtn.Click += new System.EventHandler(this.button1_Click_2);
			// 
			// forIPodLabel
			// 
			this.forIPodLabel.Location = new System.Drawing.Point(8, 8);
			this.forIPodLabel.Name = "forIPodLabel";
			this.forIPodLabel.Size = new System.Drawing.Size(250, 18);
			this.forIPodLabel.Text = "To put on the iPod:";
			// 
			// contentForIPodListBox
			// 
			this.contentForIPodListBox.Location = new System.Drawing.Point(8, 28);
			this.contentForIPodListBox.Name = "contentForIPodListBox";
			this.contentForIPodListBox.Size = new System.Drawing.Size(250, 250);
			this.contentForIPodListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.contentForIPodListBox.DoubleClick += new System.EventHandler(this.contentForIPodListBox_DoubleClick);
			this.contentForIPodListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ContentForIpodListBox_KeyUp);
			// 
			// libraryToIpod
			// 
			this.libraryToIpod.Location = new System.Drawing.Point(8, 284);
			this.libraryToIpod.Name = "libraryToIpod";
			this.libraryToIpod.Size = new System.Drawing.Size(120, 24);
			this.libraryToIpod.Text = "Add from library";
			this.libraryToIpod.Click += new System.EventHandler(this.libraryToIpod_Click);
			// 
			// ipodtoLibrary
			// 
			this.ipodtoLibrary.Location = new System.Drawing.Point(136, 284);
			this.ipodtoLibrary.Name = "ipodtoLibrary";
			this.ipodtoLibrary.Size = new System.Drawing.Size(122, 24);
			this.ipodtoLibrary.Text = "Take off";
			this.ipodtoLibrary.Click += new System.EventHandler(this.ipodtoLibrary_Click);
			// 
			// removeItemFromFor
			// 
			this.removeItemFromFor.Location = new System.Drawing.Point(8, 312);
			this.removeItemFromFor.Name = "removeItemFromFor";
			this.removeItemFromFor.Size = new System.Drawing.Size(120, 24);
			this.removeItemFromFor.Text = "Remove selected";
			this.removeItemFromFor.Click += new System.EventHandler(this.removeItemFromFor_Click);
			// 
			// clearContentForIPodBtn
			// 
			this.clearContentForIPodBtn.Location = new System.Drawing.Point(136, 312);
			this.clearContentForIPodBtn.Name = "clearContentForIPodBtn";
			this.clearContentForIPodBtn.Size = new System.Drawing.Size(122, 24);
			this.clearContentForIPodBtn.Text = "Clear";
			this.clearContentForIPodBtn.Click += new System.EventHandler(this.clearContentForIPodBtn_Click);
			// 
			// filesInForTitle
			// 
			this.filesInForTitle.Location = new System.Drawing.Point(8, 342);
			this.filesInForTitle.Name = "filesInForTitle";
			this.filesInForTitle.Size = new System.Drawing.Size(120, 18);
			this.filesInForTitle.Text = "Files:";
			// 
			// numberOfFilesInFor
			// 
			this.numberOfFilesInFor.Location = new System.Drawing.Point(136, 342);
			this.numberOfFilesInFor.Name = "numberOfFilesInFor";
			this.numberOfFilesInFor.Size = new System.Drawing.Size(120, 18);
			this.numberOfFilesInFor.Text = "0";
			// 
			// UpdateBtn
			// 
			this.UpdateBtn.Location = new System.Drawing.Point(8, 366);
			this.UpdateBtn.Name = "UpdateBtn";
			this.UpdateBtn.Size = new System.Drawing.Size(120, 26);
			this.UpdateBtn.Text = "Update iPod";
			this.UpdateBtn.Click += new System.EventHandler(this.UpdateBtn_Click);
			// 
			// addContentsToIpodBtn
			// 
			this.addContentsToIpodBtn.Location = new System.Drawing.Point(136, 366);
			this.addContentsToIpodBtn.Name = "addContentsToIpodBtn";
			this.addContentsToIpodBtn.Size = new System.Drawing.Size(122, 26);
			this.addContentsToIpodBtn.Text = "Add to iPod";
			this.addContentsToIpodBtn.Click += new System.EventHandler(this.addContentsToIpodBtn_Click);
			// 
			// ExportBtn
			// 
			this.ExportBtn.Location = new System.Drawing.Point(8, 398);
			this.ExportBtn.Name = "ExportBtn";
			this.ExportBtn.Size = new System.Drawing.Size(120, 26);
			this.ExportBtn.Text = "Export...";
			this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
			// 
			// onIPodLabel
			// 
			this.onIPodLabel.Location = new System.Drawing.Point(280, 8);
			this.onIPodLabel.Name = "onIPodLabel";
			this.onIPodLabel.Size = new System.Drawing.Size(250, 18);
			this.onIPodLabel.Text = "On the iPod:";
			// 
			// ipodContentsListBox
			// 
			this.ipodContentsListBox.Location = new System.Drawing.Point(280, 28);
			this.ipodContentsListBox.Name = "ipodContentsListBox";
			this.ipodContentsListBox.Size = new System.Drawing.Size(250, 250);
			this.ipodContentsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// removeFromIPodBtn
			// 
			this.removeFromIPodBtn.Location = new System.Drawing.Point(280, 284);
			this.removeFromIPodBtn.Name = "removeFromIPodBtn";
			this.removeFromIPodBtn.Size = new System.Drawing.Size(120, 24);
			this.removeFromIPodBtn.Text = "Remove from iPod";
			this.removeFromIPodBtn.Click += new System.EventHandler(this.removeFromIPodBtn_Click);
			// 
			// clearIpodBtn
			// 
			this.clearIpodBtn.Location = new System.Drawing.Point(408, 284);
			this.clearIpodBtn.Name = "clearIpodBtn";
			this.clearIpodBtn.Size = new System.Drawing.Size(122, 24);
			this.clearIpodBtn.Text = "Clear iPod";
			this.clearIpodBtn.Click += new System.EventHandler(this.clearIpodBtn_Click);
			// 
			// filesInOnTitle
			// 
			this.filesInOnTitle.Location = new System.Drawing.Point(280, 312);
			this.filesInOnTitle.Name = "filesInOnTitle";
			this.filesInOnTitle.Size = new System.Drawing.Size(150, 18);
			this.filesInOnTitle.Text = "Files of these items:";
			// 
			// numberOfFilesInOn
			// 
			this.numberOfFilesInOn.Location = new System.Drawing.Point(430, 312);
			this.numberOfFilesInOn.Name = "numberOfFilesInOn";
			this.numberOfFilesInOn.Size = new System.Drawing.Size(100, 18);
			this.numberOfFilesInOn.Text = "-";
			// 
			// filesOnIpodTitle
			// 
			this.filesOnIpodTitle.Location = new System.Drawing.Point(280, 332);
			this.filesOnIpodTitle.Name = "filesOnIpodTitle";
			this.filesOnIpodTitle.Size = new System.Drawing.Size(150, 18);
			this.filesOnIpodTitle.Text = "Files on the iPod:";
			// 
			// filesOnIpodLabel
			// 
			this.filesOnIpodLabel.Location = new System.Drawing.Point(430, 332);
			this.filesOnIpodLabel.Name = "filesOnIpodLabel";
			this.filesOnIpodLabel.Size = new System.Drawing.Size(100, 18);
			this.filesOnIpodLabel.Text = "-";
			// 
			// filesAvailableTitle
			// 
			this.filesAvailableTitle.Location = new System.Drawing.Point(280, 352);
			this.filesAvailableTitle.Name = "filesAvailableTitle";
			this.filesAvailableTitle.Size = new System.Drawing.Size(150, 18);
			this.filesAvailableTitle.Text = "Space remaining:";
			// 
			// filesAvailableLabel
			// 
			this.filesAvailableLabel.Location = new System.Drawing.Point(430, 352);
			this.filesAvailableLabel.Name = "filesAvailableLabel";
			this.filesAvailableLabel.Size = new System.Drawing.Size(100, 18);
			this.filesAvailableLabel.Text = "-";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(8, 432);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(522, 20);
			this.progressBar1.Visible = false;
			// 
			// HelpBtnStudyOnIPod
			// 
			this.HelpBtnStudyOnIPod.Location = new System.Drawing.Point(8, 460);
			this.HelpBtnStudyOnIPod.Name = "HelpBtnStudyOnIPod";
			this.HelpBtnStudyOnIPod.Size = new System.Drawing.Size(200, 18);
			this.HelpBtnStudyOnIPod.Text = "Help: studying on your iPod";
			this.HelpBtnStudyOnIPod.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpBtnStudyOnIPod_LinkClicked);
			// 
			// wordTitle
			// 
			this.wordTitle.Location = new System.Drawing.Point(8, 8);
			this.wordTitle.Name = "wordTitle";
			this.wordTitle.Size = new System.Drawing.Size(120, 18);
			this.wordTitle.Text = "Word:";
			// 
			// wordTextBox
			// 
			this.wordTextBox.Location = new System.Drawing.Point(130, 8);
			this.wordTextBox.Name = "wordTextBox";
			this.wordTextBox.Size = new System.Drawing.Size(200, 20);
			// 
			// posTitle
			// 
			this.posTitle.Location = new System.Drawing.Point(8, 36);
			this.posTitle.Name = "posTitle";
			this.posTitle.Size = new System.Drawing.Size(120, 18);
			this.posTitle.Text = "Part of speech:";
			// 
			// partOfSpeechComboBox
			// 
			this.partOfSpeechComboBox.Location = new System.Drawing.Point(130, 36);
			this.partOfSpeechComboBox.Name = "partOfSpeechComboBox";
			this.partOfSpeechComboBox.Size = new System.Drawing.Size(200, 21);
			this.partOfSpeechComboBox.Items.AddRange(new object[] {"noun", "verb", "adjective", "adverb", "pronoun", "preposition", "conjunction", "interjection"});
			// 
			// definitionTitle
			// 
			this.definitionTitle.Location = new System.Drawing.Point(8, 64);
			this.definitionTitle.Name = "definitionTitle";
			this.definitionTitle.Size = new System.Drawing.Size(120, 18);
			this.definitionTitle.Text = "Definition:";
			// 
			// definitionTextBox
			// 
			this.definitionTextBox.Location = new System.Drawing.Point(130, 64);
			this.definitionTextBox.Name = "definitionTextBox";
			this.definitionTextBox.Size = new System.Drawing.Size(400, 120);
			this.definitionTextBox.Multiline = true;
			// 
			// wordListOnCreateTitle
			// 
			this.wordListOnCreateTitle.Location = new System.Drawing.Point(8, 192);
			this.wordListOnCreateTitle.Name = "wordListOnCreateTitle";
			this.wordListOnCreateTitle.Size = new System.Drawing.Size(120, 18);
			this.wordListOnCreateTitle.Text = "Add to wordlist:";
			// 
			// wordListTextBoxOnCreateWordsPage
			// 
			this.wordListTextBoxOnCreateWordsPage.Location = new System.Drawing.Point(130, 192);
			this.wordListTextBoxOnCreateWordsPage.Name = "wordListTextBoxOnCreateWordsPage";
			this.wordListTextBoxOnCreateWordsPage.Size = new System.Drawing.Size(200, 20);
			// 
			// AddCreatedWordToDatabaseBtn
			// 
			this.AddCreatedWordToDatabaseBtn.Location = new System.Drawing.Point(130, 222);
			this.AddCreatedWordToDatabaseBtn.Name = "AddCreatedWordToDatabaseBtn";
			this.AddCreatedWordToDatabaseBtn.Size = new System.Drawing.Size(120, 26);
			this.AddCreatedWordToDatabaseBtn.Text = "Create Word";
			this.AddCreatedWordToDatabaseBtn.Click += new System.EventHandler(this.AddCreatedWordToDatabaseBtn_Click);
			// 
			// clearWordEntriesBtn
			// 
			this.clearWordEntriesBtn.Location = new System.Drawing.Point(258, 222);
			this.clearWordEntriesBtn.Name = "clearWordEntriesBtn";
			this.clearWordEntriesBtn.Size = new System.Drawing.Size(80, 26);
			this.clearWordEntriesBtn.Text = "Clear";
			this.clearWordEntriesBtn.Click += new System.EventHandler(this.clearWordEntriesBtn_Click);
			// 
			// findWordToEditBtn
			// 
			this.findWordToEditBtn.Location = new System.Drawing.Point(346, 222);
			this.findWordToEditBtn.Name = "findWordToEditBtn";
			this.findWordToEditBtn.Size = new System.Drawing.Size(120, 26);
			this.findWordToEditBtn.Text = "Find to edit";
			this.findWordToEditBtn.Click += new System.EventHandler(this.findWordToEditBtn_Click);
			// 
			// trial2Label
			// 
			this.trial2Label.Location = new System.Drawing.Point(130, 256);
			this.trial2Label.Name = "trial2Label";
			this.trial2Label.Size = new System.Drawing.Size(300, 18);
			this.trial2Label.Text = "Trial version: word creation is limited";
			this.trial2Label.ForeColor = System.Drawing.Color.Red;
			// 
			// HelpBtnForWordCreate
			// 
			this.HelpBtnForWordCreate.Location = new System.Drawing.Point(130, 280);
			this.HelpBtnForWordCreate.Name = "HelpBtnForWordCreate";
			this.HelpBtnForWordCreate.Size = new System.Drawing.Size(200, 18);
			this.HelpBtnForWordCreate.Text = "Help: creating words";
			this.HelpBtnForWordCreate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpBtnForWordCreate_LinkClicked);
			// 
			// compileWordsBtn
			// 
			this.compileWordsBtn.Location = new System.Drawing.Point(8, 560);
			this.compileWordsBtn.Name = "compileWordsBtn";
			this.compileWordsBtn.Size = new System.Drawing.Size(80, 24);
			this.compileWordsBtn.Text = "Compile";
			this.compileWordsBtn.Visible = false;
			this.compileWordsBtn.Click += new System.EventHandler(this.compileWordsBtn_Click);
			// 
			// wordgenerateBtn
			// 
			this.wordgenerateBtn.Location = new System.Drawing.Point(8, 560);
			this.wordgenerateBtn.Name = "wordgenerateBtn";
			this.wordgenerateBtn.Size = new System.Drawing.Size(80, 24);
			this.wordgenerateBtn.Text = "Compile";
			this.wordgenerateBtn.Visible = false;
			this.wordgenerateBtn.Click += new System.EventHandler(this.wordgenerateBtn_Click);
			// 
			// wordgenerateBtn2
			// 
			this.wordgenerateBtn2.Location = new System.Drawing.Point(8, 560);
			this.wordgenerateBtn2.Name = "wordgenerateBtn2";
			this.wordgenerateBtn2.Size = new System.Drawing.Size(80, 24);
			this.wordgenerateBtn2.Text = "Compile";
			this.wordgenerateBtn2.Visible = false;
			this.wordgenerateBtn2.Click += new System.EventHandler(this.wordgenerateBtn_Click_1);
			// 
			// wordListNameTitle
			// 
			this.wordListNameTitle.Location = new System.Drawing.Point(8, 8);
			this.wordListNameTitle.Name = "wordListNameTitle";
			this.wordListNameTitle.Size = new System.Drawing.Size(110, 18);
			this.wordListNameTitle.Text = "Wordlist name:";
			// 
			// CreateOrEditWordListNameTextBox
			// 
			this.CreateOrEditWordListNameTextBox.Location = new System.Drawing.Point(120, 8);
			this.CreateOrEditWordListNameTextBox.Name = "CreateOrEditWordListNameTextBox";
			this.CreateOrEditWordListNameTextBox.Size = new System.Drawing.Size(150, 20);
			this.CreateOrEditWordListNameTextBox.TextChanged += new System.EventHandler(this.CreateOrEditWordListNameTextBox_TextChanged);
			// 
			// wordListFolderTitle
			// 
			this.wordListFolderTitle.Location = new System.Drawing.Point(280, 8);
			this.wordListFolderTitle.Name = "wordListFolderTitle";
			this.wordListFolderTitle.Size = new System.Drawing.Size(60, 18);
			this.wordListFolderTitle.Text = "Folder:";
			// 
			// folderNameForWordlist
			// 
			this.folderNameForWordlist.Location = new System.Drawing.Point(340, 8);
			this.folderNameForWordlist.Name = "folderNameForWordlist";
			this.folderNameForWordlist.Size = new System.Drawing.Size(190, 20);
			// 
			// wordSearchTitle
			// 
			this.wordSearchTitle.Location = new System.Drawing.Point(8, 36);
			this.wordSearchTitle.Name = "wordSearchTitle";
			this.wordSearchTitle.Size = new System.Drawing.Size(110, 18);
			this.wordSearchTitle.Text = "Search words:";
			// 
			// wordSearchTextBox
			// 
			this.wordSearchTextBox.Location = new System.Drawing.Point(8, 56);
			this.wordSearchTextBox.Name = "wordSearchTextBox";
			this.wordSearchTextBox.Size = new System.Drawing.Size(200, 20);
			this.wordSearchTextBox.TextChanged += new System.EventHandler(this.wordSearchTextBox_TextChanged);
			this.wordSearchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.wordSearchTextBox_KeyPress);
			// 
			// WordSearchReturnedListListBox
			// 
			this.WordSearchReturnedListListBox.Location = new System.Drawing.Point(8, 80);
			this.WordSearchReturnedListListBox.Name = "WordSearchReturnedListListBox";
			this.WordSearchReturnedListListBox.Size = new System.Drawing.Size(200, 300);
			this.WordSearchReturnedListListBox.DoubleClick += new System.EventHandler(this.WordSearchReturnedListListBox_DoubleClick);
			this.WordSearchReturnedListListBox.SelectedIndexChanged += new System.EventHandler(this.WordSearchReturnedListListBox_SelectedIndexChanged);
			// 
			// addWordToWordListBtn
			// 
			this.addWordToWordListBtn.Location = new System.Drawing.Point(216, 120);
			this.addWordToWordListBtn.Name = "addWordToWordListBtn";
			this.addWordToWordListBtn.Size = new System.Drawing.Size(100, 24);
			this.addWordToWordListBtn.Text = "Add >";
			this.addWordToWordListBtn.Click += new System.EventHandler(this.addWordToWordListBtn_Click);
			// 
			// AddWordsToWordListBtn
			// 
			this.AddWordsToWordListBtn.Location = new System.Drawing.Point(216, 150);
			this.AddWordsToWordListBtn.Name = "AddWordsToWordListBtn";
			this.AddWordsToWordListBtn.Size = new System.Drawing.Size(100, 24);
			this.AddWordsToWordListBtn.Text = "Add all >>";
			this.AddWordsToWordListBtn.Click += new System.EventHandler(this.AddWordsToWordListBtn_Click);
			// 
			// clearWordInNewWordListBtn
			// 
			this.clearWordInNewWordListBtn.Location = new System.Drawing.Point(216, 180);
			this.clearWordInNewWordListBtn.Name = "clearWordInNewWordListBtn";
			this.clearWordInNewWordListBtn.Size = new System.Drawing.Size(100, 24);
			this.clearWordInNewWordListBtn.Text = "< Remove";
			this.clearWordInNewWordListBtn.Click += new System.EventHandler(this.clearWordInNewWordListBtn_Click);
			// 
			// clearWordsFromNewWordListBtn
			// 
			this.clearWordsFromNewWordListBtn.Location = new System.Drawing.Point(216, 210);
			this.clearWordsFromNewWordListBtn.Name = "clearWordsFromNewWordListBtn";
			this.clearWordsFromNewWordListBtn.Size = new System.Drawing.Size(100, 24);
			this.clearWordsFromNewWordListBtn.Text = "Clear";
			this.clearWordsFromNewWordListBtn.Click += new System.EventHandler(this.clearWordsFromNewWordListBtn_Click);
			// 
			// editExistingWordlist
			// 
			this.editExistingWordlist.Location = new System.Drawing.Point(216, 240);
			this.editExistingWordlist.Name = "editExistingWordlist";
			this.editExistingWordlist.Size = new System.Drawing.Size(100, 24);
			this.editExistingWordlist.Text = "Edit selected";
			this.editExistingWordlist.Click += new System.EventHandler(this.editExistingWordlist_Click);
			// 
			// wordsOnListTitle
			// 
			this.wordsOnListTitle.Location = new System.Drawing.Point(330, 36);
			this.wordsOnListTitle.Name = "wordsOnListTitle";
			this.wordsOnListTitle.Size = new System.Drawing.Size(200, 18);
			this.wordsOnListTitle.Text = "Words on the wordlist:";
			// 
			// wordsOnNewWordListListBox
			// 
			this.wordsOnNewWordListListBox.Location = new System.Drawing.Point(330, 56);
			this.wordsOnNewWordListListBox.Name = "wordsOnNewWordListListBox";
			this.wordsOnNewWordListListBox.Size = new System.Drawing.Size(200, 324);
			this.wordsOnNewWordListListBox.DoubleClick += new System.EventHandler(this.wordsOnNewWordListListBox_DoubleClick);
			this.wordsOnNewWordListListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.WordsOnWordListBox_KeyUp);
			// 
			// createNewWordListBtn
			// 
			this.createNewWordListBtn.Location = new System.Drawing.Point(330, 388);
			this.createNewWordListBtn.Name = "createNewWordListBtn";
			this.createNewWordListBtn.Size = new System.Drawing.Size(200, 26);
			this.createNewWordListBtn.Text = "Create Wordlist";
			this.createNewWordListBtn.Click += new System.EventHandler(this.createNewWordListBtn_Click);
			// 
			// saveChangesToExistingWordListBtn
			// 
			this.saveChangesToExistingWordListBtn.Location = new System.Drawing.Point(330, 388);
			this.saveChangesToExistingWordListBtn.Name = "saveChangesToExistingWordListBtn";
			this.saveChangesToExistingWordListBtn.Size = new System.Drawing.Size(200, 26);
			this.saveChangesToExistingWordListBtn.Text = "Save Changes";
			this.saveChangesToExistingWordListBtn.Visible = false;
			this.saveChangesToExistingWordListBtn.Click += new System.EventHandler(this.saveChangesToExistingWordListBtn_Click);
			// 
			// trial3Label
			// 
			this.trial3Label.Location = new System.Drawing.Point(8, 420);
			this.trial3Label.Name = "trial3Label";
			this.trial3Label.Size = new System.Drawing.Size(300, 18);
			this.trial3Label.Text = "Trial version: wordlist creation is limited";
			this.trial3Label.ForeColor = System.Drawing.Color.Red;
			// 
			// HelpBtnCreateWordlists
			// 
			this.HelpBtnCreateWordlists.Location = new System.Drawing.Point(8, 444);
			this.HelpBtnCreateWordlists.Name = "HelpBtnCreateWordlists";
			this.HelpBtnCreateWordlists.Size = new System.Drawing.Size(250, 18);
			this.HelpBtnCreateWordlists.Text = "Help: creating and editing wordlists";
			this.HelpBtnCreateWordlists.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpBtnCreateWordlists_LinkClicked);
			// 
			// noteTitleTitle
			// 
			this.noteTitleTitle.Location = new System.Drawing.Point(8, 8);
			this.noteTitleTitle.Name = "noteTitleTitle";
			this.noteTitleTitle.Size = new System.Drawing.Size(80, 18);
			this.noteTitleTitle.Text = "Title:";
			// 
			// studyNotesCreatorTitleTextBox
			// 
			this.studyNotesCreatorTitleTextBox.Location = new System.Drawing.Point(90, 8);
			this.studyNotesCreatorTitleTextBox.Name = "studyNotesCreatorTitleTextBox";
			this.studyNotesCreatorTitleTextBox.Size = new System.Drawing.Size(200, 20);
			this.studyNotesCreatorTitleTextBox.TextChanged += new System.EventHandler(this.studyNotesCreatorTitleTextBox_TextChanged);
			this.studyNotesCreatorTitleTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.studyNotesCreatorTitleTextBox_KeyUp);
			// 
			// noteFolderTitle
			// 
			this.noteFolderTitle.Location = new System.Drawing.Point(300, 8);
			this.noteFolderTitle.Name = "noteFolderTitle";
			this.noteFolderTitle.Size = new System.Drawing.Size(50, 18);
			this.noteFolderTitle.Text = "Folder:";
			// 
			// folderNameForNote
			// 
			this.folderNameForNote.Location = new System.Drawing.Point(350, 8);
			this.folderNameForNote.Name = "folderNameForNote";
			this.folderNameForNote.Size = new System.Drawing.Size(180, 20);
			// 
			// noteEntryTextBox
			// 
			this.noteEntryTextBox.Location = new System.Drawing.Point(8, 36);
			this.noteEntryTextBox.Name = "noteEntryTextBox";
			this.noteEntryTextBox.Size = new System.Drawing.Size(522, 300);
			this.noteEntryTextBox.Multiline = true;
			this.noteEntryTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.noteEntryTextBox_KeyUp);
			// 
			// createStudyNotesBtn
			// 
			this.createStudyNotesBtn.Location = new System.Drawing.Point(8, 344);
			this.createStudyNotesBtn.Name = "createStudyNotesBtn";
			this.createStudyNotesBtn.Size = new System.Drawing.Size(120, 26);
			this.createStudyNotesBtn.Text = "Create Note";
			this.createStudyNotesBtn.Click += new System.EventHandler(this.createStudyNotesBtn_Click);
			// 
			// saveNoteBtn
			// 
			this.saveNoteBtn.Location = new System.Drawing.Point(8, 344);
			this.saveNoteBtn.Name = "saveNoteBtn";
			this.saveNoteBtn.Size = new System.Drawing.Size(120, 26);
			this.saveNoteBtn.Text = "Save Note";
			this.saveNoteBtn.Visible = false;
			this.saveNoteBtn.Click += new System.EventHandler(this.saveNoteBtn_Click);
			// 
			// clearNewNoteBtn
			// 
			this.clearNewNoteBtn.Location = new System.Drawing.Point(136, 344);
			this.clearNewNoteBtn.Name = "clearNewNoteBtn";
			this.clearNewNoteBtn.Size = new System.Drawing.Size(80, 26);
			this.clearNewNoteBtn.Text = "Clear";
			this.clearNewNoteBtn.Click += new System.EventHandler(this.clearNewNoteBtn_Click);
			// 
			// trial4Label
			// 
			this.trial4Label.Location = new System.Drawing.Point(8, 378);
			this.trial4Label.Name = "trial4Label";
			this.trial4Label.Size = new System.Drawing.Size(300, 18);
			this.trial4Label.Text = "Trial version: note creation is limited";
			this.trial4Label.ForeColor = System.Drawing.Color.Red;
			// 
			// HelpBtnCreateNotes
			// 
			this.HelpBtnCreateNotes.Location = new System.Drawing.Point(8, 402);
			this.HelpBtnCreateNotes.Name = "HelpBtnCreateNotes";
			this.HelpBtnCreateNotes.Size = new System.Drawing.Size(250, 18);
			this.HelpBtnCreateNotes.Text = "Help: creating and editing notes";
			this.HelpBtnCreateNotes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpBtnCreateNotes_LinkClicked);
			// 
			// WordSearcherLbl
			// 
			this.WordSearcherLbl.Location = new System.Drawing.Point(8, 8);
			this.WordSearcherLbl.Name = "WordSearcherLbl";
			this.WordSearcherLbl.Size = new System.Drawing.Size(200, 18);
			this.WordSearcherLbl.Text = "Search words:";
			// 
			// contentsTitleLabel
			// 
			this.contentsTitleLabel.Location = new System.Drawing.Point(8, 8);
			this.contentsTitleLabel.Name = "contentsTitleLabel";
			this.contentsTitleLabel.Size = new System.Drawing.Size(200, 18);
			this.contentsTitleLabel.Visible = false;
			// 
			// wordSearchTextBoxForWordStudy
			// 
			this.wordSearchTextBoxForWordStudy.Location = new System.Drawing.Point(8, 28);
			this.wordSearchTextBoxForWordStudy.Name = "wordSearchTextBoxForWordStudy";
			this.wordSearchTextBoxForWordStudy.Size = new System.Drawing.Size(200, 20);
			this.wordSearchTextBoxForWordStudy.TextChanged += new System.EventHandler(this.wordSearchTextBoxForWordStudy_TextChanged);
			// 
			// WordSearchReturnedListListBoxForWordStudy
			// 
			this.WordSearchReturnedListListBoxForWordStudy.Location = new System.Drawing.Point(8, 52);
			this.WordSearchReturnedListListBoxForWordStudy.Name = "WordSearchReturnedListListBoxForWordStudy";
			this.WordSearchReturnedListListBoxForWordStudy.Size = new System.Drawing.Size(200, 330);
			this.WordSearchReturnedListListBoxForWordStudy.SelectedIndexChanged += new System.EventHandler(this.WordSearchReturnedListListBoxForWordStudy_SelectedIndexChanged);
			// 
			// ShowAllBtn_StudyOnPC
			// 
			this.ShowAllBtn_StudyOnPC.Location = new System.Drawing.Point(8, 388);
			this.ShowAllBtn_StudyOnPC.Name = "ShowAllBtn_StudyOnPC";
			this.ShowAllBtn_StudyOnPC.Size = new System.Drawing.Size(96, 26);
			this.ShowAllBtn_StudyOnPC.Text = "Show all";
			this.ShowAllBtn_StudyOnPC.Click += new System.EventHandler(this.ShowAllBtn_StudyOnPC_Click_1);
			// 
			// randomBtn
			// 
			this.randomBtn.Location = new System.Drawing.Point(112, 388);
			this.randomBtn.Name = "randomBtn";
			this.randomBtn.Size = new System.Drawing.Size(96, 26);
			this.randomBtn.Text = "Random";
			this.randomBtn.Click += new System.EventHandler(this.randomBtn_Click);
			// 
			// delayTitle
			// 
			this.delayTitle.Location = new System.Drawing.Point(220, 8);
			this.delayTitle.Name = "delayTitle";
			this.delayTitle.Size = new System.Drawing.Size(200, 18);
			this.delayTitle.Text = "Seconds before the definition:";
			// 
			// definitionShowTime
			// 
			this.definitionShowTime.Location = new System.Drawing.Point(420, 8);
			this.definitionShowTime.Name = "definitionShowTime";
			this.definitionShowTime.Size = new System.Drawing.Size(60, 20);
			this.definitionShowTime.Maximum = new decimal(30);
			this.definitionShowTime.Value = new decimal(2);
			// 
			// wordNameStudyDefinitionLabel
			// 
			this.wordNameStudyDefinitionLabel.Location = new System.Drawing.Point(220, 40);
			this.wordNameStudyDefinitionLabel.Name = "wordNameStudyDefinitionLabel";
			this.wordNameStudyDefinitionLabel.Size = new System.Drawing.Size(310, 24);
			this.wordNameStudyDefinitionLabel.Text = " ";
			this.wordNameStudyDefinitionLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			// 
			// wordStudyDefinitionLabel
			// 
			this.wordStudyDefinitionLabel.Location = new System.Drawing.Point(220, 70);
			this.wordStudyDefinitionLabel.Name = "wordStudyDefinitionLabel";
			this.wordStudyDefinitionLabel.Size = new System.Drawing.Size(310, 310);
			this.wordStudyDefinitionLabel.Text = " ";
			// 
			// HelpBtnStudyOnPC
			// 
			this.HelpBtnStudyOnPC.Location = new System.Drawing.Point(8, 420);
			this.HelpBtnStudyOnPC.Name = "HelpBtnStudyOnPC";
			this.HelpBtnStudyOnPC.Size = new System.Drawing.Size(200, 18);
			this.HelpBtnStudyOnPC.Text = "Help: studying on the PC";
			this.HelpBtnStudyOnPC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpBtnStudyOnPC_LinkClicked);
			// 
			// openFileDialog1, saveFileDialog1
			// 
			this.openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			this.saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(1000, 640);
			this.Controls.Add(this.panelHolder);
			this.Controls.Add(this.navigationPanel);
			this.Controls.Add(this.axWebBrowserRHPanel);
			this.Controls.Add(this.libraryPanel);
			this.Controls.Add(this.axWebBrowserHidden);
			this.Controls.Add(this.axWebBrowserForImport);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "dorroLin";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
		}
	}
}
