/*
 * Fills a two-column list with localized labels and values describing a document's file and
 * contents. The constructor checks once whether the file exists, and every file row gets an empty
 * value when it does not. Title, month/year and row count always come from the ClassConsumption
 * passed in.
 */
namespace ConsumptionCalc
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// Shows the facts of a document's file (name, folder, size, dates and hashes) and what the
	/// document holds. A document without a file shows only the latter.
	/// </summary>
	public class FrmProperties : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView LisProperties;
		private System.Windows.Forms.ColumnHeader ColName;
		private System.Windows.Forms.ColumnHeader ColValue;
		private System.Windows.Forms.Button BtnOK;

		private ClassInit m_tLanguage;

		public FrmProperties(Font tFont, ClassInit tLanguage, ClassOptions tOptions, string sFileName, ClassConsumption tConsumption)
		{
			InitializeComponent();

			this.Font = tFont;
			m_tLanguage = tLanguage;
			tOptions.m_tFormColors.AssignColorsToForm(this);

			SetLanguage();

			// Null, empty and non-existent names all give tFile null, so nothing below reads the
			// disk for them.
			FileInfo tFile = (sFileName != null && sFileName != "" && File.Exists(sFileName)) ? new FileInfo(sFileName) : null;
			ClassHash tHash = new ClassHash();
			AddProperty("FileName", "File name", tFile == null ? "" : tFile.Name);
			AddProperty("Folder", "Folder", tFile == null ? "" : tFile.DirectoryName);
			AddProperty("Size", "Size (bytes)", tFile == null ? "" : tFile.Length.ToString());
			AddProperty("Created", "Created", tFile == null ? "" : tFile.CreationTime.ToString(ClassOptions.CONSCALC_INFO_DATETIME_FORMAT));
			AddProperty("Modified", "Modified", tFile == null ? "" : tFile.LastWriteTime.ToString(ClassOptions.CONSCALC_INFO_DATETIME_FORMAT));
			// Each hash is computed from the file on disk by a separate call, not from the
			// document in memory.
			AddProperty("MD5", "MD5", tFile == null ? "" : tHash.GetHashStringFromFile(sFileName, ClassHash.HASH_TYPE.HTP_MD5));
			AddProperty("SHA1", "SHA-1", tFile == null ? "" : tHash.GetHashStringFromFile(sFileName, ClassHash.HASH_TYPE.HTP_SHA1));
			AddProperty("SHA256", "SHA-256", tFile == null ? "" : tHash.GetHashStringFromFile(sFileName, ClassHash.HASH_TYPE.HTP_SHA2_256));
			AddProperty("Title", "Title", tConsumption.GetTitle());
			// Month/year is read from the month column of the parameter row.
			AddProperty("Period", "Month/year", tConsumption.GetValue(ClassConsumption.CCON_COL_MONTH, ClassConsumption.CCON_ROW_PARAMS));
			AddProperty("Rows", "Rows", tConsumption.GetRowCount().ToString());
		}

		private void AddProperty(string sKey, string sDefault, string sValue)
		{
			// The label key is built from sKey, so "Size" looks up FrmProperties.m_sMSize and
			// falls back to sDefault.
			ListViewItem tItem = LisProperties.Items.Add(m_tLanguage.EntryGetString("FrmProperties.m_sM" + sKey, sDefault));
			tItem.SubItems.Add(sValue);
		}

		private void SetLanguage()
		{
			this.Text = m_tLanguage.EntryGetString("FrmProperties.Caption", "Properties");
			// Columns are addressed by index: 0 is ColName and 1 is ColValue, in the order of
			// AddRange.
			LisProperties.Columns[0].Text = m_tLanguage.EntryGetString("FrmProperties.LisProperties0", "Property");
			LisProperties.Columns[1].Text = m_tLanguage.EntryGetString("FrmProperties.LisProperties1", "Value");
			BtnOK.Text = m_tLanguage.EntryGetString("FrmProperties.BtnOK", "OK");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.LisProperties = new System.Windows.Forms.ListView();
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.ColValue = new System.Windows.Forms.ColumnHeader();
			this.BtnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// LisProperties
			// 
			this.LisProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.LisProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColName,
            this.ColValue});
			this.LisProperties.FullRowSelect = true;
			this.LisProperties.Location = new System.Drawing.Point(0, 0);
			this.LisProperties.Name = "LisProperties";
			this.LisProperties.Size = new System.Drawing.Size(640, 280);
			this.LisProperties.TabIndex = 0;
			this.LisProperties.UseCompatibleStateImageBehavior = false;
			this.LisProperties.View = System.Windows.Forms.View.Details;
			// 
			// ColName
			// 
			this.ColName.Text = "Property";
			this.ColName.Width = 130;
			// 
			// ColValue
			// 
			this.ColValue.Text = "Value";
			this.ColValue.Width = 490;
			// 
			// BtnOK
			// 
			this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtnOK.Location = new System.Drawing.Point(265, 287);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(110, 26);
			this.BtnOK.TabIndex = 1;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			// 
			// FrmProperties
			// 
			this.AcceptButton = this.BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(640, 320);
			this.Controls.Add(this.LisProperties);
			this.Controls.Add(this.BtnOK);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmProperties";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Properties";
			this.ResumeLayout(false);
		}
	}
}
