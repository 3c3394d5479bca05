using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace ConsumptionCalc
{
    /// <summary>
    /// Single-instance mode between processes. The first program holds a lock file in the
    /// settings folder; a later start writes its files into a request file there, and the first
    /// program answers with a response file once it has taken them.
    /// </summary>
    public class ClassMutex
    {
        private static string CMU_LOCK_EXT = ".lock";
        private static string CMU_REQUEST_EXT = ".request";
        private static string CMU_RESPONSE_EXT = ".response";
        private static string CMU_SHOW = "1";
        private static int CMU_WAIT_STEPS = 50;
        private static int CMU_WAIT_STEP_MS = 100;

        private bool m_bEnabled;
        private string m_sCharset;
        private string m_sBaseName = "";
        private FileStream m_tLock;
        private bool m_bWindowMustBeShown;
        private List<string> m_tlFilesToLoad = new List<string>();

        public ClassMutex(bool bEnabled, string sCharset)
        {
            m_bEnabled = bEnabled;
            m_sCharset = sCharset;
        }

        public void EnableMutex(bool bEnabled)
        {
            m_bEnabled = bEnabled;
        }

        /// <summary>
        /// True when this process is the first one and now holds the lock.
        /// </summary>
        public bool CreateMutex(string sExePath, string sAppDir)
        {
            m_sBaseName = sAppDir + Path.GetFileNameWithoutExtension(sExePath);
            try
            {
                m_tLock = new FileStream(m_sBaseName + CMU_LOCK_EXT, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                m_tLock.Lock(0, 1);
                return true;
            }
            catch (Exception)
            {
                FreeMutex();
                return false;
            }
        }

        public void FreeMutex()
        {
            if (m_tLock != null) m_tLock.Close();
            m_tLock = null;
        }

        public void SetWindowMustBeShown(bool bShow, bool bSend)
        {
            m_bWindowMustBeShown = bShow;
            if (bSend) SendRequest();
        }

        public void SetFilesToLoad(List<string> tlFiles, bool bSend)
        {
            m_tlFilesToLoad = tlFiles;
            if (bSend) SendRequest();
        }

        /// <summary>
        /// False when the running program has not answered in time.
        /// </summary>
        public bool WaitForResponse()
        {
            for (int i = 0; i < CMU_WAIT_STEPS; i++)
            {
                if (File.Exists(m_sBaseName + CMU_RESPONSE_EXT))
                {
                    File.Delete(m_sBaseName + CMU_RESPONSE_EXT);
                    return true;
                }
                Thread.Sleep(CMU_WAIT_STEP_MS);
            }
            return false;
        }

        /// <summary>
        /// The running program's side: takes and answers a waiting request. Null when the mutex
        /// is off, not held or nothing waits.
        /// </summary>
        public List<string> ReceiveFilesToLoad(ref bool bWindowMustBeShown)
        {
            string sRequest = m_sBaseName + CMU_REQUEST_EXT;
            if (!m_bEnabled || m_tLock == null || !File.Exists(sRequest)) return null;
            try
            {
                List<string> tlLines = new List<string>(File.ReadAllLines(sRequest, Encoding.GetEncoding(m_sCharset)));
                File.Delete(sRequest);
                File.WriteAllText(m_sBaseName + CMU_RESPONSE_EXT, "");
                bWindowMustBeShown = tlLines.Count > 0 && tlLines[0] == CMU_SHOW;
                if (tlLines.Count > 0) tlLines.RemoveAt(0);
                return tlLines;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Written under another name first and then moved, so the other side never reads half a
        /// request.
        /// </summary>
        private void SendRequest()
        {
            try
            {
                List<string> tlLines = new List<string>();
                tlLines.Add(m_bWindowMustBeShown ? CMU_SHOW : "0");
                foreach (string sFile in m_tlFilesToLoad) tlLines.Add(Path.GetFullPath(sFile));
                File.Delete(m_sBaseName + CMU_RESPONSE_EXT);
                File.WriteAllLines(m_sBaseName + CMU_REQUEST_EXT + ".tmp", tlLines.ToArray(), Encoding.GetEncoding(m_sCharset));
                File.Delete(m_sBaseName + CMU_REQUEST_EXT);
                File.Move(m_sBaseName + CMU_REQUEST_EXT + ".tmp", m_sBaseName + CMU_REQUEST_EXT);
            }
            catch (Exception)
            {
            }
        }
    }
}
