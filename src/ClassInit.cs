using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ConsumptionCalc
{
    /// <summary>
    /// Ini file of key=value lines in a given charset: the settings, defaults, language and
    /// languages list files. A key may stand several times; EntryGetNextString walks them.
    /// </summary>
    public class ClassInit
    {
        private List<KeyValuePair<string, string>> m_tlEntries = new List<KeyValuePair<string, string>>();
        private Dictionary<string, int> m_tLastIndex = new Dictionary<string, int>();
        private bool m_bUniqueKeys;
        private string m_sCharset;

        /// <summary>
        /// With bUniqueKeys, EntryAdd* replaces the value of a key already there; otherwise it adds
        /// one more entry of that key.
        /// </summary>
        public ClassInit(bool bUniqueKeys, string sCharset)
        {
            m_bUniqueKeys = bUniqueKeys;
            m_sCharset = sCharset;
        }

        public void Clear()
        {
            m_tlEntries.Clear();
            m_tLastIndex.Clear();
        }

        /// <summary>
        /// Replaces all entries with the file's; an unreadable file leaves none and gives false.
        /// </summary>
        public bool LoadFromFile(string sFileName, bool bDetectEncoding)
        {
            Clear();
            try
            {
                using (StreamReader tReader = new StreamReader(sFileName, Encoding.GetEncoding(m_sCharset), bDetectEncoding))
                {
                    string sLine;
                    while ((sLine = tReader.ReadLine()) != null)
                    {
                        int iPos = sLine.IndexOf('=');
                        if (iPos > 0)
                            m_tlEntries.Add(new KeyValuePair<string, string>(sLine.Substring(0, iPos).Trim(), sLine.Substring(iPos + 1)));
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool SaveToFile(string sFileName, bool bAppend)
        {
            try
            {
                using (StreamWriter tWriter = new StreamWriter(sFileName, bAppend, Encoding.GetEncoding(m_sCharset)))
                {
                    foreach (KeyValuePair<string, string> tEntry in m_tlEntries)
                        tWriter.Write(tEntry.Key + "=" + tEntry.Value + ClassTable.TAB_LINEFEED);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The first entry of the key, or the default when there is none.
        /// </summary>
        public string EntryGetString(string sKey, string sDefault)
        {
            m_tLastIndex[sKey] = m_tlEntries.FindIndex(tEntry => tEntry.Key == sKey);
            return m_tLastIndex[sKey] < 0 ? sDefault : m_tlEntries[m_tLastIndex[sKey]].Value;
        }

        /// <summary>
        /// The entry of the key after the one read last, or "" when there is no further one.
        /// </summary>
        public string EntryGetNextString(string sKey)
        {
            int iLast;
            if (!m_tLastIndex.TryGetValue(sKey, out iLast)) return EntryGetString(sKey, "");
            if (iLast >= 0) m_tLastIndex[sKey] = m_tlEntries.FindIndex(iLast + 1, tEntry => tEntry.Key == sKey);
            return m_tLastIndex[sKey] < 0 ? "" : m_tlEntries[m_tLastIndex[sKey]].Value;
        }

        public bool EntryGetBool(string sKey, bool bDefault)
        {
            string sValue = EntryGetString(sKey, "").Trim();
            if (sValue == "1" || sValue.ToLower() == "true") return true;
            if (sValue == "0" || sValue.ToLower() == "false") return false;
            return bDefault;
        }

        public int EntryGetInt(string sKey, int iDefault)
        {
            int iValue;
            return Int32.TryParse(EntryGetString(sKey, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue) ? iValue : iDefault;
        }

        public float EntryGetFloat(string sKey, float fDefault)
        {
            float fValue;
            return Single.TryParse(EntryGetString(sKey, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out fValue) ? fValue : fDefault;
        }

        public void EntryAddString(string sKey, string sValue)
        {
            int iIndex = m_bUniqueKeys ? m_tlEntries.FindIndex(tEntry => tEntry.Key == sKey) : -1;
            KeyValuePair<string, string> tNew = new KeyValuePair<string, string>(sKey, sValue ?? "");
            if (iIndex >= 0) m_tlEntries[iIndex] = tNew;
            else m_tlEntries.Add(tNew);
        }

        public void EntryAddBool(string sKey, bool bValue)
        {
            EntryAddString(sKey, bValue ? "1" : "0");
        }

        public void EntryAddInt(string sKey, int iValue)
        {
            EntryAddString(sKey, iValue.ToString(CultureInfo.InvariantCulture));
        }

        public void EntryAddFloat(string sKey, float fValue)
        {
            EntryAddString(sKey, fValue.ToString(CultureInfo.InvariantCulture));
        }
    }
}
