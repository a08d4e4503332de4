using System.Drawing;
using System.Windows.Forms;
using Hmi.UI;
using OfficePickers.ColorPicker;

namespace Hmi.Units.Component.SwipeInput
{
    partial class SwipeInputForm
    {
        // The dialog's designer was lost: this lays out, plainly, the controls its code uses, one tab a
        // part (object, look, marks, notice, security, position), and joins their events to its handlers.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            ctrlDescPanel = new ControlDescPanel { Width = 500 };
            dvRead = new GeneralAddrPanel { Dock = DockStyle.Fill, DataTypeAttributes = "Byte,Word,DWord,DDWord" };
            groupBox1 = new GroupBox { Text = "读取地址", Size = new Size(500, 100) };
            groupBox1.Controls.Add(dvRead);
            labMin = new Label { Text = "最小值", AutoSize = true };
            dibMin = new DigitalInputBox(components);
            chbRegMin = new CheckBox { Text = "变量", AutoSize = true };
            rtbMin = new Button { Text = "...", Width = 30 };
            label3 = new Label { Text = "最大值", AutoSize = true };
            dibMax = new DigitalInputBox(components);
            chbRegMax = new CheckBox { Text = "变量", AutoSize = true };
            rtbMax = new Button { Text = "...", Width = 30 };
            label5 = new Label { Text = "方向", AutoSize = true };
            cmbDir = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            cmbDir.Items.AddRange(new object[] { "从上到下", "从下到上", "从右到左", "从左到右" });
            label6 = new Label { Text = "最小刻度", AutoSize = true };
            nudMInScale = new NumericUpDown();
            chbUseIncDecPerClick = new CheckBox { Text = "单击增减", AutoSize = true };
            nudIncDecPerClickScale = new NumericUpDown();
            chbUseChangeInput = new CheckBox { Text = "滑动时输入", AutoSize = true };
            groupBox2 = new GroupBox { Text = "范围", Size = new Size(500, 150) };
            groupBox2.Controls.Add(Flow(labMin, dibMin, chbRegMin, rtbMin, label3, dibMax, chbRegMax, rtbMax, label5, cmbDir, label6, nudMInScale, chbUseIncDecPerClick, nudIncDecPerClickScale, chbUseChangeInput));
            tabPage1 = Page("基本属性", ctrlDescPanel, groupBox1, groupBox2);

            SwipInputPreview = new PictureBoxSwipInputPreview { Size = new Size(500, 120) };
            label9 = new Label { Text = "宽/高", AutoSize = true };
            nudSlideRailWidth = new NumericUpDown { Maximum = 2000 };
            nudSlideRailHeight = new NumericUpDown { Maximum = 2000 };
            rtbRailStyle = new Button { Text = "样式", AutoSize = true };
            labSlideRailBackColor = new Label { Text = "背景色", AutoSize = true };
            cbcpSlideRailBackColor = new ComboBoxColorPicker();
            labSlideRailBackColor2 = new Label { Text = "背景色2", AutoSize = true };
            cbcpSlideRailBackColor2 = new ComboBoxColorPicker();
            labSlideRailBorderColor = new Label { Text = "边框色", AutoSize = true };
            cbcpSlideRailBorderColor = new ComboBoxColorPicker();
            groupBox4 = new GroupBox { Text = "滑轨", Size = new Size(500, 110) };
            groupBox4.Controls.Add(Flow(label9, nudSlideRailWidth, nudSlideRailHeight, rtbRailStyle, labSlideRailBackColor, cbcpSlideRailBackColor, labSlideRailBackColor2, cbcpSlideRailBackColor2, labSlideRailBorderColor, cbcpSlideRailBorderColor));
            label8 = new Label { Text = "宽/高", AutoSize = true };
            nudSlideWidth = new NumericUpDown { Maximum = 2000 };
            nudSlideHeight = new NumericUpDown { Maximum = 2000 };
            rtbSlideStyle = new Button { Text = "样式", AutoSize = true };
            labSlideBackColor = new Label { Text = "背景色", AutoSize = true };
            cbcpSlideBackColor = new ComboBoxColorPicker();
            labSlideBorderColor = new Label { Text = "边框色", AutoSize = true };
            cbcpSlideBorderColor = new ComboBoxColorPicker();
            groupBox5 = new GroupBox { Text = "滑块", Size = new Size(500, 110) };
            groupBox5.Controls.Add(Flow(label8, nudSlideWidth, nudSlideHeight, rtbSlideStyle, labSlideBackColor, cbcpSlideBackColor, labSlideBorderColor, cbcpSlideBorderColor));
            tabPage2 = Page("外观", SwipInputPreview, groupBox4, groupBox5);

            chbShowScale = new CheckBox { Text = "显示刻度", AutoSize = true };
            chbShowAxis = new CheckBox { Text = "显示轴线", AutoSize = true };
            rbScalePosUp = new RadioButton { Text = "上方", AutoSize = true };
            rbScalePosDown = new RadioButton { Text = "下方", AutoSize = true };
            label37 = new Label { Text = "主刻度数/长", AutoSize = true };
            nudPrimaryScaleNum = new NumericUpDown { Maximum = 100 };
            nudPrimaryScaleLen = new NumericUpDown { Maximum = 100 };
            label39 = new Label { Text = "次刻度数/长", AutoSize = true };
            nudSecondaryScaleNum = new NumericUpDown { Maximum = 100 };
            nudSecondaryScaleLen = new NumericUpDown { Maximum = 100 };
            label16 = new Label { Text = "线条", AutoSize = true };
            cbcpScaleLineColor = new ComboBoxColorPicker();
            cmbScaleLineStyle = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
            cmbScaleLineStyle.Items.AddRange(new object[] { "实线", "虚线", "点线", "点划线", "双点划线" });
            cmbScaleLineSize = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 50 };
            cmbScaleLineSize.Items.AddRange(new object[] { "1", "2", "3", "4", "5" });
            panelShowScale = Flow(chbShowAxis, rbScalePosUp, rbScalePosDown, label37, nudPrimaryScaleNum, nudPrimaryScaleLen, label39, nudSecondaryScaleNum, nudSecondaryScaleLen, label16, cbcpScaleLineColor, cmbScaleLineStyle, cmbScaleLineSize);
            panelShowScale.Dock = DockStyle.None;
            panelShowScale.Size = new Size(500, 90);
            chbShowMark = new CheckBox { Text = "显示标注", AutoSize = true };
            sspMarkStyle = new StringStylePanel();
            label20 = new Label { Text = "整数位/小数位", AutoSize = true };
            nudAct = new NumericUpDown();
            labBct = new Label { Text = "小数位", AutoSize = true };
            nudBct = new NumericUpDown();
            panelShowMark = Flow(sspMarkStyle, label20, nudAct, labBct, nudBct);
            panelShowMark.Dock = DockStyle.None;
            panelShowMark.Size = new Size(500, 190);
            chbShowPer = new CheckBox { Text = "显示百分比", AutoSize = true };
            sspPerStyle = new StringStylePanel();
            panelShowPer = Flow(sspPerStyle);
            panelShowPer.Dock = DockStyle.None;
            panelShowPer.Size = new Size(500, 120);
            tabPage3 = Page("刻度", chbShowScale, panelShowScale, chbShowMark, panelShowMark, chbShowPer, panelShowPer);

            npBef = new NoticePanel { Dock = DockStyle.Fill };
            npAft = new NoticePanel { Dock = DockStyle.Fill };
            tabPage7 = new TabPage("输入前");
            tabPage7.Controls.Add(npBef);
            tabPage8 = new TabPage("输入后");
            tabPage8.Controls.Add(npAft);
            tabControl2 = new TabControl { Dock = DockStyle.Fill };
            tabControl2.TabPages.AddRange(new[] { tabPage7, tabPage8 });
            tabPage4 = new TabPage("通知");
            tabPage4.Controls.Add(tabControl2);
            securityPanel = new SecurityPanel { Dock = DockStyle.Fill };
            tabPage5 = new TabPage("安全");
            tabPage5.Controls.Add(securityPanel);
            localPanel = new Hmi.UI.UserControls.LocationPanel { Dock = DockStyle.Fill };
            tabPage6 = new TabPage("位置");
            tabPage6.Controls.Add(localPanel);
            tabControl1.TabPages.AddRange(new[] { tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6 });

            chbRegMin.CheckedChanged += chbRegMin_CheckedChanged;
            chbRegMax.CheckedChanged += chbRegMax_CheckedChanged;
            rtbMin.Click += rtbMIn_Click;
            rtbMax.Click += rtbMax_Click;
            cmbDir.SelectedIndexChanged += cmbDir_SelectedIndexChanged;
            nudMInScale.ValueChanged += nudMInScale_ValueChanged;
            nudSlideRailWidth.ValueChanged += nudSlideRailWidth_ValueChanged;
            nudSlideRailHeight.ValueChanged += nudSlideRailHeight_ValueChanged;
            nudSlideWidth.ValueChanged += nudSlideWidth_ValueChanged;
            nudSlideHeight.ValueChanged += nudSlideHeight_ValueChanged;
            cbcpSlideRailBackColor.SelectedColorChanged += cbcpSlideRailBackColor_SelectedColorChanged;
            cbcpSlideRailBackColor2.SelectedColorChanged += cbcpSlideRailBackColor2_SelectedColorChanged;
            cbcpSlideRailBorderColor.SelectedColorChanged += cbcpSlideRailBorderColor_SelectedColorChanged;
            cbcpSlideBackColor.SelectedColorChanged += cbcpSlideBackColor_SelectedColorChanged;
            cbcpSlideBorderColor.SelectedColorChanged += cbcpSlideBorderColor_SelectedColorChanged;
            rtbRailStyle.Click += rtbRailStyle_Click;
            rtbSlideStyle.Click += rtbSlideStyle_Click;
            chbShowScale.CheckedChanged += chbShowScale_CheckedChanged;
            chbShowMark.CheckedChanged += chbShowMark_CheckedChanged;
            chbShowPer.CheckedChanged += chbShowPer_CheckedChanged;
            nudAct.ValueChanged += nudAct_ValueChanged;
            nudBct.ValueChanged += nudBct_ValueChanged;
            nudPrimaryScaleLen.ValueChanged += nudPrimaryScaleLen_ValueChanged;
            nudSecondaryScaleLen.ValueChanged += nudSecondaryScaleLen_ValueChanged;
            sspMarkStyle.FontValueChanged += sspMarkStyle_FontValueChanged;
            sspPerStyle.FontValueChanged += sspPerStyle_FontValueChanged;
            localPanel.SizeChangedEvent += localPanel_SizeChangedEvent;
            localPanel.PositionChangedEvent += localPanel_PositionChangedEvent;

            ClientSize = new Size(560, 700);
            Controls.Add(tabControl1);
            Controls.SetChildIndex(tabControl1, 0);
            Name = "SwipeInputForm";
            Text = "滑动输入";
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
