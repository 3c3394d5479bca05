/*
 * Keeps the program's settings as public fields, together with the fixed file names, defaults and
 * colours they fall back on, and the helpers that persist and apply them. The constructor fills
 * every field with a default, including a window size scaled to the screen DPI and centred on the
 * primary screen. InitHomeFolders decides where data lives: m_sAppDir stays empty until it runs.
 * SaveIniFile and LoadIniFile move the fields through a ClassInit key/value store under the same
 * key names, so a key renamed in one must be renamed in the other. The nested ClassFormPosition
 * records window bounds and pulls them back onto the visible screen before they are applied to a
 * form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ConsumptionCalc
{
    /// <summary>
    /// Settings object holding path, language, format, font, colour and window-position options,
    /// plus small helpers for DPI scaling, charsets, paths, shell starts and list sorting.
    /// </summary>
    public class ClassOptions
    {
        public static String LANGUAGE_FILE = "ConsumptionCalc_Languages.ini";
        public static String LANGUAGE_DEFAULT = "LanguageDefault";
        public static String LANGUAGE_NAME = "LanguageName";
        public static String LANGUAGE_FILENAME = "LanguageFile";
        public static String LANGUAGE_INTERNAL = "English";
        public static String ALTERNATE_PATH = "VendorTools";
        public static String CONSCALC_PATH = "ConsumptionCalc";
        public static String CONSCALC_FILE = "ConsumptionCalc.ini";
        public static String CONSCALC_INFO = "Installation.ini";
        public static String CONSCALC_TITLE = "Consumption Calc";
        public static String CONSCALC_VERSION = "Version 1.840 (2024-01-21)";
        public static String CONSCALC_VERSION_CHECK = "1.840";
        public static String CONSCALC_VERSION_CHECK_WEBLINK = "http://www.vendor-tools.example/pages/c_conscalc.php?lang=ENG&progvers=";
        public static String CONSCALC_LICENSE_FILE = "ConsumptionCalc_License.txt";
        public static String CONSCALC_README_FILE = "ConsumptionCalc_Readme.txt";
        public static String CONSCALC_STORAGE = "SavePath.ini";
        public static String CONSCALC_STORAGE_VAL = "ApplicationStorage";
        public static String CONSCALC_STORAGE_EXEPATH = "UseExeFilePath";
        public static String CONSCALC_INFO_INSTALLDIR = "InstallationDirectory";
        public static String CONSCALC_INFO_LANGUAGEFILE = "LanguageFile";
        public static String CONSCALC_INFO_VERSION = "Version";
        public static String CONSCALC_INFO_INSTALLDATE = "InstallDate";
        public static String CONSCALC_INFO_INIFILE = "IniFile";
        public static String CONSCALC_INFO_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        public static String CONSCALC_FILE_EXTENSION = ".acon";
        public static String CONSCALC_FILE_EXTENSIONJPG = ".jpg";
        public static String CONSCALC_CLIPBOARD_DATA = "ConsCalcData";
        public static String CONSCALC_LINEFEED = "\r\n";
        public static String CONSCALC_CHARSET_DEF = "utf-8";
        /// <summary>
        /// Shaped as a DateTime format pattern with a leading underscore, so the formatted result
        /// can be appended to a name as a suffix.
        /// </summary>
        public static String CONSCALC_DATETIME_BACKUP = "_yyyyMMdd-HHmmss";
        /// <summary>
        /// Default main window size in pixels at 96 DPI; the constructor scales it with
        /// CalcDPIValue before use.
        /// </summary>
        public static int CONSCALC_WINDOW_DEFWIDTH = 780;
        public static int CONSCALC_WINDOW_DEFHEIGHT = 450;
        /// <summary>
        /// Fixed length of m_saRecentFiles; the constructor, SaveIniFile and LoadIniFile all loop
        /// over exactly this many slots, writing keys RecentFile0 to RecentFile15.
        /// </summary>
        public static int CONSCALC_MAX_RECENT = 16;
        /// <summary>
        /// Reference DPI: CalcDPIValue scales from it, and GetDPIValue returns it when the DPI
        /// cannot be read.
        /// </summary>
        public static int CONSCALC_DEF_DPI = 96;
        public static int CONSCALC_DEF_COLWIDTH = 80;
        public static double CONSCALC_COL_DATEPERC = 0.1;
        public static double CONSCALC_COL_DAYPERC = 0.05;
        public static double CONSCALC_COL_COMMENTPERC = 0.2;
        /// <summary>
        /// The constructor registers these non-dark values as the "Header" and "HeaderFont" custom
        /// colours, which also become the defaults in m_tFormColorsDef.
        /// </summary>
        public static Color CONSCALC_COLORHEADER = Color.FromArgb(35, 145, 35);
        public static Color CONSCALC_COLORHEADER_DARK = Color.FromArgb(0, 64, 0);
        public static Color CONSCALC_COLORHEADERFONT = Color.White;
        public static Color CONSCALC_COLORHEADERFONT_DARK = Color.LightGray;

        /// <summary>
        /// Window bounds plus maximized flag, captured from a form, persisted under a key prefix,
        /// and checked against the screen before being applied.
        /// </summary>
        public class ClassFormPosition
        {
            public Int32 Left { get; set; }
            public Int32 Top { get; set; }
            public Int32 Width { get; set; }
            public Int32 Height { get; set; }
            public Boolean Maximized { get; set; }

            /// <summary>
            /// Either dimension below these minimums makes IsInVisibleScreenArea reject the stored
            /// bounds outright.
            /// </summary>
            private static Int32 FORMPOS_MINWIDTH = 50;
            private static Int32 FORMPOS_MINHEIGHT = 50;
            private static Int32 FORMPOS_DEFWIDTH = 600;
            private static Int32 FORMPOS_DEFHEIGHT = 400;

            /// <summary>
            /// Default position is the top-left corner at 600 by 400, not maximized.
            /// </summary>
            public ClassFormPosition()
            {
                InitFormPosition(0, 0, FORMPOS_DEFWIDTH, FORMPOS_DEFHEIGHT, false);
            }

            public ClassFormPosition(Int32 Left, Int32 Top, Int32 Width, Int32 Height, Boolean Maximized)
            {
                InitFormPosition(Left, Top, Width, Height, Maximized);
            }

            public void InitFormPosition(Int32 Left, Int32 Top, Int32 Width, Int32 Height, Boolean Maximized)
            {
                this.Left = Left;
                this.Top = Top;
                this.Width = Width;
                this.Height = Height;
                this.Maximized = Maximized;
            }

            /// <summary>
            /// Besides answering, this can change the stored bounds: a window lying partly off the
            /// screen is resized and centred, and true is returned so SetToForm applies the
            /// corrected values.
            /// </summary>
            public Boolean IsInVisibleScreenArea()
            {
                try
                {
                    Rectangle tWorkArea = SystemInformation.WorkingArea;
                    // The unmodified working area is kept because tWorkArea may be swapped for the
                    // virtual screen below, while the correction always sizes and centres against
                    // the primary working area.
                    Rectangle tOriginWorkArea = tWorkArea;
                    Rectangle tVirtualScreen = SystemInformation.VirtualScreen;

                    // Bounds too small to be a usable window are rejected without any correction.
                    if (this.Width < FORMPOS_MINWIDTH || this.Height < FORMPOS_MINHEIGHT) return false;

                    //use virtual screen area on multi monitor systems
                    if (tVirtualScreen.Width > tWorkArea.Width) tWorkArea = tVirtualScreen;

                    //completely visible?
                    if (this.Left >= tWorkArea.Left && this.Left + this.Width <= tWorkArea.Right && this.Top >= tWorkArea.Top 
                        && this.Top + this.Height <= tWorkArea.Bottom 
                        && this.Width < tWorkArea.Width && this.Height < tWorkArea.Height) return true;

                    //new values when form is not visible
                    if (this.Left < tWorkArea.Left || this.Left + this.Width > tWorkArea.Right || this.Top < tWorkArea.Top 
                        || this.Top + this.Height > tWorkArea.Bottom)
                    {
                        // Only reached when some edge lies outside the area. A width or height
                        // larger than the compared area is cut to the primary working area, then
                        // the window is centred on it. Example: area 1920 by 1040, window 600 by
                        // 400 at Left 1700, so 1700 + 600 = 2300 > 1920; Left becomes (1920 - 600)
                        // / 2 = 660 and Top (1040 - 400) / 2 = 320. Centring is measured from
                        // zero, not from the area's Left.
                        if (this.Width > tWorkArea.Width) this.Width = tOriginWorkArea.Width;
                        if (this.Height > tWorkArea.Height) this.Height = tOriginWorkArea.Height;
                        this.Left = (tOriginWorkArea.Width - this.Width) / 2;
                        this.Top = (tOriginWorkArea.Height - this.Height) / 2;
                        return true;
                    }
                }
                catch (Exception tException)
                {
                    // Any failure while reading screen information counts as not visible, so the
                    // form keeps its current bounds.
                    return false;
                }
                // Reached when the window lies inside the area but is not smaller than it, for
                // example exactly as wide; SetToForm then leaves the form's bounds unchanged.
                return false;
            }

            /// <summary>
            /// WasMaximized is the flag to keep if the form is currently minimized, because a
            /// minimized form's state says nothing about how it should reopen.
            /// </summary>
            public void GetFromForm(Form FrmSource, Boolean WasMaximized)
            {
                this.Left = FrmSource.Left;
                this.Top = FrmSource.Top;
                this.Width = FrmSource.Width;
                this.Height = FrmSource.Height;

                //Save last normal state if form is in another state
                if (FrmSource.WindowState != FormWindowState.Normal)
                {
                    // For a maximized or minimized form, Left/Top/Width/Height describe the state
                    // window, so the normal-state RestoreBounds are stored instead; reopening then
                    // restores the size the user had before maximizing.
                    this.Left = FrmSource.RestoreBounds.Left;
                    this.Top = FrmSource.RestoreBounds.Top;
                    this.Width = FrmSource.RestoreBounds.Width;
                    this.Height = FrmSource.RestoreBounds.Height;
                }

                //if in minimized state, use old setting again
                if (FrmSource.WindowState == FormWindowState.Minimized)
                {
                    // Example: a window minimized from maximized, passed WasMaximized true,
                    // reopens maximized next time.
                    this.Maximized = WasMaximized;
                    return;
                }
                this.Maximized = FrmSource.WindowState == FormWindowState.Maximized;
            }

            /// <summary>
            /// The stored bounds are applied only when IsInVisibleScreenArea accepts or corrects
            /// them; that call may first rewrite the stored values. If they are rejected, the form
            /// keeps whatever bounds it already had.
            /// </summary>
            public void SetToForm(Form FrmDest)
            {
                //form will be set to the center of the area or in default values if not visible a the current resolution
                if (IsInVisibleScreenArea())
                {
                    FrmDest.Left = this.Left;
                    FrmDest.Top = this.Top;
                    FrmDest.Width = this.Width;
                    FrmDest.Height = this.Height;
                }
                // Maximizing is applied even when the bounds were rejected; the restore size then
                // remains the form's own.
                if (this.Maximized) FrmDest.WindowState = FormWindowState.Maximized;
            }

            /// <summary>
            /// Keys are the prefix plus the property name, so prefix "WinPos" reads "WinPosTop",
            /// "WinPosLeft" and so on. Each value falls back on the matching field of tDefaultPos.
            /// </summary>
            public void LoadFromClassInit(String sPhrase, ClassInit tInit, ClassFormPosition tDefaultPos)
            {
                this.Top = tInit.EntryGetInt(sPhrase + "Top", tDefaultPos.Top);
                this.Left = tInit.EntryGetInt(sPhrase + "Left", tDefaultPos.Left);
                this.Width = tInit.EntryGetInt(sPhrase + "Width", tDefaultPos.Width);
                this.Height = tInit.EntryGetInt(sPhrase + "Height", tDefaultPos.Height);
                this.Maximized = tInit.EntryGetBool(sPhrase + "Maximized", tDefaultPos.Maximized);
            }

            /// <summary>
            /// Writes the same prefixed keys that LoadFromClassInit reads, keeping the two
            /// symmetric.
            /// </summary>
            public void SaveToClassInit(String sPhrase, ref ClassInit tInit)
            {
                tInit.EntryAddInt(sPhrase + "Top", this.Top);
                tInit.EntryAddInt(sPhrase + "Left", this.Left);
                tInit.EntryAddInt(sPhrase + "Width", this.Width);
                tInit.EntryAddInt(sPhrase + "Height", this.Height);
                tInit.EntryAddBool(sPhrase + "Maximized", this.Maximized);
            }
        }

        public String m_sHomeBase; //Base directory of application assemblies
        public String m_sAppDir; //application data storage like ini files
        public String m_sLanguageName; //name of selected language (like English)
        public String m_sLanguageFile; //language file (like ConsumptionCalc_language_eng.ini
        public String m_sLanguagesFile; //file with all used languages
        public String m_sLicenseFile; //file with license text
        public String m_sReadMeFile; //file with readme text
        public String m_sIniFile; //ini file for application storage
        /// <summary>
        /// Filled from Path.DirectorySeparatorChar in the constructor; AddPathSeparator,
        /// IsNonWindowsSystem and every built path depend on it.
        /// </summary>
        public String m_sPathSeparator;
        public String m_sFontName;
        public String[] m_saArgs; //command line arguments
        /// <summary>
        /// Array length is fixed here; empty slots hold "" rather than null after construction or
        /// loading.
        /// </summary>
        public String[] m_saRecentFiles = new String[CONSCALC_MAX_RECENT]; //list of recent files
        public Boolean m_bUserDefStorage; //use user defined storage in ini files for load storage
        public Boolean m_bUseLastDayOfMonth; //default reference day is the last day of the month
        /// <summary>
        /// Read once in the constructor; CalcDPIValue scales by it.
        /// </summary>
        public Int32 m_iDPIValue; //Current DPI value used from the graphic context
        public Boolean m_bDeactivateRecent; //Don't use the list of recent files
        public Boolean m_bUseFontSettings;
        public Boolean m_bUseBuildInFont;
        public Boolean m_bAllowMultipleWindows; //allow several windows
        public Boolean m_bOneInstance; //allow only one intance of the program
        public Boolean m_bShowTabfolders; //show tab folders
        public Single m_fFontSize;
        public Font m_tFont;

        //Format Settings
        public String m_sDecimalSeparator;
        public String m_sCSVSeparator;
        public String m_sCharset;
        public String m_sCharsetInternal;
        public String m_sDateFormat; //YYYY-MM-DD
        public String m_sTableName; //SQL table name
        public String m_sDateColumn; //SQL column for date
        public Int32 m_iDayValueState;
        public Int32 m_iAverageValueState;
        public Int32 m_iSumValueState;
        public Int32 m_iDisplayDigits; //number of digits
        public Int32 m_iExportType; //csv(0) or sqltab(1)
        public Int32 m_iYesterdayWarningType; //warning conditions
        public Boolean m_bDayValuesTotal; //last average valuea uses total consumption
        public Boolean m_bAverageValuesEmptyLines; // empty line is also counting
        public Boolean m_bSumsTotal; // last value is total consumtion
        public Boolean m_bHideInactiveColumns; //don't expand inactive column
        public Boolean m_bStoreSettingsPerFile; //remeber settings to the last opened file and restore up reopen
        public Boolean m_bAutosizeColumns;
        public Boolean m_bNoIniLanguageName; //don't save language in ini file (using the priority of language files)
        public Boolean m_bShowYesterdayValues;
        public Boolean m_bShowYesterdayWarning;

        //default values
        public ClassFormPosition m_tWindowPos;
        /// <summary>
        /// Centred default bounds, also used as the fallback for both the main window and the
        /// statistics window when LoadIniFile finds no stored position.
        /// </summary>
        public ClassFormPosition m_tWindowPosDef;
        public ClassFormPosition m_tStatisticsPos;
        public ClassFormColors m_tFormColors;
        /// <summary>
        /// Copy of the colours set up in the constructor; LoadIniFile falls back on it for any
        /// colour missing from the file.
        /// </summary>
        public ClassFormColors m_tFormColorsDef;
        public ClassDefaultValues m_tDefaultValues;

        /// <summary>
        /// Builds a complete default configuration, so every field has a value even if no ini file
        /// is ever loaded.
        /// </summary>
        public ClassOptions()
        {
            //initialize
            this.m_sHomeBase = "";
            this.m_sAppDir = "";
            this.m_sLanguageName = "";
            this.m_sLanguageFile = "";
            this.m_sLanguagesFile = "";
            this.m_sLicenseFile = "";
            this.m_sReadMeFile = "";
            this.m_sIniFile = "";
            this.m_sFontName = SystemFonts.MenuFont.Name;
            this.m_sPathSeparator = Path.DirectorySeparatorChar.ToString();
            this.m_bUserDefStorage = false;
            // Must run before the CalcDPIValue calls below, which scale by this field.
            this.m_iDPIValue = GetDPIValue();
            this.m_fFontSize = SystemFonts.MenuFont.Size;
            this.m_bDeactivateRecent = false;
            this.m_bNoIniLanguageName = false;
            this.m_bUseBuildInFont = false;
            this.m_bUseFontSettings = false;
            this.m_bAllowMultipleWindows = true;
            this.m_bOneInstance = false;
            this.m_bShowTabfolders = true;

            // Slots are filled with empty strings so the recent list never holds null entries.
            for (Int32 iIndex = 0; iIndex < CONSCALC_MAX_RECENT; iIndex++) this.m_saRecentFiles[iIndex] = "";

            //Format settings
            this.m_sDecimalSeparator = ".";
            this.m_sCSVSeparator = ClassConsumption.CCON_SEPARATOR_CSV;
            this.m_sCharset = ClassTable.TAB_ENCODINGCHARSET;
            this.m_sCharsetInternal = CONSCALC_CHARSET_DEF;
            this.m_sDateFormat = "yyyy-mm-dd";
            this.m_sTableName = ClassConsumption.CCON_DEFAULT_SQLTABLENAME;
            this.m_sDateColumn = ClassConsumption.CCON_DEFAULT_SQLDATECOLUMN;
            this.m_bDayValuesTotal = false;
            this.m_bAverageValuesEmptyLines = false;
            this.m_bHideInactiveColumns = true;
            this.m_bSumsTotal = false;
            this.m_bStoreSettingsPerFile = false;
            this.m_bAutosizeColumns = true;
            this.m_bShowYesterdayValues = false;
            this.m_bShowYesterdayWarning = false;
            this.m_iDayValueState = 1;
            this.m_iAverageValueState = 1;
            this.m_iSumValueState = 1;
            this.m_iDisplayDigits = ClassConsumption.CCON_COLCOUNT_DATA;
            this.m_iExportType = 0;
            this.m_iYesterdayWarningType = 0;

            //initial form position
            this.m_tWindowPosDef = new ClassFormPosition(
                (Screen.PrimaryScreen.Bounds.Width - CalcDPIValue(CONSCALC_WINDOW_DEFWIDTH)) / 2,
                (Screen.PrimaryScreen.Bounds.Height - CalcDPIValue(CONSCALC_WINDOW_DEFHEIGHT)) / 2,
                CalcDPIValue(CONSCALC_WINDOW_DEFWIDTH), CalcDPIValue(CONSCALC_WINDOW_DEFHEIGHT), false);
            // A separate instance with copied values, so loading or moving the main window never
            // changes the default bounds it falls back on. Example at 144 DPI on a 1920 by 1080
            // screen: the size becomes 780 * 144 / 96 = 1170 by 450 * 144 / 96 = 675, Left (1920 -
            // 1170) / 2 = 375, Top (1080 - 675) / 2 = 202 after integer division.
            this.m_tWindowPos = new ClassFormPosition(
                this.m_tWindowPosDef.Left, this.m_tWindowPosDef.Top, this.m_tWindowPosDef.Width, this.m_tWindowPosDef.Height, false);
            // Statistics window starts with the same centred default size, in its own instance.
            this.m_tStatisticsPos = new ClassFormPosition(
                (Screen.PrimaryScreen.Bounds.Width - CalcDPIValue(CONSCALC_WINDOW_DEFWIDTH)) / 2,
                (Screen.PrimaryScreen.Bounds.Height - CalcDPIValue(CONSCALC_WINDOW_DEFHEIGHT)) / 2,
                CalcDPIValue(CONSCALC_WINDOW_DEFWIDTH), CalcDPIValue(CONSCALC_WINDOW_DEFHEIGHT), false);

            //Class with default values for new data
            this.m_tDefaultValues = new ClassDefaultValues();

            //initialize form color settings
            this.m_tFormColors = new ClassFormColors();
            // Custom colours are registered before the copy below, so the defaults include them.
            this.m_tFormColors.SetCustomColor("Header", CONSCALC_COLORHEADER);
            this.m_tFormColors.SetCustomColor("HeaderFont", CONSCALC_COLORHEADERFONT);

            //copy to default form color settings
            this.m_tFormColorsDef = new ClassFormColors();
            // Snapshot of the initial colours that LoadIniFile uses as defaults for colours
            // missing from the file.
            this.m_tFormColors.CopyTo(ref this.m_tFormColorsDef);
        }

        //write ini file
        public Boolean SaveIniFile(String sFileName)
        {
            // The store is built in memory first and written only at the end, using the internal
            // charset for the file encoding.
            ClassInit tInit = new ClassInit(true, this.m_sCharsetInternal);

            // If building any entry throws, false is returned and the file is not written at all.
            try
            {
                //General
                tInit.EntryAddBool("AllowMultipleWindows", this.m_bAllowMultipleWindows);
                tInit.EntryAddBool("OneInstance", this.m_bOneInstance);
                tInit.EntryAddBool("ShowTabFolders", this.m_bShowTabfolders);

                //Format
                tInit.EntryAddString("CSVSeparator", this.m_sCSVSeparator);
                tInit.EntryAddInt("ExportType", this.m_iExportType);
                tInit.EntryAddBool("StoreSettingsPerFile", this.m_bStoreSettingsPerFile);
                tInit.EntryAddBool("UseLastDayOfMonth", this.m_bUseLastDayOfMonth);
                tInit.EntryAddString("TableName", this.m_sTableName);
                tInit.EntryAddString("DateColumn", this.m_sDateColumn);
                tInit.EntryAddInt("DayValueState", this.m_iDayValueState);
                tInit.EntryAddBool("DayValuesTotal", this.m_bDayValuesTotal);
                tInit.EntryAddInt("AverageValueState", this.m_iAverageValueState);
                tInit.EntryAddBool("AverageValuesEmptyLines", this.m_bAverageValuesEmptyLines);
                tInit.EntryAddInt("SumValueState", this.m_iSumValueState);
                tInit.EntryAddBool("SumsTotal", this.m_bSumsTotal);
                tInit.EntryAddInt("DisplayDigits", this.m_iDisplayDigits);
                tInit.EntryAddString("DecimalSeparator", this.m_sDecimalSeparator);
                tInit.EntryAddString("DateFormat", this.m_sDateFormat);
                tInit.EntryAddBool("HideInActiveColumns", this.m_bHideInactiveColumns);
                tInit.EntryAddBool("AutosizeColumns", this.m_bAutosizeColumns);
                tInit.EntryAddBool("ShowYesterdayValues", this.m_bShowYesterdayValues);
                tInit.EntryAddBool("ShowYesterdayWarning", this.m_bShowYesterdayWarning);
                tInit.EntryAddInt("YesterdayWarningType", this.m_iYesterdayWarningType);
                // Default values for new data add their own entries to the same store.
                this.m_tDefaultValues.SaveToClassInit(ref tInit);

                //misc in a separated part
                tInit.EntryAddBool("NoIniLanguageName", this.m_bNoIniLanguageName);
                // With the flag set, an empty language name is written so the language is picked
                // from the language files rather than from this ini.
                if (this.m_bNoIniLanguageName) tInit.EntryAddString("LanguageName", "");
                else tInit.EntryAddString("LanguageName", this.m_sLanguageName);

                //saved form positions
                this.m_tWindowPos.SaveToClassInit("WinPos", ref tInit);
                // Prefixes must match those used in LoadIniFile.
                this.m_tStatisticsPos.SaveToClassInit("StatisticsPos", ref tInit);

                //save recent list
                tInit.EntryAddBool("DeactivateRecent", this.m_bDeactivateRecent);
                // Every slot is written, empty ones included, as RecentFile0 up to RecentFile15.
                for (Int32 iIndex = 0; iIndex < CONSCALC_MAX_RECENT; iIndex++)
                    tInit.EntryAddString("RecentFile" + iIndex.ToString(), this.m_saRecentFiles[iIndex]);

                //form color settings
                this.m_tFormColors.SaveToClassInit(ref tInit);

                //font and Charset settings
                tInit.EntryAddString("FontName", this.m_sFontName);
                tInit.EntryAddFloat("FontSize", this.m_fFontSize);
                tInit.EntryAddBool("UseFontSettings", this.m_bUseFontSettings);
                tInit.EntryAddBool("UseBuildInFont", this.m_bUseBuildInFont);
                tInit.EntryAddString("Charset", this.m_sCharset);
                tInit.EntryAddString("CharsetInternal", this.m_sCharsetInternal);

                //Directories
                tInit.EntryAddString("FolderHomeBase", this.m_sHomeBase);
                tInit.EntryAddString("FolderAppDir", this.m_sAppDir);

            }
            catch (Exception tException)
            {
                return false;
            }
            // The result reports whether writing the file succeeded.
            return tInit.SaveToFile(sFileName, false);
        }

        //read ini file
        public Boolean LoadIniFile(String sFileName)
        {
            // The ClassInit uses the internal charset as it stands before loading; a
            // CharsetInternal value read below only takes effect for later reads and writes.
            ClassInit tInit = new ClassInit(true, this.m_sCharsetInternal);
            // The load result is kept, but every field is still assigned below, each getter given
            // a fallback value, so a missing file leaves the fields at those fallbacks instead of
            // unchanged.
            Boolean bResult = tInit.LoadFromFile(sFileName, true);
            try
            {
                //General
                this.m_bAllowMultipleWindows = tInit.EntryGetBool("AllowMultipleWindows", true);
                this.m_bOneInstance = tInit.EntryGetBool("OneInstance", false);
                this.m_bShowTabfolders = tInit.EntryGetBool("ShowTabFolders", true);

                //format
                this.m_sCSVSeparator = tInit.EntryGetString("CSVSeparator", ";");
                this.m_iExportType =tInit.EntryGetInt("ExportType", 0);
                this.m_bStoreSettingsPerFile = tInit.EntryGetBool("StoreSettingsPerFile", false);
                this.m_bUseLastDayOfMonth = tInit.EntryGetBool("UseLastDayOfMonth", false);
                this.m_sTableName = tInit.EntryGetString("TableName", ClassConsumption.CCON_DEFAULT_SQLTABLENAME);
                this.m_sDateColumn = tInit.EntryGetString("DateColumn", ClassConsumption.CCON_DEFAULT_SQLDATECOLUMN);
                this.m_iDayValueState = tInit.EntryGetInt("DayValueState", 1);
                this.m_bDayValuesTotal = tInit.EntryGetBool("DayValuesTotal", false);
                this.m_iAverageValueState = tInit.EntryGetInt("AverageValueState", 1);
                this.m_bAverageValuesEmptyLines = tInit.EntryGetBool("AverageValuesEmptyLines", false);
                this.m_iSumValueState = tInit.EntryGetInt("SumValueState", 1);
                this.m_bSumsTotal = tInit.EntryGetBool("SumsTotal", false);
                this.m_iDisplayDigits = tInit.EntryGetInt("DisplayDigits", ClassConsumption.CCON_COLCOUNT_DATA);
                this.m_sDecimalSeparator = tInit.EntryGetString("DecimalSeparator", ".");
                this.m_sDateFormat = tInit.EntryGetString("DateFormat", "yyyy-mm-dd");
                this.m_bHideInactiveColumns = tInit.EntryGetBool("HideInActiveColumns", false);
                this.m_bAutosizeColumns = tInit.EntryGetBool("AutosizeColumns", true);
                this.m_bShowYesterdayValues = tInit.EntryGetBool("ShowYesterdayValues", false);
                this.m_bShowYesterdayWarning = tInit.EntryGetBool("ShowYesterdayWarning", false);
                this.m_iYesterdayWarningType = tInit.EntryGetInt("YesterdayWarningType", 0);
                // Default values for new data read their own entries from the same store.
                this.m_tDefaultValues.LoadFromClassInit(tInit);

                //misc in a separated part
                this.m_bNoIniLanguageName = tInit.EntryGetBool("NoIniLanguageName", true);
                this.m_sLanguageName = tInit.EntryGetString("LanguageName", "");

                //form positions
                this.m_tWindowPos.LoadFromClassInit("WinPos", tInit, this.m_tWindowPosDef);
                // The statistics window falls back on the main window's default bounds.
                this.m_tStatisticsPos.LoadFromClassInit("StatisticsPos", tInit, this.m_tWindowPosDef);

                //recently opened files
                this.m_bDeactivateRecent = tInit.EntryGetBool("DeactivateRecent", false);
                // All slots are read, so missing keys become empty strings and no stale entries
                // from earlier in the session remain.
                for (Int32 iIndex = 0; iIndex < CONSCALC_MAX_RECENT; iIndex++)
                    this.m_saRecentFiles[iIndex] = tInit.EntryGetString("RecentFile" + iIndex.ToString(), "");

                //colors for the ui displays
                //read from ini file or use default values as set in m_tFormColorsDef
                m_tFormColors.LoadFromClassInit(tInit, m_tFormColorsDef);

                //font and charset
                this.m_sFontName = tInit.EntryGetString("FontName", SystemFonts.MenuFont.Name);
                this.m_fFontSize = tInit.EntryGetFloat("FontSize", SystemFonts.MenuFont.Size);
                this.m_bUseFontSettings = tInit.EntryGetBool("UseFontSettings", false);
                this.m_bUseBuildInFont = tInit.EntryGetBool("UseBuildInFont", false);
                // Charset names are checked: an empty value stays empty and an unknown one becomes
                // utf-8.
                this.m_sCharset = CheckCharset(tInit.EntryGetString("Charset", ClassTable.TAB_ENCODINGCHARSET));
                this.m_sCharsetInternal = CheckCharset(tInit.EntryGetString("CharsetInternal", CONSCALC_CHARSET_DEF));
            }
            catch (Exception tException)
            {
                // Any exception while applying values returns false; fields assigned before the
                // failure keep their new values.
                return false;
            }
            // True only if the file itself was read, even though the fields were set either way.
            return bResult;
        }

        //determine primary ii file in \ProgramData\ or use local path
        public void InitHomeFolders(Boolean bCreateInstallationStats)
        {
            //init default values and load primary init file
            ClassInit tInit = new ClassInit(false, this.m_sCharsetInternal);
            // Reset first so repeated calls start from the default decision.
            this.m_bUserDefStorage = false;
            // Element 0 of the returned array is the program itself.
            this.m_saArgs = Environment.GetCommandLineArgs();
            // Directory of the executable, always ending in the separator.
            this.m_sHomeBase = Path.GetDirectoryName(Application.ExecutablePath) + this.m_sPathSeparator;
            String sStoragePathFile = this.m_sHomeBase + CONSCALC_STORAGE;

            // A SavePath.ini beside the executable can move data storage; without it the per-user
            // default below is used.
            if (tInit.LoadFromFile(sStoragePathFile, true))
            {
                //use application path for the init file
                String sApplicationPathUse = tInit.EntryGetString(CONSCALC_STORAGE_EXEPATH, "");
                // Only the exact string "1" selects the executable's folder; this also counts as
                // user-defined storage, so no installation info file is created.
                if (sApplicationPathUse == "1")
                {
                    this.m_sAppDir = this.m_sHomeBase;
                    this.m_bUserDefStorage = true;
                }
                else
                {
                    //use user defined path
                    String sApplicationPath = tInit.EntryGetString(CONSCALC_STORAGE_VAL, "");
                    // A configured folder that does not exist is ignored, falling through to the
                    // per-user default.
                    if (Directory.Exists(sApplicationPath))
                    {
                        // GetFullPath resolves a relative setting to an absolute path before the
                        // separator is appended.
                        this.m_sAppDir = Path.GetFullPath(sApplicationPath);
                        this.m_sAppDir = this.m_sAppDir + this.m_sPathSeparator;
                        this.m_bUserDefStorage = true;
                    }
                }
            }

            //use default path if no user defined path was set/found
            if (!this.m_bUserDefStorage)
            {
                //create paths if not yet present
                this.m_sAppDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + this.m_sPathSeparator;
                // Per-user path is built as ApplicationData, then ALTERNATE_PATH, then
                // CONSCALC_PATH, each level created separately because CreateDirectory is called
                // one level at a time here.
                this.m_sAppDir = this.m_sAppDir + ClassOptions.ALTERNATE_PATH + this.m_sPathSeparator;
                try
                {
                    // If either directory cannot be created, the catch switches storage to the
                    // executable's folder.
                    if (!Directory.Exists(this.m_sAppDir)) Directory.CreateDirectory(this.m_sAppDir);
                    this.m_sAppDir = this.m_sAppDir + ClassOptions.CONSCALC_PATH + this.m_sPathSeparator;
                    if (!Directory.Exists(this.m_sAppDir)) Directory.CreateDirectory(this.m_sAppDir);
                }
                catch (Exception tException)
                {
                    //fallback to installation path on any error
                    this.m_sAppDir = this.m_sHomeBase;
                }
            }

            //create local file if not started with user defined path
            if (bCreateInstallationStats && !this.m_bUserDefStorage) CreateInfoFile();
        }

        //write local installation file to primary installation path
        public void CreateInfoFile()
        {
            // The info file goes to the machine-wide CommonApplicationData folder, so writing may
            // be refused; any exception is swallowed and the feature is simply skipped.
            ClassInit tInit = new ClassInit(false, this.m_sCharsetInternal);
            try
            {
                // The time is taken at the start so the stored install date is when this call ran.
                String sInstallDate = DateTime.Now.ToString(CONSCALC_INFO_DATETIME_FORMAT);
                String sPathInfoFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) 
                    + this.m_sPathSeparator + ClassOptions.ALTERNATE_PATH + this.m_sPathSeparator;
                // Each directory level is created on its own before the next is appended.
                if (!Directory.Exists(sPathInfoFile)) Directory.CreateDirectory(sPathInfoFile);
                sPathInfoFile = sPathInfoFile + ClassOptions.CONSCALC_PATH + this.m_sPathSeparator;
                if (!Directory.Exists(sPathInfoFile)) Directory.CreateDirectory(sPathInfoFile);
                sPathInfoFile = sPathInfoFile + CONSCALC_INFO;

                //Skip when file is present with same information
                if (File.Exists(sPathInfoFile))
                {
                    // An existing file whose Version entry equals the current version string is
                    // left untouched, so the install date survives restarts; any other version
                    // causes a rewrite.
                    tInit.LoadFromFile(sPathInfoFile, true);
                    if (tInit.EntryGetString(CONSCALC_INFO_VERSION, "") == CONSCALC_VERSION)
                        return;
                }

                //generate new file
                tInit.Clear();
                // The file records the installation folder, the language and ini file names, the
                // version and the install time.
                tInit.EntryAddString(CONSCALC_INFO_INSTALLDIR, this.m_sHomeBase);
                tInit.EntryAddString(CONSCALC_INFO_LANGUAGEFILE, LANGUAGE_FILE);
                tInit.EntryAddString(CONSCALC_INFO_INIFILE, CONSCALC_FILE);
                tInit.EntryAddString(CONSCALC_INFO_VERSION, CONSCALC_VERSION);
                tInit.EntryAddString(CONSCALC_INFO_INSTALLDATE, sInstallDate);
                // The result of writing is not checked.
                tInit.SaveToFile(sPathInfoFile, false);
            }
            catch (Exception tException)
            { 
                //skip when access to path is not allowed, this not an required feature
            }
        }

        /// <summary>
        /// Returns "" for empty input, the name unchanged when .NET knows it, and utf-8 for any
        /// name GetEncoding rejects.
        /// </summary>
        public String CheckCharset(String sCharset)
        {
            String sCharsetResult = "";
            // An empty name stays empty rather than being replaced by the default.
            if (sCharset == "") return sCharsetResult;
            try
            {
                // Used only as a test: GetEncoding throws for unknown names, and the returned
                // encoding is discarded.
                Encoding.GetEncoding(sCharset);
                sCharsetResult = sCharset;
            }
            catch (Exception tException)
            {
                sCharsetResult = CONSCALC_CHARSET_DEF;
            }
            return sCharsetResult;
        }

        /// <summary>
        /// Reads the horizontal DPI of the desktop and falls back on 96 when no graphics context
        /// can be obtained.
        /// </summary>
        public Int32 GetDPIValue()
        {
            Int32 iDPI = CONSCALC_DEF_DPI;
            try
            {
                // IntPtr.Zero gives a Graphics for the whole desktop; DpiX is truncated to an
                // integer, and using disposes the context.
                using (Graphics tGraphics = Graphics.FromHwnd(IntPtr.Zero)) iDPI = (Int32)tGraphics.DpiX;
            }
            catch (Exception tException)
            {
                iDPI = CONSCALC_DEF_DPI;
            }
            return iDPI;
        }

        /// <summary>
        /// Scales a pixel value for high-DPI screens, only upward: at or below 96 DPI the value is
        /// returned unchanged.
        /// </summary>
        public int CalcDPIValue(int iOriginValue)
        {
            int iResult;
            // Multiplying before dividing keeps integer precision. Example at 120 DPI: 780 * 120 /
            // 96 = 975.
            if (this.m_iDPIValue > CONSCALC_DEF_DPI)
                iResult = iOriginValue * this.m_iDPIValue / CONSCALC_DEF_DPI;
            else
                iResult = iOriginValue;
            return iResult;
        }

        /// <summary>
        /// Returns a new Font the caller must dispose, or the given default font if construction
        /// throws.
        /// </summary>
        public Font CreateFont(String sName, Single fSize, Font tDefaultFont)
        {
            try
            {
                return new Font(sName, fSize);
            }
            catch (Exception tException)
            {
                return tDefaultFont;
            }
        }

        /// <summary>
        /// True when the directory separator is anything other than a backslash.
        /// </summary>
        public Boolean IsNonWindowsSystem()
        {
            return m_sPathSeparator != "\\";
        }

        /// <summary>
        /// Appends the configured separator unless the path already ends with it. Example:
        /// "C:\Data" becomes "C:\Data\", and "C:\Data\" is returned unchanged.
        /// </summary>
        public String AddPathSeparator(String sFileName)
        {
            // An empty string stays empty, because indexing its last character would throw.
            String sResult = sFileName;

            //leave empty strings empty
            if (sFileName == "") return "";

            //use settings path seperator for path completion
            if (sResult[sResult.Length - 1] != this.m_sPathSeparator[0])
                sResult = sResult + this.m_sPathSeparator;

            return sResult;
        }

        public Boolean StartProcess(String sFileName)
        {
            try
            {
                // A document or folder name is opened through the shell with its associated
                // program. Any failure returns false. Mono's shell start does not hand an
                // existing file or a link on, so on Linux the desktop's opener gets it.
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + sFileName + "\"");
                else Process.Start(sFileName);
            }
            catch (Exception tException)
            {
                return false;
            }
            // True means only that the start did not throw; the started program is not waited for
            // or checked.
            return true;
        }

        /// <summary>
        /// Returns the ClassItemCompare already used by the list, or installs a new one; null is
        /// returned for a null list.
        /// </summary>
        public ClassItemCompare GetListViewSorter(ListView tListView)
        {
            if (tListView == null) return null;
            // A sorter of any other type fails the cast and is replaced by a new ClassItemCompare.
            ClassItemCompare tListSorter = tListView.ListViewItemSorter as ClassItemCompare;
            if (tListSorter == null)
            {
                tListSorter = new ClassItemCompare();
                tListView.ListViewItemSorter = tListSorter;
            }
            return tListSorter;
        }
    }
}
