using System;

namespace ConsumptionCalc
{
    /// <summary>
    /// This class provides a way to index system settings based on a text table
    /// </summary>
    class ClassSettings : ClassTable
    {
        /// <summary>
        /// Column indexes for the two-column table: the name is in column 0 and the value in column
        /// 1.
        /// </summary>
        private static int SET_PARAMCOLUMN = 0;
        private static int SET_VALUECOLUMN = 1;

        public static string SET_XMLHEAD = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
        public static string SET_XMLTABLEBEGIN = "<CLASS_SETTINGS_XML>";
        public static string SET_XMLTABLEEND = "</CLASS_SETTINGS_XML>";
        public static string SET_XMLROWSBEGIN = "<CS_ROWS>";
        public static string SET_XMLROWSEND = "</CS_ROWS>";
        public static string SET_XMLROWBEGIN = " <CS_R>";
        public static string SET_XMLROWEND = " </CS_R>";
        public static string SET_XMLCOLUMNSBEGIN = "<CS_COLUMNS>";
        public static string SET_XMLCOLUMNSEND = "</CS_COLUMNS>";
        public static string SET_XMLCHARSETBEGIN = "<CS_CHARSET>";
        public static string SET_XMLCHARSETEND = "</CS_CHARSET>";
        public static string SET_XMLCOLUMNBEGIN = "  <CS_C=";
        public static string SET_XMLCOLUMNEND = "</CS_C>";

        public static string SET_LINEFEED = "<=>";
        public ClassSettings(string sCharset)
            : base(sCharset)
        {
            InitTable(2, 1);
        }
        /// <summary>
        /// Loads the system settings from a given file
        /// </summary>
        /// <param name="sFileName">the settings file to load from</param>
        /// <returns>success of operation</returns>
        public bool LoadSettings(string sFileName)
        {
            string sFileContent = LoadStringFromFile(sFileName, false);
            return LoadSettingsFromString(sFileContent);
        }
        /// <summary>
        /// Loads the settings from a given string
        /// </summary>
        /// <param name="sContent">the content to load from</param>
        /// <returns>success of operation</returns>
        public bool LoadSettingsFromString(string sContent)
        {
            // These tags must be the same ones SaveSettingsToString writes. Otherwise a saved file
            // will not load back.
            return LoadFromStringCustom(sContent,
                SET_XMLROWSBEGIN, SET_XMLROWSEND,
                SET_XMLCOLUMNSBEGIN, SET_XMLCOLUMNSEND,
                SET_XMLCHARSETBEGIN, SET_XMLCHARSETEND,
                SET_XMLROWBEGIN, SET_XMLCOLUMNBEGIN, SET_XMLCOLUMNEND);
        }
        /// <summary>
        /// Saves the system settings to a given file
        /// </summary>
        /// <param name="sFileName">the settings file to save to</param>
        /// <returns>success of operation</returns>
        public bool SaveSettings(string sFileName)
        {
            // Only the in-memory table is written. Any Add or Set calls that are not followed by
            // this method are not persisted.
            string sFileContent = SaveSettingsToString();
            return SaveStringToFile(sFileContent, sFileName, false);
        }
        /// <summary>
        /// Outputs the system settings to a string
        /// </summary>
        /// <returns>the settings as an string</returns>
        public string SaveSettingsToString()
        {
            // SET_LINEFEED is passed along with the tags. Keep the tag set in step with
            // LoadSettingsFromString so that saved content can be read back.
            return SaveToStringCustom(SET_LINEFEED,
                SET_XMLHEAD, SET_XMLTABLEBEGIN,
                SET_XMLROWSBEGIN, SET_XMLROWSEND,
                SET_XMLCOLUMNSBEGIN, SET_XMLCOLUMNSEND,
                SET_XMLCHARSETBEGIN, SET_XMLCHARSETEND,
                SET_XMLROWBEGIN, SET_XMLCOLUMNBEGIN, SET_XMLCOLUMNEND, SET_XMLROWEND, SET_XMLTABLEEND);
        }
        /// <summary>
        /// Outputs a given setting
        /// </summary>
        /// <param name="sParameter">the parameter to add</param>
        /// <param name="sDefault">a default value to be output  if the parameter is not found</param>
        /// <returns>the value of the parameter or the default value if not found</returns>
        public string GetParameter(string sParameter, string sDefault)
        {
            // Matching is case-sensitive, so "Width" and "width" are separate parameters.
            int iRow = FindValueInColumn(SET_PARAMCOLUMN, sParameter, TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE);
            if (iRow == -1)
            {
                return sDefault;
            }
            else
            {
                return GetValue(SET_VALUECOLUMN, iRow);
            }
        }
        public int GetParameterAsInteger(string sParameter, int iDefault)
        {
            string sResult = GetParameter(sParameter, "");
            int iResult = 0;
            // A missing parameter comes back from GetParameter as "", so absence and an empty
            // stored value both give iDefault.
            if (sResult == null || sResult.Length == 0)
            {
                return iDefault;
            }
            try
            {
                // Any text that is not a whole number within Int32 range falls back to iDefault,
                // as does an empty value. Examples are "abc", "1.5" or "3000000000".
                iResult = Int32.Parse(sResult);
                    
            }
            catch(Exception e0)
            {
                iResult = iDefault;
            }
            return iResult;
        }
        public bool GetParameterAsBoolean(string sParameter, bool bDefault)
        {
            string sResult = GetParameter(sParameter, "");
            // A missing parameter and an empty stored value both give bDefault.
            if (sResult == null || sResult.Length == 0)
            {
                return bDefault;
            }
            int iResult;
            try
            {
                // Any whole number other than 0 reads as true, so "2" and "-1" are both true. Text
                // that is not a number yields bDefault rather than false.
                iResult = Int32.Parse(sResult);
            }
            catch (Exception e0)
            {
                if (bDefault == false)
                {
                    iResult = 0;
                }
                else
                {
                    iResult = 1;
                }
            }
            if (iResult == 0)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// This function adds a parameter to the saved table, but does not save the settings
        /// </summary>
        /// <param name="sParameter">the parameter to add</param>
        /// <param name="sValue">the value to add to the parameter</param>
        public void AddParameter(string sParameter, string sValue)
        {
            // No check is made for an existing parameter of the same name, so repeated calls leave
            // duplicate rows. Use SetParameter to overwrite instead.
            AddRows(1);
            // The new row is always the last one. With 3 rows after AddRows, its index is
            // GetRows() - 1 = 2.
            this.SetValue(SET_PARAMCOLUMN, GetRows() - 1, sParameter);
            this.SetValue(SET_VALUECOLUMN, GetRows() - 1, sValue);
        }
        /// <summary>
        /// This function adds a parameter to the saved table, but does not save the settings
        /// </summary>
        /// <param name="sParameter">the parameter to add</param>
        /// <param name="bValue">the value to add to the parameter</param>
        public void AddParameter(string sParameter, bool bValue)
        {
            if (bValue)
            {
                // Flags are stored as "1" and "0" so that GetParameterAsBoolean reads them back as
                // numbers.
                AddParameter(sParameter, "1");
            }
            else
            {
                AddParameter(sParameter, "0");
            }
        }
        /// <summary>
        /// This function adds a parameter to the saved table, but does not save the settings
        /// </summary>
        /// <param name="sParameter">the parameter to add</param>
        /// <param name="iValue">the value to add to the parameter</param>
        public void AddParameter(string sParameter, int iValue)
        {
            AddParameter(sParameter, iValue.ToString());
        }
        /// <summary>
        /// Sets a parameter, editing any existing equal parameter
        /// </summary>
        /// <param name="sParameter">the name of the parameter to set</param>
        /// <param name="sValue">the value to assign to the parameter</param>
        public void SetParameter(string sParameter, string sValue)
        {
            // Case-sensitive lookup, so a name that differs only in case is treated as a separate
            // parameter.
            int iRow = FindValueInColumn(SET_PARAMCOLUMN, sParameter, TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE);
            if (iRow == -1)
            {
                AddParameter(sParameter, sValue);
                return;
            }
            this.SetValue(SET_PARAMCOLUMN, iRow, sParameter);
            this.SetValue(SET_VALUECOLUMN, iRow, sValue);

        }
        /// <summary>
        /// Sets a parameter, editing any existing equal parameter
        /// </summary>
        /// <param name="sParameter">the name of the parameter to set</param>
        /// <param name="bValue">the value to assign to the parameter</param>
        public void SetParameter(string sParameter, bool bValue)
        {
            if (bValue)
            {
                // Flags are stored as "1" and "0", the same form AddParameter(string, bool)
                // writes.
                SetParameter(sParameter, "1");
            }
            else
            {
                SetParameter(sParameter, "0");
            }
        }
        /// <summary>
        /// Sets a parameter, editing any existing equal parameter
        /// </summary>
        /// <param name="sParameter">the name of the parameter to set</param>
        /// <param name="iValue">the value to assign to the parameter</param>
        public void SetParameter(string sParameter, int iValue)
        {
            SetParameter(sParameter, iValue.ToString());
        }

    }
}
