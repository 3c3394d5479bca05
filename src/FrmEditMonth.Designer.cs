namespace ConsumptionCalc
{
    partial class FrmEditMonth
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditMonth));
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.OpdFile = new System.Windows.Forms.OpenFileDialog();
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpenDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenResetToDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.MenImportLastEntries = new System.Windows.Forms.ToolStripMenuItem();
            this.MenImportSums = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.ChkMonth = new System.Windows.Forms.CheckBox();
            this.EdtDataFactor8 = new System.Windows.Forms.TextBox();
            this.LblDataFactor8 = new System.Windows.Forms.Label();
            this.EdtDataStartVal8 = new System.Windows.Forms.TextBox();
            this.LblDataStartVal8 = new System.Windows.Forms.Label();
            this.EdtDataFactor7 = new System.Windows.Forms.TextBox();
            this.LblDataFactor7 = new System.Windows.Forms.Label();
            this.EdtDataStartVal7 = new System.Windows.Forms.TextBox();
            this.LblDataStartVal7 = new System.Windows.Forms.Label();
            this.EdtDataFactor6 = new System.Windows.Forms.TextBox();
            this.LblDataFactor6 = new System.Windows.Forms.Label();
            this.EdtDataStartVal6 = new System.Windows.Forms.TextBox();
            this.LblDataStartVal6 = new System.Windows.Forms.Label();
            this.EdtDataFactor5 = new System.Windows.Forms.TextBox();
            this.LblDataFactor5 = new System.Windows.Forms.Label();
            this.EdtDataStartVal5 = new System.Windows.Forms.TextBox();
            this.LblDataStartVal5 = new System.Windows.Forms.Label();
            this.EdtDataFactor4 = new System.Windows.Forms.TextBox();
            this.LblDataFactor4 = new System.Windows.Forms.Label();
            this.EdtDataStartVal4 = new System.Windows.Forms.TextBox();
            this.LblDataStartVal4 = new System.Windows.Forms.Label();
            this.EdtDataFactor3 = new System.Windows.Forms.TextBox();
            this.LblDataFactor3 = new System.Windows.Forms.Label();
            this.EdtDataStartVal3 = new System.Windows.Forms.TextBox();
            this.LblDataStartVal3 = new System.Windows.Forms.Label();
            this.EdtDataFactor2 = new System.Windows.Forms.TextBox();
            this.LblDataFactor2 = new System.Windows.Forms.Label();
            this.EdtDataStartVal2 = new System.Windows.Forms.TextBox();
            this.LblDataStartVal2 = new System.Windows.Forms.Label();
            this.EdtDataFactor1 = new System.Windows.Forms.TextBox();
            this.LblDataFactor1 = new System.Windows.Forms.Label();
            this.EdtDataStartVal1 = new System.Windows.Forms.TextBox();
            this.LblDataStartVal1 = new System.Windows.Forms.Label();
            this.ChkData8 = new System.Windows.Forms.CheckBox();
            this.EdtData8 = new System.Windows.Forms.TextBox();
            this.ChkData7 = new System.Windows.Forms.CheckBox();
            this.EdtData7 = new System.Windows.Forms.TextBox();
            this.ChkData6 = new System.Windows.Forms.CheckBox();
            this.EdtData6 = new System.Windows.Forms.TextBox();
            this.ChkData5 = new System.Windows.Forms.CheckBox();
            this.EdtData5 = new System.Windows.Forms.TextBox();
            this.ChkData4 = new System.Windows.Forms.CheckBox();
            this.EdtData4 = new System.Windows.Forms.TextBox();
            this.ChkData3 = new System.Windows.Forms.CheckBox();
            this.EdtData3 = new System.Windows.Forms.TextBox();
            this.EdtTitle = new System.Windows.Forms.TextBox();
            this.LblTitle = new System.Windows.Forms.Label();
            this.ChkData2 = new System.Windows.Forms.CheckBox();
            this.EdtData2 = new System.Windows.Forms.TextBox();
            this.ChkData1 = new System.Windows.Forms.CheckBox();
            this.EdtData1 = new System.Windows.Forms.TextBox();
            this.EdtYear = new System.Windows.Forms.TextBox();
            this.CbbMonth = new System.Windows.Forms.ComboBox();
            this.LblYear = new System.Windows.Forms.Label();
            this.OpdDefaults = new System.Windows.Forms.OpenFileDialog();
            this.SvdDefaults = new System.Windows.Forms.SaveFileDialog();
            this.MenMain.SuspendLayout();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.Location = new System.Drawing.Point(267, 362);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(383, 362);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // OpdFile
            // 
            this.OpdFile.DefaultExt = "acon";
            this.OpdFile.Filter = "Alternate ConsumptionCalc Files (*.acon)|*.acon";
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenEdit});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(760, 24);
            this.MenMain.TabIndex = 3;
            this.MenMain.Text = "menuStrip1";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenOpenDefaults,
            this.MenSaveDefaults});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(37, 20);
            this.MenFile.Text = "File";
            // 
            // MenOpenDefaults
            // 
            this.MenOpenDefaults.Name = "MenOpenDefaults";
            this.MenOpenDefaults.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenOpenDefaults.Size = new System.Drawing.Size(191, 22);
            this.MenOpenDefaults.Text = "Open defaults";
            this.MenOpenDefaults.Click += new System.EventHandler(this.MenOpenDefaults_Click);
            // 
            // MenSaveDefaults
            // 
            this.MenSaveDefaults.Name = "MenSaveDefaults";
            this.MenSaveDefaults.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenSaveDefaults.Size = new System.Drawing.Size(191, 22);
            this.MenSaveDefaults.Text = "Save defaults";
            this.MenSaveDefaults.Click += new System.EventHandler(this.MenSaveDefaults_Click);
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenResetToDefault,
            this.MenImportLastEntries,
            this.MenImportSums});
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Size = new System.Drawing.Size(39, 20);
            this.MenEdit.Text = "Edit";
            // 
            // MenResetToDefault
            // 
            this.MenResetToDefault.Name = "MenResetToDefault";
            this.MenResetToDefault.Size = new System.Drawing.Size(260, 22);
            this.MenResetToDefault.Text = "Reset to defaults";
            this.MenResetToDefault.Click += new System.EventHandler(this.MenResetToDefault_Click);
            // 
            // MenImportLastEntries
            // 
            this.MenImportLastEntries.Name = "MenImportLastEntries";
            this.MenImportLastEntries.Size = new System.Drawing.Size(260, 22);
            this.MenImportLastEntries.Text = "Import start values from last entries";
            this.MenImportLastEntries.Click += new System.EventHandler(this.MenImportLastEntries_Click);
            // 
            // MenImportSums
            // 
            this.MenImportSums.Name = "MenImportSums";
            this.MenImportSums.Size = new System.Drawing.Size(260, 22);
            this.MenImportSums.Text = "Import start values from sums";
            this.MenImportSums.Click += new System.EventHandler(this.MenImportSums_Click);
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.AutoScroll = true;
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.ChkMonth);
            this.PnlBackground.Controls.Add(this.EdtDataFactor8);
            this.PnlBackground.Controls.Add(this.LblDataFactor8);
            this.PnlBackground.Controls.Add(this.EdtDataStartVal8);
            this.PnlBackground.Controls.Add(this.LblDataStartVal8);
            this.PnlBackground.Controls.Add(this.EdtDataFactor7);
            this.PnlBackground.Controls.Add(this.LblDataFactor7);
            this.PnlBackground.Controls.Add(this.EdtDataStartVal7);
            this.PnlBackground.Controls.Add(this.LblDataStartVal7);
            this.PnlBackground.Controls.Add(this.EdtDataFactor6);
            this.PnlBackground.Controls.Add(this.LblDataFactor6);
            this.PnlBackground.Controls.Add(this.EdtDataStartVal6);
            this.PnlBackground.Controls.Add(this.LblDataStartVal6);
            this.PnlBackground.Controls.Add(this.EdtDataFactor5);
            this.PnlBackground.Controls.Add(this.LblDataFactor5);
            this.PnlBackground.Controls.Add(this.EdtDataStartVal5);
            this.PnlBackground.Controls.Add(this.LblDataStartVal5);
            this.PnlBackground.Controls.Add(this.EdtDataFactor4);
            this.PnlBackground.Controls.Add(this.LblDataFactor4);
            this.PnlBackground.Controls.Add(this.EdtDataStartVal4);
            this.PnlBackground.Controls.Add(this.LblDataStartVal4);
            this.PnlBackground.Controls.Add(this.EdtDataFactor3);
            this.PnlBackground.Controls.Add(this.LblDataFactor3);
            this.PnlBackground.Controls.Add(this.EdtDataStartVal3);
            this.PnlBackground.Controls.Add(this.LblDataStartVal3);
            this.PnlBackground.Controls.Add(this.EdtDataFactor2);
            this.PnlBackground.Controls.Add(this.LblDataFactor2);
            this.PnlBackground.Controls.Add(this.EdtDataStartVal2);
            this.PnlBackground.Controls.Add(this.LblDataStartVal2);
            this.PnlBackground.Controls.Add(this.EdtDataFactor1);
            this.PnlBackground.Controls.Add(this.LblDataFactor1);
            this.PnlBackground.Controls.Add(this.EdtDataStartVal1);
            this.PnlBackground.Controls.Add(this.LblDataStartVal1);
            this.PnlBackground.Controls.Add(this.ChkData8);
            this.PnlBackground.Controls.Add(this.EdtData8);
            this.PnlBackground.Controls.Add(this.ChkData7);
            this.PnlBackground.Controls.Add(this.EdtData7);
            this.PnlBackground.Controls.Add(this.ChkData6);
            this.PnlBackground.Controls.Add(this.EdtData6);
            this.PnlBackground.Controls.Add(this.ChkData5);
            this.PnlBackground.Controls.Add(this.EdtData5);
            this.PnlBackground.Controls.Add(this.ChkData4);
            this.PnlBackground.Controls.Add(this.EdtData4);
            this.PnlBackground.Controls.Add(this.ChkData3);
            this.PnlBackground.Controls.Add(this.EdtData3);
            this.PnlBackground.Controls.Add(this.EdtTitle);
            this.PnlBackground.Controls.Add(this.LblTitle);
            this.PnlBackground.Controls.Add(this.ChkData2);
            this.PnlBackground.Controls.Add(this.EdtData2);
            this.PnlBackground.Controls.Add(this.ChkData1);
            this.PnlBackground.Controls.Add(this.EdtData1);
            this.PnlBackground.Controls.Add(this.EdtYear);
            this.PnlBackground.Controls.Add(this.CbbMonth);
            this.PnlBackground.Controls.Add(this.LblYear);
            this.PnlBackground.Location = new System.Drawing.Point(0, 26);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(760, 328);
            this.PnlBackground.TabIndex = 0;
            // 
            // ChkMonth
            // 
            this.ChkMonth.AutoSize = true;
            this.ChkMonth.Checked = true;
            this.ChkMonth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkMonth.Location = new System.Drawing.Point(383, 10);
            this.ChkMonth.Name = "ChkMonth";
            this.ChkMonth.Size = new System.Drawing.Size(61, 19);
            this.ChkMonth.TabIndex = 2;
            this.ChkMonth.Text = "Month";
            this.ChkMonth.UseVisualStyleBackColor = true;
            this.ChkMonth.CheckedChanged += new System.EventHandler(this.ChkMonth_CheckedChanged);
            // 
            // EdtDataFactor8
            // 
            this.EdtDataFactor8.Location = new System.Drawing.Point(462, 290);
            this.EdtDataFactor8.MaxLength = 10;
            this.EdtDataFactor8.Name = "EdtDataFactor8";
            this.EdtDataFactor8.Size = new System.Drawing.Size(49, 21);
            this.EdtDataFactor8.TabIndex = 51;
            // 
            // LblDataFactor8
            // 
            this.LblDataFactor8.AutoSize = true;
            this.LblDataFactor8.Location = new System.Drawing.Point(348, 293);
            this.LblDataFactor8.Name = "LblDataFactor8";
            this.LblDataFactor8.Size = new System.Drawing.Size(51, 15);
            this.LblDataFactor8.TabIndex = 50;
            this.LblDataFactor8.Text = "Factor 8";
            // 
            // EdtDataStartVal8
            // 
            this.EdtDataStartVal8.Location = new System.Drawing.Point(645, 290);
            this.EdtDataStartVal8.MaxLength = 10;
            this.EdtDataStartVal8.Name = "EdtDataStartVal8";
            this.EdtDataStartVal8.Size = new System.Drawing.Size(103, 21);
            this.EdtDataStartVal8.TabIndex = 53;
            // 
            // LblDataStartVal8
            // 
            this.LblDataStartVal8.AutoSize = true;
            this.LblDataStartVal8.Location = new System.Drawing.Point(519, 293);
            this.LblDataStartVal8.Name = "LblDataStartVal8";
            this.LblDataStartVal8.Size = new System.Drawing.Size(74, 15);
            this.LblDataStartVal8.TabIndex = 52;
            this.LblDataStartVal8.Text = "Start value 8";
            // 
            // EdtDataFactor7
            // 
            this.EdtDataFactor7.Location = new System.Drawing.Point(462, 259);
            this.EdtDataFactor7.MaxLength = 10;
            this.EdtDataFactor7.Name = "EdtDataFactor7";
            this.EdtDataFactor7.Size = new System.Drawing.Size(49, 21);
            this.EdtDataFactor7.TabIndex = 45;
            // 
            // LblDataFactor7
            // 
            this.LblDataFactor7.AutoSize = true;
            this.LblDataFactor7.Location = new System.Drawing.Point(348, 262);
            this.LblDataFactor7.Name = "LblDataFactor7";
            this.LblDataFactor7.Size = new System.Drawing.Size(51, 15);
            this.LblDataFactor7.TabIndex = 44;
            this.LblDataFactor7.Text = "Factor 7";
            // 
            // EdtDataStartVal7
            // 
            this.EdtDataStartVal7.Location = new System.Drawing.Point(645, 259);
            this.EdtDataStartVal7.MaxLength = 10;
            this.EdtDataStartVal7.Name = "EdtDataStartVal7";
            this.EdtDataStartVal7.Size = new System.Drawing.Size(103, 21);
            this.EdtDataStartVal7.TabIndex = 47;
            // 
            // LblDataStartVal7
            // 
            this.LblDataStartVal7.AutoSize = true;
            this.LblDataStartVal7.Location = new System.Drawing.Point(519, 262);
            this.LblDataStartVal7.Name = "LblDataStartVal7";
            this.LblDataStartVal7.Size = new System.Drawing.Size(74, 15);
            this.LblDataStartVal7.TabIndex = 46;
            this.LblDataStartVal7.Text = "Start value 7";
            // 
            // EdtDataFactor6
            // 
            this.EdtDataFactor6.Location = new System.Drawing.Point(462, 229);
            this.EdtDataFactor6.MaxLength = 10;
            this.EdtDataFactor6.Name = "EdtDataFactor6";
            this.EdtDataFactor6.Size = new System.Drawing.Size(49, 21);
            this.EdtDataFactor6.TabIndex = 39;
            // 
            // LblDataFactor6
            // 
            this.LblDataFactor6.AutoSize = true;
            this.LblDataFactor6.Location = new System.Drawing.Point(348, 232);
            this.LblDataFactor6.Name = "LblDataFactor6";
            this.LblDataFactor6.Size = new System.Drawing.Size(51, 15);
            this.LblDataFactor6.TabIndex = 38;
            this.LblDataFactor6.Text = "Factor 6";
            // 
            // EdtDataStartVal6
            // 
            this.EdtDataStartVal6.Location = new System.Drawing.Point(645, 229);
            this.EdtDataStartVal6.MaxLength = 10;
            this.EdtDataStartVal6.Name = "EdtDataStartVal6";
            this.EdtDataStartVal6.Size = new System.Drawing.Size(103, 21);
            this.EdtDataStartVal6.TabIndex = 41;
            // 
            // LblDataStartVal6
            // 
            this.LblDataStartVal6.AutoSize = true;
            this.LblDataStartVal6.Location = new System.Drawing.Point(519, 232);
            this.LblDataStartVal6.Name = "LblDataStartVal6";
            this.LblDataStartVal6.Size = new System.Drawing.Size(74, 15);
            this.LblDataStartVal6.TabIndex = 40;
            this.LblDataStartVal6.Text = "Start value 6";
            // 
            // EdtDataFactor5
            // 
            this.EdtDataFactor5.Location = new System.Drawing.Point(462, 199);
            this.EdtDataFactor5.MaxLength = 10;
            this.EdtDataFactor5.Name = "EdtDataFactor5";
            this.EdtDataFactor5.Size = new System.Drawing.Size(49, 21);
            this.EdtDataFactor5.TabIndex = 33;
            // 
            // LblDataFactor5
            // 
            this.LblDataFactor5.AutoSize = true;
            this.LblDataFactor5.Location = new System.Drawing.Point(348, 202);
            this.LblDataFactor5.Name = "LblDataFactor5";
            this.LblDataFactor5.Size = new System.Drawing.Size(51, 15);
            this.LblDataFactor5.TabIndex = 32;
            this.LblDataFactor5.Text = "Factor 5";
            // 
            // EdtDataStartVal5
            // 
            this.EdtDataStartVal5.Location = new System.Drawing.Point(645, 199);
            this.EdtDataStartVal5.MaxLength = 10;
            this.EdtDataStartVal5.Name = "EdtDataStartVal5";
            this.EdtDataStartVal5.Size = new System.Drawing.Size(103, 21);
            this.EdtDataStartVal5.TabIndex = 35;
            // 
            // LblDataStartVal5
            // 
            this.LblDataStartVal5.AutoSize = true;
            this.LblDataStartVal5.Location = new System.Drawing.Point(519, 202);
            this.LblDataStartVal5.Name = "LblDataStartVal5";
            this.LblDataStartVal5.Size = new System.Drawing.Size(74, 15);
            this.LblDataStartVal5.TabIndex = 34;
            this.LblDataStartVal5.Text = "Start value 5";
            // 
            // EdtDataFactor4
            // 
            this.EdtDataFactor4.Location = new System.Drawing.Point(462, 170);
            this.EdtDataFactor4.MaxLength = 10;
            this.EdtDataFactor4.Name = "EdtDataFactor4";
            this.EdtDataFactor4.Size = new System.Drawing.Size(49, 21);
            this.EdtDataFactor4.TabIndex = 27;
            // 
            // LblDataFactor4
            // 
            this.LblDataFactor4.AutoSize = true;
            this.LblDataFactor4.Location = new System.Drawing.Point(348, 173);
            this.LblDataFactor4.Name = "LblDataFactor4";
            this.LblDataFactor4.Size = new System.Drawing.Size(51, 15);
            this.LblDataFactor4.TabIndex = 26;
            this.LblDataFactor4.Text = "Factor 4";
            // 
            // EdtDataStartVal4
            // 
            this.EdtDataStartVal4.Location = new System.Drawing.Point(645, 170);
            this.EdtDataStartVal4.MaxLength = 10;
            this.EdtDataStartVal4.Name = "EdtDataStartVal4";
            this.EdtDataStartVal4.Size = new System.Drawing.Size(103, 21);
            this.EdtDataStartVal4.TabIndex = 29;
            // 
            // LblDataStartVal4
            // 
            this.LblDataStartVal4.AutoSize = true;
            this.LblDataStartVal4.Location = new System.Drawing.Point(519, 173);
            this.LblDataStartVal4.Name = "LblDataStartVal4";
            this.LblDataStartVal4.Size = new System.Drawing.Size(74, 15);
            this.LblDataStartVal4.TabIndex = 28;
            this.LblDataStartVal4.Text = "Start value 4";
            // 
            // EdtDataFactor3
            // 
            this.EdtDataFactor3.Location = new System.Drawing.Point(462, 139);
            this.EdtDataFactor3.MaxLength = 10;
            this.EdtDataFactor3.Name = "EdtDataFactor3";
            this.EdtDataFactor3.Size = new System.Drawing.Size(49, 21);
            this.EdtDataFactor3.TabIndex = 21;
            // 
            // LblDataFactor3
            // 
            this.LblDataFactor3.AutoSize = true;
            this.LblDataFactor3.Location = new System.Drawing.Point(348, 142);
            this.LblDataFactor3.Name = "LblDataFactor3";
            this.LblDataFactor3.Size = new System.Drawing.Size(51, 15);
            this.LblDataFactor3.TabIndex = 20;
            this.LblDataFactor3.Text = "Factor 3";
            // 
            // EdtDataStartVal3
            // 
            this.EdtDataStartVal3.Location = new System.Drawing.Point(645, 139);
            this.EdtDataStartVal3.MaxLength = 10;
            this.EdtDataStartVal3.Name = "EdtDataStartVal3";
            this.EdtDataStartVal3.Size = new System.Drawing.Size(103, 21);
            this.EdtDataStartVal3.TabIndex = 23;
            // 
            // LblDataStartVal3
            // 
            this.LblDataStartVal3.AutoSize = true;
            this.LblDataStartVal3.Location = new System.Drawing.Point(519, 142);
            this.LblDataStartVal3.Name = "LblDataStartVal3";
            this.LblDataStartVal3.Size = new System.Drawing.Size(74, 15);
            this.LblDataStartVal3.TabIndex = 22;
            this.LblDataStartVal3.Text = "Start value 3";
            // 
            // EdtDataFactor2
            // 
            this.EdtDataFactor2.Location = new System.Drawing.Point(462, 111);
            this.EdtDataFactor2.MaxLength = 10;
            this.EdtDataFactor2.Name = "EdtDataFactor2";
            this.EdtDataFactor2.Size = new System.Drawing.Size(49, 21);
            this.EdtDataFactor2.TabIndex = 15;
            // 
            // LblDataFactor2
            // 
            this.LblDataFactor2.AutoSize = true;
            this.LblDataFactor2.Location = new System.Drawing.Point(348, 114);
            this.LblDataFactor2.Name = "LblDataFactor2";
            this.LblDataFactor2.Size = new System.Drawing.Size(51, 15);
            this.LblDataFactor2.TabIndex = 14;
            this.LblDataFactor2.Text = "Factor 2";
            // 
            // EdtDataStartVal2
            // 
            this.EdtDataStartVal2.Location = new System.Drawing.Point(645, 111);
            this.EdtDataStartVal2.MaxLength = 10;
            this.EdtDataStartVal2.Name = "EdtDataStartVal2";
            this.EdtDataStartVal2.Size = new System.Drawing.Size(103, 21);
            this.EdtDataStartVal2.TabIndex = 17;
            // 
            // LblDataStartVal2
            // 
            this.LblDataStartVal2.AutoSize = true;
            this.LblDataStartVal2.Location = new System.Drawing.Point(519, 114);
            this.LblDataStartVal2.Name = "LblDataStartVal2";
            this.LblDataStartVal2.Size = new System.Drawing.Size(74, 15);
            this.LblDataStartVal2.TabIndex = 16;
            this.LblDataStartVal2.Text = "Start value 2";
            // 
            // EdtDataFactor1
            // 
            this.EdtDataFactor1.Location = new System.Drawing.Point(462, 79);
            this.EdtDataFactor1.MaxLength = 10;
            this.EdtDataFactor1.Name = "EdtDataFactor1";
            this.EdtDataFactor1.Size = new System.Drawing.Size(49, 21);
            this.EdtDataFactor1.TabIndex = 9;
            // 
            // LblDataFactor1
            // 
            this.LblDataFactor1.AutoSize = true;
            this.LblDataFactor1.Location = new System.Drawing.Point(348, 82);
            this.LblDataFactor1.Name = "LblDataFactor1";
            this.LblDataFactor1.Size = new System.Drawing.Size(51, 15);
            this.LblDataFactor1.TabIndex = 8;
            this.LblDataFactor1.Text = "Factor 1";
            // 
            // EdtDataStartVal1
            // 
            this.EdtDataStartVal1.Location = new System.Drawing.Point(645, 79);
            this.EdtDataStartVal1.MaxLength = 10;
            this.EdtDataStartVal1.Name = "EdtDataStartVal1";
            this.EdtDataStartVal1.Size = new System.Drawing.Size(103, 21);
            this.EdtDataStartVal1.TabIndex = 11;
            // 
            // LblDataStartVal1
            // 
            this.LblDataStartVal1.AutoSize = true;
            this.LblDataStartVal1.Location = new System.Drawing.Point(519, 83);
            this.LblDataStartVal1.Name = "LblDataStartVal1";
            this.LblDataStartVal1.Size = new System.Drawing.Size(74, 15);
            this.LblDataStartVal1.TabIndex = 10;
            this.LblDataStartVal1.Text = "Start value 1";
            // 
            // ChkData8
            // 
            this.ChkData8.AutoSize = true;
            this.ChkData8.Location = new System.Drawing.Point(18, 292);
            this.ChkData8.Name = "ChkData8";
            this.ChkData8.Size = new System.Drawing.Size(106, 19);
            this.ChkData8.TabIndex = 48;
            this.ChkData8.Text = "Data column 8";
            this.ChkData8.UseVisualStyleBackColor = true;
            // 
            // EdtData8
            // 
            this.EdtData8.Location = new System.Drawing.Point(184, 290);
            this.EdtData8.Name = "EdtData8";
            this.EdtData8.Size = new System.Drawing.Size(158, 21);
            this.EdtData8.TabIndex = 49;
            // 
            // ChkData7
            // 
            this.ChkData7.AutoSize = true;
            this.ChkData7.Location = new System.Drawing.Point(18, 261);
            this.ChkData7.Name = "ChkData7";
            this.ChkData7.Size = new System.Drawing.Size(106, 19);
            this.ChkData7.TabIndex = 42;
            this.ChkData7.Text = "Data column 7";
            this.ChkData7.UseVisualStyleBackColor = true;
            // 
            // EdtData7
            // 
            this.EdtData7.Location = new System.Drawing.Point(184, 259);
            this.EdtData7.Name = "EdtData7";
            this.EdtData7.Size = new System.Drawing.Size(158, 21);
            this.EdtData7.TabIndex = 43;
            // 
            // ChkData6
            // 
            this.ChkData6.AutoSize = true;
            this.ChkData6.Location = new System.Drawing.Point(18, 231);
            this.ChkData6.Name = "ChkData6";
            this.ChkData6.Size = new System.Drawing.Size(106, 19);
            this.ChkData6.TabIndex = 36;
            this.ChkData6.Text = "Data column 6";
            this.ChkData6.UseVisualStyleBackColor = true;
            // 
            // EdtData6
            // 
            this.EdtData6.Location = new System.Drawing.Point(184, 229);
            this.EdtData6.Name = "EdtData6";
            this.EdtData6.Size = new System.Drawing.Size(158, 21);
            this.EdtData6.TabIndex = 37;
            // 
            // ChkData5
            // 
            this.ChkData5.AutoSize = true;
            this.ChkData5.Location = new System.Drawing.Point(18, 201);
            this.ChkData5.Name = "ChkData5";
            this.ChkData5.Size = new System.Drawing.Size(106, 19);
            this.ChkData5.TabIndex = 30;
            this.ChkData5.Text = "Data column 5";
            this.ChkData5.UseVisualStyleBackColor = true;
            // 
            // EdtData5
            // 
            this.EdtData5.Location = new System.Drawing.Point(184, 199);
            this.EdtData5.Name = "EdtData5";
            this.EdtData5.Size = new System.Drawing.Size(158, 21);
            this.EdtData5.TabIndex = 31;
            // 
            // ChkData4
            // 
            this.ChkData4.AutoSize = true;
            this.ChkData4.Location = new System.Drawing.Point(18, 172);
            this.ChkData4.Name = "ChkData4";
            this.ChkData4.Size = new System.Drawing.Size(106, 19);
            this.ChkData4.TabIndex = 24;
            this.ChkData4.Text = "Data column 4";
            this.ChkData4.UseVisualStyleBackColor = true;
            // 
            // EdtData4
            // 
            this.EdtData4.Location = new System.Drawing.Point(184, 170);
            this.EdtData4.Name = "EdtData4";
            this.EdtData4.Size = new System.Drawing.Size(158, 21);
            this.EdtData4.TabIndex = 25;
            // 
            // ChkData3
            // 
            this.ChkData3.AutoSize = true;
            this.ChkData3.Location = new System.Drawing.Point(18, 141);
            this.ChkData3.Name = "ChkData3";
            this.ChkData3.Size = new System.Drawing.Size(106, 19);
            this.ChkData3.TabIndex = 18;
            this.ChkData3.Text = "Data column 3";
            this.ChkData3.UseVisualStyleBackColor = true;
            // 
            // EdtData3
            // 
            this.EdtData3.Location = new System.Drawing.Point(184, 139);
            this.EdtData3.Name = "EdtData3";
            this.EdtData3.Size = new System.Drawing.Size(158, 21);
            this.EdtData3.TabIndex = 19;
            // 
            // EdtTitle
            // 
            this.EdtTitle.Location = new System.Drawing.Point(184, 41);
            this.EdtTitle.Name = "EdtTitle";
            this.EdtTitle.Size = new System.Drawing.Size(411, 21);
            this.EdtTitle.TabIndex = 5;
            // 
            // LblTitle
            // 
            this.LblTitle.AutoSize = true;
            this.LblTitle.Location = new System.Drawing.Point(15, 44);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new System.Drawing.Size(30, 15);
            this.LblTitle.TabIndex = 4;
            this.LblTitle.Text = "Title";
            // 
            // ChkData2
            // 
            this.ChkData2.AutoSize = true;
            this.ChkData2.Location = new System.Drawing.Point(18, 111);
            this.ChkData2.Name = "ChkData2";
            this.ChkData2.Size = new System.Drawing.Size(106, 19);
            this.ChkData2.TabIndex = 12;
            this.ChkData2.Text = "Data column 2";
            this.ChkData2.UseVisualStyleBackColor = true;
            // 
            // EdtData2
            // 
            this.EdtData2.Location = new System.Drawing.Point(184, 109);
            this.EdtData2.Name = "EdtData2";
            this.EdtData2.Size = new System.Drawing.Size(158, 21);
            this.EdtData2.TabIndex = 13;
            // 
            // ChkData1
            // 
            this.ChkData1.AutoSize = true;
            this.ChkData1.Location = new System.Drawing.Point(18, 81);
            this.ChkData1.Name = "ChkData1";
            this.ChkData1.Size = new System.Drawing.Size(106, 19);
            this.ChkData1.TabIndex = 6;
            this.ChkData1.Text = "Data column 1";
            this.ChkData1.UseVisualStyleBackColor = true;
            // 
            // EdtData1
            // 
            this.EdtData1.Location = new System.Drawing.Point(184, 79);
            this.EdtData1.Name = "EdtData1";
            this.EdtData1.Size = new System.Drawing.Size(158, 21);
            this.EdtData1.TabIndex = 7;
            // 
            // EdtYear
            // 
            this.EdtYear.Location = new System.Drawing.Point(184, 10);
            this.EdtYear.MaxLength = 4;
            this.EdtYear.Name = "EdtYear";
            this.EdtYear.Size = new System.Drawing.Size(59, 21);
            this.EdtYear.TabIndex = 1;
            // 
            // CbbMonth
            // 
            this.CbbMonth.FormattingEnabled = true;
            this.CbbMonth.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.CbbMonth.Location = new System.Drawing.Point(525, 9);
            this.CbbMonth.Name = "CbbMonth";
            this.CbbMonth.Size = new System.Drawing.Size(70, 23);
            this.CbbMonth.TabIndex = 3;
            this.CbbMonth.SelectedIndexChanged += new System.EventHandler(this.CbbMonth_SelectedIndexChanged);
            // 
            // LblYear
            // 
            this.LblYear.AutoSize = true;
            this.LblYear.Location = new System.Drawing.Point(15, 14);
            this.LblYear.Name = "LblYear";
            this.LblYear.Size = new System.Drawing.Size(32, 15);
            this.LblYear.TabIndex = 0;
            this.LblYear.Text = "Year";
            // 
            // OpdDefaults
            // 
            this.OpdDefaults.DefaultExt = "acond";
            this.OpdDefaults.Filter = "(*.acond)|*.acond";
            // 
            // SvdDefaults
            // 
            this.SvdDefaults.DefaultExt = "acond";
            this.SvdDefaults.Filter = "(*.acond)|*.acond";
            // 
            // FrmEditMonth
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(760, 393);
            this.Controls.Add(this.PnlBackground);
            this.Controls.Add(this.MenMain);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditMonth";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New file";
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.OpenFileDialog OpdFile;
        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenEdit;
        private System.Windows.Forms.ToolStripMenuItem MenImportLastEntries;
        private System.Windows.Forms.ToolStripMenuItem MenImportSums;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.CheckBox ChkMonth;
        private System.Windows.Forms.TextBox EdtDataFactor8;
        private System.Windows.Forms.Label LblDataFactor8;
        private System.Windows.Forms.TextBox EdtDataStartVal8;
        private System.Windows.Forms.Label LblDataStartVal8;
        private System.Windows.Forms.TextBox EdtDataFactor7;
        private System.Windows.Forms.Label LblDataFactor7;
        private System.Windows.Forms.TextBox EdtDataStartVal7;
        private System.Windows.Forms.Label LblDataStartVal7;
        private System.Windows.Forms.TextBox EdtDataFactor6;
        private System.Windows.Forms.Label LblDataFactor6;
        private System.Windows.Forms.TextBox EdtDataStartVal6;
        private System.Windows.Forms.Label LblDataStartVal6;
        private System.Windows.Forms.TextBox EdtDataFactor5;
        private System.Windows.Forms.Label LblDataFactor5;
        private System.Windows.Forms.TextBox EdtDataStartVal5;
        private System.Windows.Forms.Label LblDataStartVal5;
        private System.Windows.Forms.TextBox EdtDataFactor4;
        private System.Windows.Forms.Label LblDataFactor4;
        private System.Windows.Forms.TextBox EdtDataStartVal4;
        private System.Windows.Forms.Label LblDataStartVal4;
        private System.Windows.Forms.TextBox EdtDataFactor3;
        private System.Windows.Forms.Label LblDataFactor3;
        private System.Windows.Forms.TextBox EdtDataStartVal3;
        private System.Windows.Forms.Label LblDataStartVal3;
        private System.Windows.Forms.TextBox EdtDataFactor2;
        private System.Windows.Forms.Label LblDataFactor2;
        private System.Windows.Forms.TextBox EdtDataStartVal2;
        private System.Windows.Forms.Label LblDataStartVal2;
        private System.Windows.Forms.TextBox EdtDataFactor1;
        private System.Windows.Forms.Label LblDataFactor1;
        private System.Windows.Forms.TextBox EdtDataStartVal1;
        private System.Windows.Forms.Label LblDataStartVal1;
        private System.Windows.Forms.CheckBox ChkData8;
        private System.Windows.Forms.TextBox EdtData8;
        private System.Windows.Forms.CheckBox ChkData7;
        private System.Windows.Forms.TextBox EdtData7;
        private System.Windows.Forms.CheckBox ChkData6;
        private System.Windows.Forms.TextBox EdtData6;
        private System.Windows.Forms.CheckBox ChkData5;
        private System.Windows.Forms.TextBox EdtData5;
        private System.Windows.Forms.CheckBox ChkData4;
        private System.Windows.Forms.TextBox EdtData4;
        private System.Windows.Forms.CheckBox ChkData3;
        private System.Windows.Forms.TextBox EdtData3;
        private System.Windows.Forms.TextBox EdtTitle;
        private System.Windows.Forms.Label LblTitle;
        private System.Windows.Forms.CheckBox ChkData2;
        private System.Windows.Forms.TextBox EdtData2;
        private System.Windows.Forms.TextBox EdtData1;
        private System.Windows.Forms.TextBox EdtYear;
        private System.Windows.Forms.ComboBox CbbMonth;
        private System.Windows.Forms.Label LblYear;
        private System.Windows.Forms.CheckBox ChkData1;
        private System.Windows.Forms.ToolStripMenuItem MenResetToDefault;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenOpenDefaults;
        private System.Windows.Forms.ToolStripMenuItem MenSaveDefaults;
        private System.Windows.Forms.OpenFileDialog OpdDefaults;
        private System.Windows.Forms.SaveFileDialog SvdDefaults;
    }
}
