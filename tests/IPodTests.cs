using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Vocab1.Tests
{
	public class IPodTests : IDisposable
	{
		private Harness h = new Harness();
		// The stand-in iPod: a folder that becomes a player once it has IPod_Control and Notes.
		private string ipod = Path.Combine(Path.GetTempPath(), "vocab1-ipod-" + Guid.NewGuid().ToString("N")) + "/";

		public IPodTests()
		{
			h.Agree();
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("IPOD_DRIVE", null);
		}

		private string Data
		{
			get { return ipod + "Notes/dorroLinData/"; }
		}

		private void PlugIn()
		{
			Directory.CreateDirectory(ipod + "IPod_Control");
			Directory.CreateDirectory(ipod + "Notes");
			// Before start-up the program finds it through IPOD_DRIVE (RemoveDrive.exe reads it too).
			Environment.SetEnvironmentVariable("IPOD_DRIVE", ipod);
			Form1.LastIPodDrive = ipod;
		}

		private static TreeNode Node(Form1 window, params int[] path)
		{
			TreeNode node = Harness.Get<TreeView>(window, "WordListTree").Nodes[path[0]];
			for (int i = 1; i < path.Length; i++)
				node = node.Nodes[path[i]];
			return node;
		}

		private static void Press(Form1 window, string button, TreeNode node)
		{
			Harness.Get<TreeView>(window, "WordListTree").SelectedNode = node;
			Harness.Click(window, button);
		}

		private static void Select(ListBox box, object item)
		{
			box.ClearSelected();
			box.SetSelected(box.Items.IndexOf(item), true);
		}

		private static string Items(Form1 window, string listBox)
		{
			ListBox box = Harness.Get<ListBox>(window, listBox);
			string[] names = new string[box.Items.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = box.Items[i].ToString();
			Array.Sort(names, StringComparer.Ordinal);
			return String.Join(",", names);
		}

		private string Files()
		{
			string[] files = Directory.GetFiles(Data);
			for (int i = 0; i < files.Length; i++)
				files[i] = Path.GetFileName(files[i]);
			Array.Sort(files, StringComparer.Ordinal);
			return String.Join(",", files);
		}

		private void SetCapacity(Form1 window, int capacity)
		{
			h.Answer("userinfodialog2", delegate(Form dialog)
			{
				Harness.Get<NumericUpDown>(dialog, "CapacityUpDown").Value = capacity;
				Harness.Click(dialog, "OKBtn");
			});
			Harness.Click(window, "notesCapacityMenuItem");
		}

		private void AssertRefused(Form1 window, string message, params string[] buttons)
		{
			foreach (string button in buttons)
			{
				h.Messages.Clear();
				Harness.Click(window, button);
				Assert.StartsWith(message, h.LastMessage());
			}
		}

		private static void WaitFor(Func<bool> condition, string what)
		{
			for (int i = 0; i < 200 && !condition(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.True(condition(), what);
		}

		[Fact]
		public void QueueingAddsItemsOnceAndTakingThemOffFollowsTheFileCount()
		{
			File.WriteAllText(h.DataPath + "NotesDb.txt", "NOTE,n1,a/b/s1\nTEXT,x\nNOTE,n2,a/b/s2\nTEXT,x\nNOTE,n3,a/b/s3\nTEXT,x\nNOTE,n4,a/b/s4\nTEXT,x\n");
			h.RunMainWindow(delegate(Form1 window)
			{
				ListBox queue = Harness.Get<ListBox>(window, "contentForIPodListBox");
				Label files = Harness.Get<Label>(window, "numberOfFilesInFor");
				// From the main panel, "put on iPod" moves to the update panel and queues the list.
				Press(window, "putOnIpodItem", Node(window, 0, 0, 0));
				Press(window, "putOnIpodItem", Node(window, 0, 0, 0));
				Assert.True(Harness.Get<Panel>(window, "UpdatePanel").Visible);
				Assert.Equal("colors", Items(window, "contentForIPodListBox"));
				Assert.Equal("6", files.Text);
				// A folder queues its lists; the double-click queues the selected list.
				Press(window, "libraryToIpod", Node(window, 0, 1));
				Press(window, "libraryToIpod", Node(window, 0, 1));
				Assert.Equal("colors,food,weather", Items(window, "contentForIPodListBox"));
				Assert.Equal("18", files.Text);
				Harness.Get<TreeView>(window, "WordListTree").SelectedNode = Node(window, 0, 0, 1);
				Harness.Invoke(window, "WordListTree_DoubleClick", null, EventArgs.Empty);
				Assert.Equal("24", files.Text);

				Select(queue, Node(window, 0, 0, 0).Tag);
				Harness.Click(window, "removeItemFromFor");
				Assert.Equal("animals,food,weather", Items(window, "contentForIPodListBox"));
				Assert.Equal("18", files.Text);
				Select(queue, Node(window, 0, 1, 0).Tag);
				Harness.Invoke(window, "contentForIPodListBox_DoubleClick", queue, EventArgs.Empty);
				Select(queue, Node(window, 0, 1, 1).Tag);
				Harness.Invoke(window, "ContentForIpodListBox_KeyUp", queue, new KeyEventArgs(Keys.Delete));
				Assert.Equal("animals", Items(window, "contentForIPodListBox"));
				Assert.Equal("6", files.Text);
				Select(queue, Node(window, 0, 0, 1).Tag);
				Harness.Click(window, "ipodtoLibrary");
				Assert.Equal(0, queue.Items.Count);
				Assert.Equal("0", files.Text);
				Press(window, "libraryToIpod", Node(window, 0, 0));
				Harness.Click(window, "clearContentForIPodBtn");
				Assert.Equal(0, queue.Items.Count);
				Assert.Equal("0", files.Text);
				// A user folder queues what each of its subfolders holds.
				Press(window, "libraryToIpod", Node(window, 1, 0));
				Assert.Equal("n1,n2,n3,n4", Items(window, "contentForIPodListBox"));
			});
		}

		[Fact]
		public void UpdatePutsTheBaseInstallAListsFilesANoteAndTheMasterPagesOnTheIPodAndListsThem()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				Harness.Click(window, "goToStudyNotesPanelBtn");
				Harness.Type(window, "studyNotesCreatorTitleTextBox", "Fruit");
				Harness.Type(window, "noteEntryTextBox", "Apples are red.");
				Harness.Click(window, "createStudyNotesBtn");
				Harness.Click(window, "gotoUpdateBtn");
				Press(window, "libraryToIpod", Node(window, 0, 0, 0));
				Press(window, "libraryToIpod", Node(window, 1, 0));
				// Plugged in now, the player has no base install yet.
				PlugIn();
				Harness.Click(window, "UpdateBtn");

				Assert.True(File.Exists(ipod + "Notes/dorrolinmstr.txt"));
				Assert.Equal("MyStudyToGomstr.txt,blue.txt,dorroLinWordlistsmstr.txt,green.txt,iStudyToGomstr.txt,nt_Fruit.txt,red.txt,white.txt,wl_colors.txt,yellow.txt", Files());
				Assert.Equal(File.ReadAllText(Util.PCWordFilesPath() + "/red.txt"), File.ReadAllText(Data + "red.txt"));
				Assert.Contains("<a href=\"red.txt\">red</a>", File.ReadAllText(Data + "wl_colors.txt"));
				Assert.Contains("Apples are red.", File.ReadAllText(Data + "nt_Fruit.txt"));
				string master = File.ReadAllText(Data + "iStudyToGomstr.txt");
				Assert.Contains("<a href=\"dorroLinWordlistsmstr.txt\">dorroLin Wordlists</a> (1)", master);
				Assert.Contains("<a href=\"MyStudyToGomstr.txt\">My StudyToGo</a> (1)", master);
				Assert.Contains("<a href=\"wl_colors.txt\">colors</a>", File.ReadAllText(Data + "dorroLinWordlistsmstr.txt"));
				Assert.Contains("<a href=\"nt_Fruit.txt\">Fruit</a>", File.ReadAllText(Data + "MyStudyToGomstr.txt"));
				Assert.Equal("Fruit,colors", Items(window, "ipodContentsListBox"));
				Assert.Equal("7", Harness.Get<Label>(window, "numberOfFilesInOn").Text);
				Assert.Empty(h.Messages);
			});
		}

		[Fact]
		public void AddKeepsWhatWasThereRemoveTakesOneItemsFilesOffAndClearEmptiesTheDataFolder()
		{
			PlugIn();
			h.RunMainWindow(delegate(Form1 window)
			{
				Harness.Click(window, "gotoUpdateBtn");
				Press(window, "libraryToIpod", Node(window, 0, 0, 0));
				Harness.Click(window, "UpdateBtn");
				Harness.Click(window, "clearContentForIPodBtn");
				Press(window, "libraryToIpod", Node(window, 0, 0, 1));
				Harness.Click(window, "addContentsToIpodBtn");
				Assert.Equal("animals,colors", Items(window, "ipodContentsListBox"));
				Assert.True(File.Exists(Data + "wl_colors.txt") && File.Exists(Data + "red.txt"));
				Assert.True(File.Exists(Data + "wl_animals.txt") && File.Exists(Data + "cat.txt"));
				Assert.Equal("12", Harness.Get<Label>(window, "numberOfFilesInOn").Text);
				// With nothing queued, neither changes the iPod.
				Harness.Click(window, "clearContentForIPodBtn");
				AssertRefused(window, "You have not selected any items to put on the iPod", "UpdateBtn", "addContentsToIpodBtn");
				Assert.Equal("animals,colors", Items(window, "ipodContentsListBox"));
				h.Messages.Clear();

				Select(Harness.Get<ListBox>(window, "ipodContentsListBox"), Node(window, 0, 0, 0).Tag);
				Harness.Click(window, "removeFromIPodBtn");
				Assert.Equal("animals", Items(window, "ipodContentsListBox"));
				Assert.Equal("MyStudyToGomstr.txt,bird.txt,cat.txt,dog.txt,dorroLinWordlistsmstr.txt,fish.txt,horse.txt,iStudyToGomstr.txt,wl_animals.txt", Files());
				Assert.DoesNotContain("colors", File.ReadAllText(Data + "dorroLinWordlistsmstr.txt"));
				Assert.Equal("6", Harness.Get<Label>(window, "numberOfFilesInOn").Text);

				Harness.Click(window, "clearIpodBtn");
				Assert.Empty(Directory.GetFileSystemEntries(Data));
				Assert.Equal("", Items(window, "ipodContentsListBox"));
				Assert.Equal("1", Harness.Get<Label>(window, "filesOnIpodLabel").Text);
				Assert.Empty(h.Messages);
			});
		}

		[Fact]
		public void TransfersAreRefusedWhenNotConnectedOrOverTheCapacity()
		{
			h.RunMainWindow(delegate(Form1 window)
			{
				Harness.Click(window, "gotoUpdateBtn");
				Press(window, "libraryToIpod", Node(window, 0, 0, 0));
				Assert.False(Harness.Get<MenuItem>(window, "ejectIpodMenuItem").Enabled);
				AssertRefused(window, "Your iPod is not connected", "UpdateBtn", "addContentsToIpodBtn", "clearIpodBtn");
				PlugIn();
				SetCapacity(window, 5);
				AssertRefused(window, "You have attempted to transfer too many files to the Ipod.", "UpdateBtn", "addContentsToIpodBtn");
				Assert.Empty(Directory.GetFiles(Data));
				Assert.Equal("", Items(window, "ipodContentsListBox"));
			});
		}

		[Fact]
		public void EjectShowsTheIPodDisconnectedUntilItIsPluggedBackIn()
		{
			PlugIn();
			h.RunMainWindow(delegate(Form1 window)
			{
				Label disconnected = Harness.Get<Label>(window, "ipodDisconnected");
				Button eject = Harness.Get<Button>(window, "ipodEjectBtn");
				Label onIPod = Harness.Get<Label>(window, "filesOnIpodLabel");
				Assert.True(eject.Visible && !disconnected.Visible);
				foreach (string control in new string[] {"ipodEjectBtn", "ejectIpodMenuItem"})
				{
					Harness.Click(window, control);
					Assert.True(Directory.Exists(ipod + "IPod_Control.ejected"), control);
					WaitFor(delegate { return disconnected.Visible; }, control + " shows the iPod disconnected");
					Assert.False(eject.Visible || Harness.Get<MenuItem>(window, "ejectIpodMenuItem").Enabled);
					Assert.Equal("-", onIPod.Text);

					Directory.Move(ipod + "IPod_Control.ejected", ipod + "IPod_Control");
					WaitFor(delegate { return eject.Visible; }, "plugging back in after " + control + " shows the iPod connected");
					Assert.False(disconnected.Visible);
					Assert.Equal("1", onIPod.Text);
				}
				// Unplugged before the window has noticed, Eject finds no iPod to eject.
				Directory.Move(ipod + "IPod_Control", ipod + "IPod_Control.gone");
				Harness.Click(window, "ejectIpodMenuItem");
				WaitFor(delegate { return disconnected.Visible; }, "unplugging shows the iPod disconnected");
			});
		}

		[Fact]
		public void CapacityDialogShowsAndChangesTheNotesCapacityAndTheCountsFollow()
		{
			PlugIn();
			h.RunMainWindow(delegate(Form1 window)
			{
				decimal shown = -1;
				h.Answer("userinfodialog2", delegate(Form dialog)
				{
					NumericUpDown box = Harness.Get<NumericUpDown>(dialog, "CapacityUpDown");
					shown = box.Value;
					box.Value = 7;
					Harness.Click(dialog, "CancelBtn");
				});
				Harness.Click(window, "notesCapacityMenuItem");
				Assert.Equal(1000, shown);
				Assert.Equal("1000", h.Read("userinfo.txt"));

				SetCapacity(window, 250);
				Assert.Equal("250", h.Read("userinfo.txt"));
				Assert.Equal("250", Harness.Get<Label>(window, "totalAvailableNotesLabel").Text);
				Assert.Equal("249", Harness.Get<Label>(window, "filesAvailableLabel").Text);
			});
		}
	}
}
