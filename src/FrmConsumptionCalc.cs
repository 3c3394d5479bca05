/*
 * Runs the main window of a consumption program. At construction it loads the settings and
 * language, and on load it opens the files named on the command line, or a blank document if none
 * of them opens. Each document is a FrmChild made by CreateChild and paired with a tab whose Tag
 * points back to it; ShowChild adds the tab and shows the window, while DropChild removes both
 * from a document that never got shown. Menu commands reach the active document through
 * PerformAction. The four public m_bTerminate and m_bSaveAll flags are shared with the documents'
 * closing handlers, so one Yes to all or No to all answer carries across a CloseAllChildren pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ConsumptionCalc
{
    /// <summary>
    /// Main window: the MDI parent of the document windows (FrmChild), each with a tab of its
    /// own. It reads and writes the settings, holds the language and font that every window gets,
    /// and routes the menu commands to the active document.
    /// </summary>
    public partial class FrmConsumptionCalc : Form
    {
        /* answers of the closing documents, read and set by FrmChild_FormClosing */
        public bool m_bTerminateAllowed;
        public bool m_bTerminateAll;
        /// <summary>
        /// True only while the loop in CloseAllChildren runs; afterwards CloseAllChildren clears
        /// it, m_bTerminateAll and m_bSaveAll, so a later single close asks again.
        /// </summary>
        public bool m_bTerminateAllTemp;
        public bool m_bSaveAll;

        /// <summary>
        /// Handed by ref to FrmChild, FrmOptions and FrmLanguage, which can change fields in place;
        /// this is why MenLanguage_Click saves and restores two of its fields on Cancel.
        /// </summary>
        private ClassOptions m_tOptions;
        private ClassInit m_tLanguage;
        private ClassMutex m_tMutex;
        private Font m_tFont;
        /// <summary>
        /// Taken once from the form's own font, so turning off the font settings returns to it and
        /// not to the last custom font.
        /// </summary>
        private Font m_tDefaultFont;

        /// <summary>
        /// Set by SetLanguage and shown by MenBackup_Click when a backup fails.
        /// </summary>
        private string m_sMBackupFailed;

        /// <summary>
        /// The Windows message number of a close request; WndProc intercepts it.
        /// </summary>
        private const int WM_CLOSE = 0x0010;

        public FrmConsumptionCalc(ClassMutex tMutex)
        {
            InitializeComponent();

            // The mutex object is also polled by TmrMutex_Tick and freed in FormClosing.
            m_tMutex = tMutex;

            m_tOptions = new ClassOptions();
            // The folders must be known before the paths below are built from m_sAppDir and
            // m_sHomeBase.
            m_tOptions.InitHomeFolders(true);
            m_tOptions.m_sIniFile = m_tOptions.m_sAppDir + ClassOptions.CONSCALC_FILE;
            // Loaded before anything else reads the settings: the language name, the font and
            // colors, the window position and the check items all come from it.
            m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);
            m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;
            m_tOptions.m_sReadMeFile = m_tOptions.m_sHomeBase + ClassOptions.CONSCALC_README_FILE;
            m_tOptions.m_sLicenseFile = m_tOptions.m_sHomeBase + ClassOptions.CONSCALC_LICENSE_FILE;

            m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            // Uses m_sLanguageName from the settings just loaded, so it must follow LoadIniFile.
            m_tOptions.m_sLanguageFile = GetLanguageFile();
            m_tLanguage.LoadFromFile(m_tOptions.m_sLanguageFile, true);

            UpdateFontAndColors();
            m_tOptions.m_tWindowPos.SetToForm(this);

            // Needs m_tLanguage loaded above; it also sets m_sMBackupFailed.
            SetLanguage();
            UpdateRecentMenu();
            MenShowTabFolders.Checked = m_tOptions.m_bShowTabfolders;
            MenAllowMultipleWindows.Checked = m_tOptions.m_bAllowMultipleWindows;
            MenOneInstance.Checked = m_tOptions.m_bOneInstance;
            MenDeactivateRecent.Checked = m_tOptions.m_bDeactivateRecent;
            // Enabled last, so files handed over by another start open only once menus, language
            // and settings are ready.
            TmrMutex.Enabled = true;
        }

        /// <summary>
        /// The file of the language the settings name, or else of the languages list's default;
        /// "" for the built-in language.
        /// </summary>
        private string GetLanguageFile()
        {
            // A separate ClassInit for the languages list, leaving m_tLanguage free for the texts.
            ClassInit tLanguages = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            tLanguages.LoadFromFile(m_tOptions.m_sLanguagesFile, true);
            string sName = m_tOptions.m_sLanguageName;
            if (sName == "") sName = tLanguages.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");
            string sFileDesc = tLanguages.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
            string sFilename = tLanguages.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");
            // NAME and FILENAME entries are walked in step with EntryGetNextString, and the walk
            // ends at the first pair where either is empty. Example: with names A, B and files a,
            // b and a wanted name of B, the second pass returns m_sHomeBase + b. A name that
            // matches nothing, including an empty default, gives "".
            while (sFileDesc.Length != 0 && sFilename.Length != 0)
            {
                if (sFileDesc == sName) return m_tOptions.m_sHomeBase + sFilename;
                sFileDesc = tLanguages.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                sFilename = tLanguages.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
            }
            return "";
        }

        /// <summary>
        /// The font the font settings name (or the window's own), and the colors of the settings.
        /// </summary>
        private void UpdateFontAndColors()
        {
            // Only the first call captures the form's font; on later calls from MenOptions_Click
            // this.Font has already been replaced by the custom one.
            if (m_tDefaultFont == null) m_tDefaultFont = this.Font;
            m_tFont = m_tDefaultFont;
            if (m_tOptions.m_bUseFontSettings)
                m_tFont = m_tOptions.CreateFont(m_tOptions.m_sFontName, m_tOptions.m_fFontSize, m_tDefaultFont);
            // Kept in the settings too, so windows that get m_tOptions see the same font.
            m_tOptions.m_tFont = m_tFont;
            this.Font = m_tFont;
            MenMain.Font = m_tFont;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            // Tab visibility is read here as well, so a settings change from the options dialog
            // shows up at once.
            TabDocuments.Visible = m_tOptions.m_bShowTabfolders;
        }

        private void FrmConsumptionCalc_Load(object sender, EventArgs e)
        {
            bool bLoaded = false;
            // Argument 0 is the program itself.
            for (int i = 1; i < m_tOptions.m_saArgs.Length; i++)
            {
                // The call comes before || so that every argument is opened even after one
                // succeeded; with bLoaded first, short-circuiting would skip the rest.
                bLoaded = OpenConsumptionFile(m_tOptions.m_saArgs[i]) || bLoaded;
            }
            // Reached with no arguments or when every one failed to load.
            if (!bLoaded)
            {
                FrmChild tChild = CreateChild();
                tChild.BlankConsumptionFile();
                ShowChild(tChild);
            }
        }

        private FrmChild GetActiveChild()
        {
            // Null when no document is open; the as cast also yields null for a child of another
            // type.
            return this.ActiveMdiChild as FrmChild;
        }

        /// <summary>
        /// Runs a command on the active document; false when there is none.
        /// </summary>
        private bool PerformChildAction(FrmChild.ActionType tActionType)
        {
            FrmChild tChild = GetActiveChild();
            // Short-circuits, so PerformAction is never called on a null document.
            return tChild != null && tChild.PerformAction(tActionType);
        }

        private FrmChild CreateChild()
        {
            // Every document shares the main window's font, language object and settings.
            FrmChild tChild = new FrmChild(m_tFont, m_tLanguage, ref m_tOptions, this);
            tChild.MdiParent = this;
            // An empty name marks a document without a file, which MenSave_Click sends to Save as.
            tChild.m_sFileName = "";
            tChild.m_tTabPage = new TabPage();
            // The Tag is how TabDocuments_SelectedIndexChanged finds the document of a selected
            // tab.
            tChild.m_tTabPage.Tag = tChild;
            return tChild;
        }

        private void ShowChild(FrmChild tChild)
        {
            TabDocuments.TabPages.Add(tChild.m_tTabPage);
            // Maximized before Show, so the window appears filling the parent.
            tChild.WindowState = FormWindowState.Maximized;
            tChild.Show();
            tChild.PerformAction(FrmChild.ActionType.UpdateTitles);
            // Selecting the tab raises TabDocuments_SelectedIndexChanged, which activates the
            // document if it is not yet active.
            TabDocuments.SelectedTab = tChild.m_tTabPage;
        }

        /// <summary>
        /// A document that is never shown is dropped with its tab.
        /// </summary>
        private void DropChild(FrmChild tChild)
        {
            RemoveMDIChildTab(tChild);
            // Disposed rather than closed, since the window was never shown and has no closing to
            // go through.
            tChild.Dispose();
        }

        public void RemoveMDIChildTab(FrmChild tChild)
        {
            // A second call for the same document finds the tab already null and does nothing.
            if (tChild.m_tTabPage == null) return;
            TabDocuments.TabPages.Remove(tChild.m_tTabPage);
            tChild.m_tTabPage = null;
        }

        /// <summary>
        /// The document a New or Open goes into: the open one when only one window is allowed,
        /// after its changes were saved or dropped; null on Cancel. A new one otherwise.
        /// </summary>
        private FrmChild GetTargetChild(ref bool bNew)
        {
            FrmChild tChild = GetActiveChild();
            // With multiple windows off and a document open, that document is reused: bNew is
            // false and it is asked to save its changes first, and a Cancel there returns null so
            // nothing is loaded.
            bNew = m_tOptions.m_bAllowMultipleWindows || tChild == null;
            if (bNew) return CreateChild();
            return tChild.PerformAction(FrmChild.ActionType.SaveChanges) ? tChild : null;
        }

        /// <summary>
        /// Opens the file in a document and puts it on the recent list; false when it fails.
        /// </summary>
        public bool OpenConsumptionFile(string sFileName)
        {
            bool bNew = false;
            FrmChild tChild = GetTargetChild(ref bNew);
            if (tChild == null) return false;
            if (!tChild.LoadConsumptionFile(sFileName))
            {
                // Only a freshly created document is dropped on failure; a reused one stays open.
                if (bNew) DropChild(tChild);
                return false;
            }
            if (bNew) ShowChild(tChild);
            // Reached only after a successful load, so a failed file never enters the recent list.
            AddRecentFile(sFileName);
            return true;
        }

        private void MenNew_Click(object sender, EventArgs e)
        {
            bool bNew = false;
            FrmChild tChild = GetTargetChild(ref bNew);
            if (tChild == null) return;
            if (tChild.NewConsumptionFile())
            {
                if (bNew) ShowChild(tChild);
            }
            else if (bNew)
            {
                // A reused document stays open when NewConsumptionFile fails.
                DropChild(tChild);
            }
        }

        private void MenOpen_Click(object sender, EventArgs e)
        {
            if (OpdFile.ShowDialog() == DialogResult.OK) OpenConsumptionFile(OpdFile.FileName);
        }

        /// <summary>
        /// Newest first; a file already on the list moves to the top.
        /// </summary>
        private void AddRecentFile(string sFileName)
        {
            // Works on a copy, so Remove and Insert leave the settings array unchanged until it is
            // rewritten below.
            List<string> tlRecent = new List<string>(m_tOptions.m_saRecentFiles);
            // Full paths make a relative and an absolute spelling of the same file count as one
            // entry.
            sFileName = Path.GetFullPath(sFileName);
            tlRecent.Remove(sFileName);
            tlRecent.Insert(0, sFileName);
            // A file new to the list makes the copy one longer, and the copy-back drops its last,
            // oldest entry. Example: [a,b,c] plus b gives [b,a,c], while plus d gives [d,a,b,c]
            // trimmed to [d,a,b] when the maximum is three. m_saRecentFiles must hold at least
            // CONSCALC_MAX_RECENT entries.
            for (int i = 0; i < ClassOptions.CONSCALC_MAX_RECENT; i++) m_tOptions.m_saRecentFiles[i] = tlRecent[i];
            UpdateRecentMenu();
        }

        private void UpdateRecentMenu()
        {
            // Rebuilt from scratch each time, so no old item or handler survives.
            MenRecent.DropDownItems.Clear();
            for (int i = 0; i < ClassOptions.CONSCALC_MAX_RECENT; i++)
            {
                string sFileName = m_tOptions.m_saRecentFiles[i];
                // Empty strings are unused slots. The number shown stays the slot index, so filled
                // slots 1 and 3 show as "1 ..." and "3 ...".
                if (sFileName == "") continue;
                ToolStripItem tItem = MenRecent.DropDownItems.Add((i + 1) + " " + sFileName);
                // sFileName is declared inside the loop body, so each handler captures its own
                // copy of the file name.
                tItem.Click += delegate { OpenConsumptionFile(sFileName); };
            }
            MenRecent.Visible = !m_tOptions.m_bDeactivateRecent;
            // Disabled rather than hidden when all slots are empty.
            MenRecent.Enabled = MenRecent.DropDownItems.Count > 0;
        }

        /// <summary>
        /// Saves the document that sent it (a closing one) or else the active one; one without a
        /// file goes through Save as.
        /// </summary>
        public void MenSave_Click(object sender, EventArgs e)
        {
            // From a menu, sender is a ToolStripItem, so the as cast gives null and the active
            // document is used instead.
            FrmChild tChild = (sender as FrmChild) ?? GetActiveChild();
            if (tChild == null) return;
            if (tChild.m_sFileName == "")
            {
                SaveChildAs(tChild);
                return;
            }
            tChild.SaveConsumptionFile(tChild.m_sFileName);
            tChild.PerformAction(FrmChild.ActionType.UpdateTitles);
        }

        private void MenSaveAs_Click(object sender, EventArgs e)
        {
            FrmChild tChild = GetActiveChild();
            if (tChild != null) SaveChildAs(tChild);
        }

        /// <summary>
        /// The extension chosen picks .acon, .csv or .sql; only .acon goes on the recent list.
        /// </summary>
        private void SaveChildAs(FrmChild tChild)
        {
            // Preset with the current name, which is empty for a document not yet saved.
            SvdFile.FileName = tChild.m_sFileName;
            if (SvdFile.ShowDialog() != DialogResult.OK) return;
            // The save runs first, and the path counts for the recent list only if the document's
            // m_sFileName now equals the chosen path.
            if (tChild.SaveConsumptionFile(SvdFile.FileName) && tChild.m_sFileName == SvdFile.FileName) AddRecentFile(SvdFile.FileName);
            // Titles are updated even when the save failed.
            tChild.PerformAction(FrmChild.ActionType.UpdateTitles);
        }

        private void MenBackup_Click(object sender, EventArgs e)
        {
            FrmChild tChild = GetActiveChild();
            if (tChild != null && !tChild.BackupConsumptionFile())
            {
                // Shown only for an open document whose backup returned false; with no document
                // nothing happens.
                new FrmMessageBox(m_tFont, m_tLanguage, m_tOptions, this, false).DoMessageBox(m_sMBackupFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
            }
        }

        /// <summary>
        /// The new document gets the combined data, unsaved; a cancelled or failed combine leaves
        /// no window.
        /// </summary>
        private void MenCombine_Click(object sender, EventArgs e)
        {
            // The document is created before the dialog so that FrmCombine can write into its
            // m_tConsumption. Only changes made to that object reach the document; reassigning the
            // ref changes only the local tConsumption.
            FrmChild tChild = CreateChild();
            ClassConsumption tConsumption = tChild.m_tConsumption;
            FrmCombine tDlg = new FrmCombine(m_tFont, m_tLanguage, m_tOptions, ref tConsumption);
            if (tDlg.ShowDialog() != DialogResult.OK)
            {
                DropChild(tChild);
                return;
            }
            ShowChild(tChild);
            // Selection is reset to index 0 before the refresh, since the data is new.
            tChild.m_iSelectedItem = 0;
            tChild.PerformAction(FrmChild.ActionType.Refresh);
        }

        private void MenClose_Click(object sender, EventArgs e)
        {
            // Close raises the document's FormClosing, which may ask to save.
            if (this.ActiveMdiChild != null) this.ActiveMdiChild.Close();
        }

        private void MenCloseAll_Click(object sender, EventArgs e)
        {
            CloseAllChildren();
        }

        /// <summary>
        /// Each changed document asks once, with Yes to all and No to all; Cancel stops. True when
        /// all are closed.
        /// </summary>
        private bool CloseAllChildren()
        {
            // Starts true; a document's closing handler sets it false on Cancel, which ends the
            // loop.
            m_bTerminateAllowed = true;
            m_bTerminateAllTemp = true;
            // MdiChildren returns an array, so closing documents while looping over it is allowed.
            foreach (Form tChild in this.MdiChildren)
            {
                tChild.Close();
                if (!m_bTerminateAllowed) break;
            }
            m_bTerminateAllTemp = false;
            m_bTerminateAll = false;
            m_bSaveAll = false;
            // True also when no document was open.
            return m_bTerminateAllowed;
        }

        private void MenExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A close request (Exit, the window's close box) closes the documents before the window,
        /// so that a Cancel keeps everything open: the framework's own closing of MDI children
        /// does not stop at a Cancel under Mono.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // A refused close returns without calling base.WndProc, which swallows the message so
            // the main window stays open. Every WM_CLOSE that reaches the main window first runs
            // CloseAllChildren.
            if (m.Msg == WM_CLOSE && !CloseAllChildren()) return;
            base.WndProc(ref m);
        }

        /// <summary>
        /// The window position and recent files are saved.
        /// </summary>
        private void FrmConsumptionCalc_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops before the mutex is freed, so no tick polls it afterwards.
            TmrMutex.Enabled = false;
            m_tOptions.m_tWindowPos.GetFromForm(this, m_tOptions.m_tWindowPos.Maximized);
            m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
            m_tMutex.FreeMutex();
        }

        private void MenEditMonth_Click(object sender, EventArgs e)
        {
            // The menu handlers below ignore the result, so a command given with no document open
            // does nothing.
            PerformChildAction(FrmChild.ActionType.EditMonth);
        }

        private void MenEditValues_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.EditDay);
        }

        private void MenDeleteValues_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.DeleteDay);
        }

        private void MenCut_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.Cut);
        }

        private void MenCopy_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.Copy);
        }

        private void MenPaste_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.Paste);
        }

        private void MenUndo_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.Undo);
        }

        private void MenSelectAll_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.SelectAll);
        }

        private void MenInvertSelection_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.InvertSelection);
        }

        private void MenStatistics_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.Statistics);
        }

        private void MenPrint_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.Print);
        }

        private void MenProperties_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.Properties);
        }

        private void MenRefresh_Click(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.Refresh);
        }

        /// <summary>
        /// On OK the settings are stored and saved, and every window takes them.
        /// </summary>
        private void MenOptions_Click(object sender, EventArgs e)
        {
            // The dialog gets the settings by ref, and StoreOptions is called only on OK.
            FrmOptions tDlg = new FrmOptions(m_tFont, m_tLanguage, ref m_tOptions);
            if (tDlg.ShowDialog() != DialogResult.OK) return;
            tDlg.StoreOptions();
            m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
            // Saved first, then the main window, then each document: UpdateSettings comes before
            // Refresh so the refresh already uses the new settings.
            UpdateFontAndColors();
            UpdateRecentMenu();
            foreach (Form tForm in this.MdiChildren)
            {
                // The cast assumes every MDI child is a FrmChild; CreateChild is the only place
                // where documents are made.
                FrmChild tChild = (FrmChild)tForm;
                tChild.PerformAction(FrmChild.ActionType.UpdateSettings);
                tChild.PerformAction(FrmChild.ActionType.Refresh);
            }
        }

        /// <summary>
        /// On OK the chosen language goes to every window and into the settings; Cancel keeps the
        /// language as it was.
        /// </summary>
        private void MenLanguage_Click(object sender, EventArgs e)
        {
            // Saved because FrmLanguage gets the settings by ref, and these are the two fields put
            // back on Cancel.
            string sLanguageName = m_tOptions.m_sLanguageName;
            bool bNoIniLanguageName = m_tOptions.m_bNoIniLanguageName;
            FrmLanguage tDlg = new FrmLanguage(m_tFont, ref m_tOptions);
            if (tDlg.ShowDialog() != DialogResult.OK)
            {
                m_tOptions.m_sLanguageName = sLanguageName;
                m_tOptions.m_bNoIniLanguageName = bNoIniLanguageName;
                return;
            }
            m_tOptions.m_sLanguageFile = tDlg.m_sCurrentLanguageFile;
            // The same m_tLanguage object is held by every document and dialog, so reloading it in
            // place lets each document re-read its texts through SetLanguage.
            m_tLanguage.LoadFromFile(m_tOptions.m_sLanguageFile, true);
            SetLanguage();
            foreach (Form tForm in this.MdiChildren)
            {
                ((FrmChild)tForm).PerformAction(FrmChild.ActionType.SetLanguage);
                ((FrmChild)tForm).PerformAction(FrmChild.ActionType.Refresh);
            }
            // Saved last, after every window has taken the new language.
            m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
        }

        /// <summary>
        /// The four check items of the main window's settings: the tab strip and the recent list
        /// follow at once, the next New or Open follows the multiple windows setting, and one
        /// instance takes effect at the next start. The settings are saved.
        /// </summary>
        private void MenMainWindowSetting_Click(object sender, EventArgs e)
        {
            // One handler serves all four items and reads every item's Checked state, whichever
            // one was clicked.
            m_tOptions.m_bShowTabfolders = MenShowTabFolders.Checked;
            m_tOptions.m_bAllowMultipleWindows = MenAllowMultipleWindows.Checked;
            m_tOptions.m_bOneInstance = MenOneInstance.Checked;
            m_tOptions.m_bDeactivateRecent = MenDeactivateRecent.Checked;
            TabDocuments.Visible = m_tOptions.m_bShowTabfolders;
            UpdateRecentMenu();
            m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
        }

        private void MenHelpTopics_Click(object sender, EventArgs e)
        {
            new FrmHelp(m_tFont, m_tLanguage, m_tOptions).ShowDialog();
        }

        private void MenReadme_Click(object sender, EventArgs e)
        {
            // StartProcess gets a path under m_sHomeBase that the constructor built.
            m_tOptions.StartProcess(m_tOptions.m_sReadMeFile);
        }

        private void MenLicense_Click(object sender, EventArgs e)
        {
            m_tOptions.StartProcess(m_tOptions.m_sLicenseFile);
        }

        private void MenCheckVersion_Click(object sender, EventArgs e)
        {
            m_tOptions.StartProcess(ClassOptions.CONSCALC_VERSION_CHECK_WEBLINK + ClassOptions.CONSCALC_VERSION_CHECK);
        }

        private void MenInfo_Click(object sender, EventArgs e)
        {
            new FrmInfo(m_tFont, m_tLanguage, m_tOptions).ShowDialog();
        }

        /// <summary>
        /// Items that need a document are enabled only while one is open.
        /// </summary>
        private void MenMain_DropDownOpening(object sender, EventArgs e)
        {
            // Also called from MdiChildActivate, so the top-level items, such as MenEdit with its
            // whole drop-down, stay right without the menu being opened.
            bool bDocument = GetActiveChild() != null;
            foreach (ToolStripItem tItem in new ToolStripItem[] { MenSave, MenSaveAs, MenBackup, MenClose, MenCloseAll,
                MenEdit, MenStatistics, MenPrint, MenProperties, MenRefresh })
            {
                tItem.Enabled = bDocument;
            }
        }

        private void FrmConsumptionCalc_MdiChildActivate(object sender, EventArgs e)
        {
            FrmChild tChild = GetActiveChild();
            MenMain_DropDownOpening(sender, e);
            if (tChild == null) return;
            // Selecting the tab raises TabDocuments_SelectedIndexChanged, which finds this
            // document already active and does not activate it again.
            if (tChild.m_tTabPage != null) TabDocuments.SelectedTab = tChild.m_tTabPage;
            tChild.PerformAction(FrmChild.ActionType.ResizeListView);
        }

        private void TabDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TabDocuments.SelectedTab == null) return;
            FrmChild tChild = (FrmChild)TabDocuments.SelectedTab.Tag;
            // The check prevents activating a document that is already active, so the tab handler
            // and MdiChildActivate do not call each other endlessly.
            if (tChild != GetActiveChild()) tChild.Activate();
            tChild.PerformAction(FrmChild.ActionType.ResizeListView);
        }

        private void FrmConsumptionCalc_Resize(object sender, EventArgs e)
        {
            PerformChildAction(FrmChild.ActionType.ResizeListView);
        }

        /// <summary>
        /// Opens what a second start of the program handed over, and comes to the front if asked.
        /// </summary>
        private void TmrMutex_Tick(object sender, EventArgs e)
        {
            bool bShow = false;
            List<string> tlFiles = m_tMutex.ReceiveFilesToLoad(ref bShow);
            // Null means nothing was handed over since the last tick.
            if (tlFiles == null) return;
            // Each file goes through OpenConsumptionFile, so the single-window rule and the recent
            // list apply as for Open.
            foreach (string sFileName in tlFiles) OpenConsumptionFile(sFileName);
            if (!bShow) return;
            // Restored first, since activating a minimized window would leave it minimized.
            if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        private void SetLanguage()
        {
            // Each key is the form name and the control name; the second argument is the English
            // text.
            MenFile.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenFile", "&File");
            MenNew.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenNew", "&New");
            MenOpen.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenOpen", "&Open...");
            MenRecent.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenRecent", "&Recent files");
            MenSave.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenSave", "&Save");
            MenSaveAs.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenSaveAs", "Save &as...");
            MenBackup.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenBackup", "&Backup");
            MenCombine.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenCombine", "Co&mbine files...");
            MenClose.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenClose", "&Close");
            MenCloseAll.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenCloseAll", "Close a&ll");
            MenExit.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenExit", "E&xit");
            MenEdit.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenEdit", "&Edit");
            MenEditMonth.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenEditMonth", "Edit &month...");
            MenEditValues.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenEditValues", "Edit &values...");
            MenDeleteValues.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenDeleteValues", "&Delete values");
            MenCut.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenCut", "Cu&t");
            MenCopy.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenCopy", "&Copy");
            MenPaste.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenPaste", "&Paste");
            MenUndo.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenUndo", "&Undo");
            MenSelectAll.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenSelectAll", "Select &all");
            MenInvertSelection.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenInvertSelection", "&Invert selection");
            MenExtras.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenExtras", "E&xtras");
            MenStatistics.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenStatistics", "&Statistics...");
            MenPrint.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenPrint", "&Print...");
            MenProperties.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenProperties", "P&roperties...");
            MenRefresh.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenRefresh", "R&efresh");
            MenOptions.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenOptions", "&Options...");
            MenLanguage.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenLanguage", "&Language...");
            MenShowTabFolders.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenShowTabFolders", "Show &tab folders");
            MenAllowMultipleWindows.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenAllowMultipleWindows", "Allow &multiple windows");
            MenOneInstance.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenOneInstance", "One &instance only");
            MenDeactivateRecent.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenDeactivateRecent", "&Deactivate recent files");
            MenHelp.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenHelp", "&Help");
            MenHelpTopics.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenHelpTopics", "&Help");
            MenReadme.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenReadme", "&Readme");
            MenLicense.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenLicense", "&License");
            MenCheckVersion.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenCheckVersion", "&Check for a new version");
            MenInfo.Text = m_tLanguage.EntryGetString("FrmConsumptionCalc.MenInfo", "&Info...");
            OpdFile.Filter = m_tLanguage.EntryGetString("FrmConsumptionCalc.OpdFile", "Alternate ConsumptionCalc files (*.acon)|*.acon");
            // Filters are description|pattern pairs, so the Save as choices come in the order
            // .acon, .csv, .sql.
            SvdFile.Filter = m_tLanguage.EntryGetString("FrmConsumptionCalc.SvdFile", "Alternate ConsumptionCalc files (*.acon)|*.acon|CSV files (*.csv)|*.csv|SQL files (*.sql)|*.sql");
            m_sMBackupFailed = m_tLanguage.EntryGetString("FrmConsumptionCalc.m_sMBackupFailed", "Backup failed. Save the file first.");
            // The title is a constant and is not translated.
            this.Text = ClassOptions.CONSCALC_TITLE;
        }
    }
}
