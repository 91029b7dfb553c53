using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Vocab1.Tests
{
	public class ContentTests
	{
		private Harness h = new Harness();

		public ContentTests()
		{
			h.Agree();
		}

		private static TreeNode Find(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Text == text)
					return node;
				TreeNode found = Find(node.Nodes, text);
				if (found != null)
					return found;
			}
			return null;
		}

		private static TreeNode Select(Form1 window, string text)
		{
			TreeView tree = Harness.Get<TreeView>(window, "WordListTree");
			tree.SelectedNode = Find(tree.Nodes, text);
			return tree.SelectedNode;
		}

		private static void CreateWord(Form1 window, string word, string definition, string wordList)
		{
			Harness.Click(window, "gotoCreateBtn");
			Harness.Type(window, "wordTextBox", word);
			Harness.Type(window, "partOfSpeechComboBox", "noun");
			Harness.Type(window, "definitionTextBox", definition);
			Harness.Type(window, "wordListTextBoxOnCreateWordsPage", wordList);
			Harness.Click(window, "AddCreatedWordToDatabaseBtn");
		}

		private static void CreateNote(Form1 window, string title, string text, string folder)
		{
			Harness.Click(window, "goToStudyNotesPanelBtn");
			Harness.Type(window, "studyNotesCreatorTitleTextBox", title);
			Harness.Type(window, "noteEntryTextBox", text);
			Harness.Type(window, "folderNameForNote", folder);
			Harness.Click(window, "createStudyNotesBtn");
		}

		private static ArrayList Words(string list)
		{
			return Util.findWordListObjectByWordListName(list).words;
		}

		[Fact]
		public void CreatedWordJoinsItsListsAndCountsDownTheTrial()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				CreateWord(window, "Zephyr", "a gentle breeze", "breezes");
				Assert.True(Words("MyCreatedWords").Contains("zephyr"));
				Assert.True(Words("breezes").Contains("zephyr"));
				Assert.Equal("a gentle breeze", File.ReadAllLines(h.DataPath + "MyWords/zephyr.txt")[3]);
				Assert.Equal(new string[] {"5", "4", "9"}, File.ReadAllLines(h.DataPath + "createlimit.txt"));
				Assert.NotNull(Find(Harness.Get<TreeView>(window, "WordListTree").Nodes[1].Nodes, "breezes"));

				h.AnswerMessage(DialogResult.No);
				CreateWord(window, "zephyr", "changed", "");
				Assert.StartsWith("'zephyr' already exists.", h.LastMessage());
				Assert.Equal("a gentle breeze", File.ReadAllLines(h.DataPath + "MyWords/zephyr.txt")[3]);
			});
		}

		[Fact]
		public void BadWordsAndAnEmptyTrialAreRefused()
		{
			File.WriteAllText(h.DataPath + "createlimit.txt", "5\n5\n0\n");
			h.RunMainWindow(delegate(Form1 window)
			{
				string[][] cases = {
					new string[] {"", "a definition", "Please enter a word."},
					new string[] {"two words", "a definition", "You are not allowed to put spaces in the word name"},
					new string[] {"word", "", "Please enter a definition."}};
				foreach (string[] c in cases)
				{
					CreateWord(window, c[0], c[1], "");
					Assert.Equal(c[2], h.LastMessage());
				}
				CreateWord(window, "fine", "a definition", "");
				Assert.Null(Util.findWordListObjectByWordListName("MyCreatedWords"));
				Assert.Empty(Directory.GetFiles(h.DataPath + "MyWords"));

				File.WriteAllText(h.DataPath + "createlimit.txt", "5\n5\n3\n");
				CreateWord(window, "a|b", "a definition", "");
				Assert.StartsWith("The characters", h.LastMessage());
				Assert.Empty(Directory.GetFiles(h.DataPath + "MyWords"));
			});
		}

		[Fact]
		public void FindsACreatedWordToEdit()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				CreateWord(window, "Zephyr", "a gentle breeze", "");
				Harness.Click(window, "clearWordEntriesBtn");
				Harness.Type(window, "wordTextBox", "Zephyr");
				Harness.Click(window, "findWordToEditBtn");
				Assert.Equal("a gentle breeze", Harness.Get<TextBox>(window, "definitionTextBox").Text);
			});
		}

		[Fact]
		public void SearchedWordsFillANewWordList()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				Harness.Click(window, "goToCreateWordListsBtn");
				ListBox found = Harness.Get<ListBox>(window, "WordSearchReturnedListListBox");
				ListBox chosen = Harness.Get<ListBox>(window, "wordsOnNewWordListListBox");
				Harness.Type(window, "wordSearchTextBox", "b");
				Assert.True(found.Items.Contains("blue"));
				Harness.Click(window, "AddWordsToWordListBtn");
				Harness.Click(window, "AddWordsToWordListBtn");
				Assert.Equal(found.Items.Count, chosen.Items.Count);

				chosen.SelectedItem = "blue";
				Harness.Click(window, "clearWordInNewWordListBtn");
				Assert.False(chosen.Items.Contains("blue"));
				chosen.SelectedIndex = 0;
				Harness.Invoke(window, "WordsOnWordListBox_KeyUp", chosen, new KeyEventArgs(Keys.Delete));
				Harness.Click(window, "clearWordsFromNewWordListBtn");
				Assert.Equal(0, chosen.Items.Count);

				found.SelectedItem = "blue";
				Harness.Click(window, "addWordToWordListBtn");
				Select(window, "colors");
				h.Answer("WordSelectionDialog", delegate(Form dialog)
				{
					Harness.Click(dialog, "SelectAllBtn");
					Harness.Click(dialog, "OKBtn");
				});
				Harness.Click(window, "openWordListMenuItem");
				foreach (string word in Words("colors"))
					Assert.Equal(1, chosen.Items.Cast<string>().Count(item => item == word));
			});
		}

		[Fact]
		public void WordListIsCreatedInItsFolderAndSurvivesARestart()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				Harness.Click(window, "goToCreateWordListsBtn");
				Harness.Type(window, "CreateOrEditWordListNameTextBox", "MyCreatedWords");
				Harness.Click(window, "createNewWordListBtn");
				Assert.Equal("You can not re-create this wordlist", h.LastMessage());
				Harness.Type(window, "CreateOrEditWordListNameTextBox", "my trip");
				Harness.Click(window, "createNewWordListBtn");
				Assert.Equal("You are not allowed to put spaces in the wordlist name", h.LastMessage());

				Harness.Type(window, "CreateOrEditWordListNameTextBox", "Trip");
				Harness.Type(window, "folderNameForWordlist", "a/b/c");
				Harness.Type(window, "wordSearchTextBox", "sun");
				Harness.Click(window, "AddWordsToWordListBtn");
				Harness.Click(window, "createNewWordListBtn");
				Assert.Equal(new string[] {"5", "4", "10"}, File.ReadAllLines(h.DataPath + "createlimit.txt"));

				h.AnswerMessage(DialogResult.Yes);
				Harness.Click(window, "createNewWordListBtn");
				Assert.StartsWith("'trip' already exists.", h.LastMessage());
			});
			h.RunMainWindow(delegate(Form1 window)
			{
				TreeNode list = Find(Harness.Get<TreeView>(window, "WordListTree").Nodes[1].Nodes, "trip");
				Assert.Equal(new object[] {"sun"}, ((WordListInfo) list.Tag).words.ToArray());
				Assert.IsType<UserDefinedWordList>(list.Tag);
				string[] tags = {"thirdNode", "secondNode", "firstNode"};
				string[] names = {"c", "b", "a"};
				for (TreeNode folder = list.Parent; folder.Parent != null; folder = folder.Parent)
				{
					Assert.Equal(names[0], folder.Text);
					Assert.Equal(tags[0], folder.Tag);
					names = names.Skip(1).ToArray();
					tags = tags.Skip(1).ToArray();
				}
				Assert.Empty(names);
			});
		}

		[Fact]
		public void EditedWordListKeepsWordFilesAnotherListHolds()
		{
			File.WriteAllText(h.DataPath + "NotesDb.txt", "WLST,trip,travel\nWORD,sun\n");
			h.RunMainWindow(delegate(Form1 window)
			{
				CreateWord(window, "zephyr", "a gentle breeze", "breezes");
				Select(window, "trip");
				Harness.Click(window, "contextEditMenuItem");
				Assert.Equal("travel", Harness.Get<TextBox>(window, "folderNameForWordlist").Text);
				// Edit selected loads the selected list's own folder.
				Select(window, "breezes");
				Harness.Click(window, "editExistingWordlist");
				ListBox chosen = Harness.Get<ListBox>(window, "wordsOnNewWordListListBox");
				chosen.Items.Remove("zephyr");
				chosen.Items.Add("rain");
				Harness.Click(window, "saveChangesToExistingWordListBtn");
				Assert.Equal(new object[] {"rain"}, Words("breezes").ToArray());
				Assert.Equal("My StudyToGo", Select(window, "breezes").Parent.Text);
				Assert.True(File.Exists(h.DataPath + "MyWords/zephyr.txt"));

				Select(window, "MyCreatedWords");
				Harness.Click(window, "contextEditMenuItem");
				Harness.Click(window, "AddWordsToWordListBtn");
				Assert.Equal("You cannot put words on this wordlist that you did not create.", h.LastMessage());
			});
		}

		[Fact]
		public void DeletedItemsLeaveTheTreeTheQueueAndTheDisk()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				CreateNote(window, "verbs", "run, jump", "grammar");
				CreateWord(window, "zephyr", "a gentle breeze", "breezes");
				Harness.Click(window, "gotoUpdateBtn");
				Select(window, "verbs");
				Harness.Click(window, "putOnIpodItem");
				// With no row selected, the Edit menu's Delete deletes nothing.
				TreeView tree = Harness.Get<TreeView>(window, "WordListTree");
				tree.SelectedNode = null;
				Harness.Click(window, "editDeleteWordlistMenuItem");
				Assert.Equal(1, Harness.Get<ListBox>(window, "contentForIPodListBox").Items.Count);
				Select(window, "verbs");
				Harness.Click(window, "contextDeleteWordlistMenuItem");
				Assert.False(File.Exists(h.DataPath + "MyNotes/nt_verbs.txt"));
				Assert.Null(Find(Harness.Get<TreeView>(window, "WordListTree").Nodes, "grammar"));
				Assert.Equal(0, Harness.Get<ListBox>(window, "contentForIPodListBox").Items.Count);
				Assert.Equal("0", Harness.Get<Label>(window, "numberOfFilesInFor").Text);

				// The tree's last row, right-clicked after another row was selected: the tree ends
				// the click once the menu's Delete has removed the row.
				CreateNote(window, "nouns", "sun", "");
				Select(window, "breezes");
				TreeNode last = Find(tree.Nodes, "nouns");
				MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, last.Bounds.X + 2, last.Bounds.Y + 2, 0);
				Harness.Invoke(tree, "OnMouseDown", right);
				tree.SelectedNode = last;
				Harness.Click(window, "contextDeleteWordlistMenuItem");
				Harness.Invoke(tree, "OnMouseUp", right);
				Assert.Null(Util.findNoteInfoByName("nouns"));

				// A word file in MyNotes that no list names goes with the list; notes and listed words stay.
				CreateNote(window, "kept", "sun", "");
				File.WriteAllText(h.DataPath + "MyNotes/orphan.txt", "");
				File.WriteAllText(h.DataPath + "MyNotes/zephyr.txt", "");
				Select(window, "breezes");
				Harness.Invoke(window, "WordListTree_KeyUp", null, new KeyEventArgs(Keys.Delete));
				Assert.False(File.Exists(h.DataPath + "MyNotes/orphan.txt"));
				Assert.True(File.Exists(h.DataPath + "MyNotes/zephyr.txt") && File.Exists(h.DataPath + "MyNotes/nt_kept.txt"));
				Select(window, "dorroLin Wordlists");
				Harness.Click(window, "editDeleteWordlistMenuItem");
				Assert.Equal("You cannot delete this node", h.LastMessage());
			});
			h.RunMainWindow(delegate(Form1 window)
			{
				Assert.Null(Util.findNoteInfoByName("verbs"));
				Assert.Null(Util.findWordListObjectByWordListName("breezes"));
				Assert.NotNull(Util.findWordListObjectByWordListName("colors"));
			});
		}

		[Fact]
		public void NoteIsCreatedInItsFolderEditedAndCountsDownTheTrial()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				CreateNote(window, "verbs", "run", "grammar/grammar");
				Assert.Equal("A subfolder may not have the same name as any parent folder above it.", h.LastMessage());
				CreateNote(window, "verbs", "run", "grammar/english");
				Assert.Equal("run", File.ReadAllLines(h.DataPath + "MyNotes/nt_verbs.txt")[1]);
				Assert.Equal(new string[] {"4", "5", "10"}, File.ReadAllLines(h.DataPath + "createlimit.txt"));
				Assert.Equal("english", Select(window, "verbs").Parent.Text);

				Harness.Click(window, "contextEditMenuItem");
				Harness.Type(window, "noteEntryTextBox", "run, jump");
				Harness.Click(window, "saveNoteBtn");
				Harness.Click(window, "clearNewNoteBtn");
				Assert.Equal("", Harness.Get<TextBox>(window, "noteEntryTextBox").Text);
			});
			h.RunMainWindow(delegate(Form1 window)
			{
				Assert.Equal("run, jump", Util.findNoteInfoByName("verbs").GetContents());
			});
		}

		[Fact]
		public void StudyOnThePCShowsWordsNotesAndListContents()
		{
			File.WriteAllText(h.DataPath + "NotesDb.txt", "WLST,trip,tips\nWORD,red\nNOTE,verbs,tips\nTEXT,run, jump\nNOTE,nouns,tips/more\nTEXT,sun\n");
			h.RunMainWindow(delegate(Form1 window)
			{
				Harness.Click(window, "gotoStudyWordsPanelBtn");
				Harness.Get<NumericUpDown>(window, "definitionShowTime").Value = 0;
				ListBox found = Harness.Get<ListBox>(window, "WordSearchReturnedListListBoxForWordStudy");
				Label definition = Harness.Get<Label>(window, "wordStudyDefinitionLabel");
				Harness.Type(window, "wordSearchTextBoxForWordStudy", "re");
				Assert.Equal(new object[] {"red"}, found.Items.Cast<object>().ToArray());
				found.SelectedIndex = 0;
				Assert.Equal(File.ReadAllLines(Util.PCWordFilesPath() + "/red.txt")[3], definition.Text);

				// A folder lists its notes and its lists' words, not its subfolders, under its name.
				Select(window, "tips");
				Harness.Click(window, "contextMenuShowContentsItem");
				Assert.Equal(new object[] {"red", Util.findNoteInfoByName("verbs")}, found.Items.Cast<object>().ToArray());
				Label heading = Harness.Get<Label>(window, "contentsTitleLabel");
				Assert.True(heading.Visible && heading.Parent.Controls.GetChildIndex(heading) < heading.Parent.Controls.GetChildIndex(Harness.Get<Label>(window, "WordSearcherLbl")));
				Assert.Equal("tips", heading.Text);
				found.SelectedIndex = 1;
				Assert.Equal("run, jump", definition.Text);

				Select(window, "weather");
				Harness.Click(window, "contextMenuShowContentsItem");
				Assert.Equal(Words("weather").ToArray(), found.Items.Cast<object>().ToArray());
				Harness.Click(window, "randomBtn");
				Assert.Equal(File.ReadAllLines(Util.PCWordFilesPath() + "/" + Harness.Get<Label>(window, "wordNameStudyDefinitionLabel").Text + ".txt")[3], definition.Text);

				Select(window, "verbs");
				Harness.Click(window, "contextMenuShowContentsItem");
				Harness.Click(window, "randomBtn");
				Assert.Equal("run, jump", definition.Text);
			});
		}
	}
}
