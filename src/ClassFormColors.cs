using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

//
// Helper class to apply form colors
//

namespace ConsumptionCalc
{
  /// <summary>
  /// Keeps a current and a default colour per ColorType, plus custom named colours, and applies
  /// them to a form's control tree. Excluded controls and button panels are tracked by reference.
  /// </summary>
  public class ClassFormColors
  {
    public static Color CFC_CONTROLFONT_COLOR_DEF = SystemColors.ControlText;
    public static Color CFC_EDIT_COLOR_DEF = SystemColors.Window;
    public static Color CFC_EDITFONT_COLOR_DEF = SystemColors.ControlText;
    public static Color CFC_BUTTON_COLOR_DEF = SystemColors.Control;
    public static Color CFC_BUTTONFONT_COLOR_DEF = SystemColors.ControlText;
    public static Color CFC_PANEL_COLOR_DEF = SystemColors.Window;
    public static Color CFC_TOOLBAR_COLOR_DEF = SystemColors.Window;
    public static Color CFC_TOOLBARFONT_COLOR_DEF = SystemColors.ControlText;
    public static Color CFC_FORM_COLOR_DEF = SystemColors.Control;
    public static Color CFC_FORMFONT_COLOR_DEF = SystemColors.ControlText;
    public static Color CFC_MENU_COLOR_DEF = SystemColors.Control;
    public static Color CFC_MENUFONT_COLOR_DEF = SystemColors.ControlText;

    /// <summary>
    /// The dark theme uses fixed RGB values, while the menu entries stay on system colours.
    /// </summary>
    public static Color CFC_CONTROLFONT_COLORDARK_DEF = Color.FromArgb(255, 255, 255);
    public static Color CFC_EDIT_COLORDARK_DEF = Color.FromArgb(58, 58, 58);
    public static Color CFC_EDITFONT_COLORDARK_DEF = Color.FromArgb(255, 255, 255);
    public static Color CFC_BUTTON_COLORDARK_DEF = Color.FromArgb(108, 108, 108);
    public static Color CFC_BUTTONFONT_COLORDARK_DEF = Color.FromArgb(250, 250, 250);
    public static Color CFC_PANEL_COLORDARK_DEF = Color.FromArgb(85, 85, 85);
    public static Color CFC_TOOLBAR_COLORDARK_DEF = Color.FromArgb(135, 135, 135);
    public static Color CFC_TOOLBARFONT_COLORDARK_DEF = Color.FromArgb(250, 250, 250);
    public static Color CFC_FORM_COLORDARK_DEF = Color.FromArgb(65, 65, 65);
    public static Color CFC_FORMFONT_COLORDARK_DEF = Color.FromArgb(255, 255, 255);
    public static Color CFC_MENU_COLORDARK_DEF = SystemColors.Control;
    public static Color CFC_MENUFONT_COLORDARK_DEF = SystemColors.ControlText;

    public static ButtonMode CFC_BUTTONMODE_DEF = ButtonMode.FlatStyleCompatibleRenderer;

    public enum ButtonMode
    {
      SystemStyle = 0,                 // Use system theme for button rendering ("Button.UseVisualStyleBackColor")
      FlatStyle = 1,                   // When using theme rendering, display border. Enables other colors
      FlatStyleCompatibleRenderer = 2, // With compatible rendering, sets padding to 0. Recommended setting
      FlatStyleNoBorder = 3,           // Suppress border
      NoStyleBackgroundColor = 4       // Disable any styling. Enables custom background color, but not text color
    };

    /// <summary>
    /// Values serve as array indexes, and their names form settings keys, e.g. "Color" + "EditFont"
    /// gives "ColorEditFont". Keep them contiguous from 0 and do not rename them, or stored colours
    /// are no longer found.
    /// </summary>
    public enum ColorType
    {
      ControlFont = 0,
      Edit,
      EditFont,
      Button,
      ButtonFont,
      Panel,
      Toolbar,
      ToolbarFont,
      Form,
      FormFont,
      Menu,
      MenuFont
    };

    /// <summary>
    /// Array length follows the number of ColorType names, so adding a value grows both colour
    /// arrays.
    /// </summary>
    private static int CFC_COLORCOUNT = Enum.GetNames(typeof(ColorType)).Length;

    private ButtonMode m_tButtonMode;
    private List<Control> m_tlExcludedControls;
    // Custom Control names and colors
    private List<string> m_slCutomColorNames;
    private List<Color> m_tlCustomColors;
    // Exclusion refers to label, checkbox, radio button, treeview node text, menu item text
    // If "strict" flag is set, excluded controls are skipped
    private bool m_bStrictExclude;
    // Specified button controls are enclosed in a panel
    private List<Control> m_tlButtonPanels;
    // Local color values
    private Color[] m_taColors = new Color[CFC_COLORCOUNT];
    private Color[] m_taColorDefaults = new Color[CFC_COLORCOUNT];


    /// <summary>
    /// Constructor using current Windows color theme.
    /// </summary>
    public ClassFormColors()
    {
      // Order matters: the lists must exist first, and ResetColors copies the defaults, so the
      // defaults must be set before it runs.
      InitFormColors();
      ResetDefaultColors();
      ResetColors();
    }

    /// <summary>
    /// Constructor using specified colors.
    /// </summary>
    /// <param name="tControlFontColor">Control font color</param>
    /// <param name="tEditColor">Edit color</param>
    /// <param name="tEditFontColor">Edit font color</param>
    /// <param name="tButtonColor">Button color</param>
    /// <param name="tButtonFontColor">Button font color</param>
    /// <param name="tPanelColor">Panel background color</param>
    /// <param name="tToolbarColor">Toolbar color</param>
    /// <param name="tToolbarFontColor">Toolbar font color</param>
    public ClassFormColors(Color tControlFontColor,
                           Color tEditColor, Color tEditFontColor,
                           Color tButtonColor, Color tButtonFontColor,
                           Color tPanelColor,
                           Color tToolbarColor, Color tToolbarFontColor)
    {
      // Only eight types are given. Form, FormFont, Menu and MenuFont stay at default(Color), i.e.
      // Color.Empty, because ResetColors is not called here.
      InitFormColors();
      SetColor(ColorType.ControlFont, tControlFontColor);
      SetColor(ColorType.Edit, tEditColor);
      SetColor(ColorType.EditFont, tEditFontColor);
      SetColor(ColorType.Button, tButtonColor);
      SetColor(ColorType.ButtonFont, tButtonFontColor);
      SetColor(ColorType.Panel, tPanelColor);
      SetColor(ColorType.Toolbar, tToolbarColor);
      SetColor(ColorType.ToolbarFont, tToolbarFontColor);

      // Sets only the defaults; the colours passed above remain the current ones.
      ResetDefaultColors();
    }

    /// <summary>
    /// Initialize new form colors instance.
    /// </summary>
    private void InitFormColors()
    {
      // Creates the lists that the add, lookup and copy methods rely on.
      m_tButtonMode = CFC_BUTTONMODE_DEF;
      m_bStrictExclude = false;
      ClearCustomColors();
      ClearExcludedControls();
      ClearButtonPanels();
    }


    /// <summary>
    /// Get current button rendering mode.
    /// </summary>
    /// <returns>Button rendering mode.</returns>
    public ButtonMode GetButtonMode()
    {
      return m_tButtonMode;
    }


    /// <summary>
    /// Set button rendering mode.
    /// </summary>
    /// <returns>Button rendering mode.</returns>
    public void SetButtonMode(ButtonMode tButtonMode)
    {
      m_tButtonMode = tButtonMode;
    }


    /// <summary>
    /// Set specified color.
    /// </summary>
    /// <param name="tType">Color type</param>
    /// <param name="tColor">Color value</param>
    public void SetColor(ColorType tType, Color tColor)
    {
      m_taColors[(int)tType] = tColor;
    }


    /// <summary>
    /// Get specified color.
    /// </summary>
    /// <param name="tType">Color type</param>
    /// <returns>Color value</returns>
    public Color GetColor(ColorType tType)
    {
      return m_taColors[(int)tType];
    }


    /// <summary>
    /// Set specified color default.
    /// </summary>
    /// <param name="tType">Color type</param>
    /// <param name="tColor">Color value</param>
    public void SetColorDefault(ColorType tType, Color tColor)
    {
      m_taColorDefaults[(int)tType] = tColor;
    }


    /// <summary>
    /// Get specified color default.
    /// </summary>
    /// <param name="tType">Color type</param>
    /// <returns>Color value</returns>
    public Color GetColorDefault(ColorType tType)
    {
      return m_taColorDefaults[(int)tType];
    }


    /// <summary>
    /// Create a deep copy of this instance to destination.
    /// </summary>
    /// <param name="tDest">Destination</param>
    public void CopyTo(ref ClassFormColors tDest)
    {
      // Excluded controls and button panels are shared references; only the lists are new.
      CopyColorsTo(ref tDest);
      tDest.SetButtonMode(m_tButtonMode);
      tDest.SetStrictExclude(m_bStrictExclude);
      // Make a copy of the excluded controls
      tDest.ClearExcludedControls();
      for (int i = 0; i < m_tlExcludedControls.Count; i++)
      {
        tDest.AddExcludedControl(m_tlExcludedControls[i]);
      }
      // Make a copy of any button panel controls
      tDest.ClearButtonPanels();
      for (int i = 0; i < m_tlButtonPanels.Count; i++)
      {
        tDest.AddButtonPanel(m_tlButtonPanels[i]);
      }
    }


    /// <summary>
    /// Copy colors to destination.
    /// </summary>
    /// <param name="tDest">Destination</param>
    public void CopyColorsTo(ref ClassFormColors tDest)
    {
      for (int i = 0; i < CFC_COLORCOUNT; i++)
      {
        // Copies both current and default values, so ResetColors on the copy gives the same
        // result.
        tDest.SetColor((ColorType)i, m_taColors[i]);
        tDest.SetColorDefault((ColorType)i, m_taColorDefaults[i]);
      }

      tDest.ClearCustomColors();
      // Names and colours are parallel lists; index i of one belongs to index i of the other.
      for (int i = 0; i < m_slCutomColorNames.Count; i++)
      {
        tDest.SetCustomColor(m_slCutomColorNames[i], m_tlCustomColors[i]);
      }
    }


    /// <summary>
    /// Create a deep copy of the current form colors instance.
    /// </summary>
    /// <returns>New form colors instance.</returns>
    public ClassFormColors CreateCopy()
    {
      // Built with the system-theme constructor and then overwritten, button mode and the
      // strict-exclude flag included.
      ClassFormColors tTemp = new ClassFormColors();
      CopyTo(ref tTemp);
      return tTemp;
    }


    /// <summary>
    /// Reset draw colors to current default.
    /// </summary>
    public void ResetColors()
    {
      for (int i = 0; i < m_taColors.Length; i++)
      {
        m_taColors[i] = m_taColorDefaults[i];
      }
    }


    /// <summary>
    /// Reset draw colors to current Windows color theme default.
    /// </summary>
    public void ResetDefaultColors()
    {
      SetColorDefault(ColorType.ControlFont, CFC_CONTROLFONT_COLOR_DEF);
      SetColorDefault(ColorType.Edit, CFC_EDIT_COLOR_DEF);
      SetColorDefault(ColorType.EditFont, CFC_EDITFONT_COLOR_DEF);
      SetColorDefault(ColorType.Button, CFC_BUTTON_COLOR_DEF);
      SetColorDefault(ColorType.ButtonFont, CFC_BUTTONFONT_COLOR_DEF);
      SetColorDefault(ColorType.Panel, CFC_PANEL_COLOR_DEF);
      SetColorDefault(ColorType.Toolbar, CFC_TOOLBAR_COLOR_DEF);
      SetColorDefault(ColorType.ToolbarFont, CFC_TOOLBARFONT_COLOR_DEF);
      SetColorDefault(ColorType.Form, CFC_FORM_COLOR_DEF);
      SetColorDefault(ColorType.FormFont, CFC_FORMFONT_COLOR_DEF);
      SetColorDefault(ColorType.Menu, CFC_MENU_COLOR_DEF);
      SetColorDefault(ColorType.MenuFont, CFC_MENUFONT_COLOR_DEF);
    }


    /// <summary>
    /// Reset draw colors to dark color theme default.
    /// </summary>
    public void ResetDefaultColorsDark()
    {
      SetColorDefault(ColorType.ControlFont, CFC_CONTROLFONT_COLORDARK_DEF);
      SetColorDefault(ColorType.Edit, CFC_EDIT_COLORDARK_DEF);
      SetColorDefault(ColorType.EditFont, CFC_EDITFONT_COLORDARK_DEF);
      SetColorDefault(ColorType.Button, CFC_BUTTON_COLORDARK_DEF);
      SetColorDefault(ColorType.ButtonFont, CFC_BUTTONFONT_COLORDARK_DEF);
      SetColorDefault(ColorType.Panel, CFC_PANEL_COLORDARK_DEF);
      SetColorDefault(ColorType.Toolbar, CFC_TOOLBAR_COLORDARK_DEF);
      SetColorDefault(ColorType.ToolbarFont, CFC_TOOLBARFONT_COLORDARK_DEF);
      SetColorDefault(ColorType.Form, CFC_FORM_COLORDARK_DEF);
      SetColorDefault(ColorType.FormFont, CFC_FORMFONT_COLORDARK_DEF);
      SetColorDefault(ColorType.Menu, CFC_MENU_COLORDARK_DEF);
      SetColorDefault(ColorType.MenuFont, CFC_MENUFONT_COLORDARK_DEF);
    }


    /// <summary>
    /// Set draw color defaults using the colors of the specified form.
    /// </summary>
    /// <param name="tForm">Form to evaluate colors</param>
    public void SetDefaultColorsFromForm(Form tForm)
    {
      // Only defaults change here; call ResetColors afterwards to make them current. Controls are
      // visited form first, then depth-first, and a later match overwrites an earlier one, so the
      // last Button found sets the button defaults.
      List<Control> tControlList = new List<Control>();
      tControlList.Add(tForm);
      GetAllSubcontrols(tForm, tControlList, false);

      foreach (Control tControl in tControlList)
      {
        if (tControl is Form)
        {
          SetColorDefault(ColorType.Form, tControl.BackColor);
          SetColorDefault(ColorType.FormFont, tControl.ForeColor);
          // Default control font color will be derived from form
          SetColorDefault(ColorType.ControlFont, tControl.ForeColor);
        }

        if (tControl is MenuStrip)
        {
          SetColorDefault(ColorType.Menu, tControl.BackColor);
          SetColorDefault(ColorType.MenuFont, tControl.ForeColor);
        }

        if (tControl is Button)
        {
          SetColorDefault(ColorType.Button, tControl.BackColor);
          SetColorDefault(ColorType.ButtonFont, tControl.ForeColor);
        }

        if (tControl is ToolBar)
        {
          SetColorDefault(ColorType.Toolbar, tControl.BackColor);
          SetColorDefault(ColorType.ToolbarFont, tControl.ForeColor);
        }

        if (tControl is Panel)
        {
          SetColorDefault(ColorType.Panel, tControl.BackColor);
        }
      }
    }


    /// <summary>
    /// Clear custom color lists.
    /// </summary>
    public void ClearCustomColors()
    {
      // Both lists are replaced together so they stay the same length.
      m_slCutomColorNames = new List<string>();
      m_tlCustomColors = new List<Color>();
    }


    /// <summary>
    /// Set custom color.
    /// </summary>
    /// <param name="sColorName">Color name to update</param>
    /// <param name="tColor">Custom color</param>
    /// <returns>True if successful, otherwise false</returns>
    public bool SetCustomColor(string sColorName, Color tColor)
    {
      int iCheckIndex = -1;

      try
      {
        for (int i = 0; i < m_slCutomColorNames.Count; i++)
        {
          // Names compare case-sensitively. A known name is updated in place, so each name occurs
          // only once.
          if (m_slCutomColorNames[i] == sColorName)
          {
            iCheckIndex = i;
            break;
          }
        }
        if (iCheckIndex == -1)
        {
          m_slCutomColorNames.Add(sColorName);
          m_tlCustomColors.Add(tColor);
        }
        else
        {
          m_tlCustomColors[iCheckIndex] = tColor;
        }

        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }


    /// <summary>
    /// Get custom color.
    /// </summary>
    /// <param name="sColorName">Color name</param>
    /// <returns>Custom color if successful, otherwise default color</returns>
    public Color GetCustomColor(string sColorName)
    {
      // An unknown name returns SystemColors.ControlText rather than failing.
      Color tColor = CFC_CONTROLFONT_COLOR_DEF;

      for (int i = 0; i < m_slCutomColorNames.Count; i++)
      {
        if (m_slCutomColorNames[i] == sColorName)
        {
          tColor = m_tlCustomColors[i];
          break;
        }
      }

      return tColor;
    }


    /// <summary>
    /// Load from an ClassInit instance.
    /// </summary>
    /// <param name="tInit">ClassInit instance</param>
    /// <param name="tDefaultColors">Default colors</param>
    public void LoadFromClassInit(ClassInit tInit, ClassFormColors tDefaultColors)
    {
      if (tDefaultColors == null)
      {
        tDefaultColors = this;
      }

      for (int i = 0; i < m_taColors.Length; i++)
      {
        ColorType tType = (ColorType)i;
        // A missing key gives the colour of the defaults instance.
        SetColor(tType, Color.FromArgb(tInit.EntryGetInt("Color" + Enum.GetNames(typeof(ColorType))[i],
          tDefaultColors.GetColor(tType).ToArgb())));
      }

      Color tColor;
      // Only custom names registered before loading are read; other "ColorCustom..." keys in the
      // file are ignored.
      for (int i = 0; i < m_slCutomColorNames.Count; i++)
      {
        tColor = Color.FromArgb(tInit.EntryGetInt("ColorCustom" + m_slCutomColorNames[i],
          tDefaultColors.GetCustomColor(m_slCutomColorNames[i]).ToArgb()));

        // The name already exists, so this updates in place and the loop count does not change.
        SetCustomColor(m_slCutomColorNames[i], tColor);
      }

      // A missing key gives CFC_BUTTONMODE_DEF. An integer outside the enum reaches the last
      // branch of SetButtonColors.
      m_tButtonMode = (ButtonMode)tInit.EntryGetInt("ColorButtonMode", (int)CFC_BUTTONMODE_DEF);
    }


    /// <summary>
    /// Save to ClassInit instance.
    /// </summary>
    /// <param name="tInit">ClassInit instance</param>
    public void SaveToClassInit(ref ClassInit tInit)
    {
      for (int i = 0; i < m_taColors.Length; i++)
      {
        ColorType tType = (ColorType)i;
        tInit.EntryAddInt("Color" + Enum.GetNames(typeof(ColorType))[i],
                          GetColor(tType).ToArgb());
      }

      for (int i = 0; i < m_slCutomColorNames.Count; i++)
      {
        // Key is "ColorCustom" + name, e.g. "ColorCustomGrid".
        tInit.EntryAddInt("ColorCustom" + m_slCutomColorNames[i],
                          m_tlCustomColors[i].ToArgb());
      }

      tInit.EntryAddInt("ColorButtonMode", (int)m_tButtonMode);
    }


    /// <summary>
    /// Recursively get all subcontrols of the specified control.
    /// </summary>
    /// <param name="tControl">Control to evaluate</param>
    /// <param name="tControlList">Out: Subcontrol list</param>
    /// <param name="bIncludeSubForms">True, if subforms are to be included, otherwise false</param>
    public void GetAllSubcontrols(Control tControl, List<Control> tControlList, bool bIncludeSubForms)
    {
      // Appends in depth-first pre-order without clearing the list, and does not add tControl
      // itself, so callers add the root first. Child forms and everything under them are skipped
      // unless bIncludeSubForms is true.
      foreach (Control tTemp in tControl.Controls)
      {
        if (!(tTemp is Form) || (bIncludeSubForms))
        {
          tControlList.Add(tTemp);
          if (tTemp.Controls.Count > 0)
          {
            GetAllSubcontrols(tTemp, tControlList, bIncludeSubForms);
          }
        }
      }
    }


    /// <summary>
    /// Add the specified control to the excluded control list.
    /// </summary>
    /// <param name="tControl">Excluded control</param>
    /// <remarks>Use for controls, which are using colors of other components, like labels</remarks>
    public void AddExcludedControl(Control tControl)
    {
      // A control already listed is not added twice.
      if (!m_tlExcludedControls.Contains(tControl))
      {
        m_tlExcludedControls.Add(tControl);
      }
    }


    /// <summary>
    /// Recursively exclude the specified controls.
    /// </summary>
    /// <param name="tControl">Control to evaluate</param>
    public void AddExcludedControlWithSubcontrols(Control tControl)
    {
      // The root itself is excluded too, along with every descendant outside child forms.
      List<Control> tControlList = new List<Control>();
      tControlList.Add(tControl);
      GetAllSubcontrols(tControl, tControlList, false);

      for (int i = 0; i < tControlList.Count; i++)
      {
        if (!m_tlExcludedControls.Contains(tControlList[i]))
        {
          m_tlExcludedControls.Add(tControlList[i]);
        }
      }
    }


    /// <summary>
    /// Enable/disable strict mode for excluded controls. If active, excluded controls are skipped.
    /// </summary>
    /// <param name="bStrictExclude">True, if excluded controls are to be skipped</param>
    public void SetStrictExclude(bool bStrictExclude)
    {
      m_bStrictExclude = bStrictExclude;
    }


    /// <summary>
    /// Clear the excluded control list.
    /// </summary>
    public void ClearExcludedControls()
    {
      m_tlExcludedControls = new List<Control>();
    }


    /// <summary>
    /// Add the specified control to the button panel list.
    /// </summary>
    /// <param name="tControl">Button panel</param>
    public void AddButtonPanel(Control tControl)
    {
      if (!m_tlButtonPanels.Contains(tControl))
      {
        m_tlButtonPanels.Add(tControl);
      }
    }


    /// <summary>
    /// Clear the button panel list.
    /// </summary>
    public void ClearButtonPanels()
    {
      m_tlButtonPanels = new List<Control>();
    }


    /// <summary>
    /// Asign draw colors to form controls.
    /// </summary>
    /// <param name="tForm">Form to work with</param>
    /// <returns>True, if successful, otherwise false</returns>
    public bool AssignColorsToForm(Form tForm)
    {
      List<Control> tControlList = new List<Control>();
      tControlList.Add(tForm);
      GetAllSubcontrols(tForm, tControlList, false);

      // Excluded controls are always honoured here; only strict mode comes from SetStrictExclude.
      return AssignColorsToControlList(tControlList, true, m_bStrictExclude);
    }


    /// <summary>
    /// Asign draw colors to list of form controls.
    /// </summary>
    /// <param name="tControlList">Form to work with</param>
    /// <param name="bSkipExcludedControls">True, if excluded controls are to be skipped, otherwise false</param>
    /// <returns>True, if successful, otherwise false</returns>
    public bool AssignColorsToControlList(List<Control> tControlList, bool bSkipExcludedControls, bool bStrictExclude)
    {
      // An exception stops the walk. Controls already processed keep their new colours and the
      // method returns false.
      try
      {
        foreach (Control tControl in tControlList)
        {
          // Exclusion is tested first, so an excluded control never gets the type-based colours
          // below.
          if ((bSkipExcludedControls) && (m_tlExcludedControls.Contains(tControl)))
          {
            // Control is excluded from default colors, i.e. some other draw colors are applied outside
            // If not in strict mode, we set the ForeColor, because label or tree node text color may
            // have been set to default or non-visible by the Designer
            if (!bStrictExclude)
            {
              if (!tControl.ForeColor.Equals(GetColorDefault(ColorType.FormFont)))
              {
                // Uses the FormFont default, not the current FormFont colour.
                tControl.ForeColor = GetColorDefault(ColorType.FormFont);
              }
            }
          }
          else if (tControl is TextBox || tControl is ComboBox || tControl is RichTextBox || tControl is ListView || tControl is TreeView)
          {
            tControl.ForeColor = GetColor(ColorType.EditFont);
            tControl.BackColor = GetColor(ColorType.Edit);
          }
          else if (tControl is ToolBar)
          {
            tControl.ForeColor = GetColor(ColorType.ToolbarFont);
            tControl.BackColor = GetColor(ColorType.Toolbar);
          }
          else if (tControl is Panel || tControl is TabPage)
          {
            tControl.BackColor = GetColor(ColorType.Panel);

            if (m_tlButtonPanels.Contains(tControl))
            {
              // For button panels we set the color associated with the form instead of the panel
              tControl.BackColor = GetColor(ColorType.Form);
            }
          }
          else if (tControl is Button)
          {
            SetButtonColors((Button)tControl, GetColor(ColorType.ButtonFont), GetColor(ColorType.Button), m_tButtonMode);
          }
          else if (tControl is Label || tControl is CheckBox || tControl is RadioButton)
          {
            tControl.ForeColor = GetColor(ColorType.ControlFont);
          }
          else if (tControl is Form)
          {
            // A form with no MainMenuStrip gets its ForeColor from MenuFont; otherwise its
            // ForeColor is left as is.
            if (((Form)tControl).MainMenuStrip == null)
            {
              tControl.ForeColor = GetColor(ColorType.MenuFont);
            }
            tControl.BackColor = GetColor(ColorType.Form);
          }
        }

        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Apply colors to the specified button control.
    /// </summary>
    /// <param name="tButton">Button</param>
    /// <param name="tFontColor">Font color</param>
    /// <param name="tBackColor">Background color</param>
    /// <param name="tButtonMode">Button rendering mode</param>
    public void SetButtonColors(Button tButton, Color tFontColor, Color tBackColor, ButtonMode tButtonMode)
    {
      // If using the system theme, colors cannot be set, but the button must still be updated
      // For this purpose the caller may pass color defaults
      // Compare color ARGB, because same color name can be rendered as different colors,
      // eg. light blue control and black text (SystemColors.Control, SystemColors.ControlText)
      if ((tButtonMode == ButtonMode.SystemStyle) ||
          ((tBackColor.ToArgb() == SystemColors.Control.ToArgb()) && (tFontColor.ToArgb() == SystemColors.ControlText.ToArgb())))
      {
        // This branch assigns neither BackColor nor ForeColor, so the button keeps its previous
        // values and draws with the theme.
        tButton.FlatStyle = FlatStyle.System;
        tButton.UseVisualStyleBackColor = true;
        tButton.UseCompatibleTextRendering = false;
      }
      else
      {
        if (tButtonMode == ButtonMode.FlatStyle)
        {
          tButton.FlatStyle = FlatStyle.Flat;
          tButton.UseCompatibleTextRendering = false;
          tButton.FlatAppearance.BorderSize = 1;
        }
        else if (tButtonMode == ButtonMode.FlatStyleCompatibleRenderer)
        {
          // With new renderer padding is set to 0 (not changing), so better use compatible renderer in flat mode
          tButton.FlatStyle = FlatStyle.Flat;
          tButton.UseCompatibleTextRendering = true;
          tButton.FlatAppearance.BorderSize = 1;
        }
        else if (tButtonMode == ButtonMode.FlatStyleNoBorder)
        {
          tButton.FlatStyle = FlatStyle.Flat;
          tButton.UseCompatibleTextRendering = false;
          tButton.FlatAppearance.BorderSize = 0;
        }
        else
        {
          // Reached for NoStyleBackgroundColor and for any integer outside the enum, e.g. a stored
          // mode of 7.
          tButton.FlatStyle = FlatStyle.Standard;
          // With UseVisualStyleBackColor left true, the standard style would keep the theme
          // background and ignore BackColor.
          tButton.UseVisualStyleBackColor = false;
        }
        // Applied in every non-system mode, after the style has been chosen.
        tButton.ForeColor = tFontColor;
        tButton.BackColor = tBackColor;
      }
    }
  }
}
