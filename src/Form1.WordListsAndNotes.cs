/*
 * Creates, edits, overwrites and deletes the user's wordlists and notes, which are shown in
 * WordListTree and kept in UserNotes. The create handlers first check the typed name. Without the
 * needed license, they also check a create-limit file: its first line holds the note count and its
 * second the wordlist count. They then build the object from the editor controls, attach it, add
 * it to the tree and save. Deletion goes through deleteNode, which detaches nodes via
 * deleteParentNodes (pruning emptied folders) and recurses into folders with deleteChildNodes. The
 * edit handlers set wordListBeingEdited or noteBeingEdited, which the save and add-word handlers
 * later read.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;

namespace Vocab1
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void createNewWordListBtn_Click (object sender, System.EventArgs e)
		{
			//Create a new wordlist
			Topic SearchTopic = GetCurrentWordListTopic();

			// The name is lowercased before every check, so the reserved-name test below catches
			// "MyCreatedWords" typed in any casing, and new lists are stored under lowercase
			// names.
			String WordListName = CreateOrEditWordListNameTextBox.Text.ToLower();

			//if there are invalid file characters, punt
			if (WordListName.IndexOfAny("\\/:\"?*<>|".ToCharArray()) >= 0)
			{
				MessageBox.Show("The characters \\ / : \" ? * < > | are not allowed to be a part of the wordlist name");
			}
			//no spaces
			else if (WordListName.IndexOf(" ") >= 0)
			{
				MessageBox.Show("You are not allowed to put spaces in the wordlist name");
			}

			else  if (WordListName =="mycreatedwords")
			{
				MessageBox.Show("You can not re-create this wordlist"); 
			}
			else
			{
				// The limit check runs before the empty-name check, so an empty name with a count
				// of zero still shows the limit message.
				if(InputSerialNumber.IsLicForCreateWords() == false)
				{
					StreamReader SRead;
					SRead = new StreamReader(Util.PCCreateLimitPath());
					// The first line is the note count and is skipped; the second line is the
					// remaining wordlist count.
					string tempString = SRead.ReadLine();
					tempString = SRead.ReadLine();
					SRead.Close();
					
					int CreateLimit = System.Int32.Parse(tempString);
					if(CreateLimit == 0)
					{
						UserMessage.ShowThenClose("You have met the limit of wordlists that you are allowed " +
							"to make in the trial version of iStudyToGo.", 3500);
						return;
					}
				}

				if (WordListName.Length > 0)
				{
					// A name lookup chooses between a fresh create, which uses up one trial
					// creation, and the overwrite path, which does not change the count.
					if(Util.findWordListObjectByWordListName(WordListName) == null)//word list does not exist
					{
						// Words are copied from the editor list box in display order; SearchTopic
						// is always CurrentTopic, because GetCurrentWordListTopic returns it in
						// both branches.
						WordListInfo newWordList = new UserDefinedWordList(WordListName,CurrentTopic,"");

						foreach(string word in wordsOnNewWordListListBox.Items)
						{
							newWordList.addWord(word);
						}

						SearchTopic.Contents.Add(newWordList); // attach wordlist to its parent topic
						newWordList.TreeNodeName = folderNameForWordlist.Text;
						AddObjectToTree(UserNotes,newWordList);
						SearchTopic.saveToDisk();
						UpdateCounts();
						UserMessage.ShowThenClose("'" + WordListName + "' created.", 700);

						// After a successful create, the wordlist count is reported and lowered by
						// one. Example: a second line of "3" shows "You can create 2 more" and is
						// rewritten as 2.
						if(InputSerialNumber.IsLicForCreateWords() == false)
						{
						
							Thread.Sleep(500);
							StreamReader SRead;
							SRead = new StreamReader(Util.PCCreateLimitPath());
							string Test1 = SRead.ReadLine();
							string tempString = SRead.ReadLine();
							string Test2 = SRead.ReadLine();
					
							SRead.Close();

							int CreateLimit = System.Int32.Parse(tempString);
							if(CreateLimit > 0)
							{
								UserMessage.ShowThenClose("You can create " + (CreateLimit - 1) + 
									" more wordlists with the trial version of iStudyToGo.", 3500);
							}
						
							CreateLimit -= 1;

							StreamWriter SW;
							// All three lines are written back in the order they were read, in
							// UTF-16, so only the second line (the wordlist count) changes.
							SW = new StreamWriter(Util.PCCreateLimitPath(), false, System.Text.Encoding.Unicode);

							if(SW != null)
							{
								SW.WriteLine(Test1);
								SW.WriteLine(CreateLimit);
								SW.WriteLine(Test2);
							}
						
							SW.Close();
						}
					}
					else
					{
						DialogResult Ret;

						// Button2 (No) is the default, so pressing Enter keeps the existing list.
						Ret = MessageBox.Show (this, "'" + WordListName + "' already exists.  Would you like to overwrite it ?", "Overwrite ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						if(Ret == DialogResult.No)
							return;
						if(Ret == DialogResult.Yes)
						{
							// Every node under UserNotes.RootNode is collected, and each one
							// tagged with the existing list goes through deleteNode. That also
							// removes the list from UserNotes.Contents and prunes folders it
							// leaves empty, before the replacement is built.
							ArrayList rootChildNodes = new ArrayList();
							collectAllNodes(rootChildNodes,UserNotes.RootNode);
							foreach(TreeNode node in rootChildNodes)
							{
								if(node.Tag == Util.findWordListObjectByWordListName(WordListName))
								{
									deleteNode(node);
								}
							}//end foreach
 
							WordListInfo newWordList = new UserDefinedWordList(WordListName, CurrentTopic, "");

							foreach(string word in wordsOnNewWordListListBox.Items)
							{
								newWordList.addWord(word);
							}

							newWordList.TreeNodeName = folderNameForWordlist.Text;
							SearchTopic.Contents.Add(newWordList); // attach wordlist to its parent topic
							SearchTopic.saveToDisk();
							AddObjectToTree(UserNotes,newWordList);
							UpdateCounts();
							UserMessage.ShowThenClose("'" + WordListName + "' update.", 700);
						}
					}
				}
				else
				{
					MessageBox.Show("You have not entered a name for your new wordlist");
				}
			}
		}
		
		/// <summary>
		/// Removes a note, a user wordlist or the contents of a user folder from the tree and from
		/// UserNotes. The built-in wordlists node is refused by its text; with no node nothing goes.
		/// </summary>
		private void deleteNode(TreeNode node)
		{
			if (node == null || node.Text != BuiltInWordLists.TreeNodeName)
			{
				if (node != null)
				{//delete user note or user def word list
					// Exact type comparison: only NoteInfo and UserDefinedWordList tags are
					// deleted here, and any other tag is tested as a folder below.
					if(node.Tag.GetType() == typeof(NoteInfo) || node.Tag.GetType() == typeof(UserDefinedWordList))
					{
						if(((InfoObject)node.Tag).IsWordList())
						{
							if(node != null && node.Tag != null)
							{
								WordListInfo tempTag = (WordListInfo)node.Tag;
								// The comparison is case-sensitive, so only the exact name
								// "MyCreatedWords" is kept.
								if(tempTag.GetName() == "MyCreatedWords")
									MessageBox.Show("Cannot delete this wordlist");
								else
								{
									// The node is detached, and empty folders above it are pruned,
									// before the list object leaves UserNotes.Contents.
									deleteParentNodes(node);
									UserNotes.Contents.Remove(node.Tag);
								}
							}
						}
						if(node.Tag.GetType() == typeof(NoteInfo))
						{
							if(node != null && node.Tag != null)
							{
								// A note is dropped from both collections and its nt_ file is
								// deleted; that file name is built from the node text as the
								// note's file was named.
								UserNotes.NoteContents.Remove(node.Tag);
								UserNotes.Contents.Remove(node.Tag);
								deleteParentNodes(node);
								string thePath = Util.PCMyNotesFilesPath() + "\\nt_" + Util.changeHTMLtoNUM(node.Text) + ".txt";
								File.Delete(thePath);
							}
						}
					}
					else
					{
						// The folder node itself is not removed here; deleteChildNodes empties it,
						// and deleteParentNodes drops the folder once its last item goes.
						if(isUserFolderNode(node))
						{
							deleteChildNodes(node);
						}
					}
				}
			}
			else
				MessageBox.Show("You cannot delete this node");
		}

		/// <summary>
		/// Deletes every note and user wordlist under a folder node, recursing into child nodes
		/// whose tags are neither type.
		/// </summary>
		private void deleteChildNodes(TreeNode node)
		{
			//recursive method
			ArrayList subnodes = new ArrayList();
			// The children are first copied into delnodes because deleteNode removes nodes from
			// node.Nodes, which would change the collection while it is being enumerated.
			ArrayList delnodes = new ArrayList();

			foreach(TreeNode tNode in node.Nodes)
			{
				delnodes.Add(tNode);
			}

			foreach(TreeNode tDelNode in delnodes)
			{
				if(tDelNode.Tag.GetType() == typeof(NoteInfo)|| tDelNode.Tag.GetType() == typeof(UserDefinedWordList))
					deleteNode(tDelNode);
				else
					subnodes.Add(tDelNode);

				if(subnodes.Count > 0)
					foreach(TreeNode subnode in subnodes)
					{
						deleteChildNodes(subnode);
					}
			}
		}

		/// <summary>
		/// Appends all descendants of node to subnodes and returns the same list. Direct children
		/// are added before any recursion, so a root with children A and B, where A has A1 and B
		/// has B1, yields [A, B, A1, B1]. The Contains check skips nodes already in the list.
		/// </summary>
		private ArrayList getAllChildNodes(TreeNode node, ArrayList subnodes)
		{
			//recursive method
			foreach(TreeNode tNode in node.Nodes)
			{
				if(!subnodes.Contains(tNode))
					subnodes.Add(tNode);
			}

			foreach(TreeNode tNode in node.Nodes)
			{
				if(tNode.Nodes.Count > 0)
					getAllChildNodes(tNode,subnodes);
			}
			return subnodes;
		}

		/// <summary>
		/// Detaches node, then walks upward removing each ancestor left with no descendants.
		/// Example: a note alone in folder a/b removes the note, then b; the recursive call on a
		/// removes a if it is now empty. The walk stops at a non-empty parent or at the root folder
		/// text checked below.
		/// </summary>
		private void deleteParentNodes(TreeNode node)
		{
			if(node.Parent != null)
			{
				TreeNode tempParent = node.Parent;
				node.Remove();
				// GetNodeCount(true) counts all descendants, so zero means the parent has no
				// children left at all.
				if(tempParent.GetNodeCount(true) == 0)
				{
					//prevent removing the root nodes.
					if(tempParent.Text != "My StudyToGo")
					{
						TreeNode grandparent = tempParent.Parent;
						tempParent.Remove();
						if(grandparent.Nodes.Count == 0)
						{
							if(grandparent != null)
							{
								// Calling this on the grandparent removes the grandparent from its
								// own parent, which is how a chain of emptied folders collapses
								// upward.
								deleteParentNodes(grandparent);
							}
						}
					}
				}
			}
		}

		private void editDeleteWordlistMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode SelectedNode = WordListTree.SelectedNode;
			deleteNode(SelectedNode);
			UserNotes.saveToDisk();

			// The items are copied into a separate list so entries can be removed from
			// contentForIPodListBox while iterating. An entry matches when its text equals the
			// deleted node's text, which still reads after the node is removed.
			ArrayList tempConPack1 = new ArrayList();
			foreach (object SearchObject in contentForIPodListBox.Items)
			{
				tempConPack1.Add(SearchObject);
			}

			foreach (object searchObject in tempConPack1)
			{
				if (SelectedNode != null && SelectedNode.Text == searchObject.ToString())
				{
					contentForIPodListBox.Items.Remove(searchObject);
				}
			}
			// Word-file cleanup and the count refreshes run after the save, so they see the list
			// already removed.
			Util.deleteExcessWords();
			UpdateCounts();
			updateLibraryToIPodFileCount();
		}

		private void editExistingWordlist_Click(object sender, System.EventArgs e)
		{
			TreeNode userSelectedNode = WordListTree.SelectedNode;
			wordListBeingEdited = (WordListInfo)userSelectedNode.Tag;

			if (userSelectedNode.Tag != null)
			{
				CreateOrEditWordListNameTextBox.Text = userSelectedNode.Text;
				folderNameForWordlist.Text = wordListBeingEdited.TreeNodeName;
				wordsOnNewWordListListBox.Items.Clear();
				foreach(object WordFromTheListBox in wordListBeingEdited.words)
				{
					wordsOnNewWordListListBox.Items.Add(WordFromTheListBox);
				}
			}

			// These visibility changes must follow the assignment to
			// CreateOrEditWordListNameTextBox.Text, because its TextChanged handler switches back
			// to the create button.
			saveChangesToExistingWordListBtn.Visible = true;
			createNewWordListBtn.Visible = false;

		}

		/// <summary>
		/// Any edit to the name returns to create mode, so renaming a loaded list goes through the
		/// create path instead of saving over the old list.
		/// </summary>
		private void CreateOrEditWordListNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			saveChangesToExistingWordListBtn.Visible = false;
			createNewWordListBtn.Visible = true;
		}

		private void saveChangesToExistingWordListBtn_Click(object sender, System.EventArgs e)
		{
			//first copy the name of the new lemma to a temporary
			string WordListName;
			// Only the exact "MyCreatedWords" keeps its casing; other names are lowercased to
			// match how lists are stored on create.
			if(CreateOrEditWordListNameTextBox.Text == "MyCreatedWords")
				WordListName = "MyCreatedWords";
			else
				WordListName = CreateOrEditWordListNameTextBox.Text.ToLower();

			//if there are invalid file characters, punt
			if (WordListName.IndexOfAny("\\/:\"?*<>|".ToCharArray()) >= 0)
			{
				MessageBox.Show
					("The characters \\ / : \" ? * < > | are not allowed to be a part of the wordlist name");
			}
			//no spaces
			else if (WordListName.IndexOf(" ") >= 0)
			{
				MessageBox.Show
					("You are not allowed to put spaces in the wordlist name");
			}
			else //passes tests
			{
				//Some information would be hidden from tree display, so don't allow changes
				if(CreateOrEditWordListNameTextBox.Text == "MyCreatedWords" && folderNameForWordlist.Text != "")
				{
					MessageBox.Show
						("You can not place 'MyCreatedWords' into a subfolder");
					// There is no return after this message, so the save goes on with the folder
					// cleared.
					folderNameForWordlist.Text = null;
				}

				//Search Name Arrays and Update the words Lists to Match Preserving unused Words
				if (WordListName == wordListBeingEdited.GetName())
				{
					// tempWordArray gathers words taken off the list, and compArray gathers words
					// still used by any list in UserNotes.Contents. Example: a list [a, b] edited
					// to [a] gives tempWordArray [b], and b.txt is deleted only if no list still
					// holds b.
					ArrayList tempWordArray = new ArrayList();
					ArrayList compArray = new ArrayList();

					//Create Unused Words List
					foreach (String searchWord in wordListBeingEdited.words)
					{
						if (!wordsOnNewWordListListBox.Items.Contains(searchWord))
						{
							tempWordArray.Add(searchWord);
						}
					}
					// The list is refilled before compArray is built, so the edited list
					// contributes only its new words to the still-used set.
					wordListBeingEdited.words.Clear();
					//Create updated List
					foreach (String searchWord in wordsOnNewWordListListBox.Items)
					{
						wordListBeingEdited.addWord(searchWord);
					}
 
					
					//Create list of Words in other wordLists
					ArrayList wordLists1 = new ArrayList();
					foreach (InfoObject search1 in UserNotes.Contents)
					{
						if (search1.IsWordList())
							wordLists1.Add(search1);
					}
					//Load the original wordlists words into array
					foreach (WordListInfo search2 in wordLists1)
					{   
						foreach (String searchWord in search2.words)
						{
							compArray.Add(searchWord);
						}
					}

					ArrayList wordLists2 = new ArrayList();
					foreach (Object search1 in UserNotes.Contents)
					{
						if (Util.findWordListObjectByWordListName(search1.ToString()) != null)
							wordLists2.Add(search1);
					}

					// Words may be added to compArray more than once; that is harmless because it
					// is only used for Contains.
					foreach (WordListInfo search2 in wordLists2)
					{
						foreach (String searchWord in search2.words)
						{
							compArray.Add(searchWord);
						}
					}
					
					//Do File Deletion
					foreach (String searchWord in tempWordArray)
					{
						String FileName;
						// Each word's file lives in CurrentTopic's word-files folder as
						// "<word>.txt".
						FileName = CurrentTopic.GetPCWordFilesPath() + "\\" + searchWord + ".txt";
						if (!compArray.Contains(searchWord) && File.Exists(FileName))							
							File.Delete(FileName);
					}
				

					if(wordListBeingEdited.TreeNodeName != folderNameForWordlist.Text)
					{
						wordListBeingEdited.TreeNodeName = folderNameForWordlist.Text;
						// The UserNotes subtree is rebuilt only when the folder text changed, so
						// the list moves to its new folder.
						PopulateTopicSubTree(UserNotes);
					}
				
					CurrentTopic.saveToDisk();
					Util.deleteExcessWords();
					UpdateCounts();
					UserMessage.ShowThenClose("'" + WordListName + "' updated.", 700);
				}
				else
				{
					MessageBox.Show
						("You have changed the name of the wordlist that you chose to edit");
				}
			}
		}

		/// <summary>
		/// A null list returns false, so words can be added when no list is being edited; the name
		/// check is case-sensitive.
		/// </summary>
		private static bool isSystemWordList(WordListInfo wlist)
		{
			if(wlist == null)
				return false;

			return wlist.GetName() == "MyCreatedWords";
		}

		private void addWordToWordListBtn_Click(object sender, System.EventArgs e)
		{
			if (WordSearchReturnedListListBox.SelectedItem == null)
				return;

			//can't modify built-in wordlists
			if(isSystemWordList(wordListBeingEdited))
			{
				MessageBox.Show("You cannot put words on this wordlist that you did not create.");
				return;
			}

			// Duplicates are skipped, so each word appears at most once in the editor list.
			if (!wordsOnNewWordListListBox.Items.Contains(WordSearchReturnedListListBox.SelectedItem))
				wordsOnNewWordListListBox.Items.Add(WordSearchReturnedListListBox.SelectedItem);
		}

		private void editEditWordlistMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode userSelectedNode = WordListTree.SelectedNode;


			// The empty catch swallows any exception, such as no selection or a tag that is not an
			// InfoObject, and the button visibility lines after it still run.
			try
			{
				InfoObject curItem = (InfoObject)userSelectedNode.Tag;
				if(curItem.IsWordList())
				{
					showCreateWordListsPanel(false);
					wordListBeingEdited = (WordListInfo)userSelectedNode.Tag;
					CreateOrEditWordListNameTextBox.Text = userSelectedNode.Text;
					folderNameForWordlist.Text = curItem.TreeNodeName;
					wordsOnNewWordListListBox.Items.Clear();

					foreach(object WordFromTheListBox in wordListBeingEdited.words)
					{
						wordsOnNewWordListListBox.Items.Add(WordFromTheListBox);
					}
				}

				if(userSelectedNode.Tag.GetType() == typeof(NoteInfo))
				{
					showStudyNotesPanel(false);
					noteBeingEdited = (NoteInfo)userSelectedNode.Tag;

					if (userSelectedNode.Tag != null)
					{
						studyNotesCreatorTitleTextBox.Text = userSelectedNode.Text;
						folderNameForNote.Text = noteBeingEdited.TreeNodeName;					
						noteEntryTextBox.Clear();
						NoteInfo UserNote = (NoteInfo) userSelectedNode.Tag;
						
						noteEntryTextBox.Text = UserNote.GetContents();
					}
				}
			}
			catch {}

			// These run after the name and title text are set, since a TextChanged handler on the
			// name box switches back to the create button.
			saveChangesToExistingWordListBtn.Visible = true;
			createNewWordListBtn.Visible = false;
			createStudyNotesBtn.Visible = false;
			saveNoteBtn.Visible = true;
			
		}

		private void contextEditMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode userSelectedNode = WordListTree.SelectedNode;

			// The panel is opened only when hidden, then the work passes to
			// editEditWordlistMenuItem_Click; tags that are neither wordlists nor NoteInfo do
			// nothing.
			InfoObject curItem = (InfoObject) userSelectedNode.Tag;
			if(curItem.IsWordList())
			{
				if(createWordListsPanel.Visible == false)
					showCreateWordListsPanel(false);
				WordListTree.SelectedNode = userSelectedNode;
				editEditWordlistMenuItem_Click(sender, e);
			}

			else
			{
				if(userSelectedNode.Tag.GetType() == typeof(NoteInfo))
				{
					if(studyNotesPanel.Visible == false)
						showStudyNotesPanel(false);
					WordListTree.SelectedNode = userSelectedNode;
					editEditWordlistMenuItem_Click(sender, e);
				}
			}
		}

		private void contextDeleteWordlistMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode userSelectedNode = WordListTree.SelectedNode;
			// Same flow as editDeleteWordlistMenuItem_Click: delete, save, drop matching
			// content-list entries, clean up words and refresh counts.
			deleteNode(WordListTree.SelectedNode);
			UserNotes.saveToDisk();

			ArrayList tempConPack1 = new ArrayList();
			foreach (object SearchObject in contentForIPodListBox.Items)
			{
				tempConPack1.Add(SearchObject);
			}

			foreach (object searchObject in tempConPack1)
			{
				if (userSelectedNode != null && searchObject.ToString() == userSelectedNode.Text)
				{
					contentForIPodListBox.Items.Remove(searchObject);
				}
			}
			Util.deleteExcessWords();
			UpdateCounts();
			updateLibraryToIPodFileCount();
		}	
			
		public Topic GetCurrentWordListTopic()
		{
			// Both branches return CurrentTopic, so the result always equals CurrentTopic.
			if(CurrentTopic == UserNotes) // current topic is used defineable
				return UserNotes;
			else
				return CurrentTopic;
		}

		public Topic GetCurrentNotesTopic()
		{
			// As with the wordlist topic, the result is always CurrentTopic.
			if(CurrentTopic == UserNotes) // current topic is used definable
				return UserNotes;
			else
				return CurrentTopic;
		}

		private void createStudyNotesBtn_Click(object sender, System.EventArgs e)
		{
			//Create a new note
			string NoteName = studyNotesCreatorTitleTextBox.Text;
			string noteText = noteEntryTextBox.Text;

			if (NoteName.IndexOfAny("\\/:\"?*<>|".ToCharArray()) >= 0)
			{
				MessageBox.Show("The characters \\ / : \" ? * < > | are not allowed to be a part of the note name");
			}
			else if (NoteName.IndexOf(" ") >= 0)
			{
				MessageBox.Show("You are not allowed to put spaces in the note name");
			}
			else
			{
				if(InputSerialNumber.IsLicForNotes() == false)
				{
					int CreateLimit = 0;
					try
					{
						StreamReader SRead;
						SRead = new StreamReader(Util.PCCreateLimitPath());
						string tempString = SRead.ReadLine();
						SRead.Close();
					
						CreateLimit = System.Int32.Parse(tempString);
					}
					catch(Exception ex)
					{
						// If the file cannot be read or parsed, CreateLimit stays 0, so the limit
						// message below also stops the create.
						MessageBox.Show("Create limits file corrupted.");
					}

					if(CreateLimit == 0)
					{
						UserMessage.ShowThenClose("You have met the limit of notes that you are allowed " +
							"to make in the trial version of iStudyToGo.", 3500);
						return;
					}
				}

				string folderName = folderNameForNote.Text;
				
				if(folderName != "")
				{
					// The folder path is split on '/' into at most three parts, so "a/b/c/d" gives
					// ["a", "b", "c/d"]. The checks refuse the root folder name at any level,
					// equal names among the parts, and a blank second or third part. Example:
					// "a//b" passes the first checks and is refused because folders[1] is empty.
					string[] folders = folderName.Split(new char[] {'/'}, 3);

					if(folders[0] != null)
					{
						if(folders[0] == "My StudyToGo")
						{
							MessageBox.Show("A subfolder may not have the same name as any parent folder above it.");
							return;
						}
					}
					if(folders.Length > 1)
					{
						if(folders[0] == folders[1])
						{
							MessageBox.Show("A subfolder may not have the same name as any parent folder above it.");
							return;
						}
						if(folders[1] == "My StudyToGo")
						{
							MessageBox.Show("A subfolder may not have the same name as any parent folder above it.");
							return;
						}
						if(folders[1] == "")
						{
							MessageBox.Show("The name of a folder cannot be blank.");
							return;
						}
					}
					if(folders.Length > 2)
					{
						if(folders[1] == folders[2])
						{
							MessageBox.Show("A subfolder may not have the same name as any parent folder above it.");
							return;
						}
						if(folders[0] == folders[2])
						{
							MessageBox.Show("A subfolder may not have the same name as any parent folder above it.");
							return;
						}
						if(folders[2] == "My StudyToGo")
						{
							MessageBox.Show("A subfolder may not have the same name as any parent folder above it.");
							return;
						}
						if(folders[2] == "")
						{
							MessageBox.Show("The name of a folder cannot be blank.");
							return;
						}
					}
				}

				// Both a title and body text are required; a blank field shows the message below.
				if (NoteName.Length > 0 && noteText.Length > 0)
				{
					if (Util.findNoteInfoByName(NoteName) == null) // note does not exist
					{
						NoteInfo notepackage = new NoteInfo(NoteName, noteText, GetCurrentNotesTopic(), folderNameForNote.Text);
						
						// Notes go into UserNotes.NoteContents, while deleteNode removes them from
						// both NoteContents and Contents.
						UserNotes.NoteContents.Add(notepackage); // attach note to its parent topic
						AddObjectToTree(UserNotes, notepackage);
						UserNotes.saveToDisk();
						UpdateCounts();
						UserMessage.ShowThenClose("'" + NoteName + "' created.", 700);

						// The first line is the note count. Example: "5" shows "4 more" and is
						// rewritten as 4, with the other two lines unchanged. A failure here only
						// shows a message, since the note is already saved.
						if(InputSerialNumber.IsLicForNotes() == false)
						{
							Thread.Sleep(500);
							try
							{
								StreamReader SRead;
								SRead = new StreamReader(Util.PCCreateLimitPath());
								string Test1 = SRead.ReadLine();
								string tempString = SRead.ReadLine();
								string Test2 = SRead.ReadLine();
					
								SRead.Close();

								int CreateLimit = System.Int32.Parse(Test1);
								if(CreateLimit > 0)
								{
									UserMessage.ShowThenClose("You can create " + (CreateLimit - 1) + 
										" more notes with the trial version of iStudyToGo.", 3500);
								}
						
								CreateLimit -= 1;

								StreamWriter SW;
								SW = new StreamWriter(Util.PCCreateLimitPath(), false, System.Text.Encoding.Unicode);

								if(SW != null)
								{
									SW.WriteLine(CreateLimit);
									SW.WriteLine(tempString);
									SW.WriteLine(Test2);
								}
						
								SW.Close();
							}
							catch(Exception ex)
							{
								MessageBox.Show("Create limits file corrupted.");
							}
						}

						// The file is named from the changeHTMLtoNUM form of the title, matching
						// the path deleteNode builds. The name is converted back so the title line
						// holds the original form, and the body text follows it.
						NoteName = Util.changeHTMLtoNUM(NoteName);
						StreamWriter SW1 = new StreamWriter(Util.PCMyNotesFilesPath() + "\\nt_" + NoteName + ".txt", false, System.Text.Encoding.Unicode);
						NoteName = Util.changeNUMtoHTML(NoteName);

						if(SW1 != null)
						{
							SW1.WriteLine("<title>" + NoteName + "</title>");
							SW1.WriteLine(@"" + noteText + "");
						}

						SW1.Close();
						
					}
					else  // note already exists
					{
						DialogResult Ret;

						// Button2 (No) is the default, so pressing Enter keeps the existing note.
						Ret = MessageBox.Show (this, "'" + NoteName + "' already exists.  Would you like to overwrite it ?", "Overwrite ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						if(Ret == DialogResult.No)
							return;
						if(Ret == DialogResult.Yes)
						{
							// Deleting the old node through deleteNode also deletes its nt_ file,
							// which is then rewritten below; overwriting does not lower the note
							// count.
							ArrayList rootChildNodes = new ArrayList();
							collectAllNodes(rootChildNodes,UserNotes.RootNode);
							foreach(TreeNode node in rootChildNodes)
							{
								if(node.Tag == Util.findNoteInfoByName(NoteName))
								{
									deleteNode(node);
								}
							}//end foreach

							NoteInfo notepackage1 = new NoteInfo(NoteName, noteText, GetCurrentNotesTopic(), folderNameForNote.Text);
						
							UserNotes.NoteContents.Add(notepackage1);
							AddObjectToTree(UserNotes, notepackage1);
							UserNotes.saveToDisk();
							UpdateCounts();
							UserMessage.ShowThenClose("'" + NoteName + "' update.", 700);

							StreamWriter SW1 = new StreamWriter(Util.PCMyNotesFilesPath() + "\\nt_" + Util.changeHTMLtoNUM(NoteName) + ".txt", false, System.Text.Encoding.Unicode);

							if(SW1 != null)
							{
								SW1.WriteLine("<title>" + NoteName + "</title>");
								SW1.WriteLine(@"" + noteText + "");
							}

							SW1.Close();
						}
					}
				}
				else
				{
					MessageBox.Show("You have not entered text into all of the fields");
				}
			}
		}
	}
}
