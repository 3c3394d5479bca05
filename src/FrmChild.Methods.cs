/*
 * Holds the operations on one month of consumption readings: creating, loading, saving, exporting
 * and backing up the file, editing the day rows, and drawing them. The data lives in
 * m_tConsumption. After each change BuildTableStruct copies it into LisMain, UpdateInfo redraws
 * the header labels for the remembered row m_iSelectedItem, and PerformUpdateTitles renews the
 * caption, adding "*" while the data is modified. Numbers pass through ExternalToCustomSeparator
 * on the way to the screen and through CustomToExternalSeparator on the way back, so the model
 * keeps its own decimal format. Each editing action clears the undo buffer and refills it with the
 * selected row indices before changing data, so PerformUndo reverts only the latest action.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ConsumptionCalc
{
    public partial class FrmChild : Form
    {
        /// <summary>
        /// Fills the model with the current month and copies each data column's name, active flag
        /// and factor from the default values in the options. It then rebuilds the list and selects
        /// the first row.
        /// </summary>
        public void BlankConsumptionFile()
        {
            m_tConsumption.PopulateNew(DateTime.Now.Year, DateTime.Now.Month);

            //title ("0000-00 Month")
            m_tConsumption.SetTitle(
                DateTime.Now.ToString("yyyy") + "-" + DateTime.Now.ToString("MM") + " " +
                DateTime.Now.ToString("MMMM"));

            /* copy default values to file */
            for (int iPos = 0; iPos < ClassConsumption.CCON_COLCOUNT_DATA; ++iPos)
            {
                m_tConsumption.SetColumnName(iPos, m_tOptions.m_tDefaultValues.GetName(iPos));
                m_tConsumption.SetColumnActive(iPos, m_tOptions.m_tDefaultValues.GetActive(iPos));
                m_tConsumption.SetColumnFactor(iPos, m_tOptions.m_tDefaultValues.GetFactor(iPos));
            }
            // The setters above change the model, so the modified flag is cleared afterwards.
            // Otherwise a brand-new file would count as changed and would prompt on close.
            m_tConsumption.UnsetModified();

            BuildTableStruct(true, true);

            //select first row
            if (LisMain.Items.Count > 0)
            {
                LisMain.Items[0].Selected = true;
                LisMain.Select();
                m_iSelectedItem = 0;
            }
        }

        /// <summary>
        /// Shows the month dialog in new mode. On OK it replaces the model's rows and header,
        /// resets the file name and selects the first row. On Cancel it returns false and leaves
        /// the current data and list untouched.
        /// </summary>
        public bool NewConsumptionFile()
        {
            FrmEditMonth tDlg = new FrmEditMonth(Font, m_tLanguage, m_tOptions, m_tConsumption, true);

            tDlg.InitNewMonth();

            if (tDlg.ShowDialog() == DialogResult.OK)
            {
                int iYear;
                int iMonth;

                LisMain.Items.Clear();

                iYear = tDlg.GetYear();
                iMonth = tDlg.GetMonth();

                // The sign of the dialog's month picks the PopulateNew overload. A positive month
                // is used directly; zero or below takes the overload driven by
                // m_bUseLastDayOfMonth.
                if (iMonth > 0)
                {
                    //use first day of month
                    m_tConsumption.PopulateNew(iYear, iMonth);
                }
                else
                {
                    //use last day of month
                    m_tConsumption.PopulateNew(iYear, m_tOptions.m_bUseLastDayOfMonth);
                }

                // With an empty name, PerformUpdateTitles shows the unnamed text and
                // BackupConsumptionFile returns false until the file is saved.
                m_sFileName = ""; //no file yet

                StoreHeaderColumns(ref tDlg);

                BuildTableStruct(true, true);

                //select first row
                if (LisMain.Items.Count > 0)
                {
                    LisMain.Items[0].Selected = true;
                    LisMain.Select();
                    m_iSelectedItem = 0;
                }

                //update info fields
                PerformUpdateTitles();
                UpdateInfo();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the model loads the file. If the model cannot load it, an error box
        /// names the file, m_sFileName is cleared and the method returns false.
        /// </summary>
        public bool LoadConsumptionFile(String sFileName)
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, false);
            bool bSuccess = false;

            if (m_tConsumption.LoadConsumptionFile(sFileName))
            {
                if (m_tOptions.m_bStoreSettingsPerFile)
                {
                    // When settings are stored per file, the display options embedded in the file
                    // overwrite those in m_tOptions. This happens before the table is built, so
                    // hidden columns and separators already follow the file.
                    LoadDisplaySettingsFromString(m_tConsumption.GetSettings());
                }

                // The modified flag is cleared only after the rebuild, so anything the load or
                // rebuild set is not counted as an unsaved change.
                BuildTableStruct(true, true);

                //unmark modified now
                m_tConsumption.UnsetModified();

                m_sFileName = sFileName;

                //select first row
                if (LisMain.Items.Count > 0)
                {
                    LisMain.Items[0].Selected = true;
                }
                //focus it too
                LisMain.Select();
                // The remembered row is set to 0 even for an empty list. UpdateInfo's range check
                // then makes it return without touching the labels.
                m_iSelectedItem = 0;

                //update info fields
                PerformUpdateTitles();
                UpdateInfo();

                bSuccess = true;
            }
            else
            {
                tMessageBox.DoMessageBox(m_sMFailedToOpen + " " + sFileName, FrmMessageBox.MessageBoxType.MBT_ERROR);

                m_sFileName = "";
            }

            return bSuccess;
        }

        /// <summary>
        /// The lowercased extension picks the format. ".csv" and ".sql" export through the model
        /// and leave m_sFileName and the modified flag as they were. Any other extension, including
        /// none, does a native save; only that path adopts the name, clears the modified flag and
        /// renews the title. Every failure shows one error box, and the method returns true on
        /// success.
        /// </summary>
        public bool SaveConsumptionFile(String sFileName)
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, false);
            String sExt;
            bool bFailed = false;

            /* choose type of data to save to */
            sExt = Path.GetExtension(sFileName);
            // Lowercasing lets a name such as "DATA.CSV" match ".csv". Path.GetExtension returns
            // an empty string when there is no extension, which leads to the native save.
            sExt = sExt.ToLower();
            if (sExt == ".csv")
            {
                if (!m_tConsumption.ExportConsumptionFileCSV(sFileName,
                    m_tOptions.m_sCSVSeparator, m_tOptions.m_sDecimalSeparator, m_tOptions.m_sDateFormat,
                    this.m_sMColDate, this.m_sMColDay, this.m_sMColComment,
                    m_tOptions.m_bHideInactiveColumns, m_tOptions.m_iExportType, m_tOptions.m_iDisplayDigits))
                {
                    bFailed = true;
                }
            }
            else if (sExt == ".sql")
            {
                if (!m_tConsumption.ExportConsumptionFileSQL(sFileName,
                    m_tOptions.m_sTableName, m_tOptions.m_sDateColumn, m_tOptions.m_sDecimalSeparator,
                    m_tOptions.m_sDateFormat, m_tOptions.m_bHideInactiveColumns, m_tOptions.m_iDisplayDigits))
                {
                    bFailed = true;
                }
            }
            else
            {
                // The display options are written into the model before saving, so they travel
                // inside the native file and LoadConsumptionFile can restore them.
                if (m_tOptions.m_bStoreSettingsPerFile)
                {
                    m_tConsumption.SetSettings(SaveDisplaySettingsToString());
                }

                if (m_tConsumption.SaveConsumptionFile(sFileName))
                {
                    m_sFileName = sFileName;
                    m_tConsumption.UnsetModified();
                    PerformUpdateTitles();
                }
                else
                {
                    bFailed = true;
                }
            }

            if (bFailed)
            {
                /* show error message */
                tMessageBox.DoMessageBox(m_sMFailedToSave + " " + sFileName, FrmMessageBox.MessageBoxType.MBT_ERROR);
            }

            return !bFailed;
        }

        /// <summary>
        /// Copies the current file next to itself under a name with a timestamp inserted. The copy
        /// is the directory, then the base name, then the time formatted with
        /// CONSCALC_DATETIME_BACKUP, then the original extension. It returns false when there is no
        /// file name, when the file is absent, or when any step throws.
        /// </summary>
        public bool BackupConsumptionFile()
        {
            if (m_sFileName == "")
            {
                return false;
            }
            if (!File.Exists(m_sFileName))
            {
                return false;
            }

            try
            {
                String sBackup;
                String sBaseName;
                String sPath;
                String sExt;
                DateTime tNow;

                tNow = DateTime.Now;

                sBaseName = Path.GetFileNameWithoutExtension(m_sFileName);
                sPath = Path.GetDirectoryName(m_sFileName);
                // The directory gets a trailing separator so the plain string joins below form a
                // path inside it.
                sPath = m_tOptions.AddPathSeparator(sPath);
                sExt = Path.GetExtension(m_sFileName);
                sBackup = sPath + sBaseName + tNow.ToString(ClassOptions.CONSCALC_DATETIME_BACKUP) + sExt;
                // Overwrite is allowed, so a second backup with the same timestamp replaces the
                // first one instead of failing.
                File.Copy(m_sFileName, sBackup, true);
            }
            catch(System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Dispatches an action to its helper. Helpers that report success pass their bool back to
        /// the caller; every other action, including values with no case, returns true.
        /// </summary>
        public bool PerformAction(ActionType tActionType)
        {
            switch (tActionType)
            {
                case ActionType.EditMonth:
                    return PerformEditMonth();
                case ActionType.EditDay:
                    return PerformEditDay();
                case ActionType.DeleteDay:
                    return PerformDeleteDay();
                case ActionType.SelectAll:
                    foreach (ListViewItem tItem in LisMain.Items)
                    {
                        tItem.Selected = true;
                    }
                    break;
                case ActionType.InvertSelection:
                    foreach (ListViewItem tItem in LisMain.Items)
                    {
                        tItem.Selected = !tItem.Selected;
                    }
                    break;
                case ActionType.Cut:
                    return PerformCut(false);
                case ActionType.Copy:
                    return PerformCut(true);
                case ActionType.Paste:
                    return PerformPaste();
                case ActionType.Undo:
                    PerformUndo();
                    break;
                case ActionType.Print:
                    PerformPrint();
                    break;
                case ActionType.Properties:
                    PerformProperties();
                    break;
                case ActionType.SaveChanges:
                    return PerformSaveChanges();
                case ActionType.Statistics:
                    PerformStatistics();
                    break;
                case ActionType.Refresh:
                    PerformRefresh();
                    break;
                case ActionType.ResizeListView:
                    ResizeTableStruct();
                    break;
                case ActionType.UpdateTitles:
                    PerformUpdateTitles();
                    break;
                case ActionType.UpdateSettings:
                    PerformUpdateSettings();
                    break;
                case ActionType.SetLanguage:
                    SetLanguage();
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Opens the month dialog on the current title, year, month and column settings. On OK it
        /// stores them and refreshes only the column headers and widths; the rows are not rebuilt
        /// because day values do not change here.
        /// </summary>
        private bool PerformEditMonth()
        {
            FrmEditMonth tDlg = new FrmEditMonth(Font, m_tLanguage, m_tOptions, m_tConsumption, false);

            ReadHeaderColumns(ref tDlg);

            // The dialog's controls are filled by ReadHeaderColumns first, and then the dialog is
            // put into existing-month mode with the model's current year, month and title.
            tDlg.InitExistingMonth(
                m_tConsumption.GetCurrentYear(), m_tConsumption.GetCurrentMonth(),
                m_tConsumption.GetTitle());

            if (tDlg.ShowDialog() == DialogResult.OK)
            {
                StoreHeaderColumns(ref tDlg);
                BuildHeaderColumns();
                ResizeTableStruct();

                /* restore selection */
                if (m_iSelectedItem < LisMain.Items.Count)
                {
                    LisMain.Items[m_iSelectedItem].Selected = true;
                    LisMain.Select();
                    UpdateInfo();
                }

                PerformUpdateTitles();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false when nothing is selected or the dialog is cancelled. On OK the values
        /// entered for the first selected row are written to every selected row.
        /// </summary>
        private bool PerformEditDay()
        {
            FrmEditDay tDlg = new FrmEditDay(Font, m_tLanguage, m_tOptions, m_tConsumption);

            if (LisMain.SelectedItems.Count > 0)
            {
                // The dialog is filled from the first selected row, and its date label lists up to
                // three selected dates.
                ReadDayValues(tDlg);

                if (tDlg.ShowDialog() == DialogResult.OK)
                {
                    int[] iArrIdx;

                    /* setup undo-buffer */
                    m_tConsumption.ClearUndoBuffer();
                    // The undo buffer must capture the selected rows before StoreDayValues
                    // overwrites them. Reversing the two steps would make undo restore the new
                    // values.
                    iArrIdx = new int[LisMain.SelectedItems.Count];
                    for (int iIdx = 0; iIdx < LisMain.SelectedItems.Count; ++iIdx)
                    {
                        iArrIdx[iIdx] = LisMain.SelectedItems[iIdx].Index;
                    }
                    m_tConsumption.FillUndoBuffer(iArrIdx);
                    
                    StoreDayValues(tDlg);
                    // The list keeps the same rows, so only the cell texts are refreshed; headers
                    // and widths stay as they are.
                    BuildTableStruct(false, false);

                    /* restore selection */
                    if (m_iSelectedItem < LisMain.Items.Count)
                    {
                        LisMain.Items[m_iSelectedItem].Selected = true;
                        LisMain.Select();
                        UpdateInfo();
                        PerformUpdateTitles();
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deleting a day clears its data cells and comment but keeps the row, so the row count and
        /// dates stay the same. Each selected row is confirmed in turn unless Yes-to-all was chosen
        /// earlier. The method returns false when nothing is selected or the user cancels.
        /// </summary>
        private bool PerformDeleteDay()
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, false);
            FrmMessageBox.MessageBoxResult eMBR;
            String sText;
            int[] iArrIdx;
            bool bDeleteAll = false;

            if (LisMain.SelectedItems.Count > 0)
            {
                iArrIdx = new int[LisMain.SelectedItems.Count];
                for (int iIdx = 0; iIdx < LisMain.SelectedItems.Count; ++iIdx)
                {
                    iArrIdx[iIdx] = LisMain.SelectedItems[iIdx].Index;
                }

                /* setup undo-buffer */
                m_tConsumption.ClearUndoBuffer();
                // The undo buffer covers every selected row before any prompt is shown, so rows
                // cleared before a Cancel can still be restored.
                m_tConsumption.FillUndoBuffer(iArrIdx);

                /* delete items */
                for (int iIdx = 0; iIdx < LisMain.SelectedItems.Count; ++iIdx)
                {
                    if (!bDeleteAll)
                    {
                        sText = m_sMSureDeleteDay + " " + LisMain.SelectedItems[iIdx].Text;
                        eMBR = tMessageBox.DoMessageBox(sText,
                            FrmMessageBox.MessageBoxType.MBT_CONFIRMATION,
                            FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL);
                        // Example with three selected rows: No on the first skips it, and
                        // Yes-to-all on the second clears the second and the third without further
                        // prompts. Cancel returns false at once; rows already cleared stay cleared
                        // in the model.
                        if (eMBR == FrmMessageBox.MessageBoxResult.MBR_CANCEL)
                        {
                            return false;
                        }
                        if (eMBR == FrmMessageBox.MessageBoxResult.MBR_NO)
                        {
                            //skip
                            continue;
                        }
                        if (eMBR == FrmMessageBox.MessageBoxResult.MBR_YESTOALL)
                        {
                            bDeleteAll = true;
                        }
                    }

                    /* perform delete */
                    for (int iIdxData = 0; iIdxData < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdxData)
                    {
                        m_tConsumption.SetData(
                            iIdxData, LisMain.SelectedItems[iIdx].Index,
                            "");
                    }
                    m_tConsumption.SetComment(LisMain.SelectedItems[iIdx].Index, "");
                }
                BuildTableStruct(false, false);
                UpdateInfo();
                PerformUpdateTitles();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies the selected rows to the clipboard as text; with bCopy false it also clears their
        /// data cells and comments, like a delete without prompts. It returns false when nothing is
        /// selected.
        /// </summary>
        private bool PerformCut(Boolean bCopy)
        {
            System.Text.StringBuilder sBuffer = new System.Text.StringBuilder("");
            string sText;
            bool bCut = true;

            if (LisMain.SelectedItems == null || LisMain.SelectedItems.Count == 0)
            {
                return false;
            }

            // A plain copy leaves the data alone, so it keeps the undo buffer from the previous
            // action.
            if (bCopy)
            {
                bCut = false;
            }
            else
            {
                int[] iArrIdx;
                iArrIdx = new int[LisMain.SelectedItems.Count];
                for (int iIdx = 0; iIdx < LisMain.SelectedItems.Count; ++iIdx)
                {
                    iArrIdx[iIdx] = LisMain.SelectedItems[iIdx].Index;
                }

                /* setup undo-buffer */
                m_tConsumption.ClearUndoBuffer();
                m_tConsumption.FillUndoBuffer(iArrIdx);
            }

            for (int iIdx = 0; iIdx < LisMain.SelectedItems.Count; ++iIdx)
            {
                // Each row's text is taken before that row is cleared, so the clipboard receives
                // the old values.
                sText = m_tConsumption.ToClipboardText(LisMain.SelectedItems[iIdx].Index);
                sBuffer.Append(sText);
                // Rows are joined by CONSCALC_LINEFEED with none after the last. Two selected rows
                // give the first row's text, the separator, then the second row's text.
                if (iIdx < LisMain.SelectedItems.Count - 1)
                {
                    sBuffer.Append(ClassOptions.CONSCALC_LINEFEED);
                }

                if (bCut)
                {
                    //delete item
                    for (int iIdxC = 0; iIdxC < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdxC)
                    {
                        m_tConsumption.SetData(
                            iIdxC, LisMain.SelectedItems[iIdx].Index,
                            "");
                    }
                    m_tConsumption.SetComment(LisMain.SelectedItems[iIdx].Index, "");
                }
            }

            Clipboard.SetText(sBuffer.ToString());

            if (bCut)
            {
                BuildTableStruct(false, false);
                UpdateInfo();
                PerformUpdateTitles();
            }

            return true;
        }

        /// <summary>
        /// Writes clipboard lines onto the selected rows in order. When the lines run out, the last
        /// line is used again for the remaining rows. The method returns true only when at least
        /// one row accepted a line, and only then is the list rebuilt.
        /// </summary>
        private bool PerformPaste()
        {
            String[] sArr;
            string sText;
            int[] iArrIdx;
            int iPos = 0;
            bool bModified = false;

            sText = Clipboard.GetText();
            // Clipboard.GetText returns an empty string when the clipboard holds no text, so the
            // method stops here before the undo buffer is touched.
            if (sText == null || sText == "")
            {
                return false;
            }

            if (LisMain.SelectedItems == null)
            {
                return false;
            }

            iArrIdx = new int[LisMain.SelectedItems.Count];
            for (int iIdx = 0; iIdx < LisMain.SelectedItems.Count; ++iIdx)
            {
                iArrIdx[iIdx] = LisMain.SelectedItems[iIdx].Index;
            }

            /* setup undo-buffer */
            m_tConsumption.ClearUndoBuffer();
            // With no rows selected the undo buffer is still cleared and filled with an empty set.
            // The loop below then does nothing and the method returns false.
            m_tConsumption.FillUndoBuffer(iArrIdx);

            // The text is split only on the first character of CONSCALC_LINEFEED.
            sArr = sText.Split(ClassOptions.CONSCALC_LINEFEED[0]);
            for (int iIdx = 0; iIdx < LisMain.SelectedItems.Count; ++iIdx)
            {
                if (m_tConsumption.FromClipboardText(LisMain.SelectedItems[iIdx].Index, sArr[iPos]))
                {
                    if (iPos + 1 < sArr.Length)
                    {
                        ++iPos;
                    }
                    bModified = true;
                }
            }

            if (bModified)
            {
                BuildTableStruct(false, false);
                UpdateInfo();
                PerformUpdateTitles();
            }

            return bModified;
        }

        /// <summary>
        /// After a successful undo the buffer is cleared, so a second undo in a row finds nothing
        /// to restore and leaves the list unchanged.
        /// </summary>
        private void PerformUndo()
        {
            if (m_tConsumption.DoUndo())
            {
                m_tConsumption.ClearUndoBuffer();
                BuildTableStruct(false, false);
                UpdateInfo();
            }
        }

        private void PerformPrint()
        {
            ClassTable tTable = new ClassTable(m_tOptions.m_sCharset);

            // The print table is copied from the list view, so it holds the formatted cell texts
            // and the column visibility shown on screen.
            TableStructToTable(ref tTable);

            FrmPrintPreview tDlg = new FrmPrintPreview(Font,
                m_tLanguage, m_tConsumption, m_tOptions, tTable);

            tDlg.ShowDialog();
        }

        private void PerformProperties()
        {
            FrmProperties tDlg = new FrmProperties(Font, m_tLanguage, m_tOptions, m_sFileName, m_tConsumption);

            tDlg.ShowDialog();
        }

        /// <summary>
        /// Returns true when nothing is modified or the user answers Yes or No. It returns false on
        /// Cancel, so the caller can stop whatever needed the save.
        /// </summary>
        private bool PerformSaveChanges()
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, false);
            FrmMessageBox.MessageBoxResult eMBR;
            String sText;
            String sCaption;

            if (!m_tConsumption.IsModified())
            {
                return true;
            }

            sText = m_sMSaveChanges;
            sCaption = ClassOptions.CONSCALC_TITLE + " - " + m_sTitle;
            eMBR = tMessageBox.DoMessageBox(sText, sCaption,
                FrmMessageBox.MessageBoxType.MBT_INFORMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL);
            if (eMBR == FrmMessageBox.MessageBoxResult.MBR_CANCEL)
            {
                return false;
            }

            if (eMBR == FrmMessageBox.MessageBoxResult.MBR_YES)
            {
                // Yes saves through the parent's save handler with null sender and arguments; No
                // returns true without saving.
                m_tFormParent.MenSave_Click(null, null);
            }

            return true;
        }

        private void PerformStatistics()
        {
            FrmStatistics tDlg = new FrmStatistics(Font, m_tLanguage, m_tOptions, m_tConsumption, m_sFileName);

            tDlg.ShowDialog();

            // After the dialog closes, its position and maximized state are stored in
            // m_tStatisticsPos in the options.
            m_tOptions.m_tStatisticsPos.GetFromForm(tDlg, tDlg.m_bWasMaximized);
        }

        private void PerformRefresh()
        {
            m_tConsumption.Refresh();

            //refetch all values
            BuildTableStruct(true, true);

            UpdateInfo();

            PerformUpdateTitles();
        }

        /// <summary>
        /// The caption is the file name without its directory when that file exists on disk.
        /// Otherwise it is the localized unnamed text; a null or deleted file name also gives the
        /// unnamed text. m_sTitle keeps the caption without the "*" for use in save prompts, and
        /// the tab page, when one is set, mirrors the full caption. Example: a modified file at
        /// dir/gas.dat gives the caption "gas.dat*" and m_sTitle "gas.dat".
        /// </summary>
        private void PerformUpdateTitles()
        {
            if (m_sFileName != "" && File.Exists(m_sFileName))
            {
                this.Text = Path.GetFileName(m_sFileName);
                m_sTitle = this.Text;
                if (m_tConsumption.IsModified())
                {
                    this.Text = this.Text + "*";
                }
                if (m_tTabPage != null)
                {
                    m_tTabPage.Text = this.Text;
                }
            }
            else
            {
                this.Text = this.m_sMUnnamed;
                m_sTitle = this.Text;
                if (m_tConsumption.IsModified())
                {
                    this.Text = this.Text + "*";
                }
                if (m_tTabPage != null)
                {
                    m_tTabPage.Text = this.Text;
                }
            }
        }

        /// <summary>
        /// Pushes the charset and CSV separator from the options into the model. It then copies the
        /// current colours into the window's own colour set and applies them. The header panel is
        /// excluded from that set, so it gets the "Header" and "HeaderFont" custom colours here.
        /// </summary>
        private void PerformUpdateSettings()
        {
            m_tConsumption.SetCharset(m_tOptions.m_sCharset);
            m_tConsumption.SetCSVSeparator(m_tOptions.m_sCSVSeparator);
            
            m_tOptions.m_tFormColors.CopyColorsTo(ref m_tFormColors);
            m_tFormColors.AssignColorsToForm(this);

            PnlTop.BackColor = m_tFormColors.GetCustomColor("Header");
            PnlTop.ForeColor = m_tFormColors.GetCustomColor("HeaderFont");
        }

        /// <summary>
        /// Works on the remembered row, not on the live selection. It returns false and leaves
        /// every label unchanged when that index is -1 or past the end of the list.
        /// </summary>
        private bool UpdateInfo()
        {
            int iRow;
            string sInfo;
            string sDate;
            string sDay;
            string sData;
            bool bFirstEntry = true;

            if (m_iSelectedItem < 0 || m_iSelectedItem >= LisMain.Items.Count)
            {
                return false;
            }

            iRow = m_iSelectedItem;

            sDate = m_tConsumption.GetDate(iRow);
            sDay = m_tConsumption.GetDay(iRow);
            // The date label reads: date, the day name in brackets, then the entry count of each
            // shown column joined by "|" and followed by "/" and the row count. Example: two shown
            // columns with 3 and 5 entries in a 30-row month give "date [day] [3|5/30]".
            sInfo = sDate + " [" + sDay + "] [";

            for (int iIdx = 0; iIdx < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdx)
            {
                // Inactive columns count here unless they are hidden by the options, matching the
                // columns the list view shows.
                if (m_tConsumption.IsColumnActive(iIdx) || !m_tOptions.m_bHideInactiveColumns)
                {
                    if (bFirstEntry)
                    {
                        bFirstEntry = false;
                    }
                    else
                    {
                        sInfo += "|";
                    }

                    sData = m_tConsumption.CalcNumberOfEntries(iIdx).ToString();
                    sInfo += sData;
                }
            }
            sInfo += "/" + m_tConsumption.GetRowCount().ToString() + "]";
            LblDate.Text = sInfo;

            UpdateDayValues(iRow);
            UpdateAverageValues(iRow);
            UpdateSumValues(iRow);

            return true;
        }

        /// <summary>
        /// Mode 0 hides the label. Mode 1 shows each shown column's value on this row, and any
        /// other mode shows GetDataValueDifference instead. Values are joined by " | ", and an
        /// optional total follows after " = ".
        /// </summary>
        private void UpdateDayValues(int iRow)
        {
            string sInfo;
            string sData;
            bool bFirstEntry = true;

            if (m_tOptions.m_iDayValueState == 0) //Hide
            {
                LblDay.Visible = false;
                return;
            }

            sInfo = "";
            for (int iIdx = 0; iIdx < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdx)
            {
                if (m_tConsumption.IsColumnActive(iIdx) || !m_tOptions.m_bHideInactiveColumns)
                {
                    if (bFirstEntry)
                    {
                        bFirstEntry = false;
                    }
                    else
                    {
                        sInfo += " | ";
                    }

                    if (m_tOptions.m_iDayValueState == 1)
                    {
                        sData = m_tConsumption.GetDataValue(iIdx, iRow);
                    }
                    else
                    {
                        sData = m_tConsumption.GetDataValueDifference(iIdx, iRow);
                    }
                    sData = ExternalToCustomSeparator(sData);
                    sData = m_tConsumption.ReplaceToCustomDecimalSeparator(
                        sData, m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);
                    sInfo += sData;
                }
            }

            if (m_tOptions.m_bDayValuesTotal)
            {
                // The total follows the same mode: CalcSumOfDayAll for mode 1, otherwise
                // CalcSumOfDayProgAll, converted to the display separator.
                if (m_tOptions.m_iDayValueState == 1)
                {
                    sData = (m_tConsumption.CalcSumOfDayAll(iRow)).ToString();
                }
                else
                {
                    sData = (m_tConsumption.CalcSumOfDayProgAll(iRow)).ToString();
                }
                sData = ExternalToCustomSeparator(sData);
                sInfo += " = " + sData;
            }

            sInfo = m_sMDayValues + ": " + sInfo;
            LblDay.Text = sInfo;
            if (!LblDay.Visible)
            {
                LblDay.Visible = true;
            }
        }

        /// <summary>
        /// Mode 0 hides the label. Mode 1 averages with CalcAverageOfEntries and any other mode
        /// with CalcAverageOfEntriesProg. The empty-lines option is passed to both, and results are
        /// joined by " | ".
        /// </summary>
        private void UpdateAverageValues(int iRow)
        {
            string sInfo;
            string sData;
            bool bFirstEntry = true;

            if (m_tOptions.m_iAverageValueState == 0) //Hide
            {
                LblAverage.Visible = false;
                return;
            }

            sInfo = "";
            for (int iIdx = 0; iIdx < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdx)
            {
                if (m_tConsumption.IsColumnActive(iIdx) || !m_tOptions.m_bHideInactiveColumns)
                {
                    if (bFirstEntry)
                    {
                        bFirstEntry = false;
                    }
                    else
                    {
                        sInfo += " | ";
                    }

                    if (m_tOptions.m_iAverageValueState == 1)
                    {
                        sData = m_tConsumption
                            .GetStringValue(
                            m_tConsumption.CalcAverageOfEntries(iIdx, m_tOptions.m_bAverageValuesEmptyLines),
                            ClassConsumption.CCON_DEFAULT_ZERO);
                    }
                    else
                    {
                        sData = m_tConsumption
                            .GetStringValue(
                            m_tConsumption.CalcAverageOfEntriesProg(iIdx, m_tOptions.m_bAverageValuesEmptyLines),
                            ClassConsumption.CCON_DEFAULT_ZERO);
                    }
                    sData = ExternalToCustomSeparator(sData);
                    sInfo += sData;
                }
            }
            sInfo = m_sMAverageValues + ": " + sInfo;
            LblAverage.Text = sInfo;

            if (!LblAverage.Visible)
            {
                LblAverage.Visible = true;
            }
        }

        /// <summary>
        /// Unlike the day and average labels, only active columns are listed here, whatever the
        /// hide option says. Mode 0 hides the label. Mode 1 uses CalcSumOfEntries(true), mode 3
        /// CalcSumOfEntriesNoFactors, mode 4 the first with the second in parentheses, and mode 5
        /// CalcSumOfEntries(true) with CalcSumOfEntries(false) in parentheses. Mode 2 and every
        /// other value use CalcSumOfEntriesProg.
        /// </summary>
        private void UpdateSumValues(int iRow)
        {
            string sInfo;
            string sData;
            bool bFirstEntry = true;

            if (m_tOptions.m_iSumValueState == 0) //Hide
            {
                LblSum.Visible = false;
                return;
            }

            sInfo = "";
            for (int iIdx = 0; iIdx < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdx)
            {
                if (m_tConsumption.IsColumnActive(iIdx))
                {
                    if (bFirstEntry)
                    {
                        bFirstEntry = false;
                    }
                    else
                    {
                        sInfo += " | ";
                    }

                    if (m_tOptions.m_iSumValueState == 1)
                    {
                        sData = m_tConsumption
                            .GetStringValue(m_tConsumption.CalcSumOfEntries(iIdx, true), ClassConsumption.CCON_DEFAULT_ZERO);
                    }
                    else if (m_tOptions.m_iSumValueState == 3)
                    {
                        sData = m_tConsumption
                            .GetStringValue(m_tConsumption.CalcSumOfEntriesNoFactors(iIdx), ClassConsumption.CCON_DEFAULT_ZERO);
                    }
                    else if (m_tOptions.m_iSumValueState == 4)
                    {
                        sData = m_tConsumption
                            .GetStringValue(m_tConsumption.CalcSumOfEntries(iIdx, true), ClassConsumption.CCON_DEFAULT_ZERO);
                        sData = ExternalToCustomSeparator(sData);

                        sData += " (" + ExternalToCustomSeparator(m_tConsumption
                            .GetStringValue(m_tConsumption.CalcSumOfEntriesNoFactors(iIdx), ClassConsumption.CCON_DEFAULT_ZERO)) + ")";
                    }
                    else if (m_tOptions.m_iSumValueState == 5)
                    {
                        sData = m_tConsumption
                            .GetStringValue(m_tConsumption.CalcSumOfEntries(iIdx, true), ClassConsumption.CCON_DEFAULT_ZERO);
                        sData = ExternalToCustomSeparator(sData);

                        sData += " (" + ExternalToCustomSeparator(m_tConsumption
                            .GetStringValue(m_tConsumption.CalcSumOfEntries(iIdx, false), ClassConsumption.CCON_DEFAULT_ZERO)) + ")";
                    }
                    else
                    {
                        sData = m_tConsumption
                            .GetStringValue(m_tConsumption.CalcSumOfEntriesProg(iIdx), ClassConsumption.CCON_DEFAULT_ZERO);
                    }
                    // Modes 4 and 5 convert each part before joining, so the shared conversion is
                    // skipped for them. That keeps the combined text with its parentheses from
                    // passing through the converter a second time.
                    if (m_tOptions.m_iSumValueState != 4 && m_tOptions.m_iSumValueState != 5)
                    {
                        sData = ExternalToCustomSeparator(sData);
                    }
                    sInfo += sData;
                }
            }
            sInfo = m_sMSumValues + ": " + sInfo;
            // The optional total follows the same mode mapping, using the All variants of the sum
            // methods, and is appended after " = ".
            if (m_tOptions.m_bSumsTotal)
            {
                if (m_tOptions.m_iSumValueState == 1)
                {
                    sData = m_tConsumption
                        .GetStringValue(m_tConsumption.CalcSumOfEntriesAll(true), ClassConsumption.CCON_DEFAULT_ZERO);
                }
                else if (m_tOptions.m_iSumValueState == 3)
                {
                    sData = m_tConsumption
                        .GetStringValue(m_tConsumption.CalcSumOfEntriesAllNoFactors(), ClassConsumption.CCON_DEFAULT_ZERO);
                }
                else if (m_tOptions.m_iSumValueState == 4)
                {
                    sData = m_tConsumption
                        .GetStringValue(m_tConsumption.CalcSumOfEntriesAll(true), ClassConsumption.CCON_DEFAULT_ZERO);
                    sData = ExternalToCustomSeparator(sData);

                    sData += " (" + ExternalToCustomSeparator(m_tConsumption
                        .GetStringValue(m_tConsumption.CalcSumOfEntriesAllNoFactors(), ClassConsumption.CCON_DEFAULT_ZERO)) + ")";
                }
                else if (m_tOptions.m_iSumValueState == 5)
                {
                    sData = m_tConsumption
                        .GetStringValue(m_tConsumption.CalcSumOfEntriesAll(true), ClassConsumption.CCON_DEFAULT_ZERO);
                    sData = ExternalToCustomSeparator(sData);

                    sData += " (" + ExternalToCustomSeparator(m_tConsumption
                        .GetStringValue(m_tConsumption.CalcSumOfEntriesAll(false), ClassConsumption.CCON_DEFAULT_ZERO)) + ")";
                }
                else
                {
                    sData = m_tConsumption
                        .GetStringValue(m_tConsumption.CalcSumOfEntriesProgAll(),
                            ClassConsumption.CCON_DEFAULT_ZERO);
                }

                if (m_tOptions.m_iSumValueState != 4 && m_tOptions.m_iSumValueState != 5)
                {
                    sData = ExternalToCustomSeparator(sData);
                }

                sInfo += " = " + sData;
            }

            LblSum.Text = sInfo;
            if (!LblSum.Visible)
            {
                LblSum.Visible = true;
            }
        }


        /// <summary>
        /// Copies the dialog's title and each column's name, active flag, start value and factor
        /// into the model. Numbers are turned back from the display separator first. The method
        /// returns false if anything throws; columns already stored by then stay stored.
        /// </summary>
        private bool StoreHeaderColumns(ref FrmEditMonth tDlg)
        {
            try
            {
                m_tConsumption.SetTitle(tDlg.GetTitle());

                for (int iIdx = 0; iIdx < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdx)
                {
                    String sVal;

                    m_tConsumption.SetColumnName(iIdx, tDlg.m_taEdtData[iIdx].Text);
                    m_tConsumption.SetColumnActive(iIdx, tDlg.m_taChkData[iIdx].Checked);

                    sVal = tDlg.m_taEdtStartValue[iIdx].Text;
                    sVal = CustomToExternalSeparator(sVal);
                    m_tConsumption.SetColumnStartValue(iIdx, sVal);
                    sVal = tDlg.m_taEdtFactor[iIdx].Text;
                    sVal = CustomToExternalSeparator(sVal);
                    m_tConsumption.SetColumnFactor(iIdx, sVal);
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The reverse of StoreHeaderColumns: it fills the dialog's column controls from the model,
        /// with numbers converted to the display separator. It returns false if anything throws.
        /// </summary>
        private bool ReadHeaderColumns(ref FrmEditMonth tDlg)
        {
            try
            {
                for (int iIdx = 0; iIdx < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdx)
                {
                    String sVal;
                    tDlg.m_taEdtData[iIdx].Text = m_tConsumption.GetColumnName(iIdx);
                    tDlg.m_taChkData[iIdx].Checked = m_tConsumption.IsColumnActive(iIdx);

                    sVal = m_tConsumption.GetColumnStartValue(iIdx);
                    sVal = ExternalToCustomSeparator(sVal);
                    tDlg.m_taEdtStartValue[iIdx].Text = sVal;

                    sVal = m_tConsumption.GetColumnFactor(iIdx);
                    sVal = ExternalToCustomSeparator(sVal);

                    tDlg.m_taEdtFactor[iIdx].Text = sVal;
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every selected row receives the same dialog values, so editing several rows at once
        /// makes their data and comments identical. Each data value is converted from the display
        /// separator before it is stored.
        /// </summary>
        private void StoreDayValues(FrmEditDay tDlg)
        {
            for (int iIdx = 0; iIdx < LisMain.SelectedItems.Count; ++iIdx)
            {
                int iItemOfInterestC;
                String sVal;

                iItemOfInterestC = LisMain.SelectedItems[iIdx].Index;

                for (int iIdxD = 0; iIdxD < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdxD)
                {
                    sVal = tDlg.m_tlEdtData[iIdxD].Text;
                    sVal = CustomToExternalSeparator(sVal);
                    m_tConsumption.SetData(iIdxD, iItemOfInterestC, sVal);
                }
                m_tConsumption.SetComment(iItemOfInterestC, tDlg.EdtComment.Text);
            }
        }

        /// <summary>
        /// Only the first selected row fills the dialog. Its "last" label shows the previous row's
        /// value, or the column start value when the row is the first of the month.
        /// </summary>
        private void ReadDayValues(FrmEditDay tDlg)
        {
            string sDates;
            String sVal;
            int iItemOfInterest;

            if (LisMain.SelectedItems.Count > 0)
            {
                iItemOfInterest = LisMain.SelectedItems[0].Index;

                sDates = GetSelectedDates();
                tDlg.LblDate.Text = sDates;

                for (int iIdx = 0; iIdx < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdx)
                {
                    if (iItemOfInterest > 0)
                    {
                        sVal = m_tConsumption.GetData(iIdx, iItemOfInterest - 1);
                    }
                    else
                    {
                        sVal = m_tConsumption.GetColumnStartValue(iIdx);
                    }

                    sVal = ExternalToCustomSeparator(sVal);

                    // A non-empty last value is also kept in m_slLastValues and shown in brackets,
                    // e.g. "[120,5]". An empty one leaves an empty label and does not overwrite
                    // m_slLastValues.
                    if (sVal != null && sVal.Length > 0)
                    {
                        tDlg.m_slLastValues[iIdx] = sVal;
                        sVal = "[" + sVal + "]";
                    }
                    tDlg.m_tlLblLast[iIdx].Text = sVal;

                    sVal = m_tConsumption.GetData(iIdx, iItemOfInterest);
                    sVal = ExternalToCustomSeparator(sVal);
                    tDlg.m_tlEdtData[iIdx].Text = sVal;

                    tDlg.m_tlLblData[iIdx].Text = m_tConsumption.GetColumnName(iIdx);
                }

                String sComment = m_tConsumption.GetComment(iItemOfInterest);
                tDlg.EdtComment.Text = sComment;
            }
        }

        /// <summary>
        /// With bDoRebuild the headers and every item are recreated. Without it the existing items
        /// are only updated in place, which needs the list to hold one item per model row already,
        /// as left by an earlier rebuild.
        /// </summary>
        private void BuildTableStruct(bool bDoRebuild, bool bDoResize)
        {
            if (bDoRebuild)
            {
                BuildHeaderColumns();
                LisMain.Items.Clear();
            }

            for (int iIdxRow = 0; iIdxRow < m_tConsumption.GetRowCount(); ++iIdxRow)
            {
                int iData = 0;
                String sVal;
                for (int iIdxCol = 0; iIdxCol < ClassConsumption.CCON_COLCOUNT; ++iIdxCol)
                {
                    /* Date */
                    if (iIdxCol == ClassConsumption.CCON_COLUMN_DATE)
                    {
                        sVal = m_tConsumption.GetDate(iIdxRow);
                        sVal = m_tConsumption.FormatDate(sVal, this.m_tOptions.m_sDateFormat);
                        if (bDoRebuild)
                        {
                            // Adding an item by its text makes that text SubItems[0], so the date
                            // becomes the first cell.
                            LisMain.Items.Add(sVal);

                            /* fill up slots with store override in other branch */
                            for (int iIdxFil = 0; iIdxFil < 11; ++iIdxFil)
                            {
                                // Eleven empty cells are appended, so the Day, data and Comment
                                // cells at indices 1 through 10 exist before the branches below
                                // assign them by index.
                                LisMain.Items[iIdxRow].SubItems.Add("");
                            }
                        }
                    }
                    /* DayName */
                    else if (iIdxCol == ClassConsumption.CCON_COLUMN_DAY)
                    {
                        LisMain.Items[iIdxRow].SubItems[1].Text = m_tConsumption.GetDay(iIdxRow);
                    }
                    /* Comment */
                    else if (iIdxCol == ClassConsumption.CCON_COLUMN_COMMENT)
                    {
                        LisMain.Items[iIdxRow].SubItems[10].Text = m_tConsumption.GetComment(iIdxRow);
                    }
                    /* Data */
                    else
                    {
                        // iData counts only data columns and indexes the model's data. The list
                        // cell index comes from subtracting CCON_COLUMN_DAY from the loop column.
                        sVal = m_tConsumption.GetData(iData, iIdxRow);
                        sVal = ExternalToCustomSeparator(sVal);

                        LisMain.Items[iIdxRow].SubItems[iIdxCol - ClassConsumption.CCON_COLUMN_DAY].Text = sVal;
                        ++iData;
                    }
                }
            }

            if (bDoResize)
            {
                ResizeTableStruct();
            }
        }

        /// <summary>
        /// Returns false while the model or the options are still unset, so a Resize event before
        /// the constructor assigns them does nothing. When autosizing is off, widths are left alone
        /// and true is returned.
        /// </summary>
        public bool ResizeTableStruct()
        {
            int iVisColumns;
            if (m_tConsumption == null || m_tOptions == null)
                return false;

            try
            {
                iVisColumns = ClassConsumption.CCON_COLCOUNT_DATA;
                if (m_tOptions.m_bHideInactiveColumns)
                {
                    /* count active columns */
                    iVisColumns = m_tConsumption.GetActiveColumnCount();
                }

                /* all cols but COMMENT are either DATE/DAY or a value. */
                double dWidth;
                double dValWidth;

                dWidth = LisMain.Width;
                // Data columns share 60% of the list width. Example: 840 pixels with 8 visible
                // columns gives 63 each; with inactive columns hidden and 4 active, each gets 126.
                dValWidth = (dWidth * 0.6) / iVisColumns; /* leaving a bit space for scroll bars */

                if (m_tOptions.m_bAutosizeColumns)
                {
                    LisMain.BeginUpdate();

                    // Columns 0, 1 and 10 are Date, Day and Comment, following the designer's
                    // order. They take fixed fractions of the width, and data column n sits at n +
                    // 2.
                    LisMain.Columns[0].Width = Convert.ToInt32(dWidth * ClassOptions.CONSCALC_COL_DATEPERC);
                    LisMain.Columns[1].Width = Convert.ToInt32(dWidth * ClassOptions.CONSCALC_COL_DAYPERC);
                    LisMain.Columns[10].Width = Convert.ToInt32(dWidth * ClassOptions.CONSCALC_COL_COMMENTPERC);

                    for (int iIdx = 0; iIdx < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdx)
                    {
                        if (m_tOptions.m_bHideInactiveColumns && !m_tConsumption.IsColumnActive(iIdx))
                        {
                            LisMain.Columns[iIdx + 2].Width = 0;
                        }
                        else
                        {
                            LisMain.Columns[iIdx + 2].Width = Convert.ToInt32(dValWidth);
                        }
                    }

                    LisMain.EndUpdate();
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets each data column's header from the model. A visible column whose width is 0 or less
        /// gets the DPI-scaled default width back, while other widths are kept. A column hidden by
        /// the options gets width 0.
        /// </summary>
        private void BuildHeaderColumns()
        {
            for (int iIdx = 0; iIdx < ClassConsumption.CCON_COLCOUNT_DATA; ++iIdx)
            {
                LisMain.Columns[iIdx + 2].Text = m_tConsumption.GetColumnName(iIdx);

                if (!m_tOptions.m_bHideInactiveColumns ||
                    m_tConsumption.IsColumnActive(iIdx))
                {
                    /* set size to default if it was 'hidden' any time before */
                    if (LisMain.Columns[iIdx + 2].Width <= 0)
                    {
                        LisMain.Columns[iIdx + 2].Width = m_tOptions.CalcDPIValue(ClassOptions.CONSCALC_DEF_COLWIDTH);
                    }
                }
                else
                {
                    /* hide column, can be activated after through edit dialog */
                    LisMain.Columns[iIdx + 2].Width = 0;
                }
            }
        }

        /// <summary>
        /// Copies the list view into a table with a header row for printing. Inactive data columns
        /// are left out when the options hide them. Example: 8 data columns with 3 active and
        /// hiding on give 6 table columns, namely Date, Day, the 3 active ones and Comment, plus
        /// one row per item after the header.
        /// </summary>
        private void TableStructToTable(ref ClassTable tTable)
        {
            string sVal;
            int iData = 0;
            int iCol = 0;

            iCol = ClassConsumption.CCON_COLCOUNT_DATA + 3; /* Date, Day, Comment*/
            if (m_tOptions.m_bHideInactiveColumns)
            {
                /* count active columns */
                iCol = m_tConsumption.GetActiveColumnCount() + 3;
            }

            /* Date, Day, Comment, Data */
            tTable.RedefineTable(iCol, LisMain.Items.Count + 1); /* plus 1 for header */

            /* All Headers */
            iData = 0;
            for (int iIdxCol = 0; iIdxCol < LisMain.Columns.Count; ++iIdxCol)
            {
                if (m_tOptions.m_bHideInactiveColumns)
                {
                    /* special columns */
                    if (iIdxCol < 2 ||
                        iIdxCol >= LisMain.Columns.Count - 1 ||
                        m_tConsumption.IsColumnActive(iIdxCol - 2))
                    {
                        sVal = LisMain.Columns[iIdxCol].Text;
                        tTable.SetValue(iData, 0, sVal);
                        ++iData;
                    }
                }
                else
                {
                    sVal = LisMain.Columns[iIdxCol].Text;
                    tTable.SetValue(iData, 0, sVal);
                    ++iData;
                }
            }

            /* All Entries */
            iData = 0;
            for (int iIdxRow = 0; iIdxRow < LisMain.Items.Count; ++iIdxRow)
            {
                sVal = LisMain.Items[iIdxRow].Text;
                tTable.SetValue(0, iIdxRow + 1, sVal); /* plus 1 for header */

                iData = 1; /*since first entry was already done*/
                // Table column 0 was just filled from the item text. This loop covers Day and the
                // data cells, and iData advances only for cells that are copied.
                for (int iIdxCol = 1; iIdxCol < LisMain.Columns.Count - 1; ++iIdxCol)
                {
                    if (m_tOptions.m_bHideInactiveColumns)
                    {
                        /* special columns */
                        if (iIdxCol < 2 ||
                            iIdxCol >= LisMain.Columns.Count - 1 ||
                            m_tConsumption.IsColumnActive(iIdxCol - 2))
                        {
                            /* special columns */
                            sVal = LisMain.Items[iIdxRow].SubItems[iIdxCol].Text;
                            tTable.SetValue(iData, iIdxRow + 1, sVal); /* plus 1 for header */
                            ++iData;
                        }
                    }
                    else
                    {
                        /* all columns*/
                        sVal = LisMain.Items[iIdxRow].SubItems[iIdxCol].Text;
                        tTable.SetValue(iData, iIdxRow + 1, sVal); /* plus 1 for header */
                        ++iData;
                    }
                }

                // The Comment cell comes from the last list column and goes into the next free
                // table column, after the copied data columns.
                sVal = LisMain.Items[iIdxRow].SubItems[LisMain.Columns.Count - 1].Text; /*Comment*/
                tTable.SetValue(iData, iIdxRow + 1, sVal); /* plus 1 for header */
            }
        }

        /* temporarily modify the separator between fractions and decimals of special values to the format of the 
         * current calculator, i.e. '.' for text envirtonment otherwise ',' as the number values are handled with 
         * internal functions (Double.TryParse) same goes for the display format returned by a value (see CustomToExternalSeparator)
         * see ClassConsumption */
        public String ExternalToCustomSeparator(String sValue)
        {
            // Besides the separator, the configured number of display digits is applied to the
            // value.
            return m_tConsumption.ReplaceToCustomDecimalSeparator(sValue, m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);
        }
        public String CustomToExternalSeparator(String sValue)
        {
            // Only the separator is converted back; no digit count is applied on this direction.
            return m_tConsumption.ReplaceToExternalDecimalSeparatorCustom(sValue, m_tOptions.m_sDecimalSeparator);
        }

        /// <summary>
        /// Lists at most the first three selected dates separated by ", " and adds ", ..." when
        /// more rows are selected; five selected rows give three dates followed by ", ...". At
        /// least one row has to be selected.
        /// </summary>
        public String GetSelectedDates()
        {
            String sDates;

            sDates = m_tConsumption.GetDate(LisMain.SelectedItems[0].Index);
            if (LisMain.SelectedItems.Count > 1)
            {
                sDates += ", " + m_tConsumption.GetDate(LisMain.SelectedItems[1].Index);
            }
            if (LisMain.SelectedItems.Count > 2)
            {
                sDates += ", " + m_tConsumption.GetDate(LisMain.SelectedItems[2].Index);
            }
            if (LisMain.SelectedItems.Count > 3)
            {
                sDates += ", ...";
            }
            return sDates;
        }

        /// <summary>
        /// Each option is read under its key with a default, so missing keys take the default
        /// value. The options are assigned whether or not parsing succeeded, and the parse result
        /// is returned. The key names have to match SaveDisplaySettingsToString.
        /// </summary>
        public bool LoadDisplaySettingsFromString(String sContent)
        {
            ClassSettings tFileConf = new ClassSettings(m_tOptions.m_sCharset);
            bool bSuccess;

            bSuccess = tFileConf.LoadSettingsFromString(sContent);

            m_tOptions.m_sCSVSeparator = tFileConf.GetParameter("CSVSeparator", ClassTable.TAB_CSVSEPARATOR);
            m_tOptions.m_sDecimalSeparator = tFileConf.GetParameter("DecimalSeparator",
                ClassConsumption.CCON_SEPARATOR_DECIMAL_EXTERNAL);
            m_tOptions.m_iDisplayDigits = tFileConf.GetParameterAsInteger("DisplayDigits", 8);
            m_tOptions.m_bHideInactiveColumns = tFileConf.GetParameterAsBoolean("HideInactive", false);
            m_tOptions.m_iDayValueState = tFileConf.GetParameterAsInteger("DayValueState", 1);
            m_tOptions.m_iAverageValueState = tFileConf.GetParameterAsInteger("AverageValueState", 1);
            m_tOptions.m_iSumValueState = tFileConf.GetParameterAsInteger("SumValueState", 1);
            m_tOptions.m_bDayValuesTotal = tFileConf.GetParameterAsBoolean("DayTotal", false);
            m_tOptions.m_bAverageValuesEmptyLines = tFileConf.GetParameterAsBoolean("AverageEmptyLines", false);
            m_tOptions.m_bSumsTotal = tFileConf.GetParameterAsBoolean("SumTotal", false);
            m_tOptions.m_iExportType = tFileConf.GetParameterAsInteger("ExportType", 0);

            return bSuccess;
        }

        /// <summary>
        /// Writes the same eleven option keys that LoadDisplaySettingsFromString reads back, as one
        /// settings string stored inside the file.
        /// </summary>
        public String SaveDisplaySettingsToString()
        {
            ClassSettings tFileConf = new ClassSettings(m_tOptions.m_sCharset);

            tFileConf.AddParameter("CSVSeparator", m_tOptions.m_sCSVSeparator);
            tFileConf.AddParameter("DecimalSeparator", m_tOptions.m_sDecimalSeparator);
            tFileConf.AddParameter("DisplayDigits", m_tOptions.m_iDisplayDigits);
            tFileConf.AddParameter("HideInactive", m_tOptions.m_bHideInactiveColumns);
            tFileConf.AddParameter("DayValueState", m_tOptions.m_iDayValueState);
            tFileConf.AddParameter("AverageValueState", m_tOptions.m_iAverageValueState);
            tFileConf.AddParameter("SumValueState", m_tOptions.m_iSumValueState);
            tFileConf.AddParameter("DayTotal", m_tOptions.m_bDayValuesTotal);
            tFileConf.AddParameter("AverageEmptyLines", m_tOptions.m_bAverageValuesEmptyLines);
            tFileConf.AddParameter("SumTotal", m_tOptions.m_bSumsTotal);
            tFileConf.AddParameter("ExportType", m_tOptions.m_iExportType);

            return tFileConf.SaveSettingsToString();
        }

        /// <summary>
        /// Only the Date, Day and Comment headers are translated, because BuildHeaderColumns takes
        /// the data column headers from the model. The second argument of each lookup is the
        /// fallback text. The message strings filled here feed prompts, titles, the info labels and
        /// the CSV export headers.
        /// </summary>
        private void SetLanguage()
        {
            /*LisMain Columns */
            LisMain.Columns[0].Text = m_tLanguage.EntryGetString("FrmChild.LisMain0", "Date");
            LisMain.Columns[1].Text = m_tLanguage.EntryGetString("FrmChild.LisMain1", "Day");
            LisMain.Columns[10].Text = m_tLanguage.EntryGetString("FrmChild.LisMain10", "Comment");

            /*PopList MenuItems*/
            PopEditValues.Text = m_tLanguage.EntryGetString("FrmChild.PopEditValues", "Edit values");
            PopDeleteValues.Text = m_tLanguage.EntryGetString("FrmChild.PopDeleteValues", "Delete values");
            PopCut.Text = m_tLanguage.EntryGetString("FrmChild.PopCut", "Cut");
            PopCopy.Text = m_tLanguage.EntryGetString("FrmChild.PopCopy", "Copy");
            PopPaste.Text = m_tLanguage.EntryGetString("FrmChild.PopPaste", "Paste");

            /* Strings */
            m_sMDeleteDay = m_tLanguage.EntryGetString("FrmChild.m_sMDeleteDay", "Delete day");
            m_sMSureDeleteDay = m_tLanguage.EntryGetString("FrmChild.m_sMSureDeleteDay", "Sure to delete day:");
            m_sMFailedToOpen = m_tLanguage.EntryGetString("FrmChild.m_sMFailedToOpen", "Failed to open file:");
            m_sMFailedToSave = m_tLanguage.EntryGetString("FrmChild.m_sMFailedToSave", "Failed to save file:");
            m_sMUnnamed = m_tLanguage.EntryGetString("FrmChild.m_sMUnnamed", "Unnamed");
            m_sMQuitProgram = m_tLanguage.EntryGetString("FrmChild.m_sMQuitProgram", "Quit program");
            m_sMSaveChanges = m_tLanguage.EntryGetString("FrmChild.m_sMSaveChanges", "You made changes. Do you want to save them?");
            m_sMDayValues = m_tLanguage.EntryGetString("FrmChild.m_sMDayValues", "Day values");
            m_sMAverageValues = m_tLanguage.EntryGetString("FrmChild.m_sMAverageValues", "Average values");
            m_sMSumValues = m_tLanguage.EntryGetString("FrmChild.m_sMSumValues", "Sum values");
            m_sMColDate = m_tLanguage.EntryGetString("FrmChild.m_sMColDate", "Date");
            m_sMColDay = m_tLanguage.EntryGetString("FrmChild.m_sMColDay", "Day");
            m_sMColComment = m_tLanguage.EntryGetString("FrmChild.m_sMColComment", "Comment");
        }
    }
}
