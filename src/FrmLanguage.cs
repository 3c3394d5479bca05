/*
 * Lets the user pick the interface language from the entries of the languages file, and relabels
 * itself in the picked language as the selection changes. Column 0 of m_tFiles holds one file path
 * per combo box item, with row index equal to item index and row 0 left empty for the internal
 * language. SetLanguageMenu fills both lists and selects the stored language. A selection change
 * writes its name into the shared options and reloads the dialog's own texts.
 */
namespace ConsumptionCalc
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class FrmLanguage : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button       BtnCancel;
		private System.Windows.Forms.Button       BtnOK;
		private System.Windows.Forms.Panel            PnlBackground;
		private System.Windows.Forms.ComboBox         CbbLanguage;
		private System.Windows.Forms.Label            LblLanguage;
		private ClassInit                             m_tOwnLanguage; 
		private ClassTable                            m_tFiles;

		public ClassOptions m_tOptions;
		public string m_sCurrentLanguageFile;

		public FrmLanguage(System.Drawing.Font tFont, ref ClassOptions tOptions)
		{

			InitializeComponent();

			this.Font = tFont;
			m_tOptions = tOptions;
			m_tOptions.m_tFormColors.AssignColorsToForm(this);
			m_tOwnLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
			m_tFiles = new ClassTable(m_tOptions.m_sCharsetInternal);

			// One row with an empty path pairs with the internal-language item that
			// SetLanguageMenu adds at combo index 0.
			m_tFiles.InitTable(1, 1);
			m_tFiles.SetValue(0, 0, "");

			SetLanguageMenu();
		}

		private void CbbLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int   iPos      = CbbLanguage.SelectedIndex;
			string sFilename = m_tFiles.GetValue(0, iPos);

			m_tOptions.m_sLanguageName = CbbLanguage.Items[iPos].ToString();
			m_tOptions.m_bNoIniLanguageName = false;

			SetLanguage(sFilename);
		}

		private void SetLanguageMenu()
		{
			ClassInit  tLanguage;
			string      sFileDesc;
			string      sFilename;
			int         iPos;
			int         iLangPos;
			bool        bFoundInternalLanguage;

			tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);

			iLangPos       = 0;
			iPos           = 0;
			m_sCurrentLanguageFile = "";
			CbbLanguage.Items.Clear();
			CbbLanguage.Items.Add(ClassOptions.LANGUAGE_INTERNAL);
			bFoundInternalLanguage = false;

			if (tLanguage.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
			{
				string sDefaultLanguageName = tLanguage.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");
				sFileDesc = tLanguage.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
				sFilename = tLanguage.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");

				// Names and file names are read as pairs, each advanced by EntryGetNextString, and
				// the list ends at the first pair with an empty part; entry k becomes combo item k
				// and table row k.
				while (sFileDesc.Length != 0 && sFilename.Length != 0)
				{
					iPos = iPos + 1;
					 
					if (sFileDesc == ClassOptions.LANGUAGE_INTERNAL) 
					{
						bFoundInternalLanguage = true;
					}

					CbbLanguage.Items.Add(sFileDesc);

					// append root path
					sFilename = m_tOptions.m_sHomeBase + sFilename;

					// We first look for the Language Name.
					// We assume, that the LanguageName is always unique in the file.
					if (m_tOptions.m_sLanguageName != "")
					{
						if (sFileDesc == m_tOptions.m_sLanguageName)
						{
							m_sCurrentLanguageFile = sFilename;
							iLangPos = iPos;
						}
					}
					else
					{
						// Without a stored language name, the entry's file is compared with
						// the stored language file instead.
						if (sFilename == m_tOptions.m_sLanguageFile)
						{
							m_sCurrentLanguageFile = sFilename;
							iLangPos = iPos;
						}
					}

					// Adding the row first makes sure that row iPos exists when it is written,
					// keeping the table as long as the combo box.
					m_tFiles.AddRows(1);
					m_tFiles.SetValue(0, iPos, sFilename);

					sFileDesc = tLanguage.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
					sFilename = tLanguage.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
				}
			}

			if (bFoundInternalLanguage)
			{
				// Internal language may come up twice: 1. internal 2. default language if there is no Language.Name
				// Delete internal language
				m_tFiles.DeleteRow(0);
				CbbLanguage.Items.RemoveAt(0);
				// Removing item 0 shifts every entry down by one, so a match at 2 becomes 1. With
				// no match the index stays 0, which is now the first listed entry.
				if (iLangPos != 0) iLangPos = iLangPos - 1;
			}

			// Changing the index raises SelectedIndexChanged, which already stores that item's
			// name in the options and loads its file before the next line runs.
			CbbLanguage.SelectedIndex = iLangPos;
			SetLanguage(m_sCurrentLanguageFile);
		}

		/// <summary>
		/// Loads the file into the dialog's own ClassInit, so only this dialog's texts change here;
		/// each lookup carries its English default.
		/// </summary>
		private void SetLanguage(string sLanguageFile)
		{
			m_tOwnLanguage.LoadFromFile(sLanguageFile, true);
			m_sCurrentLanguageFile = sLanguageFile;

			// Set Language
			this.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.Caption",     "Select language");
			LblLanguage.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.LblLanguage", "Current language");
			BtnOK.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.BtnOK", "OK");
			BtnCancel.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.BtnCancel", "Cancel");
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtnOK = new System.Windows.Forms.Button();
			this.PnlBackground = new System.Windows.Forms.Panel();
			this.CbbLanguage = new System.Windows.Forms.ComboBox();
			this.LblLanguage = new System.Windows.Forms.Label();
			this.PnlBackground.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnCancel
			// 
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(195, 75);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(110, 26);
			this.BtnCancel.TabIndex = 3;
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.UseVisualStyleBackColor = true;
			// 
			// BtnOK
			// 
			this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtnOK.Location = new System.Drawing.Point(79, 75);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(110, 26);
			this.BtnOK.TabIndex = 2;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			// 
			// PnlBackground
			// 
			this.PnlBackground.BackColor = System.Drawing.Color.White;
			this.PnlBackground.Controls.Add(this.CbbLanguage);
			this.PnlBackground.Controls.Add(this.LblLanguage);
			this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
			this.PnlBackground.Location = new System.Drawing.Point(0, 0);
			this.PnlBackground.Name = "PnlBackground";
			this.PnlBackground.Size = new System.Drawing.Size(385, 69);
			this.PnlBackground.TabIndex = 4;
			// 
			// CbbLanguage
			// 
			this.CbbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbbLanguage.FormattingEnabled = true;
			this.CbbLanguage.Location = new System.Drawing.Point(175, 23);
			this.CbbLanguage.Name = "CbbLanguage";
			this.CbbLanguage.Size = new System.Drawing.Size(182, 23);
			this.CbbLanguage.TabIndex = 3;
			this.CbbLanguage.SelectedIndexChanged += new System.EventHandler(this.CbbLanguage_SelectedIndexChanged);
			// 
			// LblLanguage
			// 
			this.LblLanguage.AutoSize = true;
			this.LblLanguage.Location = new System.Drawing.Point(27, 27);
			this.LblLanguage.Name = "LblLanguage";
			this.LblLanguage.Size = new System.Drawing.Size(102, 15);
			this.LblLanguage.TabIndex = 2;
			this.LblLanguage.Text = "Current language";
			// 
			// FrmLanguage
			// 
			this.AcceptButton = this.BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(385, 108);
			this.Controls.Add(this.PnlBackground);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnOK);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLanguage";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select language";
			this.PnlBackground.ResumeLayout(false);
			this.PnlBackground.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
