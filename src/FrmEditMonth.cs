/*
 * Dialog for creating or editing a consumption record. It collects the year, an optional month, a
 * title, and for each data column a name, an active flag, a factor and a start value. The
 * constructor first fills the parallel control lists and then localizes the text. The caller then
 * runs InitNewMonth or InitExistingMonth, shows the dialog, and after OK reads GetYear, GetMonth,
 * GetTitle and the public lists. Menu items load or save column defaults through
 * ClassDefaultValues, or copy start values from another file by loading it into a temporary
 * ClassConsumption.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ConsumptionCalc
{
    public partial class FrmEditMonth : Form
    {
        private ClassInit m_tLanguage = null;
        private ClassOptions m_tOptions = null;
        private ClassConsumption m_tConsumption = null;
        /// <summary>
        /// True when creating a record. When false, the month handlers leave the month and title
        /// text alone, and the caption uses the edit key.
        /// </summary>
        private bool m_bNewDialog = true;

        /// <summary>
        /// Parallel lists: index i holds the controls numbered i + 1 in the designer. They stay
        /// null until BuildControlArray runs.
        /// </summary>
        public List<CheckBox> m_taChkData;
        public List<TextBox> m_taEdtData;
        public List<Label> m_taLblFactor;
        public List<TextBox> m_taEdtFactor;
        public List<Label> m_taLblStartValue;
        public List<TextBox> m_taEdtStartValue;

        public FrmEditMonth(System.Drawing.Font tFont, ClassInit tLanguage, ClassOptions tOptions, ClassConsumption tConsumption,
            bool bNewDialog)
        {
            // The font and colors are applied after InitializeComponent, so they override the
            // designer values.
            this.InitializeComponent();

            this.Font = tFont;
            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);
            this.m_tConsumption = tConsumption;

            this.m_bNewDialog = bNewDialog;

            // Must run before SetLanguage, which loops over m_taChkData and indexes the label
            // lists in step with it.
            this.BuildControlArray();
            this.SetLanguage();
        }

        public void InitNewMonth()
        {
            // Defaults the record to the current year and month; the title becomes "yyyy-MM"
            // followed by the month's full name in the current culture.
            this.EdtYear.Text = DateTime.Now.ToString("yyyy");
            this.CbbMonth.Text = DateTime.Now.ToString("MM");
            this.EdtTitle.Text = this.EdtYear.Text + "-" + this.CbbMonth.Text + " " + DateTime.Now.ToString("MMMM");

            // With bIgnoreValues false, only empty name and factor fields are filled. The loop
            // below then sets every active flag from the defaults, even for columns whose name was
            // already filled.
            this.InitDataValues(this.m_tOptions.m_tDefaultValues, false);
            for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
            {
                this.m_taChkData[i].Checked = this.m_tOptions.m_tDefaultValues.GetActive(i);
            }
        }

        public void InitExistingMonth(string sYear, string sMonth, string sTitle)
        {
            this.EdtYear.Text = sYear;
            this.EdtYear.ReadOnly = true;
            // "00" is the month text for a yearly record. Unchecking happens before the month text
            // is set, so anything CheckedChanged writes into the combo box is replaced by sMonth.
            if (sMonth == "00")
            {
                this.ChkMonth.Checked = false;
            }
            this.CbbMonth.Text = sMonth;
            // Year, month and the month check box are locked, so an existing record's period
            // cannot change.
            this.CbbMonth.Enabled = false;
            this.ChkMonth.Enabled = false;
            this.EdtTitle.Text = sTitle;
        }

        public int GetYear()
        {
            int iRet = 0;
            // Text that does not parse leaves 0, which is replaced by the current year. For
            // example, "abc" or "0" both give the current year.
            int.TryParse(this.EdtYear.Text, out iRet);
            if (iRet == 0)
            {
                int.TryParse(DateTime.Now.ToString("yyyy"), out iRet);
            }

            return iRet;
        }

        public int GetMonth()
        {
            int iRet = 0;
            if (!this.ChkMonth.Checked)
            {
                // An unchecked month box means a yearly record, reported as month 0.
                return iRet;
            }
            int.TryParse(this.CbbMonth.Text, out iRet);

            // Values outside 1 to 12, and text that does not parse, are replaced by 1, so a
            // checked month box never gives a yearly record.
            if ((iRet < 1) || (iRet > ClassConsumption.CCON_MONTH_COUNT))
            {
                iRet = 1;
            }

            return iRet;
        }

        public string GetTitle()
        {
            return this.EdtTitle.Text;
        }

        private void CbbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Automatic titles only apply to new records. An empty month text is skipped, so no
            // title is built from it.
            if (!this.m_bNewDialog || this.CbbMonth.Text.Equals(""))
            {
                return;
            }

            try
            {
                // Parses the year and month text as a date only to get the month name. If parsing
                // fails, for example with a non-numeric year, the catch uses the current month's
                // name instead.
                DateTime tDate = DateTime.Parse(this.EdtYear.Text + "-" + this.CbbMonth.Text);
                this.EdtTitle.Text = this.EdtYear.Text + "-" + this.CbbMonth.Text + " " + tDate.ToString("MMMM");
            }
            catch (Exception)
            {
                this.EdtTitle.Text = this.EdtYear.Text + "-" + this.CbbMonth.Text + " " + DateTime.Now.ToString("MMMM");
            }
        }

        private void ChkMonth_CheckedChanged(object sender, EventArgs e)
        {
            // The combo box follows the check box in both dialog modes; only the text rewrite
            // below is limited to new records.
            this.CbbMonth.Enabled = this.ChkMonth.Checked;

            if (!this.m_bNewDialog)
            {
                return;
            }

            if (!this.CbbMonth.Enabled)
            {
                // Writes the same "00" yearly marker that InitExistingMonth recognizes, and sets
                // "1" when the month is switched back on.
                this.CbbMonth.Text = "00";
            }
            else
            {
                this.CbbMonth.Text = "1";
            }
        }

        private void MenOpenDefaults_Click(object sender, EventArgs e)
        {
            if (this.OpdDefaults.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            ClassDefaultValues tDefaults = new ClassDefaultValues();
            // The fields change only if loading succeeds. Names, factors and active flags are
            // replaced, while start values are kept. The factor text goes in as read, without the
            // separator conversion that InitDataValues applies.
            if (tDefaults.LoadFromFile(this.OpdDefaults.FileName, this.m_tOptions.m_sCharset))
            {
                for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
                {
                    this.m_taEdtData[i].Text = tDefaults.GetName(i);
                    this.m_taEdtFactor[i].Text = tDefaults.GetFactor(i);
                    this.m_taChkData[i].Checked = tDefaults.GetActive(i);
                }
            }
        }

        private void MenSaveDefaults_Click(object sender, EventArgs e)
        {
            if (this.SvdDefaults.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Only names, factors and active flags are written; start values are not part of a
            // defaults file.
            ClassDefaultValues tDefaults = new ClassDefaultValues();

            for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
            {
                tDefaults.SetName(this.m_taEdtData[i].Text, i);
                tDefaults.SetFactor(this.m_taEdtFactor[i].Text, i);
                tDefaults.SetActive(this.m_taChkData[i].Checked, i);
            }

            tDefaults.SaveToFile(this.SvdDefaults.FileName, this.m_tOptions.m_sCharset);
        }

        private void MenResetToDefault_Click(object sender, EventArgs e)
        {
            // bIgnoreValues true overwrites every name, active flag and factor from the configured
            // defaults, even non-empty ones. Start values are left as they are.
            this.InitDataValues(this.m_tOptions.m_tDefaultValues, true);
        }

        /// <summary>
        /// Import all data from an existing file, to determine the start value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenImportLastEntries_Click(object sender, EventArgs e)
        {
            if (this.OpdFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // A separate ClassConsumption with the same charset is used, so m_tConsumption is not
            // changed by the import. It covers the chosen month, or the whole year when the month
            // box is unchecked.
            ClassConsumption tConsumption = new ClassConsumption(this.m_tConsumption.GetCharset());
            if (this.ChkMonth.Checked)
            {
                tConsumption.PopulateNew(this.GetYear(), this.GetMonth());
            }
            else
            {
                tConsumption.PopulateNew(this.GetYear(), false);
            }
            // The false argument is the only difference from MenImportSums_Click. Start value
            // fields are overwritten only when loading reports success.
            if (tConsumption.LoadStartValuesFromFile(this.OpdFile.FileName, false))
            {
                for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
                {
                    this.m_taEdtStartValue[i].Text = tConsumption.GetColumnStartValue(i);
                }
            }
        }

        /// <summary>
        /// Add all data from an existing file, to determine the start value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenImportSums_Click(object sender, EventArgs e)
        {
            if (this.OpdFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            ClassConsumption tConsumption = new ClassConsumption(this.m_tConsumption.GetCharset());
            if (this.ChkMonth.Checked)
            {
                tConsumption.PopulateNew(this.GetYear(), this.GetMonth());
            }
            else
            {
                tConsumption.PopulateNew(this.GetYear(), false);
            }
            // Same flow as MenImportLastEntries_Click, but passes true to LoadStartValuesFromFile.
            if (tConsumption.LoadStartValuesFromFile(this.OpdFile.FileName, true))
            {
                for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
                {
                    this.m_taEdtStartValue[i].Text = tConsumption.GetColumnStartValue(i);
                }
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // With an empty year or month text the click does nothing and the dialog stays open.
            // An unchecked month in a new dialog has the text "00", so it passes this check.
            if ((this.CbbMonth.Text == "") || (this.EdtYear.Text == ""))
            {
                return;
            }

            if (this.EdtTitle.Text == "")
            {
                // An empty title falls back to "year-month", for example "2024-5" for year text
                // "2024" and month text "5".
                this.EdtTitle.Text = this.EdtYear.Text + "-" + this.CbbMonth.Text;
            }
            // Fills any still-empty name and factor fields from the defaults before the caller
            // reads the controls.
            this.InitDataValues(this.m_tOptions.m_tDefaultValues, false);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Handles each column separately. The name and active flag are replaced together when the
        /// name is empty or bIgnoreValues is set; the factor is checked on its own. If an exception
        /// occurs, it returns false, and columns processed before the failure keep their new
        /// values.
        /// </summary>
        private bool InitDataValues(ClassDefaultValues tDefaults, bool bIgnoreValues)
        {
            try
            {
                string sNewValue;
                for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
                {
                    if ((this.m_taEdtData[i].Text == "") || bIgnoreValues)
                    {
                        this.m_taChkData[i].Checked = tDefaults.GetActive(i);
                        this.m_taEdtData[i].Text = tDefaults.GetName(i);
                    }
                    if ((this.m_taEdtFactor[i].Text == "") || bIgnoreValues)
                    {
                        sNewValue = tDefaults.GetFactor(i);
                        //Replace special value separator '.' with configured value
                        sNewValue = this.ExternalToCustomSeparator(sNewValue);
                        this.m_taEdtFactor[i].Text = sNewValue;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public string ExternalToCustomSeparator(string sValue)
        {
            // Hands the conversion to ClassConsumption, using the decimal separator and number of
            // display digits from the options.
            return this.m_tConsumption.ReplaceToCustomDecimalSeparator(sValue, this.m_tOptions.m_sDecimalSeparator, this.m_tOptions.m_iDisplayDigits);
        }

        private void BuildControlArray()
        {
            // Order matters: position i must hold control i + 1 in every list, because callers
            // index all six lists with the same i.
            this.m_taChkData = new List<CheckBox>() { this.ChkData1, this.ChkData2, this.ChkData3, this.ChkData4, this.ChkData5, this.ChkData6, this.ChkData7, this.ChkData8 };
            this.m_taEdtData = new List<TextBox>() { this.EdtData1, this.EdtData2, this.EdtData3, this.EdtData4, this.EdtData5, this.EdtData6, this.EdtData7, this.EdtData8 };
            this.m_taLblFactor = new List<Label>() { this.LblDataFactor1, this.LblDataFactor2, this.LblDataFactor3, this.LblDataFactor4, this.LblDataFactor5, this.LblDataFactor6, this.LblDataFactor7, this.LblDataFactor8 };
            this.m_taEdtFactor = new List<TextBox>() { this.EdtDataFactor1, this.EdtDataFactor2, this.EdtDataFactor3, this.EdtDataFactor4, this.EdtDataFactor5, this.EdtDataFactor6, this.EdtDataFactor7, this.EdtDataFactor8 };
            this.m_taLblStartValue = new List<Label>() { this.LblDataStartVal1, this.LblDataStartVal2, this.LblDataStartVal3, this.LblDataStartVal4, this.LblDataStartVal5, this.LblDataStartVal6, this.LblDataStartVal7, this.LblDataStartVal8 };
            this.m_taEdtStartValue = new List<TextBox>() { this.EdtDataStartVal1, this.EdtDataStartVal2, this.EdtDataStartVal3, this.EdtDataStartVal4, this.EdtDataStartVal5, this.EdtDataStartVal6, this.EdtDataStartVal7, this.EdtDataStartVal8 };
        }

        private void SetLanguage()
        {
            if (this.m_bNewDialog)
            {
                // Each text is looked up by its key, with the English string as the fallback.
                this.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.Caption", "New file");
            }
            else
            {
                this.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.CaptionEdit", "file settings");
            }
            this.MenFile.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.MenFile", "File");
            this.MenOpenDefaults.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.MenOpenDefaults", "Open defaults");
            this.MenSaveDefaults.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.MenSaveDefaults", "Save defaults");
            this.MenEdit.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.MenEdit", "Edit");
            this.MenResetToDefault.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.MenResetToDefault", "Reset to default");
            this.MenImportLastEntries.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.MenImportLastEntries", "Import start values from last entries");
            this.MenImportSums.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.MenImportSums", "Import start values from sums");
            this.LblYear.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.LblYear", "Year");
            this.ChkMonth.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.ChkMonth", "Month");
            this.LblTitle.Text = this.m_tLanguage.EntryGetString("FrmEditMonth.LblTitle", "Title");

            for (int i = 0; i < this.m_taChkData.Count; i++)
            {
                // Appends the 1-based column number, so index 0 gives, for example, "Data column
                // 1".
                this.m_taChkData[i].Text = this.m_tLanguage.EntryGetString("FrmEditMonth.ChkData", "Data column") + " " + (i + 1).ToString();
                this.m_taLblFactor[i].Text = this.m_tLanguage.EntryGetString("FrmEditMonth.LblDataFactor", "Factor") + " " + (i + 1).ToString();
                this.m_taLblStartValue[i].Text = this.m_tLanguage.EntryGetString("FrmEditMonth.LblDataStartVal", "Start value") + " " + (i + 1).ToString();
            }

            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmMonth.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmMonth.BtnCancel", "Cancel");
            // Replaces the designer filter for the file used by both import menus.
            this.OpdFile.Filter = this.m_tLanguage.EntryGetString("FrmMonth.OpdFile", "Alternate ConsumptionCalc files(*.acon)|*.acon");
        }
    }
}
