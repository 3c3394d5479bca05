/*
 * Checks the table, the ini reader and writer, and the combine list on their own, without a main
 * window. The table must refuse writes outside its bounds, track changes and export CSV. The ini
 * reader walks repeated keys in order and falls back to defaults, and the settings writer replaces
 * a key added twice. The combine list sorts by the clicked column and reverses the order on a
 * second click.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ConsumptionCalc.Tests
{
    public class TableAndIniTests : TestBase
    {
        [Fact]
        public void TableWritesOnlyInsideAndMarksChanges()
        {
            ClassTable tTable = new ClassTable(2, 2, "utf-8");
            Assert.False(tTable.IsModified());
            // Column 2 of a 2 by 2 table and row -1 lie outside it, so the write is refused and
            // the table stays unmodified.
            Assert.False(tTable.SetValue(2, 0, "x"));
            Assert.False(tTable.SetValue(0, -1, "x"));
            Assert.False(tTable.IsModified());

            Assert.True(tTable.SetValue(1, 1, true));
            Assert.True(tTable.IsModified());
            Assert.True(tTable.GetValueAsBoolean(1, 1));
            // Reading outside the table gives an empty string rather than an error.
            Assert.Equal("", tTable.GetValue(5, 5));
            tTable.UnsetModified();
            Assert.False(tTable.IsModified());

            tTable.SetValue(0, 1, 42);
            Assert.Equal(42, tTable.GetValueAsInt(0, 1));
            // The int 42 is found as the text "42", so an exact search finds row 1, and a value
            // that is absent gives -1.
            Assert.Equal(1, tTable.FindValueInColumn(0, "42", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE));
            Assert.Equal(-1, tTable.FindValueInColumn(0, "43", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE));

            tTable.SetCSVSeparator(",");
            Assert.True(tTable.SaveToCSVFile(PathOf("t.csv"), false));
            // Row 0 is two empty cells, hence a lone comma; row 1 holds 42 and the boolean true,
            // written as 1.
            Assert.Equal(new[] { ",", "42,1" }, File.ReadAllLines(PathOf("t.csv")));
        }

        [Fact]
        public void IniWalksRepeatedKeysAndFallsBackToDefaults()
        {
            File.WriteAllText(PathOf("languages.ini"),
                "LanguageName=Deutsch\r\nLanguageFile=ger.ini\r\nLanguageName=Français\r\nLanguageFile=fra.ini\r\nSize=big\r\n");
            ClassInit tInit = new ClassInit(false, "utf-8");
            Assert.True(tInit.LoadFromFile(PathOf("languages.ini"), true));

            Assert.Equal("Deutsch", tInit.EntryGetString("LanguageName", ""));
            Assert.Equal("ger.ini", tInit.EntryGetString("LanguageFile", ""));
            // After EntryGetString finds the first match, EntryGetNextString moves on to the next
            // line with that key, and it returns empty once none is left.
            Assert.Equal("Français", tInit.EntryGetNextString("LanguageName"));
            Assert.Equal("fra.ini", tInit.EntryGetNextString("LanguageFile"));
            Assert.Equal("", tInit.EntryGetNextString("LanguageName"));
            // big is not a number, so the default 7 comes back; a missing key likewise returns its
            // default.
            Assert.Equal(7, tInit.EntryGetInt("Size", 7));
            Assert.True(tInit.EntryGetBool("Missing", true));

            // After a failed load no entries remain, so the earlier values are gone and defaults
            // apply.
            Assert.False(tInit.LoadFromFile(PathOf("missing.ini"), true));
            Assert.Equal("none", tInit.EntryGetString("LanguageName", "none"));
        }

        [Fact]
        public void SettingsIniReplacesAKeyAddedTwice()
        {
            ClassInit tInit = new ClassInit(true, "utf-8");
            tInit.EntryAddFloat("FontSize", 9.5f);
            tInit.EntryAddInt("Count", 1);
            tInit.EntryAddInt("Count", 2);
            Assert.True(tInit.SaveToFile(PathOf("s.ini"), false));
            // The second Count replaces the first in place instead of adding a line, and the float
            // is written with a dot.
            Assert.Equal(new[] { "FontSize=9.5", "Count=2" }, File.ReadAllLines(PathOf("s.ini")));
        }

        [Fact]
        public void CombineListSortsByTheClickedColumnAndTurnsAround()
        {
            ClassConsumption tConsumption = new ClassConsumption("utf-8");
            FrmCombine tDlg = new FrmCombine(SystemFonts.DefaultFont, new ClassInit(false, "utf-8"), new ClassOptions(), ref tConsumption);
            tDlg.Show();
            ListView tList = Find<ListView>(tDlg, "LisFiles");
            tList.Items.Add("b.acon").SubItems.Add("/x/b.acon");
            tList.Items.Add("a.acon").SubItems.Add("/z/a.acon");
            tList.Items.Add("c.acon").SubItems.Add("/y/c.acon");
            MethodInfo tClick = typeof(FrmCombine).GetMethod("LisFiles_ColumnClick", BindingFlags.Instance | BindingFlags.NonPublic);

            // Column 1 holds the paths, so /x, /y and /z order the files b, c, a.
            tClick.Invoke(tDlg, new object[] { tList, new ColumnClickEventArgs(1) });
            Assert.Equal(new[] { "b.acon", "c.acon", "a.acon" }, tList.Items.Cast<ListViewItem>().Select(tItem => tItem.Text));
            // Clicking the same column again reverses the order.
            tClick.Invoke(tDlg, new object[] { tList, new ColumnClickEventArgs(1) });
            Assert.Equal(new[] { "a.acon", "c.acon", "b.acon" }, tList.Items.Cast<ListViewItem>().Select(tItem => tItem.Text));
            // A newly clicked column starts ascending, here by name.
            tClick.Invoke(tDlg, new object[] { tList, new ColumnClickEventArgs(0) });
            Assert.Equal(new[] { "a.acon", "b.acon", "c.acon" }, tList.Items.Cast<ListViewItem>().Select(tItem => tItem.Text));
            tDlg.Close();
        }
    }
}
