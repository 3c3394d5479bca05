/*
 * Shows a modal box with a text, an error, question or information icon and a chosen subset of six
 * fixed buttons, and returns the answer. Each button's Tag holds its MessageBoxResult, and all six
 * share BtnYes_Click, which copies that Tag into m_eResult and closes. ShowBox sets m_eResult to
 * Cancel before showing, so the box returns that when it is closed by any other means.
 */
namespace ConsumptionCalc
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The program's own message box: a text, an icon for the type and the buttons asked for, in
	/// the program's language and colors.
	/// </summary>
	public class FrmMessageBox : System.Windows.Forms.Form
	{
		public enum MessageBoxType
		{
			MBT_ERROR,
			MBT_CONFIRMATION,
			MBT_INFORMATION
		}

		public enum MessageBoxButtons
		{
			MBB_YES_NO_CANCEL,
			MBB_YES_YESTOALL_NO_CANCEL,
			MBB_YES_YESTOALL_NO_NOTOALL_CANCEL
		}

		public enum MessageBoxResult
		{
			MBR_YES,
			MBR_YESTOALL,
			MBR_NO,
			MBR_NOTOALL,
			MBR_CANCEL
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel PnlBackground;
		private System.Windows.Forms.PictureBox ImgIcon;
		private System.Windows.Forms.Label LblText;
		private System.Windows.Forms.FlowLayoutPanel PnlButtons;
		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.Button BtnNoToAll;
		private System.Windows.Forms.Button BtnNo;
		private System.Windows.Forms.Button BtnYesToAll;
		private System.Windows.Forms.Button BtnYes;
		private System.Windows.Forms.Button BtnOK;

		private ClassInit m_tLanguage;
		private Form m_tOwner;
		private MessageBoxResult m_eResult;

		public FrmMessageBox(Font tFont, ClassInit tLanguage, ClassOptions tOptions, Form tOwner, bool bTopMost)
		{
			InitializeComponent();

			this.Font = tFont;
			this.TopMost = bTopMost;
			m_tLanguage = tLanguage;
			m_tOwner = tOwner;
			tOptions.m_tFormColors.AssignColorsToForm(this);

			BtnYes.Tag = MessageBoxResult.MBR_YES;
			// OK answers MBR_YES, so the single-button overload returns MBR_YES when OK is
			// pressed.
			BtnOK.Tag = MessageBoxResult.MBR_YES;
			BtnYesToAll.Tag = MessageBoxResult.MBR_YESTOALL;
			BtnNo.Tag = MessageBoxResult.MBR_NO;
			BtnNoToAll.Tag = MessageBoxResult.MBR_NOTOALL;
			BtnCancel.Tag = MessageBoxResult.MBR_CANCEL;

			SetLanguage();
		}

		/// <summary>
		/// Shows the text with an OK button.
		/// </summary>
		public MessageBoxResult DoMessageBox(string sText, MessageBoxType eType)
		{
			return ShowBox(sText, "", eType, BtnOK);
		}

		public MessageBoxResult DoMessageBox(string sText, MessageBoxType eType, MessageBoxButtons eButtons)
		{
			return DoMessageBox(sText, "", eType, eButtons);
		}

		/// <summary>
		/// Shows exactly the buttons eButtons names; an empty caption shows the program title.
		/// </summary>
		public MessageBoxResult DoMessageBox(string sText, string sCaption, MessageBoxType eType, MessageBoxButtons eButtons)
		{
			// Any other value falls through to the last return and shows all five answer buttons.
			if (eButtons == MessageBoxButtons.MBB_YES_NO_CANCEL)
				return ShowBox(sText, sCaption, eType, BtnYes, BtnNo, BtnCancel);
			if (eButtons == MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL)
				return ShowBox(sText, sCaption, eType, BtnYes, BtnYesToAll, BtnNo, BtnCancel);
			return ShowBox(sText, sCaption, eType, BtnYes, BtnYesToAll, BtnNo, BtnNoToAll, BtnCancel);
		}

		/// <summary>
		/// Closing the box without a button counts as Cancel.
		/// </summary>
		private MessageBoxResult ShowBox(string sText, string sCaption, MessageBoxType eType, params Button[] taButtons)
		{
			this.Text = (sCaption == "") ? ClassOptions.CONSCALC_TITLE : sCaption;
			LblText.Text = sText;
			if (eType == MessageBoxType.MBT_ERROR) ImgIcon.Image = SystemIcons.Error.ToBitmap();
			else if (eType == MessageBoxType.MBT_CONFIRMATION) ImgIcon.Image = SystemIcons.Question.ToBitmap();
			else ImgIcon.Image = SystemIcons.Information.ToBitmap();

			// Buttons that are not listed are hidden. The panel flows right to left from Cancel,
			// so the visible ones line up at the right edge.
			foreach (Control tButton in PnlButtons.Controls) tButton.Visible = Array.IndexOf(taButtons, tButton) >= 0;
			this.AcceptButton = taButtons[0];
			// The first button listed answers Enter and the last answers Escape. Example: with
			// Yes, No and Cancel, Enter gives Yes and Escape gives Cancel; with OK alone both give
			// MBR_YES.
			this.CancelButton = taButtons[taButtons.Length - 1];

			m_eResult = MessageBoxResult.MBR_CANCEL;
			// The owner is used only while it exists and is visible; otherwise the box is shown
			// without an owner.
			if (m_tOwner != null && !m_tOwner.IsDisposed && m_tOwner.Visible) ShowDialog(m_tOwner);
			else ShowDialog();
			return m_eResult;
		}

		private void BtnYes_Click(object sender, EventArgs e)
		{
			// Every button's Tag was set to its result in the constructor, so this cast holds for
			// all six.
			m_eResult = (MessageBoxResult)((Button)sender).Tag;
			Close();
		}

		private void SetLanguage()
		{
			BtnOK.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnOK", "OK");
			BtnYes.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnYes", "Yes");
			BtnYesToAll.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnYesToAll", "Yes to all");
			BtnNo.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnNo", "No");
			BtnNoToAll.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnNoToAll", "No to all");
			BtnCancel.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnCancel", "Cancel");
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
			this.PnlBackground = new System.Windows.Forms.Panel();
			this.ImgIcon = new System.Windows.Forms.PictureBox();
			this.LblText = new System.Windows.Forms.Label();
			this.PnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtnNoToAll = new System.Windows.Forms.Button();
			this.BtnNo = new System.Windows.Forms.Button();
			this.BtnYesToAll = new System.Windows.Forms.Button();
			this.BtnYes = new System.Windows.Forms.Button();
			this.BtnOK = new System.Windows.Forms.Button();
			this.PnlBackground.SuspendLayout();
			this.PnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnlBackground
			// 
			this.PnlBackground.BackColor = System.Drawing.Color.White;
			this.PnlBackground.Controls.Add(this.LblText);
			this.PnlBackground.Controls.Add(this.ImgIcon);
			this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PnlBackground.Name = "PnlBackground";
			this.PnlBackground.TabIndex = 1;
			// 
			// ImgIcon
			// 
			this.ImgIcon.Location = new System.Drawing.Point(20, 20);
			this.ImgIcon.Name = "ImgIcon";
			this.ImgIcon.Size = new System.Drawing.Size(32, 32);
			this.ImgIcon.TabStop = false;
			// 
			// LblText
			// 
			this.LblText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.LblText.Location = new System.Drawing.Point(68, 20);
			this.LblText.Name = "LblText";
			this.LblText.Size = new System.Drawing.Size(460, 70);
			this.LblText.TabIndex = 0;
			// 
			// PnlButtons
			// 
			this.PnlButtons.Controls.Add(this.BtnCancel);
			this.PnlButtons.Controls.Add(this.BtnNoToAll);
			this.PnlButtons.Controls.Add(this.BtnNo);
			this.PnlButtons.Controls.Add(this.BtnYesToAll);
			this.PnlButtons.Controls.Add(this.BtnYes);
			this.PnlButtons.Controls.Add(this.BtnOK);
			this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.PnlButtons.Name = "PnlButtons";
			this.PnlButtons.Padding = new System.Windows.Forms.Padding(6);
			this.PnlButtons.Size = new System.Drawing.Size(548, 42);
			this.PnlButtons.TabIndex = 0;
			// 
			// BtnCancel
			// 
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(95, 26);
			this.BtnCancel.TabIndex = 5;
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.UseVisualStyleBackColor = true;
			this.BtnCancel.Click += new System.EventHandler(this.BtnYes_Click);
			// 
			// BtnNoToAll
			// 
			this.BtnNoToAll.Name = "BtnNoToAll";
			this.BtnNoToAll.Size = new System.Drawing.Size(95, 26);
			this.BtnNoToAll.TabIndex = 4;
			this.BtnNoToAll.Text = "No to all";
			this.BtnNoToAll.UseVisualStyleBackColor = true;
			this.BtnNoToAll.Click += new System.EventHandler(this.BtnYes_Click);
			// 
			// BtnNo
			// 
			this.BtnNo.Name = "BtnNo";
			this.BtnNo.Size = new System.Drawing.Size(95, 26);
			this.BtnNo.TabIndex = 3;
			this.BtnNo.Text = "No";
			this.BtnNo.UseVisualStyleBackColor = true;
			this.BtnNo.Click += new System.EventHandler(this.BtnYes_Click);
			// 
			// BtnYesToAll
			// 
			this.BtnYesToAll.Name = "BtnYesToAll";
			this.BtnYesToAll.Size = new System.Drawing.Size(95, 26);
			this.BtnYesToAll.TabIndex = 2;
			this.BtnYesToAll.Text = "Yes to all";
			this.BtnYesToAll.UseVisualStyleBackColor = true;
			this.BtnYesToAll.Click += new System.EventHandler(this.BtnYes_Click);
			// 
			// BtnYes
			// 
			this.BtnYes.Name = "BtnYes";
			this.BtnYes.Size = new System.Drawing.Size(95, 26);
			this.BtnYes.TabIndex = 1;
			this.BtnYes.Text = "Yes";
			this.BtnYes.UseVisualStyleBackColor = true;
			this.BtnYes.Click += new System.EventHandler(this.BtnYes_Click);
			// 
			// BtnOK
			// 
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(95, 26);
			this.BtnOK.TabIndex = 0;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			this.BtnOK.Click += new System.EventHandler(this.BtnYes_Click);
			// 
			// FrmMessageBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(548, 150);
			this.Controls.Add(this.PnlBackground);
			this.Controls.Add(this.PnlButtons);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmMessageBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Consumption Calc";
			this.PnlBackground.ResumeLayout(false);
			this.PnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
