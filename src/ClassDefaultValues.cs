namespace ConsumptionCalc
{
  /// <summary>
  /// Holds one default entry per data column, indexed from 0. Every accessor clamps the index
  /// through CheckIndex.
  /// </summary>
  public class ClassDefaultValues
  {
    public static string CDV_DATAVALUE_DEF = "Data";                              // Name
    /// <summary>
    /// Must not exceed the eight entries of m_taPenColorsDef, because InitDefaults and ResetColors
    /// index that list by column.
    /// </summary>
    public static int CDV_LISTSIZE = ClassConsumption.CCON_COLCOUNT_DATA;         // Anzahl der Datenwerte


    private System.Collections.Generic.List<ClassDefaultEntry> m_tlDefaultEntries;
    /// <summary>
    /// Preset pen colour per column: column 0 gets Red, column 1 Chocolate, and so on.
    /// </summary>
    private System.Collections.Generic.List<System.Drawing.Color> m_taPenColorsDef =
      new System.Collections.Generic.List<System.Drawing.Color>()
        {
          System.Drawing.Color.Red,
          System.Drawing.Color.Chocolate,
          System.Drawing.Color.Blue,
          System.Drawing.Color.Green,
          System.Drawing.Color.Coral,
          System.Drawing.Color.MediumTurquoise,
          System.Drawing.Color.DarkOrchid,
          System.Drawing.Color.LimeGreen
        };

    /// <summary>
    /// Constructor.
    /// </summary>
    public ClassDefaultValues()
    {
      InitDefaults();
    }


    /// <summary>
    /// Initialize default values
    /// </summary>
    public void InitDefaults()
    {
      // Replaces the whole list, so any names, factors or colours set before are dropped.
      m_tlDefaultEntries = new System.Collections.Generic.List<ClassDefaultEntry>();

      for (int iEntry = 0; iEntry < CDV_LISTSIZE; iEntry++)
      {
        ClassDefaultEntry tEntry = new ClassDefaultEntry();

        // Gives "Data 0", "Data 1", and so on, using the zero-based column index.
        tEntry.Name = CDV_DATAVALUE_DEF + " " + iEntry.ToString();
        // Only columns 0 to 3 start active.
        tEntry.Active = (iEntry < ClassConsumption.CCON_DEFAULT_COLUMNSACTIVE);
        tEntry.Factor = ClassConsumption.CCON_DEFAULT_FACTOR;
        tEntry.Color = m_taPenColorsDef[iEntry];

        m_tlDefaultEntries.Add(tEntry);
      }
    }


    /// <summary>
    /// Reset to preset default colors.
    /// </summary>
    public void ResetColors()
    {
      for (int iEntry = 0; iEntry < CDV_LISTSIZE; iEntry++)
      {
        m_tlDefaultEntries[iEntry].Color = m_taPenColorsDef[iEntry];
      }
    }


    /// <summary>
    /// Get default column name using the specified index
    /// </summary>
    /// <param name="iIndex">Data index</param>
    /// <returns></returns>
    public string GetName(int iIndex)
    {
      return m_tlDefaultEntries[CheckIndex(iIndex)].Name;
    }


    /// <summary>
    /// Set default factor using the specified index
    /// </summary>
    /// <param name="sFactor">Factor</param>
    /// <param name="iIndex">Data index</param>
    public void SetFactor(string sFactor, int iIndex)
    {
      m_tlDefaultEntries[CheckIndex(iIndex)].Factor = sFactor;
    }


    /// <summary>
    /// Get default factor using the specified index
    /// </summary>
    /// <param name="iIndex">Data index</param>
    /// <returns>Factor</returns>
    public string GetFactor(int iIndex)
    {
      return m_tlDefaultEntries[CheckIndex(iIndex)].Factor;
    }


    /// <summary>
    /// Set default value activity status using the specified index
    /// </summary>
    /// <param name="bActive">Active status</param>
    /// <param name="iIndex">Data index</param>
    public void SetActive(bool bActive, int iIndex)
    {
      m_tlDefaultEntries[CheckIndex(iIndex)].Active = bActive;
    }


    /// <summary>
    /// Get default value activation status using the specified index
    /// </summary>
    /// <param name="iIndex">Data index</param>
    /// <returns>Active status</returns>
    public bool GetActive(int iIndex)
    {
      return m_tlDefaultEntries[CheckIndex(iIndex)].Active;
    }


    /// <summary>
    /// Set default color using the specified index
    /// </summary>
    /// <param name="tColor">Color</param>
    /// <param name="iIndex">Data index</param>
    public void SetColor(System.Drawing.Color tColor, int iIndex)
    {
      m_tlDefaultEntries[CheckIndex(iIndex)].Color = tColor;
    }


    /// <summary>
    /// Get default color using the specified index
    /// </summary>
    /// <param name="iIndex">Data index</param>
    /// <returns>Color</returns>
    public System.Drawing.Color GetColor(int iIndex)
    {
      return m_tlDefaultEntries[CheckIndex(iIndex)].Color;
    }


    /// <summary>
    /// Set default column name using the specified index
    /// </summary>
    /// <param name="sName">Name</param>
    /// <param name="iIndex">Data index</param>
    public void SetName(string sName, int iIndex)
    {
      m_tlDefaultEntries[CheckIndex(iIndex)].Name = sName;
    }


    /// <summary>
    /// Check the specified index range and return a valid index (starting from 0)
    /// </summary>
    /// <param name="iIndex">Data index</param>
    /// <returns>Validated index</returns>
    private int CheckIndex(int iIndex)
    {
      // An out-of-range index such as -1 or Count maps to the last entry instead of throwing. On
      // an empty list this returns -1 and the caller's indexer throws.
      if ((iIndex < 0) || (iIndex >= m_tlDefaultEntries.Count))
      {
        return (m_tlDefaultEntries.Count - 1);
      }
      return iIndex;
    }


    /// <summary>
    /// Load from an ClassInit instance.
    /// </summary>
    public void LoadFromClassInit(ClassInit tInit)
    {
      // Each key missing from the settings falls back to the value InitDefaults would set, e.g. an
      // absent "DefaultFactor2" gives "1".
      for (int iEntry = 0; iEntry < m_tlDefaultEntries.Count; iEntry++)
      {
        m_tlDefaultEntries[iEntry].Name   = tInit.EntryGetString("DefaultColumnName" + iEntry.ToString(), CDV_DATAVALUE_DEF + " " + iEntry.ToString());
        m_tlDefaultEntries[iEntry].Factor = tInit.EntryGetString("DefaultFactor" + iEntry.ToString(), ClassConsumption.CCON_DEFAULT_FACTOR);
        m_tlDefaultEntries[iEntry].Active = tInit.EntryGetBool("DefaultColumnActive" + iEntry.ToString(), (iEntry < ClassConsumption.CCON_DEFAULT_COLUMNSACTIVE));
        m_tlDefaultEntries[iEntry].Color  = System.Drawing.Color.FromArgb(tInit.EntryGetInt("PenColor" + iEntry.ToString(),
          m_taPenColorsDef[iEntry].ToArgb()));
      }
    }


    /// <summary>
    /// Load from text file and convert to an object instance
    /// </summary>
    /// <param name="sFileName">File name to load</param>
    /// <param name="sCharset">File character encoding</param>
    /// <returns>True if successful, otherwise false</returns>
    public bool LoadFromFile(string sFileName, string sCharset)
    {
      ClassInit tInit = new ClassInit(false, sCharset);

      // On a failed load the current entries stay untouched.
      if (!tInit.LoadFromFile(sFileName, false))
      {
        return false;
      }
      LoadFromClassInit(tInit);

      return true;
    }


    /// <summary>
    /// Save to ClassInit instance.
    /// </summary>
    public void SaveToClassInit(ref ClassInit tInit)
    
    {
      // Key names must match those read in LoadFromClassInit, or saved values come back as
      // defaults.
      for (int iEntry = 0; iEntry < ClassConsumption.CCON_COLCOUNT_DATA; iEntry++)
      {
        tInit.EntryAddString("DefaultColumnName"   + iEntry.ToString(), m_tlDefaultEntries[iEntry].Name);
        tInit.EntryAddString("DefaultFactor"       + iEntry.ToString(), m_tlDefaultEntries[iEntry].Factor);
        tInit.EntryAddBool  ("DefaultColumnActive" + iEntry.ToString(), m_tlDefaultEntries[iEntry].Active);
        // Colour is stored as a signed ARGB integer, e.g. Color.Red is 0xFFFF0000, written as
        // -65536.
        tInit.EntryAddInt   ("PenColor"            + iEntry.ToString(), m_tlDefaultEntries[iEntry].Color.ToArgb());
      }
    }


    /// <summary>
    /// Save to text file in INI file format
    /// </summary>
    /// <param name="sFileName">File name to save</param>
    /// <param name="sCharset">File character encoding</param>
    /// <returns>True if successful, otherwise false</returns>
    public bool SaveToFile(string sFileName, string sCharset)
    {
      ClassInit tInit = new ClassInit(false, sCharset);

      SaveToClassInit(ref tInit);

      return tInit.SaveToFile(sFileName, false);
    }
  }
}
