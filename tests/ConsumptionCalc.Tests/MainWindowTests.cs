/*
 * Runs the whole main window through start-up, document commands and shutdown, with each dialog
 * answered before the command that opens it. Documents are checked through the MDI children, their
 * list views and their tab pages. Settings are checked through the ini file the program writes,
 * read back with a fresh ClassOptions. Several tests start with two changed documents, so closing
 * must ask about unsaved work, and each test ends by closing the main window. The last test starts
 * a second process and waits for it to pass its file to the running window.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConsumptionCalc.Tests
{
    public class MainWindowTests : TestBase
    {
        [Fact]
        public void StartOpensABlankMonthWhereTheWindowWas()
        {
            ClassOptions tOptions = new ClassOptions();
            // The settings file decides the window bounds at start-up, so it must be written
            // before StartProgram.
            tOptions.m_tWindowPos.InitFormPosition(40, 30, 700, 500, false);
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            tOptions.SaveIniFile(SettingsFile);

            FrmConsumptionCalc tMain = StartProgram();
            Assert.Equal(new[] { 40, 30, 700, 500 }, new[] { tMain.Left, tMain.Top, tMain.Width, tMain.Height });
            FrmChild tChild = (FrmChild)tMain.MdiChildren.Single();
            // With no file given, start-up opens one blank document sized to the current month,
            // for example 31 rows in March.
            Assert.Equal(DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month), List(tChild).Items.Count);
            Assert.Equal("Unnamed", tChild.Text);
            Assert.Equal("Unnamed", tChild.m_tTabPage.Text);
            tMain.Close();
        }

        [Fact]
        public void NewMonthIsEditedSavedReopenedFromRecentAndExported()
        {
            FrmConsumptionCalc tMain = StartProgram();
            // Answers the new-month dialog with March 2024, hence 31 rows; the blank start
            // document stays open, giving two children.
            Answer(tForm => { Find<TextBox>(tForm, "EdtYear").Text = "2024"; Find<ComboBox>(tForm, "CbbMonth").Text = "03"; Click(tForm, "BtnOK"); });
            Invoke(tMain, "MenNew_Click");
            FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
            Assert.Equal(2, tMain.MdiChildren.Length);
            Assert.Equal(31, List(tChild).Items.Count);

            List(tChild).Items[0].Selected = true;
            // With yesterday values turned on, the edit dialog must show the previous-value label.
            Options(tMain).m_bShowYesterdayValues = true;
            Answer(tForm => { Assert.True(Find<Label>(tForm, "LblLast1").Visible); Find<TextBox>(tForm, "EdtData1").Text = "12.5"; Find<TextBox>(tForm, "EdtComment").Text = "new meter"; Click(tForm, "BtnOK"); });
            Invoke(tMain, "MenEditValues_Click");
            // The asterisk marks unsaved changes.
            Assert.Equal("Unnamed*", tChild.Text);

            // The save dialog is answered with a path, and the window title then becomes the file
            // name.
            AnswerFileDialog(PathOf("march.acon"));
            Invoke(tMain, "MenSave_Click");
            Assert.Equal("march.acon", tChild.Text);
            Invoke(tMain, "MenClose_Click");
            // DoEvents lets the closed child leave MdiChildren, so only the blank start document
            // remains.
            Application.DoEvents();
            Assert.Single(tMain.MdiChildren);

            ToolStripMenuItem tRecent = (ToolStripMenuItem)GetField(tMain, "MenRecent");
            // Recent entries are numbered from 1 and show the full path.
            Assert.Equal("1 " + PathOf("march.acon"), tRecent.DropDownItems[0].Text);
            ToolStripMenuItem tDeactivateRecent = (ToolStripMenuItem)GetField(tMain, "MenDeactivateRecent");
            // Deactivating hides the recent menu without clearing it, so a second click brings
            // back the same entry.
            tDeactivateRecent.PerformClick();
            Assert.False(tRecent.Available);
            tDeactivateRecent.PerformClick();
            Assert.True(tRecent.Available);
            tRecent.DropDownItems[0].PerformClick();
            tChild = (FrmChild)tMain.ActiveMdiChild;
            Assert.Equal("march.acon", tChild.Text);
            // Subitem 2 holds the first value column and subitem 10 the comment, so both edits
            // survived saving and reopening.
            Assert.Equal("12.5", List(tChild).Items[0].SubItems[2].Text);
            Assert.Equal("new meter", List(tChild).Items[0].SubItems[10].Text);

            AnswerFileDialog(PathOf("march.csv"));
            Invoke(tMain, "MenSaveAs_Click");
            // The same Save As command writes CSV or SQL depending on the extension; the third CSV
            // line is the first day.
            Assert.StartsWith("2024-03-01;", File.ReadAllLines(PathOf("march.csv"))[2]);
            AnswerFileDialog(PathOf("march.sql"));
            Invoke(tMain, "MenSaveAs_Click");
            Assert.Contains("'2024-03-01', '12.5'", File.ReadAllLines(PathOf("march.sql"))[0]);
            // Exporting does not rebind the document: it stays tied to march.acon.
            Assert.Equal(PathOf("march.acon"), tChild.m_sFileName);
            tMain.Close();
        }

        private FrmConsumptionCalc StartWithTwoChangedFiles()
        {
            CreateMonth().SaveConsumptionFile(PathOf("a.acon"));
            CreateMonth().SaveConsumptionFile(PathOf("b.acon"));
            FrmConsumptionCalc tMain = StartProgram(PathOf("a.acon"), PathOf("b.acon"));
            // Comments are changed through the model rather than the list, so each document counts
            // as modified and closing must ask about it.
            foreach (FrmChild tChild in tMain.MdiChildren) tChild.m_tConsumption.SetComment(0, "changed");
            return tMain;
        }

        [Fact]
        public void ExitAsksOnceForAllChangedDocuments()
        {
            FrmConsumptionCalc tMain = StartWithTwoChangedFiles();
            // Cancel on the single save question aborts the exit: the window stays alive with both
            // documents.
            AnswerClick("BtnCancel");
            tMain.Close();
            Assert.False(tMain.IsDisposed);
            Assert.Equal(2, tMain.MdiChildren.Length);

            // No to all answers for both documents at once, so the window closes and b.acon keeps
            // its saved content.
            AnswerClick("BtnNoToAll");
            tMain.Close();
            Assert.True(tMain.IsDisposed);
            Assert.DoesNotContain("changed", File.ReadAllText(PathOf("b.acon")));

            ClassOptions tSaved = new ClassOptions();
            tSaved.LoadIniFile(SettingsFile);
            // Recent files list the latest opened first, and b.acon was opened after a.acon.
            Assert.Equal(PathOf("b.acon"), tSaved.m_saRecentFiles[0]);
            Assert.Equal(PathOf("a.acon"), tSaved.m_saRecentFiles[1]);
            // The window size is written on exit as well.
            Assert.Equal(tMain.Width, tSaved.m_tWindowPos.Width);
        }

        [Fact]
        public void CloseAllWithYesToAllSavesEveryChangedDocument()
        {
            FrmConsumptionCalc tMain = StartWithTwoChangedFiles();
            AnswerClick("BtnYesToAll");
            Invoke(tMain, "MenCloseAll_Click");
            // Yes to all saves both documents before they close; DoEvents lets them leave
            // MdiChildren.
            Application.DoEvents();
            Assert.Empty(tMain.MdiChildren);
            Assert.Contains("changed", File.ReadAllText(PathOf("a.acon")));
            Assert.Contains("changed", File.ReadAllText(PathOf("b.acon")));

            // With no document left, opening the main menu disables Save and Edit.
            Invoke(tMain, "MenMain_DropDownOpening");
            Assert.False(((ToolStripMenuItem)GetField(tMain, "MenSave")).Enabled);
            Assert.False(((ToolStripMenuItem)GetField(tMain, "MenEdit")).Enabled);
            tMain.Close();
        }

        [Fact]
        public void TabsBringTheirDocumentForwardAndFollowTheSetting()
        {
            FrmConsumptionCalc tMain = StartWithTwoChangedFiles();
            TabControl tTabs = (TabControl)GetField(tMain, "TabDocuments");
            // Tab texts follow the order the files were opened in, and selecting a tab activates
            // its document.
            Assert.Equal(new[] { "a.acon", "b.acon" }, tTabs.TabPages.Cast<TabPage>().Select(tTab => tTab.Text));
            tTabs.SelectedIndex = 0;
            Assert.Equal(PathOf("a.acon"), ((FrmChild)tMain.ActiveMdiChild).m_sFileName);
            tTabs.SelectedIndex = 1;
            Assert.Equal(PathOf("b.acon"), ((FrmChild)tMain.ActiveMdiChild).m_sFileName);
            Assert.True(tTabs.Visible);

            ToolStripMenuItem tShowTabs = (ToolStripMenuItem)GetField(tMain, "MenShowTabFolders");
            Assert.True(tShowTabs.Checked);
            // The tab setting hides the tabs at once and is stored on exit, so the next start
            // comes up without tabs until the menu is clicked again.
            tShowTabs.PerformClick();
            Assert.False(tTabs.Visible);

            AnswerClick("BtnNoToAll");
            tMain.Close();
            tMain = StartProgram();
            tTabs = (TabControl)GetField(tMain, "TabDocuments");
            tShowTabs = (ToolStripMenuItem)GetField(tMain, "MenShowTabFolders");
            Assert.False(tShowTabs.Checked);
            Assert.False(tTabs.Visible);
            tShowTabs.PerformClick();
            Assert.True(tTabs.Visible);
            tMain.Close();
        }

        [Fact]
        public void SingleWindowModeReusesTheOpenDocument()
        {
            FrmConsumptionCalc tMain = StartWithTwoChangedFiles();
            ((ToolStripMenuItem)GetField(tMain, "MenAllowMultipleWindows")).PerformClick();
            FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
            CreateMonth().SaveConsumptionFile(PathOf("c.acon"));

            // Cancel on the unsaved-changes question keeps the document and makes the open fail.
            // No discards the changes and loads c.acon into the same child, so the count stays 2.
            AnswerClick("BtnCancel");
            Assert.False(tMain.OpenConsumptionFile(PathOf("c.acon")));
            AnswerClick("BtnNo");
            Assert.True(tMain.OpenConsumptionFile(PathOf("c.acon")));
            Assert.Equal(2, tMain.MdiChildren.Length);
            Assert.Equal(PathOf("c.acon"), tChild.m_sFileName);
            AnswerClick("BtnNoToAll");
            tMain.Close();
        }

        [Fact]
        public void SecondStartHandsItsFileToTheRunningProgram()
        {
            string sAppDir = Path.GetDirectoryName(SettingsFile) + "/";
            Directory.CreateDirectory(sAppDir);
            CreateMonth().SaveConsumptionFile(PathOf("a.acon"));

            string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConsumptionCalc.exe");
            // The test takes the first-instance role itself, so the process started below finds
            // the mutex already taken.
            ClassMutex tMutex = new ClassMutex(true, "utf-8");
            Assert.True(tMutex.CreateMutex(sExe, sAppDir));
            FrmConsumptionCalc tMain = StartProgram(tMutex);
            ((ToolStripMenuItem)GetField(tMain, "MenOneInstance")).PerformClick();

            ProcessStartInfo tStart = new ProcessStartInfo("mono", "\"" + sExe + "\" \"" + PathOf("a.acon") + "\"");
            tStart.UseShellExecute = false;
            // XDG_CONFIG_HOME points the second process at the test directory, so it reads its
            // settings from there and not from the user's.
            tStart.EnvironmentVariables["XDG_CONFIG_HOME"] = m_sDir;
            Process tSecond = Process.Start(tStart);
            // Polls up to 300 times at 50 ms, about 15 seconds, pumping messages so the window can
            // receive the handed-over file. It stops once the second process has exited and a
            // second document is open.
            for (int i = 0; i < 300 && !(tSecond.HasExited && tMain.MdiChildren.Length == 2); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(tSecond.HasExited);
            Assert.Equal(2, tMain.MdiChildren.Length);
            Assert.Equal(PathOf("a.acon"), ((FrmChild)tMain.ActiveMdiChild).m_sFileName);
            tMain.Close();
        }
    }
}
