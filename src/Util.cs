/*
 * Static helpers that find a removable player drive holding an IPod_Control folder, build the
 * PC-side and player-side folder paths, and copy, count and delete folder trees between them. Most
 * PC paths are built on PCVocabPath, and most player paths on findIPodDrive, which caches its hit
 * in Form1.LastIPodDrive so later calls skip the drive scan. File names are encoded by swapping
 * each character listed in htmlcode.txt for an underscore-wrapped three-character code, and
 * decoded the reverse way, so readFilesOnIpod can turn player file names into object names.
 * Lookups walk the shared LoadedTopics list and Form1.UserNotes, and the master-page writers build
 * the player's link pages from the loaded topics.
 */
using System;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Vocab1
{
	/// <summary>
	/// Summary description for Util.
	/// </summary>
	public class Util
	{
		public Util()
		{
		}

		/// <summary>
		/// Win32 call that returns a drive-kind code for a root such as "E:\"; findIPodDrive
		/// compares its result with the DriveType values.
		/// </summary>
		[DllImport( "kernel32", EntryPoint="GetDriveType" )]
		private static extern uint GetDriveType(string rootPathName);

		/// <summary>
		/// Implicit numbering runs from 0 to 6, so each member lines up with the code GetDriveType
		/// returns; only Removeable is tested here.
		/// </summary>
		public enum DriveType : int { Unknown=0, NoRootDirectory, Removeable, Fixed, Network, CDRom, Ram };

		/// <summary>
		/// Takes no arguments; deleteDirectoryContents invokes it after each file it deletes, for
		/// example to advance a progress display.
		/// </summary>
		public delegate void FileCopyEventHandler();

		/// <summary>
		/// Runs RemoveDrive.exe from the program folder, hidden, with the drive letter as its
		/// argument, and repeats every two seconds until findIPodDrive finds no player, so the
		/// calling thread blocks until the drive is gone.
		/// </summary>
		public static void ejectIPod()
		{
			string removePath = Util.PCProgramPath() + "RemoveDrive.exe";

			string driveLetter = findIPodDrive();
			// An iPod unplugged before the window noticed leaves nothing to eject.
			if( driveLetter == null )
				return;
			// Cuts a root such as "E:\" down to "E:", the form passed to the tool.
			driveLetter = driveLetter.Substring(0,2);

			System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo(removePath, driveLetter);
			startinfo.WindowStyle = ProcessWindowStyle.Hidden;

			// Each pass starts a new process without waiting for the one before; the loop ends
			// only once no drive with IPod_Control is found, whether cached or scanned.
			while( Vocab1.Util.findIPodDrive() != null )
			{
				System.Diagnostics.Process.Start( startinfo );
				System.Threading.Thread.Sleep( 2000 );
			}
		}


		/// <summary>
		/// Returns a root such as "E:\" for a drive with an IPod_Control folder, or null. The
		/// cached Form1.LastIPodDrive is tried first; if it no longer has the folder, the logical
		/// drives are scanned, and the cache keeps its old value when nothing is found.
		/// </summary>
		public static string findIPodDrive()
		{
			if( Form1.LastIPodDrive != "" )
			{
				if( Directory.Exists( Form1.LastIPodDrive + "IPod_Control" ) )
				{
					return Form1.LastIPodDrive;
				}
			}

			string[] LogicalDrives;
			LogicalDrives  = Directory.GetLogicalDrives();

			foreach(string d in LogicalDrives) 
			{
				// Drives whose names start with A or C are skipped before any Win32 query.
				if( d.StartsWith("A") || d.StartsWith("C") )
				{
					continue;
				}

				// Only drives reported as removable qualify, so a player that mounts as a fixed
				// disk is not found.
				if( GetDriveType( d ) == (uint)DriveType.Removeable )
				{
					if( Directory.Exists( d + "IPod_Control" ) )
					{
						Form1.LastIPodDrive = d;
						return d;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Parses the first line of userinfo.txt as the capacity; a missing file or a non-numeric
		/// line throws from the constructor or Int32.Parse.
		/// </summary>
		public static int getNotesCapacity()
		{
			StreamReader inFile = new StreamReader(PCUserInfoPath());
			if(inFile != null)
			{
				string line = inFile.ReadLine();
				int capacity = Int32.Parse(line);
				inFile.Close();
				return capacity;
			}
			return 0;
		}


		/// <summary>
		/// The player counts as connected only when the found drive also has a Notes folder at its
		/// root.
		/// </summary>
		public static bool isIPodConnected()
		{
			string iPodDrive = findIPodDrive();
		
			if( iPodDrive != null && Directory.Exists( iPodDrive + "Notes" ) )
			{
				return true;
			}
			return false;
		}



		/// <summary>
		/// Case-sensitive test of the marker at the very start of the text; leading spaces make it
		/// fail.
		/// </summary>
		public static bool isDorroLinDoc(string doc)
		{
			if(doc.StartsWith("#dorrolin"))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Same prefix test as isDorroLinDoc, with a different marker.
		/// </summary>
		public static bool isSpecialEditionInformationFile(string doc)
		{
			if(doc.StartsWith("#isinfofile"))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the first line of serialnumber.txt, shows its path in a message box and builds a
		/// name from part of that line; the result is true whenever reading succeeds.
		/// </summary>
		public static bool doesSpecialEditionExist()
		{
			StreamReader reader = new StreamReader(PCSerialNumberPath());			
			System.Windows.Forms.MessageBox.Show( "SE Chk Read serialnumber from :" + PCSerialNumberPath() );
			string serialNumberName = reader.ReadLine();
			reader.Close();
			// Takes characters 4 to 6: "ABCD123XYZ" gives "123". A line shorter than seven
			// characters throws here.
			string tWord = serialNumberName.Substring( 4, 3 );
			string indexFileName = "http://www.studyapp.example/files/" + tWord + ".txt";
			
			return true;
		}

		public static bool isVocabInstalled()
		{
			string iPodDrive = findIPodDrive();

			// When no drive is found, findIPodDrive returns null, which concatenates as an empty
			// string, and the test then runs on the relative path "Notes\dorroLinData".
			return Directory.Exists( iPodDrive + "Notes\\dorroLinData" );
		}

		/// <summary>
		/// For example "E:\Notes"; with no drive found the null root concatenates as empty, giving
		/// "Notes".
		/// </summary>
		public static string IPodInstallDst()
		{
			return findIPodDrive() + "Notes";
		}

		/// <summary>
		/// Allows an import when importlimit.txt's first line (trials used) is at most 4 and its
		/// second line (characters used) plus the count in the import file stays at most 25. With
		/// 20 used, a need of 5 gives 25 and true; a need of 6 gives false.
		/// </summary>
		public static bool okToImport( string path )
		{
			int trialUsed = 0;
			int charUsed = 0;
			int charNeeded= 0;

			StreamReader inFile = new StreamReader(PCImportCheckPath());
			if( inFile != null )
			{
				trialUsed = Int32.Parse(inFile.ReadLine());
				charUsed = Int32.Parse(inFile.ReadLine());
			}
			else 
			{
				trialUsed = 0;
				charUsed = 0;
			}
			inFile.Close();

			if( trialUsed > 4 )
			{
				return false;
			}

			// Past the first check trialUsed is already at most 4, so only charUsed decides this
			// branch.
			if( trialUsed <= 4 && charUsed <= 25 )
			{ 
				if( File.Exists( path ) == false ) {return false;}

				StreamReader reader = new StreamReader(path);
				if(reader == null ) {return false;}

				// The first two lines of the import file are skipped; its third line holds the
				// count it needs.
				reader.ReadLine();
				reader.ReadLine();
				charNeeded = Int32.Parse(reader.ReadLine());
				reader.Close();

				if( charUsed + charNeeded <= 25  )
				{
					return true;
				}
				return false;
			}
			return false;
		}


		/// <summary>
		/// For example "E:\Notes\dorroLinData".
		/// </summary>
		public static string IPodDataPath()
		{
			return IPodInstallDst() + "\\dorroLinData";
		}

		public static String GetPCTopicPath()
		{
			return PCMyWordFilesPath();
		}

		public static string PCWordFilesPath()
		{
			return PCVocabPath() + "words";
		}

		public static string PCBuiltInWordlistDatabasePath()
		{
			return PCVocabPath() + "Allwordlistsdb.txt";
		}

		public static string PCCreateLimitPath()
		{
			return PCVocabPath() + "createlimit.txt";
		}

		public static string PCNotesDB()
		{
			return PCVocabPath() + "NotesDb.txt";
		}

		public static string  PCSerialNumberPath()
		{
			return PCVocabPath()+ "serialnumber.txt";
		}

		/// <summary>
		/// A folder counts as the program folder when it holds HelpFiles. Two levels above the
		/// startup folder is tried first, then the startup folder itself; if neither fits, a
		/// message is shown, Form1.ExitApp is called, and null is returned if control comes back.
		/// </summary>
		public static string PCProgramPath()
		{
			string path = System.Windows.Forms.Application.StartupPath + "\\..\\..\\";

			if( Util.isProgramDirectory( path ) )		
			{
				return path;
			}
			else
			{
				path = System.Windows.Forms.Application.StartupPath + "\\" ;

				if( Util.isProgramDirectory( path ) )		
				{
					return path;
				}

				System.Windows.Forms.MessageBox.Show("Cannot find program directory.  Cannot run application.");
				Form1.ExitApp();
			}

			return null;
		}

		public static string PCWebFilesPath()
		{
			return Util.PCProgramPath();
		}

		public static string PCImportCheckPath()
		{
			return PCVocabPath() + "importlimit.txt";
		}

		public static string PCLegalPath()
		{
			return PCVocabPath() + "useragreementlegal.txt";
		}

		public static string VistaCheckPath()
		{
			return PCVocabPath() + "vistacheck.txt";
		}

		public static string PCMyWordFilesPath()
		{
			return PCVocabPath() + "MyWords";
		}

		public static string specialEditionCheck()
		{
			return PCVocabPath() + "specialedition.txt";
		}

		public static string PCUserInfoPath()
		{
			return PCVocabPath() + "userinfo.txt";
		}
		
		public static string PCMyNotesFilesPath()
		{
			return PCVocabPath() + "MyNotes";
		}

		public static string PCWordListsFilesPath()
		{
			return PCVocabPath() + "WordLists";
		}


		public static bool isDevelopmentDirectory(string path)
		{
			// The presence of cleanserialnumber.txt is what PCVocabPath uses to accept the folder
			// above the startup folder.
			return File.Exists( path + "cleanserialnumber.txt" );
		}

		public static bool isDataDirectory( string path )
		{
			return Directory.Exists( path + "Notes" );
		}

		public static bool isProgramDirectory( string path )
		{
			return Directory.Exists( path + "HelpFiles" );
		}

		/// <summary>
		/// The folder two levels above the startup folder is used only when it has both a Notes
		/// folder and cleanserialnumber.txt. Otherwise the dorroLin folder under the roaming
		/// application data folder is used, provided it has a Notes folder. All the PC paths below
		/// are built on this result, which ends in a separator.
		/// </summary>
		public static string PCVocabPath()
		{
			string path = System.Windows.Forms.Application.StartupPath + "\\..\\..\\";
			if( Util.isDataDirectory( path ) && Util.isDevelopmentDirectory( path ) )		
			{
				return path;
			}
			else
			{
				path = System.Environment.GetFolderPath( System.Environment.SpecialFolder.ApplicationData ) + "\\dorroLin\\";

				if( Util.isDataDirectory( path ) )		
				{
					Trace.WriteLine( "PCVocabPath = " + path );
					return path;
				}

				// If Form1.ExitApp returns, callers get null and their concatenations yield
				// relative paths such as "MyNotes".
				System.Windows.Forms.MessageBox.Show("Cannot find Notes directory.  Cannot run application.");
				Form1.ExitApp();
			}

			return null;
		}
		
		/// <summary>
		/// The Notes folder under the data folder, which baseInstall copies onto the player; null
		/// only when PCVocabPath returned null.
		/// </summary>
		public static string PCInstallSrc()
		{
			string path = PCVocabPath();
			if( path != null )
			return path + "Notes";

			return null;
		}

		// note: does NOT copy file attributes.
		public static void copyDirectory(string Src, string Dst)
		{
			// Recursively copies every file and subfolder of Src into Dst, creating Dst when
			// needed and overwriting same-named files; the separator is appended so entry names
			// can be joined by plain concatenation.
			if( Dst[Dst.Length-1] != Path.DirectorySeparatorChar )
				Dst += Path.DirectorySeparatorChar;
			if( !Directory.Exists(Dst) ) 
				Directory.CreateDirectory(Dst);
			String[] Files = Directory.GetFileSystemEntries(Src);
			foreach(string Element in Files)
			{
				if( Directory.Exists(Element) )
					Util.copyDirectory(Element, Dst+Path.GetFileName(Element));
				else
					File.Copy(Element, Dst+Path.GetFileName(Element), true);
			}
		}

		/// <summary>
		/// Each line of htmlcode.txt holds a three-character code followed by its character. Every
		/// occurrence of a listed character becomes "_" + code + "_", so a line with code ccc and
		/// character x turns "axb" into "a_ccc_b". All 64 lines must have at least four characters,
		/// or Substring throws.
		/// </summary>
		public static string changeHTMLtoNUM( string raw )
		{
			string[] lines = loadHtmlCodes();
			String[] characters = new String[64];
			String[] codes = new String[64];
			int i = 0;
			int j = 0;
			foreach( string s in lines )
			{
				characters[i++] = s.Substring( 3, 1 );
			}
			foreach( string h in lines )
			{
				codes[j++] = h.Substring( 0, 3 );
			}

			int c = 0;
			String putin = null;

			// Replacements run in file order, each on the text already changed by earlier ones.
			foreach( string character in characters )
			{
				if( raw.Contains(character) )
				{
					putin = "_" + codes[c] + "_";
					raw = raw.Replace( character, putin );
				}
				c++;
			}
			return raw;
		}

		/// <summary>
		/// Reverse of changeHTMLtoNUM: each "_code_" is turned back into its character, again in
		/// file order.
		/// </summary>
		public static string changeNUMtoHTML( string raw )
		{
			string[] lines = loadHtmlCodes();
			String[] characters = new String[64];
			String[] codes = new String[64];
			int i = 0;
			int j = 0;
			foreach( string s in lines )
			{
				characters[i++] = s.Substring( 3, 1 );
			}
			foreach( string h in lines )
			{
				codes[j++] = h.Substring( 0, 3 );
			}

			int c = 0;
			String putin = null;

			foreach( string code in codes )
			{
				if( raw.Contains("_"+code+"_") )
				{
					putin = characters[c];
					raw = raw.Replace( "_"+code+"_", putin );
				}
				c++;
			}
			return raw;
		}

		/// <summary>
		/// Shared list of Topic objects that the name lookups and createMasterPageOnIpod walk.
		/// </summary>
		public static ArrayList LoadedTopics = new ArrayList();

		/// <summary>
		/// Opens htmlcode.txt in the data folder as UTF-16 and reads exactly 64 lines; lines past
		/// the end of the file come back null. Both converters reload it on every call.
		/// </summary>
		public static string[] loadHtmlCodes()
		{

			string[] lines = new String[64];
			int i=0;
			StreamReader inFile = new StreamReader(Util.PCVocabPath() + "htmlcode.txt", Encoding.Unicode );
			if(inFile != null)
			{
				while( i < 64 )
				{
					lines[i++] = inFile.ReadLine();
				}
				inFile.Close();
			}
			return lines;
		}

		/// <summary>
		/// Empties a folder but keeps it: subfolders are removed whole by deleteDirectory, and
		/// files at the top level are deleted one by one. The handler fires once for each top-level
		/// file, not for files inside subfolders.
		/// </summary>
		public static void deleteDirectoryContents( string dirpath, FileCopyEventHandler handler )
		{
			if( dirpath[dirpath.Length-1] != Path.DirectorySeparatorChar )
				dirpath += Path.DirectorySeparatorChar;

			String[] entries = Directory.GetFileSystemEntries( dirpath );
			foreach( string entry in entries )
			{
				if( Directory.Exists(entry) )
				{
					deleteDirectory( dirpath + Path.GetFileName(entry) );
				}
				else 
				{
					File.Delete( dirpath + Path.GetFileName( entry ) );
					if( handler != null )
						handler.Invoke();
				}
			}
		}


		/// <summary>
		/// Depth-first: files and subfolders go first, so the folder is empty when
		/// Directory.Delete, called without the recursive flag, removes it.
		/// </summary>
		public static void deleteDirectory( string dirpath )
		{
			if( dirpath[dirpath.Length-1] != Path.DirectorySeparatorChar )
				dirpath += Path.DirectorySeparatorChar;

			String[] entries = Directory.GetFileSystemEntries( dirpath );
			foreach( string entry in entries )
			{
				if( Directory.Exists(entry) )
				{
					deleteDirectory( dirpath + Path.GetFileName(entry) );
				}
				else File.Delete( dirpath + Path.GetFileName( entry ) );
			}

			Directory.Delete( dirpath );
		}

		/// <summary>
		/// Counts files recursively, ignoring folders. If the player has no dorrolinmstr.txt, it
		/// first copies the base install onto it. Any exception returns 0.
		/// </summary>
		public static int countDirectoryEntries(string dirpath)
		{
			try
			{
				int count = 0;
				if( dirpath[dirpath.Length-1] != Path.DirectorySeparatorChar )
					dirpath += Path.DirectorySeparatorChar;

				// The check runs at every recursion level, so baseInstall may copy onto the player
				// before any subfolder is counted; an exception from the install or the
				// enumeration turns the whole count into 0.
				if(File.Exists( Util.IPodInstallDst() + "//dorrolinmstr.txt" ) == false)
				{
					Util.baseInstall();
				}
				String[] entries = Directory.GetFileSystemEntries(dirpath);
				foreach(string entry in entries)
				{
					if( Directory.Exists(entry) )
						count += countDirectoryEntries( dirpath + Path.GetFileName(entry) );
					else
						count++;
				}
				return count;
			}
			catch
			{
				return( 0 );
			}
		}

		/// <summary>
		/// Gathers the word names of every word list in UserNotes.Contents and NoteContents, then
		/// deletes each MyNotes .txt file not prefixed wl_ or nt_ whose name is in none of those
		/// lists. With wl_a.txt, apple.txt and pear.txt present and only "apple" referenced,
		/// pear.txt is deleted.
		/// </summary>
		public static void deleteExcessWords()
		{
			ArrayList originalNames = new ArrayList();
			ArrayList wordListNotes = new ArrayList();
			ArrayList wordLists = new ArrayList();

			// Contents is filtered with IsWordList, while NoteContents below is matched on the
			// exact WordListInfo type.
			foreach( InfoObject o in Form1.UserNotes.Contents )
			{
				if( o.IsWordList() )
				{
					wordLists.Add( o );
				}
			}
			foreach( WordListInfo wli in wordLists )
			{
				foreach( object obj in wli.words )
				{
					if( originalNames.Contains( obj ) == false )
					{
						originalNames.Add( obj );
					}
				}
			}

			foreach( InfoObject o in Form1.UserNotes.NoteContents )
			{
				if( o.GetType() == typeof( WordListInfo ) )
				{
					wordListNotes.Add( o );
				}
			}

			foreach( WordListInfo wli in wordListNotes )
			{
				foreach( object obj in wli.words )
				{
					if( originalNames.Contains( obj ) == false )
					{
						originalNames.Add( obj );
					}
				}
			}




			String[] files = Directory.GetFiles( Util.PCMyNotesFilesPath() );
			ArrayList myNotesFileNames = new ArrayList();

			foreach( String path in files )
			{
				myNotesFileNames.Add( Path.GetFileName( path ) );
			}
			ArrayList FilesArray = new ArrayList();
			foreach( string f in myNotesFileNames )
			{
				FilesArray.Add( f );
			}
			
			ArrayList candidateNames = new ArrayList();

			// myNotesFileNames holds the same names, so FilesArray can lose them while
			// myNotesFileNames is enumerated.
			foreach( object o in myNotesFileNames )
			{
				if( o.ToString().StartsWith( "wl_" ) == true )
				{
					FilesArray.Remove(o);
				}
			}
			foreach( object o in myNotesFileNames )
			{
				if( o.ToString().StartsWith( "nt_" ) == true )
				{
					FilesArray.Remove(o);
				}
			}



			foreach( string s in FilesArray )
			{
				// Replace removes every ".txt" in the name, not just the extension; GetFileName
				// leaves these already bare names as they are.
				candidateNames.Add( Path.GetFileName( s ).Replace( ".txt", "" ) );
			}

			foreach( object obj in originalNames )
			{
				if( candidateNames.Contains( obj ) == true )
				{
					candidateNames.Remove( obj );
				}
			}

			// Names are rebuilt into full paths under MyNotes with a ".txt" suffix before
			// deletion.
			foreach( object obj in candidateNames )
			{
				File.Delete( Util.PCMyNotesFilesPath() + @"\" + obj.ToString() + ".txt" );
			}
		}

		/// <summary>
		/// Creates Notes\dorroLinData on the player, along with any missing parent folders.
		/// </summary>
		private static void copyInstallFiles()
		{
			string iPodDrive = findIPodDrive();

			Directory.CreateDirectory( iPodDrive + "Notes\\dorroLinData" );
		}


		/// <summary>
		/// Copies the whole PC Notes tree over the player's Notes folder, overwriting files;
		/// otherwise only a message is shown.
		/// </summary>
		public static void baseInstall()
		{
			string path = Util.PCInstallSrc();

			if( path != null && isIPodConnected() == true )
			{
				copyDirectory( path, Util.IPodInstallDst() );
			}
			else 
			{
				System.Windows.Forms.MessageBox.Show( "Cannot Install.\n\nYour iPod is not connected.");
			} 
		}


		/// <summary>
		/// Overwrites iStudyToGomstr.txt in the player's data folder, as UTF-16, with a title line
		/// and one link per loaded topic whose own master page received at least one item; returns
		/// the number of topics linked. An error shows a message box, and the count reached so far
		/// is returned.
		/// </summary>
		public static int createMasterPageOnIpod( ArrayList itemsToPutOnIPod )
		{
			int fileCnt=0;
			try
			{
				StreamWriter outFile = new StreamWriter( Util.IPodInstallDst() + "\\dorroLinData\\iStudyToGomstr.txt", false, Encoding.Unicode );
				if(outFile != null)
				{
					outFile.WriteLine("<title>dorroLin</title>");
					foreach( Topic t in Vocab1.Util.LoadedTopics )
					{
						int n = t.createTopicMasterPageOnIpod( itemsToPutOnIPod );
						if( n > 0 )
						{
							// A topic named Verbs with reference R and 3 items writes <a
							// href="R">Verbs</a> (3).
							outFile.WriteLine( "<a href=\"" + t.GetTopicMasterReference() + "\">" + t.GetName() + "</a> (" + n + ")" );
							fileCnt++;
						}
					}
					outFile.Close();
				}
			} 
			catch(Exception e) 
			{
				MessageBox.Show(e.Message);
			}
			return fileCnt;
		}

		/// <summary>
		/// Writes to the file named by BuiltInWordLists' master reference, one link per word list;
		/// the object's string form is used both for the file name "wl_&lt;name&gt;.txt" and the
		/// link text. Any exception is swallowed.
		/// </summary>
		public static void createWordlistMasterPageOnIpod( ArrayList wordListsToDownload  )
		{
			try
			{
				StreamWriter outFile = new StreamWriter( Util.IPodInstallDst() + "\\dorroLinData\\" + Form1.BuiltInWordLists.GetTopicMasterReference(), false, Encoding.Unicode );
				if( outFile != null)
				{
					outFile.WriteLine("<title>Wordlists</title>");
					foreach( InfoObject o in wordListsToDownload )
					{
						if( o.IsWordList() )
						{
							outFile.WriteLine("<a href=\"wl_" + o + ".txt\">" + o + "</a>");
						}
					}
					outFile.Close();
				}
			}
			catch
			{
			}
		}


		public static string getObjectNameFromFileName( string fileName )
		{
			// Drops a three-character prefix and a four-character suffix: "wl_Spanish.txt" has 14
			// characters, so Substring(3, 7) gives "Spanish". Names shorter than seven characters
			// throw.
			return fileName.Substring( 3, fileName.Length -7 );
		}

		/// <summary>
		/// Lists data-folder files matching a pattern such as "wl_*.txt" and decodes each name with
		/// changeNUMtoHTML before stripping prefix and suffix. On error a message is shown and null
		/// is returned.
		/// </summary>
		public static ArrayList readFilesOnIpod( string match )
		{
			try
			{
				string[] files = Directory.GetFiles( Util.IPodDataPath(), match );
				ArrayList arr = new ArrayList();

				foreach( string path in files )
				{
					string fileName = System.IO.Path.GetFileName( path );
					arr.Add( Util.getObjectNameFromFileName( Util.changeNUMtoHTML( fileName ) ) );
				}
				return arr;
			}
			catch(Exception e) 
			{
				MessageBox.Show(e.Message);
				return null;
			}
		}


		/// <summary>
		/// Same as readFilesOnIpod for all .txt files, but keeps the prefix and extension on each
		/// decoded name.
		/// </summary>
		public static ArrayList readAllFilesOnIpod()
		{
			try
			{
				string[] files= Directory.GetFiles( Util.IPodDataPath(), "*.txt" );
				ArrayList arr = new ArrayList();

				foreach( string path in files )
				{
					string fileName = System.IO.Path.GetFileName( path );
					arr.Add( Util.changeNUMtoHTML( fileName ) );
				}
				return arr;
			}
			catch(Exception e) 
			{
				MessageBox.Show(e.Message);
				return null;
			}
			
			
		}


		/// <summary>
		/// Returns the first match in topic order; == compares names case-sensitively.
		/// </summary>
		public static WordListInfo findWordListObjectByWordListName(string name)
		{
			foreach( Topic t in LoadedTopics )
			{
				foreach( InfoObject info in t.Contents )
				{
					if( info != null && info.IsWordList() &&
						 info.GetName() == name )
					{
						return (WordListInfo)info;
					}
				}
			}
			return null;
		}

		public static InfoObject findInfoObjectByName(string name)
		{
			foreach( Topic t in LoadedTopics )
			{
				foreach( InfoObject info in t.Contents )
				{
					if( info != null && 
						info.GetName() == name )
					{
						return info;
					}
				}
			}
			return null;
		}


		/// <summary>
		/// Notes from NoteContents are searched before those from Contents; when NoteContents is
		/// null, null is returned without looking at Contents.
		/// </summary>
		public static NoteInfo findNoteInfoByName(string name)
		{
			ArrayList combinedList = new ArrayList();
			if( Form1.UserNotes.NoteContents != null )
			{
				foreach( InfoObject o in Form1.UserNotes.NoteContents )
				{
					if( o.IsNote() )
					{
						combinedList.Add( o );
					}
				}
				foreach( InfoObject o in Form1.UserNotes.Contents )
				{
					if( o.IsNote() )
					{
						combinedList.Add( o );
					}
				}
				foreach( InfoObject info in combinedList )
				{
					if( info != null && info.GetName() == name )
					{
						return (NoteInfo)info;
					}
				}
			}			
			return null;
		}


		/// <summary>
		/// Sums GetFileCount over word lists when bWordList is true, or over all other items when
		/// it is false.
		/// </summary>
		public static int getCountForType( ArrayList list, bool bWordList )
		{
			int cnt = 0;
			foreach( InfoObject info in list )
			{
				if( info.IsWordList() == bWordList )
				{
					cnt += info.GetFileCount();
				}
			}
			return cnt;
		}



		/// <summary>
		/// Takes the same steps as copyDirectory, handing subfolders to copyDirectory.
		/// </summary>
		public static void downloadWordPages(string Src, string Dst)
		{
			if( Dst[Dst.Length-1] != Path.DirectorySeparatorChar )
				Dst += Path.DirectorySeparatorChar;
			if( !Directory.Exists(Dst) ) 
				Directory.CreateDirectory(Dst);
			String[] Files = Directory.GetFileSystemEntries(Src);
			foreach(string Element in Files)
			{
				if( Directory.Exists(Element) )
					Util.copyDirectory(Element, Dst+Path.GetFileName(Element));
				else
					File.Copy(Element, Dst+Path.GetFileName(Element), true);
			}

		}

		/// <summary>
		/// Overwrites the named file in the data folder, as UTF-16, with one "name,contents" line
		/// per note; every item must be a NoteInfo or the cast throws.
		/// </summary>
		public static void saveNotesToDisk( ArrayList list, String fileName )
		{
			//must write to pc system to keep track of notes on pc
			String notesPath = PCVocabPath() + fileName; 
			StreamWriter outFile= new StreamWriter(notesPath, false, Encoding.Unicode);
			if(outFile != null)
			{
				foreach( NoteInfo info in list ) 
				{
					outFile.WriteLine( "" + info.GetName() + ","+ info.GetContents() + "");
				}
			}
			outFile.Close();
		}


		// ----------------------------------------------
		// CREATE WORD FILES ---------------------------
		// ----------------------------------------------

		public static void createWordFiles()
		{
			// Reads the source file line by line, each line being a title, a number and contents
			// separated by the first two spaces, and writes one file per title into the
			// compiledtxtwords folder.
			StreamReader inFile = new StreamReader("D:\\wordsource.txt");
			if(inFile != null)
			{
				string line = inFile.ReadLine();

				while(line != null) 
				{
					int sp = line.IndexOf( " " );
					int bp = line.IndexOf( " ", sp + 1 );
					string title = line.Substring( 0, sp );
					// The length bp - sp keeps the second space: in "cat 12 a small animal" sp is
					// 3 and bp is 6, so number is "12 ". A line with fewer than two spaces throws
					// here, outside the try, ending the loop.
					string  number = line.Substring( sp+1, bp - sp );
					string contents = line.Substring( bp + 1 );

					try
					{
						StreamWriter outFile = new StreamWriter( "D:\\compiledtxtwords\\" + title + ".txt", false, Encoding.Unicode );
						
						if(outFile != null)
						{
							outFile.WriteLine("<title>" + title + "</title>");
							// The added "\n" leaves a blank line between the header and the
							// contents.
							outFile.WriteLine("" + title + "   " + number + "\n");
							outFile.WriteLine("" + contents + "");
							outFile.Close();
						}
					} 
					catch(Exception e) 
					{
						MessageBox.Show(e.Message);
					}
					line = inFile.ReadLine();
				}

				inFile.Close();
			}
		}

		public static void GetFiles(string path)
		{

		}
	}
}
