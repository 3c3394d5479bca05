/*
 * Shows statistics for the consumption table in a dialog with two tabs: a text listing of
 * per-column counts, sums, averages, minima and maxima, and a line graph drawn into a bitmap. The
 * constructor copies the form colors, loads column colors into eight clickable panels and loads
 * the captions through SetLanguage, then fills both tabs. The text is built once. The graph is
 * redrawn when the size, the tab, the column filter, the progressive check box or a color changes.
 * Column colors are read from and written to the default values of the options object, so panel
 * edits and resets change what the graph and its legend use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;

namespace ConsumptionCalc
{
    /// @brief Statistic form
    /// @details Calculate and show statistics from history
    /// 
    public class FrmStatistics : Form
    {
        #region Constants

        // Statistics messages
        private const string STATS_LINEFED = "\r\n";

        // Settings for the space around the canvas of the graph
        private const int STATS_SPACE_TOP = 25;
        /// <summary>
        /// Bottom strip for the legend: DrawLegend puts the axis 15 scaled units into it, the dates
        /// just below the axis and the colored column names 40 units below it.
        /// </summary>
        private const int STATS_SPACE_BOTTOM = 75;

        /// <summary>
        /// Vertical space kept free around the plot; DrawGraph subtracts its scaled value from the
        /// bitmap height to get the height that the data range is mapped onto.
        /// </summary>
        private const int STATS_SPACE_TOTAL = STATS_SPACE_TOP
                                            + STATS_SPACE_BOTTOM;

        // Settings for the graph
        private const int STATS_GRAPH_PENSIZE = 2;
        /// <summary>
        /// Offset for legend text from the axis ends and the top edge; doubled, it is also the gap
        /// between column names in the color row.
        /// </summary>
        private const int STATS_SPACE_LEGEND_SIDE = 5;
        /// <summary>
        /// Half length of each tick mark: ticks reach this far above and below the axis.
        /// </summary>
        private const int STATS_SPACE_LEGEND_LINEHEIGHT = 3;

        #endregion



        #region Variables

        // Form objects
        private ClassInit m_tLanguage;
        /// <summary>
        /// Options object given to the constructor; besides reading settings from it, the form
        /// writes column colors into its default values.
        /// </summary>
        private ClassOptions m_tOptions;
        /// <summary>
        /// Copy made in the constructor; the exclusion of the graphical tab is added to this copy
        /// rather than to the options' own color set.
        /// </summary>
        private ClassFormColors m_tFormColors;
        private ClassConsumption m_tConsumption;

        // Misc.
        private List<Panel> m_taColorPanels;
        /// <summary>
        /// Last seen window state; FrmStatistics_Resize compares against it to notice maximize and
        /// restore, which do not raise ResizeEnd.
        /// </summary>
        private System.Windows.Forms.FormWindowState m_tWindowState;
        /// <summary>
        /// Name of the current data file; when it is empty, Save As may suggest the table title as
        /// the file name.
        /// </summary>
        private string m_sFileName;
        /// <summary>
        /// Background painted over the whole bitmap before any graph line is drawn.
        /// </summary>
        private Color m_tBgColor = Color.White;

        /// <summary>
        /// Labels filled by SetLanguage; ShowStatsNumerical and the save error message read them,
        /// so SetLanguage has to run before either.
        /// </summary>
        private string m_sMEntries;
        private string m_sMSum;
        private string m_sMSumNoFactors;
        private string m_sMSumNoStartValues;        
        private string m_sMAverage;
        private string m_sMMin;
        private string m_sMMax;
        private string m_sMProgressive;
        private string m_sMFailedToSave;

        /// <summary>
        /// Set on every Resize to whether the window is maximized at that moment.
        /// </summary>
        public bool m_bWasMaximized;

        // Designer objects
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage TabNumerical;
        private System.Windows.Forms.TextBox EdtStatistics;
        private System.Windows.Forms.TabPage TabGraphical;
        private System.Windows.Forms.PictureBox PctGraphic;
        private System.Windows.Forms.Button BtnCopy;
        private System.Windows.Forms.ComboBox CbbDisplayGraph;
        private System.Windows.Forms.Label LblDisplayGraph;
        private System.Windows.Forms.CheckBox ChkProgressive;
        private System.Windows.Forms.ContextMenuStrip PopImage;
        private System.Windows.Forms.ToolStripMenuItem PopCopy;
        private System.Windows.Forms.ToolStripMenuItem PopSaveAs;
        private System.Windows.Forms.SaveFileDialog SvdFile;
        private System.Windows.Forms.Panel PnlColor1;
        private System.Windows.Forms.ColorDialog CldColor;
        private System.Windows.Forms.Panel PnlColor2;
        private System.Windows.Forms.Panel PnlColor3;
        private System.Windows.Forms.Panel PnlColor4;
        private System.Windows.Forms.Panel PnlColor5;
        private System.Windows.Forms.Panel PnlColor6;
        private System.Windows.Forms.Panel PnlColor7;
        private System.Windows.Forms.Panel PnlColor8;
        private System.Windows.Forms.Button BtnReset;

        #endregion



        #region Initialize and Close dialog


        /// <summary>
        /// Order matters: controls must exist before colors and fonts are applied, m_tConsumption
        /// and the options must be set before anything is drawn, and the labels must be loaded
        /// before the numerical text is built.
        /// </summary>
        public FrmStatistics(System.Drawing.Font tFont, ClassInit tLanguage,
                             ClassOptions tOptions,
                             ClassConsumption tConsumption,
                             string sFileName)
        {
            InitializeComponent();

            this.Font = tFont;

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;

            // The exclusion below is added to this copy, so AssignColorsToForm leaves the
            // graphical tab and its child controls out while the options' own color set stays
            // unchanged.
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddExcludedControlWithSubcontrols(TabGraphical);

            m_tFormColors.AssignColorsToForm(this);

            m_tConsumption = tConsumption;

            m_sFileName = sFileName;
            // Starting state, so the first Resize redraws only if the state really changed.
            m_tWindowState = this.WindowState;

            // Index 0 is the Active entry, so the graph starts with only the active columns.
            CbbDisplayGraph.SelectedIndex = 0;

            m_bWasMaximized = false;

            // create color panel vector
            m_taColorPanels = new List<Panel>() {
                PnlColor1, PnlColor2, PnlColor3, PnlColor4,
                PnlColor5, PnlColor6, PnlColor7, PnlColor8
            };

            // Load the colors from the default values into this dialog
            for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
            {
                // Panel i shows the color of data column i; the list holds eight panels, so
                // CCON_COLCOUNT_DATA must not exceed eight.
                m_taColorPanels[i].BackColor = m_tOptions.m_tDefaultValues.GetColor(i);
            }

            m_tOptions.m_tStatisticsPos.SetToForm(this);

            SetLanguage();

            ShowStatsNumerical();
            ShowStatsGraphical();
        }


        /// @brief Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components, such as the context menu, along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion



        #region Events


        #region Dialog events

        /// <summary>
        /// Maximizing or restoring changes the size without raising ResizeEnd, so a state change is
        /// passed to the ResizeEnd handler for a redraw. Drag resizing is left to ResizeEnd itself,
        /// which avoids redrawing at every intermediate size.
        /// </summary>
        void FrmStatistics_Resize(object sender, EventArgs e)
        {
            if (this.m_tWindowState != this.WindowState)
            {
                m_tWindowState = this.WindowState;
                FrmStatistics_ResizeEnd(sender, e);
            }

            // store maximize state
            m_bWasMaximized = (this.WindowState == FormWindowState.Maximized);
        }

        /// <summary>
        /// Shared redraw handler for the end of a resize, for a window state change and for a tab
        /// switch. It does nothing on the numerical tab; switching back to the graph tab raises
        /// TabCtrl.SelectedIndexChanged, which comes here and redraws at the current size.
        /// </summary>
        void FrmStatistics_ResizeEnd(object sender, EventArgs e)
        {
            if (TabCtrl.SelectedTab == TabGraphical)
            {
                ShowStatsGraphical();
            }
        }

        private void CbbDisplayGraph_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowStatsGraphical();
        }

        /// <summary>
        /// Wired to Click, which the check box raises after toggling Checked, so the redraw sees
        /// the new value.
        /// </summary>
        private void ChkProgressive_Click(object sender, EventArgs e)
        {
            ShowStatsGraphical();
        }

        #endregion



        #region Buttons


        /// <summary>
        /// Used by both the Copy button and the Copy item of the picture's context menu; the
        /// selected tab decides whether text or the graph image is copied.
        /// </summary>
        void BtnCopy_Click(object sender, EventArgs e)
        {
            if (TabCtrl.SelectedTab == TabNumerical)
            {
                Clipboard.SetText(this.EdtStatistics.Text);
            }
            else
            {
                // The clipboard gets an image of its own: the one shown is released at the
                // next redraw, while the clipboard keeps its image until it is pasted.
                Clipboard.SetImage(new Bitmap(this.PctGraphic.Image));
            }
        }

        /// <summary>
        /// Saves the bitmap currently shown, so the file matches the last redraw: its size, filter,
        /// progressive mode and colors.
        /// </summary>
        private void PopSaveAs_Click(object sender, EventArgs e)
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, this, false);

            // The title plus the JPG extension is offered only when no data file name is known and
            // the table has a title; otherwise the dialog keeps its previous name.
            if (this.m_sFileName == "" && m_tConsumption.GetTitle() != "")
            {
                this.SvdFile.FileName = m_tConsumption.GetTitle() + ClassOptions.CONSCALC_FILE_EXTENSIONJPG;
            }

            if (this.SvdFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The extension is compared in lower case, so .JPG and .jpg both save as JPEG;
                    // every other extension, .bmp included, saves as BMP.
                    if (System.IO.Path.GetExtension(this.SvdFile.FileName).ToLower() == ".jpg")
                    {
                        PctGraphic.Image.Save(
                            this.SvdFile.FileName,
                            System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    else
                    {
                        PctGraphic.Image.Save(
                            this.SvdFile.FileName,
                            System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                }
                catch (Exception)
                {
                    // Any exception from Save is reported in an error box naming the file, instead
                    // of propagating out of the menu handler.
                    tMessageBox.DoMessageBox(
                        m_sMFailedToSave + " " + this.SvdFile.FileName,
                        FrmMessageBox.MessageBoxType.MBT_ERROR);
                }
            }
        }

        /// <summary>
        /// Click handler shared by all eight color panels; sender is the panel that was clicked,
        /// and a cancelled color dialog changes nothing.
        /// </summary>
        private void PnlColor1_Click(object sender, EventArgs e)
        {
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                ((Panel)sender).BackColor = this.CldColor.Color;

                // Save the new color
                for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
                {
                    // All eight panel colors are written back by index, not just the clicked one,
                    // so the handler needs no mapping from panel to column.
                    m_tOptions.m_tDefaultValues.SetColor(m_taColorPanels[i].BackColor, i);
                }

                // show the changes
                ShowStatsGraphical();
            }
        }

        /// <summary>
        /// Restores the default colors in the options, then reloads the panels from them so panels
        /// and graph agree.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            // reset the colors.
            m_tOptions.m_tDefaultValues.ResetColors();

            // Load the colors
            for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
            {
                m_taColorPanels[i].BackColor = m_tOptions.m_tDefaultValues.GetColor(i);
            }

            // show the changes
            ShowStatsGraphical();
        }


        #endregion


        #endregion



        #region Other methods


        /// @brief Shows consumption statistics in the numerical tab
        private void ShowStatsNumerical()
        {
            // Builds one block per listed column: name, entry count, three sum variants, average,
            // min and max, then a bracketed progressive section with sum, average, min and max,
            // then a separator line.
            StringBuilder sBuilder = new StringBuilder();

            string sText;
            string sValue;

            for (int iColumn = 0; iColumn < ClassConsumption.CCON_COLCOUNT_DATA; iColumn++)
            {
                // With hiding switched off every column is listed; with it on, only the active
                // ones.
                if (!m_tOptions.m_bHideInactiveColumns || m_tConsumption.IsColumnActive(iColumn))
                {
                    sText = m_tConsumption.GetColumnName(iColumn);
                    sBuilder.Append(sText + STATS_LINEFED);

                    sText = m_sMEntries + ": " +
                        m_tConsumption.CalcNumberOfEntries(iColumn).ToString();

                    sBuilder.Append(sText + STATS_LINEFED);

                    // The flag picks the plain sum (true) or the one labeled without start values
                    // (false). Every number in this method goes through
                    // ReplaceToCustomDecimalSeparator with the chosen separator and digit count.
                    sValue = m_tConsumption.CalcSumOfEntries(iColumn, true).ToString();
                    sValue = m_tConsumption.ReplaceToCustomDecimalSeparator(sValue,
                                 m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);

                    sText = m_sMSum + ": " + sValue;

                    sBuilder.Append(sText + STATS_LINEFED);

                    sValue = m_tConsumption.CalcSumOfEntries(iColumn, false).ToString();
                    sValue = m_tConsumption.ReplaceToCustomDecimalSeparator(sValue,
                                 m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);

                    sText = m_sMSumNoStartValues + ": " + sValue;

                    sBuilder.Append(sText + STATS_LINEFED);

                    sValue = m_tConsumption.CalcSumOfEntriesNoFactors(iColumn).ToString();
                    sValue = m_tConsumption.ReplaceToCustomDecimalSeparator(sValue,
                                 m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);

                    sText = m_sMSumNoFactors + ": " + sValue;

                    sBuilder.Append(sText + STATS_LINEFED);

                    // The option for empty lines is passed straight to the average calculation,
                    // here and in the progressive block.
                    sValue = m_tConsumption.CalcAverageOfEntries(iColumn,
                                 m_tOptions.m_bAverageValuesEmptyLines).ToString();

                    sValue = m_tConsumption.ReplaceToCustomDecimalSeparator(sValue,
                                 m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);

                    sText = m_sMAverage + ": " + sValue;

                    sBuilder.Append(sText + STATS_LINEFED);

                    sValue = m_tConsumption.CalcMinOfEntries(iColumn).ToString();
                    sValue = m_tConsumption.ReplaceToCustomDecimalSeparator(sValue,
                                 m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);

                    sText = m_sMMin + ": " + sValue;

                    sBuilder.Append(sText + STATS_LINEFED);

                    sValue = m_tConsumption.CalcMaxOfEntries(iColumn).ToString();
                    sValue = m_tConsumption.ReplaceToCustomDecimalSeparator(sValue,
                                 m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);

                    sText = m_sMMax + ": " + sValue;

                    sBuilder.Append(sText + STATS_LINEFED);

                    // statistic for the progressive
                    sBuilder.Append("[" + m_sMProgressive + "]" + STATS_LINEFED);

                    // The progressive block repeats sum, average, min and max using the Prog
                    // calculations.
                    sValue = m_tConsumption.CalcSumOfEntriesProg(iColumn).ToString();
                    sValue = m_tConsumption.ReplaceToCustomDecimalSeparator(sValue,
                                 m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);

                    sText = m_sMSum + ": " + sValue;

                    sBuilder.Append(sText + STATS_LINEFED);

                    sValue = m_tConsumption.CalcAverageOfEntriesProg(iColumn,
                                 m_tOptions.m_bAverageValuesEmptyLines).ToString();

                    sValue = m_tConsumption.ReplaceToCustomDecimalSeparator(sValue,
                                 m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);

                    sText = m_sMAverage + ": " + sValue;

                    sBuilder.Append(sText + STATS_LINEFED);

                    sValue = m_tConsumption.CalcMinOfEntriesProg(iColumn).ToString();
                    sValue = m_tConsumption.ReplaceToCustomDecimalSeparator(sValue,
                                 m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);

                    sText = m_sMMin + ": " + sValue;

                    sBuilder.Append(sText + STATS_LINEFED);

                    sValue = m_tConsumption.CalcMaxOfEntriesProg(iColumn).ToString();
                    sValue = m_tConsumption.ReplaceToCustomDecimalSeparator(sValue,
                                 m_tOptions.m_sDecimalSeparator, m_tOptions.m_iDisplayDigits);

                    sText = m_sMMax + ": " + sValue;

                    sBuilder.Append(sText + STATS_LINEFED);

                    sBuilder.Append("\n---------------------" + STATS_LINEFED);
                }
            }

            // Set only once, from the constructor; color or graph filter changes do not rebuild
            // this text.
            EdtStatistics.Text = sBuilder.ToString();
        }

        
        /// @brief Show Consumption statistics within the graphical tab
        private void ShowStatsGraphical()
        {
            Bitmap tBmp;
            Graphics tCanvas;
            // Starting pen; it is disposed and replaced before each drawn column and disposed
            // again after the loop, so no pen outlives the method.
            Pen tPen = new Pen(Color.Red, 2);

            // A new bitmap sized to the picture box on each call, so the graph is laid out for the
            // current size.
            tBmp = new Bitmap(this.PctGraphic.Width, this.PctGraphic.Height);
            tCanvas = Graphics.FromImage(tBmp);

            using (SolidBrush tBrush = new SolidBrush(this.m_tBgColor))
                tCanvas.FillRectangle(tBrush, 0, 0,
                    this.PctGraphic.Width, this.PctGraphic.Height);

            for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
            {
                // SelectedIndex 0 keeps only active columns, 1 keeps all columns, and 2 or more
                // keeps the single column index - 2; for example index 4 draws column 2 whether it
                // is active or not.
                if ((CbbDisplayGraph.SelectedIndex != 0) ||
                    (m_tConsumption.IsColumnActive(i)))
                {
                    if ((CbbDisplayGraph.SelectedIndex <= 1) ||
                        (CbbDisplayGraph.SelectedIndex - 2 == i))
                    {
                        // choose a color
                        tPen.Dispose();
                        // The pen takes the column's current color and the base width scaled by
                        // CalcDPIValue.
                        tPen = new Pen(
                            m_tOptions.m_tDefaultValues.GetColor(i),
                            m_tOptions.CalcDPIValue(STATS_GRAPH_PENSIZE));

                        // draw the graph
                        DrawGraph(i, ChkProgressive.Checked,
                            ref tCanvas, tPen,
                            this.PctGraphic.Width, this.PctGraphic.Height);
                    }
                }
            }

            tPen.Dispose();

            // draw the legend
            DrawLegend(ref tCanvas, this.PctGraphic.Width, this.PctGraphic.Height);
            tCanvas.Dispose();

            // The graph shown before is released once the new one is in place; Copy gave the
            // clipboard an image of its own.
            Image tOldImage = this.PctGraphic.Image;
            this.PctGraphic.Image = tBmp;
            if (tOldImage != null) tOldImage.Dispose();
        }            


        /// @brief Draw a graph based on the Consumption data
        /// @details It methode draws a graph by using the given parameter.
        /// @param int iColumn Column for the graph
        /// @param bool bProgressive Use progressive value in the statistics
        /// @param Graphics tGraphic BMP Graph
        /// @param Pen tPen Pen for drawing the graph
        /// @param int iWidth BMP Width
        /// @param int iHeight BMP Height
        /// @return bool
        bool DrawGraph(int iColumn, bool bProgressive, ref Graphics tGraphic, Pen tPen,
                       int iWidth, int iHeight)
        {
            Point[] tPoints;
            double dX, dMin, dMax, dDiv, dHeight, dY;
            // Points are spaced evenly by row index, not by date: the width is split into row
            // count + 1 parts and each row sits on one divider.
            int iRowCount = m_tConsumption.GetRowCount();

            try
            {
                tGraphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // One point per row; the x and y of each are set in the loop below.
                tPoints = new Point[iRowCount];
                // Plot height: the bitmap height minus the top and bottom margins.
                dHeight = iHeight - m_tOptions.CalcDPIValue(STATS_SPACE_TOTAL);

                // detect min and max values and apply them to local variables
                if (!bProgressive)
                {
                    dMin = m_tConsumption.CalcMinOfEntries(iColumn);
                    dMax = m_tConsumption.CalcMaxOfEntries(iColumn);
                }
                else
                {
                    dMin = m_tConsumption.CalcMinOfEntriesProg(iColumn);
                    dMax = m_tConsumption.CalcMaxOfEntriesProg(iColumn);
                }

                // Example: width 654 and 5 rows give dX = 109, so the points sit at x = 109, 218,
                // 327, 436 and 545, leaving one part free at each side.
                dX = (double)iWidth / (iRowCount + 1);
                dDiv = dMax - dMin;

                // When every value equals the minimum, or the range is not positive, the divisor
                // becomes 1 so there is no division by zero; equal values then all lie on the
                // bottom line.
                if (dDiv <= 0)
                {
                    dDiv = 1;
                }

                // generate data points
                for (int i = 0; i < iRowCount; i++)
                {
                    // Same spacing as dWidthPerPart in DrawLegend, so each point sits on a legend
                    // tick.
                    tPoints[i].X = (int)((i + 1) * dX);

                    if (!bProgressive)
                    {
                        dY = m_tConsumption.GetDouble(
                            m_tConsumption.GetDataValue(iColumn, i), 0);
                    }
                    else
                    {
                        dY = m_tConsumption.GetDouble(
                            m_tConsumption.GetDataValueDifference(iColumn, i), 0);
                    }

                    // Scales the value into the plot height. Example: min 10, max 30, value 20,
                    // plot height 159: (20 - 10) / 20 * 159 = 79.5.
                    dY = ((dY - dMin) / dDiv) * dHeight;

                    // A value below the minimum would go under the plot; it is set just above
                    // zero, which puts the point on the bottom line.
                    if (dY < 0)
                    {
                        dY = 0.1;
                    }

                    // Screen y grows downward, so the height minus the value flips the plot, and
                    // the top margin moves it down. Continuing the example with a top margin of
                    // 25: (int)(159 - 79.5) + 25 = 104.
                    tPoints[i].Y = (int)(dHeight - dY) + m_tOptions.CalcDPIValue(STATS_SPACE_TOP);
                }

                // draw the lines
                for (int i = 0; i < (iRowCount - 1); i++)
                {
                    // Consecutive points are joined; with fewer than two rows no line is drawn.
                    tGraphic.DrawLine(tPen,
                                      tPoints[i].X,
                                      tPoints[i].Y,
                                      tPoints[i + 1].X,
                                      tPoints[i + 1].Y);
                }
            }
            catch (Exception)
            {
                // Any data or drawing error makes the method return false instead of throwing.
                return false;
            }

            return true;
        }


        /// @brief Draw the legend for a graph
        /// @details It methode draws the legend for a graph.
        /// @param Graphics tGraphic BMP Graph
        /// @param int iWidth BMP Width
        /// @param int iHeight BMP Height
        /// @return bool
        bool DrawLegend(ref Graphics tGraphic, int iWidth, int iHeight)
        {
            Pen tPen;
            Brush tBrush;
            Point tPoint = new Point();
            SizeF tSize = new SizeF();

            int iRowCount = m_tConsumption.GetRowCount();
            double dX, dY;
            // Same spacing as dX in DrawGraph, so the axis ends and the ticks line up with the
            // data points.
            double dWidthPerPart = (double)iWidth / (iRowCount + 1);
            

            try
            {
                // setup pen for legend
                tPen = new Pen(Color.Black, m_tOptions.CalcDPIValue(1));

                tGraphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // draw the lines for the legend
                dY = iHeight - m_tOptions.CalcDPIValue(STATS_SPACE_BOTTOM)
                   + m_tOptions.CalcDPIValue(15);

                // Axis from the first to the last point. Example: height 259 and unscaled margins
                // give y = 259 - 75 + 15 = 199, and with 5 rows in width 654 it runs from x 109 to
                // 545.
                tGraphic.DrawLine(tPen,
                                  (int)dWidthPerPart,
                                  (int)dY,
                                  (int)(dWidthPerPart * iRowCount),
                                  (int)dY);

                // draw divider
                for (int i = 0; i <= iRowCount; i++)
                {
                    // Ticks fall on each data point and one more at (row count + 1) parts, which
                    // is the right edge: 109 to 654 in the example.
                    dX = (i + 1) * dWidthPerPart;

                    tGraphic.DrawLine(tPen,
                                      (int)dX,
                                      (int)dY - m_tOptions.CalcDPIValue(STATS_SPACE_LEGEND_LINEHEIGHT),
                                      (int)dX,
                                      (int)dY + m_tOptions.CalcDPIValue(STATS_SPACE_LEGEND_LINEHEIGHT));
                }

                // draw start and end date, and the graph title
                tBrush = new SolidBrush(Color.Black);

                // Title at the top, starting just left of the first point.
                tPoint.X = (int)(dWidthPerPart) - m_tOptions.CalcDPIValue(STATS_SPACE_LEGEND_SIDE);
                tPoint.Y = m_tOptions.CalcDPIValue(STATS_SPACE_LEGEND_SIDE);
                tGraphic.DrawString(m_tConsumption.GetTitle(), this.Font, tBrush, tPoint);

                tPoint.X = (int)(dWidthPerPart) - m_tOptions.CalcDPIValue(STATS_SPACE_LEGEND_SIDE);
                // First date just below the axis, starting at the same x as the title.
                tPoint.Y = (int)(dY) + m_tOptions.CalcDPIValue(STATS_SPACE_LEGEND_SIDE);
                tGraphic.DrawString(m_tConsumption.GetDate(0), this.Font, tBrush, tPoint);

                // The last date is measured so its right end lands at the last point plus the side
                // offset, making it right-aligned.
                tSize = tGraphic.MeasureString(m_tConsumption.GetDate(iRowCount - 1), this.Font);
                tPoint.X = (int)(dWidthPerPart * iRowCount - tSize.Width) + m_tOptions.CalcDPIValue(STATS_SPACE_LEGEND_SIDE);
                tGraphic.DrawString(m_tConsumption.GetDate(iRowCount - 1), this.Font, tBrush, tPoint);

                // show colors for the data columns
                tPoint.Y = (int)(dY) + m_tOptions.CalcDPIValue(40);
                tPoint.X = (int)(dWidthPerPart) - m_tOptions.CalcDPIValue(STATS_SPACE_LEGEND_SIDE);

                // Color row using the same column filter as ShowStatsGraphical, so only drawn
                // columns are named, each in its line color.
                for (int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
                {
                    if ((CbbDisplayGraph.SelectedIndex != 0) ||
                        (m_tConsumption.IsColumnActive(i)))
                    {
                        if ((CbbDisplayGraph.SelectedIndex <= 1) ||
                            (CbbDisplayGraph.SelectedIndex - 2 == i))
                        {
                            // draw column name
                            tBrush = new SolidBrush(m_tOptions.m_tDefaultValues.GetColor(i));
                            tGraphic.DrawString(m_tConsumption.GetColumnName(i), this.Font, tBrush, tPoint);

                            tSize = tGraphic.MeasureString(m_tConsumption.GetColumnName(i), this.Font);
                            // Moves right by the measured name width plus twice the side offset
                            // before the next name.
                            tPoint.X = tPoint.X + (int)tSize.Width + (m_tOptions.CalcDPIValue(STATS_SPACE_LEGEND_SIDE) * 2);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any drawing or lookup error makes the legend report false instead of throwing.
                return false;
            }

            return true;
        }


        /// @brief Load the dialog language
        private void SetLanguage()
        {
            // Each text is looked up by key, with the English text as fallback.
            this.Text = m_tLanguage.EntryGetString("FrmStatistics.Caption", "Statistics");

            TabNumerical.Text = m_tLanguage.EntryGetString("FrmStatistics.TabNumerical", "Numerical");
            TabGraphical.Text = m_tLanguage.EntryGetString("FrmStatistics.TabGraphical", "Graphical");

            LblDisplayGraph.Text = m_tLanguage.EntryGetString("FrmStatistics.LblDisplayGraph", "Show");
            // The first two entries must stay Active and All, because the drawing code treats
            // indexes 0 and 1 as filters and 2 onward as columns.
            CbbDisplayGraph.Items[0] = m_tLanguage.EntryGetString("FrmStatistics.CbbDisplayGraph0", "Active");
            CbbDisplayGraph.Items[1] = m_tLanguage.EntryGetString("FrmStatistics.CbbDisplayGraph1", "All");

            for(int i = 0; i < ClassConsumption.CCON_COLCOUNT_DATA; i++)
            {
                // Entries 2 onward become column names, matching the index - 2 rule used when
                // drawing; the designer list holds eight such entries.
                CbbDisplayGraph.Items[i+2] = m_tConsumption.GetColumnName(i);
            }

            this.ChkProgressive.Text = m_tLanguage.EntryGetString("FrmStatistics.ChkProgressive", "Progressive");

            this.PopSaveAs.Text = m_tLanguage.EntryGetString("FrmStatistics.PopSaveAs", "Save as...");

            BtnOK.Text = m_tLanguage.EntryGetString("FrmStatistics.BtnOK", "OK");

            BtnCopy.Text = m_tLanguage.EntryGetString("FrmStatistics.BtnCopy", "Copy");
            // The context menu Copy item shares the button's text and its handler.
            this.PopCopy.Text = BtnCopy.Text;

            m_sMEntries  = m_tLanguage.EntryGetString("FrmStatistics.m_sMEntries", "Entries");
            m_sMSum = m_tLanguage.EntryGetString("FrmStatistics.m_sMSum", "Sum");
            m_sMSumNoFactors = m_tLanguage.EntryGetString("FrmStatistics.m_sMSumNoFactors", "Sum (no factors)");
            m_sMSumNoStartValues = m_tLanguage.EntryGetString("FrmStatistics.m_sMSumNoStartValues", "Sum (no start values)");            
            m_sMAverage = m_tLanguage.EntryGetString("FrmStatistics.m_sMAverage", "Average");
            m_sMMin = m_tLanguage.EntryGetString("FrmStatistics.m_sMMin", "Min");
            m_sMMax = m_tLanguage.EntryGetString("FrmStatistics.m_sMMax", "Max");
            m_sMProgressive = m_tLanguage.EntryGetString("FrmStatistics.m_sMProgressive", "Progressive");
            m_sMFailedToSave = m_tLanguage.EntryGetString("FrmStatistics.m_sMFailedToSave", "Failed to save file:");
        }


        #endregion



        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls and connects events: Resize, ResizeEnd and the tab switch lead to
        /// redraws, all eight color panels share PnlColor1_Click, and the menu Copy item shares
        /// BtnCopy_Click. The combo box entries are created here in the order that the index rules
        /// depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStatistics));
            this.BtnOK = new System.Windows.Forms.Button();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.TabNumerical = new System.Windows.Forms.TabPage();
            this.EdtStatistics = new System.Windows.Forms.TextBox();
            this.TabGraphical = new System.Windows.Forms.TabPage();
            this.BtnReset = new System.Windows.Forms.Button();
            this.PnlColor8 = new System.Windows.Forms.Panel();
            this.PnlColor7 = new System.Windows.Forms.Panel();
            this.PnlColor6 = new System.Windows.Forms.Panel();
            this.PnlColor5 = new System.Windows.Forms.Panel();
            this.PnlColor4 = new System.Windows.Forms.Panel();
            this.PnlColor3 = new System.Windows.Forms.Panel();
            this.PnlColor2 = new System.Windows.Forms.Panel();
            this.PnlColor1 = new System.Windows.Forms.Panel();
            this.ChkProgressive = new System.Windows.Forms.CheckBox();
            this.LblDisplayGraph = new System.Windows.Forms.Label();
            this.CbbDisplayGraph = new System.Windows.Forms.ComboBox();
            this.PctGraphic = new System.Windows.Forms.PictureBox();
            this.PopImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.PopSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnCopy = new System.Windows.Forms.Button();
            this.SvdFile = new System.Windows.Forms.SaveFileDialog();
            this.CldColor = new System.Windows.Forms.ColorDialog();
            this.TabCtrl.SuspendLayout();
            this.TabNumerical.SuspendLayout();
            this.TabGraphical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PctGraphic)).BeginInit();
            this.PopImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(218, 374);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.TabNumerical);
            this.TabCtrl.Controls.Add(this.TabGraphical);
            this.TabCtrl.Location = new System.Drawing.Point(0, 0);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(663, 368);
            this.TabCtrl.TabIndex = 2;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.FrmStatistics_ResizeEnd);
            // 
            // TabNumerical
            // 
            this.TabNumerical.BackColor = System.Drawing.Color.White;
            this.TabNumerical.Controls.Add(this.EdtStatistics);
            this.TabNumerical.Location = new System.Drawing.Point(4, 24);
            this.TabNumerical.Name = "TabNumerical";
            this.TabNumerical.Padding = new System.Windows.Forms.Padding(3);
            this.TabNumerical.Size = new System.Drawing.Size(655, 340);
            this.TabNumerical.TabIndex = 0;
            this.TabNumerical.Text = "Numerical";
            // 
            // EdtStatistics
            // 
            this.EdtStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EdtStatistics.Location = new System.Drawing.Point(3, 3);
            this.EdtStatistics.Multiline = true;
            this.EdtStatistics.Name = "EdtStatistics";
            this.EdtStatistics.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EdtStatistics.Size = new System.Drawing.Size(649, 334);
            this.EdtStatistics.TabIndex = 0;
            // 
            // TabGraphical
            // 
            this.TabGraphical.BackColor = System.Drawing.Color.White;
            this.TabGraphical.Controls.Add(this.BtnReset);
            this.TabGraphical.Controls.Add(this.PnlColor8);
            this.TabGraphical.Controls.Add(this.PnlColor7);
            this.TabGraphical.Controls.Add(this.PnlColor6);
            this.TabGraphical.Controls.Add(this.PnlColor5);
            this.TabGraphical.Controls.Add(this.PnlColor4);
            this.TabGraphical.Controls.Add(this.PnlColor3);
            this.TabGraphical.Controls.Add(this.PnlColor2);
            this.TabGraphical.Controls.Add(this.PnlColor1);
            this.TabGraphical.Controls.Add(this.ChkProgressive);
            this.TabGraphical.Controls.Add(this.LblDisplayGraph);
            this.TabGraphical.Controls.Add(this.CbbDisplayGraph);
            this.TabGraphical.Controls.Add(this.PctGraphic);
            this.TabGraphical.Location = new System.Drawing.Point(4, 24);
            this.TabGraphical.Name = "TabGraphical";
            this.TabGraphical.Padding = new System.Windows.Forms.Padding(3);
            this.TabGraphical.Size = new System.Drawing.Size(655, 340);
            this.TabGraphical.TabIndex = 1;
            this.TabGraphical.Text = "Graphical";
            // 
            // BtnReset
            // 
            this.BtnReset.BackColor = System.Drawing.SystemColors.Control;
            this.BtnReset.Location = new System.Drawing.Point(315, 43);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(32, 26);
            this.BtnReset.TabIndex = 15;
            this.BtnReset.Text = "<";
            this.BtnReset.UseVisualStyleBackColor = true;
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // PnlColor8
            // 
            this.PnlColor8.BackColor = System.Drawing.Color.LimeGreen;
            this.PnlColor8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColor8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColor8.Location = new System.Drawing.Point(277, 43);
            this.PnlColor8.Name = "PnlColor8";
            this.PnlColor8.Size = new System.Drawing.Size(32, 24);
            this.PnlColor8.TabIndex = 14;
            this.PnlColor8.Click += new System.EventHandler(this.PnlColor1_Click);
            // 
            // PnlColor7
            // 
            this.PnlColor7.BackColor = System.Drawing.Color.DarkOrchid;
            this.PnlColor7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColor7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColor7.Location = new System.Drawing.Point(239, 43);
            this.PnlColor7.Name = "PnlColor7";
            this.PnlColor7.Size = new System.Drawing.Size(32, 24);
            this.PnlColor7.TabIndex = 13;
            this.PnlColor7.Click += new System.EventHandler(this.PnlColor1_Click);
            // 
            // PnlColor6
            // 
            this.PnlColor6.BackColor = System.Drawing.Color.MediumTurquoise;
            this.PnlColor6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColor6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColor6.Location = new System.Drawing.Point(201, 43);
            this.PnlColor6.Name = "PnlColor6";
            this.PnlColor6.Size = new System.Drawing.Size(32, 24);
            this.PnlColor6.TabIndex = 12;
            this.PnlColor6.Click += new System.EventHandler(this.PnlColor1_Click);
            // 
            // PnlColor5
            // 
            this.PnlColor5.BackColor = System.Drawing.Color.Coral;
            this.PnlColor5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColor5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColor5.Location = new System.Drawing.Point(163, 43);
            this.PnlColor5.Name = "PnlColor5";
            this.PnlColor5.Size = new System.Drawing.Size(32, 24);
            this.PnlColor5.TabIndex = 10;
            this.PnlColor5.Click += new System.EventHandler(this.PnlColor1_Click);
            // 
            // PnlColor4
            // 
            this.PnlColor4.BackColor = System.Drawing.Color.Green;
            this.PnlColor4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColor4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColor4.Location = new System.Drawing.Point(125, 43);
            this.PnlColor4.Name = "PnlColor4";
            this.PnlColor4.Size = new System.Drawing.Size(32, 24);
            this.PnlColor4.TabIndex = 9;
            this.PnlColor4.Click += new System.EventHandler(this.PnlColor1_Click);
            // 
            // PnlColor3
            // 
            this.PnlColor3.BackColor = System.Drawing.Color.Blue;
            this.PnlColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColor3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColor3.Location = new System.Drawing.Point(87, 43);
            this.PnlColor3.Name = "PnlColor3";
            this.PnlColor3.Size = new System.Drawing.Size(32, 24);
            this.PnlColor3.TabIndex = 8;
            this.PnlColor3.Click += new System.EventHandler(this.PnlColor1_Click);
            // 
            // PnlColor2
            // 
            this.PnlColor2.BackColor = System.Drawing.Color.Chocolate;
            this.PnlColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColor2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColor2.Location = new System.Drawing.Point(49, 43);
            this.PnlColor2.Name = "PnlColor2";
            this.PnlColor2.Size = new System.Drawing.Size(32, 24);
            this.PnlColor2.TabIndex = 6;
            this.PnlColor2.Click += new System.EventHandler(this.PnlColor1_Click);
            // 
            // PnlColor1
            // 
            this.PnlColor1.BackColor = System.Drawing.Color.Red;
            this.PnlColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColor1.Location = new System.Drawing.Point(11, 43);
            this.PnlColor1.Name = "PnlColor1";
            this.PnlColor1.Size = new System.Drawing.Size(32, 24);
            this.PnlColor1.TabIndex = 4;
            this.PnlColor1.Click += new System.EventHandler(this.PnlColor1_Click);
            // 
            // ChkProgressive
            // 
            this.ChkProgressive.AutoSize = true;
            this.ChkProgressive.Location = new System.Drawing.Point(345, 13);
            this.ChkProgressive.Name = "ChkProgressive";
            this.ChkProgressive.Size = new System.Drawing.Size(90, 19);
            this.ChkProgressive.TabIndex = 3;
            this.ChkProgressive.Text = "Progressive";
            this.ChkProgressive.UseVisualStyleBackColor = true;
            this.ChkProgressive.Click += new System.EventHandler(this.ChkProgressive_Click);
            // 
            // LblDisplayGraph
            // 
            this.LblDisplayGraph.AutoSize = true;
            this.LblDisplayGraph.Location = new System.Drawing.Point(8, 14);
            this.LblDisplayGraph.Name = "LblDisplayGraph";
            this.LblDisplayGraph.Size = new System.Drawing.Size(38, 15);
            this.LblDisplayGraph.TabIndex = 2;
            this.LblDisplayGraph.Text = "Show";
            // 
            // CbbDisplayGraph
            // 
            this.CbbDisplayGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbDisplayGraph.FormattingEnabled = true;
            this.CbbDisplayGraph.Items.AddRange(new object[] {
            "Active",
            "All",
            "Data 1",
            "Data 2",
            "Data 3",
            "Data 4",
            "Data 5",
            "Data 6",
            "Data 7",
            "Data 8"});
            this.CbbDisplayGraph.Location = new System.Drawing.Point(139, 11);
            this.CbbDisplayGraph.Name = "CbbDisplayGraph";
            this.CbbDisplayGraph.Size = new System.Drawing.Size(164, 23);
            this.CbbDisplayGraph.TabIndex = 1;
            this.CbbDisplayGraph.SelectedIndexChanged += new System.EventHandler(this.CbbDisplayGraph_SelectedIndexChanged);
            // 
            // PctGraphic
            // 
            this.PctGraphic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PctGraphic.ContextMenuStrip = this.PopImage;
            this.PctGraphic.Location = new System.Drawing.Point(-1, 76);
            this.PctGraphic.Name = "PctGraphic";
            this.PctGraphic.Size = new System.Drawing.Size(654, 259);
            this.PctGraphic.TabIndex = 0;
            this.PctGraphic.TabStop = false;
            // 
            // PopImage
            // 
            this.PopImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopCopy,
            this.PopSaveAs});
            this.PopImage.Name = "PopImage";
            this.PopImage.Size = new System.Drawing.Size(130, 48);
            // 
            // PopCopy
            // 
            this.PopCopy.Name = "PopCopy";
            this.PopCopy.Size = new System.Drawing.Size(129, 22);
            this.PopCopy.Text = "Copy";
            this.PopCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // PopSaveAs
            // 
            this.PopSaveAs.Name = "PopSaveAs";
            this.PopSaveAs.Size = new System.Drawing.Size(129, 22);
            this.PopSaveAs.Text = "Save as...";
            this.PopSaveAs.Click += new System.EventHandler(this.PopSaveAs_Click);
            // 
            // BtnCopy
            // 
            this.BtnCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCopy.Location = new System.Drawing.Point(334, 374);
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Size = new System.Drawing.Size(110, 26);
            this.BtnCopy.TabIndex = 3;
            this.BtnCopy.Text = "Copy";
            this.BtnCopy.UseVisualStyleBackColor = true;
            this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // SvdFile
            // 
            this.SvdFile.DefaultExt = "jpg";
            this.SvdFile.Filter = "(*.JPG)|*.jpg|(*.BMP)|*.bmp";
            // 
            // FrmStatistics
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(660, 406);
            this.Controls.Add(this.BtnCopy);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.BtnOK);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 420);
            this.Name = "FrmStatistics";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Statistics";
            this.ResizeEnd += new System.EventHandler(this.FrmStatistics_ResizeEnd);
            this.Resize += new System.EventHandler(this.FrmStatistics_Resize);
            this.TabCtrl.ResumeLayout(false);
            this.TabNumerical.ResumeLayout(false);
            this.TabNumerical.PerformLayout();
            this.TabGraphical.ResumeLayout(false);
            this.TabGraphical.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PctGraphic)).EndInit();
            this.PopImage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
