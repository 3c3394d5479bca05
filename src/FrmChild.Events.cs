/*
 * Builds the window that shows one month of consumption data and routes its user input. The
 * constructor ties the window to the language, options and parent form it receives, creates its
 * ClassConsumption model, then applies settings and language texts. List view events and
 * context-menu items all lead into the Perform methods, so shortcuts, double-click and menu
 * entries share one path. Closing prompts for unsaved changes and coordinates through flags on the
 * parent form, so yes-to-all and no-to-all answers carry over to the other child windows closing
 * in the same pass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConsumptionCalc
{
    public partial class FrmChild : Form
    {
        /* build FrmChild */
        public FrmChild(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, FrmConsumptionCalc tParent)
        {
            // A CultureInfo built from the current culture's name supplies the localized
            // abbreviated day names used further down.
            System.Globalization.CultureInfo tCultureInfo = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);

            InitializeComponent();

            this.Font = tFont;

            m_tLanguage = tLanguage;

            m_tOptions = tOptions;

            // The window works on its own copy of the form colors. PnlTop and its labels are
            // excluded under strict exclusion, so PerformUpdateSettings can colour the header
            // panel separately.
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddExcludedControlWithSubcontrols(this.PnlTop);
            m_tFormColors.SetStrictExclude(true);

            m_tConsumption = new ClassConsumption(m_tOptions.m_sCharset);

            m_tFormParent = tParent;

            m_tTabPage = null;

            // -1 means no remembered row. UpdateInfo returns early for it and leaves the header
            // labels untouched until a row is selected.
            m_iSelectedItem = -1;

            m_bTerminate = false;
            m_bTerminateResponse = false;

            // .NET lists abbreviated day names starting with Sunday. They are rotated so index 0
            // holds Monday and index 6 holds Sunday, and the model receives them in that order.
            m_sDayNames = new string[7];
            String[] sDayNames = tCultureInfo.DateTimeFormat.AbbreviatedDayNames;
            m_sDayNames[6] = sDayNames[0];
            for (int iIdx = 0; iIdx < 6; ++iIdx)
            {
                m_sDayNames[iIdx] = sDayNames[iIdx + 1];
            }
            m_tConsumption.SetWeekDays(m_sDayNames);

            PopList.Font = SystemFonts.MenuFont;

            // PerformUpdateSettings uses the model and the colour copy created above, so it has to
            // stay after them.
            PerformUpdateSettings();
            SetLanguage();
        }

        /* perform close of FrmChild with check for changes */
        private void FrmChild_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, false);
            String sText;
            String sCaption;
            FrmMessageBox.MessageBoxResult eMBR;
            bool bMassClosing = false;

            // A close counts as part of a mass close when the MDI parent is closing or the
            // parent's m_bTerminateAllTemp is set. Only then does the prompt offer yes-to-all and
            // no-to-all.
            if (e.CloseReason == CloseReason.MdiFormClosing || m_tFormParent.m_bTerminateAllTemp)
                bMassClosing = true;

            // m_bTerminateAllowed on the parent starts true for each close and is set back to
            // false on every path where this handler cancels.
            m_tFormParent.m_bTerminateAllowed = true;

            if (m_bTerminate && !m_bTerminateResponse)
            {
                m_bTerminate = true;
                //termination was already done -> to avoid looping forbid it
                m_tFormParent.m_bTerminateAllowed = false;
                e.Cancel = true;
                return;
            }
            else
            {
                // The prompt appears only for modified data and only while no earlier window
                // answered no-to-all. Once a yes-to-all has set the parent's m_bSaveAll, later
                // windows save without asking.
                if (m_tConsumption.IsModified() && !m_tFormParent.m_bTerminateAll)
                {
                    if (!m_tFormParent.m_bSaveAll)
                    {
                        sText = this.m_sMSaveChanges;
                        sCaption = ClassOptions.CONSCALC_TITLE + " - " + m_sTitle;
                        if (bMassClosing)
                        {
                            eMBR = tMessageBox.DoMessageBox(sText, sCaption, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL);
                        }
                        else
                        {
                            eMBR = tMessageBox.DoMessageBox(sText, sCaption, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL);
                        }
                        // Cancel aborts the close and clears m_bSaveAll, so the next close prompts
                        // again. Yes saves through the parent's save handler. No-to-all sets
                        // m_bTerminateAll, so the remaining windows close unsaved. Yes-to-all
                        // saves and sets m_bSaveAll. A plain No falls through and the window
                        // closes without saving.
                        if (eMBR == FrmMessageBox.MessageBoxResult.MBR_CANCEL)
                        {
                            e.Cancel = true;
                            m_tFormParent.m_bTerminateAllowed = false;
                            m_tFormParent.m_bSaveAll = false;
                            return;
                        }
                        else if (eMBR == FrmMessageBox.MessageBoxResult.MBR_YES)
                        {
                            m_tFormParent.MenSave_Click(sender, e);
                            m_tFormParent.m_bSaveAll = false;
                        }
                        else if (eMBR == FrmMessageBox.MessageBoxResult.MBR_NOTOALL)
                        {
                            m_tFormParent.m_bTerminateAll = true;
                        }
                        else if (eMBR == FrmMessageBox.MessageBoxResult.MBR_YESTOALL)
                        {
                            m_tFormParent.MenSave_Click(sender, e);
                            m_tFormParent.m_bSaveAll = true;
                        }
                    }
                    else
                    {
                        m_tFormParent.MenSave_Click(sender, e);
                    }
                }
                m_tFormParent.RemoveMDIChildTab(this);
                e.Cancel = false;
            }
            m_tFormParent.RemoveMDIChildTab(this);
            e.Cancel = false;
        }

        private void FrmChild_Resize(object sender, System.EventArgs e)
        {
            ResizeTableStruct();
        }

        private void LisMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+A selects every row and Ctrl+Shift+A inverts the selection. Delete, Ctrl+C,
            // Ctrl+X and Ctrl+V reuse the context-menu handlers, and Shift+Enter opens the day
            // editor.
            if (e.Control && !e.Shift && e.KeyCode == Keys.A)
            {
                for (int iIdx = 0; iIdx < LisMain.Items.Count; ++iIdx)
                {
                    LisMain.Items[iIdx].Selected = true;
                }
            }
            else if (e.Control && e.Shift && e.KeyCode == Keys.A)
            {
                for (int iIdx = 0; iIdx < LisMain.Items.Count; ++iIdx)
                {
                    LisMain.Items[iIdx].Selected = !LisMain.Items[iIdx].Selected;
                }
            }
            else if (!e.Control && !e.Shift && e.KeyCode == Keys.Delete)
            {
                PopDeleteValues_Click(sender, e);
            }
            else if (e.Control && !e.Shift && e.KeyCode == Keys.C)
            {
                PopCopy_Click(sender, e);
            }
            else if (e.Control && !e.Shift && e.KeyCode == Keys.X)
            {
                PopCut_Click(sender, e);
            }
            else if (e.Control && !e.Shift && e.KeyCode == Keys.V)
            {
                PopPaste_Click(sender, e);
            }
            else if (!e.Control && e.Shift)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) //both seem to be used
                {
                    // Marking the key handled stops the list view from also processing the Enter
                    // press.
                    e.Handled = true;
                    PerformEditDay();
                }
            }
        }

        private void LisMain_DoubleClick(object sender, System.EventArgs e)
        {
            PerformEditDay();
        }

        /// <summary>
        /// Wired to both Click and SelectedIndexChanged. The first selected row becomes the
        /// remembered row. With nothing selected the previous index stays, so the labels keep
        /// describing the last selected row.
        /// </summary>
        private void LisMain_Click(object sender, EventArgs e)
        {
            //set manually settings on click
            if (LisMain.SelectedItems.Count > 0)
            {
                m_iSelectedItem = LisMain.SelectedItems[0].Index;
            }
            UpdateInfo();
        }

        private void PopEditValues_Click(object sender, EventArgs e)
        {
            PerformEditDay();
        }

        private void PopDeleteValues_Click(object sender, EventArgs e)
        {
            PerformDeleteDay();
        }

        private void PopCut_Click(object sender, EventArgs e)
        {
            PerformCut(false);
        }

        private void PopCopy_Click(object sender, EventArgs e)
        {
            PerformCut(true);
        }

        private void PopPaste_Click(object sender, EventArgs e)
        {
            PerformPaste();
        }
    }
}
