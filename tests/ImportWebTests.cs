using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Vocab1.Tests
{
	/// <summary>
	/// Each test gets its own Harness, and the agreement is given before any window opens.
	/// </summary>
	public class ImportWebTests
	{
		private Harness h = new Harness();

		public ImportWebTests()
		{
			h.Agree();
		}

		// Mono's open and save dialogs are both a CommonDialog.DialogForm: the user types the
		// file's path and presses Open/Save.
		private static void AnswerFile(Harness harness, string path)
		{
			// The FileDialog behind Mono's form is reached through the form's "owner" field, so
			// the same handler serves both Open and Save.
			harness.Answer("DialogForm", delegate(Form form)
			{
				FileDialog dialog = Harness.Get<FileDialog>(form, "owner");
				Harness.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
				Harness.Get<Button>(dialog, "openSaveButton").PerformClick();
			});
		}

		// Notes the folder name offered, types name (if any) and presses OK.
		private static void AnswerImportName(Harness harness, ArrayList offered, string name)
		{
			harness.Answer("ImportName", delegate(Form dialog)
			{
				TextBox box = ((ImportName) dialog).ImportNameTextBox;
				offered.Add(box.Text);
				// A null name keeps the offered text, so the folder name suggested by the import
				// is the one used.
				box.Text = name ?? box.Text;
				Harness.Click(dialog, "OKBtn");
			});
		}

		private void AnswerURL(string url, Action<Form> look)
		{
			// look runs before anything is typed, so it sees the dialog as it was shown, including
			// any message left by a refused address.
			h.Answer("AskForImportURL", delegate(Form ask) { look(ask); Harness.Type(ask, "URLTextBox", url); Harness.Click(ask, "OKBtn"); });
		}

		private static void ClickLink(Form1 window, string field)
		{
			LinkLabel label = Harness.Get<LinkLabel>(window, field);
			// The first link of the label is passed because the click event needs one.
			Harness.Invoke(label, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(label.Links[0]));
		}

		/// <summary>
		/// Starts at the second root, "My StudyToGo". With no path it returns that root. At each
		/// step the last child with a matching text wins.
		/// </summary>
		private static TreeNode Node(Form1 window, params string[] path)
		{
			TreeNode node = Harness.Get<TreeView>(window, "WordListTree").Nodes[1];
			foreach (string text in path)
			{
				TreeNode parent = node;
				foreach (TreeNode child in parent.Nodes)
					if (child.Text == text)
						node = child;
				// node is still the parent only when no child matched.
				Assert.True(node != parent, "no node " + text + " under " + parent.Text);
			}
			return node;
		}

		// "type name [folder] words-or-text"
		private static string Of(object item)
		{
			InfoObject o = (InfoObject) item;
			// Words are joined with bare commas, e.g. "UserDefinedWordList trip [Shared/Mine]
			// cat,dog". A note shows its full contents.
			string body = o.IsNote() ? ((NoteInfo) o).GetContents() : String.Join(",", (string[]) ((WordListInfo) o).words.ToArray(typeof(string)));
			return o.GetType().Name + " " + o.GetName() + " [" + o.TreeNodeName + "] " + body;
		}

		private string Temp(string text)
		{
			// The file sits one folder above DataPath, outside the data folder. With null text
			// nothing is written, so an export can create the file.
			string path = Path.GetFullPath(h.DataPath + "../import.txt");
			if (text != null)
				File.WriteAllText(path, text);
			return path;
		}

		private string[] BrowserLines(int count)
		{
			// Polls at most 100 times at 100 ms, about 10 s, for count lines. It then returns what
			// is there, which may be fewer lines or none.
			for (int i = 0; i < 100 && (!File.Exists(h.BrowserLog) || File.ReadAllLines(h.BrowserLog).Length < count); i++)
				Thread.Sleep(100);
			return File.Exists(h.BrowserLog) ? File.ReadAllLines(h.BrowserLog) : new string[0];
		}

		[Fact]
		public void ExportRefusesBuiltInListsAndAFreshImportRestoresTheItemsThenSkipsThem()
		{
			// Both items sit in the folder "Mine". The comma in "socks, maps" belongs to the note
			// text, not the record.
			File.WriteAllText(h.DataPath + "NotesDb.txt", "WLST,trip,Mine\nWORD,cat\nWORD,dog\nNOTE,packing,Mine\nTEXT,socks, maps\n");
			string export = Temp(null);
			h.RunMainWindow(delegate(Form1 window)
			{
				TreeView tree = Harness.Get<TreeView>(window, "WordListTree");
				Harness.Click(window, "gotoUpdateBtn");
				// This is the first built-in list, which export must refuse.
				tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
				Harness.Click(window, "libraryToIpod");
				Harness.Click(window, "ExportBtn");
				Assert.Equal("You cannot export dorroLin Wordlists", h.LastMessage());
				Assert.False(File.Exists(export));

				Harness.Click(window, "clearContentForIPodBtn");
				AnswerFile(h, export);
				Harness.Click(window, "ExportBtn");
				Assert.Equal("You have not selected any items to put on the iPod", h.LastMessage());
				Assert.False(File.Exists(export));
				// Selecting the folder queues both items under it.
				tree.SelectedNode = Node(window, "Mine");
				Harness.Click(window, "libraryToIpod");
				AnswerFile(h, export);
				Harness.Click(window, "ExportBtn");
				Assert.Equal("Export completed.", h.LastMessage());
			});

			// A second Harness has its own data folder, so the import starts with no user items.
			Harness fresh = new Harness();
			fresh.Agree();
			ArrayList offered = new ArrayList();
			fresh.RunMainWindow(delegate(Form1 window)
			{
				AnswerFile(fresh, export);
				AnswerImportName(fresh, offered, "Shared");
				Harness.Click(window, "menuImportWordlist");
				Assert.Equal("Imported 2 new items.", fresh.LastMessage());
				// The imported folder "Mine" is nested under the name typed, "Shared".
				Assert.Equal("UserDefinedWordList trip [Shared/Mine] cat,dog", Of(Node(window, "Shared", "Mine", "trip").Tag));
				Assert.Equal("NoteInfo packing [Shared/Mine] socks, maps", Of(Node(window, "Shared", "Mine", "packing").Tag));
			});
			// Items with folders of their own are offered the folder "default".
			Assert.Equal("default", offered[0]);
			// A file dialog shows the same form each time, so the second import is made after a
			// restart, which also finds the imported items saved.
			Harness.ResetProgram();
			fresh.RunMainWindow(delegate(Form1 window)
			{
				// Finding the node first shows the imported items were reloaded after the restart.
				Node(window, "Shared", "Mine", "trip");
				AnswerFile(fresh, export);
				AnswerImportName(fresh, offered, "Shared");
				Harness.Click(window, "menuImportWordlist");
				Assert.Equal("Imported 0 new items, 2 pre-existing items skipped.", fresh.LastMessage());
				// Both skipped items are still counted only once.
				Assert.Equal(2, Form1.UserNotes.Contents.Count + Form1.UserNotes.NoteContents.Count);
			});
			// The imported list's word file is a copy of the built-in one, stored among the user's
			// words.
			Assert.Equal(File.ReadAllLines(h.DataPath + "words/cat.txt"), File.ReadAllLines(fresh.DataPath + "MyWords/cat.txt"));
			Assert.Equal(new string[] {"<title>packing</title>", "socks, maps"}, File.ReadAllLines(fresh.DataPath + "MyNotes/nt_packing.txt"));
		}

		[Fact]
		public void AFileWithoutTheDorroLinMarkIsRefused()
		{
			// This file lacks the "#dorrolin" first line that the web pages below carry.
			string file = Temp("WLST,trip,\nWORD,cat\n");
			h.RunMainWindow(delegate(Form1 window)
			{
				AnswerFile(h, file);
				Harness.Click(window, "menuImportWordlist");
				Assert.Equal("File is not an dorroLin import file.", h.LastMessage());
				// Nothing is added under the user root.
				Assert.Equal(0, Node(window).Nodes.Count);
			});
		}

		[Fact]
		public void ImportNotesAddsTheNewNotesAndReportsTheirCount()
		{
			File.WriteAllText(h.DataPath + "NotesDb.txt", "NOTE,kept,\nTEXT,old text\n");
			// Each line is a name, then the text after the first comma. "kept" already exists, so
			// it keeps its old text and only 2 notes count.
			string file = Temp("kept,new text\nverbs,run, walk\nnouns,cat\n");
			h.RunMainWindow(delegate(Form1 window)
			{
				AnswerFile(h, file);
				Harness.Click(window, "menuImportNotes");
				Assert.Equal("Imported 2 notes.", h.LastMessage());
				Assert.Equal("NoteInfo verbs [] run, walk", Of(Node(window, "verbs").Tag));
				Assert.Equal("NoteInfo kept [] old text", Of(Node(window, "kept").Tag));
				Node(window, "nouns");
			});
			Assert.Equal(new string[] {"<title>verbs</title>", "run, walk"}, File.ReadAllLines(h.DataPath + "MyNotes/nt_verbs.txt"));
			Assert.Contains("NOTE,nouns,", h.Read("NotesDb.txt"));
		}

		[Fact]
		public void WebImportAsksAgainUntilAnImportableAddressAndSplitsDocuments()
		{
			Hashtable pages = new Hashtable();
			pages["/none"] = "Nothing to import here.";
			pages["/one"] = "#dorrolin - Web\r\nImportName,Web\r\nWLST,planets,$\r\nWORD,mars$\r\nmars   noun$\r\nthe red planet$\r\n";
			// "!@#$" starts a second document in the same page. Each document has its own
			// ImportName, so the page prompts for a name twice. The "$" ending each line does not
			// reach the stored files.
			pages["/two"] = "#dorrolin - Two\r\nImportName,First\r\nNOTE,moon,$\r\nTEXT,round$\r\n!@#$ImportName,Second\r\nWLST,sky,$\r\nWORD,sun$\r\n";
			// Binding to port 0 finds a free port, which is then released for the HttpListener.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string site = "http://127.0.0.1:" + ((IPEndPoint) probe.LocalEndpoint).Port + "/";
			probe.Stop();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(site);
			listener.Start();
			Thread server = new Thread(delegate()
			{
				try
				{
					// Stopping the listener makes GetContext throw, which ends this loop through
					// the empty catch.
					for (int served = 0; served < 20; served++)
					{
						HttpListenerContext context = listener.GetContext();
						// An unknown path gets an empty body.
						byte[] body = System.Text.Encoding.UTF8.GetBytes((string) pages[context.Request.Url.AbsolutePath] ?? "");
						context.Response.ContentType = "text/plain; charset=utf-8";
						context.Response.OutputStream.Write(body, 0, body.Length);
						context.Response.Close();
					}
				}
				catch (Exception) { }
			});
			// As a background thread it cannot keep the test process alive.
			server.IsBackground = true;
			server.Start();
			string message = null;
			ArrayList offered = new ArrayList();
			try
			{
				h.RunMainWindow(delegate(Form1 window)
				{
					// Answers are taken in order. The refused "none" address brings a second
					// prompt, and that prompt carries the refusal message captured below.
					AnswerURL(site + "none", delegate { });
					AnswerURL(site + "one", delegate(Form ask) { message = Harness.Get<Label>(ask, "MessageLabel").Text; });
					AnswerImportName(h, offered, null);
					Harness.Click(window, "menuImportFromWeb");
					Assert.Equal("No importable document found at URL.  Please enter another URL and/or try again.", message);
					Assert.Equal("UserDefinedWordList planets [Web] mars", Of(Node(window, "Web", "planets").Tag));

					AnswerURL(site + "two", delegate { });
					AnswerImportName(h, offered, null);
					AnswerImportName(h, offered, null);
					Harness.Click(window, "menuImportFromWeb");
					Assert.Equal("NoteInfo moon [First] round", Of(Node(window, "First", "moon").Tag));
					Assert.Equal("UserDefinedWordList sky [Second] sun", Of(Node(window, "Second", "sky").Tag));
				});
			}
			finally
			{
				listener.Stop();
			}
			Assert.Equal(new object[] {"Web", "First", "Second"}, offered.ToArray());
			// One item from "/one" and one from each document of "/two" make three reports.
			Assert.Equal(3, Array.FindAll(h.Messages.ToArray(), delegate(object m) { return (string) m == "Imported 1 new items."; }).Length);
			Assert.Equal(new string[] {"<title>mars</title>", "mars   noun", "the red planet"}, File.ReadAllLines(h.DataPath + "MyWords/mars.txt"));
		}

		[Fact]
		public void OfflineLicencedPanelsAreLocalAndRefreshAndTheThrottleGovernTheChecks()
		{
			File.WriteAllText(h.DataPath + "serialnumber.txt", "ICNWE-12345-67890\n");
			h.RunMainWindow(delegate(Form1 window)
			{
				Assert.Equal(Harness.LocalPage("mainpanel.htm"), Harness.Page(Harness.Get<object>(window, "axWebBrowserMainPanel")));
				Assert.Equal(Harness.LocalPage("rhpanel.htm"), Harness.Page(Harness.Get<object>(window, "axWebBrowserRHPanel")));

				// The refresh button and the refresh link each make one check, and the panel stays
				// local while offline.
				int checks = Harness.Get<int>(window, "ConnectionCheckCount");
				Harness.Click(window, "refreshBtn");
				ClickLink(window, "refreshLinkLabel");
				Assert.Equal(checks + 2, Harness.Get<int>(window, "ConnectionCheckCount"));
				Assert.Equal(Harness.LocalPage("rhpanel.htm"), Harness.Page(Harness.Get<object>(window, "axWebBrowserRHPanel")));

				// {checks made, minutes since the last, expected}
				double[][] rules = {
					new double[] {0, 0, 1}, new double[] {1, 1.5, 0}, new double[] {1, 2.5, 1}, new double[] {2, 2.5, 0},
					new double[] {2, 15.5, 0}, new double[] {2, 16.5, 1}, new double[] {2, 65, 1}, new double[] {2, 24 * 60 + 5, 1}};
				BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
				foreach (double[] rule in rules)
				{
					typeof(Form1).GetField("ConnectionCheckCount", own).SetValue(window, (int) rule[0]);
					// Worked from the table: after 0 checks a check is always due. After 1 check
					// one is due after more than 2 minutes (1.5 no, 2.5 yes). After 2 checks one
					// is due after more than 16 (15.5 no, 16.5 yes).
					typeof(Form1).GetField("TimeOfLastConnectionCheck", own).SetValue(window, DateTime.Now.AddMinutes(-rule[1]));
					Assert.True(window.TimeToCheckInternet() == (rule[2] == 1), rule[0] + " checks, " + rule[1] + " minutes");
				}
			});
		}

		[Fact]
		public void AnOutsideLinkInTheNewsPanelOpensInTheSystemBrowser()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				AxSHDocVw.AxWebBrowser panel = Harness.Get<AxSHDocVw.AxWebBrowser>(window, "axWebBrowserRHPanel");
				// An outside address is handed to the system browser, and the panel stays on its
				// local page.
				panel.Navigate("http://www.vendor.example/app/news.htm");
				Assert.Equal(Harness.LocalPage("rhpanel.htm"), Harness.Page(panel));
			});
			Assert.Equal(new string[] {"http://www.vendor.example/app/news.htm"}, BrowserLines(1));
		}

		[Fact]
		public void SpecialEditionWithoutASavedSerialDoesNothing()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				int messages = h.Messages.Count;
				Harness.Click(window, "specialEditionBtn");
				Assert.Equal(messages, h.Messages.Count);
				Assert.Equal(0, Node(window).Nodes.Count);
			});
			// Without a saved serial the choice is stored as "no", and no message, item or browser
			// call follows.
			Assert.Equal("no", h.Read("specialedition.txt"));
			Assert.False(File.Exists(h.BrowserLog));
		}

		[Fact]
		public void HelpLinksAndMenuItemsOpenTheirPages()
		{
			string topics = Path.GetFullPath(Util.PCProgramPath().Replace('\\', '/') + "HelpFiles/HelpTopics.htm");
			string[][] links = {
				new string[] {"HelpBtnForWordCreate", "CreateWords"}, new string[] {"HelpBtnStudyOnIPod", "StudyingOnYouriPod"},
				new string[] {"HelpBtnStudyOnPC", "StudyOnPC"}, new string[] {"HelpBtnCreateWordlists", "CreateAndEditWordlists"},
				new string[] {"HelpBtnCreateNotes", "CreatingAndEditingNotes"}};
			string[][] items = {
				new string[] {"helpTopicsMenuItem", topics}, new string[] {"onlineHelpMenuItem", "http://www.vendor.example/app/onlinehelppage.htm?v=1.0&c="},
				new string[] {"faqMenuItem", "http://www.vendor.example/app/faq.htm?v=1.0&c="}};
			ArrayList expected = new ArrayList();
			string version = null;
			h.RunMainWindow(delegate(Form1 window)
			{
				// One at a time, so that the reports come in order.
				foreach (string[] link in links)
				{
					ClickLink(window, link[0]);
					// Each anchor must exist in the topics page, so each link lands on a real
					// section.
					Assert.Contains("name=\"" + link[1] + "\"", File.ReadAllText(topics));
					expected.Add(topics + "#" + link[1]);
					BrowserLines(expected.Count);
				}
				foreach (string[] item in items)
				{
					Harness.Click(window, item[0]);
					expected.Add(item[1]);
					BrowserLines(expected.Count);
				}
				Harness.Click(window, "viewingOnIPodMenuItem");
				Assert.StartsWith(" To view your Notes and Words on your iPod restore the ipod", h.LastMessage());
				// The About answer is set before the click that opens the dialog.
				h.Answer("About", delegate(Form about) { version = Harness.Get<Label>(about, "VersionLabel").Text; Harness.Click(about, "OKBtn"); });
				Harness.Click(window, "helpAboutMenuItem");
			});
			Assert.Equal(expected.ToArray(), BrowserLines(expected.Count));
			Assert.Equal("Version " + Form1.thisVersion, version);
		}

		[Fact]
		public void TopicsSaveAndReloadTheirListsFoldersAndNotes()
		{
			Topic user = new Topic("My StudyToGo", Util.PCNotesDB(), Util.GetPCTopicPath(), true);
			// A slash and a comma in the folder name, and note text with blank lines and a line
			// starting "TEXT,", are the hard cases for the line-based database. Each must come
			// back unchanged.
			WordListInfo trip = new UserDefinedWordList("trip", user, "travel/europe, south");
			trip.addWord("cat");
			trip.addWord("dog");
			user.Contents.Add(trip);
			string text = "socks, maps" + Environment.NewLine + Environment.NewLine + "TEXT,tickets";
			user.NoteContents.Add(new NoteInfo("packing", text, user, "travel"));
			user.saveToDisk();

			Topic again = new Topic("My StudyToGo", Util.PCNotesDB(), Util.GetPCTopicPath(), true);
			again.LoadNoteDatabase();
			Assert.Equal("UserDefinedWordList trip [travel/europe, south] cat,dog", Of(Assert.Single(again.Contents)));
			Assert.Equal("NoteInfo packing [travel] " + text, Of(Assert.Single(again.NoteContents)));

			// Lists read from the built-in database load as plain WordListInfo, not
			// UserDefinedWordList.
			Topic builtIn = new Topic("dorroLin Wordlists", Util.PCBuiltInWordlistDatabasePath(), Util.PCWordFilesPath(), false);
			builtIn.LoadNoteDatabase();
			Assert.Equal("WordListInfo colors [basics] red,blue,green,yellow,white", Of(builtIn.Contents[0]));
			Assert.Equal("WordListInfo weather [everyday] rain,snow,wind,cloud,sun", Of(builtIn.Contents[3]));
			Assert.Empty(builtIn.NoteContents);
		}
	}
}
