/*
 * Runs a modal options dialog that loads a set of settings into controls on three tabs, lets the
 * user edit them, and writes them back through StoreOptions. The constructor first copies the
 * stored form colors into a scratch color object, then builds the per-row control lists, loads all
 * values with InitOptions and finally localizes the texts with SetLanguage; that order matters
 * because the loaders index the lists and overwrite combo items in place. Color swatches, the font
 * button and the preset rows are edited locally and only reach m_tOptions when StoreOptions runs.
 * Preset factors are shown with the user's decimal separator and converted back to the stored form
 * on save or export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ConsumptionCalc
{
	/// <summary>
	/// Dialog form; everything the user changes stays in its controls and in m_tTempFormColors
	/// until StoreOptions copies it into m_tOptions.
	/// </summary>
	public class FrmOptions : Form
	{
		private Button BtnCancel;
		private Button BtnOK;
		private Panel PnlColorPanel;
		private Panel PnlColorForm;
		private Panel PnlColorControlFont;
		private Panel PnlColorButton;
		private Panel PnlColorButtonFont;
		private Button BtnColorsReset;
		private Panel PnlColorEdit;
		private Panel PnlColorEditFont;
		private Label LblColors;
		private FontDialog FodFont;
		private TabControl TabMain;
		private TabPage TabProgram;
		private TabPage TabLayout;
		private TabPage TabDefaults;
		private Button BtnFontReset;
		private Label LblFont;
		private Button BtnFont;
		private TextBox EdtDateColumn;
		private Label LblDateColumn;
		private TextBox EdtTableName;
		private Label LblTableName;
		private ComboBox CbbCharset;
		private Label LblCharset;
		private CheckBox ChkStoreSettingsPerFile;
		private ComboBox CbbCSVExport;
		private Label LblCSVExport;
		private TextBox EdtCSVSeparator;
		private Label LblCSVSeparator;
		private Label LblDataPresets;
		private TextBox EdtDefaultFactor8;
		private Label LblDefaultFactor8;
		private CheckBox ChkDefaultData8;
		private TextBox EdtDefaultData8;
		private TextBox EdtDefaultFactor7;
		private Label LblDefaultFactor7;
		private CheckBox ChkDefaultData7;
		private TextBox EdtDefaultData7;
		private TextBox EdtDefaultFactor6;
		private Label LblDefaultFactor6;
		private CheckBox ChkDefaultData6;
		private TextBox EdtDefaultData6;
		private TextBox EdtDefaultFactor5;
		private Label LblDefaultFactor5;
		private CheckBox ChkDefaultData5;
		private TextBox EdtDefaultData5;
		private TextBox EdtDefaultFactor4;
		private Label LblDefaultFactor4;
		private CheckBox ChkDefaultData4;
		private TextBox EdtDefaultData4;
		private TextBox EdtDefaultFactor3;
		private Label LblDefaultFactor3;
		private CheckBox ChkDefaultData3;
		private TextBox EdtDefaultData3;
		private TextBox EdtDefaultFactor2;
		private Label LblDefaultFactor2;
		private CheckBox ChkDefaultData2;
		private TextBox EdtDefaultData2;
		private TextBox EdtDefaultFactor1;
		private Label LblDefaultFactor1;
		private CheckBox ChkDefaultData1;
		private TextBox EdtDefaultData1;
		private Button BtnCharsetReset;
		private ComboBox CbbYesterdayWarning;
		private CheckBox ChkYesterdayWarning;
		private CheckBox ChkShowYesterdayValues;
		private ComboBox CbbDateFormat;
		private Label LblDateFormat;
		private CheckBox ChkAutosizeColumns;
		private CheckBox ChkHideInactiveColumns;
		private TextBox EdtDecimalSeparator;
		private Label LblDecimalSeparator;
		private TextBox EdtDigits;
		private Label LblDigits;
		private CheckBox ChkSumsTotal;
		private ComboBox CbbSums;
		private Label LblSums;
		private CheckBox ChkAverageValuesEmptyLines;
		private ComboBox CbbAverageValues;
		private Label LblAverageValues;
		private CheckBox ChkDayValuesTotal;
		private ComboBox CbbDayValues;
		private Label LblDayValues;
		private Panel PnlColorHeader;
		private ColorDialog CldColor;
		private Panel PnlColorHeaderFont;
		private ToolTip TolTip;
		private CheckBox ChkUseLastDayOfMonth;
		private Button BtnDefaultsSave;
		private Button BtnDefaultsOpen;
		/// <summary>
		/// Index i in this list and the next three is preset row i+1, so all four must keep the
		/// same order and length.
		/// </summary>
		private List<TextBox> m_taEdtDefaultData;
		private List<TextBox> m_taEdtDefaultFactor;
		private List<CheckBox> m_taChkDefaultData;
		private List<Label> m_taLblDefaultFactor;
		private Button BtnCSVSeparatorReset;
		private Button BtnDefaultsReset;
		private OpenFileDialog OpdFile;
		private SaveFileDialog SvdFile;
		/// <summary>
		/// True only after a font was picked in the font dialog, false after the font reset;
		/// StoreOptions copies it into the options.
		/// </summary>
		public bool m_bUseFontSettings;
		private ClassInit m_tLanguage;
		private ClassOptions m_tOptions;
		private ClassConsumption m_tConsumption;
		/// <summary>
		/// Scratch copy of the color scheme used to preview colors on this dialog without touching
		/// m_tOptions.m_tFormColors.
		/// </summary>
		private ClassFormColors m_tTempFormColors;
		/// <summary>
		/// Selects which scheme the next click on the color reset button applies: true gives the
		/// light defaults, false the dark ones, and each click flips it.
		/// </summary>
		private bool m_bDefaultColorReset;
		private IContainer components = null;

		/// <summary>
		/// Order of steps matters: colors are applied before the font, the font is set before
		/// InitOptions reads Font.Name, and BuildControlArray must run before InitOptions because
		/// InitDefaultValues indexes the row lists.
		/// </summary>
		public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
		{
			InitializeComponent();

			m_tLanguage = tLanguage;
			m_tOptions = tOptions;
			// Only used to convert preset factors between the stored form and the user's decimal
			// separator.
			m_tConsumption = new ClassConsumption(m_tOptions.m_sCharset);

			m_bUseFontSettings = m_tOptions.m_bUseFontSettings;

			// Starting at true makes the first reset click restore the light scheme.
			m_bDefaultColorReset = true;

			m_tTempFormColors = new ClassFormColors();
			m_tOptions.m_tFormColors.CopyTo(ref m_tTempFormColors);
			// The swatch panels are added as excluded controls before the colors are applied,
			// since their BackColor carries the chosen color itself.
			m_tTempFormColors.AddExcludedControl(PnlColorEditFont);
			m_tTempFormColors.AddExcludedControl(PnlColorEdit);
			m_tTempFormColors.AddExcludedControl(PnlColorButtonFont);
			m_tTempFormColors.AddExcludedControl(PnlColorButton);
			m_tTempFormColors.AddExcludedControl(PnlColorControlFont);
			m_tTempFormColors.AddExcludedControl(PnlColorForm);
			m_tTempFormColors.AddExcludedControl(PnlColorPanel);
			m_tTempFormColors.AddExcludedControl(PnlColorHeaderFont);
			m_tTempFormColors.AddExcludedControl(PnlColorHeader);
			m_tTempFormColors.AssignColorsToForm(this);

			// Set after AssignColorsToForm and before InitOptions, which copies Font into the font
			// button and the font dialog.
			Font = tFont;

			BuildControlArray();
			InitOptions();
			SetLanguage();
		}

		private void BtnCSVSeparatorReset_Click(object sender, EventArgs e)
		{
			EdtCSVSeparator.Text = ClassTable.TAB_CSVSEPARATOR;
		}

		/// <summary>
		/// Shared Click handler of all nine swatch panels, so the clicked panel comes from sender;
		/// the dialog opens on its current color.
		/// </summary>
		private void PnlColorEditFont_Click(object sender, EventArgs e)
		{
			Panel pnlColor = (Panel)sender;
			CldColor.Color = pnlColor.BackColor;

			if (CldColor.ShowDialog() == DialogResult.OK)
			{
				// After OK every swatch, not only the clicked one, is copied into the scratch
				// scheme and the dialog is repainted; cancelling leaves everything unchanged.
				pnlColor.BackColor = CldColor.Color;

				m_tTempFormColors.SetColor(ClassFormColors.ColorType.EditFont, PnlColorEditFont.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Edit, PnlColorEdit.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Button, PnlColorButton.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.ControlFont, PnlColorControlFont.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Form, PnlColorForm.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Panel, PnlColorPanel.BackColor);
				m_tTempFormColors.SetCustomColor("Header", PnlColorHeader.BackColor);
				m_tTempFormColors.SetCustomColor("HeaderFont", PnlColorHeaderFont.BackColor);
				m_tTempFormColors.AssignColorsToForm(this);
			}
		}

		/// <summary>
		/// Alternates between the light and the dark default scheme, then reloads all nine swatches
		/// from the scratch scheme so that StoreOptions, which reads the swatches, picks the reset
		/// colors up.
		/// </summary>
		private void BtnColorsReset_Click(object sender, EventArgs e)
		{
			if (m_bDefaultColorReset)
			{
				m_bDefaultColorReset = false;
				m_tTempFormColors.ResetDefaultColors();
				m_tTempFormColors.ResetColors();
				m_tTempFormColors.SetCustomColor("HeaderFont", ClassOptions.CONSCALC_COLORHEADERFONT);
				m_tTempFormColors.SetCustomColor("Header", ClassOptions.CONSCALC_COLORHEADER);
			}
			else
			{
				m_bDefaultColorReset = true;
				m_tTempFormColors.ResetDefaultColorsDark();
				m_tTempFormColors.ResetColors();
				m_tTempFormColors.SetCustomColor("HeaderFont", ClassOptions.CONSCALC_COLORHEADERFONT_DARK);
				m_tTempFormColors.SetCustomColor("Header", ClassOptions.CONSCALC_COLORHEADER_DARK);
			}

			m_tTempFormColors.ResetColors();

			PnlColorEditFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.EditFont);
			PnlColorEdit.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Edit);
			PnlColorButtonFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
			PnlColorButton.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Button);
			PnlColorControlFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
			PnlColorForm.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Form);
			PnlColorPanel.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Panel);
			PnlColorHeaderFont.BackColor = m_tTempFormColors.GetCustomColor("HeaderFont");
			PnlColorHeader.BackColor = m_tTempFormColors.GetCustomColor("Header");
			m_tTempFormColors.AssignColorsToForm(this);
		}

		/// <summary>
		/// Clearing the selection before setting Text lets the combo show the default charset name
		/// even if it is not one of its list items.
		/// </summary>
		private void BtnCharsetReset_Click(object sender, EventArgs e)
		{
			CbbCharset.SelectedIndex = -1;
			CbbCharset.Text = ClassTable.TAB_ENCODINGCHARSET;
		}

		/// <summary>
		/// Only an OK result changes the dialog font and marks the font as user-chosen.
		/// </summary>
		private void BtnFont_Click(object sender, EventArgs e)
		{
			if (FodFont.ShowDialog() == DialogResult.OK)
			{
				Font = FodFont.Font;
				BtnFont.Text = Font.Name;
				m_bUseFontSettings = true;
			}
		}

		/// <summary>
		/// Goes back to the system icon-title font and syncs the font dialog so its next opening
		/// starts from it.
		/// </summary>
		private void BtnFontReset_Click(object sender, EventArgs e)
		{
			Font = SystemFonts.IconTitleFont;
			FodFont.Font = Font;
			BtnFont.Text = Font.Name;
			m_bUseFontSettings = false;
		}

		/// <summary>
		/// Keeps the warning type combo enabled only while the warning box is checked; InitOptions
		/// sets the same state on load.
		/// </summary>
		private void ChkYesterdayWarning_Click(object sender, EventArgs e)
		{
			CbbYesterdayWarning.Enabled = ChkYesterdayWarning.Checked;
		}

		/// <summary>
		/// Loads a preset file into the eight rows only; m_tOptions receives the rows when
		/// StoreOptions runs.
		/// </summary>
		private void BtnDefaultsOpen_Click(object sender, EventArgs e)
		{
			if (OpdFile.ShowDialog() == DialogResult.OK)
			{
				ClassDefaultValues tDefaults = new ClassDefaultValues();
				tDefaults.LoadFromFile(OpdFile.FileName, m_tOptions.m_sCharsetInternal);
				InitDefaultValues(tDefaults);
			}
		}

		/// <summary>
		/// Exports the rows as they stand, factors converted back from the user's separator, in the
		/// internal charset.
		/// </summary>
		private void BtnDefaultsSave_Click(object sender, EventArgs e)
		{
			if (SvdFile.ShowDialog() == DialogResult.OK)
			{
				ClassDefaultValues tDefaults = new ClassDefaultValues();
				StoreDefaultValues(ref tDefaults);
				tDefaults.SaveToFile(SvdFile.FileName, m_tOptions.m_sCharsetInternal);
			}
		}

		/// <summary>
		/// Fills the rows from a freshly built ClassDefaultValues, discarding the current row
		/// texts.
		/// </summary>
		private void BtnDefaultsReset_Click(object sender, EventArgs e)
		{
			ClassDefaultValues tDefaults = new ClassDefaultValues();
			InitDefaultValues(tDefaults);
		}

		/// <summary>
		/// Disposes the component container, which owns the tooltip, then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ((disposing) && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls; the captions set here are replaced in SetLanguage and
		/// the charset list is replaced in InitOptions.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOptions));
			BtnCancel = new Button();
			BtnOK = new Button();
			FodFont = new FontDialog();
			TabMain = new TabControl();
			TabProgram = new TabPage();
			ChkUseLastDayOfMonth = new CheckBox();
			PnlColorHeaderFont = new Panel();
			PnlColorHeader = new Panel();
			PnlColorPanel = new Panel();
			PnlColorForm = new Panel();
			PnlColorControlFont = new Panel();
			PnlColorButton = new Panel();
			PnlColorButtonFont = new Panel();
			BtnColorsReset = new Button();
			PnlColorEdit = new Panel();
			PnlColorEditFont = new Panel();
			LblColors = new Label();
			BtnCharsetReset = new Button();
			BtnFontReset = new Button();
			LblFont = new Label();
			BtnFont = new Button();
			EdtDateColumn = new TextBox();
			LblDateColumn = new Label();
			EdtTableName = new TextBox();
			LblTableName = new Label();
			CbbCharset = new ComboBox();
			LblCharset = new Label();
			ChkStoreSettingsPerFile = new CheckBox();
			CbbCSVExport = new ComboBox();
			LblCSVExport = new Label();
			EdtCSVSeparator = new TextBox();
			LblCSVSeparator = new Label();
			TabLayout = new TabPage();
			CbbYesterdayWarning = new ComboBox();
			ChkYesterdayWarning = new CheckBox();
			ChkShowYesterdayValues = new CheckBox();
			CbbDateFormat = new ComboBox();
			LblDateFormat = new Label();
			ChkAutosizeColumns = new CheckBox();
			ChkHideInactiveColumns = new CheckBox();
			EdtDecimalSeparator = new TextBox();
			LblDecimalSeparator = new Label();
			EdtDigits = new TextBox();
			LblDigits = new Label();
			ChkSumsTotal = new CheckBox();
			CbbSums = new ComboBox();
			LblSums = new Label();
			ChkAverageValuesEmptyLines = new CheckBox();
			CbbAverageValues = new ComboBox();
			LblAverageValues = new Label();
			ChkDayValuesTotal = new CheckBox();
			CbbDayValues = new ComboBox();
			LblDayValues = new Label();
			TabDefaults = new TabPage();
			LblDataPresets = new Label();
			EdtDefaultFactor8 = new TextBox();
			LblDefaultFactor8 = new Label();
			ChkDefaultData8 = new CheckBox();
			EdtDefaultData8 = new TextBox();
			EdtDefaultFactor7 = new TextBox();
			LblDefaultFactor7 = new Label();
			ChkDefaultData7 = new CheckBox();
			EdtDefaultData7 = new TextBox();
			EdtDefaultFactor6 = new TextBox();
			LblDefaultFactor6 = new Label();
			ChkDefaultData6 = new CheckBox();
			EdtDefaultData6 = new TextBox();
			EdtDefaultFactor5 = new TextBox();
			LblDefaultFactor5 = new Label();
			ChkDefaultData5 = new CheckBox();
			EdtDefaultData5 = new TextBox();
			EdtDefaultFactor4 = new TextBox();
			LblDefaultFactor4 = new Label();
			ChkDefaultData4 = new CheckBox();
			EdtDefaultData4 = new TextBox();
			EdtDefaultFactor3 = new TextBox();
			LblDefaultFactor3 = new Label();
			ChkDefaultData3 = new CheckBox();
			EdtDefaultData3 = new TextBox();
			EdtDefaultFactor2 = new TextBox();
			LblDefaultFactor2 = new Label();
			ChkDefaultData2 = new CheckBox();
			EdtDefaultData2 = new TextBox();
			EdtDefaultFactor1 = new TextBox();
			LblDefaultFactor1 = new Label();
			ChkDefaultData1 = new CheckBox();
			EdtDefaultData1 = new TextBox();
			CldColor = new ColorDialog();
			TolTip = new ToolTip(components);
			BtnDefaultsOpen = new Button();
			BtnDefaultsSave = new Button();
			BtnCSVSeparatorReset = new Button();
			BtnDefaultsReset = new Button();
			OpdFile = new OpenFileDialog();
			SvdFile = new SaveFileDialog();
			TabMain.SuspendLayout();
			TabProgram.SuspendLayout();
			TabLayout.SuspendLayout();
			TabDefaults.SuspendLayout();
			SuspendLayout();
			// 
			// BtnCancel
			// 
			BtnCancel.Anchor = AnchorStyles.Bottom;
			BtnCancel.DialogResult = DialogResult.Cancel;
			BtnCancel.Location = new Point(379, 360);
			BtnCancel.Name = "BtnCancel";
			BtnCancel.Size = new Size(110, 26);
			BtnCancel.TabIndex = 1;
			BtnCancel.Text = "Cancel";
			BtnCancel.UseVisualStyleBackColor = true;
			// 
			// BtnOK
			// 
			BtnOK.Anchor = AnchorStyles.Bottom;
			BtnOK.DialogResult = DialogResult.OK;
			BtnOK.Location = new Point(263, 360);
			BtnOK.Name = "BtnOK";
			BtnOK.Size = new Size(110, 26);
			BtnOK.TabIndex = 0;
			BtnOK.Text = "OK";
			BtnOK.UseVisualStyleBackColor = true;
			// 
			// TabMain
			// 
			TabMain.Controls.Add(TabProgram);
			TabMain.Controls.Add(TabLayout);
			TabMain.Controls.Add(TabDefaults);
			TabMain.Dock = DockStyle.Top;
			TabMain.Location = new Point(0, 0);
			TabMain.Name = "TabMain";
			TabMain.SelectedIndex = 0;
			TabMain.Size = new Size(753, 357);
			TabMain.TabIndex = 0;
			// 
			// TabProgram
			// 
			TabProgram.BackColor = Color.White;
			TabProgram.Controls.Add(BtnCSVSeparatorReset);
			TabProgram.Controls.Add(ChkUseLastDayOfMonth);
			TabProgram.Controls.Add(PnlColorHeaderFont);
			TabProgram.Controls.Add(PnlColorHeader);
			TabProgram.Controls.Add(PnlColorPanel);
			TabProgram.Controls.Add(PnlColorForm);
			TabProgram.Controls.Add(PnlColorControlFont);
			TabProgram.Controls.Add(PnlColorButton);
			TabProgram.Controls.Add(PnlColorButtonFont);
			TabProgram.Controls.Add(BtnColorsReset);
			TabProgram.Controls.Add(PnlColorEdit);
			TabProgram.Controls.Add(PnlColorEditFont);
			TabProgram.Controls.Add(LblColors);
			TabProgram.Controls.Add(BtnCharsetReset);
			TabProgram.Controls.Add(BtnFontReset);
			TabProgram.Controls.Add(LblFont);
			TabProgram.Controls.Add(BtnFont);
			TabProgram.Controls.Add(EdtDateColumn);
			TabProgram.Controls.Add(LblDateColumn);
			TabProgram.Controls.Add(EdtTableName);
			TabProgram.Controls.Add(LblTableName);
			TabProgram.Controls.Add(CbbCharset);
			TabProgram.Controls.Add(LblCharset);
			TabProgram.Controls.Add(ChkStoreSettingsPerFile);
			TabProgram.Controls.Add(CbbCSVExport);
			TabProgram.Controls.Add(LblCSVExport);
			TabProgram.Controls.Add(EdtCSVSeparator);
			TabProgram.Controls.Add(LblCSVSeparator);
			TabProgram.Location = new Point(4, 24);
			TabProgram.Name = "TabProgram";
			TabProgram.Padding = new Padding(3);
			TabProgram.Size = new Size(745, 329);
			TabProgram.TabIndex = 0;
			TabProgram.Text = "Program";
			// 
			// ChkUseLastDayOfMonth
			// 
			ChkUseLastDayOfMonth.AutoSize = true;
			ChkUseLastDayOfMonth.Location = new Point(10, 85);
			ChkUseLastDayOfMonth.Name = "ChkUseLastDayOfMonth";
			ChkUseLastDayOfMonth.Size = new Size(143, 19);
			ChkUseLastDayOfMonth.TabIndex = 5;
			ChkUseLastDayOfMonth.Text = "Use last day of month";
			ChkUseLastDayOfMonth.UseVisualStyleBackColor = true;
			// 
			// PnlColorHeaderFont
			// 
			PnlColorHeaderFont.BackColor = Color.White;
			PnlColorHeaderFont.BorderStyle = BorderStyle.FixedSingle;
			PnlColorHeaderFont.Cursor = Cursors.Hand;
			PnlColorHeaderFont.Location = new Point(524, 224);
			PnlColorHeaderFont.Name = "PnlColorHeaderFont";
			PnlColorHeaderFont.Size = new Size(38, 24);
			PnlColorHeaderFont.TabIndex = 19;
			PnlColorHeaderFont.Click += PnlColorEditFont_Click;
			// 
			// PnlColorHeader
			// 
			PnlColorHeader.BackColor = Color.FromArgb(35, 145, 35);
			PnlColorHeader.BorderStyle = BorderStyle.FixedSingle;
			PnlColorHeader.Cursor = Cursors.Hand;
			PnlColorHeader.Location = new Point(568, 224);
			PnlColorHeader.Name = "PnlColorHeader";
			PnlColorHeader.Size = new Size(38, 24);
			PnlColorHeader.TabIndex = 20;
			PnlColorHeader.Click += PnlColorEditFont_Click;
			// 
			// PnlColorPanel
			// 
			PnlColorPanel.BorderStyle = BorderStyle.FixedSingle;
			PnlColorPanel.Cursor = Cursors.Hand;
			PnlColorPanel.Location = new Point(480, 224);
			PnlColorPanel.Name = "PnlColorPanel";
			PnlColorPanel.Size = new Size(38, 24);
			PnlColorPanel.TabIndex = 18;
			PnlColorPanel.Click += PnlColorEditFont_Click;
			// 
			// PnlColorForm
			// 
			PnlColorForm.BackColor = SystemColors.Control;
			PnlColorForm.BorderStyle = BorderStyle.FixedSingle;
			PnlColorForm.Cursor = Cursors.Hand;
			PnlColorForm.Location = new Point(436, 224);
			PnlColorForm.Name = "PnlColorForm";
			PnlColorForm.Size = new Size(38, 24);
			PnlColorForm.TabIndex = 17;
			PnlColorForm.Click += PnlColorEditFont_Click;
			// 
			// PnlColorControlFont
			// 
			PnlColorControlFont.BackColor = Color.Black;
			PnlColorControlFont.BorderStyle = BorderStyle.FixedSingle;
			PnlColorControlFont.Cursor = Cursors.Hand;
			PnlColorControlFont.Location = new Point(392, 224);
			PnlColorControlFont.Name = "PnlColorControlFont";
			PnlColorControlFont.Size = new Size(38, 24);
			PnlColorControlFont.TabIndex = 16;
			PnlColorControlFont.Click += PnlColorEditFont_Click;
			// 
			// PnlColorButton
			// 
			PnlColorButton.BackColor = SystemColors.Control;
			PnlColorButton.BorderStyle = BorderStyle.FixedSingle;
			PnlColorButton.Cursor = Cursors.Hand;
			PnlColorButton.Location = new Point(347, 224);
			PnlColorButton.Name = "PnlColorButton";
			PnlColorButton.Size = new Size(38, 24);
			PnlColorButton.TabIndex = 15;
			PnlColorButton.Click += PnlColorEditFont_Click;
			// 
			// PnlColorButtonFont
			// 
			PnlColorButtonFont.BackColor = Color.Black;
			PnlColorButtonFont.BorderStyle = BorderStyle.FixedSingle;
			PnlColorButtonFont.Cursor = Cursors.Hand;
			PnlColorButtonFont.Location = new Point(303, 224);
			PnlColorButtonFont.Name = "PnlColorButtonFont";
			PnlColorButtonFont.Size = new Size(38, 24);
			PnlColorButtonFont.TabIndex = 14;
			PnlColorButtonFont.Click += PnlColorEditFont_Click;
			// 
			// BtnColorsReset
			// 
			BtnColorsReset.Location = new Point(612, 225);
			BtnColorsReset.Name = "BtnColorsReset";
			BtnColorsReset.Size = new Size(28, 26);
			BtnColorsReset.TabIndex = 21;
			BtnColorsReset.Text = "<";
			BtnColorsReset.UseVisualStyleBackColor = true;
			BtnColorsReset.Click += BtnColorsReset_Click;
			// 
			// PnlColorEdit
			// 
			PnlColorEdit.BorderStyle = BorderStyle.FixedSingle;
			PnlColorEdit.Cursor = Cursors.Hand;
			PnlColorEdit.Location = new Point(259, 224);
			PnlColorEdit.Name = "PnlColorEdit";
			PnlColorEdit.Size = new Size(38, 24);
			PnlColorEdit.TabIndex = 13;
			PnlColorEdit.Click += PnlColorEditFont_Click;
			// 
			// PnlColorEditFont
			// 
			PnlColorEditFont.BackColor = Color.Black;
			PnlColorEditFont.BorderStyle = BorderStyle.FixedSingle;
			PnlColorEditFont.Cursor = Cursors.Hand;
			PnlColorEditFont.Location = new Point(215, 224);
			PnlColorEditFont.Name = "PnlColorEditFont";
			PnlColorEditFont.Size = new Size(38, 24);
			PnlColorEditFont.TabIndex = 12;
			PnlColorEditFont.Click += PnlColorEditFont_Click;
			// 
			// LblColors
			// 
			LblColors.AutoSize = true;
			LblColors.Location = new Point(9, 225);
			LblColors.Name = "LblColors";
			LblColors.Size = new Size(42, 15);
			LblColors.TabIndex = 11;
			LblColors.Text = "Colors";
			// 
			// BtnCharsetReset
			// 
			BtnCharsetReset.Location = new Point(407, 295);
			BtnCharsetReset.Name = "BtnCharsetReset";
			BtnCharsetReset.Size = new Size(28, 26);
			BtnCharsetReset.TabIndex = 27;
			BtnCharsetReset.Text = "<";
			BtnCharsetReset.UseVisualStyleBackColor = true;
			BtnCharsetReset.Click += BtnCharsetReset_Click;
			// 
			// BtnFontReset
			// 
			BtnFontReset.Location = new Point(407, 259);
			BtnFontReset.Name = "BtnFontReset";
			BtnFontReset.Size = new Size(28, 26);
			BtnFontReset.TabIndex = 24;
			BtnFontReset.Text = "<";
			BtnFontReset.UseVisualStyleBackColor = true;
			BtnFontReset.Click += BtnFontReset_Click;
			// 
			// LblFont
			// 
			LblFont.AutoSize = true;
			LblFont.Location = new Point(9, 266);
			LblFont.Name = "LblFont";
			LblFont.Size = new Size(31, 15);
			LblFont.TabIndex = 22;
			LblFont.Text = "Font";
			// 
			// BtnFont
			// 
			BtnFont.BackColor = SystemColors.Control;
			BtnFont.Location = new Point(214, 260);
			BtnFont.Name = "BtnFont";
			BtnFont.Size = new Size(187, 26);
			BtnFont.TabIndex = 23;
			BtnFont.Text = "Font";
			BtnFont.UseVisualStyleBackColor = true;
			BtnFont.Click += BtnFont_Click;
			// 
			// EdtDateColumn
			// 
			EdtDateColumn.Location = new Point(214, 187);
			EdtDateColumn.Name = "EdtDateColumn";
			EdtDateColumn.Size = new Size(140, 21);
			EdtDateColumn.TabIndex = 10;
			// 
			// LblDateColumn
			// 
			LblDateColumn.AutoSize = true;
			LblDateColumn.Location = new Point(9, 190);
			LblDateColumn.Name = "LblDateColumn";
			LblDateColumn.Size = new Size(112, 15);
			LblDateColumn.TabIndex = 9;
			LblDateColumn.Text = "Date column (SQL)";
			// 
			// EdtTableName
			// 
			EdtTableName.Location = new Point(214, 152);
			EdtTableName.Name = "EdtTableName";
			EdtTableName.Size = new Size(140, 21);
			EdtTableName.TabIndex = 8;
			// 
			// LblTableName
			// 
			LblTableName.AutoSize = true;
			LblTableName.Location = new Point(9, 155);
			LblTableName.Name = "LblTableName";
			LblTableName.Size = new Size(108, 15);
			LblTableName.TabIndex = 7;
			LblTableName.Text = "Table name (SQL)";
			// 
			// CbbCharset
			// 
			CbbCharset.FormattingEnabled = true;
			CbbCharset.Items.AddRange(new object[] { "ISO-8859-1", "ISO-8859-2", "ISO-8859-4", "ISO-8859-5", "ISO-8859-7", "ISO-8859-9", "ISO-8859-13", "ISO-8859-15", "UTF-8", "Windows-1250", "Windows-1251", "Windows-1253", "Windows-1254", "Windows-1257" });
			CbbCharset.Location = new Point(214, 295);
			CbbCharset.Name = "CbbCharset";
			CbbCharset.Size = new Size(187, 23);
			CbbCharset.TabIndex = 26;
			// 
			// LblCharset
			// 
			LblCharset.AutoSize = true;
			LblCharset.Location = new Point(9, 300);
			LblCharset.Name = "LblCharset";
			LblCharset.Size = new Size(49, 15);
			LblCharset.TabIndex = 25;
			LblCharset.Text = "Charset";
			// 
			// ChkStoreSettingsPerFile
			// 
			ChkStoreSettingsPerFile.AutoSize = true;
			ChkStoreSettingsPerFile.Location = new Point(10, 120);
			ChkStoreSettingsPerFile.Name = "ChkStoreSettingsPerFile";
			ChkStoreSettingsPerFile.Size = new Size(140, 19);
			ChkStoreSettingsPerFile.TabIndex = 6;
			ChkStoreSettingsPerFile.Text = "Store settings per file";
			ChkStoreSettingsPerFile.UseVisualStyleBackColor = true;
			// 
			// CbbCSVExport
			// 
			CbbCSVExport.DropDownStyle = ComboBoxStyle.DropDownList;
			CbbCSVExport.FormattingEnabled = true;
			CbbCSVExport.Items.AddRange(new object[] { "Simple", "Extended", "Extended with sums", "Extended progressive" });
			CbbCSVExport.Location = new Point(214, 12);
			CbbCSVExport.Name = "CbbCSVExport";
			CbbCSVExport.Size = new Size(166, 23);
			CbbCSVExport.TabIndex = 1;
			// 
			// LblCSVExport
			// 
			LblCSVExport.AutoSize = true;
			LblCSVExport.Location = new Point(9, 15);
			LblCSVExport.Name = "LblCSVExport";
			LblCSVExport.Size = new Size(67, 15);
			LblCSVExport.TabIndex = 0;
			LblCSVExport.Text = "CSV export";
			// 
			// EdtCSVSeparator
			// 
			EdtCSVSeparator.Location = new Point(214, 47);
			EdtCSVSeparator.MaxLength = 1;
			EdtCSVSeparator.Name = "EdtCSVSeparator";
			EdtCSVSeparator.Size = new Size(39, 21);
			EdtCSVSeparator.TabIndex = 3;
			// 
			// LblCSVSeparator
			// 
			LblCSVSeparator.AutoSize = true;
			LblCSVSeparator.Location = new Point(9, 50);
			LblCSVSeparator.Name = "LblCSVSeparator";
			LblCSVSeparator.Size = new Size(85, 15);
			LblCSVSeparator.TabIndex = 2;
			LblCSVSeparator.Text = "CSV separator";
			// 
			// TabLayout
			// 
			TabLayout.Controls.Add(CbbYesterdayWarning);
			TabLayout.Controls.Add(ChkYesterdayWarning);
			TabLayout.Controls.Add(ChkShowYesterdayValues);
			TabLayout.Controls.Add(CbbDateFormat);
			TabLayout.Controls.Add(LblDateFormat);
			TabLayout.Controls.Add(ChkAutosizeColumns);
			TabLayout.Controls.Add(ChkHideInactiveColumns);
			TabLayout.Controls.Add(EdtDecimalSeparator);
			TabLayout.Controls.Add(LblDecimalSeparator);
			TabLayout.Controls.Add(EdtDigits);
			TabLayout.Controls.Add(LblDigits);
			TabLayout.Controls.Add(ChkSumsTotal);
			TabLayout.Controls.Add(CbbSums);
			TabLayout.Controls.Add(LblSums);
			TabLayout.Controls.Add(ChkAverageValuesEmptyLines);
			TabLayout.Controls.Add(CbbAverageValues);
			TabLayout.Controls.Add(LblAverageValues);
			TabLayout.Controls.Add(ChkDayValuesTotal);
			TabLayout.Controls.Add(CbbDayValues);
			TabLayout.Controls.Add(LblDayValues);
			TabLayout.Location = new Point(4, 24);
			TabLayout.Name = "TabLayout";
			TabLayout.Padding = new Padding(3);
			TabLayout.Size = new Size(745, 329);
			TabLayout.TabIndex = 2;
			TabLayout.Text = "Layout";
			TabLayout.UseVisualStyleBackColor = true;
			// 
			// CbbYesterdayWarning
			// 
			CbbYesterdayWarning.DropDownStyle = ComboBoxStyle.DropDownList;
			CbbYesterdayWarning.FormattingEnabled = true;
			CbbYesterdayWarning.Items.AddRange(new object[] { "If value < yesterday", "If value <= yesterday", "If value = yesteday", "If value >= yesterday", "If value > yesterday" });
			CbbYesterdayWarning.Location = new Point(216, 283);
			CbbYesterdayWarning.Name = "CbbYesterdayWarning";
			CbbYesterdayWarning.Size = new Size(283, 23);
			CbbYesterdayWarning.TabIndex = 19;
			// 
			// ChkYesterdayWarning
			// 
			ChkYesterdayWarning.AutoSize = true;
			ChkYesterdayWarning.Location = new Point(12, 285);
			ChkYesterdayWarning.Name = "ChkYesterdayWarning";
			ChkYesterdayWarning.Size = new Size(104, 19);
			ChkYesterdayWarning.TabIndex = 18;
			ChkYesterdayWarning.Text = "Show warning";
			ChkYesterdayWarning.UseVisualStyleBackColor = true;
			ChkYesterdayWarning.Click += ChkYesterdayWarning_Click;
			// 
			// ChkShowYesterdayValues
			// 
			ChkShowYesterdayValues.AutoSize = true;
			ChkShowYesterdayValues.Location = new Point(12, 255);
			ChkShowYesterdayValues.Name = "ChkShowYesterdayValues";
			ChkShowYesterdayValues.Size = new Size(162, 19);
			ChkShowYesterdayValues.TabIndex = 17;
			ChkShowYesterdayValues.Text = "Show values of yesterday";
			ChkShowYesterdayValues.UseVisualStyleBackColor = true;
			// 
			// CbbDateFormat
			// 
			CbbDateFormat.FormattingEnabled = true;
			CbbDateFormat.Items.AddRange(new object[] { "yyyy-mm-dd", "mm-dd", "dd.mm.yyyy", "dd.mm.", "m.d.", "mm/dd/yyyy", "mm/dd" });
			CbbDateFormat.Location = new Point(216, 102);
			CbbDateFormat.Name = "CbbDateFormat";
			CbbDateFormat.Size = new Size(166, 23);
			CbbDateFormat.TabIndex = 10;
			// 
			// LblDateFormat
			// 
			LblDateFormat.AutoSize = true;
			LblDateFormat.Location = new Point(9, 105);
			LblDateFormat.Name = "LblDateFormat";
			LblDateFormat.Size = new Size(71, 15);
			LblDateFormat.TabIndex = 9;
			LblDateFormat.Text = "Data format";
			// 
			// ChkAutosizeColumns
			// 
			ChkAutosizeColumns.AutoSize = true;
			ChkAutosizeColumns.Location = new Point(12, 225);
			ChkAutosizeColumns.Name = "ChkAutosizeColumns";
			ChkAutosizeColumns.Size = new Size(122, 19);
			ChkAutosizeColumns.TabIndex = 16;
			ChkAutosizeColumns.Text = "Autosize columns";
			ChkAutosizeColumns.UseVisualStyleBackColor = true;
			// 
			// ChkHideInactiveColumns
			// 
			ChkHideInactiveColumns.AutoSize = true;
			ChkHideInactiveColumns.Location = new Point(12, 195);
			ChkHideInactiveColumns.Name = "ChkHideInactiveColumns";
			ChkHideInactiveColumns.Size = new Size(146, 19);
			ChkHideInactiveColumns.TabIndex = 15;
			ChkHideInactiveColumns.Text = "Hide inactive columns";
			ChkHideInactiveColumns.UseVisualStyleBackColor = true;
			// 
			// EdtDecimalSeparator
			// 
			EdtDecimalSeparator.Location = new Point(216, 162);
			EdtDecimalSeparator.MaxLength = 1;
			EdtDecimalSeparator.Name = "EdtDecimalSeparator";
			EdtDecimalSeparator.Size = new Size(39, 21);
			EdtDecimalSeparator.TabIndex = 14;
			// 
			// LblDecimalSeparator
			// 
			LblDecimalSeparator.AutoSize = true;
			LblDecimalSeparator.Location = new Point(10, 165);
			LblDecimalSeparator.Name = "LblDecimalSeparator";
			LblDecimalSeparator.Size = new Size(108, 15);
			LblDecimalSeparator.TabIndex = 13;
			LblDecimalSeparator.Text = "Decimal separator";
			// 
			// EdtDigits
			// 
			EdtDigits.Location = new Point(216, 132);
			EdtDigits.MaxLength = 2;
			EdtDigits.Name = "EdtDigits";
			EdtDigits.Size = new Size(39, 21);
			EdtDigits.TabIndex = 12;
			// 
			// LblDigits
			// 
			LblDigits.AutoSize = true;
			LblDigits.Location = new Point(10, 135);
			LblDigits.Name = "LblDigits";
			LblDigits.Size = new Size(38, 15);
			LblDigits.TabIndex = 11;
			LblDigits.Text = "Digits";
			// 
			// ChkSumsTotal
			// 
			ChkSumsTotal.AutoSize = true;
			ChkSumsTotal.Location = new Point(509, 74);
			ChkSumsTotal.Name = "ChkSumsTotal";
			ChkSumsTotal.Size = new Size(53, 19);
			ChkSumsTotal.TabIndex = 8;
			ChkSumsTotal.Text = "Total";
			ChkSumsTotal.UseVisualStyleBackColor = true;
			// 
			// CbbSums
			// 
			CbbSums.DropDownStyle = ComboBoxStyle.DropDownList;
			CbbSums.FormattingEnabled = true;
			CbbSums.Items.AddRange(new object[] { "Hide", "Sum", "Progressive", "Sum (no factor)", "Sum + Sum (no factor)", "Sum + Sum (no start value)" });
			CbbSums.Location = new Point(216, 70);
			CbbSums.Name = "CbbSums";
			CbbSums.Size = new Size(283, 23);
			CbbSums.TabIndex = 7;
			// 
			// LblSums
			// 
			LblSums.AutoSize = true;
			LblSums.Location = new Point(9, 75);
			LblSums.Name = "LblSums";
			LblSums.Size = new Size(39, 15);
			LblSums.TabIndex = 6;
			LblSums.Text = "Sums";
			// 
			// ChkAverageValuesEmptyLines
			// 
			ChkAverageValuesEmptyLines.AutoSize = true;
			ChkAverageValuesEmptyLines.Location = new Point(509, 43);
			ChkAverageValuesEmptyLines.Name = "ChkAverageValuesEmptyLines";
			ChkAverageValuesEmptyLines.Size = new Size(131, 19);
			ChkAverageValuesEmptyLines.TabIndex = 5;
			ChkAverageValuesEmptyLines.Text = "Include empty lines";
			ChkAverageValuesEmptyLines.UseVisualStyleBackColor = true;
			// 
			// CbbAverageValues
			// 
			CbbAverageValues.DropDownStyle = ComboBoxStyle.DropDownList;
			CbbAverageValues.FormattingEnabled = true;
			CbbAverageValues.Items.AddRange(new object[] { "Hide", "Average", "Progressive" });
			CbbAverageValues.Location = new Point(216, 41);
			CbbAverageValues.Name = "CbbAverageValues";
			CbbAverageValues.Size = new Size(166, 23);
			CbbAverageValues.TabIndex = 4;
			// 
			// LblAverageValues
			// 
			LblAverageValues.AutoSize = true;
			LblAverageValues.Location = new Point(9, 45);
			LblAverageValues.Name = "LblAverageValues";
			LblAverageValues.Size = new Size(89, 15);
			LblAverageValues.TabIndex = 3;
			LblAverageValues.Text = "Average values";
			// 
			// ChkDayValuesTotal
			// 
			ChkDayValuesTotal.AutoSize = true;
			ChkDayValuesTotal.Location = new Point(509, 14);
			ChkDayValuesTotal.Name = "ChkDayValuesTotal";
			ChkDayValuesTotal.Size = new Size(53, 19);
			ChkDayValuesTotal.TabIndex = 2;
			ChkDayValuesTotal.Text = "Total";
			ChkDayValuesTotal.UseVisualStyleBackColor = true;
			// 
			// CbbDayValues
			// 
			CbbDayValues.DropDownStyle = ComboBoxStyle.DropDownList;
			CbbDayValues.FormattingEnabled = true;
			CbbDayValues.Items.AddRange(new object[] { "Hide", "Value", "Difference" });
			CbbDayValues.Location = new Point(216, 12);
			CbbDayValues.Name = "CbbDayValues";
			CbbDayValues.Size = new Size(166, 23);
			CbbDayValues.TabIndex = 1;
			// 
			// LblDayValues
			// 
			LblDayValues.AutoSize = true;
			LblDayValues.Location = new Point(9, 15);
			LblDayValues.Name = "LblDayValues";
			LblDayValues.Size = new Size(66, 15);
			LblDayValues.TabIndex = 0;
			LblDayValues.Text = "Day values";
			// 
			// TabDefaults
			// 
			TabDefaults.BackColor = Color.White;
			TabDefaults.Controls.Add(BtnDefaultsReset);
			TabDefaults.Controls.Add(BtnDefaultsSave);
			TabDefaults.Controls.Add(BtnDefaultsOpen);
			TabDefaults.Controls.Add(LblDataPresets);
			TabDefaults.Controls.Add(EdtDefaultFactor8);
			TabDefaults.Controls.Add(LblDefaultFactor8);
			TabDefaults.Controls.Add(ChkDefaultData8);
			TabDefaults.Controls.Add(EdtDefaultData8);
			TabDefaults.Controls.Add(EdtDefaultFactor7);
			TabDefaults.Controls.Add(LblDefaultFactor7);
			TabDefaults.Controls.Add(ChkDefaultData7);
			TabDefaults.Controls.Add(EdtDefaultData7);
			TabDefaults.Controls.Add(EdtDefaultFactor6);
			TabDefaults.Controls.Add(LblDefaultFactor6);
			TabDefaults.Controls.Add(ChkDefaultData6);
			TabDefaults.Controls.Add(EdtDefaultData6);
			TabDefaults.Controls.Add(EdtDefaultFactor5);
			TabDefaults.Controls.Add(LblDefaultFactor5);
			TabDefaults.Controls.Add(ChkDefaultData5);
			TabDefaults.Controls.Add(EdtDefaultData5);
			TabDefaults.Controls.Add(EdtDefaultFactor4);
			TabDefaults.Controls.Add(LblDefaultFactor4);
			TabDefaults.Controls.Add(ChkDefaultData4);
			TabDefaults.Controls.Add(EdtDefaultData4);
			TabDefaults.Controls.Add(EdtDefaultFactor3);
			TabDefaults.Controls.Add(LblDefaultFactor3);
			TabDefaults.Controls.Add(ChkDefaultData3);
			TabDefaults.Controls.Add(EdtDefaultData3);
			TabDefaults.Controls.Add(EdtDefaultFactor2);
			TabDefaults.Controls.Add(LblDefaultFactor2);
			TabDefaults.Controls.Add(ChkDefaultData2);
			TabDefaults.Controls.Add(EdtDefaultData2);
			TabDefaults.Controls.Add(EdtDefaultFactor1);
			TabDefaults.Controls.Add(LblDefaultFactor1);
			TabDefaults.Controls.Add(ChkDefaultData1);
			TabDefaults.Controls.Add(EdtDefaultData1);
			TabDefaults.Location = new Point(4, 24);
			TabDefaults.Name = "TabDefaults";
			TabDefaults.Padding = new Padding(3);
			TabDefaults.Size = new Size(745, 329);
			TabDefaults.TabIndex = 1;
			TabDefaults.Text = "Defaults";
			// 
			// LblDataPresets
			// 
			LblDataPresets.AutoSize = true;
			LblDataPresets.Location = new Point(9, 15);
			LblDataPresets.Name = "LblDataPresets";
			LblDataPresets.Size = new Size(80, 15);
			LblDataPresets.TabIndex = 0;
			LblDataPresets.Text = "Preset values";
			// 
			// EdtDefaultFactor8
			// 
			EdtDefaultFactor8.Location = new Point(505, 253);
			EdtDefaultFactor8.Name = "EdtDefaultFactor8";
			EdtDefaultFactor8.Size = new Size(55, 21);
			EdtDefaultFactor8.TabIndex = 32;
			// 
			// LblDefaultFactor8
			// 
			LblDefaultFactor8.AutoSize = true;
			LblDefaultFactor8.Location = new Point(340, 257);
			LblDefaultFactor8.Name = "LblDefaultFactor8";
			LblDefaultFactor8.Size = new Size(89, 15);
			LblDefaultFactor8.TabIndex = 31;
			LblDefaultFactor8.Text = "Default factor 8";
			// 
			// ChkDefaultData8
			// 
			ChkDefaultData8.AutoSize = true;
			ChkDefaultData8.Location = new Point(12, 256);
			ChkDefaultData8.Name = "ChkDefaultData8";
			ChkDefaultData8.Size = new Size(102, 19);
			ChkDefaultData8.TabIndex = 29;
			ChkDefaultData8.Text = "Default data 8";
			ChkDefaultData8.UseVisualStyleBackColor = true;
			// 
			// EdtDefaultData8
			// 
			EdtDefaultData8.Location = new Point(171, 253);
			EdtDefaultData8.Name = "EdtDefaultData8";
			EdtDefaultData8.Size = new Size(140, 21);
			EdtDefaultData8.TabIndex = 30;
			// 
			// EdtDefaultFactor7
			// 
			EdtDefaultFactor7.Location = new Point(505, 223);
			EdtDefaultFactor7.Name = "EdtDefaultFactor7";
			EdtDefaultFactor7.Size = new Size(55, 21);
			EdtDefaultFactor7.TabIndex = 28;
			// 
			// LblDefaultFactor7
			// 
			LblDefaultFactor7.AutoSize = true;
			LblDefaultFactor7.Location = new Point(340, 226);
			LblDefaultFactor7.Name = "LblDefaultFactor7";
			LblDefaultFactor7.Size = new Size(89, 15);
			LblDefaultFactor7.TabIndex = 27;
			LblDefaultFactor7.Text = "Default factor 7";
			// 
			// ChkDefaultData7
			// 
			ChkDefaultData7.AutoSize = true;
			ChkDefaultData7.Location = new Point(12, 225);
			ChkDefaultData7.Name = "ChkDefaultData7";
			ChkDefaultData7.Size = new Size(102, 19);
			ChkDefaultData7.TabIndex = 25;
			ChkDefaultData7.Text = "Default data 7";
			ChkDefaultData7.UseVisualStyleBackColor = true;
			// 
			// EdtDefaultData7
			// 
			EdtDefaultData7.Location = new Point(171, 223);
			EdtDefaultData7.Name = "EdtDefaultData7";
			EdtDefaultData7.Size = new Size(140, 21);
			EdtDefaultData7.TabIndex = 26;
			// 
			// EdtDefaultFactor6
			// 
			EdtDefaultFactor6.Location = new Point(505, 193);
			EdtDefaultFactor6.Name = "EdtDefaultFactor6";
			EdtDefaultFactor6.Size = new Size(55, 21);
			EdtDefaultFactor6.TabIndex = 24;
			// 
			// LblDefaultFactor6
			// 
			LblDefaultFactor6.AutoSize = true;
			LblDefaultFactor6.Location = new Point(340, 196);
			LblDefaultFactor6.Name = "LblDefaultFactor6";
			LblDefaultFactor6.Size = new Size(89, 15);
			LblDefaultFactor6.TabIndex = 23;
			LblDefaultFactor6.Text = "Default factor 6";
			// 
			// ChkDefaultData6
			// 
			ChkDefaultData6.AutoSize = true;
			ChkDefaultData6.Location = new Point(12, 195);
			ChkDefaultData6.Name = "ChkDefaultData6";
			ChkDefaultData6.Size = new Size(102, 19);
			ChkDefaultData6.TabIndex = 21;
			ChkDefaultData6.Text = "Default data 6";
			ChkDefaultData6.UseVisualStyleBackColor = true;
			// 
			// EdtDefaultData6
			// 
			EdtDefaultData6.Location = new Point(171, 193);
			EdtDefaultData6.Name = "EdtDefaultData6";
			EdtDefaultData6.Size = new Size(140, 21);
			EdtDefaultData6.TabIndex = 22;
			// 
			// EdtDefaultFactor5
			// 
			EdtDefaultFactor5.Location = new Point(505, 163);
			EdtDefaultFactor5.Name = "EdtDefaultFactor5";
			EdtDefaultFactor5.Size = new Size(55, 21);
			EdtDefaultFactor5.TabIndex = 20;
			// 
			// LblDefaultFactor5
			// 
			LblDefaultFactor5.AutoSize = true;
			LblDefaultFactor5.Location = new Point(340, 167);
			LblDefaultFactor5.Name = "LblDefaultFactor5";
			LblDefaultFactor5.Size = new Size(89, 15);
			LblDefaultFactor5.TabIndex = 19;
			LblDefaultFactor5.Text = "Default factor 5";
			// 
			// ChkDefaultData5
			// 
			ChkDefaultData5.AutoSize = true;
			ChkDefaultData5.Location = new Point(12, 165);
			ChkDefaultData5.Name = "ChkDefaultData5";
			ChkDefaultData5.Size = new Size(102, 19);
			ChkDefaultData5.TabIndex = 17;
			ChkDefaultData5.Text = "Default data 5";
			ChkDefaultData5.UseVisualStyleBackColor = true;
			// 
			// EdtDefaultData5
			// 
			EdtDefaultData5.Location = new Point(171, 163);
			EdtDefaultData5.Name = "EdtDefaultData5";
			EdtDefaultData5.Size = new Size(140, 21);
			EdtDefaultData5.TabIndex = 18;
			// 
			// EdtDefaultFactor4
			// 
			EdtDefaultFactor4.Location = new Point(505, 133);
			EdtDefaultFactor4.Name = "EdtDefaultFactor4";
			EdtDefaultFactor4.Size = new Size(55, 21);
			EdtDefaultFactor4.TabIndex = 16;
			// 
			// LblDefaultFactor4
			// 
			LblDefaultFactor4.AutoSize = true;
			LblDefaultFactor4.Location = new Point(340, 136);
			LblDefaultFactor4.Name = "LblDefaultFactor4";
			LblDefaultFactor4.Size = new Size(89, 15);
			LblDefaultFactor4.TabIndex = 15;
			LblDefaultFactor4.Text = "Default factor 4";
			// 
			// ChkDefaultData4
			// 
			ChkDefaultData4.AutoSize = true;
			ChkDefaultData4.Location = new Point(12, 135);
			ChkDefaultData4.Name = "ChkDefaultData4";
			ChkDefaultData4.Size = new Size(102, 19);
			ChkDefaultData4.TabIndex = 13;
			ChkDefaultData4.Text = "Default data 4";
			ChkDefaultData4.UseVisualStyleBackColor = true;
			// 
			// EdtDefaultData4
			// 
			EdtDefaultData4.Location = new Point(171, 133);
			EdtDefaultData4.Name = "EdtDefaultData4";
			EdtDefaultData4.Size = new Size(140, 21);
			EdtDefaultData4.TabIndex = 14;
			// 
			// EdtDefaultFactor3
			// 
			EdtDefaultFactor3.Location = new Point(505, 103);
			EdtDefaultFactor3.Name = "EdtDefaultFactor3";
			EdtDefaultFactor3.Size = new Size(55, 21);
			EdtDefaultFactor3.TabIndex = 12;
			// 
			// LblDefaultFactor3
			// 
			LblDefaultFactor3.AutoSize = true;
			LblDefaultFactor3.Location = new Point(340, 107);
			LblDefaultFactor3.Name = "LblDefaultFactor3";
			LblDefaultFactor3.Size = new Size(89, 15);
			LblDefaultFactor3.TabIndex = 11;
			LblDefaultFactor3.Text = "Default factor 3";
			// 
			// ChkDefaultData3
			// 
			ChkDefaultData3.AutoSize = true;
			ChkDefaultData3.Location = new Point(12, 105);
			ChkDefaultData3.Name = "ChkDefaultData3";
			ChkDefaultData3.Size = new Size(102, 19);
			ChkDefaultData3.TabIndex = 9;
			ChkDefaultData3.Text = "Default data 3";
			ChkDefaultData3.UseVisualStyleBackColor = true;
			// 
			// EdtDefaultData3
			// 
			EdtDefaultData3.Location = new Point(171, 103);
			EdtDefaultData3.Name = "EdtDefaultData3";
			EdtDefaultData3.Size = new Size(140, 21);
			EdtDefaultData3.TabIndex = 10;
			// 
			// EdtDefaultFactor2
			// 
			EdtDefaultFactor2.Location = new Point(505, 73);
			EdtDefaultFactor2.Name = "EdtDefaultFactor2";
			EdtDefaultFactor2.Size = new Size(55, 21);
			EdtDefaultFactor2.TabIndex = 8;
			// 
			// LblDefaultFactor2
			// 
			LblDefaultFactor2.AutoSize = true;
			LblDefaultFactor2.Location = new Point(340, 76);
			LblDefaultFactor2.Name = "LblDefaultFactor2";
			LblDefaultFactor2.Size = new Size(89, 15);
			LblDefaultFactor2.TabIndex = 7;
			LblDefaultFactor2.Text = "Default factor 2";
			// 
			// ChkDefaultData2
			// 
			ChkDefaultData2.AutoSize = true;
			ChkDefaultData2.Location = new Point(12, 75);
			ChkDefaultData2.Name = "ChkDefaultData2";
			ChkDefaultData2.Size = new Size(102, 19);
			ChkDefaultData2.TabIndex = 5;
			ChkDefaultData2.Text = "Default data 2";
			ChkDefaultData2.UseVisualStyleBackColor = true;
			// 
			// EdtDefaultData2
			// 
			EdtDefaultData2.Location = new Point(171, 73);
			EdtDefaultData2.Name = "EdtDefaultData2";
			EdtDefaultData2.Size = new Size(140, 21);
			EdtDefaultData2.TabIndex = 6;
			// 
			// EdtDefaultFactor1
			// 
			EdtDefaultFactor1.Location = new Point(505, 43);
			EdtDefaultFactor1.Name = "EdtDefaultFactor1";
			EdtDefaultFactor1.Size = new Size(55, 21);
			EdtDefaultFactor1.TabIndex = 4;
			// 
			// LblDefaultFactor1
			// 
			LblDefaultFactor1.AutoSize = true;
			LblDefaultFactor1.Location = new Point(340, 46);
			LblDefaultFactor1.Name = "LblDefaultFactor1";
			LblDefaultFactor1.Size = new Size(89, 15);
			LblDefaultFactor1.TabIndex = 3;
			LblDefaultFactor1.Text = "Default factor 1";
			// 
			// ChkDefaultData1
			// 
			ChkDefaultData1.AutoSize = true;
			ChkDefaultData1.Location = new Point(12, 45);
			ChkDefaultData1.Name = "ChkDefaultData1";
			ChkDefaultData1.Size = new Size(102, 19);
			ChkDefaultData1.TabIndex = 1;
			ChkDefaultData1.Text = "Default data 1";
			ChkDefaultData1.UseVisualStyleBackColor = true;
			// 
			// EdtDefaultData1
			// 
			EdtDefaultData1.Location = new Point(171, 43);
			EdtDefaultData1.Name = "EdtDefaultData1";
			EdtDefaultData1.Size = new Size(140, 21);
			EdtDefaultData1.TabIndex = 2;
			// 
			// BtnDefaultsOpen
			// 
			BtnDefaultsOpen.Location = new Point(477, 290);
			BtnDefaultsOpen.Name = "BtnDefaultsOpen";
			BtnDefaultsOpen.Size = new Size(110, 26);
			BtnDefaultsOpen.TabIndex = 33;
			BtnDefaultsOpen.Text = "Open";
			BtnDefaultsOpen.UseVisualStyleBackColor = true;
			BtnDefaultsOpen.Click += BtnDefaultsOpen_Click;
			// 
			// BtnDefaultsSave
			// 
			BtnDefaultsSave.Location = new Point(593, 290);
			BtnDefaultsSave.Name = "BtnDefaultsSave";
			BtnDefaultsSave.Size = new Size(110, 26);
			BtnDefaultsSave.TabIndex = 34;
			BtnDefaultsSave.Text = "Save";
			BtnDefaultsSave.UseVisualStyleBackColor = true;
			BtnDefaultsSave.Click += BtnDefaultsSave_Click;
			// 
			// BtnCSVSeparatorReset
			// 
			BtnCSVSeparatorReset.Location = new Point(259, 47);
			BtnCSVSeparatorReset.Name = "BtnCSVSeparatorReset";
			BtnCSVSeparatorReset.Size = new Size(28, 26);
			BtnCSVSeparatorReset.TabIndex = 4;
			BtnCSVSeparatorReset.Text = "<";
			BtnCSVSeparatorReset.UseVisualStyleBackColor = true;
			BtnCSVSeparatorReset.Click += BtnCSVSeparatorReset_Click;
			// 
			// BtnDefaultsReset
			// 
			BtnDefaultsReset.Location = new Point(709, 290);
			BtnDefaultsReset.Name = "BtnDefaultsReset";
			BtnDefaultsReset.Size = new Size(28, 26);
			BtnDefaultsReset.TabIndex = 35;
			BtnDefaultsReset.Text = "<";
			BtnDefaultsReset.UseVisualStyleBackColor = true;
			BtnDefaultsReset.Click += BtnDefaultsReset_Click;
			// 
			// OpdFile
			// 
			OpdFile.DefaultExt = "acond";
			OpdFile.Filter = "(*.ACOND)|*.acond";
			// 
			// SvdFile
			// 
			SvdFile.DefaultExt = "acond";
			SvdFile.Filter = "(*.ACOND)|*.acond";
			// 
			// FrmOptions
			// 
			AcceptButton = BtnOK;
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(753, 393);
			Controls.Add(TabMain);
			Controls.Add(BtnCancel);
			Controls.Add(BtnOK);
			Font = new Font("Microsoft Sans Serif", 9F);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmOptions";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Options";
			TabMain.ResumeLayout(false);
			TabProgram.ResumeLayout(false);
			TabProgram.PerformLayout();
			TabLayout.ResumeLayout(false);
			TabLayout.PerformLayout();
			TabDefaults.ResumeLayout(false);
			TabDefaults.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// Copies every setting from m_tOptions into its control; combos are set by index, so each
		/// stored index must be -1 or below that combo's item count or WinForms throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void InitOptions()
		{
			// Lists the encodings available on this platform, which replace the fixed charset
			// list.
			EncodingInfo[] tEncoding = Encoding.GetEncodings();

			EdtCSVSeparator.Text = m_tOptions.m_sCSVSeparator;
			CbbCSVExport.SelectedIndex = m_tOptions.m_iExportType;
			ChkStoreSettingsPerFile.Checked = m_tOptions.m_bStoreSettingsPerFile;
			ChkUseLastDayOfMonth.Checked = m_tOptions.m_bUseLastDayOfMonth;

			EdtTableName.Text = m_tOptions.m_sTableName;
			EdtDateColumn.Text = m_tOptions.m_sDateColumn;

			// Swatches are loaded from the stored scheme, which at this point matches the scratch
			// copy taken in the constructor.
			PnlColorEditFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.EditFont);
			PnlColorEdit.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);
			PnlColorButtonFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
			PnlColorButton.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Button);
			PnlColorControlFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
			PnlColorForm.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form);
			PnlColorPanel.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Panel);
			PnlColorHeaderFont.BackColor = m_tOptions.m_tFormColors.GetCustomColor("HeaderFont");
			PnlColorHeader.BackColor = m_tOptions.m_tFormColors.GetCustomColor("Header");

			BtnFont.Text = Font.Name;
			FodFont.Font = Font;

			CbbCharset.Items.Clear();
			foreach (EncodingInfo tInfo in tEncoding)
			{
				CbbCharset.Items.Add(tInfo.Name);
			}

			// Clearing the selection first lets a stored charset that is not in the list still
			// appear as text.
			CbbCharset.SelectedIndex = -1;
			CbbCharset.Text = m_tOptions.m_sCharset;

			CbbDayValues.SelectedIndex = m_tOptions.m_iDayValueState;
			ChkDayValuesTotal.Checked = m_tOptions.m_bDayValuesTotal;
			CbbAverageValues.SelectedIndex = m_tOptions.m_iAverageValueState;
			ChkAverageValuesEmptyLines.Checked = m_tOptions.m_bAverageValuesEmptyLines;
			CbbSums.SelectedIndex = m_tOptions.m_iSumValueState;
			ChkSumsTotal.Checked = m_tOptions.m_bSumsTotal;
			EdtDigits.Text = m_tOptions.m_iDisplayDigits.ToString();
			EdtDecimalSeparator.Text = m_tOptions.m_sDecimalSeparator;
			CbbDateFormat.Text = m_tOptions.m_sDateFormat;
			ChkHideInactiveColumns.Checked = m_tOptions.m_bHideInactiveColumns;
			ChkAutosizeColumns.Checked = m_tOptions.m_bAutosizeColumns;
			ChkShowYesterdayValues.Checked = m_tOptions.m_bShowYesterdayValues;
			ChkYesterdayWarning.Checked = m_tOptions.m_bShowYesterdayWarning;
			// The enabled state follows the checkbox, so a disabled combo still shows the stored
			// warning type.
			CbbYesterdayWarning.Enabled = ChkYesterdayWarning.Checked;
			CbbYesterdayWarning.SelectedIndex = m_tOptions.m_iYesterdayWarningType;

			InitDefaultValues(m_tOptions.m_tDefaultValues);
		}

		/// <summary>
		/// For each of CCON_COLCOUNT_DATA rows copies name, factor and active flag; the row lists
		/// hold eight entries, so that count must not exceed eight. For i = 0 the values go to row
		/// 1 controls.
		/// </summary>
		private void InitDefaultValues(ClassDefaultValues tDefaults)
		{
			string sValue;

			for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
			{
				m_taEdtDefaultData[i].Text = tDefaults.GetName(i);

				// The factor is reformatted with the current decimal separator and display digits
				// before it is shown.
				sValue = ExternalToCustomSeparator(tDefaults.GetFactor(i));
				m_taEdtDefaultFactor[i].Text = sValue;
				m_taChkDefaultData[i].Checked = tDefaults.GetActive(i);
			}
		}

		/// <summary>
		/// Writes control values back into m_tOptions; the CSV separator, charset, digits, decimal
		/// separator and date format keep their old value when the field is left empty.
		/// </summary>
		public void StoreOptions()
		{
			if (EdtCSVSeparator.Text != "")
			{
				m_tOptions.m_sCSVSeparator = EdtCSVSeparator.Text;
			}
			m_tOptions.m_iExportType = CbbCSVExport.SelectedIndex;
			m_tOptions.m_bStoreSettingsPerFile = ChkStoreSettingsPerFile.Checked;
			m_tOptions.m_bUseLastDayOfMonth = ChkUseLastDayOfMonth.Checked;

			m_tOptions.m_sTableName = EdtTableName.Text;
			m_tOptions.m_sDateColumn = EdtDateColumn.Text;

			// Colors are taken from the swatch panels, which always mirror the last pick or reset.
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.EditFont, PnlColorEditFont.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Edit, PnlColorEdit.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Button, PnlColorButton.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ControlFont, PnlColorControlFont.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Form, PnlColorForm.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Panel, PnlColorPanel.BackColor);
			m_tOptions.m_tFormColors.SetCustomColor("HeaderFont", PnlColorHeaderFont.BackColor);
			m_tOptions.m_tFormColors.SetCustomColor("Header", PnlColorHeader.BackColor);

			m_tOptions.m_bUseFontSettings = m_bUseFontSettings;
			// Font name and size are stored even when m_bUseFontSettings is false.
			m_tOptions.m_sFontName = Font.Name;
			m_tOptions.m_fFontSize = Font.Size;

			if (CbbCharset.Text != "")
			{
				m_tOptions.m_sCharset = CbbCharset.Text;
			}

			m_tOptions.m_iDayValueState = CbbDayValues.SelectedIndex;
			m_tOptions.m_bDayValuesTotal = ChkDayValuesTotal.Checked;
			m_tOptions.m_iAverageValueState = CbbAverageValues.SelectedIndex;
			m_tOptions.m_bAverageValuesEmptyLines = ChkAverageValuesEmptyLines.Checked;
			m_tOptions.m_iSumValueState = CbbSums.SelectedIndex;
			m_tOptions.m_bSumsTotal = ChkSumsTotal.Checked;
			try
			{
				if (EdtDigits.Text != "")
				{
					// int.Parse throws on text such as "ab"; the catch then stores
					// CCON_COLCOUNT_DATA as the digit count instead of the typed value.
					m_tOptions.m_iDisplayDigits = int.Parse(EdtDigits.Text);
				}
			}
			catch (Exception)
			{
				m_tOptions.m_iDisplayDigits = ClassConsumption.CCON_COLCOUNT_DATA;
			}
			// The factors are shown with the stored separator, so they are converted before a
			// new one is stored.
			StoreDefaultValues(ref m_tOptions.m_tDefaultValues);
			// An empty decimal separator, like an empty date format below, leaves the stored one
			// unchanged.
			if (EdtDecimalSeparator.Text != "")
			{
				m_tOptions.m_sDecimalSeparator = EdtDecimalSeparator.Text;
			}
			if (CbbDateFormat.Text != "")
			{
				m_tOptions.m_sDateFormat = CbbDateFormat.Text;
			}
			m_tOptions.m_bHideInactiveColumns = ChkHideInactiveColumns.Checked;
			m_tOptions.m_bAutosizeColumns = ChkAutosizeColumns.Checked;
			m_tOptions.m_bShowYesterdayValues = ChkShowYesterdayValues.Checked;
			m_tOptions.m_bShowYesterdayWarning = ChkYesterdayWarning.Checked;
			m_tOptions.m_iYesterdayWarningType = CbbYesterdayWarning.SelectedIndex;
		}

		/// <summary>
		/// Reverse of InitDefaultValues: each row's name, factor and active flag go into tDefaults
		/// at the same index, with the factor converted using whatever decimal separator m_tOptions
		/// holds at call time.
		/// </summary>
		private void StoreDefaultValues(ref ClassDefaultValues tDefaults)
		{
			string sValue;

			for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
			{
				tDefaults.SetName(m_taEdtDefaultData[i].Text, i);

				sValue = CustomToExternalSeparator(m_taEdtDefaultFactor[i].Text);
				tDefaults.SetFactor(sValue, i);
				tDefaults.SetActive(m_taChkDefaultData[i].Checked, i);
			}
		}

		/// <summary>
		/// Reads the separator and digit count from m_tOptions on every call, so its result depends
		/// on when it runs.
		/// </summary>
		public string ExternalToCustomSeparator(string sValue)
		{
			return m_tConsumption.ReplaceToCustomDecimalSeparator(sValue, m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);
		}

		/// <summary>
		/// Like the method above, reads the separator from m_tOptions at call time.
		/// </summary>
		public string CustomToExternalSeparator(string sValue)
		{
			return m_tConsumption.ReplaceToExternalDecimalSeparatorCustom(sValue, m_tOptions.m_sDecimalSeparator);
		}

		/// <summary>
		/// Gathers the numbered row controls into lists so rows can be handled by index; list
		/// position 0 holds the row 1 controls.
		/// </summary>
		private void BuildControlArray()
		{
			m_taEdtDefaultData = new List<TextBox>
			{
				EdtDefaultData1,
				EdtDefaultData2,
				EdtDefaultData3,
				EdtDefaultData4,
				EdtDefaultData5,
				EdtDefaultData6,
				EdtDefaultData7,
				EdtDefaultData8
			};
			m_taEdtDefaultFactor = new List<TextBox>
			{
				EdtDefaultFactor1,
				EdtDefaultFactor2,
				EdtDefaultFactor3,
				EdtDefaultFactor4,
				EdtDefaultFactor5,
				EdtDefaultFactor6,
				EdtDefaultFactor7,
				EdtDefaultFactor8
			};
			m_taChkDefaultData = new List<CheckBox>
			{
				ChkDefaultData1,
				ChkDefaultData2,
				ChkDefaultData3,
				ChkDefaultData4,
				ChkDefaultData5,
				ChkDefaultData6,
				ChkDefaultData7,
				ChkDefaultData8
			};
			m_taLblDefaultFactor = new List<Label>
			{
				LblDefaultFactor1,
				LblDefaultFactor2,
				LblDefaultFactor3,
				LblDefaultFactor4,
				LblDefaultFactor5,
				LblDefaultFactor6,
				LblDefaultFactor7,
				LblDefaultFactor8
			};
		}

		/// <summary>
		/// Replaces each caption with the language entry for its key, using the English text when
		/// no entry is found; runs after InitOptions.
		/// </summary>
		private void SetLanguage()
		{
			Text = m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");
			TabProgram.Text = m_tLanguage.EntryGetString("FrmOptions.TabProgram", "Program");
			LblCSVSeparator.Text = m_tLanguage.EntryGetString("FrmOptions.LblCSVSeparator", "CSV separator");
			LblCSVExport.Text = m_tLanguage.EntryGetString("FrmOptions.LblCSVExport", "CSV export");
			ChkUseLastDayOfMonth.Text = m_tLanguage.EntryGetString("FrmOptions.ChkUseLastDayOfMonth", "Use last day of month");
			ChkStoreSettingsPerFile.Text = m_tLanguage.EntryGetString("FrmOptions.ChkStoreSettingsPerFile", "Store settings per file");
			// Combo items are replaced in place by index, so item counts and the selected indexes
			// set by InitOptions stay valid.
			CbbCSVExport.Items[0] = m_tLanguage.EntryGetString("FrmOptions.CbbCSVExport0", "Simple");
			CbbCSVExport.Items[1] = m_tLanguage.EntryGetString("FrmOptions.CbbCSVExport1", "Extended");
			CbbCSVExport.Items[2] = m_tLanguage.EntryGetString("FrmOptions.CbbCSVExport2", "Extended with sums");
			CbbCSVExport.Items[3] = m_tLanguage.EntryGetString("FrmOptions.CbbCSVExport3", "Extended progressive");
			LblTableName.Text = m_tLanguage.EntryGetString("FrmOptions.LblTableName", "Table name (SQL)");
			LblDateColumn.Text = m_tLanguage.EntryGetString("FrmOptions.LblDateColumn", "Date column (SQL)");
			LblColors.Text = m_tLanguage.EntryGetString("FrmOptions.LblColors", "Colors");
			LblFont.Text = m_tLanguage.EntryGetString("FrmOptions.LblFont", "Font");
			LblCharset.Text = m_tLanguage.EntryGetString("FrmOptions.LblCharset", "Charset");
			TabLayout.Text = m_tLanguage.EntryGetString("FrmOptions.TabLayout", "Layout");
			LblDayValues.Text = m_tLanguage.EntryGetString("FrmOptions.LblDayValues", "Day values");
			CbbDayValues.Items[0] = m_tLanguage.EntryGetString("FrmOptions.CbbDayValues0", "Hide");
			CbbDayValues.Items[1] = m_tLanguage.EntryGetString("FrmOptions.CbbDayValues1", "Value");
			CbbDayValues.Items[2] = m_tLanguage.EntryGetString("FrmOptions.CbbDayValues2", "Difference");
			ChkDayValuesTotal.Text = m_tLanguage.EntryGetString("FrmOptions.ChkDayValuesTotal", "Total");
			LblAverageValues.Text = m_tLanguage.EntryGetString("FrmOptions.LblAverageValues", "Average values");
			CbbAverageValues.Items[0] = m_tLanguage.EntryGetString("FrmOptions.CbbAverageValues0", "Hide");
			CbbAverageValues.Items[1] = m_tLanguage.EntryGetString("FrmOptions.CbbAverageValues1", "Average");
			CbbAverageValues.Items[2] = m_tLanguage.EntryGetString("FrmOptions.CbbAverageValues2", "Progressive");
			ChkAverageValuesEmptyLines.Text = m_tLanguage.EntryGetString("FrmOptions.ChkAverageValuesEmptyLines", "Include empty lines");
			LblSums.Text = m_tLanguage.EntryGetString("FrmOptions.LblSums", "Sums");
			CbbSums.Items[0] = m_tLanguage.EntryGetString("FrmOptions.CbbSums0", "Hide");
			CbbSums.Items[1] = m_tLanguage.EntryGetString("FrmOptions.CbbSums1", "Sum");
			CbbSums.Items[2] = m_tLanguage.EntryGetString("FrmOptions.CbbSums2", "Progressive");
			CbbSums.Items[3] = m_tLanguage.EntryGetString("FrmOptions.CbbSums3", "Sum (no factors)");
			CbbSums.Items[4] = m_tLanguage.EntryGetString("FrmOptions.CbbSums4", "Sum + Sum (no factors)");
			CbbSums.Items[5] = m_tLanguage.EntryGetString("FrmOptions.CbbSums5", "Sum + Sum (no start values)");
			ChkSumsTotal.Text = m_tLanguage.EntryGetString("FrmOptions.ChkSumsTotal", "Total");
			LblDigits.Text = m_tLanguage.EntryGetString("FrmOptions.LblDigits", "Digits");
			LblDecimalSeparator.Text = m_tLanguage.EntryGetString("FrmOptions.LblDecimalSeparator", "Decimal separator");
			ChkAutosizeColumns.Text = m_tLanguage.EntryGetString("FrmOptions.ChkAutosizeColumns", "Autosize columns");
			ChkHideInactiveColumns.Text = m_tLanguage.EntryGetString("FrmOptions.ChkHideInactiveColumns", "Hide inactive columns");
			LblDateFormat.Text = m_tLanguage.EntryGetString("FrmOptions.LblDateFormat", "Date format");
			ChkShowYesterdayValues.Text = m_tLanguage.EntryGetString("FrmOptions.ChkShowYesterdayValues", "Show values of yesterday");
			ChkYesterdayWarning.Text = m_tLanguage.EntryGetString("FrmOptions.ChkYesterdayWarning", "Show warning");
			CbbYesterdayWarning.Items[0] = m_tLanguage.EntryGetString("FrmOptions.CbbYesterdayWarning0", "If value < yesterday");
			CbbYesterdayWarning.Items[1] = m_tLanguage.EntryGetString("FrmOptions.CbbYesterdayWarning1", "If value <= yesterday");
			CbbYesterdayWarning.Items[2] = m_tLanguage.EntryGetString("FrmOptions.CbbYesterdayWarning2", "If value = yesterday");
			CbbYesterdayWarning.Items[3] = m_tLanguage.EntryGetString("FrmOptions.CbbYesterdayWarning3", "If value >= yesterday");
			CbbYesterdayWarning.Items[4] = m_tLanguage.EntryGetString("FrmOptions.CbbYesterdayWarning4", "If value > yesterday");
			TabDefaults.Text = m_tLanguage.EntryGetString("FrmOptions.TabDefaults", "Defaults");
			LblDataPresets.Text = m_tLanguage.EntryGetString("FrmOptions.LblDataPresets", "Preset values");

			// Row captions are built from one shared entry plus the row number, for example "Data
			// 3" and "Factor 3" when i is 2.
			for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
			{
				m_taChkDefaultData[i].Text = m_tLanguage.EntryGetString("FrmOptions.ChkDefaultData", "Data") + " " + (i + 1);
				m_taLblDefaultFactor[i].Text = m_tLanguage.EntryGetString("FrmOptions.LblDefaultFactor", "Factor") + " " + (i + 1);
			}

			BtnDefaultsOpen.Text = m_tLanguage.EntryGetString("FrmOptions.BtnDefaultsOpen", "Open");
			BtnDefaultsSave.Text = m_tLanguage.EntryGetString("FrmOptions.BtnDefaultsSave", "Save");

			BtnOK.Text = m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
			BtnCancel.Text = m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");

			TolTip.SetToolTip(PnlColorEditFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorEditFont", "Input box font"));
			TolTip.SetToolTip(PnlColorEdit, m_tLanguage.EntryGetString("FrmOptions.PnlColorEdit", "Input box background"));
			TolTip.SetToolTip(PnlColorButtonFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorButtonFont", "Button Font"));
			TolTip.SetToolTip(PnlColorButton, m_tLanguage.EntryGetString("FrmOptions.PnlColorButton", "Button background"));
			TolTip.SetToolTip(PnlColorControlFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorControlFont", "Control font"));
			TolTip.SetToolTip(PnlColorForm, m_tLanguage.EntryGetString("FrmOptions.PnlColorForm", "Form background"));
			TolTip.SetToolTip(PnlColorPanel, m_tLanguage.EntryGetString("FrmOptions.PnlColorPanel", "Panel background"));
			TolTip.SetToolTip(PnlColorHeaderFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorHeaderFont", "Header font"));
			TolTip.SetToolTip(PnlColorHeader, m_tLanguage.EntryGetString("FrmOptions.PnlColorHeader", "Header background"));
			TolTip.SetToolTip(BtnColorsReset, m_tLanguage.EntryGetString("FrmOptions.BtnColorsReset", "Reset/dark mode"));
			// All four reset buttons take their tooltip from the same language key.
			TolTip.SetToolTip(BtnCSVSeparatorReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
			TolTip.SetToolTip(BtnFontReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
			TolTip.SetToolTip(BtnCharsetReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
			TolTip.SetToolTip(BtnDefaultsReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
		}
	}
}
