using System;
using System.Collections.Generic;
using System.IO;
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
        }

        public void Dispose()
        {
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

        private static void AnswerDialog(object sender, EventArgs e)
        {
            m_tlAnswered.RemoveWhere(tForm => !tForm.Visible);
            if (m_tlAnswers.Count == 0) return;
            foreach (Form tForm in Application.OpenForms)
            {
                if (tForm.Modal && tForm.Visible && !m_tlAnswered.Contains(tForm))
                {
                    m_tlAnswered.Add(tForm);
                    m_tlAnswers.Dequeue()(tForm);
                    return;
                }
            }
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
