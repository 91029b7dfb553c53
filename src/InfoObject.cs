namespace Vocab1
{
	using System.Collections;
	using System.IO;

	/// <summary>
	/// An item of a topic: a word list or a note. TreeNodeName is the folder path "a/b/c" the
	/// item sits in, or "" for none.
	/// </summary>
	public abstract class InfoObject
	{
		public string name;
		public bool isUserDefined;
		public string TreeNodeName = "";

		public string GetName()
		{
			return name;
		}

		public override string ToString()
		{
			return name;
		}

		public virtual bool IsWordList()
		{
			return false;
		}

		public virtual bool IsNote()
		{
			return false;
		}

		public abstract void AddFilesToList(ArrayList list);
		public abstract void SaveToStream(StreamWriter sw);
		public abstract void SaveToExportStream(StreamWriter sw);
		public abstract void copyFilesToIPod(Util.FileCopyEventHandler handler, ArrayList listOfDeletionCandidates, bool inhibitCopy);
		public abstract int GetContentsCount();
		public abstract int GetFileCount();

		public virtual string GetPCFilesPath()
		{
			return Util.PCWordListsFilesPath();
		}

		public virtual string GetIPodFilesPath()
		{
			return Util.IPodDataPath();
		}

		/// <summary>
		/// A word's file name as Util.readAllFilesOnIpod lists it (decoded).
		/// </summary>
		public string GetFileName(string word)
		{
			return word + ".txt";
		}

		/// <summary>
		/// This list's file name as Util.readAllFilesOnIpod lists it (decoded).
		/// </summary>
		public string GetListFileName()
		{
			return "wl_" + name + ".txt";
		}

		public string GetListFilePath()
		{
			return GetPCFilesPath() + "\\wl_" + Util.changeHTMLtoNUM(name) + ".txt";
		}

		public string GetIPodFilePath()
		{
			return GetIPodFilesPath() + "\\wl_" + Util.changeHTMLtoNUM(name) + ".txt";
		}
	}
}
