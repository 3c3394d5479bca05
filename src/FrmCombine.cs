/*
 * A modal dialog where the user builds a list of .acon files and merges them into the consumption
 * object the caller passed in. Add, Remove, Clear and the list's key handler edit the list, and a
 * column click sorts it through the sorter from the options. Combine loads the first listed path,
 * then appends each later path in the list's current order, and stops at the first failure. Only
 * full success sets DialogResult to OK. SetLanguage writes to controls, so the constructor calls
 * it after InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace ConsumptionCalc
{
  /// <summary>
  /// Form to combine multiple .acon files.
  /// </summary>
  public class FrmCombine : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Panel PnlBackground;
    private System.Windows.Forms.Button BtnClear;
    private System.Windows.Forms.Button BtnRemove;
    private System.Windows.Forms.Button BtnAdd;
    private System.Windows.Forms.ListView LisFiles;
    private System.Windows.Forms.ColumnHeader ColName;
    private System.Windows.Forms.ColumnHeader ColPath;
    private System.Windows.Forms.OpenFileDialog OpdFile;
    private System.Windows.Forms.Button BtnCancel;
    private System.Windows.Forms.Button BtnCombine;
	
    /// <summary>Object with language strings.</summary>
    ClassInit m_tLanguage;
		
    /// <summary>Object with settings.</summary>
    ClassOptions m_tOptions;

    /// <summary>Object with consumption data.</summary>
    ClassConsumption m_tConsumption;

    /// <summary>Language string with title of message box.</summary>
    string m_sMError;

    /// <summary>Language string with combine failed message.</summary>
    string m_sMCombineFailed;
		
    /// <summary>Required designer variable.</summary>
    private System.ComponentModel.IContainer components = null;
		
    /// <summary>
    /// Constructor for FrmCombine.
    /// </summary>
    public FrmCombine(System.Drawing.Font tFont, ClassInit tLanguage, ClassOptions tOptions, ref ClassConsumption tConsumption)
    {
      // This creates the controls that the colour assignment and SetLanguage then change, so it
      // must come first.
      InitializeComponent();
      // Set after InitializeComponent, so the caller's font replaces the designer's font.
      this.Font = tFont;
      m_tLanguage = tLanguage;
      m_tOptions = tOptions;
      // Set colors
      m_tOptions.m_tFormColors.AssignColorsToForm(this);
      // The form stores the caller's object itself, so Combine's load and append calls act on that
      // same object.
      m_tConsumption = tConsumption;
      // Load language
      SetLanguage();
    }

    /// <summary>
    /// Adds files.
    /// </summary>
    private void BtnAdd_Click(object sender, System.EventArgs e)
    {
      // Cancelling the file dialog leaves the list unchanged.
      if (OpdFile.ShowDialog() == DialogResult.OK)
      {
        string sFile;
        bool bFound;
        for (int i = 0; i < OpdFile.FileNames.Length; i++)
        {
          sFile = OpdFile.FileNames[i];
          bFound = false;
          // The exact text of sub-item 1 is compared, so a path is skipped only when it matches an
          // existing entry character for character. Items added earlier in this same loop are also
          // checked, so one selection cannot add a path twice.
          for (int j = 0; j < LisFiles.Items.Count; j++)
          {
            if (LisFiles.Items[j].SubItems[1].Text == sFile)
            {
              bFound = true;
              break;
            }
          }
          if (!bFound) 
          {
            // The full path goes into sub-item 1 because Combine reads it from there. The first
            // column holds only the file name for display. Both are added together, because a
            // sorted list puts the new item at its sorted place, not at the end.
            LisFiles.Items.Add(new ListViewItem(new string[] { Path.GetFileName(sFile), sFile }));
          }
        }
      }
    }

    /// <summary>
    /// Removes files.
    /// </summary>
    private void BtnRemove_Click(object sender, System.EventArgs e)
    {
      // With an empty list or no selection, nothing happens.
      if (LisFiles.Items.Count <= 0 || LisFiles.SelectedItems.Count <= 0) 
      {
        return;
      }
      // RemoveAt takes the removed item out of SelectedItems, so index 0 always holds the next
      // selected item. For example, with items 1 and 3 selected, item 1 goes first, the old item 3
      // moves to index 2 and is removed next, and the loop ends.
      while (LisFiles.SelectedItems.Count > 0) 
      {
        LisFiles.Items.RemoveAt(LisFiles.SelectedItems[0].Index);
      }
    }

    /// <summary>
    /// Removes all files.
    /// </summary>
    private void BtnClear_Click(object sender, System.EventArgs e)
    {
      LisFiles.Items.Clear();
    }

    /// <summary>
    /// Combines files.
    /// </summary>
    private void BtnCombine_Click(object sender, System.EventArgs e)
    {
      FrmMessageBox tMessageBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, this, false);
      bool bFailed = false;
      // An empty list does nothing and leaves the dialog open.
      if (LisFiles.Items.Count < 1) 
      {
        return;
      }
      string sFile = LisFiles.Items[0].SubItems[1].Text;
      // Load runs for the first item and Append for each later one, so the list's display order,
      // possibly after a column sort, decides the combine order.
      if (m_tConsumption.LoadConsumptionFile(sFile)) 
      {
        for (int i = 1; i < LisFiles.Items.Count; i ++) 
        {
          sFile = LisFiles.Items[i].SubItems[1].Text;
          // Files appended before a failing one stay in the consumption object, because the loop
          // only stops here.
          if (!m_tConsumption.AppendConsumptionFile(sFile)) 
          {
            bFailed = true;
            break;
          }
        }
      }
      else 
      {
        bFailed = true;
      }

      if (bFailed) 
      {
        tMessageBox.DoMessageBox(m_sMCombineFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
        return;
      }

      // Reached only when every file was loaded or appended. On failure the error is shown and the
      // method returns before this line, and the dialog stays open with its list.
      DialogResult = DialogResult.OK;
    }
    /// <summary>
    /// Selects all, inverts selection or removes selected files.
    /// </summary>
    private void LisFiles_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Ctrl+A without Shift selects every item, and Ctrl+Shift+A flips each item's selection.
      if (e.Control && !e.Shift && e.KeyCode == Keys.A) 
      {
        for (int i = 0; i < LisFiles.Items.Count; i ++) 
        {
          LisFiles.Items[i].Selected = true;
        }
      }
      else if (e.Control && e.Shift && e.KeyCode == Keys.A) 
      {
        for (int i = 0; i < LisFiles.Items.Count; i ++) 
        {
          LisFiles.Items[i].Selected = !LisFiles.Items[i].Selected;
        }
      }
      // Delete acts only without Ctrl or Shift and reuses the Remove handler with its empty
      // checks.
      if (e.Control == false && e.Shift == false && e.KeyCode == Keys.Delete) 
      {
        BtnRemove_Click(sender, e);
      }
    }

    /// <summary>
    /// Sorts list by clicked column.
    /// </summary>
    private void LisFiles_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
    {
      // Sorting happens only when the options return a sorter for this list.
      ClassItemCompare tCompare = m_tOptions.GetListViewSorter(LisFiles);
      if (tCompare != null) 
      {
        // IncludeImageIndex is set on every click, before each sort.
        tCompare.Column.IncludeImageIndex = true;
        tCompare.SortListViewByColumnIndex(LisFiles, e.Column);
      }
		}
		
    /// <summary>
    /// Sets language.
    /// </summary>
    private void SetLanguage()
    {
      // Set title of window
      this.Text = m_tLanguage.EntryGetString("FrmCombine.Caption", "Combine files");

      // Set text in ListView LisFiles
      LisFiles.Columns[0].Text = m_tLanguage.EntryGetString("FrmCombine.LisFiles0", "Name");
      // Indexes 0 and 1 follow the order ColName and ColPath were added to the list.
      LisFiles.Columns[1].Text = m_tLanguage.EntryGetString("FrmCombine.LisFiles1", "Path");
      // Set text in buttons
      BtnAdd.Text = m_tLanguage.EntryGetString("FrmCombine.BtnAdd", "Add");
      BtnRemove.Text = m_tLanguage.EntryGetString("FrmCombine.BtnRemove", "Remove");
      BtnClear.Text = m_tLanguage.EntryGetString("FrmCombine.BtnClear", "Clear");
      BtnCombine.Text = m_tLanguage.EntryGetString("FrmCombine.BtnCombine", "Combine");
      BtnCancel.Text = m_tLanguage.EntryGetString("FrmCombine.BtnCancel", "Cancel");
      // Set file filter
      OpdFile.Filter = m_tLanguage.EntryGetString("FrmCombine.OpdFile", "Alternate ConsumptionCalc files(*.acon)|*.acon");

      m_sMError = m_tLanguage.EntryGetString("FrmCombine.m_sMError", "Error");
      // This text is shown by Combine when a load or append fails.
      m_sMCombineFailed = m_tLanguage.EntryGetString("FrmCombine.m_sMCombineFailed", "Combine files failed");
    }
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Components are released only on an explicit dispose, not when the finalizer calls this.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCombine));
      this.PnlBackground = new System.Windows.Forms.Panel();
      this.BtnClear = new System.Windows.Forms.Button();
      this.BtnRemove = new System.Windows.Forms.Button();
      this.BtnAdd = new System.Windows.Forms.Button();
      this.LisFiles = new System.Windows.Forms.ListView();
      this.ColName = new System.Windows.Forms.ColumnHeader();
      this.ColPath = new System.Windows.Forms.ColumnHeader();
      this.OpdFile = new System.Windows.Forms.OpenFileDialog();
      this.BtnCancel = new System.Windows.Forms.Button();
      this.BtnCombine = new System.Windows.Forms.Button();
      this.PnlBackground.SuspendLayout();
      this.SuspendLayout();
      // 
      // PnlBackground
      // 
      this.PnlBackground.BackColor = System.Drawing.Color.White;
      this.PnlBackground.Controls.Add(this.BtnClear);
      this.PnlBackground.Controls.Add(this.BtnRemove);
      this.PnlBackground.Controls.Add(this.BtnAdd);
      this.PnlBackground.Controls.Add(this.LisFiles);
      this.PnlBackground.Location = new System.Drawing.Point(1, 0);
      this.PnlBackground.Name = "PnlBackground";
      this.PnlBackground.Size = new System.Drawing.Size(715, 318);
      this.PnlBackground.TabIndex = 0;
      // 
      // BtnClear
      // 
      this.BtnClear.BackColor = System.Drawing.SystemColors.Control;
      this.BtnClear.Location = new System.Drawing.Point(604, 117);
      this.BtnClear.Name = "BtnClear";
      this.BtnClear.Size = new System.Drawing.Size(97, 26);
      this.BtnClear.TabIndex = 3;
      this.BtnClear.Text = "Clear";
      this.BtnClear.UseVisualStyleBackColor = true;
      this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
      // 
      // BtnRemove
      // 
      this.BtnRemove.BackColor = System.Drawing.SystemColors.Control;
      this.BtnRemove.Location = new System.Drawing.Point(604, 65);
      this.BtnRemove.Name = "BtnRemove";
      this.BtnRemove.Size = new System.Drawing.Size(97, 26);
      this.BtnRemove.TabIndex = 2;
      this.BtnRemove.Text = "Remove";
      this.BtnRemove.UseVisualStyleBackColor = true;
      this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
      // 
      // BtnAdd
      // 
      this.BtnAdd.BackColor = System.Drawing.SystemColors.Control;
      this.BtnAdd.Location = new System.Drawing.Point(604, 14);
      this.BtnAdd.Name = "BtnAdd";
      this.BtnAdd.Size = new System.Drawing.Size(97, 26);
      this.BtnAdd.TabIndex = 1;
      this.BtnAdd.Text = "Add";
      this.BtnAdd.UseVisualStyleBackColor = true;
      this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
      // 
      // LisFiles
      // 
      this.LisFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColName,
            this.ColPath});
      this.LisFiles.Location = new System.Drawing.Point(0, 0);
      this.LisFiles.Name = "LisFiles";
      this.LisFiles.ShowItemToolTips = true;
      this.LisFiles.Size = new System.Drawing.Size(587, 316);
      this.LisFiles.TabIndex = 0;
      this.LisFiles.UseCompatibleStateImageBehavior = false;
      this.LisFiles.View = System.Windows.Forms.View.Details;
      this.LisFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LisFiles_ColumnClick);
      this.LisFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LisFiles_KeyUp);
      // 
      // ColName
      // 
      this.ColName.Text = "Name";
      this.ColName.Width = 200;
      // 
      // ColPath
      // 
      this.ColPath.Text = "Path";
      this.ColPath.Width = 260;
      // 
      // OpdFile
      // 
      this.OpdFile.DefaultExt = "acon";
      this.OpdFile.Filter = "Alternate ConsumptionCalc Files (*.acon)|*.acon";
      this.OpdFile.Multiselect = true;
      // 
      // BtnCancel
      // 
      this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.BtnCancel.Location = new System.Drawing.Point(360, 325);
      this.BtnCancel.Name = "BtnCancel";
      this.BtnCancel.Size = new System.Drawing.Size(125, 26);
      this.BtnCancel.TabIndex = 4;
      this.BtnCancel.Text = "Cancel";
      this.BtnCancel.UseVisualStyleBackColor = true;
      // 
      // BtnCombine
      // 
      this.BtnCombine.Location = new System.Drawing.Point(229, 325);
      this.BtnCombine.Name = "BtnCombine";
      this.BtnCombine.Size = new System.Drawing.Size(125, 26);
      this.BtnCombine.TabIndex = 3;
      this.BtnCombine.Text = "Combine";
      this.BtnCombine.UseVisualStyleBackColor = true;
      this.BtnCombine.Click += new System.EventHandler(this.BtnCombine_Click);
      // 
      // FrmCombine
      // 
      this.AcceptButton = this.BtnCombine;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(714, 357);
      this.Controls.Add(this.BtnCancel);
      this.Controls.Add(this.BtnCombine);
      this.Controls.Add(this.PnlBackground);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmCombine";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Combine files";
      this.PnlBackground.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
