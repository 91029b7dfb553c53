/*
 * Handles the main form's menus, buttons and browser events: saving notes, showing counts, the
 * study panel, the list of content bound for the connected device, export and import, and opening
 * links. UpdateCounts recounts notes, user word lists and distinct words from UserNotes and
 * BuiltInWordLists, and keeps in FlashControls only the labels whose text changed;
 * flashWordCountText then blinks those labels from a worker thread through Invoke. In the study
 * panel, the list box holds NoteInfo objects and plain word strings. Selecting an entry or picking
 * one at random shows it through ShowSelectedNote or ShowSelectedWord, which each wait
 * definitionShowTime seconds before revealing the text. Word files share a layout in which the
 * text after the first three lines is the definition. ExitApp and Form1_Closing share the static
 * doExit flag, and clearNavigate resets and then polls two import flags while pumping messages.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Text;
using AxSHDocVw;
using SHDocVw;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Media;

namespace Vocab1
{
  /// <summary>
  /// Summary description for Form1.
  /// </summary>
  public partial class Form1 : System.Windows.Forms.Form

  {

    
    /// <summary>
    /// Walks the tree depth first and appends every descendant of startNode, but not startNode
    /// itself, with each node placed before its own children; for a root holding A (with child A1)
    /// and B, list receives A, A1, B in that order.
    /// </summary>
    private void collectAllNodes(ArrayList list, System.Windows.Forms.TreeNode startNode)

    {

      foreach (TreeNode t in startNode.Nodes)

      {

        list.Add(t);

        if (t.GetNodeCount(true) > 0)

        {

          collectAllNodes(list, t);

        }

      }

    }

    /// <summary>
    /// Saves only while the title box still holds the name of noteBeingEdited, so renaming a note
    /// through this button is refused. The contents are always replaced, but the folder is
    /// reassigned only when folderNameForNote differs.
    /// </summary>
    private void saveNoteBtn_Click(object sender, System.EventArgs e)
    {
      string title = studyNotesCreatorTitleTextBox.Text;
      string notecontents = noteEntryTextBox.Text;


      if (title == noteBeingEdited.GetName())
      {
        noteBeingEdited.SetContents(notecontents);
        if (noteBeingEdited.TreeNodeName != folderNameForNote.Text)
        {
          noteBeingEdited.TreeNodeName = folderNameForNote.Text;
          // Rebuilds the topic tree so the note shows up under its new folder name instead of the
          // old one.
          PopulateTopicSubTree(UserNotes);
        }

        // Written to disk after both the contents and any folder change, so one save persists
        // both.
        UserNotes.saveToDisk();
      }

      else
        MessageBox.Show("You have changed the name of the note that you chose to edit");



    }



    /// <summary>
    /// Any edit to the title puts the panel back into create mode, which hides the save button;
    /// this pairs with the name check in saveNoteBtn_Click.
    /// </summary>
    private void studyNotesCreatorTitleTextBox_TextChanged(object sender, System.EventArgs e)
    {
      createStudyNotesBtn.Visible = true;
      saveNoteBtn.Visible = false;

    }
    /// <summary>
    /// Runs on a worker thread and toggles the controls on the UI thread, where UpdateCounts also
    /// rebuilds FlashControls. Six cycles of 350 ms hidden and 350 ms shown last about 4.2
    /// seconds, and the controls end visible.
    /// </summary>
    private void flashWordCountTextThreadProc()
    {
      for (int i = 0; i < 6; i++)
      {
        Invoke(new MethodInvoker(delegate
        {
          foreach (Control c in FlashControls)
          {
            c.Visible = false;
          }
        }));
        Application.DoEvents();
        Thread.Sleep(350);

        Invoke(new MethodInvoker(delegate
        {
          foreach (Control c in FlashControls)
          {
            c.Visible = true;
          }
        }));
        Application.DoEvents();
        Thread.Sleep(350);
      }

      Thread.CurrentThread.Abort();
    }

    /// <summary>
    /// Runs the blink on its own thread so the Sleep calls do not freeze the form. The thread reads
    /// FlashControls on every Invoke, so UpdateCounts must have filled it beforehand, and refilling
    /// it during a blink changes which labels keep blinking.
    /// </summary>
    private void flashWordCountText()
    {

      Thread ithread = new Thread(new ThreadStart(flashWordCountTextThreadProc));

      ithread.Start();


    }

    /// <summary>
    /// The notes and word-list counts draw on both UserNotes.Contents and UserNotes.NoteContents.
    /// An entry that reports both IsNote and IsWordList is counted in both totals, because the two
    /// checks are independent ifs.
    /// </summary>
    public void UpdateCounts()
    {
      // The capacity label is refreshed on every call, while the per-file capacities are shown
      // only while Util.isIPodConnected reports a connection.
      totalAvailableNotesLabel.Text = Util.getNotesCapacity().ToString();
      if (Util.isIPodConnected())
        showFileCapacities();
      // The old label texts are captured before recounting so the new values can be compared as
      // strings at the end.
      string oldnumnotes = numberOfNotesLabel.Text;
      string oldnumlists = numberOfWordListsLabel.Text;
      string oldnumwords = numberOfWordsLabel.Text;

      ArrayList notesentries = new ArrayList();
      ArrayList wordlistentries = new ArrayList();
      ArrayList wordslist = new ArrayList();



      foreach (InfoObject c in UserNotes.Contents)
      {
        if (c.IsNote())
        {
          notesentries.Add(c);
        }

        if (c.IsWordList())
        {
          wordlistentries.Add(c);

        }

      }

      foreach (InfoObject c in UserNotes.NoteContents)
      {
        if (c.IsNote())
        {
          notesentries.Add(c);
        }

        if (c.IsWordList())
        {
          wordlistentries.Add(c);

        }

      }
      int numnotes = notesentries.Count;
      int numlists = wordlistentries.Count;
      int numwords = 0;


      // Every built-in word is counted, repeats included, whereas a user word is added only if
      // wordslist does not already hold an equal object. For built-in lists {a, b} and {b} plus a
      // user list {b, c}, built-ins give 3 and the user list adds only c, for a total of 4.
      foreach (WordListInfo w in BuiltInWordLists.Contents)
      {
        foreach (object o in w.words)
        {
          wordslist.Add(o);
          numwords++;
        }
      }

      foreach (WordListInfo w in wordlistentries)
      {
        foreach (object o in w.words)
        {
          // ArrayList.Contains is a linear scan using Equals, so strings match by value and the
          // whole pass grows quadratically with the number of words.
          if (!wordslist.Contains(o))
          {
            wordslist.Add(o);
            numwords++;
          }
        }
      }

      int dorroLinwordlists = BuiltInWordLists.Contents.Count;








      int numnotes2 = numnotes;
      // The displayed list total is the user word lists plus the count of built-in lists; the
      // built-in entries are not passed through IsWordList.
      int numlists2 = numlists + dorroLinwordlists;
      int numwords2 = numwords;



      numberOfNotesLabel.Text = numnotes2.ToString();
      numberOfWordListsLabel.Text = numlists2.ToString();
      numberOfWordsLabel.Text = numwords2.ToString();



      // After this, FlashControls holds only the labels whose text differs from before the call,
      // so an unchanged count never blinks.
      FlashControls.Clear();


      if (oldnumnotes != numberOfNotesLabel.Text)
        FlashControls.Add(numberOfNotesLabel);
      if (oldnumlists != numberOfWordListsLabel.Text)
        FlashControls.Add(numberOfWordListsLabel);
      if (oldnumwords != numberOfWordsLabel.Text)
        FlashControls.Add(numberOfWordsLabel);


    }


    private void ipodEjectBtn_Click(object sender, System.EventArgs e)
    {
      Util.ejectIPod();
    }



    private void openWordListMenuItem_Click(object sender, System.EventArgs e)
    {
      // Acts only while the create-word-lists panel is visible and the selected node's Tag is a
      // word list. The dialog receives wordsOnNewWordListListBox, so it can place the chosen words
      // there.
      System.Windows.Forms.TreeNode t = WordListTree.SelectedNode;

      if (createWordListsPanel.Visible)
      {
        WordSelectionDialog w = new WordSelectionDialog();

        if (t.Tag != null && ((InfoObject)t.Tag).IsWordList())
        {
          w.Init((WordListInfo)t.Tag, wordsOnNewWordListListBox);
          w.ShowDialog(this);
        }
      }


    }

    /// <summary>
    /// Switches to the update panel first if it is hidden. The second Visible check then proceeds
    /// only if that switch actually showed the panel.
    /// </summary>
    private void putOnIpodItem_Click(object sender, System.EventArgs e)
    {
      TreeNode t = WordListTree.SelectedNode;

      if (!UpdatePanel.Visible)
        gotoUpdateBtn_Click(null, null);

      if (UpdatePanel.Visible)
      {
        // Only leaf nodes that carry a Tag and are not user folders are queued. Items.Contains
        // stops the same object from being added twice, and the file count is refreshed even when
        // nothing was added.
        if (t.Tag != null && t.Nodes.Count < 1)
        {
          object o = t.Tag;

          if (!isUserFolderNode(t))
          {
            if (o != null)
            {
              if (!contentForIPodListBox.Items.Contains(o))
                contentForIPodListBox.Items.Add(o);
            }
          }
        }
        updateLibraryToIPodFileCount();
      }
    }

    /// <summary>
    /// Same behaviour as openWordListMenuItem_Click, reached from the tree's context menu.
    /// </summary>
    private void openWordListContextItem_Click(object sender, System.EventArgs e)
    {
      System.Windows.Forms.TreeNode t = WordListTree.SelectedNode;
      if (createWordListsPanel.Visible)
      {
        WordSelectionDialog w = new WordSelectionDialog();

        if (t.Tag != null && ((InfoObject)t.Tag).IsWordList())
        {
          w.Init((WordListInfo)t.Tag, wordsOnNewWordListListBox);
          w.ShowDialog(this);
        }
      }

    }

    private void clearNewNoteBtn_Click(object sender, System.EventArgs e)
    {

      noteEntryTextBox.Text = null;
    }



    private void clearWordInNewWordListBtn_Click(object sender, System.EventArgs e)
    {
      object o = wordsOnNewWordListListBox.SelectedItem;
      wordsOnNewWordListListBox.Items.Remove(o);
    }

    private void menuItemNewWord_Click(object sender, System.EventArgs e)
    {
      gotoCreateBtn_Click(sender, e);

    }

    private void menuItemNewWordList_Click(object sender, System.EventArgs e)
    {
      goToCreateWordListsBtn_Click(sender, e);
    }

    private void ipodEjectBtn_Click_1(object sender, System.EventArgs e)
    {
      // Hides the button and label and pumps messages before ejecting, so the form repaints ahead
      // of the call. Any exception is discarded, which leaves both controls hidden after a failed
      // eject.
      try
      {
        ipodEjectBtn.Visible = false;
        ejectLabel.Visible = false;
        Application.DoEvents();
        Util.ejectIPod();
      }
      catch
      {
      }



    }



    private void clearIpodBtn_Click(object sender, System.EventArgs e)
    {
      if (!Util.isIPodConnected())
      {
        MessageBox.Show("Your iPod is not connected");
      }
      else
      {
        // The progress bar counts down from the entry count while the delete runs.
        int total = Util.countDirectoryEntries(Util.IPodDataPath());
        // With Step set to -1, each PerformStep lowers Value by one. The bar therefore starts full
        // at the entry count and drains toward zero.
        progressBar1.Maximum = total;
        progressBar1.Step = (-1);
        progressBar1.Value = total;
        progressBar1.Visible = true;
        Util.FileCopyEventHandler progressHandler = new Util.FileCopyEventHandler(updateProgress);
        // The deletion runs synchronously on the UI thread. The bar is hidden and the device view
        // is refreshed only after the deletion returns.
        Util.deleteDirectoryContents(Util.IPodDataPath(), progressHandler);
        progressBar1.Visible = false;
        showContentOnIpod(true);
        updateRemoveFromOnFileCount();

      }

    }

    private void removeItemFromFor_Click(object sender, System.EventArgs e)
    {
      // The selected items are copied first, because removing from Items while enumerating
      // SelectedItems would change that collection in the middle of the loop.
      ArrayList templist = new ArrayList();
      foreach (object o in contentForIPodListBox.SelectedItems)
      {
        templist.Add(o);
      }

      foreach (object o in templist)
      {

        contentForIPodListBox.Items.Remove(o);
      }

      updateLibraryToIPodFileCount();
    }

    private void wordgenerateBtn_Click_1(object sender, System.EventArgs e)
    {
      Util.createWordFiles();
    }



    /// <summary>
    /// For a node with children, only its direct children are listed. Notes are added as objects
    /// and word lists are expanded into their word strings, so a word that appears in several lists
    /// is listed more than once. A leaf node shows either one note or one list's words.
    /// </summary>
    private void contextMenuShowContentsItem_Click(object sender, System.EventArgs e)
    {

      TreeNode myNode = WordListTree.SelectedNode;
      if (myNode.Nodes.Count > 0) //must be a user Folder and not a "special" node such as the one that contains the words dorroLin
      {
        if (!studyWordsPanel.Visible)
          showStudyWordsPanel(false, false);

        contentsTitleLabel.Visible = true;
        contentsTitleLabel.Text = myNode.Text;


        // The search box is cleared before the list because clearing the text raises TextChanged,
        // which refills this same list box through SetWordSearchList. Clearing Items afterwards
        // discards that output.
        wordSearchTextBoxForWordStudy.Clear();
        WordSearchReturnedListListBoxForWordStudy.Items.Clear();
        foreach (TreeNode child in myNode.Nodes)
        {
          if (child.Tag is InfoObject)
          {
            InfoObject info = (InfoObject)child.Tag;
            if (info.IsNote())
              WordSearchReturnedListListBoxForWordStudy.Items.Add(child.Tag);
            else if (info.IsWordList())
            {
              WordListInfo wli = (WordListInfo)info;
              foreach (string s in wli.words)
              {
                WordSearchReturnedListListBoxForWordStudy.Items.Add(s);
              }
            }
          }
        }

      }

      else //its a bottom node ie not a folder
      {
        if (!isUserFolderNode(myNode))//its a builtin wordlist or user note node
        {
          // A leaf that is not a user folder is treated as holding an InfoObject, either a word
          // list or a note; each case shows the study panel if it is hidden.
          InfoObject info = (InfoObject)myNode.Tag;
          if (info.IsWordList())
          {
            if (!studyWordsPanel.Visible)
              showStudyWordsPanel(false, false);

            contentsTitleLabel.Visible = true;
            contentsTitleLabel.Text = info.GetName();


            wordSearchTextBoxForWordStudy.Clear();
            WordSearchReturnedListListBoxForWordStudy.Items.Clear();
            WordListInfo wli = (WordListInfo)info;
            foreach (string s in wli.words)
            {
              WordSearchReturnedListListBoxForWordStudy.Items.Add(s);
            }
          }

          if (info.IsNote())
          {
            if (!studyWordsPanel.Visible)
              showStudyWordsPanel(false, false);

            contentsTitleLabel.Visible = true;
            contentsTitleLabel.Text = info.GetName();


            wordSearchTextBoxForWordStudy.Clear();
            WordSearchReturnedListListBoxForWordStudy.Items.Clear();
            WordSearchReturnedListListBoxForWordStudy.Items.Add(info);
          }

        }
      }

    }

    /// <summary>
    /// ExitApp sets doExit first, so a Closing raised while Application.Exit closes this form does
    /// not call ExitApp a second time.
    /// </summary>
    private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (!doExit)
        ExitApp();
    }

    private void exitMenuItem_Click(object sender, System.EventArgs e)
    {
      ExitApp();
    }

    /// <summary>
    /// Static, so it can be called without a form instance. It sets doExit, stops whichever of the
    /// two connection threads were started, and then asks the application to exit.
    /// </summary>
    public static void ExitApp()
    {
      doExit = true;
      if (iPodConnectionThread != null)
        iPodConnectionThread.Abort();
      if (internetConnectionThread != null)
        internetConnectionThread.Abort();
      Application.Exit();

    }

    private void helpAboutMenuItem_Click(object sender, System.EventArgs e)
    {

      About ab = new About();
      ab.ShowDialog();

    }






    /// <summary>
    /// Each input line is split at its first two spaces into a title, a definition and examples,
    /// and one Unicode file is written per title. For "cat feline a cat sat", pos1 is 3 and pos2 is
    /// 10, giving the title "cat", the definition "feline " (with its trailing space, since the
    /// length is pos2 - pos1) and the examples "a cat sat".
    /// </summary>
    private void compileWordsBtn_Click(object sender, System.EventArgs e)
    {


      System.IO.StreamReader reader = new System.IO.StreamReader(@"D:\janedoenew.txt");

      if (reader != null)
      {
        string line = reader.ReadLine();
        while (line != null)
        {
          int pos1 = line.IndexOf(" ");
          int pos2 = line.IndexOf(" ", pos1 + 1);
          string title = line.Substring(0, pos1);
          string definition = line.Substring(pos1 + 1, pos2 - pos1);
          string examples = line.Substring(pos2 + 1);
          try
          {
            // An existing file is never overwritten; its title is shown in a message box instead,
            // and processing moves on to the next line.
            if (!System.IO.File.Exists(@"D:\compiledtxtwords\" + title + ".txt"))
            {
              System.IO.StreamWriter wfile = new System.IO.StreamWriter(@"D:\compiledtxtwords\" + title + ".txt", false, System.Text.Encoding.Unicode);
              if (wfile != null)
              {
                wfile.WriteLine("<title>" + title + "</title>");
                wfile.WriteLine("" + title + "   " + definition + "\n");
                wfile.WriteLine("" + examples + "");
                wfile.Close();
              }

            }
            else
              MessageBox.Show("" + title + "");
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message);
          }
          line = reader.ReadLine();
        }
        reader.Close();
      }

    }

    private void button24_Click(object sender, System.EventArgs e)
    {


    }

    private void viewMainMenuItem_Click(object sender, System.EventArgs e)
    {
      backToMainBtn_Click(sender, e);
    }

    private void viewUpdateIPodMenuItem_Click(object sender, System.EventArgs e)
    {
      gotoUpdateBtn_Click(sender, e);
    }

    private void viewStudyNotesMenuItem_Click(object sender, System.EventArgs e)
    {
      goToStudyNotesPanelBtn_Click(sender, e);
    }

    private void viewCreateWordListsMenuItem_Click(object sender, System.EventArgs e)
    {
      goToCreateWordListsBtn_Click(sender, e);

    }

    private void viewCreateWordsMenuItem_Click(object sender, System.EventArgs e)
    {
      gotoCreateBtn_Click(sender, e);
    }



    private void ejectIpodMenuItem_Click(object sender, System.EventArgs e)
    {
      ipodEjectBtn_Click(sender, e);
    }

    private void menuItemNewNote_Click(object sender, System.EventArgs e)
    {
      goToStudyNotesPanelBtn_Click(sender, e);
    }

    /// <summary>
    /// UpdateCounts runs after the dialog closes so totalAvailableNotesLabel picks up any change to
    /// the notes capacity.
    /// </summary>
    private void notesCapacityMenuItem_Click(object sender, System.EventArgs e)
    {
      userinfodialog2 user = new userinfodialog2();
      user.ShowDialog(this);


      UpdateCounts();

    }

    private void axWebBrowserMainPanel_Enter(object sender, System.EventArgs e)
    {

    }

    private void findWordToEditBtn_Click(object sender, System.EventArgs e)
    {
      string wordname = wordTextBox.Text;
      // Words are saved lowercased, so the lookup is too.
      string userpath = UserNotes.GetPCWordFilePath(wordname.ToLower());
      if (!System.IO.File.Exists(userpath))
        MessageBox.Show("'" + wordname + "' cannot be found  note: only user made words are available to find and edit");
      else
      {

        System.IO.StreamReader reader = new System.IO.StreamReader(userpath);
        if (reader != null)
        {
          // The first three lines are skipped, and the fourth line is taken as the definition. If
          // the file is shorter than that, definitionTextBox keeps its previous text.
          string line = reader.ReadLine();
          line = reader.ReadLine();
          line = reader.ReadLine();
          line = reader.ReadLine();
          if (line != null)
            definitionTextBox.Text = line;



          reader.Close();
        }

        AddCreatedWordToDatabaseBtn.Visible = true;
      }

    }

    private void saveExistingWordBtn_Click(object sender, System.EventArgs e)
    {

    }

    private void menuItem18_Click(object sender, System.EventArgs e)
    {
      couponCode ccode = new couponCode();
      ccode.ShowDialog();

    }
    /// <summary>
    /// Sets all four trial labels to the given flag.
    /// </summary>
    public void setLabelVisibilities(bool trialonoff)
    {
      if (trialonoff)
      {
        trial1Label.Visible = true;
        trial2Label.Visible = true;
        trial3Label.Visible = true;
        trial4Label.Visible = true;
      }
      else
        if (!trialonoff)
      {
        trial1Label.Visible = false;
        trial2Label.Visible = false;
        trial3Label.Visible = false;
        trial4Label.Visible = false;


      }

    }

    /// <summary>
    /// A failed navigation in the hidden browser marks the connection as down and records the
    /// failure in gotNavFail.
    /// </summary>
    private void hiddenbrowse_NavError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
    {
      connectedToInternet = false;
      gotNavFail = true;
    }

    private void refreshBtn_Click(object sender, System.EventArgs e)
    {
      updateWebPages(true);
    }

    private void hiddenbrowse_Complete(object sender, System.EventArgs e)
    {

    }

    private void hiddenbrowse_doccomplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
    {
      mshtml.HTMLDocumentClass doc = (mshtml.HTMLDocumentClass)axWebBrowserHidden.Document;

      // Signals that the hidden browser finished loading a document.
      gotComplete = true;
    }

    private void rhpanel_navError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
    {
      string text = axWebBrowserRHPanel.FullName;

      // A navigation failure in a visible panel falls back to displayLocal.
      displayLocal();
    }

    private void mainpanel_naverror(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
    {

      displayLocal();
    }

    private void refreshLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {

      updateWebPages(true);
    }
    /// <summary>
    /// Appends the version and the serial number, from its eighth character onward, as query
    /// parameters. An empty or null serial leaves c empty, so "page.htm" becomes "page.htm?v=" +
    /// thisVersion + "&amp;c=". The "?" is always added, so URL must not already carry a query.
    /// </summary>
    public string createRequestURL(string URL)
    {
      string cc = "";
      if (SerialNumber != null && SerialNumber != "")
        cc = SerialNumber.Substring(7);
      URL = URL + "?v=" + thisVersion + "&c=" + cc;
      return URL;
    }

    private void onlineHelpMenuItem_Click(object sender, System.EventArgs e)
    {
      // Routing through createRequestURL attaches the version and serial suffix before the page
      // opens in the default browser.
      openInDefaultBrowser(createRequestURL("http://www.vendor.example/app/onlinehelppage.htm"));
    }

    private void faqMenuItem_Click(object sender, System.EventArgs e)
    {
      openInDefaultBrowser(createRequestURL("http://www.vendor.example/app/faq.htm"));

    }

    private void UpdatePanel_Paint_1(object sender, System.Windows.Forms.PaintEventArgs e)
    {

    }

    private void updateEditMenu(object sender, System.EventArgs e)
    {
      updateMenus(WordListTree.SelectedNode);
    }



    private void viewingOnIPodMenuItem_Click(object sender, System.EventArgs e)
    {
      MessageBox.Show(" To view your Notes and Words on your iPod restore the ipod to the main menu, click on Extras, click on Notes, click on dorroLin");

    }

    private void helpTopicsMenuItem_Click(object sender, System.EventArgs e)
    {
      // The help page is a local file under the program folder, opened in the default browser
      // rather than in an embedded one.
      string s = Util.PCProgramPath() + "HelpFiles\\HelpTopics.htm";

      openInDefaultBrowser(s);

    }

    private void axWebBrowserRHPanel_BeforeNavigate2
      (object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
    {
      //Load links in external browser if clicked
      string link = e.uRL.ToString();
      // Only absolute http links whose text lacks "dorrolin" are cancelled and handed to the
      // system browser; https and relative links stay in the embedded browser, and the match is
      // case-sensitive.
      if (link.IndexOf("dorrolin") < 0 && link.StartsWith("http://"))
      {
        e.cancel = true;
        openInDefaultBrowser(link);
      }

    }

    private void wordSearchTextBoxForWordStudy_TextChanged(object sender, System.EventArgs e)
    {
      // Each keystroke refilters the study list box through SetWordSearchList.
      SetWordSearchList(wordSearchTextBoxForWordStudy.Text, WordSearchReturnedListListBoxForWordStudy);
    }



    /// <summary>
    /// Returns the fourth line joined by CRLF to every line after it. If the file has fewer than
    /// four lines, ReadLine returns null, the loop never runs, and the result is null.
    /// </summary>
    private string readWordDefinition(string path)
    {
      string txt = "";
      System.IO.StreamReader reader = new System.IO.StreamReader(path);


      if (reader != null)
      {
        string textLine;
        //throw first three lines away
        reader.ReadLine();

        reader.ReadLine();
        reader.ReadLine();
        txt = reader.ReadLine();
        textLine = reader.ReadLine();
        while (textLine != null)
        {
          txt += "\r\n" + textLine;

          textLine = reader.ReadLine();



        }
        reader.Close();
      }
      return txt;


    }
    /// <summary>
    /// Blanks the definition, shows the word's name, then pumps messages and sleeps on the UI
    /// thread for definitionShowTime seconds before revealing the text, so the form does not
    /// respond during the wait.
    /// </summary>
    private void ShowSelectedWord(string wordName)
    {

      string txt = "";
      wordStudyDefinitionLabel.Text = " ";
      wordNameStudyDefinitionLabel.Text = wordName;
      int waittime = (int)definitionShowTime.Value;



      Application.DoEvents();
      Thread.Sleep(waittime * 1000);



      // The user's file is checked first, so a user word overrides a built-in word with the same
      // name. Unlike findWordToEditBtn_Click, the name is not lowercased here.
      string userpath = UserNotes.GetPCWordFilesPath() + "\\" + wordName + ".txt";

      string istudypath = Util.PCWordFilesPath() + "\\" + wordName + ".txt";
      if (!System.IO.File.Exists(userpath) && !System.IO.File.Exists(istudypath))
        MessageBox.Show("'" + wordName + "' cannot be found'");
      else
      {
        if (System.IO.File.Exists(userpath))
          txt = readWordDefinition(userpath);
        else
          if (System.IO.File.Exists(istudypath))
          txt = readWordDefinition(istudypath);
      }


      // A null result from a short file leaves the label blank, as set above.
      if (txt != null)
        wordStudyDefinitionLabel.Text = txt;





    }
    /// <summary>
    /// Uses the same delay as ShowSelectedWord, then shows the note's stored contents.
    /// </summary>
    private void ShowSelectedNote(NoteInfo note)
    {
      wordStudyDefinitionLabel.Text = " ";
      wordNameStudyDefinitionLabel.Text = note.GetName();
      int waittime = (int)definitionShowTime.Value;



      Application.DoEvents();
      Thread.Sleep(waittime * 1000);
      wordStudyDefinitionLabel.Text = note.GetContents();





    }

    private void WordSearchReturnedListListBoxForWordStudy_SelectedIndexChanged(object sender, System.EventArgs e)
    {

      if (WordSearchReturnedListListBoxForWordStudy.SelectedItem != null)
      {
        string selectedWord = WordSearchReturnedListListBoxForWordStudy.SelectedItem.ToString();

        // Only items whose exact type is NoteInfo are treated as notes; any other item, including
        // a subclass, is shown as a word by its ToString text.
        if (WordSearchReturnedListListBoxForWordStudy.SelectedItem.GetType() == typeof(Vocab1.NoteInfo))
        {
          NoteInfo note = (NoteInfo)WordSearchReturnedListListBoxForWordStudy.SelectedItem;
          ShowSelectedNote(note);
        }
        else//its a word
          ShowSelectedWord(selectedWord);
      }
    }

    private void studyWordsPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {

    }

    private void aluminumpanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {

    }

    private void randomBtn_Click(object sender, System.EventArgs e)
    {
      int numvalues = WordSearchReturnedListListBoxForWordStudy.Items.Count;
      if (numvalues == 0)
        return;

      // Random.Next(n) returns a value from 0 to n - 1; for 5 items the index is 0 to 4. The early
      // return above avoids calling it with 0 items.
      int whichword = rand.Next(numvalues);
      // A listed note is shown by its contents, as a selected one is; every other entry is a word.
      object selected = WordSearchReturnedListListBoxForWordStudy.Items[whichword];
      if (selected is NoteInfo)
        ShowSelectedNote((NoteInfo)selected);
      else
        ShowSelectedWord(selected.ToString());

    }

    private void mainpanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {

    }

    private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {

      if (InputSerialNumber.Purchase())
        System.Windows.Forms.MessageBox.Show("dorroLin Activation Successfull.\n\nPlease close and restart dorroLin.");

    }

    private void menuStudyOnPC_Click(object sender, System.EventArgs e)
    {
      showStudyWordsPanel(true, true);


    }

    /// <summary>
    /// The whole export is refused if any queued item is not user defined. Otherwise the save
    /// dialog opens before the empty check, so an empty list is reported only after a file has been
    /// chosen.
    /// </summary>
    private void ExportBtn_Click(object sender, System.EventArgs e)
    {
      ArrayList tempList = new ArrayList();

      bool dorrolin = false;
      foreach (InfoObject o in contentForIPodListBox.Items)
      {
        if (!o.isUserDefined)
        {
          dorrolin = true;
        }
      }

      if (dorrolin)
      {
        MessageBox.Show("You cannot export dorroLin Wordlists");
      }
      else
      {

        if (!dorrolin)
        {
          if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            return;

          if (contentForIPodListBox.Items.Count != 0)
          {
            // The items are copied into a plain ArrayList to pass to saveToExportFile.
            foreach (Object o in contentForIPodListBox.Items)
            {
              tempList.Add(o);
            }

            if (UserNotes.saveToExportFile(saveFileDialog1.FileName, tempList))
              MessageBox.Show("Export completed.");
            else
              MessageBox.Show("Export failed.");
          }
          else
          {
            if (contentForIPodListBox.Items.Count == 0)
            {
              MessageBox.Show("You have not selected any items to put on the iPod");
            }
          }
        }

      }
    }

    private void menuImportNotes_Click(object sender, System.EventArgs e)
    {
      if (openFileDialog1.ShowDialog() != DialogResult.OK)
        return;


      // The result count is reported even when it is zero. Saving and rebuilding the tree happen
      // only when at least one note was imported.
      int imported = UserNotes.LoadNotesFromFile(openFileDialog1.FileName, "");

      MessageBox.Show("Imported " + imported + " notes.");

      if (imported > 0)
      {
        UserNotes.saveToDisk();
        PopulateTopicSubTree(UserNotes);
      }
    }

    /// <summary>
    /// Returns false for a missing or empty file; otherwise it reads until the marker is found or
    /// the file ends. The match is case sensitive.
    /// </summary>
    public bool IsImportableFile(string path)
    {
      if (!System.IO.File.Exists(path))
        return false;

      System.IO.StreamReader r = new System.IO.StreamReader(path);
      if (r == null)
        return false;

      string istudyto = r.ReadLine();

      while (istudyto != null)
      {
        // A file is importable if any line contains the "#dorrolin" marker, not just the first
        // line.
        if (istudyto.IndexOf(@"#dorrolin") >= 0)
        {
          r.Close();
          return true;
        }
        istudyto = r.ReadLine();
      }

      r.Close();
      return false;
    }

    /// <summary>
    /// Uses the first line of the serial number file. Nothing happens if that file is empty, and it
    /// also does nothing unless the check file's first line is exactly "no".
    /// </summary>
    private void CheckForSpecialEditionContent()
    {
      System.IO.StreamReader r = new System.IO.StreamReader(Util.PCSerialNumberPath());
      String keyline = r.ReadLine();
      r.Close();

      if (keyline == null)
        return;

      System.IO.StreamReader stream = new System.IO.StreamReader(Util.specialEditionCheck());
      String check = stream.ReadLine();
      stream.Close();

      if (check == "no")
      {
        // Takes three characters from the fifth position of the key line. Unless they match one of
        // the two excluded values, content is imported from a URL built from them.
        String id = keyline.Substring(4, 3);

        if (id != "CXX" && id != "XXX")
        {
          String url = "http://www.vendor.example/app/" + id + "/" + id + ".txt";
          importFromWeb(url, false, "", 0);
        }
        // "yes" is written whether or not an import ran, so this check happens only once.
        System.IO.StreamWriter w = new System.IO.StreamWriter(Util.specialEditionCheck());
        if (w != null)
        {
          w.WriteLine("yes");


        }
        w.Close();
      }


    }

    /// <summary>
    /// Resets both flags, starts the navigation, then pumps messages so browser events can run,
    /// sleeping 100 ms per pass for at most 200 passes, about 20 seconds. It stops as soon as
    /// either flag is set and reports no timeout, so callers must read the flags themselves.
    /// </summary>
    private void clearNavigate(string url)
    {
      FoundWebImportDoc = false;
      ImportNavComplete = false;
      Object o = System.Reflection.Missing.Value;
      axWebBrowserForImport.Navigate(url, ref o, ref o, ref o, ref o);
      int i = 0;
      while (!FoundWebImportDoc && !ImportNavComplete && i < 200)
      {
        Application.DoEvents();
        System.Threading.Thread.Sleep(100);
        i++;
      }
    }
  }
}
