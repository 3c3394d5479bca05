/*
 * Shows an about dialog with the version text, two link labels that open a web or mail link on
 * double-click, and a scrollable panel of translation credits built at run time. The constructor
 * first creates the designed controls and then builds the credit rows from a fixed list. Next it
 * gives every control in both panels the caller's font family, keeping each control's size and
 * style, and finally sets the captions and version. Double-clicks go to the options' StartProcess,
 * and the shared context menu copies the text of whichever link label it was opened on.
 */
namespace ConsumptionCalc
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;

	public class FrmInfo : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel PnlBackground;
		private PictureBox ImgIcon;
		private PictureBox ImgDorneNia;
		private Button BtnOK;
		private Label LblVersion;
		private Label LblApplication;
		private Label LblComment;
		private Label LblCopyright;
		private LinkLabel LblDorneNia;
		private LinkLabel LblMail;
		private ContextMenuStrip PopInfo;
		private ToolStripMenuItem PopCopy;
		private Panel PnlTranslations;

		private ClassInit m_tLanguage;
		private ClassOptions m_tOptions;
		/// <summary>
		/// Holds the credit rows in display order; each entry becomes one label and one link label
		/// in the translations panel.
		/// </summary>
		private List<Translator> m_tlTranslators;

		public FrmInfo(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
		{
			InitializeComponent();

			m_tLanguage = tLanguage;
			m_tOptions  = tOptions;
			this.Font   = tFont;

			// Must run before the font loops below so that the generated rows also get the
			// caller's font family.
			BuildTranslatorList();

			foreach (Control tControl in PnlBackground.Controls)
			{
				tControl.Font = new Font(tFont.Name, tControl.Font.Size, tControl.Font.Style);
			}

			// Controls lists only direct children, and the translations panel is itself a child of
			// the background panel, so its rows need this second loop.
			foreach (Control tControl in PnlTranslations.Controls)
			{
				tControl.Font = new Font(tFont.Name, tControl.Font.Size, tControl.Font.Style);
			}

			SetLanguage();
			LblVersion.Text = ClassOptions.CONSCALC_VERSION;
		}

		private void LblDorneNia_DoubleClick(object sender, System.EventArgs e)
		{
			m_tOptions.StartProcess(@"http://www.dornenia.example");
		}

		private void LblMail_DoubleClick(object sender, System.EventArgs e)
		{
			m_tOptions.StartProcess(@"mailto:info@dornenia.example");
		}

		private void PopCopy_Click(object sender, EventArgs e)
		{
			// SourceControl is the control the menu was opened from; the type check skips anything
			// that is not a link label.
			if (PopInfo.SourceControl is LinkLabel) Clipboard.SetText(((LinkLabel)PopInfo.SourceControl).Text);
		}

		private void BuildTranslatorList()
		{
			m_tlTranslators = new List<Translator>();

			AddTranslatorToList("French by:", "translator-fr (translator.fr@mail.example)", "mailto:translator.fr@mail.example");
			AddTranslatorToList("Greek by:", "translator-gr (www.translator-gr.example)", "http://www.translator-gr.example");
			AddTranslatorToList("Turkish by:", "translator-tr (translator.tr@mail.example)", "mailto:translator.tr@mail.example");
			AddTranslatorToList("Hungarian by:", "translator-hu (translator.hu@mail.example)", "mailto:translator.hu@mail.example");
			AddTranslatorToList("Japanese by:", "translator-jp (http://translator-jp.example/)", "http://translator-jp.example/");
			AddTranslatorToList("Danish by:", "translator-dk (https://translator-dk.example)", "https://translator-dk.example");

			BuildTranslatorControls();
		}

		/// <summary>
		/// Shuffles in place by walking n from the last index down to 1 and swapping entry n with a
		/// random index from 0 to n. With six entries, the first pass swaps entry 5 with one of 0
		/// to 5; lists of zero or one entry stay unchanged.
		/// </summary>
		private void ShuffleTranslators()
		{
			Random random = new Random();
			int n = m_tlTranslators.Count;

			while (n > 1)
			{
				n--;
				int k = random.Next(n + 1);
				Translator temp = m_tlTranslators[k];
				m_tlTranslators[k] = m_tlTranslators[n];
				m_tlTranslators[n] = temp;
			}
		}

		private void AddTranslatorToList(string sLanguage, string sDisplayName, string sLink)
		{
			m_tlTranslators.Add(new Translator() { Language = sLanguage, DisplayName = sDisplayName, Link = sLink });
        }

		/// <summary>
		/// Lays out one row per entry, with the label at x 10 and the link at x 104, both at y 11
		/// plus index times 23, each value passed through CalcDPIValue. If that returns its
		/// argument unchanged, row 2 sits at y 57. The label gets tab index 2i and the link 2i+1,
		/// and Tag keeps the link target.
		/// </summary>
		private void BuildTranslatorControls()
		{
			const int iHeight = 23;
			int iIndex = 0;

			Label tLabel;
			LinkLabel tLink;

			for (int i = 0; i < m_tlTranslators.Count; i++)
			{
				tLabel = new Label();
				tLabel.AutoSize = true;
				tLabel.Font = new Font("Microsoft Sans Serif", 9F);
				tLabel.Location = new Point(m_tOptions.CalcDPIValue(10), m_tOptions.CalcDPIValue(11) + i * m_tOptions.CalcDPIValue(iHeight));
				tLabel.Name = "LblLanguage" + i.ToString();
				tLabel.Size = new Size(m_tOptions.CalcDPIValue(64), m_tOptions.CalcDPIValue(15));
				tLabel.TabIndex = iIndex; iIndex++;
				tLabel.Text = m_tlTranslators[i].Language;
				PnlTranslations.Controls.Add(tLabel);

				// 
				// LinkTranslator
				// 
				tLink = new LinkLabel();
				tLink.AutoSize = true;
				tLink.ContextMenuStrip = this.PopInfo;
				tLink.Font = new Font("Microsoft Sans Serif", 9F);
				tLink.Location = new Point(m_tOptions.CalcDPIValue(104), m_tOptions.CalcDPIValue(11) + i * m_tOptions.CalcDPIValue(iHeight));
				tLink.Name = "LlbTranslator" + i.ToString();
				tLink.Size = new Size(m_tOptions.CalcDPIValue(242), m_tOptions.CalcDPIValue(15));
				tLink.TabIndex = iIndex; iIndex++;
				tLink.TabStop = true;
				tLink.Text = m_tlTranslators[i].DisplayName;
				tLink.Tag = m_tlTranslators[i].Link;
				tLink.DoubleClick += new EventHandler(this.LinkControl_DoubleClick);
				PnlTranslations.Controls.Add(tLink);
			}
		}

		/// <summary>
		/// Reads the target back from Tag; any exception from the cast or the launch is caught and
		/// ignored, leaving the dialog open.
		/// </summary>
		private void LinkControl_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				string URL = (string)((LinkLabel)sender).Tag;
				m_tOptions.StartProcess(URL);
			}
			catch (System.Exception)
			{
			}
		}

		private void SetLanguage()
		{
			this.Text                = m_tLanguage.EntryGetString("FrmInfo.Caption",            "Info");
			PopCopy.Text             = m_tLanguage.EntryGetString("FrmInfo.PopCopy",            "Copy");
			BtnOK.Text               = m_tLanguage.EntryGetString("FrmInfo.BtnOK",              "OK");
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInfo));
			this.PnlBackground = new System.Windows.Forms.Panel();
			this.PnlTranslations = new System.Windows.Forms.Panel();
			this.LblMail = new System.Windows.Forms.LinkLabel();
			this.PopInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.LblDorneNia = new System.Windows.Forms.LinkLabel();
			this.LblComment = new System.Windows.Forms.Label();
			this.LblCopyright = new System.Windows.Forms.Label();
			this.LblVersion = new System.Windows.Forms.Label();
			this.LblApplication = new System.Windows.Forms.Label();
			this.ImgIcon = new System.Windows.Forms.PictureBox();
			this.ImgDorneNia = new System.Windows.Forms.PictureBox();
			this.BtnOK = new System.Windows.Forms.Button();
			this.PnlBackground.SuspendLayout();
			this.PopInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ImgDorneNia)).BeginInit();
			this.SuspendLayout();
			// 
			// PnlBackground
			// 
			this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PnlBackground.BackColor = System.Drawing.Color.White;
			this.PnlBackground.Controls.Add(this.PnlTranslations);
			this.PnlBackground.Controls.Add(this.LblMail);
			this.PnlBackground.Controls.Add(this.LblDorneNia);
			this.PnlBackground.Controls.Add(this.LblComment);
			this.PnlBackground.Controls.Add(this.LblCopyright);
			this.PnlBackground.Controls.Add(this.LblVersion);
			this.PnlBackground.Controls.Add(this.LblApplication);
			this.PnlBackground.Controls.Add(this.ImgIcon);
			this.PnlBackground.Controls.Add(this.ImgDorneNia);
			this.PnlBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PnlBackground.Location = new System.Drawing.Point(0, 0);
			this.PnlBackground.Margin = new System.Windows.Forms.Padding(4);
			this.PnlBackground.Name = "PnlBackground";
			this.PnlBackground.Size = new System.Drawing.Size(770, 365);
			this.PnlBackground.TabIndex = 2;
			// 
			// PnlTranslations
			// 
			this.PnlTranslations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.PnlTranslations.AutoScroll = true;
			this.PnlTranslations.Location = new System.Drawing.Point(235, 185);
			this.PnlTranslations.Margin = new System.Windows.Forms.Padding(4);
			this.PnlTranslations.Name = "PnlTranslations";
			this.PnlTranslations.Size = new System.Drawing.Size(530, 176);
			this.PnlTranslations.TabIndex = 8;
			// 
			// LblMail
			// 
			this.LblMail.AutoSize = true;
			this.LblMail.ContextMenuStrip = this.PopInfo;
			this.LblMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.LblMail.Location = new System.Drawing.Point(4, 228);
			this.LblMail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LblMail.Name = "LblMail";
			this.LblMail.Size = new System.Drawing.Size(175, 18);
			this.LblMail.TabIndex = 6;
			this.LblMail.TabStop = true;
			this.LblMail.Text = "info@dornenia.example";
			this.LblMail.DoubleClick += new System.EventHandler(this.LblMail_DoubleClick);
			// 
			// PopInfo
			// 
			this.PopInfo.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.PopInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopCopy});
			this.PopInfo.Name = "PopInfo";
			this.PopInfo.Size = new System.Drawing.Size(113, 28);
			// 
			// PopCopy
			// 
			this.PopCopy.Name = "PopCopy";
			this.PopCopy.Size = new System.Drawing.Size(112, 24);
			this.PopCopy.Text = "Copy";
			this.PopCopy.Click += new System.EventHandler(this.PopCopy_Click);
			// 
			// LblDorneNia
			// 
			this.LblDorneNia.AutoSize = true;
			this.LblDorneNia.ContextMenuStrip = this.PopInfo;
			this.LblDorneNia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.LblDorneNia.Location = new System.Drawing.Point(4, 199);
			this.LblDorneNia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LblDorneNia.Name = "LblDorneNia";
			this.LblDorneNia.Size = new System.Drawing.Size(173, 18);
			this.LblDorneNia.TabIndex = 5;
			this.LblDorneNia.TabStop = true;
			this.LblDorneNia.Text = "www.dornenia.example";
			this.LblDorneNia.DoubleClick += new System.EventHandler(this.LblDorneNia_DoubleClick);
			// 
			// LblComment
			// 
			this.LblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.LblComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.LblComment.ForeColor = System.Drawing.Color.DimGray;
			this.LblComment.Location = new System.Drawing.Point(248, 114);
			this.LblComment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LblComment.Name = "LblComment";
			this.LblComment.Size = new System.Drawing.Size(519, 68);
			this.LblComment.TabIndex = 4;
			this.LblComment.Text = "Alternate Consumption Calc is member of the DorneNia family. This program i" +
    "s open source (C# / Visual Studio 2022).";
			// 
			// LblCopyright
			// 
			this.LblCopyright.AutoSize = true;
			this.LblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.LblCopyright.Location = new System.Drawing.Point(248, 90);
			this.LblCopyright.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LblCopyright.Name = "LblCopyright";
			this.LblCopyright.Size = new System.Drawing.Size(209, 18);
			this.LblCopyright.TabIndex = 3;
			this.LblCopyright.Text = "Copyright 2024 by Quaravik";
			// 
			// LblVersion
			// 
			this.LblVersion.AutoSize = true;
			this.LblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.LblVersion.Location = new System.Drawing.Point(248, 61);
			this.LblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LblVersion.Name = "LblVersion";
			this.LblVersion.Size = new System.Drawing.Size(77, 18);
			this.LblVersion.TabIndex = 2;
			this.LblVersion.Text = "LblVersion";
			// 
			// LblApplication
			// 
			this.LblApplication.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.LblApplication.Location = new System.Drawing.Point(248, 10);
			this.LblApplication.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LblApplication.Name = "LblApplication";
			this.LblApplication.Size = new System.Drawing.Size(505, 40);
			this.LblApplication.TabIndex = 1;
			this.LblApplication.Text = "Alternate Consumption Calc";
			// 
			// ImgIcon
			// 
			this.ImgIcon.Image = global::ConsumptionCalc.Properties.Resources.ConsumptionCalc;
			this.ImgIcon.Location = new System.Drawing.Point(8, 10);
			this.ImgIcon.Margin = new System.Windows.Forms.Padding(4);
			this.ImgIcon.Name = "ImgIcon";
			this.ImgIcon.Size = new System.Drawing.Size(40, 40);
			this.ImgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ImgIcon.TabIndex = 3;
			this.ImgIcon.TabStop = false;
			// 
			// ImgDorneNia
			// 
			this.ImgDorneNia.Image = global::ConsumptionCalc.Properties.Resources.DorneNia2k16;
			this.ImgDorneNia.Location = new System.Drawing.Point(8, 61);
			this.ImgDorneNia.Margin = new System.Windows.Forms.Padding(4);
			this.ImgDorneNia.Name = "ImgDorneNia";
			this.ImgDorneNia.Size = new System.Drawing.Size(200, 124);
			this.ImgDorneNia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ImgDorneNia.TabIndex = 2;
			this.ImgDorneNia.TabStop = false;
			// 
			// BtnOK
			// 
			this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtnOK.Location = new System.Drawing.Point(315, 372);
			this.BtnOK.Margin = new System.Windows.Forms.Padding(4);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(138, 32);
			this.BtnOK.TabIndex = 1;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			// 
			// FrmInfo
			// 
			this.AcceptButton = this.BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(768, 411);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.PnlBackground);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmInfo";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Info";
			this.PnlBackground.ResumeLayout(false);
			this.PnlBackground.PerformLayout();
			this.PopInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ImgDorneNia)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Describes one credit row: the language caption, the shown text and the link target, all
		/// starting as empty strings rather than null.
		/// </summary>
		public class Translator
		{
			public string Language { get; set; }
			public string DisplayName { get; set; }
			public string Link { get; set; }

			public Translator()
			{
				Language = "";
				DisplayName = "";
				Link = "";
			}
		}
	}
}
