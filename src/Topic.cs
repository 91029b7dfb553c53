namespace Vocab1
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	/// <summary>
	/// A named collection of word lists (Contents) and notes (NoteContents), read from and saved
	/// to its database file. The database holds "WLST,name,folder" lines, each followed by its
	/// "WORD,word" lines, and "NOTE,name,folder" lines, each followed by one "TEXT,line" line
	/// per line of the note.
	/// </summary>
	public class Topic
	{
		public TreeNode RootNode;
		public string TreeNodeName;
		public ArrayList Contents = new ArrayList();
		public ArrayList NoteContents = new ArrayList();

		private string name;
		private string databasePath;
		private string wordFilesPath;
		private bool isUserDefined;

		public Topic(string name, string databasePath, string wordFilesPath, bool isUserDefined)
		{
			this.name = name;
			this.databasePath = databasePath;
			this.wordFilesPath = wordFilesPath;
			this.isUserDefined = isUserDefined;
			TreeNodeName = name;
			RootNode = new TreeNode(name);
		}

		public string GetName()
		{
			return name;
		}

		public string GetPCWordFilesPath()
		{
			return wordFilesPath;
		}

		public string GetPCWordFilePath(string word)
		{
			return wordFilesPath + "\\" + Util.changeHTMLtoNUM(word) + ".txt";
		}

		public string GetIPodFilePath(string word)
		{
			return Util.IPodDataPath() + "\\" + Util.changeHTMLtoNUM(word) + ".txt";
		}

		public string GetTopicMasterReference()
		{
			return name.Replace(" ", "") + "mstr.txt";
		}

		public void saveToDisk()
		{
			StreamWriter sw = new StreamWriter(databasePath, false, Encoding.Unicode);
			foreach (InfoObject o in Contents)
			{
				o.SaveToStream(sw);
			}
			foreach (InfoObject o in NoteContents)
			{
				o.SaveToStream(sw);
			}
			sw.Close();
		}

		private static string joinLines(ArrayList lines)
		{
			return String.Join(Environment.NewLine, (string[])lines.ToArray(typeof(string)));
		}

		/// <summary>
		/// The name and the folder of a WLST or NOTE line; a line with no folder field has "".
		/// </summary>
		private static string[] splitItemLine(string line)
		{
			string[] split = line.Split(",".ToCharArray(), 3);
			if (split.Length > 2)
				return new string[] {split[1], split[2]};
			return new string[] {split[1], ""};
		}

		/// <summary>
		/// Reloads Contents and NoteContents from the database file; a missing file leaves them
		/// empty. Word lists of the user's topic are UserDefinedWordList objects.
		/// </summary>
		public void LoadNoteDatabase()
		{
			Contents.Clear();
			NoteContents.Clear();
			if (!File.Exists(databasePath))
				return;

			StreamReader sr = new StreamReader(databasePath);
			WordListInfo list = null;
			NoteInfo note = null;
			ArrayList lines = new ArrayList();
			string line = sr.ReadLine();
			while (line != null)
			{
				if (line.StartsWith("WLST,") || line.StartsWith("NOTE,"))
				{
					if (note != null)
						note.SetContents(joinLines(lines));
					list = null;
					note = null;
					lines.Clear();

					string[] item = splitItemLine(line);
					if (line.StartsWith("NOTE,"))
					{
						note = new NoteInfo(item[0], "", this, item[1]);
						NoteContents.Add(note);
					}
					else
					{
						if (isUserDefined)
							list = new UserDefinedWordList(item[0], this, item[1]);
						else
							list = new WordListInfo(item[0], this, item[1]);
						Contents.Add(list);
					}
				}
				else if (line.StartsWith("WORD,") && list != null)
					list.addWord(line.Substring(5));
				else if (line.StartsWith("TEXT,") && note != null)
					lines.Add(line.Substring(5));
				line = sr.ReadLine();
			}
			if (note != null)
				note.SetContents(joinLines(lines));
			sr.Close();
		}

		/// <summary>
		/// Writes this topic's master page into the iPod data folder with one link per item of
		/// this topic among items, and returns that count.
		/// </summary>
		public int createTopicMasterPageOnIpod(ArrayList items)
		{
			int count = 0;
			StreamWriter sw = new StreamWriter(Util.IPodDataPath() + "\\" + GetTopicMasterReference(), false, Encoding.Unicode);
			sw.WriteLine("<title>" + name + "</title>");
			foreach (object o in items)
			{
				if (Contents.Contains(o) || NoteContents.Contains(o))
				{
					InfoObject info = (InfoObject)o;
					string prefix = "wl_";
					if (info.IsNote())
						prefix = "nt_";
					sw.WriteLine("<a href=\"" + prefix + Util.changeHTMLtoNUM(info.GetName()) + ".txt\">" + info.GetName() + "</a>");
					count++;
				}
			}
			sw.Close();
			return count;
		}

		/// <summary>
		/// Writes a "#dorrolin - name" header line (the importers take the name from index 12)
		/// and then each item's export lines.
		/// </summary>
		public bool saveToExportFile(string path, ArrayList list)
		{
			try
			{
				StreamWriter sw = new StreamWriter(path, false, Encoding.Unicode);
				sw.WriteLine("#dorrolin - " + name);
				foreach (InfoObject o in list)
				{
					o.SaveToExportStream(sw);
				}
				sw.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// An export line without its "\r" characters and its trailing "$".
		/// </summary>
		private static string cleanExportLine(string line)
		{
			line = line.Replace("\r", "");
			if (line.EndsWith("$"))
				line = line.Substring(0, line.Length - 1);
			return line;
		}

		private static string importFolder(string folder, string ownFolder)
		{
			if (ownFolder == "")
				return folder;
			if (folder == "")
				return ownFolder;
			return folder + "/" + ownFolder;
		}

		/// <summary>
		/// Rebuilds a word file in this topic's word folder from its exported lines; a word file
		/// already there is kept.
		/// </summary>
		private void writeWordFile(string word, ArrayList lines)
		{
			string path = GetPCWordFilePath(word);
			if (lines.Count == 0 || File.Exists(path))
				return;
			StreamWriter sw = new StreamWriter(path, false, Encoding.Unicode);
			sw.WriteLine("<title>" + word + "</title>");
			foreach (string s in lines)
			{
				sw.WriteLine(s);
			}
			sw.Close();
		}

		/// <summary>
		/// Writes the file of the word or the note whose exported lines have all been read.
		/// </summary>
		private void finishImportedItem(string word, NoteInfo note, ArrayList lines)
		{
			if (word != null)
				writeWordFile(word, lines);
			if (note != null)
			{
				note.SetContents(joinLines(lines));
				note.writeNoteFile();
			}
		}

		public int LoadAllContentFromFile(string path, string folder, out int skipped)
		{
			StreamReader sr = new StreamReader(path);
			int count = LoadAllContentFromStream(sr, folder, out skipped);
			sr.Close();
			return count;
		}

		/// <summary>
		/// Reads what saveToExportFile writes and adds the new word lists and notes to this topic
		/// in folder, writing their word and note files. Items whose name already exists are
		/// skipped and counted in skipped. Returns the count of new items.
		/// </summary>
		public int LoadAllContentFromStream(TextReader reader, string folder, out int skipped)
		{
			int count = 0;
			skipped = 0;
			WordListInfo list = null;
			string word = null;
			NoteInfo note = null;
			ArrayList lines = new ArrayList();
			string line = reader.ReadLine();
			while (line != null)
			{
				line = cleanExportLine(line);
				if (line.StartsWith("WLST,") || line.StartsWith("WORD,") || line.StartsWith("NOTE,"))
				{
					finishImportedItem(word, note, lines);
					word = null;
					note = null;
					lines.Clear();

					if (line.StartsWith("WORD,"))
					{
						if (list != null)
						{
							word = line.Substring(5);
							list.addWord(word);
						}
					}
					else
					{
						list = null;
						string[] item = splitItemLine(line);
						if (line.StartsWith("WLST,"))
						{
							if (Util.findWordListObjectByWordListName(item[0]) != null)
								skipped++;
							else
							{
								list = new UserDefinedWordList(item[0], this, importFolder(folder, item[1]));
								Contents.Add(list);
								count++;
							}
						}
						else
						{
							if (Util.findNoteInfoByName(item[0]) != null)
								skipped++;
							else
							{
								note = new NoteInfo(item[0], "", this, importFolder(folder, item[1]));
								NoteContents.Add(note);
								count++;
							}
						}
					}
				}
				else if (word != null)
					lines.Add(line);
				else if (note != null && line.StartsWith("TEXT,"))
					lines.Add(line.Substring(5));
				line = reader.ReadLine();
			}
			finishImportedItem(word, note, lines);
			return count;
		}

		/// <summary>
		/// Reads "name,contents" lines as Util.saveNotesToDisk writes them; each line with a name
		/// not yet used becomes a note in folder. Returns the count of new notes.
		/// </summary>
		public int LoadNotesFromFile(string path, string folder)
		{
			int count = 0;
			StreamReader sr = new StreamReader(path);
			string line = sr.ReadLine();
			while (line != null)
			{
				int comma = line.IndexOf(',');
				if (comma > 0 && Util.findNoteInfoByName(line.Substring(0, comma)) == null)
				{
					NoteInfo note = new NoteInfo(line.Substring(0, comma), line.Substring(comma + 1), this, folder);
					NoteContents.Add(note);
					note.writeNoteFile();
					count++;
				}
				line = sr.ReadLine();
			}
			sr.Close();
			return count;
		}

		/// <summary>
		/// The number of items in an export file that carry a folder name of their own.
		/// </summary>
		public int GetFolderNameCount(string path)
		{
			int count = 0;
			StreamReader sr = new StreamReader(path);
			string line = sr.ReadLine();
			while (line != null)
			{
				line = cleanExportLine(line);
				if ((line.StartsWith("WLST,") || line.StartsWith("NOTE,")) && splitItemLine(line)[1] != "")
					count++;
				line = sr.ReadLine();
			}
			sr.Close();
			return count;
		}
	}
}
