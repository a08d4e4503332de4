using System.Drawing;
using System.Windows.Forms;
using Hmi.UI;
using Hmi.UI.UserControls;
using OfficePickers.ColorPicker;

namespace Hmi.Units.Component.DropDownMenu
{
    partial class DropDownMenuForm
    {
        // The dialog's designer was lost: this lays out, plainly, the controls its code uses, one tab a
        // part (object, look, notice, security, position), and joins their events to its handlers.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            ctrlDescPanel = new ControlDescPanel { Width = 500 };
            label11 = new Label { Text = "菜单模式", AutoSize = true };
            cmbMenuMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            cmbMenuMode.Items.AddRange(new object[] { "下拉菜单", "列表" });
            rbContentEdit = new RadioButton { Text = "内容编辑", AutoSize = true };
            rbCmd = new RadioButton { Text = "指令", AutoSize = true };
            dvRead = new GeneralAddrPanel { Size = new Size(480, 64) };
            lblDecimal = new Label { Text = "小数位数", AutoSize = true };
            nudDecimal = new NumericUpDown { Width = 60 };
            groupBox2 = new GroupBox { Text = "读取地址", Size = new Size(500, 110) };
            groupBox2.Controls.Add(Flow(dvRead, lblDecimal, nudDecimal));

            label3 = new Label { Text = "菜单数目", AutoSize = true };
            cmbMenuNum = new ComboBox { Width = 70 };
            label4 = new Label { Text = "弹窗选择", AutoSize = true };
            cmbPopMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            cmbPopMode.Items.AddRange(new object[] { "弹开到目标画面", "弹窗", "弹窗常开" });
            chkMultiLangs = new CheckBox { Text = "多语言", AutoSize = true };
            rtbUp = new Button { Text = "上移", AutoSize = true };
            rtbDown = new Button { Text = "下移", AutoSize = true };
            Index = new DataGridViewTextBoxColumn { Name = "Index", HeaderText = "序号", DataPropertyName = "Index", ReadOnly = true };
            Value = new DataGridViewTextBoxColumn { Name = "Value", HeaderText = "值", DataPropertyName = "ValueDisplay" };
            Content = new DataGridViewTextBoxColumn { Name = "Content", HeaderText = "内容", DataPropertyName = "DefaultTexts0" };
            dgvMenuInfo = new DataGridView { Size = new Size(480, 170), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            dgvMenuInfo.Columns.AddRange(Index, Value, Content);
            gpContentEdit = new GroupBox { Text = "内容编辑", Size = new Size(500, 250) };
            gpContentEdit.Controls.Add(Flow(label3, cmbMenuNum, label4, cmbPopMode, chkMultiLangs, rtbUp, rtbDown, dgvMenuInfo));

            label1 = new Label { Text = "设备", AutoSize = true };
            cmbDevice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
            label2 = new Label { Text = "指令", AutoSize = true };
            cmbCmd = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            panelCmd = Flow(label1, cmbDevice, label2, cmbCmd);
            panelCmd.Dock = DockStyle.None;
            panelCmd.Size = new Size(500, 40);
            tabPage1 = Page("基本属性", ctrlDescPanel, label11, cmbMenuMode, rbContentEdit, rbCmd, groupBox2, gpContentEdit, panelCmd);

            label10 = new Label { Text = "项目索引", AutoSize = true };
            cmbIndexMark = new ComboBox { Width = 90 };
            rtbCopy = new Button { Text = "复制到全部", AutoSize = true };
            panelIndex = Flow(label10, cmbIndexMark, rtbCopy);
            panelIndex.Dock = DockStyle.None;
            panelIndex.Size = new Size(500, 35);
            sspMarkStyle = new StringStylePanel();
            panelFont = Flow(sspMarkStyle);
            panelFont.Dock = DockStyle.None;
            panelFont.Size = new Size(500, 150);
            label7 = new Label { Text = "选中背景色", AutoSize = true };
            cbcpSelectColor = new ComboBoxColorPicker();
            labBgColor = new Label { Text = "菜单背景色", AutoSize = true };
            cbcpBgColor = new ComboBoxColorPicker();
            labFrameColor = new Label { Text = "选中边框色", AutoSize = true };
            cbcpFrameColor = new ComboBoxColorPicker();
            groupBox4 = new GroupBox { Text = "颜色", Size = new Size(500, 90) };
            groupBox4.Controls.Add(Flow(label7, cbcpSelectColor, labBgColor, cbcpBgColor, labFrameColor, cbcpFrameColor));
            pictureBox1 = new PictureBox { Size = new Size(300, 150), BorderStyle = BorderStyle.FixedSingle };
            btnAStatus0 = new Button { Text = "收起图标", AutoSize = true };
            btnAStatus1 = new Button { Text = "展开图标", AutoSize = true };
            btnBg0 = new Button { Text = "背景", AutoSize = true };
            panelMenuMode0 = Flow(btnAStatus0, btnAStatus1, btnBg0);
            panelMenuMode0.Dock = DockStyle.None;
            panelMenuMode0.Size = new Size(270, 35);
            btnBg1 = new Button { Text = "背景", AutoSize = true };
            panelMenuMode1 = Flow(btnBg1);
            panelMenuMode1.Dock = DockStyle.None;
            panelMenuMode1.Size = new Size(270, 35);
            panelMenuMode1.Visible = false;
            lblName = new Label { Text = "名称", AutoSize = true };
            txtName = new TextBox { ReadOnly = true, Width = 100 };
            lblType = new Label { Text = "类型", AutoSize = true };
            txtType = new TextBox { ReadOnly = true, Width = 50 };
            lblSize = new Label { Text = "尺寸", AutoSize = true };
            txtSize = new TextBox { ReadOnly = true, Width = 80 };
            groupBox5 = new GroupBox { Text = "图片", Size = new Size(500, 260) };
            groupBox5.Controls.Add(Flow(pictureBox1, panelMenuMode0, panelMenuMode1, lblName, txtName, lblType, txtType, lblSize, txtSize));
            tabPage2 = Page("显示", panelIndex, panelFont, groupBox4, groupBox5);

            npErrorNotify = new NoticePanel { Dock = DockStyle.Fill };
            tabPage3 = new TabPage("通知");
            tabPage3.Controls.Add(npErrorNotify);
            securityPanel = new SecurityPanel { Dock = DockStyle.Fill };
            tabPage4 = new TabPage("安全");
            tabPage4.Controls.Add(securityPanel);
            localPanel = new LocationPanel { Dock = DockStyle.Fill };
            tabPage5 = new TabPage("位置");
            tabPage5.Controls.Add(localPanel);
            tabControl1.TabPages.AddRange(new[] { tabPage1, tabPage2, tabPage3, tabPage4, tabPage5 });

            cmbMenuMode.SelectedIndexChanged += CmbMenuMode_SelectedIndexChanged;
            rbContentEdit.CheckedChanged += RbContentEdit_CheckedChanged;
            rbCmd.CheckedChanged += RbCmd_CheckedChanged;
            cmbMenuNum.SelectedIndexChanged += CmbMenuNum_SelectedIndexChanged;
            cmbMenuNum.MouseLeave += CmbMenuNum_MouseLeave;
            cmbMenuNum.Leave += CmbMenuNum_Leave;
            chkMultiLangs.CheckedChanged += ChkMultiLangs_CheckedChanged;
            rtbUp.Click += RtbUp_Click;
            rtbDown.Click += RtbDown_Click;
            dgvMenuInfo.CellEnter += DgvMenuInfo_CellEnter;
            dgvMenuInfo.RowHeightChanged += DgvMenuInfo_RowHeightChanged;
            dgvMenuInfo.ColumnWidthChanged += DgvMenuInfo_ColumnWidthChanged;
            dgvMenuInfo.RowPostPaint += DgvMenuInfo_RowPostPaint;
            dgvMenuInfo.CellParsing += DgvMenuInfo_CellParsing;
            dgvMenuInfo.CellEndEdit += DgvMenuInfo_CellEndEdit;
            dgvMenuInfo.CellMouseLeave += DgvMenuInfo_CellMouseLeave;
            dgvMenuInfo.DataError += DgvMenuInfo_DataError;
            dgvMenuInfo.CellValidating += DgvMenuInfo_CellValidating;
            dgvMenuInfo.Scroll += DgvMenuInfo_Scroll;
            dgvMenuInfo.EditingControlShowing += DgvMenuInfo_EditingControlShowing;
            cmbIndexMark.SelectedIndexChanged += CmbIndexMark_SelectedIndexChanged;
            cmbIndexMark.MouseLeave += CmbIndexMark_MouseLeave;
            cmbIndexMark.Leave += CmbIndexMark_Leave;
            rtbCopy.Click += RtbCopy_Click;
            sspMarkStyle.FontValueChanged += SspMarkStyle_ValueUpdated;
            btnAStatus0.Click += BtnAStatus0_Click;
            btnAStatus1.Click += BtnAStatus1_Click;
            btnBg0.Click += BtnBg0_Click;
            btnBg1.Click += BtnBg1_Click;
            pictureBox1.Paint += PictureBox1_Paint;
            localPanel.SizeChangedEvent += LocalPanel_SizeChangedEvent;

            ClientSize = new Size(560, 720);
            Controls.Add(tabControl1);
            Controls.SetChildIndex(tabControl1, 0);
            Name = "DropDownMenuForm";
            Text = "下拉菜单";
        }

        private static FlowLayoutPanel Flow(params Control[] controls)
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            flow.Controls.AddRange(controls);
            return flow;
        }

        private static TabPage Page(string text, params Control[] controls)
        {
            var page = new TabPage(text);
            page.Controls.Add(Flow(controls));
            return page;
        }
    }
}
