/*
 * Holds a grid of string cells as a list of row arrays that all share one column count, with
 * writes and reads bounds-checked by index. Saving builds tagged text with SaveToStringCustom and
 * writes it through SaveStringToFile. Loading reads it back through LoadStringFromFile and
 * rebuilds the grid in LoadFromStringCustom. Both directions use m_sCharset as the encoding name,
 * and a load may replace it from the file's charset tag. SetValue sets the modified flag, which
 * only UnsetModified clears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ConsumptionCalc
{
    /// <summary>
    /// Table of strings addressed by (column, row). It is saved as tagged text (the native .acon
    /// format), as CSV, or as a plain string file, in the table's charset.
    /// </summary>
    public class ClassTable
    {
        public static string TAB_ENCODINGCHARSET = "utf-8";
        /// <summary>
        /// Default separator that each new table copies into m_sCSVSeparator.
        /// </summary>
        public static string TAB_CSVSEPARATOR = ";";
        /// <summary>
        /// Line end used in both the tagged format and CSV output.
        /// </summary>
        public static string TAB_LINEFEED = "\r\n";

        private static string TAB_XMLHEAD = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
        private static string TAB_XMLTABLEBEGIN = "<CLASS_TABLE_XML>";
        private static string TAB_XMLTABLEEND = "</CLASS_TABLE_XML>";
        private static string TAB_XMLROWSBEGIN = "<CT_ROWS>";
        private static string TAB_XMLROWSEND = "</CT_ROWS>";
        private static string TAB_XMLROWBEGIN = " <CT_R>";
        private static string TAB_XMLROWEND = " </CT_R>";
        private static string TAB_XMLCOLUMNSBEGIN = "<CT_COLUMNS>";
        private static string TAB_XMLCOLUMNSEND = "</CT_COLUMNS>";
        private static string TAB_XMLCHARSETBEGIN = "<CT_CHARSET>";
        private static string TAB_XMLCHARSETEND = "</CT_CHARSET>";
        /// <summary>
        /// Left open so the column index can follow, with '&gt;' written after the index.
        /// </summary>
        private static string TAB_XMLCOLUMNBEGIN = "  <CT_C=";
        private static string TAB_XMLCOLUMNEND = "</CT_C>";

        public enum TAB_SEARCHMODE
        {
            TAB_SEARCHMODE_EXACTCASE
        }

        /// <summary>
        /// Each array is one row; RedefineTable and AddRows keep every array m_iColumns long, and
        /// null cells read as "".
        /// </summary>
        private List<string[]> m_tlRows = new List<string[]>();
        private int m_iColumns;
        /// <summary>
        /// A load also goes through SetValue, so a freshly loaded table reports modified until
        /// UnsetModified is called.
        /// </summary>
        private bool m_bModified;
        /// <summary>
        /// Encoding name for both reading and writing files.
        /// </summary>
        private string m_sCharset;
        private string m_sCSVSeparator = TAB_CSVSEPARATOR;

        public ClassTable(string sCharset)
        {
            m_sCharset = sCharset;
        }

        public ClassTable(int iColumns, int iRows, string sCharset)
            : this(sCharset)
        {
            InitTable(iColumns, iRows);
        }

        /// <summary>
        /// New table of empty cells.
        /// </summary>
        public void InitTable(int iColumns, int iRows)
        {
            // Erasing first matters: RedefineTable alone would keep the old cell values.
            EraseTable();
            RedefineTable(iColumns, iRows);
        }

        /// <summary>
        /// Changes the size; cells inside the new size keep their values.
        /// </summary>
        public void RedefineTable(int iColumns, int iRows)
        {
            if (m_tlRows.Count > iRows) m_tlRows.RemoveRange(iRows, m_tlRows.Count - iRows);
            for (int iRow = 0; iRow < m_tlRows.Count; iRow++)
            {
                string[] saRow = m_tlRows[iRow];
                // Array.Resize keeps the leading cells and pads with null or drops the rest;
                // ["a","b","c"] resized to 2 gives ["a","b"].
                Array.Resize(ref saRow, iColumns);
                m_tlRows[iRow] = saRow;
            }
            m_iColumns = iColumns;
            // Runs after m_iColumns is updated so new rows get the new width; going from 2 rows to
            // 5 adds 3, and a negative count adds none.
            AddRows(iRows - m_tlRows.Count);
        }

        public void AddRows(int iRows)
        {
            for (int i = 0; i < iRows; i++) m_tlRows.Add(new string[m_iColumns]);
        }

        public void DeleteRow(int iRow)
        {
            // An index outside the rows is ignored.
            if (iRow >= 0 && iRow < m_tlRows.Count) m_tlRows.RemoveAt(iRow);
        }

        public void EraseTable()
        {
            m_tlRows.Clear();
            // Rows added before the next RedefineTable would have zero cells.
            m_iColumns = 0;
        }

        public int GetRows()
        {
            return m_tlRows.Count;
        }

        public int GetColumns()
        {
            return m_iColumns;
        }

        /// <summary>
        /// Writes a cell and marks the table modified; false and nothing written out of range.
        /// </summary>
        public bool SetValue(int iColumn, int iRow, string sValue)
        {
            if (iColumn < 0 || iColumn >= m_iColumns || iRow < 0 || iRow >= m_tlRows.Count) return false;
            m_tlRows[iRow][iColumn] = sValue;
            m_bModified = true;
            return true;
        }

        public bool SetValue(int iColumn, int iRow, int iValue)
        {
            return SetValue(iColumn, iRow, iValue.ToString());
        }

        public bool SetValue(int iColumn, int iRow, bool bValue)
        {
            // Stored as "1" or "0", which GetValueAsBoolean reads back.
            return SetValue(iColumn, iRow, bValue ? "1" : "0");
        }

        /// <summary>
        /// An empty or out-of-range cell gives "".
        /// </summary>
        public string GetValue(int iColumn, int iRow)
        {
            if (iColumn < 0 || iColumn >= m_iColumns || iRow < 0 || iRow >= m_tlRows.Count) return "";
            return m_tlRows[iRow][iColumn] ?? "";
        }

        public int GetValueAsInt(int iColumn, int iRow)
        {
            int iValue;
            // Empty or non-numeric text gives 0: "12" gives 12, "abc" gives 0.
            return Int32.TryParse(GetValue(iColumn, iRow), out iValue) ? iValue : 0;
        }

        public bool GetValueAsBoolean(int iColumn, int iRow)
        {
            // Any nonzero integer or "true" in any case counts as true; "-3" is true, while "",
            // "0" and "no" are false.
            return GetValueAsInt(iColumn, iRow) != 0 || GetValue(iColumn, iRow).ToLower() == "true";
        }

        public int FindValueInColumn(int iColumn, string sValue, TAB_SEARCHMODE tMode)
        {
            for (int iRow = 0; iRow < m_tlRows.Count; iRow++)
            {
                // Exact, case-sensitive match, returning the first row from the top; since empty
                // cells read as "", searching for "" finds the first empty cell.
                if (GetValue(iColumn, iRow) == sValue) return iRow;
            }
            return -1;
        }

        public bool IsModified()
        {
            return m_bModified;
        }

        public void UnsetModified()
        {
            m_bModified = false;
        }

        public void SetCharset(string sCharset)
        {
            m_sCharset = sCharset;
        }

        public string GetCharset()
        {
            return m_sCharset;
        }

        public void SetCSVSeparator(string sSeparator)
        {
            m_sCSVSeparator = sSeparator;
        }

        public bool SaveToFile(string sFileName, bool bAppend)
        {
            // Builds the native tagged format from the class tags and writes it in the table's
            // charset.
            return SaveStringToFile(SaveToStringCustom(TAB_LINEFEED, TAB_XMLHEAD, TAB_XMLTABLEBEGIN,
                TAB_XMLROWSBEGIN, TAB_XMLROWSEND, TAB_XMLCOLUMNSBEGIN, TAB_XMLCOLUMNSEND,
                TAB_XMLCHARSETBEGIN, TAB_XMLCHARSETEND, TAB_XMLROWBEGIN, TAB_XMLCOLUMNBEGIN, TAB_XMLCOLUMNEND,
                TAB_XMLROWEND, TAB_XMLTABLEEND), sFileName, bAppend);
        }

        /// <summary>
        /// The file is read in the table's charset first; if it names another charset, it is read
        /// again in that one.
        /// </summary>
        public bool LoadFromFile(string sFileName, bool bDetectEncoding)
        {
            // Remembers the charset used for this read so a change from the file's tag can be
            // detected.
            string sCharset = m_sCharset;
            if (!LoadFromStringCustom(LoadStringFromFile(sFileName, bDetectEncoding), TAB_XMLROWSBEGIN, TAB_XMLROWSEND,
                TAB_XMLCOLUMNSBEGIN, TAB_XMLCOLUMNSEND, TAB_XMLCHARSETBEGIN, TAB_XMLCHARSETEND,
                TAB_XMLROWBEGIN, TAB_XMLCOLUMNBEGIN, TAB_XMLCOLUMNEND)) return false;
            // The recursion stops once a read finds the same charset it was read with.
            if (m_sCharset == sCharset) return true;
            return LoadFromFile(sFileName, bDetectEncoding);
        }

        public bool SaveToCSVFile(string sFileName, bool bAppend)
        {
            StringBuilder sbBuffer = new StringBuilder();
            for (int iRow = 0; iRow < m_tlRows.Count; iRow++)
            {
                for (int iColumn = 0; iColumn < m_iColumns; iColumn++)
                {
                    // Separator goes between cells only, not after the last one.
                    if (iColumn > 0) sbBuffer.Append(m_sCSVSeparator);
                    // A cell holding the separator, a quote or a line break is quoted, with its
                    // quotes doubled.
                    string sValue = GetValue(iColumn, iRow);
                    // For example, a;b becomes "a;b" and say "hi" becomes "say ""hi""".
                    if (sValue.Contains(m_sCSVSeparator) || sValue.IndexOfAny(new char[] { '"', '\r', '\n' }) >= 0)
                        sValue = "\"" + sValue.Replace("\"", "\"\"") + "\"";
                    sbBuffer.Append(sValue);
                }
                // Every row, the last included, ends with a line end.
                sbBuffer.Append(TAB_LINEFEED);
            }
            return SaveStringToFile(sbBuffer.ToString(), sFileName, bAppend);
        }

        public bool SaveStringToFile(string sContent, string sFileName, bool bAppend)
        {
            try
            {
                // An unknown charset name or an I/O error both end up in the catch and give false;
                // appending writes after any existing content.
                using (StreamWriter tWriter = new StreamWriter(sFileName, bAppend, Encoding.GetEncoding(m_sCharset)))
                {
                    tWriter.Write(sContent);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives "" when the file cannot be read.
        /// </summary>
        public string LoadStringFromFile(string sFileName, bool bDetectEncoding)
        {
            try
            {
                // With bDetectEncoding, a byte order mark in the file takes precedence over the
                // charset.
                using (StreamReader tReader = new StreamReader(sFileName, Encoding.GetEncoding(m_sCharset), bDetectEncoding))
                {
                    return tReader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // An empty result makes LoadFromStringCustom fail, because no counts are found.
                return "";
            }
        }

        /// <summary>
        /// Writes the head, the row and column counts, the charset, then every row with its
        /// non-empty cells as column tag, index, '>', value and end tag, one item a line.
        /// </summary>
        public string SaveToStringCustom(string sLineFeed, string sHead, string sTableBegin,
            string sRowsBegin, string sRowsEnd, string sColumnsBegin, string sColumnsEnd,
            string sCharsetBegin, string sCharsetEnd, string sRowBegin, string sColumnBegin, string sColumnEnd,
            string sRowEnd, string sTableEnd)
        {
            StringBuilder sbBuffer = new StringBuilder();
            sbBuffer.Append(sHead + sLineFeed + sTableBegin + sLineFeed);
            // Loading reads these counts in this order, rows before columns.
            sbBuffer.Append(sRowsBegin + m_tlRows.Count + sRowsEnd + sLineFeed);
            sbBuffer.Append(sColumnsBegin + m_iColumns + sColumnsEnd + sLineFeed);
            sbBuffer.Append(sCharsetBegin + m_sCharset + sCharsetEnd + sLineFeed);
            for (int iRow = 0; iRow < m_tlRows.Count; iRow++)
            {
                sbBuffer.Append(sRowBegin + sLineFeed);
                for (int iColumn = 0; iColumn < m_iColumns; iColumn++)
                {
                    // Empty cells are skipped; the saved counts alone restore the grid size on
                    // load.
                    if (GetValue(iColumn, iRow) != "")
                        sbBuffer.Append(sColumnBegin + iColumn + ">" + GetValue(iColumn, iRow) + sColumnEnd + sLineFeed);
                }
                sbBuffer.Append(sRowEnd + sLineFeed);
            }
            sbBuffer.Append(sTableEnd);
            return sbBuffer.ToString();
        }

        /// <summary>
        /// Reads what SaveToStringCustom wrote with the same tags. False, and the table left as
        /// it was, when the counts are missing.
        /// </summary>
        public bool LoadFromStringCustom(string sContent, string sRowsBegin, string sRowsEnd,
            string sColumnsBegin, string sColumnsEnd, string sCharsetBegin, string sCharsetEnd,
            string sRowBegin, string sColumnBegin, string sColumnEnd)
        {
            int iRows;
            int iColumns;
            int iPos = 0;
            // GetTagValue advances iPos, so the columns tag is only searched for after the rows
            // tag.
            if (!Int32.TryParse(GetTagValue(sContent, sRowsBegin, sRowsEnd, ref iPos), out iRows) ||
                !Int32.TryParse(GetTagValue(sContent, sColumnsBegin, sColumnsEnd, ref iPos), out iColumns))
                return false;
            string sCharset = GetTagValue(sContent, sCharsetBegin, sCharsetEnd, ref iPos);
            // A missing charset tag keeps the current charset.
            if (sCharset != "") m_sCharset = sCharset;
            // Reset only after both counts parse, so a failed load leaves the table untouched.
            InitTable(iColumns, iRows);
            int iRow = -1;
            int iNextRow = sContent.IndexOf(sRowBegin, iPos);
            // Row blocks beyond the saved row count are ignored.
            while (iNextRow >= 0 && iRow + 1 < iRows)
            {
                iRow++;
                iPos = iNextRow + sRowBegin.Length;
                // The start of the next row marks where this row's cells end.
                iNextRow = sContent.IndexOf(sRowBegin, iPos);
                int iCell = sContent.IndexOf(sColumnBegin, iPos);
                // A cell belongs to this row only if it starts before the next row tag, or if
                // there is no next row.
                while (iCell >= 0 && (iNextRow < 0 || iCell < iNextRow))
                {
                    int iValue = sContent.IndexOf(">", iCell + sColumnBegin.Length);
                    int iEnd = sContent.IndexOf(sColumnEnd, iValue + 1);
                    // An unterminated cell ends parsing of this row.
                    if (iValue < 0 || iEnd < 0) break;
                    int iColumn;
                    // The index is the text between the column tag and '>'; a non-numeric index is
                    // skipped, and SetValue rejects one that is out of range.
                    if (Int32.TryParse(sContent.Substring(iCell + sColumnBegin.Length, iValue - iCell - sColumnBegin.Length), out iColumn))
                        SetValue(iColumn, iRow, sContent.Substring(iValue + 1, iEnd - iValue - 1));
                    // The search resumes after the end tag so the same cell is not read again.
                    iCell = sContent.IndexOf(sColumnBegin, iEnd + sColumnEnd.Length);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the text between the first sBegin at or after iPos and the next sEnd, moving
        /// iPos past sEnd. If either tag is missing, it returns "" and leaves iPos unchanged.
        /// </summary>
        private static string GetTagValue(string sContent, string sBegin, string sEnd, ref int iPos)
        {
            int iBegin = sContent.IndexOf(sBegin, iPos);
            if (iBegin < 0) return "";
            int iEnd = sContent.IndexOf(sEnd, iBegin + sBegin.Length);
            if (iEnd < 0) return "";
            iPos = iEnd + sEnd.Length;
            return sContent.Substring(iBegin + sBegin.Length, iEnd - iBegin - sBegin.Length);
        }
    }
}
