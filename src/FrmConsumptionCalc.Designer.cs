namespace ConsumptionCalc
{
    partial class FrmConsumptionCalc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.MenCombine = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLine03 = new System.Windows.Forms.ToolStripSeparator();
            this.MenClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLine04 = new System.Windows.Forms.ToolStripSeparator();
            this.MenExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEditMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEditValues = new System.Windows.Forms.ToolStripMenuItem();
            this.MenDeleteValues = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLine05 = new System.Windows.Forms.ToolStripSeparator();
            this.MenCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLine06 = new System.Windows.Forms.ToolStripSeparator();
            this.MenSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.MenStatistics = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLine07 = new System.Windows.Forms.ToolStripSeparator();
            this.MenOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLine09 = new System.Windows.Forms.ToolStripSeparator();
            this.MenShowTabFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.MenAllowMultipleWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOneInstance = new System.Windows.Forms.ToolStripMenuItem();
            this.MenDeactivateRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelpTopics = new System.Windows.Forms.ToolStripMenuItem();
            this.MenReadme = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCheckVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLine08 = new System.Windows.Forms.ToolStripSeparator();
            this.MenInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.TabDocuments = new System.Windows.Forms.TabControl();
            this.OpdFile = new System.Windows.Forms.OpenFileDialog();
            this.SvdFile = new System.Windows.Forms.SaveFileDialog();
            this.TmrMutex = new System.Windows.Forms.Timer(this.components);
            this.MenMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenEdit,
            this.MenExtras,
            this.MenHelp});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(780, 24);
            this.MenMain.TabIndex = 0;
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenNew,
            this.MenOpen,
            this.MenRecent,
            this.MenLine01,
            this.MenSave,
            this.MenSaveAs,
            this.MenBackup,
            this.MenLine02,
            this.MenCombine,
            this.MenLine03,
            this.MenClose,
            this.MenCloseAll,
            this.MenLine04,
            this.MenExit});
            this.MenFile.Name = "MenFile";
            this.MenFile.Text = "&File";
            this.MenFile.DropDownOpening += new System.EventHandler(this.MenMain_DropDownOpening);
            // 
            // MenNew
            // 
            this.MenNew.Name = "MenNew";
            this.MenNew.Text = "&New";
            this.MenNew.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.MenNew.Click += new System.EventHandler(this.MenNew_Click);
            // 
            // MenOpen
            // 
            this.MenOpen.Name = "MenOpen";
            this.MenOpen.Text = "&Open...";
            this.MenOpen.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.MenOpen.Click += new System.EventHandler(this.MenOpen_Click);
            // 
            // MenRecent
            // 
            this.MenRecent.Name = "MenRecent";
            this.MenRecent.Text = "&Recent files";
            // 
            // MenLine01
            // 
            this.MenLine01.Name = "MenLine01";
            // 
            // MenSave
            // 
            this.MenSave.Name = "MenSave";
            this.MenSave.Text = "&Save";
            this.MenSave.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.MenSave.Click += new System.EventHandler(this.MenSave_Click);
            // 
            // MenSaveAs
            // 
            this.MenSaveAs.Name = "MenSaveAs";
            this.MenSaveAs.Text = "Save &as...";
            this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // MenBackup
            // 
            this.MenBackup.Name = "MenBackup";
            this.MenBackup.Text = "&Backup";
            this.MenBackup.Click += new System.EventHandler(this.MenBackup_Click);
            // 
            // MenLine02
            // 
            this.MenLine02.Name = "MenLine02";
            // 
            // MenCombine
            // 
            this.MenCombine.Name = "MenCombine";
            this.MenCombine.Text = "Co&mbine files...";
            this.MenCombine.Click += new System.EventHandler(this.MenCombine_Click);
            // 
            // MenLine03
            // 
            this.MenLine03.Name = "MenLine03";
            // 
            // MenClose
            // 
            this.MenClose.Name = "MenClose";
            this.MenClose.Text = "&Close";
            this.MenClose.Click += new System.EventHandler(this.MenClose_Click);
            // 
            // MenCloseAll
            // 
            this.MenCloseAll.Name = "MenCloseAll";
            this.MenCloseAll.Text = "Close a&ll";
            this.MenCloseAll.Click += new System.EventHandler(this.MenCloseAll_Click);
            // 
            // MenLine04
            // 
            this.MenLine04.Name = "MenLine04";
            // 
            // MenExit
            // 
            this.MenExit.Name = "MenExit";
            this.MenExit.Text = "E&xit";
            this.MenExit.Click += new System.EventHandler(this.MenExit_Click);
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenEditMonth,
            this.MenEditValues,
            this.MenDeleteValues,
            this.MenLine05,
            this.MenCut,
            this.MenCopy,
            this.MenPaste,
            this.MenUndo,
            this.MenLine06,
            this.MenSelectAll,
            this.MenInvertSelection});
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Text = "&Edit";
            this.MenEdit.DropDownOpening += new System.EventHandler(this.MenMain_DropDownOpening);
            // 
            // MenEditMonth
            // 
            this.MenEditMonth.Name = "MenEditMonth";
            this.MenEditMonth.Text = "Edit &month...";
            this.MenEditMonth.Click += new System.EventHandler(this.MenEditMonth_Click);
            // 
            // MenEditValues
            // 
            this.MenEditValues.Name = "MenEditValues";
            this.MenEditValues.Text = "Edit &values...";
            this.MenEditValues.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F2));
            this.MenEditValues.Click += new System.EventHandler(this.MenEditValues_Click);
            // 
            // MenDeleteValues
            // 
            this.MenDeleteValues.Name = "MenDeleteValues";
            this.MenDeleteValues.Text = "&Delete values";
            this.MenDeleteValues.Click += new System.EventHandler(this.MenDeleteValues_Click);
            // 
            // MenLine05
            // 
            this.MenLine05.Name = "MenLine05";
            // 
            // MenCut
            // 
            this.MenCut.Name = "MenCut";
            this.MenCut.Text = "Cu&t";
            this.MenCut.Click += new System.EventHandler(this.MenCut_Click);
            // 
            // MenCopy
            // 
            this.MenCopy.Name = "MenCopy";
            this.MenCopy.Text = "&Copy";
            this.MenCopy.Click += new System.EventHandler(this.MenCopy_Click);
            // 
            // MenPaste
            // 
            this.MenPaste.Name = "MenPaste";
            this.MenPaste.Text = "&Paste";
            this.MenPaste.Click += new System.EventHandler(this.MenPaste_Click);
            // 
            // MenUndo
            // 
            this.MenUndo.Name = "MenUndo";
            this.MenUndo.Text = "&Undo";
            this.MenUndo.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
            this.MenUndo.Click += new System.EventHandler(this.MenUndo_Click);
            // 
            // MenLine06
            // 
            this.MenLine06.Name = "MenLine06";
            // 
            // MenSelectAll
            // 
            this.MenSelectAll.Name = "MenSelectAll";
            this.MenSelectAll.Text = "Select &all";
            this.MenSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
            // 
            // MenInvertSelection
            // 
            this.MenInvertSelection.Name = "MenInvertSelection";
            this.MenInvertSelection.Text = "&Invert selection";
            this.MenInvertSelection.Click += new System.EventHandler(this.MenInvertSelection_Click);
            // 
            // MenExtras
            // 
            this.MenExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenStatistics,
            this.MenPrint,
            this.MenProperties,
            this.MenRefresh,
            this.MenLine07,
            this.MenOptions,
            this.MenLanguage,
            this.MenLine09,
            this.MenShowTabFolders,
            this.MenAllowMultipleWindows,
            this.MenOneInstance,
            this.MenDeactivateRecent});
            this.MenExtras.Name = "MenExtras";
            this.MenExtras.Text = "E&xtras";
            this.MenExtras.DropDownOpening += new System.EventHandler(this.MenMain_DropDownOpening);
            // 
            // MenStatistics
            // 
            this.MenStatistics.Name = "MenStatistics";
            this.MenStatistics.Text = "&Statistics...";
            this.MenStatistics.Click += new System.EventHandler(this.MenStatistics_Click);
            // 
            // MenPrint
            // 
            this.MenPrint.Name = "MenPrint";
            this.MenPrint.Text = "&Print...";
            this.MenPrint.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.MenPrint.Click += new System.EventHandler(this.MenPrint_Click);
            // 
            // MenProperties
            // 
            this.MenProperties.Name = "MenProperties";
            this.MenProperties.Text = "P&roperties...";
            this.MenProperties.Click += new System.EventHandler(this.MenProperties_Click);
            // 
            // MenRefresh
            // 
            this.MenRefresh.Name = "MenRefresh";
            this.MenRefresh.Text = "R&efresh";
            this.MenRefresh.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5));
            this.MenRefresh.Click += new System.EventHandler(this.MenRefresh_Click);
            // 
            // MenLine07
            // 
            this.MenLine07.Name = "MenLine07";
            // 
            // MenOptions
            // 
            this.MenOptions.Name = "MenOptions";
            this.MenOptions.Text = "&Options...";
            this.MenOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // MenLanguage
            // 
            this.MenLanguage.Name = "MenLanguage";
            this.MenLanguage.Text = "&Language...";
            this.MenLanguage.Click += new System.EventHandler(this.MenLanguage_Click);
            // 
            // MenLine09
            // 
            this.MenLine09.Name = "MenLine09";
            // 
            // MenShowTabFolders
            // 
            this.MenShowTabFolders.CheckOnClick = true;
            this.MenShowTabFolders.Name = "MenShowTabFolders";
            this.MenShowTabFolders.Text = "Show &tab folders";
            this.MenShowTabFolders.Click += new System.EventHandler(this.MenMainWindowSetting_Click);
            // 
            // MenAllowMultipleWindows
            // 
            this.MenAllowMultipleWindows.CheckOnClick = true;
            this.MenAllowMultipleWindows.Name = "MenAllowMultipleWindows";
            this.MenAllowMultipleWindows.Text = "Allow &multiple windows";
            this.MenAllowMultipleWindows.Click += new System.EventHandler(this.MenMainWindowSetting_Click);
            // 
            // MenOneInstance
            // 
            this.MenOneInstance.CheckOnClick = true;
            this.MenOneInstance.Name = "MenOneInstance";
            this.MenOneInstance.Text = "One &instance only";
            this.MenOneInstance.Click += new System.EventHandler(this.MenMainWindowSetting_Click);
            // 
            // MenDeactivateRecent
            // 
            this.MenDeactivateRecent.CheckOnClick = true;
            this.MenDeactivateRecent.Name = "MenDeactivateRecent";
            this.MenDeactivateRecent.Text = "&Deactivate recent files";
            this.MenDeactivateRecent.Click += new System.EventHandler(this.MenMainWindowSetting_Click);
            // 
            // MenHelp
            // 
            this.MenHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenHelpTopics,
            this.MenReadme,
            this.MenLicense,
            this.MenCheckVersion,
            this.MenLine08,
            this.MenInfo});
            this.MenHelp.Name = "MenHelp";
            this.MenHelp.Text = "&Help";
            this.MenHelp.DropDownOpening += new System.EventHandler(this.MenMain_DropDownOpening);
            // 
            // MenHelpTopics
            // 
            this.MenHelpTopics.Name = "MenHelpTopics";
            this.MenHelpTopics.Text = "&Help";
            this.MenHelpTopics.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1));
            this.MenHelpTopics.Click += new System.EventHandler(this.MenHelpTopics_Click);
            // 
            // MenReadme
            // 
            this.MenReadme.Name = "MenReadme";
            this.MenReadme.Text = "&Readme";
            this.MenReadme.Click += new System.EventHandler(this.MenReadme_Click);
            // 
            // MenLicense
            // 
            this.MenLicense.Name = "MenLicense";
            this.MenLicense.Text = "&License";
            this.MenLicense.Click += new System.EventHandler(this.MenLicense_Click);
            // 
            // MenCheckVersion
            // 
            this.MenCheckVersion.Name = "MenCheckVersion";
            this.MenCheckVersion.Text = "&Check for a new version";
            this.MenCheckVersion.Click += new System.EventHandler(this.MenCheckVersion_Click);
            // 
            // MenLine08
            // 
            this.MenLine08.Name = "MenLine08";
            // 
            // MenInfo
            // 
            this.MenInfo.Name = "MenInfo";
            this.MenInfo.Text = "&Info...";
            this.MenInfo.Click += new System.EventHandler(this.MenInfo_Click);
            // 
            // TabDocuments
            // 
            this.TabDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabDocuments.Location = new System.Drawing.Point(0, 24);
            this.TabDocuments.Name = "TabDocuments";
            this.TabDocuments.SelectedIndex = 0;
            this.TabDocuments.Size = new System.Drawing.Size(780, 22);
            this.TabDocuments.TabIndex = 1;
            this.TabDocuments.SelectedIndexChanged += new System.EventHandler(this.TabDocuments_SelectedIndexChanged);
            // 
            // OpdFile
            // 
            this.OpdFile.DefaultExt = "acon";
            this.OpdFile.Filter = "Alternate ConsumptionCalc files (*.acon)|*.acon";
            // 
            // SvdFile
            // 
            this.SvdFile.DefaultExt = "acon";
            this.SvdFile.Filter = "Alternate ConsumptionCalc files (*.acon)|*.acon|CSV files (*.csv)|*.csv|SQL files (*.sql)|*.sql";
            // 
            // TmrMutex
            // 
            this.TmrMutex.Interval = 500;
            this.TmrMutex.Tick += new System.EventHandler(this.TmrMutex_Tick);
            // 
            // FrmConsumptionCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(780, 450);
            this.Controls.Add(this.TabDocuments);
            this.Controls.Add(this.MenMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MenMain;
            this.Name = "FrmConsumptionCalc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Consumption Calc";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmConsumptionCalc_FormClosing);
            this.Load += new System.EventHandler(this.FrmConsumptionCalc_Load);
            this.MdiChildActivate += new System.EventHandler(this.FrmConsumptionCalc_MdiChildActivate);
            this.Resize += new System.EventHandler(this.FrmConsumptionCalc_Resize);
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenNew;
        private System.Windows.Forms.ToolStripMenuItem MenOpen;
        private System.Windows.Forms.ToolStripMenuItem MenRecent;
        private System.Windows.Forms.ToolStripSeparator MenLine01;
        private System.Windows.Forms.ToolStripMenuItem MenSave;
        private System.Windows.Forms.ToolStripMenuItem MenSaveAs;
        private System.Windows.Forms.ToolStripMenuItem MenBackup;
        private System.Windows.Forms.ToolStripSeparator MenLine02;
        private System.Windows.Forms.ToolStripMenuItem MenCombine;
        private System.Windows.Forms.ToolStripSeparator MenLine03;
        private System.Windows.Forms.ToolStripMenuItem MenClose;
        private System.Windows.Forms.ToolStripMenuItem MenCloseAll;
        private System.Windows.Forms.ToolStripSeparator MenLine04;
        private System.Windows.Forms.ToolStripMenuItem MenExit;
        private System.Windows.Forms.ToolStripMenuItem MenEdit;
        private System.Windows.Forms.ToolStripMenuItem MenEditMonth;
        private System.Windows.Forms.ToolStripMenuItem MenEditValues;
        private System.Windows.Forms.ToolStripMenuItem MenDeleteValues;
        private System.Windows.Forms.ToolStripSeparator MenLine05;
        private System.Windows.Forms.ToolStripMenuItem MenCut;
        private System.Windows.Forms.ToolStripMenuItem MenCopy;
        private System.Windows.Forms.ToolStripMenuItem MenPaste;
        private System.Windows.Forms.ToolStripMenuItem MenUndo;
        private System.Windows.Forms.ToolStripSeparator MenLine06;
        private System.Windows.Forms.ToolStripMenuItem MenSelectAll;
        private System.Windows.Forms.ToolStripMenuItem MenInvertSelection;
        private System.Windows.Forms.ToolStripMenuItem MenExtras;
        private System.Windows.Forms.ToolStripMenuItem MenStatistics;
        private System.Windows.Forms.ToolStripMenuItem MenPrint;
        private System.Windows.Forms.ToolStripMenuItem MenProperties;
        private System.Windows.Forms.ToolStripMenuItem MenRefresh;
        private System.Windows.Forms.ToolStripSeparator MenLine07;
        private System.Windows.Forms.ToolStripMenuItem MenOptions;
        private System.Windows.Forms.ToolStripMenuItem MenLanguage;
        private System.Windows.Forms.ToolStripSeparator MenLine09;
        private System.Windows.Forms.ToolStripMenuItem MenShowTabFolders;
        private System.Windows.Forms.ToolStripMenuItem MenAllowMultipleWindows;
        private System.Windows.Forms.ToolStripMenuItem MenOneInstance;
        private System.Windows.Forms.ToolStripMenuItem MenDeactivateRecent;
        private System.Windows.Forms.ToolStripMenuItem MenHelp;
        private System.Windows.Forms.ToolStripMenuItem MenHelpTopics;
        private System.Windows.Forms.ToolStripMenuItem MenReadme;
        private System.Windows.Forms.ToolStripMenuItem MenLicense;
        private System.Windows.Forms.ToolStripMenuItem MenCheckVersion;
        private System.Windows.Forms.ToolStripSeparator MenLine08;
        private System.Windows.Forms.ToolStripMenuItem MenInfo;
        private System.Windows.Forms.TabControl TabDocuments;
        private System.Windows.Forms.OpenFileDialog OpdFile;
        private System.Windows.Forms.SaveFileDialog SvdFile;
        private System.Windows.Forms.Timer TmrMutex;
    }
}
