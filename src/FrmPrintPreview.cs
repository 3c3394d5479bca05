/*
 * Renders a consumption table as pages, either into an off-screen bitmap for paging on screen or
 * onto the printer. The constructor binds one ClassPrintPreview to the bitmap, and every change of
 * title, checkbox or page goes through DrawPage, which clears the bitmap, hands over the options
 * and redraws header and table. Printing builds a fresh ClassPrintPreview on the printer's
 * Graphics for each page. The next table row is carried across PrintPage calls in m_iPrintRow,
 * which BeginPrint resets.
 */
namespace ConsumptionCalc
{
	using System;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	/// <summary>
	/// Shows the pages that ClassPrintPreview draws from the table of the rows as shown, lets the
	/// user page through them and set title, page numbers, lines and border, and prints them.
	/// </summary>
	public class FrmPrintPreview : System.Windows.Forms.Form
	{
		/// <summary>
		/// Preview page size in pixels, A4 at 96 dpi.
		/// </summary>
		private static int FPP_PAGE_WIDTH = 794;
		private static int FPP_PAGE_HEIGHT = 1123;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel PnlTop;
		private System.Windows.Forms.Label LblTitle;
		private System.Windows.Forms.TextBox EdtTitle;
		private System.Windows.Forms.CheckBox ChkPageNumbers;
		private System.Windows.Forms.CheckBox ChkLines;
		private System.Windows.Forms.CheckBox ChkBorder;
		private System.Windows.Forms.Button BtnPrevious;
		private System.Windows.Forms.Label LblPage;
		private System.Windows.Forms.Button BtnNext;
		private System.Windows.Forms.Button BtnPrint;
		private System.Windows.Forms.Button BtnClose;
		private System.Windows.Forms.PictureBox PctPage;
		private System.Drawing.Printing.PrintDocument PrdDocument;
		private System.Windows.Forms.PrintDialog PrtDialog;

		private ClassInit m_tLanguage;
		private ClassTable m_tTable;
		private ClassPrintPreview m_tPreview;
		/// <summary>
		/// Bitmap that m_tPreview draws into, through the Graphics made in the constructor, and
		/// that PctPage shows; it is reused for every page.
		/// </summary>
		private Bitmap m_tPage;
		/// <summary>
		/// First table row of the next printed page; shared between PrdDocument_BeginPrint and
		/// PrdDocument_PrintPage.
		/// </summary>
		private int m_iPrintRow;
		private string m_sMPage;
		private string m_sMFailedToPrint;
		private ClassOptions m_tOptions;

		public FrmPrintPreview(Font tFont, ClassInit tLanguage, ClassConsumption tConsumption, ClassOptions tOptions, ClassTable tTable)
		{
			InitializeComponent();

			this.Font = tFont;
			m_tLanguage = tLanguage;
			m_tOptions = tOptions;
			m_tTable = tTable;
			m_tOptions.m_tFormColors.AssignColorsToForm(this);

			m_tPage = new Bitmap(FPP_PAGE_WIDTH, FPP_PAGE_HEIGHT);
			// This instance keeps its Graphics and current page for the form's lifetime; printing
			// never uses it.
			m_tPreview = new ClassPrintPreview(Font, Graphics.FromImage(m_tPage), FPP_PAGE_WIDTH, FPP_PAGE_HEIGHT, m_tTable);
			m_tPreview.SetDPIValue(m_tOptions.m_iDPIValue);

			// Setting the title and the checkboxes can raise Options_Changed, so DrawPage may
			// already run here, before SetLanguage fills m_sMPage; the DrawPage call below redraws
			// with the page caption.
			EdtTitle.Text = tConsumption.GetTitle();
			ChkPageNumbers.Checked = ClassPrintPreview.CPPRV_ADDPAGENUMBERS_DEF;
			ChkLines.Checked = ClassPrintPreview.CPPRV_DRAWLINES_DEF;
			ChkBorder.Checked = ClassPrintPreview.CPPRV_DRAWBORDER_DEF;

			SetLanguage();
			DrawPage();
		}

		/// <summary>
		/// Page n shows the header row and, from row 1 + (n - 1) * CPPRV_LINECOUNT, the next
		/// CPPRV_LINECOUNT rows of the table.
		/// </summary>
		private static int GetStartRow(int iPage)
		{
			// For page 3 this gives 1 + 2 * CPPRV_LINECOUNT.
			return 1 + (iPage - 1) * ClassPrintPreview.CPPRV_LINECOUNT;
		}

		private void DrawPage()
		{
			// Cleared first so that a shorter last page leaves no rows of the page drawn before.
			using (Graphics tGraphic = Graphics.FromImage(m_tPage))
			{
				tGraphic.Clear(Color.White);
			}
			m_tPreview.SetOptions(EdtTitle.Text, ChkPageNumbers.Checked, ChkLines.Checked, ChkBorder.Checked);
			m_tPreview.DrawHeader();
			m_tPreview.DrawTable(GetStartRow(m_tPreview.GetCurrentPage()));
			PctPage.Image = m_tPage;
			PctPage.Invalidate();

			// Shows, for example, "Page 2 / 5"; the buttons are disabled at either end, so the
			// click handlers keep the page between 1 and the page count.
			LblPage.Text = m_sMPage + " " + m_tPreview.GetCurrentPage() + " / " + m_tPreview.GetPageCount();
			BtnPrevious.Enabled = m_tPreview.GetCurrentPage() > 1;
			BtnNext.Enabled = m_tPreview.GetCurrentPage() < m_tPreview.GetPageCount();
		}

		private void Options_Changed(object sender, EventArgs e)
		{
			DrawPage();
		}

		private void BtnPrevious_Click(object sender, EventArgs e)
		{
			m_tPreview.SetCurrentPage(m_tPreview.GetCurrentPage() - 1);
			DrawPage();
		}

		private void BtnNext_Click(object sender, EventArgs e)
		{
			m_tPreview.SetCurrentPage(m_tPreview.GetCurrentPage() + 1);
			DrawPage();
		}

		private void BtnPrint_Click(object sender, EventArgs e)
		{
			// PrdDocument.Print raises BeginPrint once, then PrintPage for each page until
			// HasMorePages is false; an exception from it is shown with the localized prefix
			// instead of leaving this handler.
			PrtDialog.Document = PrdDocument;
			if (PrtDialog.ShowDialog() != DialogResult.OK) return;
			try
			{
				PrdDocument.Print();
			}
			catch (Exception tException)
			{
				FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, false);
				tMessageBox.DoMessageBox(m_sMFailedToPrint + " " + tException.Message, FrmMessageBox.MessageBoxType.MBT_ERROR);
			}
		}

		private void PrdDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			m_iPrintRow = GetStartRow(1);
		}

		/// <summary>
		/// Prints every page in turn, each drawn to the whole page.
		/// </summary>
		private void PrdDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Drawn in points: Mono's printing takes the pixel sizes of ClassPrintPreview's fonts as
			// points. The page bounds come in hundredths of an inch.
			e.Graphics.PageUnit = GraphicsUnit.Point;
			// Bounds in hundredths of an inch times 72 / 100 give points, so an A4 width of 827
			// becomes 827 * 72 / 100 = 595 in integer division.
			ClassPrintPreview tPrint = new ClassPrintPreview(Font, e.Graphics, e.PageBounds.Width * 72 / 100,
				e.PageBounds.Height * 72 / 100, m_tTable);
			// The printer's own resolution is used here, not the DPI option the preview gets.
			tPrint.SetDPIValue((int)e.Graphics.DpiX);
			tPrint.SetOptions(EdtTitle.Text, ChkPageNumbers.Checked, ChkLines.Checked, ChkBorder.Checked);
			// The page is derived from the row: row 1 gives page 1 and row 1 + CPPRV_LINECOUNT
			// gives page 2, so the header and page number match the rows printed.
			tPrint.SetCurrentPage((m_iPrintRow - 1) / ClassPrintPreview.CPPRV_LINECOUNT + 1);
			tPrint.DrawHeader();
			// DrawTable's result becomes the first row of the next PrintPage call.
			m_iPrintRow = tPrint.DrawTable(m_iPrintRow);
			e.HasMorePages = tPrint.GetCurrentPage() < tPrint.GetPageCount();
		}

		private void SetLanguage()
		{
			this.Text = m_tLanguage.EntryGetString("FrmPrintPreview.Caption", "Print preview");
			LblTitle.Text = m_tLanguage.EntryGetString("FrmPrintPreview.LblTitle", "Title");
			ChkPageNumbers.Text = m_tLanguage.EntryGetString("FrmPrintPreview.ChkPageNumbers", "Page numbers");
			ChkLines.Text = m_tLanguage.EntryGetString("FrmPrintPreview.ChkLines", "Lines");
			ChkBorder.Text = m_tLanguage.EntryGetString("FrmPrintPreview.ChkBorder", "Border");
			BtnPrint.Text = m_tLanguage.EntryGetString("FrmPrintPreview.BtnPrint", "Print");
			BtnClose.Text = m_tLanguage.EntryGetString("FrmPrintPreview.BtnClose", "Close");
			m_sMPage = m_tLanguage.EntryGetString("FrmPrintPreview.m_sMPage", "Page");
			m_sMFailedToPrint = m_tLanguage.EntryGetString("FrmPrintPreview.m_sMFailedToPrint", "Failed to print:");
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
			this.PnlTop = new System.Windows.Forms.Panel();
			this.LblTitle = new System.Windows.Forms.Label();
			this.EdtTitle = new System.Windows.Forms.TextBox();
			this.ChkPageNumbers = new System.Windows.Forms.CheckBox();
			this.ChkLines = new System.Windows.Forms.CheckBox();
			this.ChkBorder = new System.Windows.Forms.CheckBox();
			this.BtnPrevious = new System.Windows.Forms.Button();
			this.LblPage = new System.Windows.Forms.Label();
			this.BtnNext = new System.Windows.Forms.Button();
			this.BtnPrint = new System.Windows.Forms.Button();
			this.BtnClose = new System.Windows.Forms.Button();
			this.PctPage = new System.Windows.Forms.PictureBox();
			this.PrdDocument = new System.Drawing.Printing.PrintDocument();
			this.PrtDialog = new System.Windows.Forms.PrintDialog();
			this.PnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnlTop
			// 
			this.PnlTop.Controls.Add(this.LblTitle);
			this.PnlTop.Controls.Add(this.EdtTitle);
			this.PnlTop.Controls.Add(this.ChkPageNumbers);
			this.PnlTop.Controls.Add(this.ChkLines);
			this.PnlTop.Controls.Add(this.ChkBorder);
			this.PnlTop.Controls.Add(this.BtnPrevious);
			this.PnlTop.Controls.Add(this.LblPage);
			this.PnlTop.Controls.Add(this.BtnNext);
			this.PnlTop.Controls.Add(this.BtnPrint);
			this.PnlTop.Controls.Add(this.BtnClose);
			this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PnlTop.Name = "PnlTop";
			this.PnlTop.Size = new System.Drawing.Size(760, 70);
			this.PnlTop.TabIndex = 0;
			// 
			// LblTitle
			// 
			this.LblTitle.AutoSize = true;
			this.LblTitle.Location = new System.Drawing.Point(10, 12);
			this.LblTitle.Name = "LblTitle";
			this.LblTitle.TabIndex = 0;
			this.LblTitle.Text = "Title";
			// 
			// EdtTitle
			// 
			this.EdtTitle.Location = new System.Drawing.Point(80, 9);
			this.EdtTitle.Name = "EdtTitle";
			this.EdtTitle.Size = new System.Drawing.Size(300, 21);
			this.EdtTitle.TabIndex = 1;
			this.EdtTitle.TextChanged += new System.EventHandler(this.Options_Changed);
			// 
			// ChkPageNumbers
			// 
			this.ChkPageNumbers.AutoSize = true;
			this.ChkPageNumbers.Location = new System.Drawing.Point(10, 40);
			this.ChkPageNumbers.Name = "ChkPageNumbers";
			this.ChkPageNumbers.TabIndex = 2;
			this.ChkPageNumbers.Text = "Page numbers";
			this.ChkPageNumbers.CheckedChanged += new System.EventHandler(this.Options_Changed);
			// 
			// ChkLines
			// 
			this.ChkLines.AutoSize = true;
			this.ChkLines.Location = new System.Drawing.Point(150, 40);
			this.ChkLines.Name = "ChkLines";
			this.ChkLines.TabIndex = 3;
			this.ChkLines.Text = "Lines";
			this.ChkLines.CheckedChanged += new System.EventHandler(this.Options_Changed);
			// 
			// ChkBorder
			// 
			this.ChkBorder.AutoSize = true;
			this.ChkBorder.Location = new System.Drawing.Point(260, 40);
			this.ChkBorder.Name = "ChkBorder";
			this.ChkBorder.TabIndex = 4;
			this.ChkBorder.Text = "Border";
			this.ChkBorder.CheckedChanged += new System.EventHandler(this.Options_Changed);
			// 
			// BtnPrevious
			// 
			this.BtnPrevious.Location = new System.Drawing.Point(400, 7);
			this.BtnPrevious.Name = "BtnPrevious";
			this.BtnPrevious.Size = new System.Drawing.Size(32, 26);
			this.BtnPrevious.TabIndex = 5;
			this.BtnPrevious.Text = "<";
			this.BtnPrevious.UseVisualStyleBackColor = true;
			this.BtnPrevious.Click += new System.EventHandler(this.BtnPrevious_Click);
			// 
			// LblPage
			// 
			this.LblPage.Location = new System.Drawing.Point(436, 12);
			this.LblPage.Name = "LblPage";
			this.LblPage.Size = new System.Drawing.Size(90, 18);
			this.LblPage.TabIndex = 6;
			this.LblPage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// BtnNext
			// 
			this.BtnNext.Location = new System.Drawing.Point(530, 7);
			this.BtnNext.Name = "BtnNext";
			this.BtnNext.Size = new System.Drawing.Size(32, 26);
			this.BtnNext.TabIndex = 7;
			this.BtnNext.Text = ">";
			this.BtnNext.UseVisualStyleBackColor = true;
			this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
			// 
			// BtnPrint
			// 
			this.BtnPrint.Location = new System.Drawing.Point(580, 7);
			this.BtnPrint.Name = "BtnPrint";
			this.BtnPrint.Size = new System.Drawing.Size(80, 26);
			this.BtnPrint.TabIndex = 8;
			this.BtnPrint.Text = "Print";
			this.BtnPrint.UseVisualStyleBackColor = true;
			this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
			// 
			// BtnClose
			// 
			this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnClose.Location = new System.Drawing.Point(666, 7);
			this.BtnClose.Name = "BtnClose";
			this.BtnClose.Size = new System.Drawing.Size(80, 26);
			this.BtnClose.TabIndex = 9;
			this.BtnClose.Text = "Close";
			this.BtnClose.UseVisualStyleBackColor = true;
			// 
			// PctPage
			// 
			this.PctPage.BackColor = System.Drawing.Color.Gray;
			this.PctPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PctPage.Name = "PctPage";
			this.PctPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PctPage.TabStop = false;
			// 
			// PrdDocument
			// 
			this.PrdDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PrdDocument_BeginPrint);
			this.PrdDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrdDocument_PrintPage);
			// 
			// PrtDialog
			// 
			this.PrtDialog.UseEXDialog = true;
			// 
			// FrmPrintPreview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.BtnClose;
			this.ClientSize = new System.Drawing.Size(760, 700);
			this.Controls.Add(this.PctPage);
			this.Controls.Add(this.PnlTop);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.MinimizeBox = false;
			this.Name = "FrmPrintPreview";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print preview";
			this.PnlTop.ResumeLayout(false);
			this.PnlTop.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
