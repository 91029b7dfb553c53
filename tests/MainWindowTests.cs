/*
 * Runs the main window under the harness with the user agreement already accepted, and checks its
 * startup state, panel switching, tree selection and queueing, worker-thread shutdown and the
 * hidden word compilers. The tests reach private controls, fields and handlers by their names as
 * strings through Harness.Get, Click and Invoke, so renaming any of them in Form1 breaks these
 * tests. RunMainWindow passes each test the Form1 window to work on.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Vocab1.Tests
{
	public class MainWindowTests
	{
		private Harness h = new Harness();

		public MainWindowTests()
		{
			// The constructor runs once per test, so each test starts with the agreement already
			// given.
			h.Agree();
		}

		[Fact]
		public void StartUpFillsTheLibraryFromTheDataFolder()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				TreeView tree = Harness.Get<TreeView>(window, "WordListTree");
				Assert.Equal("dorroLin Wordlists", tree.Nodes[0].Text);
				Assert.Equal("My StudyToGo", tree.Nodes[1].Text);
				int lists = 0;
				// Built-in lists sit two levels below the first root: folder nodes carry no Tag,
				// and each list node's Tag is its WordListInfo, whose name must match the node
				// text.
				foreach (TreeNode folder in tree.Nodes[0].Nodes)
				{
					Assert.Null(folder.Tag);
					foreach (TreeNode list in folder.Nodes)
					{
						Assert.IsType<WordListInfo>(list.Tag);
						Assert.Equal(list.Text, ((WordListInfo) list.Tag).GetName());
						lists++;
					}
				}
				Assert.True(lists > 0);
				// The count label must equal the number of lists found in the tree.
				Assert.Equal(lists.ToString(), Harness.Get<Label>(window, "numberOfWordListsLabel").Text);
				Assert.Equal(Util.getNotesCapacity().ToString(), Harness.Get<Label>(window, "totalAvailableNotesLabel").Text);
				Assert.True(Harness.Get<Label>(window, "trial1Label").Visible);
				WordListInfo first = (WordListInfo) tree.Nodes[0].Nodes[0].Nodes[0].Tag;
				// The first built-in list's first word must have its word file under the PC word
				// files path.
				Assert.True(File.Exists(Util.PCWordFilesPath() + "/" + first.words[0] + ".txt"));
				// Offline, the main panel shows the local trial page.
				object mainPanelBrowser = Harness.Get<object>(window, "axWebBrowserMainPanel");
				Assert.Equal(Harness.LocalPage("mainpaneltrial.htm"), Harness.Page(mainPanelBrowser));
				// The study notes page to download cannot be reached, so the local page comes back.
				Harness.Click(window, "gotoUpdateBtn");
				Harness.Click(window, "studyNotesToDownloadMenuItem");
				Assert.True(Harness.Get<Panel>(window, "mainpanel").Visible);
				Assert.Equal(Harness.LocalPage("mainpaneltrial.htm"), Harness.Page(mainPanelBrowser));
			});
		}

		[Fact]
		public void EachPanelButtonAndMenuItemShowsOnlyItsPanel()
		{
			// Each pair is a control to click and the single panel that must be visible
			// afterwards.
			string[][] moves = {
				new string[] {"gotoUpdateBtn", "UpdatePanel"}, new string[] {"gotoCreateBtn", "createWordsPanel"},
				new string[] {"goToCreateWordListsBtn", "createWordListsPanel"}, new string[] {"goToStudyNotesPanelBtn", "studyNotesPanel"},
				new string[] {"gotoStudyWordsPanelBtn", "studyWordsPanel"}, new string[] {"backToMainBtn", "mainpanel"},
				new string[] {"viewUpdateIPodMenuItem", "UpdatePanel"}, new string[] {"viewCreateWordsMenuItem", "createWordsPanel"},
				new string[] {"viewCreateWordListsMenuItem", "createWordListsPanel"}, new string[] {"viewStudyNotesMenuItem", "studyNotesPanel"},
				new string[] {"menuStudyOnPC", "studyWordsPanel"}, new string[] {"viewMainMenuItem", "mainpanel"},
				new string[] {"menuItemNewWord", "createWordsPanel"}, new string[] {"menuItemNewWordList", "createWordListsPanel"},
				new string[] {"menuItemNewNote", "studyNotesPanel"}};
			string[] panels = {"mainpanel", "UpdatePanel", "createWordsPanel", "createWordListsPanel", "studyNotesPanel", "studyWordsPanel"};
			h.RunMainWindow(delegate(Form1 window)
			{
				foreach (string[] move in moves)
				{
					Harness.Click(window, move[0]);
					// All six panels are checked after every click, so a control that leaves a
					// previous panel visible fails too.
					foreach (string panel in panels)
						Assert.True(Harness.Get<Panel>(window, panel).Visible == (panel == move[1]), move[0] + " shows " + panel);
				}
			});
		}

		[Fact]
		public void TreeSelectionHighlightsOneNodeAndDoubleClickQueuesOnTheUpdatePanel()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				TreeView tree = Harness.Get<TreeView>(window, "WordListTree");
				TreeNode builtInList = tree.Nodes[0].Nodes[0].Nodes[0];
				// A double-click with no row selected does nothing.
				tree.SelectedNode = null;
				Harness.Invoke(window, "WordListTree_DoubleClick", tree, EventArgs.Empty);
				// Selecting the folder and then the list checks that the highlight moves: only the
				// last selected node keeps SlateGray.
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				tree.SelectedNode = builtInList;
				Assert.Equal(System.Drawing.Color.SlateGray, builtInList.BackColor);
				Assert.Equal(System.Drawing.Color.Empty, tree.Nodes[0].Nodes[0].BackColor);
				// For a built-in list, deleting is disabled while putting it on the iPod stays
				// enabled.
				Harness.Invoke(window, "updateEditMenu", null, EventArgs.Empty);
				Assert.False(Harness.Get<MenuItem>(window, "editDeleteWordlistMenuItem").Enabled);
				Assert.True(Harness.Get<MenuItem>(window, "putOnIpodItem").Enabled);

				Harness.Click(window, "gotoUpdateBtn");
				Harness.Invoke(window, "WordListTree_DoubleClick", tree, EventArgs.Empty);
				// Two double-clicks still leave one item, so an already queued list is not added
				// twice, and the item is the node's WordListInfo itself.
				Harness.Invoke(window, "WordListTree_DoubleClick", tree, EventArgs.Empty);
				ListBox queue = Harness.Get<ListBox>(window, "contentForIPodListBox");
				Assert.Equal(1, queue.Items.Count);
				Assert.Same(builtInList.Tag, queue.Items[0]);
			});
		}

		[Fact]
		public void ExitEndsTheWorkerThreads()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				Thread iPod = Harness.Get<Thread>(window, "iPodConnectionThread");
				Thread internet = Harness.Get<Thread>(window, "internetConnectionThread");
				Assert.True(iPod.IsAlive && internet.IsAlive);
				Harness.Click(window, "exitMenuItem");
				// Each thread gets up to five seconds to finish after Exit is clicked.
				Assert.True(iPod.Join(5000) && internet.Join(5000));
			});
		}

		[Fact]
		public void HiddenCompilersWriteWordFilesFromTheAuthorsSourceFiles()
		{
			// D:\ is no drive here: the fixed paths land in a folder named "D:" beside the program.
			string folder = h.DataPath + "compile/";
			// The output folder and both source files must exist before the handlers run.
			Directory.CreateDirectory(folder + "D:/compiledtxtwords");
			File.WriteAllText(folder + "D:/wordsource.txt", "gale noun a strong wind\n");
			File.WriteAllText(folder + "D:/janedoenew.txt", "mist noun thin fog\n");
			string start = Environment.CurrentDirectory;
			// The handlers' paths resolve against the current directory, so it is switched to the
			// test folder and restored in finally even if the run throws.
			Environment.CurrentDirectory = folder;
			try
			{
				h.RunMainWindow(delegate(Form1 window)
				{
					Harness.Invoke(window, "wordgenerateBtn_Click", null, EventArgs.Empty);
					Harness.Invoke(window, "compileWordsBtn_Click", null, EventArgs.Empty);
				});
			}
			finally
			{
				Environment.CurrentDirectory = start;
			}
			// A source line of word, part of speech and definition becomes a title line, the word
			// and part of speech with spacing, a blank line and then the definition.
			Assert.Equal(new string[] {"<title>gale</title>", "gale   noun ", "", "a strong wind"}, File.ReadAllLines(folder + "D:/compiledtxtwords/gale.txt"));
			// mist comes from the second source file, so both handlers produced output; its
			// definition is the fourth line.
			Assert.Equal("thin fog", File.ReadAllLines(folder + "D:/compiledtxtwords/mist.txt")[3]);
		}
	}
}
