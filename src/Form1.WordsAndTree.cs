/*
 * Handles the word-creation page, the word-list tree and its menus, and the two word-search boxes,
 * plus a polling loop for internet connectivity and device plug and unplug detection. Creating a
 * word writes a Unicode text file for it, adds it to the "MyCreatedWords" list in UserNotes, saves
 * and reloads that database, and rebuilds the tree. Without a create-words licence, a three-line
 * limit file is read before each creation and rewritten after it to count down the words and word
 * lists still allowed. Tree handlers locate nodes from the cursor position, enable menu items by
 * node kind, and keep one node highlighted by hand. The window procedure watches device-change
 * messages and updates the device icons and content view only when the connection state flips.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO; 
using System.Text;
using AxSHDocVw;
using SHDocVw;
using System.Threading;
using Interop.eWebControl;  //for disabling right click in panels that have embedded explorer applications with a context menu. 


namespace Vocab1
{
	/// <summary>
	/// Summary description for Form1.
    /// </summary>
    /// 

    public partial class Form1 : System.Windows.Forms.Form {

        #region UI events
        /// <summary>
        /// Validates the entry, saves the word's file, records it on "MyCreatedWords", and
        /// optionally puts it on the word list named in wordListTextBoxOnCreateWordsPage, creating
        /// that list if needed. Only the first failed check among the three empty or space checks
        /// shows a message, and nothing is saved in that case.
        /// </summary>
        private void AddCreatedWordToDatabaseBtn_Click(object sender, System.EventArgs e)
        {
            StreamReader sr = null;
            string numstr;
            int i;
            string word;
            ArrayList wordList = new ArrayList();
            DialogResult result;
            string newdef;
            string newPOS;
            StreamWriter sw;
            WordListInfo WordList;
            string wordListName2, newdef2;
            StreamWriter sw2;
            string trash1, trash2;
            StreamWriter sw3;
            Topic wordListTopic;
            WordListInfo WordList2;
            StreamWriter sw4; 


            if (wordTextBox.TextLength <= 0)
            {
              System.Windows.Forms.MessageBox.Show( "Please enter a word.");
              
            }
            else if (wordTextBox.Text.IndexOf(" ") >= 0)
            {
                System.Windows.Forms.MessageBox.Show("You are not allowed to put spaces in the word name");

            }
            else if (definitionTextBox.TextLength <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a definition.");
            }

            else
            {
                // In the limit file, the second line holds the word lists still allowed and the
                // third holds the words still allowed. The first line is never parsed and is only
                // copied back unchanged when the file is rewritten.
                if (InputSerialNumber.IsLicForCreateWords() == false)
                {

                    //read the amount of words remaining to create.
                    sr = new StreamReader(Util.PCCreateLimitPath());
                    sr.ReadLine();
                    sr.ReadLine(); 
                    numstr = sr.ReadLine();
                    sr.Close();
                    // This read and parse sit before the try block, so an exception from the
                    // missing file or a non-numeric third line is not reported by the catch below.
                    i = Int32.Parse(numstr);

                    if (i == 0)
                    {
                        UserMessage.ShowThenClose("You have met the limit of words that you are allowed to make in the trial version of iStudyToGo.", 3500);
                        return;
                        
                    }
                }
                try
                {
                    word = wordTextBox.Text;
                    // The lowercased word is written back into the text box, so the user sees the
                    // stored form. Duplicate detection and the file name both use this lowercase
                    // form.
                    word = word.ToLower(); 
                    wordTextBox.Text = word;

                    // These are the characters Windows forbids in file names. The word becomes
                    // part of a file name below, so it has to be rejected here before any file is
                    // written.
                    if (word.IndexOfAny("\\/:\"?*<>|".ToCharArray()) >= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("The characters \\ / : \" ? * < > | are not allowed to be a part of the word name");
                        return;
                    }

                    // Each word has one file in the word-files folder, named from
                    // Util.changeHTMLtoNUM(word) with ".txt". Saving a word that already exists
                    // overwrites its file.
                    string filePath = UserNotes.GetPCWordFilesPath() + "\\" + Util.changeHTMLtoNUM(word) + ".txt";

                    wordList.Clear();
                    // Flattens every word on every user list into one ArrayList, so the duplicate
                    // check below covers all user lists and not only "MyCreatedWords".
                    foreach (WordListInfo wlt in UserNotes.Contents)
                    {
                        foreach (Object o in wlt.words)
                        {
                            wordList.Add(o.ToString());
                        }
                    }


                    if (wordList.Contains(word) == true)
                    {

                        // The No button is the default. Answering No returns before any list or
                        // file changes.
                        result = System.Windows.Forms.MessageBox.Show(this,
                              "'" + word + "' already exists.  Would you like to overwrite it ?",
                              "Overwrite ?",
                              System.Windows.Forms.MessageBoxButtons.YesNo,
                              System.Windows.Forms.MessageBoxIcon.Question,
                              System.Windows.Forms.MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.No)
                            return;
                        if (result == DialogResult.Yes)
                        {
                            newdef = definitionTextBox.Text;
                            newPOS = partOfSpeechComboBox.Text;
                            sw = new StreamWriter(filePath, false, System.Text.Encoding.Unicode);

                            if (sw != null)
                            {
                                sw.WriteLine("<title>" + word + "</title>");
                                // Writes the word, three spaces and the part of speech, and the
                                // added "\n" leaves a blank line. For example, "cat" with part of
                                // speech "noun" gives "cat   noun" followed by an empty line, then
                                // the definition.
                                sw.WriteLine("" + word + "" + "   " + newPOS + "" + "\n");
                                sw.WriteLine("" + newdef + "");
                            }
                            sw.Close();

                        }
                    
                    
                    }

                     

                    // The "MyCreatedWords" list is created on first use with UserNotes as its
                    // parent and appended to UserNotes.Contents. The Contains check keeps the word
                    // from being listed twice when an existing word is overwritten.
                    WordList = Util.findWordListObjectByWordListName("MyCreatedWords");
                    if (WordList == null)
                    {
                        WordList = new WordListInfo("MyCreatedWords", UserNotes, "");
                        UserNotes.Contents.Add(WordList);
                    }

                    if (WordList != null)
                    {
                        if (!WordList.words.Contains(word))
                            WordList.addWord(word);
                    }
                    // Saves the list change before the word file is written.
                    UserNotes.saveToDisk();


                    newdef2 = definitionTextBox.Text;
                    newPOS = partOfSpeechComboBox.Text;
                    // The file is written on every path that reaches here, for new words and for
                    // confirmed overwrites alike, using the current definition and part of speech.
                    sw2 = new StreamWriter(filePath, false, System.Text.Encoding.Unicode);

                    if (sw2 != null)
                    {
                        sw2.WriteLine("<title>" + word + "</title>");
                        sw2.WriteLine("" + word + "" + "   " + newPOS + "" + "\n");
                        sw2.WriteLine("" + newdef2 + "");
                    }
                    sw2.Close();



                    // Reloading the note database and rebuilding the topic subtree makes the tree
                    // and counts show the new word.
                    UserNotes.saveToDisk();
                    UserNotes.LoadNoteDatabase();
                    PopulateTopicSubTree(UserNotes);
                    UpdateCounts();

                    UserMessage.ShowThenClose("'" + word + "' created.", 700);

                    // Decrements the words-remaining count, which is the third line, only after
                    // the word has been saved. The file is read again instead of reusing the value
                    // read at the start.
                    if (InputSerialNumber.IsLicForCreateWords() == false)
                    {

                        System.Threading.Thread.Sleep(500);


                        //read the amount of existing wordlists and words remaining to create.
                        sr = new StreamReader(Util.PCCreateLimitPath());
                        trash1 = sr.ReadLine();
                        trash2 = sr.ReadLine();
                        numstr = sr.ReadLine();
                        sr.Close();
                        i = Int32.Parse(numstr);
                        if (i > 0)
                        {
                            // The message shows the count left after this word. If the file holds
                            // 5, the message says 4 more, and 4 is written back.
                            UserMessage.ShowThenClose("You can create " + (i - 1) +
                        " more words with the trial version of iStudyToGo.", 3500);
                        }
                        i--;


                        // Rewrites the whole file in line order: the first two lines as they were
                        // read, then the new words count.
                        sw3 = new StreamWriter(Util.PCCreateLimitPath(), false, System.Text.Encoding.Unicode);

                        if (sw3 != null)
                        {
                            sw3.WriteLine(trash1);
                            sw3.WriteLine(trash2);
                            sw3.WriteLine(i);
                        }
                        sw3.Close();
                    }

                    

                    // An empty list name ends the handler here, and the word stays on
                    // "MyCreatedWords" only. The name "MyCreatedWords" is skipped, because the
                    // word is already on that list.
                    wordListName2 = wordListTextBoxOnCreateWordsPage.Text;
                    if (wordListName2 != "")
                    {

                        if (wordListName2 != "MyCreatedWords")
                        {
                            wordListTopic = GetCurrentWordListTopic();



                            // By this point the word is already created and counted. A list name
                            // with bad characters or a space stops only this list step, and the
                            // word remains saved.
                            wordListName2 = wordListName2.ToLower();
                            if (wordListName2.IndexOfAny("\\/:\"?*<>|".ToCharArray()) >= 0)
                            {
                                System.Windows.Forms.MessageBox.Show("The characters \\ / : \" ? * < > | are not allowed to be a part of the wordlist name");
                                return;
                            }
                            if (wordListName2.IndexOf(" ") >= 0)
                            {
                                System.Windows.Forms.MessageBox.Show("You are not allowed to put spaces in the wordlist name");
                                return;
                            }

                            // Checks the second line of the limit file, the word lists still
                            // allowed. When it is zero the handler returns, and the new word stays
                            // without the extra list.
                            if (InputSerialNumber.IsLicForCreateWords() == false)
                            {
                                //read the amount of wordlists remaining to create.
                                sr = new StreamReader(Util.PCCreateLimitPath());
                                sr.ReadLine();
                                numstr = sr.ReadLine();
                                sr.Close();
                                i = Int32.Parse(numstr);

                                if (i == 0)
                                {
                                    UserMessage.ShowThenClose("You have met the limit of wordlists that you are allowed to make in the trial version of iStudyToGo.", 3500);
                                    return;

                                }
                            }


                            if (wordListName2.Length > 0)
                            {
                                // A name with no matching list creates a new user-defined list,
                                // which counts against the trial limit. A name that matches an
                                // existing list only gets the word appended, with no limit check.
                                if (Util.findWordListObjectByWordListName(wordListName2) == null)
                                {
                                    // The new list gets its parent from CurrentTopic but is added
                                    // to the contents of wordListTopic, the topic returned by
                                    // GetCurrentWordListTopic.
                                    WordList2 = new UserDefinedWordList(wordListName2, CurrentTopic, "");
                                    if (!WordList2.words.Contains(word))
                                        WordList2.addWord(word);
                                    wordListTopic.Contents.Add(WordList2);
                                    // Inserts the new list into the tree directly, because this
                                    // path does not rebuild the subtree the way the word step
                                    // does.
                                    AddObjectToTree(UserNotes, WordList2);
                                    wordListTopic.saveToDisk();
                                    UpdateCounts();


                                    UserMessage.ShowThenClose("'" + wordListName2 + "' created.", 700);

                                    //decrement the amount of wordlists remaining to create.
                                    if (InputSerialNumber.IsLicForCreateWords() == false)
                                    {

                                        System.Threading.Thread.Sleep(500);


                                        //read the amount of existing wordlists and words remaining to create.
                                        sr = new StreamReader(Util.PCCreateLimitPath());
                                        trash1 = sr.ReadLine();
                                        trash2 = sr.ReadLine();
                                        numstr = sr.ReadLine();
                                        sr.Close();
                                        // For word lists the count is the second line, trash2, and
                                        // the third line is carried through unchanged as numstr.
                                        // For example, lines "x", "3", "7" become "x", "2", "7".
                                        i = Int32.Parse(trash2);
                                        if (i > 0)
                                        {
                                            UserMessage.ShowThenClose("You can create " + (i - 1) +
                                        " more wordlists with the trial version of iStudyToGo.", 3500);
                                        }
                                        i--;

                                        sw4 = new StreamWriter(Util.PCCreateLimitPath(), false, System.Text.Encoding.Unicode);

                                        if (sw4 != null)
                                        {
                                            sw4.WriteLine(trash1);
                                            sw4.WriteLine(i);
                                            sw4.WriteLine(numstr);
                                        }
                                        sw4.Close();
                                    }

                                    
                                }
                                else
                                {
                                    // Adds the word only if it is missing and then saves
                                    // UserNotes. Calling saveToDisk on wordListTopic is kept to
                                    // the new-list branch.
                                    if (!Util.findWordListObjectByWordListName(wordListName2).words.Contains(word))
                                        Util.findWordListObjectByWordListName(wordListName2).addWord(word);
                                    UserNotes.saveToDisk();

                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("You have not entered a name for your new wordlist");

                            }
                        }

                    }



                }
                catch (Exception exc)
                {
                    // Any failure inside the try shows only its message. Files and lists already
                    // saved at that point are left in place.
                    System.Windows.Forms.MessageBox.Show(exc.Message);
                }
            }

        }

        

        
        

        private void button3_Click(object sender, System.EventArgs e)
        {
        }
		#endregion

        
		#region UI and stuff
        /// <summary>
        /// Depth-first search that tests each node before its children and returns the first node
        /// whose vertical position is within half a node height of screen y. Node bounds are
        /// relative to the tree, so the top-level window's Top and the fixed 151 are added to
        /// compare them with the screen coordinate. Only y takes part in the match.
        /// </summary>
        private TreeNode findNodeInTree(TreeNodeCollection nodes, int x, int y)
        {
            foreach (TreeNode node in nodes)
            {

                // WordListTree.TopLevelControl refers to the parent-most i.e. "main" window.                           
                int distanceFromCursor = node.Bounds.Top + WordListTree.TopLevelControl.Top + 151 - y;
                // Example: a node with Bounds.Top 40 and a window Top of 100 gives 40 + 100 + 151
                // = 291. A cursor y of 297 is 6 away, and 6 is less than 16 / 2 = 8 for a 16-pixel
                // node, so that node matches.
                if (Math.Abs(distanceFromCursor) < node.Bounds.Height / 2)
                {
                    return node;
                }
                else
                {
                    //not this node, check children
                    TreeNode childNode = findNodeInTree(node.Nodes, x, y);
                    if (childNode != null)
                        return childNode;
                }
            }
            //not found in this tree
            return null;
        }

        /// <summary>
        /// Searches only the given collection and not its children. It returns the first node with
        /// no Tag whose text equals name exactly, case-sensitively, and null when there is none.
        /// </summary>
        private TreeNode findFolderNodeByName(TreeNodeCollection nodes, string name)
        {
            foreach (TreeNode node in nodes)
            {
                string text = node.Text;

                if (node.Tag == null && text == name)
                    return node;
            }
            return null;
        }

        /// <summary>
        /// Uses the current mouse position and also makes the found node the tree's selection. When
        /// no node is found, the selection is set to null.
        /// </summary>
        TreeNode findSelectedNode()
        {
            TreeNode node = findNodeInTree(
                WordListTree.Nodes,
                Cursor.Position.X, Cursor.Position.Y
            );
            // A change of SelectedNode makes the tree raise AfterSelect, which updates the menus
            // and highlight as well.
            WordListTree.SelectedNode = node;
            return node;
        }

        /// <summary>
        /// Event form used by menus: it selects the node under the cursor first, so the enabled
        /// items match the node the user clicked on.
        /// </summary>
        void updateMenus(object sender, System.EventArgs e)
        {
            TreeNode node = findSelectedNode();

            updateMenus(node);
        }

        /// <summary>
        /// Enables menu items by node kind. A null node or a node with a null Tag, which is how
        /// folder nodes are found in findFolderNodeByName, leaves every item disabled.
        /// </summary>
        void updateMenus(TreeNode node)
        {


            // Every item starts disabled, so no item stays enabled from the previously selected
            // node.
            editDeleteWordlistMenuItem.Enabled = false;
            editEditWordlistMenuItem.Enabled = false;
            putOnIpodItem.Enabled = false;
            contextMenuShowContentsItem.Enabled = false;
            openWordListMenuItem.Enabled = false;
            contextDeleteWordlistMenuItem.Enabled = false;
            contextEditMenuItem.Enabled = false; 

            if (node != null && node.Tag != null)
            {

                // For a non-folder node, contents can always be shown. Edit, delete and device
                // transfer are enabled only when the tagged InfoObject is user-defined.
                if (!isUserFolderNode(node))
                {

                    contextMenuShowContentsItem.Enabled = true; 
                    InfoObject io = (InfoObject)node.Tag;
                    if (io.isUserDefined)
                    {
                        editDeleteWordlistMenuItem.Enabled = true;
                        editEditWordlistMenuItem.Enabled = true;
                        contextDeleteWordlistMenuItem.Enabled = true;
                        contextEditMenuItem.Enabled = true;
                        putOnIpodItem.Enabled = true;

                    }



                    // This is an exact type test, so a UserDefinedWordList, which derives from
                    // WordListInfo, does not match here. Open is offered only while the
                    // create-word-lists panel is showing.
                    if (node.Tag.GetType() == typeof(WordListInfo))
                    {
                        if (createWordListsPanel.Visible == true)
                        {
                            openWordListMenuItem.Enabled = true;
                        }
                        putOnIpodItem.Enabled = true;
                    }
                }
                else
                {
                    // For a user folder node, show contents, delete and device transfer are
                    // enabled, but edit is not.
                    contextMenuShowContentsItem.Enabled = true; 
                    contextDeleteWordlistMenuItem.Enabled = true;
                    putOnIpodItem.Enabled = true;
                }
            }

        }

   

        /// <summary>
        /// The menus are refreshed before the highlight moves. The selection colour is kept by
        /// hand, SlateGray, with prevSelectedNode remembering the node to reset next time.
        /// </summary>
        private void WordListTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
           updateMenus(WordListTree.SelectedNode);

            TreeNode selNode = WordListTree.SelectedNode;
            
            

            if (prevSelectedNode!=null)
                prevSelectedNode.BackColor = System.Drawing.Color.Empty;

           
            // The highlight is kept by hand, and the previous node is reset first so that only one
            // node is highlighted. With no selected node (after a delete) none is kept.
            if (selNode == null)
                return;
            selNode.BackColor = System.Drawing.Color.SlateGray;
            prevSelectedNode = selNode; 
            
        }

        /// <summary>
        /// What a double-click does depends on which panel is visible. Silver, folder and untagged
        /// nodes do nothing except refresh the device file count.
        /// </summary>
        private void WordListTree_DoubleClick(object sender, System.EventArgs e)
        {
            TreeNode selectedNode = WordListTree.SelectedNode;
            Object tag;

            // No node, silver nodes and untagged folder nodes only refresh the file count.
            if (selectedNode == null || selectedNode.ForeColor == System.Drawing.Color.Silver
                || selectedNode.Tag == null)
            {
                updateLibraryToIPodFileCount();
                return;
            }

            if (isUserFolderNode(selectedNode)) //this is a folder representing a topic
            {
                return;
            }

            // The panels are tested in a fixed order: update, study words, study notes, then all
            // others. Only the first visible one acts.
            if (UpdatePanel.Visible == true)
            {
                tag = selectedNode.Tag;
                if (tag != null)
                {
                    // The node's tagged object is queued for transfer to the device, and an object
                    // already in the queue is not added twice.
                    if (!contentForIPodListBox.Items.Contains(tag))
                        contentForIPodListBox.Items.Add(tag);
                }
            }


            else if (studyWordsPanel.Visible == true)
            {
                tag = selectedNode.Tag;
                if (tag != null)
                {
                    // The menu handlers are called directly with null arguments. They act on
                    // WordListTree.SelectedNode, which is already this node.
                    contextMenuShowContentsItem_Click(null, null);
                }
            }
            else if (studyNotesPanel.Visible == true)
            {
                tag = selectedNode.Tag;
                if (tag != null)
                {
                    contextEditMenuItem_Click(null, null);
                }
            }
            else
            {
                // On the other panels, word lists and notes open the context menu at the node's
                // top-left corner. Other object kinds get only the count refresh.
                if (isAnyKindOfFolder(selectedNode))
                    return;

                if (((InfoObject)selectedNode.Tag).IsWordList() || ((InfoObject)selectedNode.Tag).IsNote())
                
                    {
                        WordListTree.SelectedNode = selectedNode;
                        contextMenu1.Show(this.WordListTree,
                            new System.Drawing.Point(selectedNode.Bounds.X, selectedNode.Bounds.Y));
                    }
                
            }
            updateLibraryToIPodFileCount();
        }

        /// <summary>
        /// Removes the double-clicked entry from the transfer queue and recomputes the file count.
        /// </summary>
        private void contentForIPodListBox_DoubleClick(object sender, System.EventArgs e)
        {
            object o = contentForIPodListBox.SelectedItem;
            contentForIPodListBox.Items.Remove(o);
            updateLibraryToIPodFileCount();
        }

        private void contentForIPodListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Empties the whole transfer queue. The count is then refreshed so the shown total drops
        /// to match.
        /// </summary>
        private void clearContentForIPodBtn_Click(object sender, System.EventArgs e)
        {
            contentForIPodListBox.Items.Clear();
            updateLibraryToIPodFileCount();
        }

        

        private void clearWordEntriesBtn_Click(object sender, System.EventArgs e)
        {
            wordTextBox.Clear();
            definitionTextBox.Clear(); 
        }

        /// <summary>
        /// The 100-word cap is checked against the sum of both boxes before duplicates are removed.
        /// With 60 found and 50 already listed, the sum is 110 and the add is refused, even if most
        /// of the words overlap.
        /// </summary>
        private void AddWordsToWordListBtn_Click(object sender, System.EventArgs e)
        {
            int foundWordCount = WordSearchReturnedListListBox.Items.Count;
            int listedWordCount = wordsOnNewWordListListBox.Items.Count;

            // "MyCreatedWords" accepts only words made on the create page, so words from the
            // search box cannot be added to it.
            if (CreateOrEditWordListNameTextBox.Text == "MyCreatedWords")
            {
                System.Windows.Forms.MessageBox.Show("You cannot put words on this wordlist that you did not create.");
            }

            else if (foundWordCount + listedWordCount <= 100)
            {
                // Adds only the found words that are not already listed, so a list never holds the
                // same word twice.
                foreach (Object o in WordSearchReturnedListListBox.Items)
                {
                    if (!wordsOnNewWordListListBox.Items.Contains(o))
                        wordsOnNewWordListListBox.Items.Add(o);
                }
            }
            else
                System.Windows.Forms.MessageBox.Show("a wordlist must not contain more than 100 words");
        }

        private void wordsOnNewWordListListBox_DoubleClick(object sender, System.EventArgs e)
        {
            object o = wordsOnNewWordListListBox.SelectedItem;
            wordsOnNewWordListListBox.Items.Remove(o);
        }

        private void WordSearchReturnedListListBox_DoubleClick(object sender, System.EventArgs e)
        {
            // With nothing selected, o is null. Any exception the list box raises while adding is
            // swallowed by the empty catch.
            string o = (string)WordSearchReturnedListListBox.SelectedItem;
            
            
            if (CreateOrEditWordListNameTextBox.Text == "MyCreatedWords")
            {
                System.Windows.Forms.MessageBox.Show("You cannot put words on this wordlist that you did not create.");
            }
            else
            {


                try
                {
                    if (!wordsOnNewWordListListBox.Items.Contains(o))
                        wordsOnNewWordListListBox.Items.Add(o);

                }
                catch
                {
                }
            }

        }

        private void clearWordsFromNewWordListBtn_Click(object sender, System.EventArgs e)
        {
            this.wordsOnNewWordListListBox.Items.Clear(); 
        }

        private void createWordListsPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void WordSearchReturnedListListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // From the first selection change on, the box keeps all items sorted, including items
            // added by later searches.
            WordSearchReturnedListListBox.Sorted = true;
        }

        /// <summary>
        /// Fills the search results with built-in words and then user words whose start matches the
        /// text exactly, case-sensitive and without removing duplicates. KeyPress is raised before
        /// the key's character reaches Text, and the TextChanged handler then clears this list and
        /// refills it.
        /// </summary>
        private void wordSearchTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            WordSearchReturnedListListBox.Items.Clear();
            string limit  = wordSearchTextBox.Text;
            int length = limit.Length;
            string s;

            WordSearchReturnedListListBox.BeginUpdate();

            foreach (WordListInfo wl in BuiltInWordLists.Contents)
            {
                foreach (string item in wl.words)
                {
                    s = item;
                    // An empty search text matches every word, because Substring(0, 0) is the
                    // empty string.
                    if (s.Length >= length && s.Substring(0, length) == limit)
                        WordSearchReturnedListListBox.Items.Add(item);

                }
            }


            foreach (WordListInfo wl in UserNotes.Contents)
            {

                foreach (string item in wl.words)
                {
                    s = item;
                    if (s.Length >= length && s.Substring(0, length) == limit)
                        WordSearchReturnedListListBox.Items.Add(item);

                }
            
            }
            

            WordSearchReturnedListListBox.EndUpdate();

        }

        /// <summary>
        /// Upper-cases only the first character. An empty word makes Substring(0, 1) throw.
        /// </summary>
        private string CapitalizeWord(string word)
        {
            return word.Substring(0, 1).ToUpper() + word.Substring(1);
        }

        /// <summary>
        /// Refills listbox with the distinct words, from all user word lists and then all built-in
        /// ones, that start with limit, compared case-insensitively. The listed words keep their
        /// stored case.
        /// </summary>
        private void SetWordSearchList(string limit, ListBox listbox)
        {



            
            listbox.Items.Clear();
            limit = limit.ToLower(); 
            int length = limit.Length;
            int WordCount = 0;
            string StoredWord = "";

            listbox.BeginUpdate();

            // User lists are scanned first, so a word found on both a user list and a built-in
            // list is listed once, in its user form.
            foreach (InfoObject o in UserNotes.Contents)
            {
                if (o.IsWordList())
                {
                    WordListInfo wl = (WordListInfo)o;

                    foreach (string item in wl.words)
                    {
                        string s = item;

                        if ((s.Length >= length) && (s.Substring(0, length).ToLower() == limit))
                        {
                            if (!listbox.Items.Contains(s))
                            {
                                listbox.Items.Add(s);
                                WordCount++;
                                StoredWord = s;
                            }
                        }

                    }
                }
            }

            foreach (InfoObject o in BuiltInWordLists.Contents)
            {
                if (o.IsWordList())
                    {
                    WordListInfo wl = (WordListInfo)o;

                    foreach (String item in wl.words)
                    {
                        string s = item;

                        if ((s.Length >= length) && (s.Substring(0, length).ToLower() == limit))
                        {
                            // A built-in word is also skipped when its capitalised form is already
                            // listed. For example, a user "Apple" hides a built-in "apple".
                            if (!listbox.Items.Contains(s) && !listbox.Items.Contains(CapitalizeWord(s)))
                            {
                                listbox.Items.Add(s);
                                WordCount++;
                                StoredWord = s;
                            }
                        }
                    }
                }
            }
 
            
            listbox.EndUpdate();

            // When exactly one word matched, the box is cleared and refilled with StoredWord, the
            // only word added.
            if (WordCount == 1)
            {
                listbox.Items.Clear();
                listbox.Items.Add(StoredWord);
            }

        }

        /// <summary>
        /// After the prefix results are shown, if the search text is exactly the name of a user
        /// word list, every word on that list is appended without checking for duplicates. Any
        /// exception here is swallowed.
        /// </summary>
        private void wordSearchTextBox_TextChanged(object sender, System.EventArgs e)
        {
            SetWordSearchList(wordSearchTextBox.Text, WordSearchReturnedListListBox);
            try
            {
                string limit = wordSearchTextBox.Text;


                WordListInfo wordlist = Util.findWordListObjectByWordListName(limit);

                ArrayList userWordLists = new ArrayList();


                foreach (InfoObject wlt in UserNotes.Contents)
                {
                    if (wlt.IsWordList())
                        userWordLists.Add(wlt); 
                }


                // userWordLists is built only from UserNotes, so a built-in list with the same
                // name adds nothing.
                if (userWordLists.Contains(wordlist))
                {
                    foreach(Object wordString in wordlist.words)
                    {
                        this.WordSearchReturnedListListBox.Items.Add(wordString); 
                    }
                }

            }
            catch
            {

            }
        }

        
		#endregion

        /// <summary>
        /// This thread periodically refreshes the web pages
        /// while no internet connection is available.
        /// </summary>
        public void updateInternetConnectionThread()
        {
            // Runs on its own thread. It waits 20 seconds and then, every 20 seconds, refreshes
            // the web pages only while connectedToInternet is false.
            Thread.Sleep(20000); 
            while (true)
            {
                // The loop has no other exit. Setting doExit makes the thread abort itself at its
                // next pass, which can take up to 20 seconds.
                if (doExit == true)
                    Thread.CurrentThread.Abort();

               if (connectedToInternet == false)
               {
                   updateWebPages(false); 
               }


               Thread.Sleep(20000); 
            }
        }

	     // Window's message-processing function.
         protected override void WndProc(ref System.Windows.Forms.Message m)
        {
             // If a WM_DEVICECHANGE message.
             if (m.Msg == 0x219 && !updatingIPodState)
             {
                 // updatingIPodState is true while an update is running. That update calls
                 // DoEvents, which can deliver a further device-change message, and the flag stops
                 // that message from starting a nested update.
                 updateIPodConnectionState();
             }

             // Every message, device-change messages included, still goes through the base window
             // procedure.
             base.WndProc(ref m);
         }

         /// <summary>
         /// The drive lookup decides whether the device is connected. The icons, eject controls and
         /// menu item are then set for that state.
         /// </summary>
         public void updateIPodConnectionState()
         {
             updatingIPodState = true;
             if (Util.findIPodDrive() != null)
             {
                 //USB device plugged in
                 ipodIconInImage.Visible = true;
                 ipodEjectBtn.Visible = true;

                 ipodDisconnected.Visible = false;
                 ejectLabel.Visible = true;
                 ejectIpodMenuItem.Enabled = true;
                 // Lets pending messages run so the icon change is painted before the slower
                 // content update starts.
                 System.Windows.Forms.Application.DoEvents();
                 // The content view changes only on a transition, using lastStateIsConnected from
                 // the previous call, so repeated device messages in the same state do not reload
                 // it.
                 if (!lastStateIsConnected)
                 {
                     showContentOnIpod(true); 
                 }
                 lastStateIsConnected = true;


             }
             else
             {
                 //USB device unplugged
                 ipodIconInImage.Visible = false;

                 ipodDisconnected.Visible = true;
                 ipodEjectBtn.Visible = false;
                 ejectLabel.Visible = false;
                 ejectIpodMenuItem.Enabled = false;
                 System.Windows.Forms.Application.DoEvents(); 
                 if (lastStateIsConnected)
                 {
                     showContentOnIpod(false);
                 }
                 lastStateIsConnected = false; 
             }
             // The flag is cleared only here, so an exception from showContentOnIpod would leave
             // it set and block later device-change handling.
             updatingIPodState = false; 
         }

        private void label3_Click(object sender, System.EventArgs e)
        {
        }
    }
}
