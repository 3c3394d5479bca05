/*
 * Dialog for entering one day's values in eight numbered data rows plus a comment. The constructor
 * lays out the controls, applies font and colors, and groups the numbered row controls into
 * parallel lists by index. It then hides rows according to the options and sets the localized
 * texts. Because one handler serves all eight rows, each handler finds its row by locating the
 * sender in those lists. Leaving a data field compares its value with the row's "last" label and
 * can turn its text red; the values themselves stay in the public text boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace ConsumptionCalc
{
    public class FrmEditDay : Form
    {
        #region members

        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private ClassConsumption m_tConsumption;
        /// <summary>
        /// The four control lists and m_slLastValues are parallel: index i always refers to row
        /// i+1, so every handler can use one index across all of them.
        /// </summary>
        public List<TextBox> m_tlEdtData;
        public List<Label> m_tlLblData;
        public List<Label> m_tlLblLast;
        /// <summary>
        /// Holds one entry per data row and starts as empty strings. MenSetToYesterday copies these
        /// strings into the text boxes exactly as they are.
        /// </summary>
        public List<string> m_slLastValues;
        public List<Button> m_tlBtnDataDelete;

        #endregion

        #region components

        private System.ComponentModel.IContainer components;
        private Panel PnlBackground;
        public Label LblDate;
        public Label LblData1;
        public TextBox EdtData1;
        private Button BtnDataDelete1;
        public Label LblData2;
        public TextBox EdtData2;
        private Button BtnDataDelete2;
        public Label LblData3;
        public TextBox EdtData3;
        private Button BtnDataDelete3;
        public Label LblData4;
        public TextBox EdtData4;
        private Button BtnDataDelete4;
        public Label LblData5;
        public TextBox EdtData5;
        private Button BtnDataDelete5;
        public Label LblData6;
        public TextBox EdtData6;
        private Button BtnDataDelete6;
        public Label LblData7;
        public TextBox EdtData7;
        private Button BtnDataDelete7;
        public Label LblData8;
        public TextBox EdtData8;
        private Button BtnDataDelete8;
        private Button BtnCancel;
        private Button BtnOK;
        private Button BtnCommentDelete;
        public TextBox EdtComment;
        private Label LblComment;
        public Label LblLast4;
        public Label LblLast3;
        public Label LblLast2;
        public Label LblLast1;
        public Label LblLast8;
        public Label LblLast7;
        public Label LblLast6;
        public Label LblLast5;
        private MenuStrip MenMain;
        private ToolStripMenuItem MenEdit;
        private ToolStripMenuItem MenDeleteAll;
        private ToolStripMenuItem MenSetAllToZero;
        private ToolStripMenuItem MenSetToYesterday;

        #endregion

        #region public methods

        /// <summary>
        /// The order matters: controls must exist before the font and colors are applied, and the
        /// lists must be built before InitControls indexes them. SetLanguage runs last, so its
        /// texts replace the designer's captions.
        /// </summary>
        public FrmEditDay(Font tFont, ClassInit tLanguage, ClassOptions tOptions, ClassConsumption tConsumption)
        {
            InitializeComponent();
            this.Font = tFont;

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);

            m_tConsumption = tConsumption;

            BuildControlArray();
            InitControls();

            SetLanguage();
        }

        private void MenDeleteAll_Click(object sender, EventArgs e)
        {
            for (int iIndex = 0; iIndex < m_tlEdtData.Count; iIndex++)
            {
                m_tlEdtData[iIndex].Text = "";
            }
        }

        private void MenSetAllToZero_Click(object sender, EventArgs e)
        {
            for (int iIndex = 0; iIndex < m_tlEdtData.Count; iIndex++)
            {
                m_tlEdtData[iIndex].Text = ClassConsumption.CCON_DEFAULT_ZERO;
            }
        }

        /// <summary>
        /// Relies on m_slLastValues having as many entries as m_tlEdtData, which BuildControlArray
        /// ensures with eight each.
        /// </summary>
        private void MenSetToYesterday_Click(object sender, EventArgs e)
        {
            for (int iIndex = 0; iIndex < m_tlEdtData.Count; iIndex++)
            {
                m_tlEdtData[iIndex].Text = m_slLastValues[iIndex];
            }
        }

        /// <summary>
        /// All eight delete buttons use this handler. It matches the sender by reference to find
        /// the row, clears only that row's text box and stops at the first match.
        /// </summary>
        private void BtnDataDelete1_Click(object sender, EventArgs e)
        {
            for (int iIndex = 0; iIndex < m_tlBtnDataDelete.Count; iIndex++)
            {
                if (sender == m_tlBtnDataDelete[iIndex])
                {
                    m_tlEdtData[iIndex].Text = "";
                    return;
                }
            }
        }

        private void BtnCommentDelete_Click(object sender, EventArgs e)
        {
            EdtComment.Text = "";
        }

        /// <summary>
        /// All eight data fields share this Leave handler. The warning result is only shown as a
        /// text color here, and the returned flag is ignored.
        /// </summary>
        private void EdtData1_Leave(object sender, EventArgs e)
        {
            for (int iIndex = 0; iIndex < m_tlEdtData.Count; iIndex++)
            {
                if (sender == m_tlEdtData[iIndex])
                {
                    CheckDataForWarning(iIndex);
                    return;
                }
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Returns true and paints the field red when the current value and the "last" value
        /// satisfy the configured comparison. Types 0 to 4 mean current &lt;, &lt;=, ==, &gt;= and
        /// &gt; last; any other type never warns. For example, with type 0, current 3 and last 5
        /// turn the field red. The early returns for a disabled option or empty text leave the
        /// existing color unchanged.
        /// </summary>
        private bool CheckDataForWarning(int iColumn)
        {
            bool bShowWarning = false;
            string sCurrent;
            string sLast;
            double dCurrent;
            double dLast;

            if (!m_tOptions.m_bShowYesterdayWarning)
            {
                return false;
            }

            sCurrent = m_tlEdtData[iColumn].Text;
            sLast = m_tlLblLast[iColumn].Text;

            if ((sCurrent == null) || (sCurrent.Length == 0) ||
               (sLast == null) || (sLast.Length == 0))
            {
                return false;
            }

            sCurrent = m_tConsumption.ReplaceToExternalDecimalSeparatorCustom(sCurrent, m_tOptions.m_sDecimalSeparator);
            sLast = m_tConsumption.ReplaceToExternalDecimalSeparatorCustom(sLast, m_tOptions.m_sDecimalSeparator);
            // Drops the first and last character of the label text before parsing, so a
            // five-character text keeps its middle three. The label text needs at least two
            // characters here.
            sLast = sLast.Substring(1, sLast.Length - 2);
            
            // Both sides are compared as doubles, so type 2 warns only on exact equality after
            // parsing.
            dCurrent = m_tConsumption.GetDouble(sCurrent, 0);
            dLast = m_tConsumption.GetDouble(sLast, 0);

            if ((m_tOptions.m_iYesterdayWarningType == 0) && (dCurrent < dLast))
            {
                bShowWarning = true;
            }

            if ((m_tOptions.m_iYesterdayWarningType == 1) && (dCurrent <= dLast))
            {
                bShowWarning = true;
            }

            if ((m_tOptions.m_iYesterdayWarningType == 2) && (dCurrent == dLast))
            {
                bShowWarning = true;
            }

            if ((m_tOptions.m_iYesterdayWarningType == 3) && (dCurrent >= dLast))
            {
                bShowWarning = true;
            }

            if ((m_tOptions.m_iYesterdayWarningType == 4) && (dCurrent > dLast))
            {
                bShowWarning = true;
            }

            if (bShowWarning)
            {
                m_tlEdtData[iColumn].ForeColor = Color.Red;
            }
            else
            {
                // The comment label's text color serves as the normal color, so a field that no
                // longer warns loses its red.
                m_tlEdtData[iColumn].ForeColor = LblComment.ForeColor;
            }

            return bShowWarning;            
        }


        /// <summary>
        /// Fills each list in row order 1 to 8, which gives eight entries per list. The later loops
        /// take their bounds from these lists.
        /// </summary>
        private void BuildControlArray()
        {
            m_tlEdtData = new List<TextBox>()
            {
                EdtData1,
                EdtData2,
                EdtData3,
                EdtData4,
                EdtData5,
                EdtData6,
                EdtData7,
                EdtData8
            };

            m_tlLblData = new List<Label>()
            {
                LblData1,
                LblData2,
                LblData3,
                LblData4,
                LblData5,
                LblData6,
                LblData7,
                LblData8
            };

            m_tlLblLast = new List<Label>()
            {
                LblLast1,
                LblLast2,
                LblLast3,
                LblLast4,
                LblLast5,
                LblLast6,
                LblLast7,
                LblLast8
            };

            m_tlBtnDataDelete = new List<Button>()
            {
                BtnDataDelete1,
                BtnDataDelete2,
                BtnDataDelete3,
                BtnDataDelete4,
                BtnDataDelete5,
                BtnDataDelete6,
                BtnDataDelete7,
                BtnDataDelete8
            };

            // Adds one empty string per text box so the list indexes line up with the rows.
            m_slLastValues = new List<string>();
            for (int iIndex = 0; iIndex < m_tlEdtData.Count; iIndex++)
            {
                m_slLastValues.Add("");
            }
        }

        /// <summary>
        /// Loops to CCON_COLCOUNT_DATA, which must not exceed the eight entries per list. The
        /// "last" labels first follow the show option. An inactive column then hides all four
        /// controls of its row, but only when hiding is enabled; otherwise the designer's
        /// visibility stays.
        /// </summary>
        private void InitControls()
        {
            for (int iIndex = 0; iIndex < ClassConsumption.CCON_COLCOUNT_DATA; iIndex++)
            {
                m_tlLblLast[iIndex].Visible = m_tOptions.m_bShowYesterdayValues;

                if (m_tOptions.m_bHideInactiveColumns)
                {
                    if (!m_tConsumption.IsColumnActive(iIndex))
                    {
                        m_tlLblData[iIndex].Visible = false;
                        m_tlEdtData[iIndex].Visible = false;
                        m_tlLblLast[iIndex].Visible = false;
                        m_tlBtnDataDelete[iIndex].Visible = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// Each lookup passes an English default. A single "Delete" caption is fetched once and
        /// copied to all eight row buttons and the comment button.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmEditDay.Caption", "Edit day data");

            MenEdit.Text = m_tLanguage.EntryGetString("FrmEditDay.MenEdit", "Edit");
            MenDeleteAll.Text = m_tLanguage.EntryGetString("FrmEditDay.MenDeleteAll", "Delete all");
            MenSetAllToZero.Text = m_tLanguage.EntryGetString("FrmEditDay.MenSetAllToZero", "Set all to zero");
            MenSetToYesterday.Text = m_tLanguage.EntryGetString("FrmEditDay.MenSetToYesterday", "Set to yesterday\'s values");

            BtnDataDelete1.Text = m_tLanguage.EntryGetString("FrmEditDay.BtnDataDelete", "Delete");
            BtnDataDelete2.Text = BtnDataDelete1.Text;
            BtnDataDelete3.Text = BtnDataDelete1.Text;
            BtnDataDelete4.Text = BtnDataDelete1.Text;
            BtnDataDelete5.Text = BtnDataDelete1.Text;
            BtnDataDelete6.Text = BtnDataDelete1.Text;
            BtnDataDelete7.Text = BtnDataDelete1.Text;
            BtnDataDelete8.Text = BtnDataDelete1.Text;
            BtnCommentDelete.Text = BtnDataDelete1.Text;
            LblComment.Text = m_tLanguage.EntryGetString("FrmEditDay.LblComment", "Comment");

            BtnOK.Text = m_tLanguage.EntryGetString("FrmEditDay.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmEditDay.BtnCancel", "Cancel");
        }
        #endregion

        #region windowscode

        /// <summary>
        /// Disposes the designer's component container when disposing managed resources, then lets
        /// the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The eight data fields share EdtData1_Leave and the eight delete
        /// buttons share BtnDataDelete1_Click, which is why those handlers search for the sender.
        /// Data fields accept at most ten characters, and OK and Cancel close the dialog by setting
        /// its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.LblLast8 = new System.Windows.Forms.Label();
            this.LblLast7 = new System.Windows.Forms.Label();
            this.LblLast6 = new System.Windows.Forms.Label();
            this.LblLast5 = new System.Windows.Forms.Label();
            this.LblLast4 = new System.Windows.Forms.Label();
            this.LblLast3 = new System.Windows.Forms.Label();
            this.LblLast2 = new System.Windows.Forms.Label();
            this.LblLast1 = new System.Windows.Forms.Label();
            this.BtnCommentDelete = new System.Windows.Forms.Button();
            this.EdtComment = new System.Windows.Forms.TextBox();
            this.LblComment = new System.Windows.Forms.Label();
            this.BtnDataDelete8 = new System.Windows.Forms.Button();
            this.EdtData8 = new System.Windows.Forms.TextBox();
            this.LblData8 = new System.Windows.Forms.Label();
            this.BtnDataDelete7 = new System.Windows.Forms.Button();
            this.EdtData7 = new System.Windows.Forms.TextBox();
            this.LblData7 = new System.Windows.Forms.Label();
            this.BtnDataDelete6 = new System.Windows.Forms.Button();
            this.EdtData6 = new System.Windows.Forms.TextBox();
            this.LblData6 = new System.Windows.Forms.Label();
            this.BtnDataDelete5 = new System.Windows.Forms.Button();
            this.EdtData5 = new System.Windows.Forms.TextBox();
            this.LblData5 = new System.Windows.Forms.Label();
            this.BtnDataDelete4 = new System.Windows.Forms.Button();
            this.EdtData4 = new System.Windows.Forms.TextBox();
            this.LblData4 = new System.Windows.Forms.Label();
            this.BtnDataDelete3 = new System.Windows.Forms.Button();
            this.EdtData3 = new System.Windows.Forms.TextBox();
            this.LblData3 = new System.Windows.Forms.Label();
            this.BtnDataDelete2 = new System.Windows.Forms.Button();
            this.EdtData2 = new System.Windows.Forms.TextBox();
            this.LblData2 = new System.Windows.Forms.Label();
            this.BtnDataDelete1 = new System.Windows.Forms.Button();
            this.EdtData1 = new System.Windows.Forms.TextBox();
            this.LblData1 = new System.Windows.Forms.Label();
            this.LblDate = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSetAllToZero = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSetToYesterday = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlBackground.SuspendLayout();
            this.MenMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.LblLast8);
            this.PnlBackground.Controls.Add(this.LblLast7);
            this.PnlBackground.Controls.Add(this.LblLast6);
            this.PnlBackground.Controls.Add(this.LblLast5);
            this.PnlBackground.Controls.Add(this.LblLast4);
            this.PnlBackground.Controls.Add(this.LblLast3);
            this.PnlBackground.Controls.Add(this.LblLast2);
            this.PnlBackground.Controls.Add(this.LblLast1);
            this.PnlBackground.Controls.Add(this.BtnCommentDelete);
            this.PnlBackground.Controls.Add(this.EdtComment);
            this.PnlBackground.Controls.Add(this.LblComment);
            this.PnlBackground.Controls.Add(this.BtnDataDelete8);
            this.PnlBackground.Controls.Add(this.EdtData8);
            this.PnlBackground.Controls.Add(this.LblData8);
            this.PnlBackground.Controls.Add(this.BtnDataDelete7);
            this.PnlBackground.Controls.Add(this.EdtData7);
            this.PnlBackground.Controls.Add(this.LblData7);
            this.PnlBackground.Controls.Add(this.BtnDataDelete6);
            this.PnlBackground.Controls.Add(this.EdtData6);
            this.PnlBackground.Controls.Add(this.LblData6);
            this.PnlBackground.Controls.Add(this.BtnDataDelete5);
            this.PnlBackground.Controls.Add(this.EdtData5);
            this.PnlBackground.Controls.Add(this.LblData5);
            this.PnlBackground.Controls.Add(this.BtnDataDelete4);
            this.PnlBackground.Controls.Add(this.EdtData4);
            this.PnlBackground.Controls.Add(this.LblData4);
            this.PnlBackground.Controls.Add(this.BtnDataDelete3);
            this.PnlBackground.Controls.Add(this.EdtData3);
            this.PnlBackground.Controls.Add(this.LblData3);
            this.PnlBackground.Controls.Add(this.BtnDataDelete2);
            this.PnlBackground.Controls.Add(this.EdtData2);
            this.PnlBackground.Controls.Add(this.LblData2);
            this.PnlBackground.Controls.Add(this.BtnDataDelete1);
            this.PnlBackground.Controls.Add(this.EdtData1);
            this.PnlBackground.Controls.Add(this.LblData1);
            this.PnlBackground.Controls.Add(this.LblDate);
            this.PnlBackground.Location = new System.Drawing.Point(0, 27);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(506, 369);
            this.PnlBackground.TabIndex = 0;
            // 
            // LblLast8
            // 
            this.LblLast8.AutoSize = true;
            this.LblLast8.Location = new System.Drawing.Point(276, 296);
            this.LblLast8.Name = "LblLast8";
            this.LblLast8.Size = new System.Drawing.Size(40, 15);
            this.LblLast8.TabIndex = 31;
            this.LblLast8.Text = "Last 8";
            this.LblLast8.Visible = false;
            // 
            // LblLast7
            // 
            this.LblLast7.AutoSize = true;
            this.LblLast7.Location = new System.Drawing.Point(276, 261);
            this.LblLast7.Name = "LblLast7";
            this.LblLast7.Size = new System.Drawing.Size(40, 15);
            this.LblLast7.TabIndex = 27;
            this.LblLast7.Text = "Last 7";
            this.LblLast7.Visible = false;
            // 
            // LblLast6
            // 
            this.LblLast6.AutoSize = true;
            this.LblLast6.Location = new System.Drawing.Point(276, 225);
            this.LblLast6.Name = "LblLast6";
            this.LblLast6.Size = new System.Drawing.Size(40, 15);
            this.LblLast6.TabIndex = 23;
            this.LblLast6.Text = "Last 6";
            this.LblLast6.Visible = false;
            // 
            // LblLast5
            // 
            this.LblLast5.AutoSize = true;
            this.LblLast5.Location = new System.Drawing.Point(276, 191);
            this.LblLast5.Name = "LblLast5";
            this.LblLast5.Size = new System.Drawing.Size(40, 15);
            this.LblLast5.TabIndex = 19;
            this.LblLast5.Text = "Last 5";
            this.LblLast5.Visible = false;
            // 
            // LblLast4
            // 
            this.LblLast4.AutoSize = true;
            this.LblLast4.Location = new System.Drawing.Point(276, 156);
            this.LblLast4.Name = "LblLast4";
            this.LblLast4.Size = new System.Drawing.Size(40, 15);
            this.LblLast4.TabIndex = 15;
            this.LblLast4.Text = "Last 4";
            this.LblLast4.Visible = false;
            // 
            // LblLast3
            // 
            this.LblLast3.AutoSize = true;
            this.LblLast3.Location = new System.Drawing.Point(276, 120);
            this.LblLast3.Name = "LblLast3";
            this.LblLast3.Size = new System.Drawing.Size(40, 15);
            this.LblLast3.TabIndex = 11;
            this.LblLast3.Text = "Last 3";
            this.LblLast3.Visible = false;
            // 
            // LblLast2
            // 
            this.LblLast2.AutoSize = true;
            this.LblLast2.Location = new System.Drawing.Point(276, 85);
            this.LblLast2.Name = "LblLast2";
            this.LblLast2.Size = new System.Drawing.Size(40, 15);
            this.LblLast2.TabIndex = 7;
            this.LblLast2.Text = "Last 2";
            this.LblLast2.Visible = false;
            // 
            // LblLast1
            // 
            this.LblLast1.AutoSize = true;
            this.LblLast1.Location = new System.Drawing.Point(276, 50);
            this.LblLast1.Name = "LblLast1";
            this.LblLast1.Size = new System.Drawing.Size(40, 15);
            this.LblLast1.TabIndex = 3;
            this.LblLast1.Text = "Last 1";
            this.LblLast1.Visible = false;
            // 
            // BtnCommentDelete
            // 
            this.BtnCommentDelete.BackColor = System.Drawing.SystemColors.Control;
            this.BtnCommentDelete.Location = new System.Drawing.Point(375, 325);
            this.BtnCommentDelete.Name = "BtnCommentDelete";
            this.BtnCommentDelete.Size = new System.Drawing.Size(87, 26);
            this.BtnCommentDelete.TabIndex = 35;
            this.BtnCommentDelete.Text = "Delete";
            this.BtnCommentDelete.UseVisualStyleBackColor = false;
            this.BtnCommentDelete.Click += new System.EventHandler(this.BtnCommentDelete_Click);
            // 
            // EdtComment
            // 
            this.EdtComment.Location = new System.Drawing.Point(160, 327);
            this.EdtComment.Name = "EdtComment";
            this.EdtComment.Size = new System.Drawing.Size(159, 21);
            this.EdtComment.TabIndex = 34;
            // 
            // LblComment
            // 
            this.LblComment.AutoSize = true;
            this.LblComment.Location = new System.Drawing.Point(41, 330);
            this.LblComment.Name = "LblComment";
            this.LblComment.Size = new System.Drawing.Size(61, 15);
            this.LblComment.TabIndex = 33;
            this.LblComment.Text = "Comment";
            // 
            // BtnDataDelete8
            // 
            this.BtnDataDelete8.BackColor = System.Drawing.SystemColors.Control;
            this.BtnDataDelete8.Location = new System.Drawing.Point(375, 290);
            this.BtnDataDelete8.Name = "BtnDataDelete8";
            this.BtnDataDelete8.Size = new System.Drawing.Size(87, 26);
            this.BtnDataDelete8.TabIndex = 32;
            this.BtnDataDelete8.Text = "Delete";
            this.BtnDataDelete8.UseVisualStyleBackColor = false;
            this.BtnDataDelete8.Click += new System.EventHandler(this.BtnDataDelete1_Click);
            // 
            // EdtData8
            // 
            this.EdtData8.Location = new System.Drawing.Point(160, 292);
            this.EdtData8.MaxLength = 10;
            this.EdtData8.Name = "EdtData8";
            this.EdtData8.Size = new System.Drawing.Size(110, 21);
            this.EdtData8.TabIndex = 30;
            this.EdtData8.Leave += new System.EventHandler(this.EdtData1_Leave);
            // 
            // LblData8
            // 
            this.LblData8.AutoSize = true;
            this.LblData8.Location = new System.Drawing.Point(41, 295);
            this.LblData8.Name = "LblData8";
            this.LblData8.Size = new System.Drawing.Size(43, 15);
            this.LblData8.TabIndex = 29;
            this.LblData8.Text = "Data 8";
            // 
            // BtnDataDelete7
            // 
            this.BtnDataDelete7.BackColor = System.Drawing.SystemColors.Control;
            this.BtnDataDelete7.Location = new System.Drawing.Point(375, 255);
            this.BtnDataDelete7.Name = "BtnDataDelete7";
            this.BtnDataDelete7.Size = new System.Drawing.Size(87, 26);
            this.BtnDataDelete7.TabIndex = 28;
            this.BtnDataDelete7.Text = "Delete";
            this.BtnDataDelete7.UseVisualStyleBackColor = false;
            this.BtnDataDelete7.Click += new System.EventHandler(this.BtnDataDelete1_Click);
            // 
            // EdtData7
            // 
            this.EdtData7.Location = new System.Drawing.Point(160, 257);
            this.EdtData7.MaxLength = 10;
            this.EdtData7.Name = "EdtData7";
            this.EdtData7.Size = new System.Drawing.Size(110, 21);
            this.EdtData7.TabIndex = 26;
            this.EdtData7.Leave += new System.EventHandler(this.EdtData1_Leave);
            // 
            // LblData7
            // 
            this.LblData7.AutoSize = true;
            this.LblData7.Location = new System.Drawing.Point(41, 260);
            this.LblData7.Name = "LblData7";
            this.LblData7.Size = new System.Drawing.Size(43, 15);
            this.LblData7.TabIndex = 25;
            this.LblData7.Text = "Data 7";
            // 
            // BtnDataDelete6
            // 
            this.BtnDataDelete6.BackColor = System.Drawing.SystemColors.Control;
            this.BtnDataDelete6.Location = new System.Drawing.Point(375, 219);
            this.BtnDataDelete6.Name = "BtnDataDelete6";
            this.BtnDataDelete6.Size = new System.Drawing.Size(87, 26);
            this.BtnDataDelete6.TabIndex = 24;
            this.BtnDataDelete6.Text = "Delete";
            this.BtnDataDelete6.UseVisualStyleBackColor = false;
            this.BtnDataDelete6.Click += new System.EventHandler(this.BtnDataDelete1_Click);
            // 
            // EdtData6
            // 
            this.EdtData6.Location = new System.Drawing.Point(160, 222);
            this.EdtData6.MaxLength = 10;
            this.EdtData6.Name = "EdtData6";
            this.EdtData6.Size = new System.Drawing.Size(110, 21);
            this.EdtData6.TabIndex = 22;
            this.EdtData6.Leave += new System.EventHandler(this.EdtData1_Leave);
            // 
            // LblData6
            // 
            this.LblData6.AutoSize = true;
            this.LblData6.Location = new System.Drawing.Point(41, 225);
            this.LblData6.Name = "LblData6";
            this.LblData6.Size = new System.Drawing.Size(43, 15);
            this.LblData6.TabIndex = 21;
            this.LblData6.Text = "Data 6";
            // 
            // BtnDataDelete5
            // 
            this.BtnDataDelete5.BackColor = System.Drawing.SystemColors.Control;
            this.BtnDataDelete5.Location = new System.Drawing.Point(375, 185);
            this.BtnDataDelete5.Name = "BtnDataDelete5";
            this.BtnDataDelete5.Size = new System.Drawing.Size(87, 26);
            this.BtnDataDelete5.TabIndex = 20;
            this.BtnDataDelete5.Text = "Delete";
            this.BtnDataDelete5.UseVisualStyleBackColor = false;
            this.BtnDataDelete5.Click += new System.EventHandler(this.BtnDataDelete1_Click);
            // 
            // EdtData5
            // 
            this.EdtData5.Location = new System.Drawing.Point(160, 187);
            this.EdtData5.MaxLength = 10;
            this.EdtData5.Name = "EdtData5";
            this.EdtData5.Size = new System.Drawing.Size(110, 21);
            this.EdtData5.TabIndex = 18;
            this.EdtData5.Leave += new System.EventHandler(this.EdtData1_Leave);
            // 
            // LblData5
            // 
            this.LblData5.AutoSize = true;
            this.LblData5.Location = new System.Drawing.Point(41, 190);
            this.LblData5.Name = "LblData5";
            this.LblData5.Size = new System.Drawing.Size(43, 15);
            this.LblData5.TabIndex = 17;
            this.LblData5.Text = "Data 5";
            // 
            // BtnDataDelete4
            // 
            this.BtnDataDelete4.BackColor = System.Drawing.SystemColors.Control;
            this.BtnDataDelete4.Location = new System.Drawing.Point(375, 150);
            this.BtnDataDelete4.Name = "BtnDataDelete4";
            this.BtnDataDelete4.Size = new System.Drawing.Size(87, 26);
            this.BtnDataDelete4.TabIndex = 16;
            this.BtnDataDelete4.Text = "Delete";
            this.BtnDataDelete4.UseVisualStyleBackColor = false;
            this.BtnDataDelete4.Click += new System.EventHandler(this.BtnDataDelete1_Click);
            // 
            // EdtData4
            // 
            this.EdtData4.Location = new System.Drawing.Point(160, 152);
            this.EdtData4.MaxLength = 10;
            this.EdtData4.Name = "EdtData4";
            this.EdtData4.Size = new System.Drawing.Size(110, 21);
            this.EdtData4.TabIndex = 14;
            this.EdtData4.Leave += new System.EventHandler(this.EdtData1_Leave);
            // 
            // LblData4
            // 
            this.LblData4.AutoSize = true;
            this.LblData4.Location = new System.Drawing.Point(41, 155);
            this.LblData4.Name = "LblData4";
            this.LblData4.Size = new System.Drawing.Size(43, 15);
            this.LblData4.TabIndex = 13;
            this.LblData4.Text = "Data 4";
            // 
            // BtnDataDelete3
            // 
            this.BtnDataDelete3.BackColor = System.Drawing.SystemColors.Control;
            this.BtnDataDelete3.Location = new System.Drawing.Point(375, 114);
            this.BtnDataDelete3.Name = "BtnDataDelete3";
            this.BtnDataDelete3.Size = new System.Drawing.Size(87, 26);
            this.BtnDataDelete3.TabIndex = 12;
            this.BtnDataDelete3.Text = "Delete";
            this.BtnDataDelete3.UseVisualStyleBackColor = false;
            this.BtnDataDelete3.Click += new System.EventHandler(this.BtnDataDelete1_Click);
            // 
            // EdtData3
            // 
            this.EdtData3.Location = new System.Drawing.Point(160, 117);
            this.EdtData3.MaxLength = 10;
            this.EdtData3.Name = "EdtData3";
            this.EdtData3.Size = new System.Drawing.Size(110, 21);
            this.EdtData3.TabIndex = 10;
            this.EdtData3.Leave += new System.EventHandler(this.EdtData1_Leave);
            // 
            // LblData3
            // 
            this.LblData3.AutoSize = true;
            this.LblData3.Location = new System.Drawing.Point(41, 120);
            this.LblData3.Name = "LblData3";
            this.LblData3.Size = new System.Drawing.Size(43, 15);
            this.LblData3.TabIndex = 9;
            this.LblData3.Text = "Data 3";
            // 
            // BtnDataDelete2
            // 
            this.BtnDataDelete2.BackColor = System.Drawing.SystemColors.Control;
            this.BtnDataDelete2.Location = new System.Drawing.Point(375, 80);
            this.BtnDataDelete2.Name = "BtnDataDelete2";
            this.BtnDataDelete2.Size = new System.Drawing.Size(87, 26);
            this.BtnDataDelete2.TabIndex = 8;
            this.BtnDataDelete2.Text = "Delete";
            this.BtnDataDelete2.UseVisualStyleBackColor = false;
            this.BtnDataDelete2.Click += new System.EventHandler(this.BtnDataDelete1_Click);
            // 
            // EdtData2
            // 
            this.EdtData2.Location = new System.Drawing.Point(160, 82);
            this.EdtData2.MaxLength = 10;
            this.EdtData2.Name = "EdtData2";
            this.EdtData2.Size = new System.Drawing.Size(110, 21);
            this.EdtData2.TabIndex = 6;
            this.EdtData2.Leave += new System.EventHandler(this.EdtData1_Leave);
            // 
            // LblData2
            // 
            this.LblData2.AutoSize = true;
            this.LblData2.Location = new System.Drawing.Point(41, 85);
            this.LblData2.Name = "LblData2";
            this.LblData2.Size = new System.Drawing.Size(43, 15);
            this.LblData2.TabIndex = 5;
            this.LblData2.Text = "Data 2";
            // 
            // BtnDataDelete1
            // 
            this.BtnDataDelete1.BackColor = System.Drawing.SystemColors.Control;
            this.BtnDataDelete1.Location = new System.Drawing.Point(375, 44);
            this.BtnDataDelete1.Name = "BtnDataDelete1";
            this.BtnDataDelete1.Size = new System.Drawing.Size(87, 26);
            this.BtnDataDelete1.TabIndex = 4;
            this.BtnDataDelete1.Text = "Delete";
            this.BtnDataDelete1.UseVisualStyleBackColor = false;
            this.BtnDataDelete1.Click += new System.EventHandler(this.BtnDataDelete1_Click);
            // 
            // EdtData1
            // 
            this.EdtData1.Location = new System.Drawing.Point(160, 46);
            this.EdtData1.MaxLength = 10;
            this.EdtData1.Name = "EdtData1";
            this.EdtData1.Size = new System.Drawing.Size(110, 21);
            this.EdtData1.TabIndex = 2;
            this.EdtData1.Leave += new System.EventHandler(this.EdtData1_Leave);
            // 
            // LblData1
            // 
            this.LblData1.AutoSize = true;
            this.LblData1.Location = new System.Drawing.Point(41, 50);
            this.LblData1.Name = "LblData1";
            this.LblData1.Size = new System.Drawing.Size(43, 15);
            this.LblData1.TabIndex = 1;
            this.LblData1.Text = "Data 1";
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = true;
            this.LblDate.Location = new System.Drawing.Point(41, 15);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(33, 15);
            this.LblDate.TabIndex = 0;
            this.LblDate.Text = "Date";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(256, 407);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(140, 407);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenEdit});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(506, 25);
            this.MenMain.TabIndex = 3;
            this.MenMain.Text = "menuStrip1";
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenDeleteAll,
            this.MenSetAllToZero,
            this.MenSetToYesterday});
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Size = new System.Drawing.Size(42, 21);
            this.MenEdit.Text = "Edit";
            // 
            // MenDeleteAll
            // 
            this.MenDeleteAll.Name = "MenDeleteAll";
            this.MenDeleteAll.ShortcutKeyDisplayString = "";
            this.MenDeleteAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.MenDeleteAll.Size = new System.Drawing.Size(260, 22);
            this.MenDeleteAll.Text = "Delete all";
            this.MenDeleteAll.Click += new System.EventHandler(this.MenDeleteAll_Click);
            // 
            // MenSetAllToZero
            // 
            this.MenSetAllToZero.Name = "MenSetAllToZero";
            this.MenSetAllToZero.ShortcutKeyDisplayString = "";
            this.MenSetAllToZero.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.MenSetAllToZero.Size = new System.Drawing.Size(260, 22);
            this.MenSetAllToZero.Text = "Set all to zero";
            this.MenSetAllToZero.Click += new System.EventHandler(this.MenSetAllToZero_Click);
            // 
            // MenSetToYesterday
            // 
            this.MenSetToYesterday.Name = "MenSetToYesterday";
            this.MenSetToYesterday.ShortcutKeyDisplayString = "";
            this.MenSetToYesterday.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.MenSetToYesterday.Size = new System.Drawing.Size(260, 22);
            this.MenSetToYesterday.Text = "Set to yesterdays values";
            this.MenSetToYesterday.Click += new System.EventHandler(this.MenSetToYesterday_Click);
            // 
            // FrmEditDay
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(506, 440);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Controls.Add(this.MenMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.MenMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditDay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit day values";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion windowscode

    }
}
