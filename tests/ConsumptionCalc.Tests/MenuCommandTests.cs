/*
 * Exercises the main window's menu commands on a saved February 2024 month that is opened at
 * start. It covers option and language changes, which must reach every open document and the
 * settings file, as well as combining month files and edit commands on the active document. The
 * help, info and readme entries are covered too. Commands are invoked through their click
 * handlers, and each dialog a command opens is answered beforehand, with answers taken in the
 * order the dialogs appear. Tests that leave changed documents answer the exit question with No to
 * all before closing.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ConsumptionCalc.Tests
{
    public class MenuCommandTests : TestBase
    {
        private FrmConsumptionCalc StartWithMonth()
        {
            // CreateMonth gives February 2024 with 29 rows; it is saved so that start-up can open
            // it by path.
            CreateMonth().SaveConsumptionFile(PathOf("february.acon"));
            return StartProgram(PathOf("february.acon"));
        }

        [Fact]
        public void OptionsReachEveryOpenDocument()
        {
            FrmConsumptionCalc tMain = StartWithMonth();
            // Opening the same file again adds a second document, so the option change must reach
            // two children.
            Assert.True(tMain.OpenConsumptionFile(PathOf("february.acon")));
            Answer(tForm =>
            {
                Find<TextBox>(tForm, "EdtDecimalSeparator").Text = ",";
                Find<Panel>(tForm, "PnlColorHeaderFont").BackColor = Color.Yellow;
                Click(tForm, "BtnOK");
            });
            Invoke(tMain, "MenOptions_Click");

            foreach (Form tChild in tMain.MdiChildren)
            {
                // The first value, 101.25, is now shown with a comma, and the header font colour
                // shows up as the sum label's text colour.
                Assert.Equal("101,25", List(tChild).Items[0].SubItems[2].Text);
                Assert.Equal(Color.Yellow.ToArgb(), Find<Label>(tChild, "LblSum").ForeColor.ToArgb());
            }
            ClassOptions tSaved = new ClassOptions();
            tSaved.LoadIniFile(SettingsFile);
            // Options are written to the settings file as soon as OK is pressed.
            Assert.Equal(",", tSaved.m_sDecimalSeparator);

            // A preset factor shown with "," keeps its value when the separator turns to ".".
            Options(tMain).m_tDefaultValues.SetFactor("2.5", 0);
            Answer(tForm => { Find<TextBox>(tForm, "EdtDecimalSeparator").Text = "."; Click(tForm, "BtnOK"); });
            Invoke(tMain, "MenOptions_Click");
            Assert.Equal("2.5", Options(tMain).m_tDefaultValues.GetFactor(0));
            // Refresh gives the stored day names of the test file the names of this culture.
            AnswerClick("BtnNoToAll");
            tMain.Close();
        }

        [Fact]
        public void LanguageTurnsTheWindowsGermanAndBack()
        {
            FrmConsumptionCalc tMain = StartWithMonth();
            ToolStripMenuItem tFile = (ToolStripMenuItem)GetField(tMain, "MenFile");
            Form tChild = tMain.MdiChildren.Single();

            // Choosing Deutsch with OK relabels the menus and the list columns of open documents
            // and stores the language name.
            Answer(tForm => { Find<ComboBox>(tForm, "CbbLanguage").SelectedItem = "Deutsch"; Click(tForm, "BtnOK"); });
            Invoke(tMain, "MenLanguage_Click");
            Assert.Equal("&Datei", tFile.Text);
            Assert.Equal("Datum", List(tChild).Columns[0].Text);
            ClassOptions tSaved = new ClassOptions();
            tSaved.LoadIniFile(SettingsFile);
            Assert.Equal("Deutsch", tSaved.m_sLanguageName);

            // Cancel discards the choice, so the menus stay German.
            Answer(tForm => { Find<ComboBox>(tForm, "CbbLanguage").SelectedItem = "English"; Click(tForm, "BtnCancel"); });
            Invoke(tMain, "MenLanguage_Click");
            Assert.Equal("&Datei", tFile.Text);
            Assert.Equal("Deutsch", Options(tMain).m_sLanguageName);

            // Without a stored language name the stored language file is preselected.
            Options(tMain).m_sLanguageName = "";
            Answer(tForm => { Assert.Equal("Deutsch", Find<ComboBox>(tForm, "CbbLanguage").SelectedItem); Click(tForm, "BtnCancel"); });
            Invoke(tMain, "MenLanguage_Click");

            // Switching back to English restores both the menu and the column texts.
            Answer(tForm => { Find<ComboBox>(tForm, "CbbLanguage").SelectedItem = "English"; Click(tForm, "BtnOK"); });
            Invoke(tMain, "MenLanguage_Click");
            Assert.Equal("&File", tFile.Text);
            Assert.Equal("Date", List(tChild).Columns[0].Text);
            AnswerClick("BtnNoToAll");
            tMain.Close();
        }

        [Fact]
        public void CombineGivesOneUnsavedDocumentOrNone()
        {
            FrmConsumptionCalc tMain = StartWithMonth();
            // A second month, March 2024 with 31 days, to combine with February.
            ClassConsumption tMarch = new ClassConsumption("utf-8");
            tMarch.PopulateNew(2024, 3);
            tMarch.SaveConsumptionFile(PathOf("march.acon"));

            // A failed combine keeps the dialog open with its list; Cancel leaves no window.
            Answer(tForm =>
            {
                bool bClosing = false;
                tForm.FormClosing += delegate { bClosing = true; };
                // Names and paths are put into the list directly; missing.acon does not exist, so
                // combining fails.
                AddFiles(tForm, "february.acon", "missing.acon");
                Click(tForm, "BtnCombine");
                Assert.False(bClosing);
                Assert.Equal(2, Find<ListView>(tForm, "LisFiles").Items.Count);
                Click(tForm, "BtnCancel");
            });
            // Answers the message box raised by the failed combine while the first handler is
            // still running.
            AnswerClick("BtnOK");
            Invoke(tMain, "MenCombine_Click");
            // Only the start document remains, because Cancel added nothing.
            Assert.Single(tMain.MdiChildren);

            // A file added through Add to a list sorted by name (descending after the first
            // click) goes to its sorted place with its own path; Combine follows the list.
            Answer(tForm =>
            {
                ListView tList = Find<ListView>(tForm, "LisFiles");
                ((FileDialog)GetField(tForm, "OpdFile")).InitialDirectory = Path.GetTempPath();
                AddFiles(tForm, "february.acon");
                typeof(FrmCombine).GetMethod("LisFiles_ColumnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tForm, new object[] { tList, new ColumnClickEventArgs(0) });
                AnswerFileDialog(PathOf("march.acon"));
                Click(tForm, "BtnAdd");
                // In descending name order, march.acon sorts before february.acon.
                Assert.Equal("march.acon", tList.Items[0].Text);
                Assert.All(tList.Items.Cast<ListViewItem>(), tItem => Assert.Equal(PathOf(tItem.Text), tItem.SubItems[1].Text));
                Click(tForm, "BtnCombine");
            });
            Invoke(tMain, "MenCombine_Click");
            FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
            Assert.Equal(2, tMain.MdiChildren.Length);
            // Combine follows the list order: 31 March rows, then 29 February rows, so row 59 (31
            // + 29 - 1) is 29 February.
            Assert.Equal(31 + 29, List(tChild).Items.Count);
            Assert.Equal("2024-03-01", List(tChild).Items[0].Text);
            Assert.Equal("2024-02-29", List(tChild).Items[59].Text);
            // The combined month has no file and counts as changed.
            Assert.Equal("Unnamed*", tChild.Text);

            string sPage = "";
            Answer(tForm => { sPage = Find<Label>(tForm, "LblPage").Text; Click(tForm, "BtnClose"); });
            Invoke(tMain, "MenPrint_Click");
            // 60 rows at 40 data rows per page give two pages.
            Assert.Equal("Page 1 / 2", sPage);

            // The graph copied to the clipboard outlives a redraw: reading the clipboard hands
            // its image on, as a paste in another program does.
            Answer(tForm =>
            {
                Assert.IsType<FrmStatistics>(tForm);
                // Tab 1 holds the graph that BtnCopy puts on the clipboard, and ChkProgressive
                // redraws it before the clipboard is read.
                Find<TabControl>(tForm, "TabCtrl").SelectedIndex = 1;
                Click(tForm, "BtnCopy");
                Invoke(tForm, "ChkProgressive_Click");
                Clipboard.GetImage();
                Click(tForm, "BtnOK");
            });
            Invoke(tMain, "MenStatistics_Click");
            // The combined document is unsaved, so the exit asks; No to all discards it.
            AnswerClick("BtnNoToAll");
            tMain.Close();
        }

        private void AddFiles(Form tCombine, params string[] saNames)
        {
            ListView tList = Find<ListView>(tCombine, "LisFiles");
            // Each row gets the name and, in subitem 1, the full path under the test directory,
            // the same pair the Add button stores.
            foreach (string sName in saNames) tList.Items.Add(sName).SubItems.Add(PathOf(sName));
        }

        [Fact]
        public void EditCommandsWorkOnTheActiveDocument()
        {
            FrmConsumptionCalc tMain = StartWithMonth();
            FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
            ListView tList = List(tChild);

            // All 29 rows are selected, then inverted to none.
            Invoke(tMain, "MenSelectAll_Click");
            Assert.Equal(29, tList.SelectedItems.Count);
            Invoke(tMain, "MenInvertSelection_Click");
            Assert.Empty(tList.SelectedItems);

            // Row 1 is copied and pasted onto row 5 alone; the paste carries both the value and
            // the comment.
            tList.Items[1].Selected = true;
            Invoke(tMain, "MenCopy_Click");
            tList.Items[1].Selected = false;
            tList.Items[5].Selected = true;
            Invoke(tMain, "MenPaste_Click");
            Assert.Equal("103.75", tChild.m_tConsumption.GetData(0, 5));
            Assert.Equal("meter read, all fine", tChild.m_tConsumption.GetComment(5));
            // Undo brings row 5 back to empty.
            Invoke(tMain, "MenUndo_Click");
            Assert.Equal("", tChild.m_tConsumption.GetData(0, 5));

            // Yes confirms the delete question for the selected row 5.
            AnswerClick("BtnYes");
            Invoke(tMain, "MenDeleteValues_Click");
            Assert.Equal("", tList.Items[5].SubItems[2].Text);

            Answer(tForm => { Find<TextBox>(tForm, "EdtTitle").Text = "Gas only"; Click(tForm, "BtnOK"); });
            Invoke(tMain, "MenEditMonth_Click");
            Assert.Equal("Gas only", tChild.m_tConsumption.GetTitle());

            string sProperties = "";
            Answer(tForm => { sProperties = string.Join("|", Find<ListView>(tForm, "LisProperties").Items.Cast<ListViewItem>().Select(tItem => tItem.SubItems[1].Text)); Click(tForm, "BtnOK"); });
            Invoke(tMain, "MenProperties_Click");
            // The properties list the file name directly followed by its directory.
            Assert.Contains("february.acon|" + m_sDir, sProperties);

            // Closing the changed document asks whether to save; Yes writes the new title to the
            // file.
            AnswerClick("BtnYes");
            Invoke(tMain, "MenClose_Click");
            Assert.Contains("Gas only", File.ReadAllText(PathOf("february.acon")));
            tMain.Close();
        }

        [Fact]
        public void HelpAndInfoOpen()
        {
            FrmConsumptionCalc tMain = StartWithMonth();
            Answer(tForm => { Assert.IsType<FrmHelp>(tForm); tForm.Close(); });
            Invoke(tMain, "MenHelpTopics_Click");
            Answer(tForm => { Assert.IsType<FrmInfo>(tForm); tForm.Close(); });
            Invoke(tMain, "MenInfo_Click");

            // The readme goes to the desktop's opener; this one notes what it gets.
            File.WriteAllText(PathOf("xdg-open"), "#!/bin/sh\necho \"$1\" > \"$0.txt\" && mv \"$0.txt\" \"" + PathOf("opened") + "\"\n");
            Process.Start("chmod", "+x " + PathOf("xdg-open")).WaitForExit();
            string sPath = Environment.GetEnvironmentVariable("PATH");
            // The test directory goes first on PATH so the readme command finds this script; PATH
            // is restored as soon as the command returns.
            Environment.SetEnvironmentVariable("PATH", m_sDir + ":" + sPath);
            Invoke(tMain, "MenReadme_Click");
            Environment.SetEnvironmentVariable("PATH", sPath);
            // Waits up to 100 times 50 ms, five seconds, for the script to run.
            for (int i = 0; i < 100 && !File.Exists(PathOf("opened")); i++) Thread.Sleep(50);
            // The opener must have received exactly the configured readme path.
            Assert.Equal(Options(tMain).m_sReadMeFile, File.ReadAllText(PathOf("opened")).Trim());
            tMain.Close();
        }
    }
}
