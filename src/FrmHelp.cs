/*
 * Shows a fixed-size help dialog with one rich text box and an OK button. The constructor builds
 * the controls, applies the shared form colors from the options and swaps in the caller's font. It
 * then scales the text box height through the options' DPI calculation and fills the caption, help
 * text and button label from the language entries, with each lookup also given an English default.
 */
namespace ConsumptionCalc
{
	using System.Drawing;
	using System.Windows.Forms;

	public class FrmHelp : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button BtnOK;

		private ClassInit m_tLanguage;
		private ClassOptions m_tOptions;
		private System.Windows.Forms.RichTextBox EdtHelp;

		public FrmHelp(System.Drawing.Font tFont, ClassInit tLanguage, ClassOptions tOptions)
		{
			InitializeComponent();

			m_tLanguage   = tLanguage;
			m_tOptions = tOptions;
			m_tOptions.m_tFormColors.AssignColorsToForm(this);

			this.Font = tFont;
			// CalcDPIValue scales the designed height of 331, which is the space above the OK
			// button at y 336.
			EdtHelp.Height = m_tOptions.CalcDPIValue(331);
			SetLanguage();
		}

		private void SetLanguage()
		{
			this.Text      = m_tLanguage.EntryGetString("FrmHelp.Caption", "Help");
			EdtHelp.Text = m_tLanguage.EntryGetString("FrmHelp.EdtHelp", "How to use...\r\n\r\nAlternate ConsumptionCalc is a simple program for\r\nstoring consumption data (like gas, water, energy etc.) in a monthly\r\nfile.\r\n\r\nUp to eight data types can be stored in a single file.\r\nUse the file settings to define their names, factors and\r\nif they should be enabled or not.\r\n\r\nUse the options menu to define default values for new files and\r\nhow the data shall be displayed and calculated.\r\n\r\nYou may also export your data as CSV-files to be able to useit in other programs.");
			BtnOK.Text     = m_tLanguage.EntryGetString("FrmHelp.BtnOK", "OK");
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
				this.BtnOK = new System.Windows.Forms.Button();
				this.EdtHelp = new System.Windows.Forms.RichTextBox();
				this.SuspendLayout();
				// 
				// BtnOK
				// 
				this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
				this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.BtnOK.Location = new System.Drawing.Point(256, 336);
				this.BtnOK.Name = "BtnOK";
				this.BtnOK.Size = new System.Drawing.Size(110, 26);
				this.BtnOK.TabIndex = 0;
				this.BtnOK.Text = "OK";
				this.BtnOK.UseVisualStyleBackColor = true;
				// 
				// EdtHelp
				// 
				this.EdtHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
				this.EdtHelp.Location = new System.Drawing.Point(-1, 0);
				this.EdtHelp.Name = "EdtHelp";
				this.EdtHelp.Size = new System.Drawing.Size(623, 331);
				this.EdtHelp.TabIndex = 1;
				this.EdtHelp.Text = "";
				// 
				// FrmHelp
				// 
				this.AcceptButton = this.BtnOK;
				this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
				this.ClientSize = new System.Drawing.Size(622, 367);
				this.Controls.Add(this.EdtHelp);
				this.Controls.Add(this.BtnOK);
				this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "FrmHelp";
				this.ShowIcon = false;
				this.ShowInTaskbar = false;
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				this.Text = "Help";
				this.ResumeLayout(false);
		}
	}
}
