using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConsumptionCalc;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConsumptionCalc.Tests
{
    /// <summary>
    /// Temporary folders, a fresh settings folder for each test, and answers to the modal
    /// dialogs that the program opens, given from the dialog's own message loop.
    /// </summary>
    public class TestBase : IDisposable
    {
        protected string m_sDir;
        private static Queue<Action<Form>> m_tlAnswers = new Queue<Action<Form>>();
        private static HashSet<Form> m_tlAnswered = new HashSet<Form>();
        private static List<string> m_tlUnexpected = new List<string>();

        static TestBase()
        {
            Application.Idle += AnswerDialog;
        }

        public TestBase()
        {
            m_sDir = Path.Combine(Path.GetTempPath(), "cctest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_sDir);
            // The settings folder (ApplicationData) follows XDG_CONFIG_HOME under Mono.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_sDir);
            m_tlAnswers.Clear();
            m_tlAnswered.Clear();
            m_tlUnexpected.Clear();
        }

        public void Dispose()
        {
            foreach (Form tForm in Application.OpenForms.Cast<Form>().ToList()) tForm.Dispose();
            Assert.Empty(m_tlUnexpected);
            Assert.Empty(m_tlAnswers);
            try { Directory.Delete(m_sDir, true); } catch (Exception) { }
        }

        protected string PathOf(string sName)
        {
            return Path.Combine(m_sDir, sName);
        }

        protected string SettingsFile
        {
            get { return Path.Combine(m_sDir, "VendorTools", "ConsumptionCalc", ClassOptions.CONSCALC_FILE); }
        }

        /// <summary>
        /// The next modal dialog that opens gets this answer.
        /// </summary>
        protected static void Answer(Action<Form> tAnswer)
        {
            m_tlAnswers.Enqueue(tAnswer);
        }

        protected static void AnswerClick(string sButton)
        {
            Answer(tForm => Click(tForm, sButton));
        }

        /// <summary>
        /// A dialog that no answer waits for is noted and closed, so a test fails instead of
        /// hanging.
        /// </summary>
        private static void AnswerDialog(object sender, EventArgs e)
        {
            foreach (Form tForm in Application.OpenForms.Cast<Form>().ToList())
            {
                if (tForm.Modal && tForm.Visible && !m_tlAnswered.Contains(tForm))
                {
                    m_tlAnswered.Add(tForm);
                    EventHandler tHidden = null;
                    tHidden = delegate { m_tlAnswered.Remove(tForm); tForm.VisibleChanged -= tHidden; };
                    tForm.VisibleChanged += tHidden;
                    if (m_tlAnswers.Count > 0)
                    {
                        m_tlAnswers.Dequeue()(tForm);
                    }
                    else
                    {
                        m_tlUnexpected.Add(tForm.Text);
                        tForm.Close();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Answers the next file dialog with the file name and its Open or Save button.
        /// </summary>
        protected static void AnswerFileDialog(string sFileName)
        {
            Answer(tForm =>
            {
                List<Control> tlControls = new List<Control>();
                new ClassFormColors().GetAllSubcontrols(tForm, tlControls, false);
                tlControls.OfType<ComboBox>().First(tCombo => tCombo.GetType() == typeof(ComboBox) && !tCombo.Text.Contains("(*.")).Text = sFileName;
                tlControls.OfType<Button>().First(tButton => tButton.Text == "Save" || tButton.Text == "Open").PerformClick();
            });
        }

        /// <summary>
        /// Starts the main window with these files on the command line and the program folder of
        /// the tests as the folder beside the program.
        /// </summary>
        protected static FrmConsumptionCalc StartProgram(ClassMutex tMutex, params string[] saFiles)
        {
            FrmConsumptionCalc tMain = new FrmConsumptionCalc(tMutex);
            ClassOptions tOptions = Options(tMain);
            tOptions.m_saArgs = new[] { "ConsumptionCalc.exe" }.Concat(saFiles).ToArray();
            tOptions.m_sHomeBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            tOptions.m_sLanguagesFile = tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;
            // Mono's file dialog opens in its last folder, a removed test folder, or else in a
            // Desktop folder that may not exist, and then stops a typed name at a message.
            ((FileDialog)GetField(tMain, "OpdFile")).InitialDirectory = Path.GetTempPath();
            ((FileDialog)GetField(tMain, "SvdFile")).InitialDirectory = Path.GetTempPath();
            tMain.Show();
            Application.DoEvents();
            return tMain;
        }

        protected static FrmConsumptionCalc StartProgram(params string[] saFiles)
        {
            return StartProgram(new ClassMutex(false, "utf-8"), saFiles);
        }

        protected static ClassOptions Options(FrmConsumptionCalc tMain)
        {
            return (ClassOptions)GetField(tMain, "m_tOptions");
        }

        protected static ListView List(Form tChild)
        {
            return Find<ListView>(tChild, "LisMain");
        }

        protected static T Find<T>(Control tParent, string sName) where T : Control
        {
            return (T)tParent.Controls.Find(sName, true)[0];
        }

        protected static void Click(Control tParent, string sButton)
        {
            Find<Button>(tParent, sButton).PerformClick();
        }

        protected static object GetField(object tObject, string sName)
        {
            return tObject.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(tObject);
        }

        protected static void Invoke(object tObject, string sMethod)
        {
            tObject.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(tObject, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// A month of two days with readings in three columns (one with decimals, one the last
        /// column), comments, names, flags, a factor and a start value.
        /// </summary>
        protected static ClassConsumption CreateMonth()
        {
            ClassConsumption tConsumption = new ClassConsumption("utf-8");
            tConsumption.SetWeekDays(new string[] { "Mo", "Tu", "We", "Th", "Fr", "Sa", "Su" });
            tConsumption.PopulateNew(2024, 2);
            tConsumption.SetTitle("Gas, water 2024");
            tConsumption.SetColumnName(0, "Gas");
            tConsumption.SetColumnName(1, "Water");
            tConsumption.SetColumnActive(7, true);
            tConsumption.SetColumnFactor(1, "2.5");
            tConsumption.SetColumnStartValue(0, "100.5");
            tConsumption.SetData(0, 0, "101.25");
            tConsumption.SetData(0, 1, "103.75");
            tConsumption.SetData(1, 1, "4");
            tConsumption.SetData(7, 1, "7.5");
            tConsumption.SetComment(1, "meter read, all fine");
            return tConsumption;
        }
    }
}
