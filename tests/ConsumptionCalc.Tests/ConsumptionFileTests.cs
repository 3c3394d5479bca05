/*
 * Checks round trips and exports of ClassConsumption and ClassOptions against files reached
 * through PathOf. Most cases start from CreateMonth, whose assertions show a February 2024 table
 * of 29 day rows with readings in the first columns and a comment on the second day. Each test
 * then saves, loads, exports or computes, and compares exact strings or numbers.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ConsumptionCalc.Tests
{
    public class ConsumptionFileTests : TestBase
    {
        [Fact]
        public void SaveAndLoadKeepEveryCell()
        {
            ClassConsumption tMonth = CreateMonth();
            ClassSettings tSettings = new ClassSettings("utf-8");
            tSettings.AddParameter("DecimalSeparator", ",");
            tSettings.AddParameter("HideInactive", true);
            // Settings travel as one string inside the consumption file and are parsed back at the
            // end of the test.
            tMonth.SetSettings(tSettings.SaveSettingsToString());
            Assert.True(tMonth.SaveConsumptionFile(PathOf("month.acon")));

            ClassConsumption tLoaded = new ClassConsumption("utf-8");
            Assert.True(tLoaded.LoadConsumptionFile(PathOf("month.acon")));

            Assert.Equal(tMonth.GetRows(), tLoaded.GetRows());
            Assert.Equal(tMonth.GetColumns(), tLoaded.GetColumns());
            for (int iRow = 0; iRow < tMonth.GetRows(); iRow++)
                for (int iColumn = 0; iColumn < tMonth.GetColumns(); iColumn++)
                    Assert.Equal(tMonth.GetValue(iColumn, iRow), tLoaded.GetValue(iColumn, iRow));
            Assert.Equal("meter read, all fine", tLoaded.GetComment(1));
            // Column 7 holds the 7.5 of the second day and must stay active after loading.
            Assert.Equal("7.5", tLoaded.GetData(7, 1));
            Assert.True(tLoaded.IsColumnActive(7));
            Assert.Equal("2.5", tLoaded.GetColumnFactor(1));
            Assert.Equal("100.5", tLoaded.GetColumnStartValue(0));

            ClassSettings tLoadedSettings = new ClassSettings("utf-8");
            Assert.True(tLoadedSettings.LoadSettingsFromString(tLoaded.GetSettings()));
            Assert.Equal(",", tLoadedSettings.GetParameter("DecimalSeparator", ""));
            Assert.True(tLoadedSettings.GetParameterAsBoolean("HideInactive", false));
        }

        [Fact]
        public void MissingOrForeignFileDoesNotLoad()
        {
            ClassConsumption tMonth = new ClassConsumption("utf-8");
            // Both a missing file and a file with no table must make loading return false.
            Assert.False(tMonth.LoadConsumptionFile(PathOf("missing.acon")));
            File.WriteAllText(PathOf("text.acon"), "no table here");
            Assert.False(tMonth.LoadConsumptionFile(PathOf("text.acon")));
        }

        [Fact]
        public void CsvExportWritesTitleHeaderAndRows()
        {
            ClassConsumption tMonth = CreateMonth();
            // This comment holds the separator and quotes, so its CSV field must come out wrapped
            // in quotes with each inner quote doubled.
            tMonth.SetComment(0, "cold; \"heating\" on");
            Assert.True(tMonth.ExportConsumptionFileCSV(PathOf("month.csv"), ";", ",", "yyyy-mm-dd",
                "Date", "Day", "Comment", true, 0, 8));

            string[] saLines = File.ReadAllLines(PathOf("month.csv"));
            // One title line and one header line come before the 29 day rows.
            Assert.Equal(29 + 2, saLines.Length);
            // The title row is padded to the header's eight fields with seven separators.
            Assert.Equal("Gas, water 2024;;;;;;;", saLines[0]);
            Assert.Equal("Date;Day;Gas;Water;Data3;Data4;Data8;Comment", saLines[1]);
            // The decimal separator "," turns 101.25 into 101,25; empty cells stay empty between
            // separators.
            Assert.Equal("2024-02-01;Th;101,25;;;;;\"cold; \"\"heating\"\" on\"", saLines[2]);
            Assert.Equal("2024-02-02;Fr;103,75;10;;;7,5;meter read, all fine", saLines[3]);

            // Type 2 puts the row sums under their own header before the comment; type 3 with
            // factors gives three columns for each data column, then the comment.
            Assert.True(tMonth.ExportConsumptionFileCSV(PathOf("sums.csv"), ";", ".", "yyyy-mm-dd",
                "Date", "Day", "Comment", true, 2, 8));
            Assert.EndsWith(";Data8 [O];[=:];Comment", File.ReadAllLines(PathOf("sums.csv"))[1]);
            Assert.True(tMonth.ExportConsumptionFileCSV(PathOf("rises.csv"), ";", ".", "yyyy-mm-dd",
                "Date", "Day", "Comment", true, 3, 8));
            saLines = File.ReadAllLines(PathOf("rises.csv"));
            Assert.EndsWith(";Data8 [+/-];Comment", saLines[1]);
            // Eighteen fields: date, day, three for each of the five data columns, and the
            // comment.
            Assert.Equal(2 + 5 * 3 + 1, saLines[5].Split(';').Length);
            Assert.EndsWith(";meter read, all fine", saLines[5]);

            // Type 1 without factors: the total row holds the sums, start value included.
            tMonth.SetColumnFactor(1, "1");
            Assert.True(tMonth.ExportConsumptionFileCSV(PathOf("totals.csv"), ";", ".", "yyyy-mm-dd",
                "Date", "Day", "Comment", true, 1, 8));
            saLines = File.ReadAllLines(PathOf("totals.csv"));
            // The last line is the total row: marker, empty day, the Gas total 305.5 with the
            // start value 100.5 included, and an empty comment field.
            Assert.Equal("[=:];;305.5;4;0;0;7.5;", saLines[saLines.Length - 1]);
        }

        [Fact]
        public void SqlExportWritesOneInsertPerRow()
        {
            Assert.True(CreateMonth().ExportConsumptionFileSQL(PathOf("month.sql"), "Readings", "Day", ".", "yyyy-mm-dd", true, 8));

            string[] saLines = File.ReadAllLines(PathOf("month.sql"));
            // One INSERT per day with no header lines; empty cells become quoted empty strings and
            // decimals use ".".
            Assert.Equal(29, saLines.Length);
            Assert.Equal("INSERT INTO Readings (Day, Gas, Water, Data3, Data4, Data8) VALUES ('2024-02-01', '101.25', '', '', '', '');", saLines[0]);
            Assert.Equal("INSERT INTO Readings (Day, Gas, Water, Data3, Data4, Data8) VALUES ('2024-02-02', '103.75', '10', '', '', '7.5');", saLines[1]);
        }

        [Fact]
        public void EmptyDayInAFactorColumnIsNoReading()
        {
            ClassConsumption tMonth = new ClassConsumption("utf-8");
            tMonth.PopulateNew(2026, 12);
            tMonth.SetColumnFactor(0, "2");
            tMonth.SetColumnStartValue(0, "100");
            tMonth.SetData(0, 0, "102.5");
            tMonth.SetData(0, 1, "105");
            tMonth.SetData(0, 3, "110.25");

            // Row 2 has no reading, so its difference is 0; row 3 compares with row 1's 105:
            // (110.25 - 105) * 2 = 10.5.
            Assert.Equal("0", tMonth.GetDataValueDifference(0, 2));
            Assert.Equal("10.5", tMonth.GetDataValueDifference(0, 3));
            // 205 is the smallest reading, 102.5, times the factor 2.
            Assert.Equal(205, tMonth.CalcMinOfEntries(0));
        }

        [Fact]
        public void AppendAddsTheRowsOfAnotherMonth()
        {
            ClassConsumption tMarch = new ClassConsumption("utf-8");
            tMarch.SetWeekDays(new string[] { "Mo", "Tu", "We", "Th", "Fr", "Sa", "Su" });
            // March has 31 rows, so row 30 is its last day.
            tMarch.PopulateNew(2024, 3);
            tMarch.SetData(0, 30, "150");
            tMarch.SaveConsumptionFile(PathOf("march.acon"));

            ClassConsumption tMonth = CreateMonth();
            Assert.True(tMonth.AppendConsumptionFile(PathOf("march.acon")));
            // The 31 March rows follow the 29 February rows: row 29 is 1 March and row 59 = 29 +
            // 30 is 31 March.
            Assert.Equal(29 + 31, tMonth.GetRowCount());
            Assert.Equal("2024-03-01", tMonth.GetDate(29));
            Assert.Equal("150", tMonth.GetData(0, 59));
            Assert.False(tMonth.AppendConsumptionFile(PathOf("missing.acon")));
        }

        [Fact]
        public void StartValuesComeFromTheLastReadingOrTheSum()
        {
            ClassConsumption tJanuary = new ClassConsumption("utf-8");
            tJanuary.PopulateNew(2024, 1);
            tJanuary.SetColumnStartValue(1, "10");
            tJanuary.SetData(0, 30, "250.5");
            tJanuary.SetData(1, 9, "5");
            tJanuary.SetData(1, 20, "7");
            tJanuary.SaveConsumptionFile(PathOf("january.acon"));

            // February is shorter than January: its last days must still be found.
            ClassConsumption tFebruary = new ClassConsumption("utf-8");
            tFebruary.PopulateNew(2024, 2);
            // With false, each column's start value is its last January reading: 250.5 from row 30
            // and 7 from row 20; column 2 has none and stays empty.
            Assert.True(tFebruary.LoadStartValuesFromFile(PathOf("january.acon"), false));
            Assert.Equal("250.5", tFebruary.GetColumnStartValue(0));
            Assert.Equal("7", tFebruary.GetColumnStartValue(1));
            Assert.Equal("", tFebruary.GetColumnStartValue(2));

            Assert.True(tFebruary.LoadStartValuesFromFile(PathOf("january.acon"), true));
            // With true, the start value is January's start plus its readings: 10 + 5 + 7 = 22.
            Assert.Equal("22", tFebruary.GetColumnStartValue(1));
            Assert.False(tFebruary.LoadStartValuesFromFile(PathOf("missing.acon"), true));
        }

        [Fact]
        public void SettingsFileKeepsTheOptions()
        {
            ClassOptions tOptions = new ClassOptions();
            tOptions.m_sDecimalSeparator = ",";
            tOptions.m_bOneInstance = true;
            tOptions.m_iSumValueState = 4;
            tOptions.m_saRecentFiles[0] = "/data/gas.acon";
            // Position, size and maximized state are written to the ini file; width 700 and the
            // maximized flag are checked after loading.
            tOptions.m_tWindowPos.InitFormPosition(10, 20, 700, 500, true);
            tOptions.m_tDefaultValues.SetName("Power", 2);
            Assert.True(tOptions.SaveIniFile(PathOf("settings.ini")));

            ClassOptions tLoaded = new ClassOptions();
            Assert.True(tLoaded.LoadIniFile(PathOf("settings.ini")));
            Assert.Equal(",", tLoaded.m_sDecimalSeparator);
            Assert.True(tLoaded.m_bOneInstance);
            Assert.Equal(4, tLoaded.m_iSumValueState);
            Assert.Equal("/data/gas.acon", tLoaded.m_saRecentFiles[0]);
            Assert.Equal(700, tLoaded.m_tWindowPos.Width);
            Assert.True(tLoaded.m_tWindowPos.Maximized);
            Assert.Equal("Power", tLoaded.m_tDefaultValues.GetName(2));
        }
    }
}
