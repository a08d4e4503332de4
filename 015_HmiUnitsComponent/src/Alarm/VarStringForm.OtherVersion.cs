/*
 * Builds the editor form for a variable string unit, opened with an AlarmInsertContext that is
 * kept as the form context. InitializeComponent lays out a fixed-size window with a single tab.
 * The tab holds a configuration box with up and down buttons, and a text-collection grid with add
 * and delete buttons docked above it. It also holds font and border settings, a parameter-sync
 * button, and an 8×8 bit panel for the secondary query view.
 */
using Hmi.Project.Units;
using Hmi.Core;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Enums;
using Hmi.Units.Component.Alarm.AlrmLogin;
using DigitalTypes = Hmi.Project.Enums.DigitalTypes;

namespace Hmi.Units.Component.Alarm
{
    public partial class VarStringForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// Public and settable, so a caller can give the form a unit or read one back after the
        /// dialog closes.
        /// </summary>
        public VarStringUnit VarStringObject { get; set; }

        public VarStringForm(AlarmInsertContext alarmInsertContext)
        {
            InitializeComponent();
            // Stored as HmiFormContext, the same base-form property that other alarm editors use
            // to pass their context to handlers.
            HmiFormContext = alarmInsertContext;
        }


        private void VarStringForm_Load(object sender, EventArgs e)
        {
        }

        protected override void OnOk()
        {
        }

        private void DvRead_DataTypeChanged(object sender, UI.DataTypeAndFormatChangeEventArgs e) { 
        }
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e) {
            
        }

        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// 单元格输入验证
        /// </summary>
        private bool CellValueValidate(string value, int col, int row)
        {
            return true;
        }

        private bool Verified(string val, DigitalTypes type, out double result)
        {
            result = 0;
            return true;
        }

        private int Converted(ref double srcId, DigitalTypes type)
        {
            return 0;
        }

        private void DgvText_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void DgvText_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

        }

        private void DgvText_MouseLeave(object sender, EventArgs e)
        {
        }

        private void DgvText_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        private void DgvText_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {

        }

        private void DgvText_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void DgvText_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void Btn_Click(object sender, EventArgs e)
        {

        }

        private void DgvText_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            
        }

        private void DgvText_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {

        }

        private void DgvText_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {

        }

        private void BtnDel_Click(object sender, EventArgs e)
        {

        }

        private void BtnUp_Click(object sender, EventArgs e)
        {

        }

        private void BtnDown_Click(object sender, EventArgs e)
        {

        }

        private void Font_ValueUpdated(object sender, EventArgs e)
        {

        }

        private void Border_ValueUpdated(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text grid disallows user-added rows, so new rows come only from code such as the add
        /// button's handler. EditOnEnter and single-cell selection put one cell into edit mode as
        /// soon as it gets focus. The add and delete buttons share a 16-pixel top-docked panel that
        /// is split 50/50 into two 8-pixel rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VarStringForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.easGroupBox10 = new Hmi.UI.Controls.EASGroupBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.easGroupBox9 = new Hmi.UI.Controls.EASGroupBox();
            this.panelR = new Hmi.UI.Controls.PanelRecord();
            this.easGroupBox8 = new Hmi.UI.Controls.EASGroupBox();
            this.lblArea = new Hmi.UI.Controls.LabelTag();
            this.label1 = new Hmi.UI.Controls.LabelTag();
            this.easGroupBox1 = new Hmi.UI.Controls.EASGroupBox();
            this.border = new Hmi.UI.Controls.BorderSetting();
            this.easGroupBox2 = new Hmi.UI.Controls.EASGroupBox();
            this.font = new Hmi.UI.Controls.FontSetting();
            this.easGroupBox3 = new Hmi.UI.Controls.EASGroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.dgvText = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new Hmi.UI.Controls.ButtonEx();
            this.btnDel = new Hmi.UI.Controls.ButtonEx();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnDown = new Hmi.UI.Controls.ButtonEx();
            this.btnUp = new Hmi.UI.Controls.ButtonEx();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.easGroupBox10.SuspendLayout();
            this.easGroupBox9.SuspendLayout();
            this.easGroupBox8.SuspendLayout();
            this.easGroupBox1.SuspendLayout();
            this.easGroupBox2.SuspendLayout();
            this.easGroupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvText)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Location = new System.Drawing.Point(-1, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1034, 695);
            this.tabControl1.TabIndex = 92;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.easGroupBox10);
            this.tabPageGeneral.Controls.Add(this.easGroupBox9);
            this.tabPageGeneral.Controls.Add(this.easGroupBox8);
            this.tabPageGeneral.Controls.Add(this.easGroupBox1);
            this.tabPageGeneral.Controls.Add(this.easGroupBox2);
            this.tabPageGeneral.Controls.Add(this.easGroupBox3);
            this.tabPageGeneral.Controls.Add(this.groupBox4);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(1026, 669);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "常规";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // easGroupBox10
            // 
            this.easGroupBox10.Controls.Add(this.btnSync);
            this.easGroupBox10.HeaderFormat = "{0}";
            this.easGroupBox10.HeaderHeight = 20;
            this.easGroupBox10.HeaderText = "参数同步";
            this.easGroupBox10.Location = new System.Drawing.Point(714, 137);
            this.easGroupBox10.Name = "easGroupBox10";
            this.easGroupBox10.Size = new System.Drawing.Size(301, 485);
            this.easGroupBox10.TabIndex = 20;
            this.easGroupBox10.Text = "参数同步";
            // 
            // btnSync
            // 
            this.btnSync.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSync.Location = new System.Drawing.Point(79, 33);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(75, 23);
            this.btnSync.TabIndex = 0;
            this.btnSync.Text = "参数同步";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnSync_MouseClick);
            // 
            // easGroupBox9
            // 
            this.easGroupBox9.Controls.Add(this.panelR);
            this.easGroupBox9.HeaderFormat = "{0}";
            this.easGroupBox9.HeaderHeight = 20;
            this.easGroupBox9.HeaderText = "二级查询界面";
            this.easGroupBox9.Location = new System.Drawing.Point(0, 466);
            this.easGroupBox9.Name = "easGroupBox9";
            this.easGroupBox9.Size = new System.Drawing.Size(354, 156);
            this.easGroupBox9.TabIndex = 21;
            this.easGroupBox9.Text = "二级查询界面";
            // 
            // panelR
            // 
            this.panelR.AddrTable = "MODELAR";
            this.panelR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelR.Cols = 8;
            this.panelR.ColumnWidth = 30;
            this.panelR.ColValue = null;
            this.panelR.DataRange = ((uint)(19u));
            this.panelR.DisplayFormat = null;
            this.panelR.Location = new System.Drawing.Point(30, 33);
            this.panelR.MemType = Hmi.Core.DigitalTypes.BIT;
            this.panelR.Name = "panelR";
            this.panelR.RowHeight = 20;
            this.panelR.Rows = 8;
            this.panelR.Size = new System.Drawing.Size(296, 108);
            this.panelR.TabIndex = 0;
            // 
            // easGroupBox8
            // 
            this.easGroupBox8.Controls.Add(this.lblArea);
            this.easGroupBox8.Controls.Add(this.label1);
            this.easGroupBox8.HeaderFormat = "{0}";
            this.easGroupBox8.HeaderHeight = 20;
            this.easGroupBox8.HeaderText = "Combox";
            this.easGroupBox8.Location = new System.Drawing.Point(714, 5);
            this.easGroupBox8.Name = "easGroupBox8";
            this.easGroupBox8.Size = new System.Drawing.Size(301, 125);
            this.easGroupBox8.TabIndex = 19;
            this.easGroupBox8.Text = "Combox";
            // 
            // lblArea
            // 
            this.lblArea.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblArea.Location = new System.Drawing.Point(48, 81);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(72, 23);
            this.lblArea.TabIndex = 15;
            this.lblArea.Text = "区域名";
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.Location = new System.Drawing.Point(48, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 23);
            this.label1.TabIndex = 12;
            this.label1.Text = "控件状态";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // easGroupBox1
            // 
            this.easGroupBox1.Controls.Add(this.border);
            this.easGroupBox1.HeaderFormat = "{0}";
            this.easGroupBox1.HeaderHeight = 20;
            this.easGroupBox1.HeaderText = "边框设置";
            this.easGroupBox1.Location = new System.Drawing.Point(357, 463);
            this.easGroupBox1.Name = "easGroupBox1";
            this.easGroupBox1.Size = new System.Drawing.Size(301, 160);
            this.easGroupBox1.TabIndex = 17;
            this.easGroupBox1.Text = "边框设置";
            // 
            // border
            // 
            this.border.AutoSize = true;
            this.border.BackColor = System.Drawing.SystemColors.Control;
            this.border.ContainerBackColor = System.Drawing.SystemColors.Control;
            this.border.CurrentColor = System.Drawing.Color.Black;
            this.border.Location = new System.Drawing.Point(30, 35);
            this.border.Name = "border";
            this.border.Size = new System.Drawing.Size(242, 107);
            this.border.TabIndex = 0;
            this.border.ValueUpdated += new System.EventHandler(this.Border_ValueUpdated);
            // 
            // easGroupBox2
            // 
            this.easGroupBox2.Controls.Add(this.font);
            this.easGroupBox2.HeaderFormat = "{0}";
            this.easGroupBox2.HeaderHeight = 20;
            this.easGroupBox2.HeaderText = "字体设置";
            this.easGroupBox2.Location = new System.Drawing.Point(357, 129);
            this.easGroupBox2.Name = "easGroupBox2";
            this.easGroupBox2.Size = new System.Drawing.Size(301, 335);
            this.easGroupBox2.TabIndex = 18;
            this.easGroupBox2.Text = "字体设置";
            // 
            // font
            // 
            this.font.BackColor = System.Drawing.SystemColors.Control;
            this.font.ContainerBackColor = System.Drawing.SystemColors.Control;
            this.font.CurrentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.font.CurrentColor = System.Drawing.Color.Black;
            this.font.CurrentFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.font.Location = new System.Drawing.Point(33, 33);
            this.font.Name = "font";
            this.font.Size = new System.Drawing.Size(239, 292);
            this.font.TabIndex = 0;
            this.font.ValueUpdated += new System.EventHandler(this.Font_ValueUpdated);
            // 
            // easGroupBox3
            // 
            this.easGroupBox3.Controls.Add(this.groupBox7);
            this.easGroupBox3.Controls.Add(this.tableLayoutPanel2);
            this.easGroupBox3.HeaderFormat = "{0}";
            this.easGroupBox3.HeaderHeight = 20;
            this.easGroupBox3.HeaderText = "文本集合";
            this.easGroupBox3.Location = new System.Drawing.Point(0, 129);
            this.easGroupBox3.Name = "easGroupBox3";
            this.easGroupBox3.Size = new System.Drawing.Size(354, 335);
            this.easGroupBox3.TabIndex = 16;
            this.easGroupBox3.Text = "文本集合";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.dgvText);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(0, 33);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(354, 249);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "集合编辑";
            // 
            // dgvText
            // 
            this.dgvText.AllowUserToAddRows = false;
            this.dgvText.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvText.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvText.Location = new System.Drawing.Point(0, 17);
            this.dgvText.MultiSelect = false;
            this.dgvText.Name = "dgvText";
            this.dgvText.RowTemplate.Height = 23;
            this.dgvText.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvText.Size = new System.Drawing.Size(354, 232);
            this.dgvText.TabIndex = 0;
            this.dgvText.Tag = "集合编辑";
            this.dgvText.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DgvText_DataError);
            this.dgvText.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvText_RowPostPaint);
            this.dgvText.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.DgvText_CellParsing);
            this.dgvText.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DgvText_ColumnWidthChanged);
            this.dgvText.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.DgvText_RowHeightChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btnAdd, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDel, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(354, 16);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.ButtonStyle = Hmi.UI.Controls.ButtonStyle.ToolStripBtnAddStyle;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 9F);
            this.btnAdd.Location = new System.Drawing.Point(0, 0);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ShowSplitLine = true;
            this.btnAdd.Size = new System.Drawing.Size(354, 8);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添    加";
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.ButtonStyle = Hmi.UI.Controls.ButtonStyle.ToolStripBtnRemoveStyle;
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnDel.Location = new System.Drawing.Point(0, 8);
            this.btnDel.Margin = new System.Windows.Forms.Padding(0);
            this.btnDel.Name = "btnDel";
            this.btnDel.ShowSplitLine = true;
            this.btnDel.Size = new System.Drawing.Size(354, 8);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "删    除";
            this.btnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnDown);
            this.groupBox4.Controls.Add(this.btnUp);
            this.groupBox4.Location = new System.Drawing.Point(0, 1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(662, 125);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "组态";
            // 
            // btnDown
            // 
            this.btnDown.AutoEllipsis = true;
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.ButtonStyle = Hmi.UI.Controls.ButtonStyle.ToolStripBtnDownStyle;
            this.btnDown.Font = new System.Drawing.Font("宋体", 9F);
            this.btnDown.Location = new System.Drawing.Point(300, 28);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(90, 75);
            this.btnDown.TabIndex = 1;
            this.btnDown.Text = "下      移";
            this.btnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.AutoEllipsis = true;
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.ButtonStyle = Hmi.UI.Controls.ButtonStyle.ToolStripBtnUpStyle;
            this.btnUp.Font = new System.Drawing.Font("宋体", 9F);
            this.btnUp.Location = new System.Drawing.Point(35, 28);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(90, 75);
            this.btnUp.TabIndex = 0;
            this.btnUp.Text = "上      移";
            this.btnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // VarStringForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1030, 680);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VarStringForm";
            this.Text = "变量字符串";
            this.Load += new System.EventHandler(this.VarStringForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.easGroupBox10.ResumeLayout(false);
            this.easGroupBox9.ResumeLayout(false);
            this.easGroupBox8.ResumeLayout(false);
            this.easGroupBox1.ResumeLayout(false);
            this.easGroupBox1.PerformLayout();
            this.easGroupBox2.ResumeLayout(false);
            this.easGroupBox2.PerformLayout();
            this.easGroupBox3.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvText)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void Box1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Box2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Box3_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Box4_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
