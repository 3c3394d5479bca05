using System;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ConsumptionCalc
{
    partial class FrmChild
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.PnlTop = new System.Windows.Forms.Panel();
            this.LblSum = new System.Windows.Forms.Label();
            this.LblAverage = new System.Windows.Forms.Label();
            this.LblDay = new System.Windows.Forms.Label();
            this.LblDate = new System.Windows.Forms.Label();
            this.LisMain = new System.Windows.Forms.ListView();
            this.ColHeadDate = new System.Windows.Forms.ColumnHeader();
            this.ColHeadDay = new System.Windows.Forms.ColumnHeader();
            this.ColHeadData1 = new System.Windows.Forms.ColumnHeader();
            this.ColHeadData2 = new System.Windows.Forms.ColumnHeader();
            this.ColHeadData3 = new System.Windows.Forms.ColumnHeader();
            this.ColHeadData4 = new System.Windows.Forms.ColumnHeader();
            this.ColHeadData5 = new System.Windows.Forms.ColumnHeader();
            this.ColHeadData6 = new System.Windows.Forms.ColumnHeader();
            this.ColHeadData7 = new System.Windows.Forms.ColumnHeader();
            this.ColHeadData8 = new System.Windows.Forms.ColumnHeader();
            this.ColHeadComment = new System.Windows.Forms.ColumnHeader();
            this.PopList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopEditValues = new System.Windows.Forms.ToolStripMenuItem();
            this.PopDeleteValues = new System.Windows.Forms.ToolStripMenuItem();
            this.PopLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.PopCut = new System.Windows.Forms.ToolStripMenuItem();
            this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.PopPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlTop.SuspendLayout();
            this.PopList.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlTop
            // 
            this.PnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(145)))), ((int)(((byte)(35)))));
            this.PnlTop.Controls.Add(this.LblSum);
            this.PnlTop.Controls.Add(this.LblAverage);
            this.PnlTop.Controls.Add(this.LblDay);
            this.PnlTop.Controls.Add(this.LblDate);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(840, 85);
            this.PnlTop.TabIndex = 2;
            // 
            // LblSum
            // 
            this.LblSum.AutoSize = true;
            this.LblSum.Location = new System.Drawing.Point(14, 60);
            this.LblSum.Name = "LblSum";
            this.LblSum.Size = new System.Drawing.Size(33, 15);
            this.LblSum.TabIndex = 3;
            this.LblSum.Text = "Sum";
            // 
            // LblAverage
            // 
            this.LblAverage.AutoSize = true;
            this.LblAverage.Location = new System.Drawing.Point(14, 43);
            this.LblAverage.Name = "LblAverage";
            this.LblAverage.Size = new System.Drawing.Size(51, 15);
            this.LblAverage.TabIndex = 2;
            this.LblAverage.Text = "Average";
            // 
            // LblDay
            // 
            this.LblDay.AutoSize = true;
            this.LblDay.Location = new System.Drawing.Point(14, 24);
            this.LblDay.Name = "LblDay";
            this.LblDay.Size = new System.Drawing.Size(28, 15);
            this.LblDay.TabIndex = 1;
            this.LblDay.Text = "Day";
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = true;
            this.LblDate.Location = new System.Drawing.Point(14, 6);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(33, 15);
            this.LblDate.TabIndex = 0;
            this.LblDate.Text = "Date";
            // 
            // LisMain
            // 
            this.LisMain.BackColor = System.Drawing.SystemColors.Window;
            this.LisMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColHeadDate,
            this.ColHeadDay,
            this.ColHeadData1,
            this.ColHeadData2,
            this.ColHeadData3,
            this.ColHeadData4,
            this.ColHeadData5,
            this.ColHeadData6,
            this.ColHeadData7,
            this.ColHeadData8,
            this.ColHeadComment});
            this.LisMain.ContextMenuStrip = this.PopList;
            this.LisMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LisMain.GridLines = true;
            this.LisMain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LisMain.Location = new System.Drawing.Point(0, 85);
            this.LisMain.Name = "LisMain";
            this.LisMain.Size = new System.Drawing.Size(840, 322);
            this.LisMain.TabIndex = 3;
            this.LisMain.UseCompatibleStateImageBehavior = false;
            this.LisMain.View = System.Windows.Forms.View.Details;
            this.LisMain.SelectedIndexChanged += new System.EventHandler(this.LisMain_Click);
            this.LisMain.DoubleClick += new System.EventHandler(this.LisMain_DoubleClick);
            this.LisMain.Click += new System.EventHandler(this.LisMain_Click);
            this.LisMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LisMain_KeyDown);
            // 
            // ColHeadDate
            // 
            this.ColHeadDate.Text = "Date";
            this.ColHeadDate.Width = 80;
            // 
            // ColHeadDay
            // 
            this.ColHeadDay.Text = "Day";
            this.ColHeadDay.Width = 40;
            // 
            // ColHeadData1
            // 
            this.ColHeadData1.Text = "Data 1";
            this.ColHeadData1.Width = 80;
            // 
            // ColHeadData2
            // 
            this.ColHeadData2.Text = "Data 2";
            this.ColHeadData2.Width = 80;
            // 
            // ColHeadData3
            // 
            this.ColHeadData3.Text = "Data 3";
            this.ColHeadData3.Width = 80;
            // 
            // ColHeadData4
            // 
            this.ColHeadData4.Text = "Data 4";
            this.ColHeadData4.Width = 80;
            // 
            // ColHeadData5
            // 
            this.ColHeadData5.Text = "Data 5";
            this.ColHeadData5.Width = 80;
            // 
            // ColHeadData6
            // 
            this.ColHeadData6.Text = "Data 6";
            this.ColHeadData6.Width = 80;
            // 
            // ColHeadData7
            // 
            this.ColHeadData7.Text = "Data 7";
            this.ColHeadData7.Width = 80;
            // 
            // ColHeadData8
            // 
            this.ColHeadData8.Text = "Data 8";
            this.ColHeadData8.Width = 80;
            // 
            // ColHeadComment
            // 
            this.ColHeadComment.Text = "Comment";
            this.ColHeadComment.Width = 100;
            // 
            // PopList
            // 
            this.PopList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopEditValues,
            this.PopDeleteValues,
            this.PopLine01,
            this.PopCut,
            this.PopCopy,
            this.PopPaste});
            this.PopList.Name = "PopList";
            this.PopList.Size = new System.Drawing.Size(154, 120);
            // 
            // PopEditValues
            // 
            this.PopEditValues.Name = "PopEditValues";
            this.PopEditValues.Size = new System.Drawing.Size(153, 22);
            this.PopEditValues.Text = "Edit values";
            this.PopEditValues.Click += new System.EventHandler(this.PopEditValues_Click);
            // 
            // PopDeleteValues
            // 
            this.PopDeleteValues.Name = "PopDeleteValues";
            this.PopDeleteValues.Size = new System.Drawing.Size(153, 22);
            this.PopDeleteValues.Text = "Delete values";
            this.PopDeleteValues.Click += new System.EventHandler(this.PopDeleteValues_Click);
            // 
            // PopLine01
            // 
            this.PopLine01.Name = "PopLine01";
            this.PopLine01.Size = new System.Drawing.Size(150, 6);
            // 
            // PopCut
            // 
            this.PopCut.Name = "PopCut";
            this.PopCut.Size = new System.Drawing.Size(153, 22);
            this.PopCut.Text = "Cut";
            this.PopCut.Click += new System.EventHandler(this.PopCut_Click);
            // 
            // PopCopy
            // 
            this.PopCopy.Name = "PopCopy";
            this.PopCopy.Size = new System.Drawing.Size(153, 22);
            this.PopCopy.Text = "Copy";
            this.PopCopy.Click += new System.EventHandler(this.PopCopy_Click);
            // 
            // PopPaste
            // 
            this.PopPaste.Name = "PopPaste";
            this.PopPaste.Size = new System.Drawing.Size(153, 22);
            this.PopPaste.Text = "Paste";
            this.PopPaste.Click += new System.EventHandler(this.PopPaste_Click);
            // 
            // FrmChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(840, 407);
            this.Controls.Add(this.LisMain);
            this.Controls.Add(this.PnlTop);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Name = "FrmChild";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Unnamed";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChild_FormClosing);
            this.Resize += new System.EventHandler(this.FrmChild_Resize);
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            this.PopList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel PnlTop;
        private System.Windows.Forms.Label LblSum;
        private System.Windows.Forms.Label LblAverage;
        private System.Windows.Forms.Label LblDay;
        private System.Windows.Forms.Label LblDate;
        private System.Windows.Forms.ListView LisMain;
        private System.Windows.Forms.ColumnHeader ColHeadDate;
        private System.Windows.Forms.ColumnHeader ColHeadDay;
        private System.Windows.Forms.ColumnHeader ColHeadData1;
        private System.Windows.Forms.ColumnHeader ColHeadData2;
        private System.Windows.Forms.ColumnHeader ColHeadData3;
        private System.Windows.Forms.ColumnHeader ColHeadData4;
        private System.Windows.Forms.ColumnHeader ColHeadData5;
        private System.Windows.Forms.ColumnHeader ColHeadData6;
        private System.Windows.Forms.ColumnHeader ColHeadData7;
        private System.Windows.Forms.ColumnHeader ColHeadData8;
        private System.Windows.Forms.ColumnHeader ColHeadComment;
        private ContextMenuStrip PopList;
        private ToolStripMenuItem PopEditValues;
        private ToolStripMenuItem PopDeleteValues;
        private ToolStripSeparator PopLine01;
        private ToolStripMenuItem PopCut;
        private ToolStripMenuItem PopCopy;
        private ToolStripMenuItem PopPaste;
    }
}
