using System;
using System.Timers;
using System.Windows.Forms;
using System.Drawing;

namespace ConsumptionCalc
{
    /// <summary>
    /// Klasse zur Erstellung einer Druckvorschau
    /// </summary>
    class ClassPrintPreview
    {
        // Declaration
        #region Declaration

        #region defines

        /// <summary>
        /// Anzahl Zeilen pro Seite
        /// </summary>
        public static int CPPRV_LINECOUNT = 40;

        /// <summary>
        /// Default Title
        /// </summary>
        public static string CPPRV_TITLE_DEF = "Alternate Consumption Calc - " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// Default Drucken Seitennummern
        /// </summary>
        public static bool CPPRV_ADDPAGENUMBERS_DEF = false;

        /// <summary>
        /// Default zeichne Rand
        /// </summary>
        public static bool CPPRV_DRAWBORDER_DEF = true;

        /// <summary>
        /// Default zeichne Zeilen
        /// </summary>
        public static bool CPPRV_DRAWLINES_DEF = true;

        /// <summary>
        /// Default Faktor zur Berechnung der Druckerbreite zur Bildschirmschriftgröße
        /// </summary>
        public static double CPPRV_FACTOR_DEF = 0.707442;

        /// <summary>
        /// Header FontSize
        /// </summary>
        public static float CPPRV_HEADER_FONT_PERC = 0.022f;

        /// <summary>
        /// Page Count Fontsize
        /// </summary>
        public static float CPPRV_HEADERPAGES_FONT_PERC = 0.0166f;

        /// <summary>
        /// Content FontSize
        /// </summary>
        public static float CPPRV_CONTENT_FONT_PERC = 0.0111f;

        /// <summary>
        /// Default DPI
        /// </summary>
        public static int CPPRV_DEF_DPI = 96; 
        #endregion defines

        #region member variables

        /// <summary>
        /// Grafik
        /// </summary>
        private Graphics    m_tGraphic;

        /// <summary>
        /// Tabelle
        /// </summary>
        private ClassTable  m_tTable;

        /// <summary>
        /// Breite der Grafik
        /// </summary>
        private int         m_iGraphicWidth;

        /// <summary>
        /// Höhe der Grafik
        /// </summary>
        private int         m_iGraphicHeight;

        /// <summary>
        /// Titel
        /// </summary>
        private string      m_sTitle;

        /// <summary>
        /// Seitennummern drucken
        /// </summary>
        private bool        m_bAddPageNumbers;

        /// <summary>
        /// Rahmen?
        /// </summary>
        private bool        m_bDrawBorder;

        /// <summary>
        /// Zeilen?
        /// </summary>
        private bool        m_bDrawLines;

        /// <summary>
        /// Schriftart
        /// </summary>
        private Font        m_tFont;

        /// <summary>
        /// aktuelle Seite
        /// </summary>
        private int         m_iCurrentPageIndex;

        /// <summary>
        /// DPI Wert
        /// </summary>
        private int         m_iDPIValue;

        #endregion member variables

        #region constructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="tFont">Schriftart</param>
        /// <param name="tGraphic">Grafik</param>
        /// <param name="iWidth">Grafikbreite</param>
        /// <param name="iHeight">Grafikhöhe</param>
        /// <param name="tTable">Tabelle</param>
        public ClassPrintPreview(Font tFont, ref Graphics tGraphic, int iWidth, int iHeight, ClassTable tTable)
        {
            // Both constructors take the title, page-number, border and line options from the
            // static defaults; SetOptions overrides them afterwards.
            this.m_tFont = tFont;
            this.m_tGraphic = tGraphic;
            this.m_iGraphicWidth = iWidth;
            this.m_iGraphicHeight = iHeight;
            this.m_tTable = tTable;
            // The default title holds the timestamp taken when the static fields were first
            // initialised, so every preview in the same run shows the same time.
            this.m_sTitle = CPPRV_TITLE_DEF;
            this.m_bAddPageNumbers = CPPRV_ADDPAGENUMBERS_DEF;
            this.m_bDrawBorder = CPPRV_DRAWBORDER_DEF;
            this.m_bDrawLines = CPPRV_DRAWLINES_DEF;

            this.m_iCurrentPageIndex = 1;

            this.m_iDPIValue = CPPRV_DEF_DPI;
        }

        /// <summary>
        /// Konstruktor, ohne Referenz der Grafik
        /// </summary>
        /// <param name="tFont">Schriftart</param>
        /// <param name="tGraphic">Grafik</param>
        /// <param name="iWidth">Grafikbreite</param>
        /// <param name="iHeight">Grafikhöhe</param>
        /// <param name="tTable">Tabelle</param>
        public ClassPrintPreview(Font tFont, Graphics tGraphic, int iWidth, int iHeight, ClassTable tTable)
        {
            this.m_tFont = tFont;
            this.m_tGraphic = tGraphic;
            this.m_iGraphicWidth = iWidth;
            this.m_iGraphicHeight = iHeight;
            this.m_tTable = tTable;
            this.m_sTitle = CPPRV_TITLE_DEF;
            this.m_bAddPageNumbers = CPPRV_ADDPAGENUMBERS_DEF;
            this.m_bDrawBorder = CPPRV_DRAWBORDER_DEF;
            this.m_bDrawLines = CPPRV_DRAWLINES_DEF;

            // This constructor leaves the DPI value at 0 until SetDPIValue is called; CalcDPIValue
            // then returns its input unchanged.
            this.m_iCurrentPageIndex = 1;
        }

        #endregion constructor

        #endregion Declaration


        #region functions

        #region optionhandling

        /// <summary>
        /// speichern der Optionen für die Druckvorschau
        /// </summary>
        /// <param name="sTitle">Titel</param>
        /// <param name="bAddPageNumbers">Seitennummern anzeigen</param>
        /// <param name="bDrawLines">Zeilen zeichnen</param>
        /// <param name="bDrawBorder">Rahmen zeichnen</param>
        public void SetOptions(string sTitle, bool bAddPageNumbers, bool bDrawLines, bool bDrawBorder)
        {
            this.m_sTitle = sTitle;
            this.m_bAddPageNumbers = bAddPageNumbers;
            this.m_bDrawLines = bDrawLines;
            this.m_bDrawBorder = bDrawBorder;
        }

        #endregion optionhandling

        #region DPIValues/Calculation

        /// <summary>
        /// Funktion setzt den DPI Faktor. Dieser wird für die korrekte Berechnung
        /// von Grafikgrößen verwendet
        /// </summary>
        /// <param name="iDPIValue">der DPI Wert vom Drucker (als Beispiel logpixelsx)</param>
        public void SetDPIValue(int iDPIValue)
        {
            this.m_iDPIValue = iDPIValue;

            // A DPI of zero or less falls back to 96, so CalcDPIValue never scales by a
            // non-positive factor.
            if(this.m_iDPIValue <= 0)
            {
                this.m_iDPIValue = CPPRV_DEF_DPI;
            }
        }

        /// <summary>
        /// Funktion berechnet die DPI veränderten Werte. Es wird nur gerechnet, 
        /// wenn ein Werte gesetzt wurde (ungleich 0) und der Wert größer als
        /// der Standardwert für den Monitor (aktueller Standard, 96dpi) ist. 
        /// </summary>
        /// <param name="iOriginValue">alter Wert zur Berechnung (Pixel des Monitor)</param>
        /// <returns>neuer Drucker(DPI)-Wert für den aktuellen Drucker</returns>
        public int CalcDPIValue(int iOriginValue)
        {
            int iValue;

            // Only resolutions above 96 are scaled; 96 or lower returns the screen value
            // unchanged, so values are never shrunk.
            if(this.m_iDPIValue > CPPRV_DEF_DPI)
            {
                // Multiplying before dividing keeps precision in integer arithmetic, e.g. 100 px
                // at 300 dpi gives 100 * 300 / 96 = 312.
                iValue = iOriginValue * this.m_iDPIValue / CPPRV_DEF_DPI;
            }
            else
            {
                iValue = iOriginValue;
            }

            return iValue;
        } 

        #endregion DPIValues/Calculation

        #region printing

        #region pagefunctions

        /// <summary>
        /// Anzahl Seiten zum Drucken
        /// </summary>
        /// <returns>Anzahl Seiten im Druck</returns>
        public int GetPageCount()
        {
            int iLinesPrinted = 0;
            int iCurPage = 1;

            // Row 0 of the table is the header row that every page draws; one page holds
            // CPPRV_LINECOUNT data rows, and an empty table still counts as one page; 40 data
            // rows give 1 page, 41 give 2, 81 give 3.
            while((this.m_tTable.GetRows() - 1) > (iLinesPrinted + CPPRV_LINECOUNT))
            {
                iLinesPrinted += CPPRV_LINECOUNT;

                iCurPage++;
            }

            return iCurPage;
        }

        /// <summary>
        /// Funktion holt die aktuelle Seite
        /// </summary>
        /// <returns>Seitennummer zum Drucken</returns>
        public int GetCurrentPage()
        {
            return this.m_iCurrentPageIndex;
        }

        /// <summary>
        /// Funktion setzt die aktuelle Seite
        /// </summary>
        /// <param name="iPage">Seite zum Drucken</param>
        public void SetCurrentPage(int iPage)
        {
            // An out-of-range page is reset to page 1 rather than clamped to the last page.
            if((iPage < 1) || (iPage > GetPageCount()))
            {
                this.m_iCurrentPageIndex = 1;
            }
            else
            {
                this.m_iCurrentPageIndex = iPage;
            }
        }

        #endregion pagefunctions

        #region drawfunctions

        /// <summary>
        /// Funktion zeichnet den Header der Seite
        /// </summary>
        public void DrawHeader()
        {
            // benötigte Variablen
            SizeF tStringMeasurement;
            Font tFont;
            Brush tBrush;
            Pen tPen;

            // Titel zeichnen
            int iWidth;
            int iOffset = 17;
            // The side margin is a twentieth of the width (40 - 20); at 800 px wide it is 40 px.
            // DrawTable uses the same formula so the header line and the table edges stay aligned.
            int iLineOffset = m_iGraphicWidth / (CPPRV_LINECOUNT - 20);
            string sDraw;
            Point ptStart;
            Point ptEnd;

            // Schriftgröße berechnen (Grafikhöhe * Faktor)
            float fSize = this.m_iGraphicHeight * CPPRV_HEADER_FONT_PERC;

            // Font sizes are in pixels and scale with the graphic height; at 1100 px high the
            // title is 24.2 px.
            tFont = new Font(this.m_tFont.Name, fSize, this.m_tFont.Style, GraphicsUnit.Pixel);

            // Schriftwerkzeuge erstellen
            tBrush = new SolidBrush(Color.Black);
            tPen = new Pen(tBrush);

            sDraw = this.m_sTitle;
            tStringMeasurement = this.m_tGraphic.MeasureString(sDraw, tFont);
            iWidth = (int)tStringMeasurement.Width;

            // gestarteten String zum Zeichnen vorbereiten
            this.m_tGraphic.DrawString(sDraw, tFont, tBrush, (this.m_iGraphicWidth - iWidth) / 2, (this.m_iGraphicHeight / iOffset) - tFont.Height);

            ptStart = new Point(iLineOffset, (this.m_iGraphicHeight / iOffset) + iLineOffset);
            ptEnd = new Point(m_iGraphicWidth - iLineOffset, (this.m_iGraphicHeight / iOffset) + iLineOffset);

            this.m_tGraphic.DrawLine(tPen, ptStart, ptEnd);

            // Seitenzahl
            if (this.m_bAddPageNumbers)
            {
                // Schriftgröße berechnen (Grafikhöhe * Faktor)
                fSize = this.m_iGraphicHeight * CPPRV_HEADERPAGES_FONT_PERC;

                tFont.Dispose();
                tFont = new Font(this.m_tFont.Name, fSize, this.m_tFont.Style, GraphicsUnit.Pixel);

                // The total is recomputed from the table on each call, so the counter follows the
                // current row count.
                sDraw = "(" + this.m_iCurrentPageIndex.ToString() + " / " + (GetPageCount()).ToString() + ")";

                tStringMeasurement = this.m_tGraphic.MeasureString(sDraw, tFont);
                iWidth = (int)tStringMeasurement.Width;

                // gestarteten String zum Zeichnen vorbereiten
                this.m_tGraphic.DrawString(sDraw, tFont, tBrush, m_iGraphicWidth - iLineOffset - iWidth, 
                    (this.m_iGraphicHeight / iOffset) - (2 * (m_iGraphicHeight / 45)));
            }

            tFont.Dispose();
            tPen.Dispose();
            tBrush.Dispose();
        }

        /// <summary>
        /// Funktion zeichnet die Tabelle
        /// </summary>
        /// <param name="iStartRow">Zeilennummer mit der die Tabelle beginnt zu Zeichnen</param>
        /// <returns>Zeilennummer mit der die Tabelle endet</returns>
        public int DrawTable(int iStartRow)
        {
            // Variablen
            int iOffset = 12;
            int iOffsetColumn0 = 0;
            int iOffsetColumn1;
            int iLineOffset = m_iGraphicWidth / (CPPRV_LINECOUNT - 20);
            int iLineStringOffset;
            int iValue;
            int iSequenceStop = 0;
            int iNewLine;
            int iColumns;
            int iRow;
            String sDraw;
            Point ptStart;
            Point ptEnd;
            Rectangle rcFill;
            bool bLastLine = false;

            // Usable table height is the graphic height minus the header band (height / 12) and
            // one margin at top and bottom. At 800 x 1100: margin 40, 1100 - (91 + 80) = 929.
            iValue = m_iGraphicHeight - ((m_iGraphicHeight / iOffset) + (2 * iLineOffset));

            // Row height for the header row plus CPPRV_LINECOUNT data rows; 929 / 41 = 22 px,
            // giving a table 902 px high.
            iNewLine = iValue / (CPPRV_LINECOUNT + 1);

            // Rechteck erstellen
            Rectangle rcOutsideRectangle = new Rectangle(iLineOffset, (m_iGraphicHeight / iOffset) + iLineOffset, 
                m_iGraphicWidth - (2 * iLineOffset), iNewLine * (CPPRV_LINECOUNT + 1));

            // Abstand zwischen den Spalten berechnen
            iColumns = rcOutsideRectangle.Width / this.m_tTable.GetColumns();

            // benötigte Variablen
            Font tFont;
            Brush tBrush;
            Pen tPen;

            // Schriftgröße berechnen (Grafikhöhe * Faktor)
            float fSize = this.m_iGraphicHeight * CPPRV_CONTENT_FONT_PERC;

            tFont = new Font(this.m_tFont.Name, fSize, this.m_tFont.Style, GraphicsUnit.Pixel);

            // Schriftwerkzeuge erstellen
            tBrush = new SolidBrush(Color.Black);

            // Pen für die Linien erstellen
            tPen = new Pen(Color.Black);

            // Startzeile = Startzeile = erste Zeile
            sDraw = "";
            iSequenceStop = 0;

            // Runs CPPRV_LINECOUNT + 1 times: the first line is the header row, the rest are data
            // rows.
            for(iRow = 0; iRow <= CPPRV_LINECOUNT; iRow++)
            {
                // Westen drucken
                iOffsetColumn0 = iLineOffset;

                // Element drucken
                iLineStringOffset = rcOutsideRectangle.Top + (iRow * (rcOutsideRectangle.Height / CPPRV_LINECOUNT)) + 1;

                for (int j = 0; j < this.m_tTable.GetColumns(); j++)
                {
                    // Shifts each cell's text one pixel right of its column line.
                    iOffsetColumn0++;

                    sDraw = this.m_tTable.GetValue(j, iSequenceStop);

                    this.m_tGraphic.DrawString(sDraw, tFont, tBrush, iOffsetColumn0, iLineStringOffset);

                    // Abstand berechnen
                    if (j == 1)
                    {
                        iOffsetColumn0 += iColumns / 3;
                    }
                    else if (j == (this.m_tTable.GetColumns() - 1))
                    {
                        iOffsetColumn0 += iColumns + ((iColumns / 3) * 2 * 2);
                    }
                    else
                    {
                        iOffsetColumn0 += iColumns;
                    }
                }

                // Row 0 is always drawn first as the header, after which drawing jumps to
                // iStartRow. iStartRow is expected to be at least 1; with 0, row 0 would repeat on
                // every line.
                if (iSequenceStop == 0)
                {
                    iSequenceStop = iStartRow;
                }
                else
                {
                    iSequenceStop++;
                }

                // ist die Sequenz größer als die gesamte Anzahl der Zeilen, so 
                // breche den Vorgang ab und beende die Schleife
                if (iSequenceStop >= this.m_tTable.GetRows())
                {
                    bLastLine = true;
                    break;
                }

                // Schleife beenden, wenn das Maximum überschritten ist
                if (bLastLine)
                {
                    break;
                }
            }

            // vertikale Linien (Spalten) zeichnen
            iOffsetColumn0 = iLineOffset;

            for (int i = 0; i <= this.m_tTable.GetColumns(); i++)
            {
                // Westen drucken
                if (i == this.m_tTable.GetColumns())
                {
                    iOffsetColumn0 = rcOutsideRectangle.Right;
                }

                // Element drucken
                iOffsetColumn1 = rcOutsideRectangle.Top;

                // Point erstellen
                ptStart = new Point(iOffsetColumn0, iOffsetColumn1);

                // Element drucken
                iOffsetColumn1 = rcOutsideRectangle.Bottom;

                // Point erstellen
                ptEnd = new Point(iOffsetColumn0, iOffsetColumn1);

                // Linien nach Typ
                if ((i == 0) || (i == this.m_tTable.GetColumns()))
                {
                    if (this.m_bDrawBorder)
                    {
                        this.m_tGraphic.DrawLine(tPen, ptStart, ptEnd);
                    }
                }
                else
                {
                    if (this.m_bDrawLines)
                    {
                        this.m_tGraphic.DrawLine(tPen, ptStart, ptEnd);
                    }
                }

                // Abstand berechnen
                if (i == 1)
                {
                    iOffsetColumn0 += iColumns / 3;
                }
                else if (i == (this.m_tTable.GetColumns() - 1))
                {
                    iOffsetColumn0 += iColumns + ((iColumns / 3) * 2 * 2);
                }
                else
                {
                    iOffsetColumn0 += iColumns;
                }
            }

            // horizontale Linien (Zeilen) zeichnen
            for (int i = 0; i <= CPPRV_LINECOUNT + 1; i++)
            {
                iOffsetColumn0 = iLineOffset;

                // Element drucken
                iOffsetColumn1 = rcOutsideRectangle.Top + i * (rcOutsideRectangle.Height / CPPRV_LINECOUNT);

                // Point erstellen
                ptStart = new Point(iOffsetColumn0, iOffsetColumn1);

                // Element drucken
                iOffsetColumn0 = m_iGraphicWidth - iLineOffset;

                // Point erstellen
                ptEnd = new Point(iOffsetColumn0, iOffsetColumn1);

                // Linien nach Typ
                if ((i == 0) || (i == (CPPRV_LINECOUNT + 1)) || ((i + iStartRow) == (this.m_tTable.GetRows() + 1)))
                {
                    if (this.m_bDrawBorder)
                    {
                        this.m_tGraphic.DrawLine(tPen, ptStart, ptEnd);
                    }
                }
                else
                {
                    if (this.m_bDrawLines)
                    {
                        this.m_tGraphic.DrawLine(tPen, ptStart, ptEnd);
                    }
                }
            }

            // Rectangle zwischen letzten Element und Tabelle ausfüllen
            if (bLastLine)
            {
                // Paints white over everything below the last drawn row to erase the grid lines
                // drawn past the data. The extra pixels on each side and at the bottom also cover
                // the border's pixel width.
                rcFill = new Rectangle(iLineOffset - 1, (m_iGraphicHeight / iOffset) + iLineOffset + ((iRow + 1) * iNewLine) + 1, 
                    m_iGraphicWidth - (2 * iLineOffset) + 2, (iNewLine * (CPPRV_LINECOUNT - iRow)) + 2);

                // füllen
                using (SolidBrush tWhite = new SolidBrush(Color.White))
                    this.m_tGraphic.FillRectangle(tWhite, rcFill);
            }

            tFont.Dispose();
            tPen.Dispose();
            tBrush.Dispose();

            // Returns the next row to draw, i.e. the iStartRow for the next page. For example,
            // starting at 1 on a full page returns 41. On the last page it returns the table's row
            // count.
            return iSequenceStop;
        }

        #endregion drawfunctions

        #endregion printing

        #endregion functions
    }
}
