/*
 * Declares the per-window state that the event and method code share. It holds the language,
 * options and colour objects, the ClassConsumption model, the parent form and its tab page, and
 * the current file name and title. It also holds the localized message strings filled by
 * SetLanguage, the Monday-first day names, the remembered row index, and the two termination flags
 * read while the window closes.
 */
using System.Windows.Forms;

namespace ConsumptionCalc
{
    public partial class FrmChild : Form
    {
        /// <summary>
        /// Commands a caller passes to PerformAction. ShowStatistics has no case there, so it
        /// reaches the default branch and returns true.
        /// </summary>
        public enum ActionType
        {
            EditMonth,
            EditDay,
            DeleteDay,
            SelectAll,
            InvertSelection,
            Cut,
            Copy,
            Paste,
            Undo,
            ShowStatistics,
            SaveChanges,
            Properties,
            Print,
            Statistics,
            Refresh,
            ResizeListView,
            UpdateTitles,
            UpdateSettings,
            SetLanguage
        }

        /* ClassInit */
        private ClassInit m_tLanguage;

        /* ClassOptions */
        private ClassOptions m_tOptions;

        /* ClassFormColors */
        private ClassFormColors m_tFormColors;

        /* ClassConsumption */
        public ClassConsumption m_tConsumption;

        /* parent form */
        private FrmConsumptionCalc m_tFormParent;

        /* TabPage */
        public TabPage m_tTabPage;

        /* file name */
        public string m_sFileName;

        /* title (file name without path) */
        public string m_sTitle;

        /* strings */
        public string m_sMFailedToOpen;
        public string m_sMFailedToSave;
        public string m_sMDeleteDay;
        public string m_sMSureDeleteDay;
        public string m_sMUnnamed;
        public string m_sMQuitProgram;
        public string m_sMSaveChanges;
        public string m_sMDayValues;
        public string m_sMAverageValues;
        public string m_sMSumValues;
        public string m_sMColDate;
        public string m_sMColDay;
        public string m_sMColComment;

        /// <summary>
        /// Seven abbreviated day names with Monday first; the constructor also passes them to the
        /// model.
        /// </summary>
        public string[] m_sDayNames;

        /* index of selected item from last time*/
        public int m_iSelectedItem;

        /* last termination request */
        private bool m_bTerminate;

        /* response to last termination request */
        private bool m_bTerminateResponse;
    }
}
