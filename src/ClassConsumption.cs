namespace ConsumptionCalc {
	using System;
	using System.Text;
	using System.Windows.Forms;
	using System.Globalization;

	/// <summary>
	/// ClassConsumption
	/// </summary>
	public class ClassConsumption : ClassTable {

		// project constants

		/// <summary>
		/// CCON_COLUMN_DATE
		/// </summary>
		public static int CCON_COLUMN_DATE		= 0;

		/// <summary>
		/// CCON_COLUMN_DAY
		/// </summary>
		public static int CCON_COLUMN_DAY		= 1;

		/// <summary>
		/// CCON_COLUMN_COMMENT
		/// </summary>
		public static int CCON_COLUMN_COMMENT	= 2;

		/// <summary>
		/// CCON_COLCOUNT_DATA
		/// </summary>
		public static int CCON_COLCOUNT_DATA	= 8;

		/// <summary>
		/// CCON_COLCOUNT = CCON_COLCOUNT_DATA + (CCON_COLUMN_COMMENT + 1)
		/// </summary>
		public static int CCON_COLCOUNT			= CCON_COLCOUNT_DATA + (CCON_COLUMN_COMMENT + 1);

		/// <summary>
		/// CCON_ROW_PARAMS
		/// </summary>
		public static int CCON_ROW_PARAMS		= 0;

		/// <summary>
		/// CCON_COL_MONTH column for month and year
		/// </summary>
		public static int CCON_COL_MONTH		= 0;

		/// <summary>
		/// CCON_COL_TITLE
		/// </summary>
		public static int CCON_COL_TITLE		= 1;

		/// <summary>
		/// CCON_COL_SETTINGS
		/// </summary>
		public static int CCON_COL_SETTINGS		= 2;

		/// <summary>
		/// CCON_ROW_COLNAMES
		/// </summary>
		public static int CCON_ROW_COLNAMES		= 1;

		/// <summary>
		/// CCON_ROW_COLACTIVE
		/// </summary>
		public static int CCON_ROW_COLACTIVE		= 2;

		/// <summary>
		/// CCON_ROW_COLFACTOR
		/// </summary>
		public static int CCON_ROW_COLFACTOR		= 3;

		/// <summary>
		/// CCON_ROW_COLSTARTVAL
		/// </summary>
		public static int CCON_ROW_COLSTARTVAL	= 4;

		/// <summary>
		/// CCON_ROW_START
		/// </summary>
		public static int CCON_ROW_START		= 5;

		/// <summary>
		/// CCON_ROW_START_V1
		/// </summary>
		public static int CCON_ROW_START_V1		= 3;

		/// <summary>
		/// CCON_DEFAULT_COLUMNSACTIVE
		/// </summary>
		public static int CCON_DEFAULT_COLUMNSACTIVE = 4;

		/// <summary>
		/// CCON_MONTH_COUNT
		/// </summary>
		public static int CCON_MONTH_COUNT = 12;

		/// <summary>
		/// CCON_DEFAULT_ZERO
		/// </summary>
		public static string CCON_DEFAULT_ZERO	= "0";

		/// <summary>
		/// CCON_DEFAULT_EMPTY
		/// </summary>
		public static string CCON_DEFAULT_EMPTY	= "";

		/// <summary>
		/// CCON_DEFAULT_COLNAME
		/// </summary>
		public static string CCON_DEFAULT_COLNAME	= "Data";

		/// <summary>
		/// CCON_DEFAULT_DATA
		/// </summary>
		public static string CCON_DEFAULT_DATA	= CCON_DEFAULT_EMPTY;

		/// <summary>
		/// CCON_DEFAULT_FACTOR
		/// </summary>
		public static string CCON_DEFAULT_FACTOR	= "1";

		/// <summary>
		/// CCON_FACTOR_ZERO
		/// </summary>
		public static string CCON_FACTOR_ZERO	= "0";

		/// <summary>
		/// CCON_DEFAULT_STARTVAL
		/// </summary>
		public static string CCON_DEFAULT_STARTVAL	= "";

		/// <summary>
		/// CCON_DEFAULT_SQLTABLENAME
		/// </summary>
		public static string CCON_DEFAULT_SQLTABLENAME = "Table";

		/// <summary>
		/// CCON_DEFAULT_SQLDATECOLUMN
		/// </summary>
		public static string CCON_DEFAULT_SQLDATECOLUMN = "Date";

		/// <summary>
		/// CCON_DATEFORMAT_INTERNAL
		/// </summary>
		public static string CCON_DATEFORMAT_INTERNAL = "yyyy-MM-dd";

		/// <summary>
		/// CCON_SEPARATOR_DECIMAL_EXTERNAL
		/// </summary>
		public static string CCON_SEPARATOR_DECIMAL_EXTERNAL = ".";

		/// <summary>
		/// CCON_SEPARATOR_DECIMAL_INTERNAL
		/// </summary>
		public static string CCON_SEPARATOR_DECIMAL_INTERNAL = ",";

		/// <summary>
		/// CCON_SEPARATOR_CSV
		/// </summary>
		public static string CCON_SEPARATOR_CSV	= ";";

		/// <summary>
		/// CCON_SEPARATOR_CLIPBOARD
		/// </summary>
		public static string CCON_SEPARATOR_CLIPBOARD = "|";

		/// <summary>
		/// CCON_MATHCONTEXT_DIGITS
		/// </summary>
		public static int CCON_MATHCONTEXT_DIGITS = 4;

		/// <summary>
		/// variables
		/// </summary>
		private string[] m_ssWeekDays = new string[7];

		/// <summary>
		/// undo buffer
		/// </summary>
		public ClassTable m_tUndoBuffer = new ClassTable((ClassConsumption.CCON_COLCOUNT_DATA + 2),
														 1,
														 ClassTable.TAB_ENCODINGCHARSET);

		/// <summary>
		/// constructor
		/// </summary>
		public ClassConsumption(string sCharset) : base(sCharset) { }

		/// <summary>
		/// PopulateNew
		/// </summary>
		public bool PopulateNew(int iYear, int iMonth) {
			// check parameters
			if(!IsValidMonth(iMonth)) {return false;}

			// Table layout. Row 0 holds the parameters: column 0 is "yyyy-MM" or "yyyy", column 1
			// the title, column 2 the settings. Row 1 holds column names, row 2 active flags, row
			// 3 factors and row 4 start values. Data starts at row 5. Columns are 0 date, 1
			// weekday, 2 comment, and 3 to 10 the eight data columns.
			RedefineTable(CCON_COLCOUNT, 0);

			// Six rows give rows 0 to 5, so the first day lands in row 5 and each further day
			// appends one row. Example: a 31-day month ends at row 35, which makes 36 rows.
			this.AddRows((CCON_ROW_START + 1));

			// date of file
			string sDate = iYear.ToString("0000") + "-" + iMonth.ToString("00");
			SetValue(CCON_ROW_PARAMS, 0, sDate);

			// generate columns
			int iCol;
			for(int i = 0; i < CCON_COLCOUNT_DATA; i++) {
				iCol = i + 1;
				SetColumnName(i, CCON_DEFAULT_COLNAME + iCol);
				SetColumnActive(i, (i < CCON_DEFAULT_COLUMNSACTIVE));
				SetColumnFactor(i, CCON_DEFAULT_FACTOR);
				SetColumnStartValue(i, CCON_DEFAULT_STARTVAL);

			}
			// fill table with days
			int DayCount;
			iCol = 1;
			// Only the month is checked; DateTime.DaysInMonth throws for a year outside 1 to 9999.
			DayCount = DateTime.DaysInMonth(iYear, iMonth);
			for(int i = CCON_ROW_START; i < (CCON_ROW_START + DayCount); i++) {
				sDate = iYear.ToString("0000")+ "-" +
					iMonth.ToString("00") + "-" +
					iCol.ToString("00");
				SetValue(CCON_COLUMN_DATE, i,sDate);
				// Clears weekday, comment and data; Refresh fills in the weekday afterwards.
				for(int j = CCON_COLUMN_DAY; j < CCON_COLCOUNT; j++) {
					sDate = CCON_DEFAULT_DATA;
					this.SetValue(j, i, sDate);
				}
				if(i < (CCON_ROW_START + DayCount - 1)){												// add new row, if not last day of month
					AddRows(1);
				}
				iCol++;
			}
			// update table
			Refresh();
			// clear undo buffer
			ClearUndoBuffer();
			// unset modified status of document
			UnsetModified();		
			return true;
		} // PopulateNew

		/// <summary>
		/// PopulateNew
		/// </summary>
		public bool PopulateNew(int iYear, bool bLastDayOfMonth) {
			RedefineTable(CCON_COLCOUNT, 0);

			// Same layout as the monthly table, with one data row per month from row 5.
			this.AddRows((CCON_ROW_START + 1));

			// date of file, only year
			string sDate = iYear.ToString("0000");
			SetValue(CCON_ROW_PARAMS, 0, sDate);

			// generate columns
			int iCol;
			for(int i = 0; i < CCON_COLCOUNT_DATA; i++) {
				iCol = i + 1;
				SetColumnName(i, CCON_DEFAULT_COLNAME + iCol);
				SetColumnActive(i, (i < CCON_DEFAULT_COLUMNSACTIVE));
				SetColumnFactor(i, CCON_DEFAULT_FACTOR);
				SetColumnStartValue(i, CCON_DEFAULT_STARTVAL);
			}
			// fill table with months
			int iMonth;
			int iDay;
			int iRowCount;
			iRowCount = CCON_ROW_START + CCON_MONTH_COUNT;
			iMonth = 1;
			for(int i = CCON_ROW_START; i < iRowCount; i++) {
				iDay = DateTime.DaysInMonth(iYear, iMonth);
				// Each month row is dated on its first or last day. Example: 2024 with
				// bLastDayOfMonth gives 2024-02-29 for February.
				if(!bLastDayOfMonth) {
					sDate = iYear.ToString("0000")+ "-" +
						iMonth.ToString("00") + "-" +
						"01";                                                                                  // first day of month
				} else {
					sDate = iYear.ToString("0000")+ "-" +
						iMonth.ToString("00") + "-" +
						iDay.ToString("00");                                                              // last day of month
				}
				SetValue(CCON_COLUMN_DATE, i,sDate);
				for(int j = CCON_COLUMN_DAY; j < CCON_COLCOUNT; j++) {
					sDate = CCON_DEFAULT_DATA;
					this.SetValue(j, i, sDate);
				}
				if(i < (CCON_ROW_START + CCON_MONTH_COUNT - 1)){											// add new row if not last month
					AddRows(1);
				}
				iMonth++;
			}
			// update table
			Refresh();
			// clear undo buffer
			ClearUndoBuffer();
			// unset modified status of document
			UnsetModified();		
			return true;
		} // PopulateNew
		
		/// <summary>
		/// SaveConsumptionFile
		/// </summary>
		public bool SaveConsumptionFile(string sFileName) {
			bool bReturn;
			// The file stores "," as decimal separator while the table holds "." in memory. The
			// values are turned back right after writing, whatever SaveToFile returned.
			ReplaceAllToInternalDecimalSeparator();
			// save file
			bReturn = SaveToFile(sFileName, false);
			// replace back
			ReplaceAllToExternalDecimalSeparator();
			return bReturn;
		} // SaveConsumptionFile

		/// <summary>
		/// ExportConsumptionFileCSV
		/// </summary>
		public bool ExportConsumptionFileCSV(string sFileName, string sCSVSeparator, string sDecimalSeparator, 
			                                 string sDateFormat,
											 string sMsgDate, string sMsgDay, string sMsgComment,
											 bool bHideInActive,
											 int iExportType,
											 int iDisplayDigits) {
            // vars
            ClassTable tExport = new ClassTable(GetCharset());
			bool bFactors;
			bool bStartValues;
			int iX;
			int iY;
			int iColDummy = 1;

			// init CSV seperator
			tExport.SetCSVSeparator(sCSVSeparator);

			// init charset
			tExport.SetCharset(GetCharset());

			// check factor
			bFactors = AreFactorsUsed();

			// check start values
			bStartValues = AreStartValuesUsed();

			// determine real data cols count
			int iColsData = ClassConsumption.CCON_COLCOUNT_DATA;
			if(bHideInActive) {
				iColsData = GetActiveColumnCount();
			}
			// Each data column exports its factored value. With factors it adds a raw "[O]"
			// column, type 3 adds a "[+/-]" difference column, and type 2 adds one per-row sum
			// column before the comment. Example: 4 active columns, hidden inactive ones, factors
			// and type 2 give 4 * 2 + 1 = 9 data columns and iXmax 12: date, day, four value/raw
			// pairs in columns 2 to 9, sum at 10, comment at 11.
			if(iExportType > 0) {
				if(bFactors) {
					iColsData *= 2;
					// iColDummy is the step between column groups in the factor, start-value and
					// total rows, so those values line up under each group's value column.
					iColDummy++;
				}
				if(iExportType == 2) {
					iColsData++;
				} else if(iExportType == 3) {
					// one difference column for each data column
					iColsData += iColsData / iColDummy;
					iColDummy++;
				}
			}

			// determine total rows & cols
			int iXmax = iColsData + (CCON_COLUMN_COMMENT + 1);
			// Data rows plus the title row and the header row. Type above 0 adds a factor row and
			// a start-value row when these are used, plus a total row. Example: 31 days with
			// factors and start values give 33 + 3 = 36 rows.
			int iYmax = this.GetRows() - ClassConsumption.CCON_ROW_START + 2;

			if(iExportType > 0) {
				if(bFactors) {
					iYmax++;
				}
				if(bStartValues) {
					iYmax++;
				}
				iYmax++;
			}

			// init table
			tExport.InitTable(iXmax, iYmax);

			// title
			tExport.SetValue(0,0,GetTitle());

			// header
			iY = 0 + 1;
			tExport.SetValue(CCON_COLUMN_DATE, iY, sMsgDate);
			tExport.SetValue(CCON_COLUMN_DAY, iY, sMsgDay);
			if(iExportType == 2) {
				tExport.SetValue((iXmax - 2),iY, "[=:]");
			} 
			iX = 2;
			string sTempVal;
			for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
				if((IsColumnActive(i)) || (!bHideInActive)) {
					sTempVal = GetColumnName(i);
					tExport.SetValue(iX, iY, sTempVal);
					if(bFactors && iExportType > 0) {
						iX++;
						tExport.SetValue(iX, iY, sTempVal + " [O]");
					}
					if(iExportType == 3) {
						iX++;
						tExport.SetValue(iX, iY, sTempVal + " [+/-]");
					}
					iX++;
				}
			}
			tExport.SetValue((iXmax - 1), iY, sMsgComment);
			iY++;

			// factors and startvalues
			if(iExportType > 0) {
				if(bFactors) {
					tExport.SetValue(0, iY, "[F:]");
					iX = 2;
					for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
						if((IsColumnActive(i)) || (!bHideInActive)) {
							sTempVal = GetColumnFactor(i);
							sTempVal = ReplaceToCustomDecimalSeparator(sTempVal, sDecimalSeparator, iDisplayDigits);
							tExport.SetValue(iX, iY, sTempVal);
							iX += iColDummy;
						}
					}
					iY++;
				}
				if(bStartValues) {
					tExport.SetValue(0, iY, "[S:]");
					iX = 2;
					for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
						if((IsColumnActive(i)) || (!bHideInActive)) {
							sTempVal = GetColumnStartValue(i);
							sTempVal = ReplaceToCustomDecimalSeparator(sTempVal, sDecimalSeparator, iDisplayDigits);
							tExport.SetValue(iX, iY, sTempVal);
							iX += iColDummy;
						}
					}
					iY++;
				}
			}

			// get data plus activity
			for(int i = 0; i < this.GetRowCount(); i++) {
				// date
				sTempVal = GetDate(i);
				sTempVal = FormatDate(sTempVal, sDateFormat);
				tExport.SetValue(ClassConsumption.CCON_COLUMN_DATE, iY, sTempVal);
				// day
				sTempVal = GetDay(i);
				tExport.SetValue(ClassConsumption.CCON_COLUMN_DAY, iY, sTempVal);
				// dummy column
				if(iExportType == 2) {
					// The per-row sum covers all eight data columns with factors, whatever
					// bHideInActive says.
					sTempVal = GetStringValue(CalcSumOfDayAll(i), CCON_DEFAULT_ZERO);
					sTempVal = ReplaceToCustomDecimalSeparator(sTempVal, sDecimalSeparator, iDisplayDigits);
					tExport.SetValue((iXmax - 2), iY, sTempVal);
				}
				// comment
				sTempVal = GetComment(i);
				// The comment always takes the last column.
				tExport.SetValue((iXmax - 1), iY, sTempVal);
				// data & activity
				iX = 2;
				for(int j = 0; j < ClassConsumption.CCON_COLCOUNT_DATA; j++) {
					if((IsColumnActive(j)) || (!bHideInActive)) {
						sTempVal = GetDataValue(j, i);
						sTempVal = ReplaceToCustomDecimalSeparator(sTempVal, sDecimalSeparator, iDisplayDigits);
						tExport.SetValue(iX, iY, sTempVal);
						if(iExportType > 0) {
							if(bFactors) {
								iX++;
								sTempVal = GetData(j, i);
								sTempVal = ReplaceToCustomDecimalSeparator(sTempVal, sDecimalSeparator, iDisplayDigits);
								tExport.SetValue(iX, iY, sTempVal);
							}
							if(iExportType == 3) {
								iX++;
								sTempVal = GetDataValueDifference(j, i);
								sTempVal = ReplaceToCustomDecimalSeparator(sTempVal, sDecimalSeparator, iDisplayDigits);
								tExport.SetValue(iX, iY, sTempVal);
							}
						}
						iX++;
					}
				}
				iY++;
			}

			// total
			if(iExportType > 0) {
				tExport.SetValue(0, iY,"[=:]");
				iX = 2;
				for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
					if((IsColumnActive(i)) || (!bHideInActive)) {
						// sum
						if(iExportType != 3) {
							// Type 3 totals use the progressive sum of rises; the other types use
							// the plain sum including the start value.
							sTempVal = GetStringValue(CalcSumOfEntries(i,true), CCON_DEFAULT_ZERO);
						} else {
							sTempVal = GetStringValue(CalcSumOfEntriesProg(i), CCON_DEFAULT_ZERO);
						}
						sTempVal = ReplaceToCustomDecimalSeparator(sTempVal, sDecimalSeparator, iDisplayDigits);
						tExport.SetValue(iX, iY, sTempVal);
						iX += iColDummy;
						// average, in the last column of the group; a group of one column
						// keeps its sum
						if(iColDummy > 1) {
							if(iExportType != 3) {
								sTempVal = GetStringValue(CalcAverageOfEntries(i, false), CCON_DEFAULT_ZERO);
							} else {
								sTempVal = GetStringValue(CalcAverageOfEntriesProg(i, false), CCON_DEFAULT_ZERO);
							}
							sTempVal = ReplaceToCustomDecimalSeparator(sTempVal, sDecimalSeparator, iDisplayDigits);
							tExport.SetValue(iX - 1, iY, sTempVal);
						}
					}
				}
				if(iExportType == 2) {
					// The grand total covers all columns with start values, also regardless of
					// bHideInActive.
					sTempVal = GetStringValue(CalcSumOfEntriesAll(true), CCON_DEFAULT_ZERO);
					sTempVal = ReplaceToCustomDecimalSeparator(sTempVal, sDecimalSeparator, iDisplayDigits);
					tExport.SetValue((iXmax - 2), iY, sTempVal);
				}
			}

			// write to file
			return tExport.SaveToCSVFile(sFileName, false);
		} // ExportConsumptionFileCSV

		/// <summary>
		/// ExportConsumptionFileSQL
		/// </summary>
		public bool ExportConsumptionFileSQL(string sFileName, string sTableName, string sDateColumn, 
										     string sDecimalSeparator, string sDateFormat,
											 bool bHideInActive,
											 int iDisplayDigits) {
			// vars
			string sTemp;
			StringBuilder sbBuffer = new StringBuilder();

			// check table name
			if((sTableName == null) || sTableName.Equals("")) {
				sTableName = CCON_DEFAULT_SQLTABLENAME;
			}
			// check date column name
			if((sDateColumn == null) || sDateColumn.Equals("")) {
				sDateColumn = CCON_DEFAULT_SQLDATECOLUMN;
			}

			// generate sql insert statements for each row
			for(int i = 0; i < this.GetRowCount(); i++) {
				// first part
				sTemp = "INSERT INTO " + sTableName + " (" + sDateColumn;
				// One INSERT per data row. The column list uses the same active-column filter as
				// the values, so both lists have the same length.
				for(int j = 0; j < ClassConsumption.CCON_COLCOUNT_DATA; j++) {
					if((IsColumnActive(j)) || (!bHideInActive)) {
						sTemp += ", " + GetColumnName(j);
					}
				}
				// second part with values
				sTemp += ") VALUES ('";
				sTemp += EscapeSqlLiteral(FormatDate(GetDate(i), sDateFormat))  + "'";
				for(int j = 0; j < ClassConsumption.CCON_COLCOUNT_DATA; j++) {
					if((IsColumnActive(j)) || (!bHideInActive)) {
						// Values are factored, cut to iDisplayDigits characters and written as
						// quoted text; an empty cell becomes ''.
						sTemp += ", '" + EscapeSqlLiteral(ReplaceToCustomDecimalSeparator(GetDataValue(j, i), sDecimalSeparator, iDisplayDigits)) + "'";
					}
				}
				// finalize it
				sTemp += ");" + ClassTable.TAB_LINEFEED;
				sbBuffer.Append(sTemp);
			}

			// write file
			return SaveStringToFile(sbBuffer.ToString(), sFileName, false);
		} // ExportConsumptionFileSQL

		/// <summary>
		/// EscapeSqlLiteral doubles single quotes inside a quoted sql value
		/// </summary>
		private static string EscapeSqlLiteral(string sValue) {
			if(sValue == null) {
				// Null passes through; the concatenation then writes ''.
				return sValue;
			}
			// Example: it's becomes it''s.
			return sValue.Replace("'", "''");
		} // EscapeSqlLiteral

		/// <summary>
		/// LoadConsumptionFile
		/// </summary>
		public bool LoadConsumptionFile(string sFileName) {
			bool bReturn;
			// load file
			bReturn = LoadFromFile(sFileName, false);
			// update fileformat on demand
			UpdateConsumptionFileV2();
			// set external decimal separator
			ReplaceAllToExternalDecimalSeparator();
			return bReturn;
		} // LoadConsumptionFile

		/// <summary>
		/// UpdateConsumptionFileV2
		/// </summary>
		public bool UpdateConsumptionFileV2() {
			string sTemp;
			// Version 1 files have no factor and start-value rows, so their data begins at row 3
			// with a date in column 0. In the current layout that cell of the factor row stays
			// empty, because factors live in column 3 onward.
			sTemp = GetValue(0, CCON_ROW_START_V1);
			if(sTemp == null || sTemp.Equals("")) {
				return false;
			}
			AddRows(2);
			// Copies bottom-up so each row is read before the shift overwrites it; every row from
			// 3 on moves down by two.
			for(int i = (GetRows() - 1); i >= CCON_ROW_START; i--) {
				for(int j = 0; j < CCON_COLCOUNT; j++) {
					sTemp = GetValue(j, i - 2);
					SetValue(j, i, sTemp);
				}
			}
			// After the shift, rows 3 and 4 still hold the old first two days. They are blanked
			// and refilled as factor and start-value rows. SetColumnFactor and SetColumnStartValue
			// ignore the indices 8 to 10.
			for(int i = 0; i < CCON_COLCOUNT; i++) {
				SetValue(i, CCON_ROW_START_V1, "");
				SetValue(i, CCON_ROW_START_V1 + 1, "");
				SetColumnFactor(i, CCON_DEFAULT_FACTOR);
				SetColumnStartValue(i, CCON_DEFAULT_STARTVAL);				
			}
			return true;
		} // UpdateConsumptionFileV2

		/// <summary>
		/// GetCurrentYear
		/// </summary>
		public string GetCurrentYear() {
			string sTemp = GetValue(CCON_COL_MONTH, CCON_ROW_PARAMS);
			string sRetVal = "0000";
			if((sTemp != null) && (sTemp.Length >= 4)){
				sRetVal = sTemp.Substring(0,4);
			}
			return sRetVal;
		} // GetCurrentYear

		/// <summary>
		/// GetCurrentMonth
		/// </summary>
		public string GetCurrentMonth() {
			string sTemp = GetValue(CCON_COL_MONTH, CCON_ROW_PARAMS);
			string sRetVal = "00";
			// Only monthly files store "yyyy-MM"; yearly files store "yyyy" and get "00" here.
			if((sTemp != null) && (sTemp.Length == 7)){
				sRetVal = sTemp.Substring(5,2);
			}
			return sRetVal;
		} // GetCurrentMonth

		/// <summary>
		/// SetTitle
		/// </summary>
		public bool SetTitle(string sTitle) {
			// no changes -> return false
			if(GetTitle() == sTitle) {
				// False also when the title is unchanged, so the result tells whether anything was
				// written.
				return false;
			}
			return SetValue(CCON_COL_TITLE, CCON_ROW_PARAMS, sTitle);
		} // SetTitle

		/// <summary>
		/// GetTitle
		/// </summary>
		public string GetTitle() {
			return GetValue(CCON_COL_TITLE, CCON_ROW_PARAMS);
		} // GetTitle
 
		/// <summary>
		/// SetSettings
		/// </summary>
		public bool SetSettings(string sSettings) {
			return SetValue(CCON_COL_SETTINGS, CCON_ROW_PARAMS, sSettings);
		} // SetSettings

		/// <summary>
		/// GetSettings
		/// </summary>
		public string GetSettings() {
			return GetValue(CCON_COL_SETTINGS, CCON_ROW_PARAMS);
		} // GetSettings

		/// <summary>
		/// SetColumnName
		/// </summary>
		public bool SetColumnName(int iColumn, string sName) {
			if(iColumn < 0 || iColumn >= CCON_COLCOUNT_DATA) {
				return false;
			}
			// no changes -> return false
			if(GetColumnName(iColumn) == sName) {
				return false;
			}
			// Data column i sits in table column 3 + i. False means either a bad index or an
			// unchanged name, so the result tells whether anything was written.
			return SetValue(CCON_COLUMN_COMMENT + 1 + iColumn, CCON_ROW_COLNAMES, sName);
		} // SetColumnName

		/// <summary>
		/// SetColumnActive true, if column is used
		/// </summary>
		public bool SetColumnActive(int iColumn, bool bActive) {
			if(iColumn < 0 || iColumn >= CCON_COLCOUNT_DATA) {
				return false;
			}
			// no changes -> return false
			if(IsColumnActive(iColumn) == bActive) {
				return false;
			}
			return SetValue(CCON_COLUMN_COMMENT + 1 + iColumn, 
							CCON_ROW_COLACTIVE, 
							bActive);
		} // SetColumnActive

		/// <summary>
		/// IsColumnActive true, if column is used
		/// </summary>
		public bool IsColumnActive(int iColumn) {
			if(iColumn < 0 || iColumn >= CCON_COLCOUNT_DATA) {
				return false;
			}
			return GetValueAsBoolean((CCON_COLUMN_COMMENT + 1) + iColumn, 
									 CCON_ROW_COLACTIVE);
		} // IsColumnActive

		/// <summary>
		/// SetColumnFactor
		/// </summary>
		public bool SetColumnFactor(int iColumn, string sFactor) {
			if(iColumn < 0 || iColumn >= CCON_COLCOUNT_DATA) {
				return false;
			}
			// A null or "0" factor is stored as "1", so no column is multiplied by zero.
			// GetColumnFactor also reads empty and "0" as "1".
			if(sFactor == null || sFactor.Equals(CCON_FACTOR_ZERO)) {
				sFactor = CCON_DEFAULT_FACTOR;
			}
			// no changes -> return false
			if(GetColumnFactor(iColumn) == sFactor) {
				return false;
			}
			return SetValue(CCON_COLUMN_COMMENT + 1 + iColumn, 
							CCON_ROW_COLFACTOR, 
							sFactor);
		} // SetColumnFactor

		/// <summary>
		/// SetColumnStartValue
		/// </summary>
		public bool SetColumnStartValue(int iColumn, string sValue) {
			if(iColumn < 0 || iColumn >= CCON_COLCOUNT_DATA) {
				return false;
			}
			// no changes -> return false
			if(GetColumnStartValue(iColumn) == sValue) {
				return false;
			}
			return SetValue(CCON_COLUMN_COMMENT + 1 + iColumn, 
							CCON_ROW_COLSTARTVAL, 
							sValue);
		} // SetColumnStartValue

		/// <summary>
		/// LoadStartValuesFromFile
		/// </summary>
		public bool LoadStartValuesFromFile(string sFileName, bool bTotalValues) {
			string sTargetVal;
			try {
				ClassConsumption tSourceTable = new ClassConsumption(GetCharset());
				if(!tSourceTable.LoadConsumptionFile(sFileName)) {
					return false;
				}
				for(int i = 0; i < CCON_COLCOUNT_DATA; i++) {
					if(bTotalValues) {
						// total values from source table
						sTargetVal = GetStringValue(tSourceTable.CalcSumOfEntriesNoFactors(i), "0");
					} else {
						sTargetVal = "";
						// search last filled entry
						for(int j = tSourceTable.GetRowCount() - 1; j >= 0; j--) {
							sTargetVal = tSourceTable.GetData(i, j);
							if(sTargetVal != "") {break;}
						}
					}
					SetColumnStartValue(i, sTargetVal);
				}
				tSourceTable.EraseTable();
				tSourceTable = null;
				return true;
			} catch(Exception) {
				return false;
			}
		} // LoadStartValuesFromFile

		/// <summary>
		/// GetActiveColumnCount
		/// </summary>
		public int GetActiveColumnCount() {
			int iCount = 0;
			for(int i = 0; i < CCON_COLCOUNT_DATA; i++) {
				if(IsColumnActive(i)) {
					iCount++;
				}
			}
			return iCount;
		} // GetActiveColumnCount

		/// <summary>
		/// GetColumnName
		/// </summary>
		public string GetColumnName(int iColumn) {
			if(iColumn < 0 || iColumn >= CCON_COLCOUNT_DATA) {
				return "";
			}
			return GetValue((CCON_COLUMN_COMMENT + 1) + iColumn, CCON_ROW_COLNAMES);
		} // GetColumnName

		/// <summary>
		/// GetColumnFactor
		/// </summary>
		public string GetColumnFactor(int iColumn) {
			string sFactor = CCON_DEFAULT_FACTOR;

			if(iColumn < 0 || iColumn >= CCON_COLCOUNT_DATA) {
				return sFactor;
			}
			sFactor = GetValue((CCON_COLUMN_COMMENT + 1) + iColumn, CCON_ROW_COLFACTOR);
			if(sFactor == null || sFactor.Equals("") || sFactor.Equals(CCON_FACTOR_ZERO)) {
				sFactor = CCON_DEFAULT_FACTOR;
			}
			return sFactor;
		} // GetColumnFactor

		/// <summary>
		/// AreFactorsUsed
		/// </summary>
		public bool AreFactorsUsed() {
			string sTemp;
			bool bReturn = false;

			for(int i = 0; i < CCON_COLCOUNT_DATA; i++) {
				sTemp = GetColumnFactor(i);
				// The comparison is textual, so "1.0" or "1,0" counts as a factor in use.
				if(!sTemp.Equals(CCON_DEFAULT_FACTOR)) {
					bReturn = true;
					break;
				}
			}
			return bReturn;
		} // AreFactorsUsed

		/// <summary>
		/// GetColumnStartValue
		/// </summary>
		public string GetColumnStartValue(int iColumn) {
			string sStartValue = CCON_DEFAULT_STARTVAL;

			if(iColumn < 0 || iColumn >= CCON_COLCOUNT_DATA) {
				return sStartValue;
			}
			sStartValue = GetValue((CCON_COLUMN_COMMENT + 1) + iColumn, CCON_ROW_COLSTARTVAL);
			if(sStartValue == null || sStartValue.Equals("")) {
				sStartValue = CCON_DEFAULT_STARTVAL;
			}
			return sStartValue;
		} // GetColumnStartValue

		/// <summary>
		/// AreStartValuesUsed
		/// </summary>
		public bool AreStartValuesUsed() {
			string sTemp;
			bool bReturn = false;

			for(int i = 0; i < CCON_COLCOUNT_DATA; i++) {
				sTemp = GetColumnStartValue(i);
				// Any non-empty start value counts as used.
				if(!sTemp.Equals(CCON_DEFAULT_STARTVAL)) {
					bReturn = true;
					break;
				}
			}
			return bReturn;
		} // AreStartValuesUsed

		/// <summary>
		/// GetRowCount
		/// </summary>
		public int GetRowCount() {
			// Counts data rows only, without the five header rows.
			return GetRows() - CCON_ROW_START;
		} // GetRowCount

		/// <summary>
		/// GetDate
		/// </summary>
		public string GetDate(int iRow) {
			return GetValue(CCON_COLUMN_DATE, iRow + CCON_ROW_START);
		} // GetDate

		/// <summary>
		/// GetDay
		/// </summary>
		public string GetDay(int iRow) {
			return GetValue(CCON_COLUMN_DAY, iRow + CCON_ROW_START);
		} // GetDay

		/// <summary>
		/// GetData
		/// </summary>
		public string GetData(int iColumn, int iRow) {
			return GetValue((CCON_COLUMN_COMMENT + 1) + iColumn, iRow + CCON_ROW_START);
		} // GetData

		/// <summary>
		/// GetDataValue with factor
		/// </summary>
		public string GetDataValue(int iColumn, int iRow) {
			string sValue = GetData(iColumn, iRow);
			string sFactor = GetColumnFactor(iColumn);
			return GetFactorValue(sValue, sFactor);
		} // GetDataValue

		/// <summary>
		/// GetDataValueDifference: get difference to day before
		/// </summary>
		public string GetDataValueDifference(int iColumn, int iRow) {
			string sToday;
			string sOther = "";
			string sReturn = ClassConsumption.CCON_DEFAULT_ZERO;
			double dValue = 0.0;
			sToday = GetDataValue(iColumn, iRow);		// get value of column for today

			// Row 0 is measured against the start value with the column factor applied. Example:
			// start 50, factor 2 and a first reading of 60 give 120 - 100 = 20. With no start
			// value, row 0 reports "0".
			if(iRow == 0) {
				// first row compare with start value
				sOther = GetFactorValue(GetColumnStartValue(iColumn), GetColumnFactor(iColumn));
			} else {
				// look at all rows for next value
				for(int i = (iRow - 1); i >= 0; i--) {
					sOther = GetDataValue(iColumn, i);
					if(sOther != null && sOther.Length > 0) {
						break;
					}
				}
			}
			double dToday = this.GetDouble(sToday, Double.MinValue);
			double dOther = this.GetDouble(sOther, Double.MinValue);
			// Double.MinValue marks an empty or unparsable side; the difference is then "0"
			// instead of a number.
			if((dToday == Double.MinValue) || (dOther == Double.MinValue)) {
				return sReturn;
			} else {
				dValue = dToday - dOther;
			}
			// Invariant culture keeps "." as the separator, matching the in-memory values.
			return dValue.ToString(CultureInfo.InvariantCulture);
		} // GetDataValueDifference

		/// <summary>
		/// SetData
		/// </summary>
		public bool SetData(int iColumn, int iRow, string sData) {
			return SetValue((CCON_COLUMN_COMMENT + 1) + iColumn, iRow + CCON_ROW_START, sData);
		} // SetData

		/// <summary>
		/// GetComment
		/// </summary>
		public string GetComment(int iRow) {
			return GetValue(CCON_COLUMN_COMMENT, iRow + CCON_ROW_START);
		} // GetComment

		/// <summary>
		/// SetComment
		/// </summary>
		public bool SetComment(int iRow, string sComment) {
			return SetValue(CCON_COLUMN_COMMENT, iRow + CCON_ROW_START, sComment);
		} // SetComment

		/// <summary>
		/// DeleteDay
		/// </summary>
		public bool DeleteDay(string sDate) {
			// Only the first row with a matching date is cleared, in its comment and data columns.
			// The date and weekday stay and the row count does not change.
			for(int i = CCON_ROW_START; i < this.GetRows(); i++) {
				if(this.GetValue(CCON_COLUMN_DATE, i).Equals(sDate)) {
					for(int j = CCON_COLUMN_COMMENT; j < CCON_COLCOUNT; j++) {
						this.SetValue(j, i, CCON_DEFAULT_EMPTY);
					}
					return true;
				}
			}
			return false;
		} // DeleteDay

		/// <summary>
		/// CalcNumberOfEntries
		/// </summary>
		public int CalcNumberOfEntries(int iColumn) {
			int iReturn = 0;
			string sTemp;

			if(iColumn < 0 || iColumn > ClassConsumption.CCON_COLCOUNT_DATA) {
				return iReturn;
			}

			for(int i = CCON_ROW_START; i < this.GetRows(); i++) {
				// Counts non-empty raw cells, so a reading of 0 counts as an entry.
				sTemp = this.GetValue((CCON_COLUMN_COMMENT + (iColumn + 1)), i);
				if((sTemp != null) && (sTemp.Length > 0)) {
					iReturn++;
				}
			}
			return iReturn;
		} // CalcNumberOfEntries

		/// <summary>
		/// CalcSumOfEntries
		/// </summary>
		public double CalcSumOfEntries(int iColumn, bool bWithStartValue) {
			double dTemp = 0.0;
			double dReturn = 0.0;
			string sTemp;

			if(iColumn < 0 || iColumn > ClassConsumption.CCON_COLCOUNT_DATA) {
				return dReturn;
			}
			if(bWithStartValue) {
				// The start value is added with the column factor. Example: start 100, factor 2
				// and readings 1 and 2 give 200 + 2 + 4 = 206. Unparsable cells count as 0.
				dReturn = GetDouble(GetFactorValue(GetColumnStartValue(iColumn), GetColumnFactor(iColumn)),0.0);
			}
			for(int i = 0; i < GetRowCount(); i++) {
				sTemp = GetDataValue(iColumn, i);
				dTemp = GetDouble(sTemp, 0.0);
				dReturn += dTemp;
			}
			return dReturn;
		} // CalcSumOfEntries

		/// <summary>
		/// CalcSumOfEntriesNoFactors
		/// </summary>
		public double CalcSumOfEntriesNoFactors(int iColumn) {
			double dTemp = 0.0;
			double dReturn = 0.0;
			string sTemp;

			if(iColumn < 0 || iColumn > ClassConsumption.CCON_COLCOUNT_DATA) {
				return dReturn;
			}
			// Factor "1" only turns "," into "." before parsing.
			dReturn = GetDouble(GetFactorValue(GetColumnStartValue(iColumn), CCON_DEFAULT_FACTOR),0.0);
			for(int i = 0; i < GetRowCount(); i++) {
				sTemp = GetData(iColumn, i);
				dTemp = GetDouble(GetFactorValue(sTemp, CCON_DEFAULT_FACTOR), 0.0);
				dReturn += dTemp;
			}
			return dReturn;
		} // CalcSumOfEntriesNoFactors

		/// <summary>
		/// CalcSumOfEntriesAll
		/// </summary>
		public double CalcSumOfEntriesAll(bool bWithStartValue) {
			double dTemp = 0.0;
			double dReturn = 0.0;

			try {
				for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
					dTemp = CalcSumOfEntries(i, bWithStartValue);
					dReturn += dTemp;
				}
			} catch(Exception) {
				dReturn = 0.0;
			}
			return dReturn;
		} // CalcSumOfEntriesAll

		/// <summary>
		/// CalcSumOfEntriesAllNoFactors
		/// </summary>
		public double CalcSumOfEntriesAllNoFactors() {
			double dTemp = 0.0;
			double dReturn = 0.0;

			try {
				for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
					dTemp = CalcSumOfEntriesNoFactors(i);
					dReturn += dTemp;
				}
			} catch(Exception) {
				dReturn = 0.0;
			}
			return dReturn;
		} // CalcSumOfEntriesAllNoFactors

		/// <summary>
		/// CalcSumOfDayAll
		/// </summary>
		public double CalcSumOfDayAll(int iRow) {
			double dTemp  = 0.0;
			double dReturn = 0.0;
			for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
				dTemp = GetDouble(GetDataValue(i, iRow), 0.0);
				dReturn += dTemp;
			}
			return dReturn;
		} // CalcSumOfDayAll

		/// <summary>
		/// CalcSumOfEntriesProg
		/// </summary>
		public double CalcSumOfEntriesProg(int iColumn) {
			double dReturn = 0.0;
			double dTemp = 0.0;
			double dLast = 0.0;
			string sTemp;

			if(iColumn < 0 || iColumn > ClassConsumption.CCON_COLCOUNT_DATA) {
				return dReturn;
			}
			sTemp = GetFactorValue(GetColumnStartValue(iColumn), GetColumnFactor(iColumn));
			dLast = GetDouble(sTemp, 0.0);
			for(int i = 0; i < GetRowCount(); i++) {
				sTemp = GetDataValue(iColumn, i);
				dTemp = GetDouble(sTemp, 0.0);
				// A reading of 0 counts like an empty one. Until a nonzero baseline exists, the
				// first nonzero reading becomes the baseline and adds nothing. After that each
				// nonzero reading adds its rise over the previous one. Example: start value 100
				// and readings 105, empty, 112 give 5 + 7 = 12.
				if(dLast == 0) {
					dLast = dTemp;
				} else if(dTemp != 0) {
					dReturn += (dTemp - dLast);
					dLast = dTemp;
				}
			}
			return dReturn;
		} // CalcSumOfEntriesProg

		/// <summary>
		/// CalcSumOfEntriesProgAll
		/// </summary>
		public double CalcSumOfEntriesProgAll() {
			double dReturn = 0.0;
			double dTemp = 0.0;

			try {
				for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
					dTemp = CalcSumOfEntriesProg(i);
					dReturn += dTemp;
				}
			} catch(Exception) {
				dReturn = 0.0;
			}
			return dReturn;
		} // CalcSumOfEntriesProgAll

		/// <summary>
		/// CalcSumOfDayProgAll
		/// </summary>
		public double CalcSumOfDayProgAll(int iRow) {
			double dReturn = 0.0;
			double dTemp = 0.0;
			for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
				dTemp = GetDouble(GetDataValueDifference(i, iRow), 0.0);
				dReturn += dTemp;
			}
			return dReturn;
		} // CalcSumOfDayProgAll

		/// <summary>
		/// CalcAverageOfEntries
		/// </summary>
		public double CalcAverageOfEntries(int iColumn, bool bCountEmptyRows) {
			double dReturn = 0.0;
			double dSum = 0.0;
			try {
				dSum = CalcSumOfEntries(iColumn, true);
				int iCounter;
				if(!bCountEmptyRows) {
					// Divides by the non-empty raw entries, or by all rows when bCountEmptyRows is
					// set. The start value is in the sum but not in the count. Example: start 10
					// and readings 20 and 30 give 60 / 2 = 30.
					iCounter = CalcNumberOfEntries(iColumn);
				} else {
					iCounter = GetRowCount();
				}
				if(iCounter > 0) {
					dReturn = dSum / iCounter;
				}
			} catch(Exception) {
				dReturn = 0.0;
			}
			return dReturn;
		} // CalcAverageOfEntries

		/// <summary>
		/// CalcAverageOfEntriesProg
		/// </summary>
		public double CalcAverageOfEntriesProg(int iColumn, bool bCountEmptyRows) {
			double dReturn = 0.0;
			double dSum = 0.0;
			try {
				dSum = CalcSumOfEntriesProg(iColumn);
				int iCounter;
				if(!bCountEmptyRows) {
					// Readings give one interval fewer than their count, and a set start value
					// adds one more interval. Example: start 100 with readings 105 and 112 gives a
					// progressive sum of 12 and a counter of 2 - 1 + 1 = 2, so the average is 6.
					iCounter = CalcNumberOfEntries(iColumn) - 1;
				} else {
					iCounter = GetRowCount() - 1;
				}
				if(!GetColumnStartValue(iColumn).Equals(CCON_DEFAULT_STARTVAL)) {
					iCounter++;		// add start value
				}
				if(iCounter > 0) {
					dReturn = dSum / iCounter;
				}
			} catch(Exception) {
				dReturn = 0.0;
			}
			return dReturn;
		} // CalcAverageOfEntriesProg

		/// <summary>
		/// CalcMaxOfEntries
		/// </summary>
		public double CalcMaxOfEntries(int iColumn) {
			double dReturn = 0.0;
			double dTemp = Double.MinValue;
			string sTemp;
			if(iColumn < 0 || iColumn > ClassConsumption.CCON_COLCOUNT_DATA) {
				// This early return yields Double.MinValue, not 0.
				return dTemp;
			}
			sTemp = GetFactorValue(GetColumnStartValue(iColumn), GetColumnFactor(iColumn));
			dReturn = GetDouble(sTemp, 0.0);
			for(int i = 0; i < GetRowCount(); i++) {
				sTemp = GetDataValue(iColumn, i);
				// Empty or unparsable rows read as Double.MinValue and never win; with no readable
				// row the result is 0.
				dReturn = GetDouble(sTemp, Double.MinValue);
				if(dReturn > dTemp) {
					dTemp = dReturn;
				}
			}
			if(dTemp == Double.MinValue) {dTemp = 0.0;}
			return dTemp;
		} // CalcMaxOfEntries

		/// <summary>
		/// CalcMaxOfEntriesProg
		/// </summary>
		public double CalcMaxOfEntriesProg(int iColumn) {
			double dReturn = 0.0;
			double dTemp = Double.MinValue;
			if(iColumn < 0 || iColumn > ClassConsumption.CCON_COLCOUNT_DATA) {
				return dTemp;
			}
			for(int i = 0; i < GetRowCount(); i++) {
				// Empty rows still report a difference of "0", so they take part as a rise of
				// zero.
				dReturn = GetDouble(GetDataValueDifference(iColumn, i), Double.MinValue);
				if(dReturn > dTemp) {
					dTemp = dReturn;
				}
			}
			if(dTemp == Double.MinValue) {dTemp = 0.0;}
			return dTemp;
		} // CalcMaxOfEntriesProg

		/// <summary>
		/// CalcMinOfEntries
		/// </summary>
		public double CalcMinOfEntries(int iColumn) {
			double dReturn = 0.0;
			double dTemp = Double.MaxValue;
			string sTemp;
			if(iColumn < 0 || iColumn > ClassConsumption.CCON_COLCOUNT_DATA) {
				return 0.0;
			}
			sTemp = GetFactorValue(GetColumnStartValue(iColumn), GetColumnFactor(iColumn));
			dReturn = GetDouble(sTemp, 0.0);
			for(int i = 0; i < GetRowCount(); i++) {
				sTemp = GetDataValue(iColumn, i);
				// Empty or unparsable rows read as Double.MaxValue and never win; with no readable
				// row the result is 0.
				dReturn = GetDouble(sTemp, Double.MaxValue);
				if(dReturn < dTemp) {
					dTemp = dReturn;
				}
			}
			if(dTemp == Double.MaxValue) {dTemp = 0.0;}
			return dTemp;
		} // CalcMinOfEntries

		/// <summary>
		/// CalcMinOfEntriesProg
		/// </summary>
		public double CalcMinOfEntriesProg(int iColumn) {
			double dReturn = 0.0;
			double dTemp = Double.MaxValue;
			if(iColumn < 0 || iColumn > ClassConsumption.CCON_COLCOUNT_DATA) {
				return 0.0;
			}
			for(int i = 0; i < GetRowCount(); i++) {
				// Empty rows report a difference of 0, so the minimum is at most 0 whenever a row
				// lacks a value.
				dReturn = GetDouble(GetDataValueDifference(iColumn, i), Double.MaxValue);
				if(dReturn < dTemp) {
					dTemp = dReturn;
				}
			}
			if(dTemp == Double.MaxValue) {dTemp = 0.0;}
			return dTemp;
		} // CalcMinOfEntriesProg

		/// <summary>
		/// AppendConsumptionFile
		/// </summary>
		public bool AppendConsumptionFile(string sFileName) {
			bool bReturn = true;
			int iRowCount = 0;
			string sTemp;
			ClassConsumption tSourceTable = new ClassConsumption(GetCharset());
			try {
				if(tSourceTable.LoadConsumptionFile(sFileName)) {
					iRowCount = tSourceTable.GetRowCount();
					for(int i = 0; i < iRowCount; i++) {
						AddRows(1);
						for(int j = 0; j < ClassConsumption.CCON_COLCOUNT; j++) {
							// Only data rows are copied, all eleven columns including the date and
							// weekday text. The source went through LoadConsumptionFile, so its
							// layout and separators already match.
							sTemp = tSourceTable.GetValue(j, i + CCON_ROW_START);
							SetValue(j, GetRows() - 1, sTemp);
						}
					}
				} else {
					bReturn = false;
				}
				return bReturn;
			} catch(Exception) {
				return false;
			}
		} // AppendConsumptionFile

		/// <summary>
		/// GetStringValue
		/// </summary>
		public string GetStringValue(double dValue, string sDefault) {
			try {
				// Invariant culture writes ".", matching the in-memory separator.
				return dValue.ToString(CultureInfo.InvariantCulture);
			} catch(Exception) {
				return sDefault;
			}
		} // GetStringValue

		/// <summary>
		/// GetFactorValue
		/// </summary>
		public string GetFactorValue(string sValue, string sFactor) {
			string sTemp = sValue;
			sTemp = ReplaceToExternalDecimalSeparator(sTemp);
			string sTempFactor;
			double dValue = GetDouble(sTemp, 0.0);
			double dFactor;
			double dNewValue;
			try {
				sTempFactor = sFactor;
				sTempFactor = ReplaceToExternalDecimalSeparator(sTempFactor);
				dFactor = GetDouble(sTempFactor, 1.0);
				// Factor 1 and an empty value return the value text as given, with only ","
				// turned into ".", so an empty value stays empty for every factor. Any other
				// factor turns an unparsable value into "0". Example: "2,5" with factor "4" gives "10".
				if(dFactor == 1.0 || sTemp.Length == 0) {
					return sTemp;
				}
				dNewValue = dValue * dFactor;
			} catch(Exception) {
				return sTemp;
			}
			return dNewValue.ToString(CultureInfo.InvariantCulture);
		} // GetFactorValue

		/// <summary>
		/// ReplaceToCustomDecimalSeparator
		/// </summary>
		public string ReplaceToCustomDecimalSeparator(string sValue, string sSeparator, int iDigits) {
			string sTemp;
			sTemp = sValue.Replace(CCON_SEPARATOR_DECIMAL_EXTERNAL, sSeparator);
			// limit character count
			if(sTemp != null &&
				sTemp.Length > iDigits &&
				iDigits > 0) {
				// Truncates without rounding, and counts every character including sign and
				// separator, not decimal places. Example: "1234.5678" with 4 gives "1234", and
				// "0.123456" gives "0.12". An iDigits of 0 or less keeps the full text.
				sTemp = sTemp.Substring(0, iDigits);
			}
			return sTemp;
		} // ReplaceToCustomDecimalSeparator

		/// <summary>
		/// ReplaceToInternalDecimalSeparator
		/// </summary>
		public string ReplaceToInternalDecimalSeparator(string sValue) {
			return sValue.Replace(CCON_SEPARATOR_DECIMAL_EXTERNAL, CCON_SEPARATOR_DECIMAL_INTERNAL);
		} // ReplaceToInternalDecimalSeparator

		/// <summary>
		/// ReplaceAllToInternalDecimalSeparator
		/// </summary>
		public void ReplaceAllToInternalDecimalSeparator() {
			string sTemp;
			// Starts at the factor row, so the parameter row, column names and active flags keep
			// their text; only the data columns are changed, so comments keep their commas.
			for(int i = ClassConsumption.CCON_ROW_COLFACTOR; i < this.GetRows(); i++) {
				for(int j = ClassConsumption.CCON_COLUMN_COMMENT + 1; j < ClassConsumption.CCON_COLCOUNT; j++) {
					sTemp = GetValue(j, i);
					sTemp = ReplaceToInternalDecimalSeparator(sTemp);
					SetValue(j, i, sTemp);
				}
			}
		} // ReplaceAllToInternalDecimalSeparator

		/// <summary>
		/// ReplaceToExternalDecimalSeparator
		/// </summary>
		public string ReplaceToExternalDecimalSeparator(string sValue) {
			return sValue.Replace(CCON_SEPARATOR_DECIMAL_INTERNAL, CCON_SEPARATOR_DECIMAL_EXTERNAL);
		} // ReplaceToExternalDecimalSeparator

		/// <summary>
		/// ReplaceToExternalDecimalSeparatorCustom
		/// </summary>
		public string ReplaceToExternalDecimalSeparatorCustom(string sValue, string sSeparator) {
			return sValue.Replace(sSeparator, CCON_SEPARATOR_DECIMAL_EXTERNAL);
		} // ReplaceToExternalDecimalSeparatorCustom

		/// <summary>
		/// ReplaceAllToExternalDecimalSeparator
		/// </summary>
		public void ReplaceAllToExternalDecimalSeparator() {
			string sTemp;
			for(int i = ClassConsumption.CCON_ROW_COLFACTOR; i < this.GetRows(); i++) {
				for(int j = ClassConsumption.CCON_COLUMN_COMMENT + 1; j < ClassConsumption.CCON_COLCOUNT; j++) {
					sTemp = GetValue(j, i);
					sTemp = ReplaceToExternalDecimalSeparator(sTemp);
					SetValue(j, i, sTemp);
				}
			}
		} // ReplaceAllToExternalDecimalSeparator

		/// <summary>
		/// Refresh
		/// </summary>
		/// <remarks>
		/// compares day of month with corresponding weekday and replace it on demand
		/// </remarks>
		public void Refresh() {
			string sDate;
			string sDay;
			for(int i = ClassConsumption.CCON_ROW_START; i < GetRows(); i++) {
				// get date of current entry
				sDate = GetValue(ClassConsumption.CCON_COLUMN_DATE, i);
				// determine day of week from date
				sDay = GetDayName(sDate);
				// replace day of week with new value on demand
				if(sDay != GetValue(ClassConsumption.CCON_COLUMN_DAY, i)) {
					// The names come from m_ssWeekDays; invalid dates give "---".
					SetValue(ClassConsumption.CCON_COLUMN_DAY, i, sDay);
				}
			}
		} // Refresh

		/// <summary>
		/// IsValidMonth
		/// </summary>
		public bool IsValidMonth(int iMonth) {
			if(iMonth > 0 && iMonth < 13) {return true;}
			return false;
		} // IsValidMonth

		/// <summary>
		/// GetDayName
		/// </summary>
		public string GetDayName(string sDate) {
			int iDay = GetWeekDay(sDate);
			if(iDay > 0 && iDay < 8) {
				// Slot 0 holds Monday's name; the names must be set beforehand through SetWeekDay
				// or SetWeekDays.
				return m_ssWeekDays[iDay-1];
			}
			return "---";
		} // GetDayName

		/// <summary>
		/// GetWeekDay
		/// </summary>
		public int GetWeekDay(string sDate) {
			DateTime dtDate;
			int iDay = 1;			// return value weekday				mon = 1, ..., sun = 7
			int iYear = -1;
			int iMonth = -1;
			int iDayOfMonth = -1;

			// determine date and divide it in at least values
			if(!SplitDate(sDate, ref iYear, ref iMonth, ref iDayOfMonth)) {
				// A string that is not ten characters long gives -1, which GetDayName shows as
				// "---". A ten-character string naming an impossible date such as 2023-02-30 makes
				// the DateTime constructor throw.
				return -1;
			}
			
			// create new DateTime
			// months = 1..12 (jan - dec), days of months = 1..31, years = 1..9999
			dtDate = new DateTime(iYear,iMonth,iDayOfMonth);

			// get day of week from DateTime
			iDay = (int)dtDate.DayOfWeek;

			// day of week
			// sun = 0, mon = 1, .., sat = 6
			iDay--;
			// DayOfWeek counts Sunday as 0. Shifting by one makes Monday 0 and Sunday -1, which
			// becomes 6, and adding 1 gives Monday 1 to Sunday 7. Example: Sunday 0 becomes -1,
			// then 6, then 7.
			if(iDay == -1) {
				// sunday = 7
				iDay = 6;
			}	
			// add 1 to value -> mon = 1, .., sun = 7
			return (iDay + 1);
					
		} // GetWeekDay

		/// <summary>
		/// SetWeekDay
		/// </summary>
		public void SetWeekDay(int iIndex, string sText) {
			m_ssWeekDays[iIndex] = sText;
		} // SetWeekDay

		/// <summary>
		/// SetWeekDays
		/// </summary>
		public void SetWeekDays(string[] sText) {
			// Replaces the array itself; it needs at least seven entries with Monday first.
			m_ssWeekDays = sText;
		} // SetWeekDays
 
		/// <summary>
		/// SplitDate
		/// </summary>
		/// <remarks>
		/// splits date in year, month and day
		/// </remarks>
		public bool SplitDate(string sDate, ref int iYear, ref int iMonth, ref int iDay) {
			iYear = -1;
			iMonth = -1;
			iDay = -1;
			// Only the length is checked; positions 0 to 3, 5 to 6 and 8 to 9 must be digits or
			// Int32.Parse throws.
			if(sDate.Length == 10) {
				iYear = Int32.Parse(sDate.Substring(0,4));
				iMonth = Int32.Parse(sDate.Substring(5,2));
				iDay = Int32.Parse(sDate.Substring(8,2));
				return true;
			}
			return false;
		} // SplitDate

		/// <summary>
		/// FormatDate
		/// </summary>
		public string FormatDate(string sDate, string sFormat) {
			string sReturn = sDate;

			try {
				if(sDate != null && sDate.Length > 0) {
					DateTime dtDate = DateTime.ParseExact(sDate, CCON_DATEFORMAT_INTERNAL, CultureInfo.InvariantCulture);
					// change m with M -> month instead of minutes
					sFormat = sFormat.Replace("m", "M");
					sReturn = dtDate.ToString(sFormat);
				}
			} catch(Exception) {
				sReturn = sDate;
			}
			return sReturn;
		} // FormatDate

		/// <summary>
		/// GetDouble
		/// </summary>
		public double GetDouble(string sValue, double dDefault) {
			double dValue = dDefault;

			try {
				if(sValue != null && sValue.Length > 0) {
					// Invariant culture treats "," as a group separator, so "2,5" parses as 25,
					// not 2.5. Callers turn the internal "," into "." first, as GetFactorValue
					// does. Null or empty input returns the default without parsing.
					dValue = Double.Parse(sValue, CultureInfo.InvariantCulture);
				}
			} catch(Exception) {
				dValue = dDefault;
			}
			return dValue;
		} // GetDouble

		/// <summary>
		/// ToClipboardText one row: date, data, comment
		/// </summary>
		public string ToClipboardText(int iRow) {
			string sBuffer = "";
			string sTemp = "";

			// date
			sTemp = GetDate(iRow) + CCON_SEPARATOR_CLIPBOARD;
			sBuffer += sTemp;

			// data
			for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
				sTemp = GetData(i, iRow) + CCON_SEPARATOR_CLIPBOARD;
				sBuffer += sTemp;
			}
			// comment
			sTemp = GetComment(iRow);
			sBuffer += sTemp;

			return sBuffer;
		} // ToClipboardText

		/// <summary>
		/// FromClipboardText one row: date, data, comment
		/// </summary>
		public bool FromClipboardText(int iRow, string sText) {
			if(sText.Equals("")) {
				return false;
			}
			string[] ssParts = sText.Split(CCON_SEPARATOR_CLIPBOARD.ToCharArray());
			// Part 0, the date, is skipped, so a pasted row keeps the target row's date. Missing
			// parts clear their cell, and parts after the comment are ignored.
			if(ssParts.Length < 2) {
				return false;
			}
			string sTemp;
			// data: // not 0
			int iCount = 1;
			// all columns
			for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++) {
				sTemp = "";
				if(iCount < ssParts.Length) {
					sTemp = ssParts[iCount];
				}
				SetData(i, iRow, sTemp);
				iCount++;
			}
			// comment: // not 0
			sTemp = "";
			if(iCount < ssParts.Length) {
				sTemp = ssParts[iCount];
			}
			SetComment(iRow, sTemp);
			return true;
		} // FromClipboardText

		/// <summary>
		/// DoUndo
		/// </summary>
		public bool DoUndo() {
			string sTemp;
			int iTemp;
			for(int i = 0; i < m_tUndoBuffer.GetRows(); i++) {
				sTemp = m_tUndoBuffer.GetValue(0, i);
				// An empty index cell means nothing is stored. ClearUndoBuffer leaves exactly such
				// a row, so undo after clearing returns false. Rows read before an empty one are
				// already restored.
				if(sTemp == null || sTemp.Length <= 0) {
					return false;		// no entry is stored
				}
				// Buffer layout: column 0 holds the row index, column 1 the comment, columns 2 to
				// 9 the raw data. The buffer is not cleared here, so a second undo writes the same
				// values again.
				iTemp = m_tUndoBuffer.GetValueAsInt(0, i);
				sTemp = m_tUndoBuffer.GetValue(1, i);
				this.SetComment(iTemp, sTemp);
				for(int j = 2; j < CCON_COLCOUNT_DATA + 2; j++) {
					sTemp = m_tUndoBuffer.GetValue(j, i);
					this.SetData(j-2, iTemp, sTemp);
				}
			}
			return true;
		} // DoUndo

		/// <summary>
		/// FillUndoBuffer
		/// </summary>
		public void FillUndoBuffer(int[] aiRows) {
			string sTemp;
			ClearUndoBuffer();
			for(int i = 0; i < aiRows.Length; i++) {
				// Indices outside the data rows are skipped. Each stored entry goes into the
				// buffer's last row, and a new row follows unless it was the last array element.
				if(aiRows[i] >= 0 && aiRows[i] < GetRowCount()) {
					// index in data table
					this.m_tUndoBuffer.SetValue(0, m_tUndoBuffer.GetRows() - 1, aiRows[i]);
					// comment
					sTemp = this.GetComment(aiRows[i]);
					this.m_tUndoBuffer.SetValue(1, m_tUndoBuffer.GetRows() - 1, sTemp);
					// data
					for(int j = 0; j < ClassConsumption.CCON_COLCOUNT_DATA; j++) {
						sTemp = GetData(j, aiRows[i]);
						this.m_tUndoBuffer.SetValue(j + 2, m_tUndoBuffer.GetRows() - 1, sTemp);
					}
					// add row for next undo entry if not last entry
					if(i < aiRows.Length - 1) {
						this.m_tUndoBuffer.AddRows(1);
					}					
				}
			}
		} // FillUndoBuffer

		/// <summary>
		/// ClearUndoBuffer
		/// </summary>
		public void ClearUndoBuffer() {
			// One row of ten empty cells: index, comment and eight data cells.
			m_tUndoBuffer.RedefineTable(CCON_COLCOUNT_DATA + 2, 1);
			for(int i = 0; i < (CCON_COLCOUNT_DATA + 2) ; i++) {
				m_tUndoBuffer.SetValue(i, 0, "");
			}
		} // ClearUndoBuffer

	} // class ClassConsumption
} // namespace ConsumptionCalc
