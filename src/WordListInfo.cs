/*
 * Holds a named word list (word names, owning topic, tree node name) and writes it out in three
 * forms. The first is WLST/WORD lines for the notes database. The second is an export stream that
 * also inlines each word's definition lines with "$" endings. The third is files copied to the
 * device. copyFilesToIPod copies each word file and then calls createWordListFilesonIpod, which
 * writes and copies a link page for the list. Both methods share the caller's deletion-candidate
 * list: every entry found there is removed, and that file is skipped instead of copied.
 */
namespace Vocab1
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Text;
    using System.Windows.Forms;
    using System.Drawing.Imaging;

	public class WordListInfo : InfoObject
	{
		public bool isSelected;
		/// <summary>
		/// Word names as strings. They are used as file-name stems and are kept in insertion order,
		/// duplicates included.
		/// </summary>
		public ArrayList words = new ArrayList();

        public int hitCount;
        /// <summary>
        /// Resolves each word's PC and device file paths.
        /// </summary>
        public Topic topic;

		public WordListInfo(string name, Topic topic, string treeNodeName)
		{
			this.name = name;
            this.topic = topic;
            // A tree node name of "0" is stored as empty.
            if (treeNodeName == "0")
                treeNodeName = "";
            TreeNodeName = treeNodeName;
        }

        public override bool IsWordList()
        {
            return true;
        }

        /// <summary>
        /// For example, "Verbs" becomes "WordList=Verbs".
        /// </summary>
        public static string computePrefixedWordListName(string name)
        {
            return "WordList=" + name;
        }

		public void addWord(string wordname)
		{
			words.Add(wordname);
		}

		/// <summary>
		/// Scans Util.PCNotesDB() for the first line beginning "WLST,&lt;name&gt;," and returns
		/// everything after the second comma. Splitting into at most 3 parts keeps later commas, so
		/// "WLST,Verbs,A,B" gives "A,B". A matching line is expected to exist.
		/// </summary>
		public string getFolder()
		{
			string st = "";
			StreamReader sr = new StreamReader(Util.PCNotesDB());               
            if( sr != null )
            {
			    st = sr.ReadLine();
			    while(!(st.StartsWith("WLST," + name + ",")))
				    st = sr.ReadLine();
            }
			sr.Close();

			string[] split = st.Split(",".ToCharArray(), 3);
			if( split[2] != null ) return split[2];
			return null;
		}

		public void clearWords()
		{
			words.Clear();
		}

		/// <summary>
		/// Adds "&lt;word&gt;.txt" for each word and "wl_&lt;name&gt;.txt" for the list itself,
		/// skipping names already present, so shared words across lists appear once.
		/// </summary>
		public override void AddFilesToList(ArrayList list)
		{			
			foreach(string wordname in words)
			{
				string s = wordname + ".txt";
				if( !list.Contains(s) )
					list.Add(s);
			}
			string nodename = "wl_" + this.name + ".txt";
			if( !list.Contains(nodename) )
				list.Add(nodename);
		}

		/// <summary>
		/// Writes one WLST header with the tree node name (the part getFolder reads back), then one
		/// WORD line per word.
		/// </summary>
		public override void SaveToStream ( StreamWriter sw )
		{
			sw.WriteLine("WLST," + GetName() + "," + TreeNodeName);	
			foreach(String wordname in words)
			{
				sw.WriteLine("WORD," +  wordname );	
			}
		}

        /// <summary>
        /// Looks for the word file under the topic first and falls back to Util.PCWordFilesPath()
        /// with the HTML-to-number converted name. The file's first line is skipped, and every
        /// later line is copied with "$" appended. If neither file exists, a message box is shown
        /// and no definition lines are written.
        /// </summary>
        private void writeWordDefnToStream(StreamWriter sw, string wordname)
        {
            string filename = topic.GetPCWordFilePath(wordname);
            if (!File.Exists(filename))
            {
                filename = Util.PCWordFilesPath() + "\\" + Util.changeHTMLtoNUM(wordname) + ".txt";
                if (!File.Exists(filename))
                {
                    System.Windows.Forms.MessageBox.Show("Missing word file: " + filename);
                    return;
                }
            }
            StreamReader sr = new StreamReader(filename);
            string st = sr.ReadLine();
            if (st != null)
            {
                st = sr.ReadLine();
                while (st != null)
                {
                    sw.WriteLine(st + "$");
                    st = sr.ReadLine();
                }
            }
            sr.Close();
        }

        public override void SaveToExportStream(StreamWriter sw)
        {
            // Every export line ends in "$", and each WORD line is followed directly by that
            // word's definition lines.
            sw.WriteLine("WLST," + GetName() + "," + TreeNodeName + "$");
            foreach (String wordname in words)
            {
                sw.WriteLine("WORD," + wordname + "$");
                writeWordDefnToStream(sw, wordname);
            }
        }

        /// <summary>
        /// The handler fires once per word that is skipped or copied, and once more at the end,
        /// matching GetFileCount. For 3 words that is 4 calls when none is missing.
        /// </summary>
        public override void copyFilesToIPod(Util.FileCopyEventHandler handler, ArrayList listOfDeletionCandidates, bool inhibitCopy)
        {
            foreach (String wordname in words)
            {
                string path = GetFileName(wordname);
                // A word already in the candidate list, or any word when copying is inhibited, is
                // taken off the list and counted without copying.
                if (listOfDeletionCandidates.Contains(path) || inhibitCopy)
                {
                    listOfDeletionCandidates.Remove(path);
                    if (handler != null)
                        handler();
                    continue;
                }
                string filename = topic.GetPCWordFilePath(wordname);           
                if( !File.Exists(filename) )
                {
                    filename = Util.PCWordFilesPath() + "\\" + Util.changeHTMLtoNUM(wordname) + ".txt";           
                    if( !File.Exists(filename) )
                    {
                        System.Windows.Forms.MessageBox.Show("Missing word file: " + filename);
                        continue;
                    }
                }
                string dest = topic.GetIPodFilePath(wordname);
	            try
		        {
			        // An existing device file is left untouched.
			        if( !File.Exists(dest) )
			        {
	                    File.Copy(filename, dest, true);
			        }
                    if( handler != null )
                        handler();
		        }
			    catch( Exception e ) 
			    {
				    System.Windows.Forms.MessageBox.Show(e.Message);
			    }
            }
            createWordListFilesonIpod(listOfDeletionCandidates, inhibitCopy);
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Returns early, after removing the list file name from the candidates, when copying is
        /// inhibited or when a non-user-defined list is already a candidate. User-defined lists,
        /// and lists with no PC file yet, get a fresh UTF-16 list file. It has a title line, a name
        /// line, a blank line and one link per word to its converted file name. The PC file is then
        /// copied over the device copy, and any exception is shown in a message box.
        /// </summary>
        public void createWordListFilesonIpod(ArrayList listOfDeletionCandidates, bool inhibitCopy)
        {
             try
             {
                string nodename = GetListFileName();
                string filename = GetListFilePath();
                string dest =  GetIPodFilePath();
                if( (!isUserDefined && listOfDeletionCandidates.Contains(nodename)) || inhibitCopy)
                {
                    listOfDeletionCandidates.Remove(nodename);
                    return;
                }
                if( isUserDefined || !File.Exists(filename) )
                {
                    StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.Unicode);
                    if( sw != null )
                    {	
                        sw.WriteLine("<title>" + name + "</title>");
                        sw.WriteLine("" + name + "");
                        sw.WriteLine(" ");
                        foreach(String wordname in words)
                        {
                            sw.WriteLine("<a href=\"" + Util.changeHTMLtoNUM(wordname) + ".txt\">" + wordname + "</a>");
                        }
                        sw.Close();			
                        listOfDeletionCandidates.Remove(nodename);
                    }
                }
                if (File.Exists(filename))
	                File.Copy(filename, dest, true);
                 else
                     System.Windows.Forms.MessageBox.Show("Missing word list file: " + Util.PCWordListsFilesPath());
            }
             catch( Exception e ) 
		    {
			    System.Windows.Forms.MessageBox.Show(e.Message);
		    }

        }
        public override int GetContentsCount()
        {
            return words.Count;
        }
        public override int GetFileCount()
        {
            // One file per word plus the list's own link file.
            return words.Count + 1;
        }
    }
}
