namespace Vocab1
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Text;

	/// <summary>
	/// A note the user wrote. Its file nt_name.txt (name passed through Util.changeHTMLtoNUM)
	/// holds a title line and then the text; it lives in the MyNotes folder and is copied as it
	/// is to the iPod data folder.
	/// </summary>
	public class NoteInfo : InfoObject
	{
		private string contents;
		public Topic topic;

		public NoteInfo(string name, string contents, Topic topic, string treeNodeName)
		{
			this.name = name;
			this.contents = contents;
			this.topic = topic;
			TreeNodeName = treeNodeName;
			isUserDefined = true;
		}

		public override bool IsNote()
		{
			return true;
		}

		public string GetContents()
		{
			return contents;
		}

		public void SetContents(string contents)
		{
			this.contents = contents;
		}

		private string[] getLines()
		{
			return contents.Replace("\r\n", "\n").Split('\n');
		}

		private string getEncodedFileName()
		{
			return "nt_" + Util.changeHTMLtoNUM(name) + ".txt";
		}

		/// <summary>
		/// Writes the note file in MyNotes from the current contents, as createStudyNotesBtn_Click
		/// does.
		/// </summary>
		public void writeNoteFile()
		{
			StreamWriter sw = new StreamWriter(Util.PCMyNotesFilesPath() + "\\" + getEncodedFileName(), false, Encoding.Unicode);
			sw.WriteLine("<title>" + name + "</title>");
			sw.WriteLine(contents);
			sw.Close();
		}

		public override void AddFilesToList(ArrayList list)
		{
			string nodename = "nt_" + name + ".txt";
			if( !list.Contains(nodename) )
				list.Add(nodename);
		}

		public override void SaveToStream(StreamWriter sw)
		{
			sw.WriteLine("NOTE," + GetName() + "," + TreeNodeName);
			foreach (string line in getLines())
			{
				sw.WriteLine("TEXT," + line);
			}
		}

		public override void SaveToExportStream(StreamWriter sw)
		{
			sw.WriteLine("NOTE," + GetName() + "," + TreeNodeName + "$");
			foreach (string line in getLines())
			{
				sw.WriteLine("TEXT," + line + "$");
			}
		}

		/// <summary>
		/// The note's name is taken off the deletion candidates. Unless inhibitCopy is set, the
		/// note file is rewritten from the current contents, so an edit reaches the device, and
		/// copied; the handler fires once.
		/// </summary>
		public override void copyFilesToIPod(Util.FileCopyEventHandler handler, ArrayList listOfDeletionCandidates, bool inhibitCopy)
		{
			listOfDeletionCandidates.Remove("nt_" + name + ".txt");
			if (inhibitCopy)
				return;
			try
			{
				writeNoteFile();
				File.Copy(Util.PCMyNotesFilesPath() + "\\" + getEncodedFileName(), GetIPodFilesPath() + "\\" + getEncodedFileName(), true);
			}
			catch( Exception e )
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
			if (handler != null)
				handler();
		}

		public override int GetContentsCount()
		{
			return 1;
		}

		public override int GetFileCount()
		{
			return 1;
		}
	}
}
