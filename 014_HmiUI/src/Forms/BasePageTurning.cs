/*
 * A paged list dialog shows one page at a time in a grid, with a 1-based current page moved by a
 * page combo box and first, previous and next links. Each move clears the grid through TurnPage. A
 * subclass sets _pageCount and then calls InitData, which fills the combo box, returns to page 1,
 * adds a fill button column and shows the first page. Overriding TurnPage is how the rows for
 * CurPage get drawn. The OK and Cancel links only set DialogResult, and SaveRes is the hook for
 * handing back a result.
 */
using System;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI.Forms
{
    public class BasePageTurning : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before InitData runs, because the combo box gets one entry per page; with 0,
        /// no entries are added.
        /// </summary>
        protected int _pageCount;
        /// <summary>
        /// 1-based; the previous and next links keep it between 1 and _pageCount.
        /// </summary>
        private int _curPage;
        private LinkLabel _llbTurnNext;
        protected DataGridView _dgDataList;
        private LinkLabel _llbReturnPre;
        private DataGridViewTextBoxColumn _colIndex;
        private TableLayoutPanel tableLayoutPanel1;
        protected ComboBox _cbChosPage;
        private LinkLabel _llbTurnToFirstPg;
        private LinkLabel _llbOk;
        private LinkLabel _llbCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public int CurPage
        {
            get { return _curPage; }
        }

        public BasePageTurning()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
        }

        /// <summary>
        /// Each call appends again, so calling it twice doubles the combo entries and adds a second
        /// button column.
        /// </summary>
        protected virtual void InitData()
        {
            for (int i = 1; i <= _pageCount; i++)
            {
                _cbChosPage.Items.Add(i.ToString());
            }
            _curPage = 1;
            DataGridViewButtonColumn btnColumn;
            btnColumn = new DataGridViewButtonColumn();
            btnColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _dgDataList.Columns.Add(btnColumn);
            TurnPage();
        }

        /// <summary>
        /// Only clears the rows, so an override that calls this first starts from an empty grid to
        /// fill for CurPage.
        /// </summary>
        protected virtual void TurnPage()
        {
            _dgDataList.Rows.Clear();
        }

        public virtual object SaveRes()
        {
            return null;
        }

        //----------------------------------event----------------------------------
        private void TurnToNextPage()
        {
            // Example: with _pageCount 3 and page 3 shown, the click changes nothing and the grid
            // is not redrawn.
            if (_curPage < _pageCount)
            {
                _curPage++;
                TurnPage();
            }
        }

        private void TurnToPrePage()
        {
            if (_curPage > 1)
            {
                _curPage--;
                TurnPage();
            }
        }

        private void _llbTurnNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TurnToNextPage();
        }

        private void _llbReturnPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TurnToPrePage();
        }

        private void _cbChosPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items hold 1 to _pageCount in order, so index 0 is page 1; an index of -1, when
            // nothing is selected, gives 0.
            _curPage = _cbChosPage.SelectedIndex + 1;
            TurnPage();
        }

        private void _llbTurnToFirstPg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _curPage = 1;
            TurnPage();
        }

        private void _llbOk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void _llbCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #region Component Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._llbTurnNext = new System.Windows.Forms.LinkLabel();
            this._dgDataList = new System.Windows.Forms.DataGridView();
            this._colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._llbReturnPre = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._cbChosPage = new System.Windows.Forms.ComboBox();
            this._llbTurnToFirstPg = new System.Windows.Forms.LinkLabel();
            this._llbOk = new System.Windows.Forms.LinkLabel();
            this._llbCancel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this._dgDataList)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _llbTurnNext
            // 
            this._llbTurnNext.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._llbTurnNext.AutoSize = true;
            this._llbTurnNext.Location = new System.Drawing.Point(233, 427);
            this._llbTurnNext.Name = "_llbTurnNext";
            this._llbTurnNext.Size = new System.Drawing.Size(17, 12);
            this._llbTurnNext.TabIndex = 0;
            this._llbTurnNext.TabStop = true;
            this._llbTurnNext.Text = ">>";
            this._llbTurnNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llbTurnNext_LinkClicked);
            // 
            // _dgDataList
            // 
            this._dgDataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgDataList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colIndex});
            this.tableLayoutPanel1.SetColumnSpan(this._dgDataList, 6);
            this._dgDataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgDataList.Location = new System.Drawing.Point(3, 3);
            this._dgDataList.Name = "_dgDataList";
            this._dgDataList.RowTemplate.Height = 23;
            this._dgDataList.Size = new System.Drawing.Size(379, 415);
            this._dgDataList.TabIndex = 1;
            // 
            // _colIndex
            // 
            this._colIndex.HeaderText = "编号";
            this._colIndex.Name = "_colIndex";
            this._colIndex.ReadOnly = true;
            this._colIndex.Width = 40;
            // 
            // _llbReturnPre
            // 
            this._llbReturnPre.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._llbReturnPre.AutoSize = true;
            this._llbReturnPre.Location = new System.Drawing.Point(41, 427);
            this._llbReturnPre.Name = "_llbReturnPre";
            this._llbReturnPre.Size = new System.Drawing.Size(17, 12);
            this._llbReturnPre.TabIndex = 2;
            this._llbReturnPre.TabStop = true;
            this._llbReturnPre.Text = "<<";
            this._llbReturnPre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llbReturnPre_LinkClicked);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.Controls.Add(this._llbReturnPre, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this._dgDataList, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._cbChosPage, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this._llbTurnNext, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this._llbTurnToFirstPg, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._llbOk, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this._llbCancel, 5, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(385, 446);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // _cbChosPage
            // 
            this._cbChosPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this._cbChosPage.FormattingEnabled = true;
            this._cbChosPage.Location = new System.Drawing.Point(79, 424);
            this._cbChosPage.Name = "_cbChosPage";
            this._cbChosPage.Size = new System.Drawing.Size(148, 20);
            this._cbChosPage.TabIndex = 3;
            this._cbChosPage.SelectedIndexChanged += new System.EventHandler(this._cbChosPage_SelectedIndexChanged);
            // 
            // _llbTurnToFirstPg
            // 
            this._llbTurnToFirstPg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._llbTurnToFirstPg.AutoSize = true;
            this._llbTurnToFirstPg.Location = new System.Drawing.Point(3, 427);
            this._llbTurnToFirstPg.Name = "_llbTurnToFirstPg";
            this._llbTurnToFirstPg.Size = new System.Drawing.Size(29, 12);
            this._llbTurnToFirstPg.TabIndex = 4;
            this._llbTurnToFirstPg.TabStop = true;
            this._llbTurnToFirstPg.Text = "首页";
            this._llbTurnToFirstPg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llbTurnToFirstPg_LinkClicked);
            // 
            // _llbOk
            // 
            this._llbOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._llbOk.AutoSize = true;
            this._llbOk.Location = new System.Drawing.Point(271, 427);
            this._llbOk.Name = "_llbOk";
            this._llbOk.Size = new System.Drawing.Size(29, 12);
            this._llbOk.TabIndex = 5;
            this._llbOk.TabStop = true;
            this._llbOk.Text = "确定";
            this._llbOk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llbOk_LinkClicked);
            // 
            // _llbCancel
            // 
            this._llbCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._llbCancel.AutoSize = true;
            this._llbCancel.Location = new System.Drawing.Point(328, 427);
            this._llbCancel.Name = "_llbCancel";
            this._llbCancel.Size = new System.Drawing.Size(29, 12);
            this._llbCancel.TabIndex = 6;
            this._llbCancel.TabStop = true;
            this._llbCancel.Text = "取消";
            this._llbCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llbCancel_LinkClicked);
            // 
            // BasePageTurning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._llbCancel;
            this.ClientSize = new System.Drawing.Size(385, 446);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BasePageTurning";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this._dgDataList)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
