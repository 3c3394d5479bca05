/*
 * Drives the program's dialogs on their own, without a main window: the message box with its
 * button sets and default caption, the print preview's page count and drawn output, the properties
 * list of a saved file, and the opening of the other forms. All tests share one language object
 * and one options object. Each dialog answer is arranged before the call that shows the box,
 * because that call returns only after the box has closed.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConsumptionCalc.Tests
{
    public class DialogTests : TestBase
    {
        /// <summary>
        /// Shared by every dialog in this class; the texts asserted below are the English ones.
        /// </summary>
        private ClassInit m_tLanguage = new ClassInit(false, "utf-8");
        private ClassOptions m_tOptions = new ClassOptions();

        [Fact]
        public void MessageBoxShowsTheButtonsAskedForAndReturnsThePressedOne()
        {
            FrmMessageBox tBox = new FrmMessageBox(SystemFonts.DefaultFont, m_tLanguage, m_tOptions, null, false);

            // Arranged before DoMessageBox because the call waits for a button; pressing
            // BtnNoToAll must come back as MBR_NOTOALL.
            AnswerClick("BtnNoToAll");
            Assert.Equal(FrmMessageBox.MessageBoxResult.MBR_NOTOALL, tBox.DoMessageBox("Save?", "Caption",
                FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL));

            // Starts true so the assertion below fails if the handler never ran.
            bool bNoToAllShown = true;
            // Closing the box without pressing a button counts as Cancel. This button set has no
            // No to all, so that button must stay hidden.
            Answer(tForm => { bNoToAllShown = Find<Button>(tForm, "BtnNoToAll").Visible; tForm.Close(); });
            Assert.Equal(FrmMessageBox.MessageBoxResult.MBR_CANCEL, tBox.DoMessageBox("Delete?",
                FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL));
            Assert.False(bNoToAllShown);

            string sCaption = "";
            // An error box given no button set shows OK, which reports MBR_YES; with no caption
            // passed, the box takes the program title.
            Answer(tForm => { sCaption = tForm.Text; Click(tForm, "BtnOK"); });
            Assert.Equal(FrmMessageBox.MessageBoxResult.MBR_YES, tBox.DoMessageBox("Failed", FrmMessageBox.MessageBoxType.MBT_ERROR));
            Assert.Equal(ClassOptions.CONSCALC_TITLE, sCaption);
        }

        [Fact]
        public void PrintPreviewDrawsAndPagesThroughTheTable()
        {
            // One header row plus 100 data rows: at 40 data rows per page that is 40, 40 and 20
            // rows, so three pages.
            ClassTable tTable = new ClassTable(4, 101, "utf-8");
            for (int iRow = 0; iRow < 101; iRow++) tTable.SetValue(0, iRow, "Row " + iRow);
            ClassConsumption tMonth = CreateMonth();

            FrmPrintPreview tDlg = new FrmPrintPreview(SystemFonts.DefaultFont, m_tLanguage, tMonth, m_tOptions, tTable);
            tDlg.Show();
            Assert.Equal("Gas, water 2024", Find<TextBox>(tDlg, "EdtTitle").Text);
            Assert.Equal("Page 1 / 3", Find<Label>(tDlg, "LblPage").Text);
            // The dark pixel count of a full first page serves as the yardstick for the shorter
            // last page.
            int iFullPage = CountDarkPixels((Bitmap)Find<PictureBox>(tDlg, "PctPage").Image);

            Click(tDlg, "BtnNext");
            Click(tDlg, "BtnNext");
            Assert.Equal("Page 3 / 3", Find<Label>(tDlg, "LblPage").Text);
            // On the last page Next is disabled, and its 20 rows leave fewer dark pixels than page
            // 1 but more than none.
            Assert.False(Find<Button>(tDlg, "BtnNext").Enabled);
            int iLastPage = CountDarkPixels((Bitmap)Find<PictureBox>(tDlg, "PctPage").Image);
            Assert.True(iLastPage > 0 && iLastPage < iFullPage);
            tDlg.Close();

            // Every page draws the header row (row 0) above up to 40 data rows.
            foreach (int iDataRows in new[] { 40, 41 })
            {
                // 40 data rows fill exactly one page; a 41st row spills onto a second.
                tDlg = new FrmPrintPreview(SystemFonts.DefaultFont, m_tLanguage, tMonth, m_tOptions, new ClassTable(4, 1 + iDataRows, "utf-8"));
                tDlg.Show();
                Assert.Equal(iDataRows == 40 ? "Page 1 / 1" : "Page 1 / 2", Find<Label>(tDlg, "LblPage").Text);
                tDlg.Close();
            }
        }

        /// <summary>
        /// Rough measure of ink on a page: it samples every second column and row, a quarter of the
        /// pixels, and counts those whose HSL brightness is below 0.5. Only comparisons between
        /// pages rely on it.
        /// </summary>
        private static int CountDarkPixels(Bitmap tBitmap)
        {
            int iCount = 0;
            for (int iX = 0; iX < tBitmap.Width; iX += 2)
                for (int iY = 0; iY < tBitmap.Height; iY += 2)
                    if (tBitmap.GetPixel(iX, iY).GetBrightness() < 0.5) iCount++;
            return iCount;
        }

        [Fact]
        public void PropertiesShowSizeAndHashOfTheSavedFile()
        {
            ClassConsumption tMonth = CreateMonth();
            // Saved first so that size and MD5 can be checked against the file on disk.
            tMonth.SaveConsumptionFile(PathOf("month.acon"));

            FrmProperties tDlg = new FrmProperties(SystemFonts.DefaultFont, m_tLanguage, m_tOptions, PathOf("month.acon"), tMonth);
            ListView tList = Find<ListView>(tDlg, "LisProperties");
            Assert.Equal(new FileInfo(PathOf("month.acon")).Length.ToString(), Value(tList, "Size (bytes)"));
            Assert.Equal(new ClassHash().GetHashStringFromFile(PathOf("month.acon"), ClassHash.HASH_TYPE.HTP_MD5), Value(tList, "MD5"));
            Assert.Equal(32, Value(tList, "MD5").Length);
            // February 2024 is a leap month, so the month from CreateMonth has 29 rows.
            Assert.Equal("29", Value(tList, "Rows"));

            // With no file name there is nothing to hash, so MD5 is empty, while the month data
            // still fills its rows.
            tDlg = new FrmProperties(SystemFonts.DefaultFont, m_tLanguage, m_tOptions, "", tMonth);
            tList = Find<ListView>(tDlg, "LisProperties");
            Assert.Equal("", Value(tList, "MD5"));
            Assert.Equal("2024-02", Value(tList, "Month/year"));
        }

        /// <summary>
        /// Returns the second column of the first row whose first column equals sName; First throws
        /// if no row has that name, which fails the test.
        /// </summary>
        private static string Value(ListView tList, string sName)
        {
            return tList.Items.Cast<ListViewItem>().First(tItem => tItem.Text == sName).SubItems[1].Text;
        }

        [Fact]
        public void FormsWithResourcesOpen()
        {
            ClassConsumption tMonth = CreateMonth();
            Font tFont = SystemFonts.DefaultFont;
            // FrmCombine and FrmOptions take ref arguments, which is why the shared variables are
            // passed rather than fresh objects.
            Form[] taForms = {
                new FrmCombine(tFont, m_tLanguage, m_tOptions, ref tMonth),
                new FrmEditMonth(tFont, m_tLanguage, m_tOptions, tMonth, true),
                new FrmInfo(tFont, m_tLanguage, m_tOptions),
                new FrmOptions(tFont, m_tLanguage, ref m_tOptions),
                new FrmStatistics(tFont, m_tLanguage, m_tOptions, tMonth, "")
            };
            // Each form must carry an icon; DoEvents lets its load and paint messages run before
            // it closes.
            foreach (Form tForm in taForms)
            {
                Assert.NotNull(tForm.Icon);
                tForm.Show();
                Application.DoEvents();
                tForm.Close();
            }
        }
    }
}
