/*
 * Edits an XY line chart unit in a dialog. InitializeComponent builds a fixed tree of tabs, grids
 * and pickers, and PlainLayout then regroups that tree into flow panels and adds captions.
 * Form_load fills the item lists and copies the unit's values into the controls; from then on each
 * change handler writes straight into the unit, or into the channel picked in cmbDataChannel
 * through CurChannel. The unit is shared, mutable state, so edits reach it at once, not only on
 * OK. OnOk checks the width and copies the fields no handler writes; OnApply also recalculates the
 * control and passes a deep copy through the delegate.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Enums;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.XYLineChart
{
public partial class XYLineChartForm : HMIBaseForm
{
    /// <summary>
    /// Assigned in the constructor before InitializeComponent. Every handler below dereferences it
    /// without a null check, so it must be set before Form_load runs.
    /// </summary>
    public XYLineChartUnit XYLineChart { get; set; }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams createParams = base.CreateParams;
            // ORs one extra extended-style bit onto the styles the base form asks for.
            // CreateParams is read only when the window handle is created, so the bit applies from
            // creation on.
            createParams.ExStyle |= 0x02000000;
            return createParams;
        }
    }

    /// <summary>
    /// Without this, a cell whose value cannot be shown or parsed makes the grid raise its default
    /// error. One example is a DataType combo cell whose bound value is not one of the enum names
    /// put in its Items.
    /// </summary>
    private void dgvDataChanel_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
        e.ThrowException = false;
    }

    private void dgvReferenceLine_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
        e.ThrowException = false;
    }

    /// <summary>
    /// Casts sender to Label, so it must only be wired to labels; any other control throws
    /// InvalidCastException. It sets the label's tooltip to the text it already has, which shows
    /// that text again on hover.
    /// </summary>
    private void lab_MouseHover(object sender, EventArgs e)
        => labelVarAlarmTip.SetToolTip((Label)sender, labelVarAlarmTip.GetToolTip((Label)sender));

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components owns the two ToolTips created with it in InitializeComponent, so disposing
        // the container releases them.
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
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XYLineChartForm));
    panel1 = new System.Windows.Forms.Panel();
    tabControl1 = new System.Windows.Forms.TabControl();
    tabPageBasic = new System.Windows.Forms.TabPage();
    groupBox1 = new System.Windows.Forms.GroupBox();
    landeText = new System.Windows.Forms.TextBox();
    landeLab = new System.Windows.Forms.Label();
    rtbName = new System.Windows.Forms.RichTextBox();
    labName = new System.Windows.Forms.Label();
    rtbDes = new System.Windows.Forms.RichTextBox();
    labDes = new System.Windows.Forms.Label();
    tabPageData = new System.Windows.Forms.TabPage();
    dgvDataChanel = new System.Windows.Forms.DataGridView();
    DataName = new System.Windows.Forms.DataGridViewTextBoxColumn();
    DataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
    UseVariableMin = new System.Windows.Forms.DataGridViewCheckBoxColumn();
    MiniValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
    UseVariableMax = new System.Windows.Forms.DataGridViewCheckBoxColumn();
    MaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
    Style = new System.Windows.Forms.DataGridViewButtonColumn();
    label3 = new System.Windows.Forms.Label();
    nudChanelNum = new System.Windows.Forms.NumericUpDown();
    groupBox5 = new System.Windows.Forms.GroupBox();
    panel3 = new System.Windows.Forms.Panel();
    groupBox9 = new System.Windows.Forms.GroupBox();
    groupBox12 = new System.Windows.Forms.GroupBox();
    groupBox24 = new System.Windows.Forms.GroupBox();
    chkIsXYDataFromSameSource = new System.Windows.Forms.CheckBox();
    tabPageXYLineChartView = new System.Windows.Forms.TabPage();
    panel2 = new System.Windows.Forms.Panel();
    button2 = new System.Windows.Forms.Button();
    button7 = new System.Windows.Forms.Button();
    button9 = new System.Windows.Forms.Button();
    button10 = new System.Windows.Forms.Button();
    tabControlDisplay = new System.Windows.Forms.TabControl();
    tabPageFrame = new System.Windows.Forms.TabPage();
    groupBox4 = new System.Windows.Forms.GroupBox();
    labelDPl = new System.Windows.Forms.Label();
    tbDPl = new System.Windows.Forms.TextBox();
    labelDPt = new System.Windows.Forms.Label();
    tbDPt = new System.Windows.Forms.TextBox();
    labelDPr = new System.Windows.Forms.Label();
    tbDPr = new System.Windows.Forms.TextBox();
    labelDPb = new System.Windows.Forms.Label();
    tbDPb = new System.Windows.Forms.TextBox();
    groupBox3 = new System.Windows.Forms.GroupBox();
    cbcpFrameColor = new Soltazo.Controls.Controls.ColorPicker();
    label1 = new System.Windows.Forms.Label();
    label23 = new System.Windows.Forms.Label();
    cmbDataChannel = new System.Windows.Forms.ComboBox();
    cmdStyle = new System.Windows.Forms.ComboBox();
    groupBox2 = new System.Windows.Forms.GroupBox();
    cbcpBrushColor = new Soltazo.Controls.Controls.ColorPicker();
    groupBox15 = new System.Windows.Forms.GroupBox();
    chkUseXYInterchange = new System.Windows.Forms.CheckBox();
    lblYAxis = new System.Windows.Forms.Label();
    tbYAxis = new System.Windows.Forms.TextBox();
    lblXAxis = new System.Windows.Forms.Label();
    tbXAxis = new System.Windows.Forms.TextBox();
    groupBox16 = new System.Windows.Forms.GroupBox();
    subLabelYAxis = new System.Windows.Forms.Label();
    TbSubYAxis = new System.Windows.Forms.TextBox();
    subLabelXAxis = new System.Windows.Forms.Label();
    TbSubXAxis = new System.Windows.Forms.TextBox();
    tabPageRange = new System.Windows.Forms.TabPage();
    groupBox7 = new System.Windows.Forms.GroupBox();
    rtbYLowerLimit = new System.Windows.Forms.RichTextBox();
    tbYLowerLimit = new System.Windows.Forms.TextBox();
    cbYLowerLimitAuto = new System.Windows.Forms.CheckBox();
    lableYLowerLimit = new System.Windows.Forms.Label();
    tbYUpperLimit = new System.Windows.Forms.TextBox();
    cbYUpperLimitAuto = new System.Windows.Forms.CheckBox();
    lableYUpperLimit = new System.Windows.Forms.Label();
    groupBox6 = new System.Windows.Forms.GroupBox();
    rtbXLowerLimit = new System.Windows.Forms.RichTextBox();
    tbXLowerLimit = new System.Windows.Forms.TextBox();
    cbXLowerLimitAuto = new System.Windows.Forms.CheckBox();
    lableXLowerLimit = new System.Windows.Forms.Label();
    tbXUpperLimit = new System.Windows.Forms.TextBox();
    cbXUpperLimitAuto = new System.Windows.Forms.CheckBox();
    rtbUpperLimit = new System.Windows.Forms.Label();
    groupBox17 = new System.Windows.Forms.GroupBox();
    rtbHiddenData = new System.Windows.Forms.RichTextBox();
    cmbHiddenData = new System.Windows.Forms.ComboBox();
    chkAutoHiddenData = new System.Windows.Forms.CheckBox();
    labelHiddenData = new System.Windows.Forms.Label();
    tabPageOtherDisplay = new System.Windows.Forms.TabPage();
    groupBox19 = new System.Windows.Forms.GroupBox();
    tbZoomMove = new System.Windows.Forms.TextBox();
    tbZoomInVarName = new System.Windows.Forms.TextBox();
    tbZoomOutVarName = new System.Windows.Forms.TextBox();
    chkUseZoom = new System.Windows.Forms.CheckBox();
    labelZoomMove = new System.Windows.Forms.Label();
    labelZoomOut = new System.Windows.Forms.Label();
    labelZoomIn = new System.Windows.Forms.Label();
    groupBox23 = new System.Windows.Forms.GroupBox();
    rbDataCatalogueUnloop = new System.Windows.Forms.RadioButton();
    rbDataCatalogueNotLooping = new System.Windows.Forms.RadioButton();
    groupBox8 = new System.Windows.Forms.GroupBox();
    cmbPageTurningControlStyle = new System.Windows.Forms.ComboBox();
    tbPageTurningControlStyle = new System.Windows.Forms.TextBox();
    cbPageTurningControlStyleAuto = new System.Windows.Forms.CheckBox();
    labelPageTurningControlStyle = new System.Windows.Forms.Label();
    groupBox14 = new System.Windows.Forms.GroupBox();
    rbHistoryNotLooping = new System.Windows.Forms.RadioButton();
    rbHistoryUnloop = new System.Windows.Forms.RadioButton();
    groupBox13 = new System.Windows.Forms.GroupBox();
    GbDataChannelLoop = new System.Windows.Forms.GroupBox();
    rbChannelNotLooping = new System.Windows.Forms.RadioButton();
    rbChannelUnloop = new System.Windows.Forms.RadioButton();
    rbChannelLoop = new System.Windows.Forms.RadioButton();
    labelPerHandle = new System.Windows.Forms.Label();
    tbPerHandle = new System.Windows.Forms.TextBox();
    groupBox11 = new System.Windows.Forms.GroupBox();
    rbReal = new System.Windows.Forms.RadioButton();
    rbHistory = new System.Windows.Forms.RadioButton();
    tabPageMarkingAndLine = new System.Windows.Forms.TabPage();
    groupBox18 = new System.Windows.Forms.GroupBox();
    nudReferenceLineNum = new System.Windows.Forms.NumericUpDown();
    label8 = new System.Windows.Forms.Label();
    dgvReferenceLine = new System.Windows.Forms.DataGridView();
    DgvReferenceLineValue = new System.Windows.Forms.DataGridViewButtonColumn();
    DgvReferenceLineColor = new System.Windows.Forms.DataGridViewComboBoxColumn();
    chbUseGrid = new System.Windows.Forms.CheckBox();
    groupBox35 = new System.Windows.Forms.GroupBox();
    chkUseYSecondaryScaleNum = new System.Windows.Forms.CheckBox();
    nudYScaleMarkBct = new System.Windows.Forms.NumericUpDown();
    rbYScaleMarkHideNumer = new System.Windows.Forms.RadioButton();
    rbYScaleMarkShowNumer = new System.Windows.Forms.RadioButton();
    groupBox39 = new System.Windows.Forms.GroupBox();
    chkUseXSecondaryScaleNum = new System.Windows.Forms.CheckBox();
    nudXScaleMarkBct = new System.Windows.Forms.NumericUpDown();
    rbXScaleMarkHideNumer = new System.Windows.Forms.RadioButton();
    rbXScaleMarkShowNumer = new System.Windows.Forms.RadioButton();
    groupBox33 = new System.Windows.Forms.GroupBox();
    nudYPrimaryScaleLen = new System.Windows.Forms.NumericUpDown();
    nudYScaleMarkAct = new System.Windows.Forms.NumericUpDown();
    nudXPrimaryScaleLen = new System.Windows.Forms.NumericUpDown();
    nudXScaleMarkAct = new System.Windows.Forms.NumericUpDown();
    panel4 = new System.Windows.Forms.Panel();
    chbUseYScale = new System.Windows.Forms.CheckBox();
    chbUseXScale = new System.Windows.Forms.CheckBox();
    groupBox25 = new System.Windows.Forms.GroupBox();
    chbReferenceLine18 = new System.Windows.Forms.CheckBox();
    chbReferenceLine17 = new System.Windows.Forms.CheckBox();
    chbReferenceLine16 = new System.Windows.Forms.CheckBox();
    chbReferenceLine15 = new System.Windows.Forms.CheckBox();
    chbReferenceLine14 = new System.Windows.Forms.CheckBox();
    chbReferenceLine13 = new System.Windows.Forms.CheckBox();
    chbReferenceLine12 = new System.Windows.Forms.CheckBox();
    chbReferenceLine11 = new System.Windows.Forms.CheckBox();
    chbReferenceLine10 = new System.Windows.Forms.CheckBox();
    chbReferenceLine9 = new System.Windows.Forms.CheckBox();
    chbReferenceLine8 = new System.Windows.Forms.CheckBox();
    chbReferenceLine7 = new System.Windows.Forms.CheckBox();
    chbReferenceLine6 = new System.Windows.Forms.CheckBox();
    chbReferenceLine5 = new System.Windows.Forms.CheckBox();
    chbReferenceLine4 = new System.Windows.Forms.CheckBox();
    chbReferenceLine3 = new System.Windows.Forms.CheckBox();
    chbReferenceLine2 = new System.Windows.Forms.CheckBox();
    chbReferenceLine1 = new System.Windows.Forms.CheckBox();
    tabPageLineMarking = new System.Windows.Forms.TabPage();
    groupBox29 = new System.Windows.Forms.GroupBox();
    cbcpLineColor = new Soltazo.Controls.Controls.ColorPicker();
    cmbLineSize = new System.Windows.Forms.ComboBox();
    cmbLineStyle = new System.Windows.Forms.ComboBox();
    groupBox32 = new System.Windows.Forms.GroupBox();
    cbcpDrawDotColor = new Soltazo.Controls.Controls.ColorPicker();
    cmbDrawDotSize = new System.Windows.Forms.ComboBox();
    cmbDrawDotStyle = new System.Windows.Forms.ComboBox();
    tabPageOtherAttribute = new System.Windows.Forms.TabPage();
    tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
    cbBorder3DEffect = new System.Windows.Forms.CheckBox();
    label22 = new System.Windows.Forms.Label();
    label21 = new System.Windows.Forms.Label();
    cmbFocusCuspStyle = new System.Windows.Forms.ComboBox();
    label34 = new System.Windows.Forms.Label();
    cmbResizeStyle = new System.Windows.Forms.ComboBox();
    tabPageValueLimit = new System.Windows.Forms.TabPage();
    tabPageSaftyPermission = new System.Windows.Forms.TabPage();
    tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
    groupBox20 = new System.Windows.Forms.GroupBox();
    label11 = new System.Windows.Forms.Label();
    tbAttributeVariablesName = new System.Windows.Forms.TextBox();
    btnAttributeVariable = new System.Windows.Forms.Button();
    tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
    groupBox22 = new System.Windows.Forms.GroupBox();
    cmbSecurity = new System.Windows.Forms.ComboBox();
    cmbEncryptionLevelAndWrite = new System.Windows.Forms.ComboBox();
    groupBox21 = new System.Windows.Forms.GroupBox();
    label12 = new System.Windows.Forms.Label();
    tbWritePriviege = new System.Windows.Forms.TextBox();
    btnWritePrivilege = new System.Windows.Forms.Button();
    tabPagePosition = new System.Windows.Forms.TabPage();
    groupBox10 = new System.Windows.Forms.GroupBox();
    nudchartY = new System.Windows.Forms.NumericUpDown();
    groupBox1011 = new System.Windows.Forms.GroupBox();
    label1355 = new System.Windows.Forms.Label();
    label1356 = new System.Windows.Forms.Label();
    nudchartW = new System.Windows.Forms.NumericUpDown();
    nudchartX = new System.Windows.Forms.NumericUpDown();
    button_Ok = new Soltazo.Controls.Controls.ButtonPro();
    button_Exit = new Soltazo.Controls.Controls.ButtonPro();
    button_Apply = new Soltazo.Controls.Controls.ButtonPro();
    MonikerHMI = new System.Windows.Forms.Label();
    colorDialog1 = new System.Windows.Forms.ColorDialog();
    myToolTip = new System.Windows.Forms.ToolTip(components);
    labelVarAlarmTip = new System.Windows.Forms.ToolTip(components);
    tbAlarmValueUpper = new System.Windows.Forms.TextBox();
    tbAlarmValueLower = new System.Windows.Forms.TextBox();
    panel1.SuspendLayout();
    tabControl1.SuspendLayout();
    tabPageBasic.SuspendLayout();
    groupBox1.SuspendLayout();
    tabPageData.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)dgvDataChanel).BeginInit();
    ((System.ComponentModel.ISupportInitialize)nudChanelNum).BeginInit();
    groupBox5.SuspendLayout();
    panel3.SuspendLayout();
    groupBox9.SuspendLayout();
    groupBox12.SuspendLayout();
    groupBox24.SuspendLayout();
    tabPageXYLineChartView.SuspendLayout();
    panel2.SuspendLayout();
    tabControlDisplay.SuspendLayout();
    tabPageFrame.SuspendLayout();
    groupBox4.SuspendLayout();
    groupBox3.SuspendLayout();
    groupBox2.SuspendLayout();
    groupBox15.SuspendLayout();
    groupBox16.SuspendLayout();
    tabPageRange.SuspendLayout();
    groupBox7.SuspendLayout();
    groupBox6.SuspendLayout();
    groupBox17.SuspendLayout();
    tabPageOtherDisplay.SuspendLayout();
    groupBox19.SuspendLayout();
    groupBox23.SuspendLayout();
    groupBox8.SuspendLayout();
    groupBox14.SuspendLayout();
    groupBox13.SuspendLayout();
    groupBox11.SuspendLayout();
    tabPageMarkingAndLine.SuspendLayout();
    groupBox18.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)nudReferenceLineNum).BeginInit();
    ((System.ComponentModel.ISupportInitialize)dgvReferenceLine).BeginInit();
    groupBox35.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)nudYScaleMarkBct).BeginInit();
    groupBox39.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)nudXScaleMarkBct).BeginInit();
    groupBox33.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)nudYPrimaryScaleLen).BeginInit();
    ((System.ComponentModel.ISupportInitialize)nudYScaleMarkAct).BeginInit();
    ((System.ComponentModel.ISupportInitialize)nudXPrimaryScaleLen).BeginInit();
    ((System.ComponentModel.ISupportInitialize)nudXScaleMarkAct).BeginInit();
    groupBox25.SuspendLayout();
    tabPageLineMarking.SuspendLayout();
    groupBox29.SuspendLayout();
    groupBox32.SuspendLayout();
    tabPageOtherAttribute.SuspendLayout();
    tableLayoutPanel2.SuspendLayout();
    tabPageValueLimit.SuspendLayout();
    tabPageSaftyPermission.SuspendLayout();
    tableLayoutPanel4.SuspendLayout();
    groupBox20.SuspendLayout();
    tableLayoutPanel1.SuspendLayout();
    groupBox22.SuspendLayout();
    groupBox21.SuspendLayout();
    tabPagePosition.SuspendLayout();
    groupBox10.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)nudchartY).BeginInit();
    groupBox1011.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)nudchartW).BeginInit();
    ((System.ComponentModel.ISupportInitialize)nudchartX).BeginInit();
    base.SuspendLayout();
    resources.ApplyResources(panel1, "panel1");
    panel1.Controls.Add(tabControl1);
    panel1.Controls.Add(button_Ok);
    panel1.Controls.Add(button_Exit);
    panel1.Controls.Add(button_Apply);
    panel1.Name = "panel1";
    resources.ApplyResources(tabControl1, "tabControl1");
    tabControl1.Controls.Add(tabPageBasic);
    tabControl1.Controls.Add(tabPageData);
    tabControl1.Controls.Add(tabPageXYLineChartView);
    tabControl1.Name = "tabControl1";
    tabControl1.SelectedIndex = 0;
    resources.ApplyResources(tabPageBasic, "tabPageBasic");
    tabPageBasic.Controls.Add(groupBox1);
    tabPageBasic.Name = "tabPageBasic";
    resources.ApplyResources(groupBox1, "groupBox1");
    groupBox1.Controls.Add(landeText);
    groupBox1.Controls.Add(landeLab);
    groupBox1.Controls.Add(rtbName);
    groupBox1.Controls.Add(labName);
    groupBox1.Controls.Add(rtbDes);
    groupBox1.Controls.Add(labDes);
    groupBox1.Name = "groupBox1";
    groupBox1.TabStop = false;
    resources.ApplyResources(landeText, "landeText");
    landeText.Name = "landeText";
    landeText.ReadOnly = true;
    resources.ApplyResources(landeLab, "landeLab");
    landeLab.Name = "landeLab";
    resources.ApplyResources(rtbName, "rtbName");
    rtbName.Name = "rtbName";
    resources.ApplyResources(labName, "labName");
    labName.Name = "labName";
    resources.ApplyResources(rtbDes, "rtbDes");
    rtbDes.Name = "rtbDes";
    resources.ApplyResources(labDes, "labDes");
    labDes.Name = "labDes";
    resources.ApplyResources(tabPageData, "tabPageData");
    tabPageData.Controls.Add(dgvDataChanel);
    tabPageData.Controls.Add(label3);
    tabPageData.Controls.Add(nudChanelNum);
    tabPageData.Controls.Add(groupBox5);
    tabPageData.Controls.Add(groupBox24);
    tabPageData.Name = "tabPageData";
    resources.ApplyResources(dgvDataChanel, "dgvDataChanel");
    dgvDataChanel.ColumnHeadersHeight = 40;
    dgvDataChanel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[7] { DataName, DataType, UseVariableMin, MiniValue, UseVariableMax, MaxValue, Style });
    dgvDataChanel.Name = "dgvDataChanel";
    dgvDataChanel.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
    dgvDataChanel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
    resources.ApplyResources(DataName, "DataName");
    DataName.Name = "DataName";
    resources.ApplyResources(DataType, "DataType");
    DataType.Name = "DataType";
    resources.ApplyResources(UseVariableMin, "UseVariableMin");
    UseVariableMin.Name = "UseVariableMin";
    resources.ApplyResources(MiniValue, "MiniValue");
    MiniValue.Name = "MiniValue";
    resources.ApplyResources(UseVariableMax, "UseVariableMax");
    UseVariableMax.Name = "UseVariableMax";
    resources.ApplyResources(MaxValue, "MaxValue");
    MaxValue.Name = "MaxValue";
    resources.ApplyResources(Style, "Style");
    Style.Name = "Style";
    resources.ApplyResources(label3, "label3");
    label3.Name = "label3";
    resources.ApplyResources(nudChanelNum, "nudChanelNum");
    nudChanelNum.Maximum = new decimal(new int[4] { 18, 0, 0, 0 });
    nudChanelNum.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
    nudChanelNum.Name = "nudChanelNum";
    nudChanelNum.Value = new decimal(new int[4] { 1, 0, 0, 0 });
    nudChanelNum.ValueChanged += nudChanelNum_ValueChanged;
    resources.ApplyResources(groupBox5, "groupBox5");
    groupBox5.Controls.Add(panel3);
    groupBox5.Name = "groupBox5";
    groupBox5.TabStop = false;
    resources.ApplyResources(panel3, "panel3");
    panel3.Controls.Add(groupBox9);
    panel3.Controls.Add(groupBox12);
    panel3.Name = "panel3";
    resources.ApplyResources(groupBox9, "groupBox9");
    groupBox9.Name = "groupBox9";
    groupBox9.TabStop = false;
    resources.ApplyResources(groupBox12, "groupBox12");
    groupBox12.Name = "groupBox12";
    groupBox12.TabStop = false;
    resources.ApplyResources(groupBox24, "groupBox24");
    groupBox24.Controls.Add(chkIsXYDataFromSameSource);
    groupBox24.Name = "groupBox24";
    groupBox24.TabStop = false;
    resources.ApplyResources(chkIsXYDataFromSameSource, "chkIsXYDataFromSameSource");
    chkIsXYDataFromSameSource.Name = "chkIsXYDataFromSameSource";
    chkIsXYDataFromSameSource.UseVisualStyleBackColor = true;
    chkIsXYDataFromSameSource.CheckedChanged += chkIsXYDataFromSameSource_CheckedChanged;
    resources.ApplyResources(tabPageXYLineChartView, "tabPageXYLineChartView");
    tabPageXYLineChartView.Controls.Add(panel2);
    tabPageXYLineChartView.Controls.Add(tabControlDisplay);
    tabPageXYLineChartView.Name = "tabPageXYLineChartView";
    resources.ApplyResources(panel2, "panel2");
    panel2.Controls.Add(button2);
    panel2.Controls.Add(button7);
    panel2.Controls.Add(button9);
    panel2.Controls.Add(button10);
    panel2.Name = "panel2";
    resources.ApplyResources(button2, "button2");
    button2.Name = "button2";
    button2.UseVisualStyleBackColor = true;
    resources.ApplyResources(button7, "button7");
    button7.Name = "button7";
    button7.UseVisualStyleBackColor = true;
    resources.ApplyResources(button9, "button9");
    button9.Name = "button9";
    button9.UseVisualStyleBackColor = true;
    resources.ApplyResources(button10, "button10");
    button10.Name = "button10";
    button10.UseVisualStyleBackColor = true;
    resources.ApplyResources(tabControlDisplay, "tabControlDisplay");
    tabControlDisplay.Controls.Add(tabPageFrame);
    tabControlDisplay.Controls.Add(tabPageOtherDisplay);
    tabControlDisplay.Controls.Add(tabPageMarkingAndLine);
    tabControlDisplay.Controls.Add(tabPageLineMarking);
    tabControlDisplay.Controls.Add(tabPageOtherAttribute);
    tabControlDisplay.Controls.Add(tabPageValueLimit);
    tabControlDisplay.Controls.Add(tabPageSaftyPermission);
    tabControlDisplay.Controls.Add(tabPagePosition);
    tabControlDisplay.Name = "tabControlDisplay";
    tabControlDisplay.SelectedIndex = 0;
    resources.ApplyResources(tabPageFrame, "tabPageFrame");
    tabPageFrame.Controls.Add(groupBox4);
    tabPageFrame.Controls.Add(groupBox3);
    tabPageFrame.Controls.Add(groupBox2);
    tabPageFrame.Controls.Add(groupBox15);
    tabPageFrame.Controls.Add(groupBox16);
    tabPageFrame.Name = "tabPageFrame";
    resources.ApplyResources(groupBox4, "groupBox4");
    groupBox4.Controls.Add(labelDPl);
    groupBox4.Controls.Add(tbDPl);
    groupBox4.Controls.Add(labelDPt);
    groupBox4.Controls.Add(tbDPt);
    groupBox4.Controls.Add(labelDPr);
    groupBox4.Controls.Add(tbDPr);
    groupBox4.Controls.Add(labelDPb);
    groupBox4.Controls.Add(tbDPb);
    groupBox4.Name = "groupBox4";
    groupBox4.TabStop = false;
    resources.ApplyResources(labelDPl, "labelDPl");
    labelDPl.Name = "labelDPl";
    resources.ApplyResources(tbDPl, "tbDPl");
    tbDPl.CausesValidation = false;
    tbDPl.Name = "tbDPl";
    resources.ApplyResources(labelDPt, "labelDPt");
    labelDPt.Name = "labelDPt";
    resources.ApplyResources(tbDPt, "tbDPt");
    tbDPt.CausesValidation = false;
    tbDPt.Name = "tbDPt";
    resources.ApplyResources(labelDPr, "labelDPr");
    labelDPr.Name = "labelDPr";
    resources.ApplyResources(tbDPr, "tbDPr");
    tbDPr.CausesValidation = false;
    tbDPr.Name = "tbDPr";
    resources.ApplyResources(labelDPb, "labelDPb");
    labelDPb.Name = "labelDPb";
    resources.ApplyResources(tbDPb, "tbDPb");
    tbDPb.CausesValidation = false;
    tbDPb.Name = "tbDPb";
    resources.ApplyResources(groupBox3, "groupBox3");
    groupBox3.Controls.Add(cbcpFrameColor);
    groupBox3.Controls.Add(label1);
    groupBox3.Controls.Add(label23);
    groupBox3.Controls.Add(cmbDataChannel);
    groupBox3.Controls.Add(cmdStyle);
    groupBox3.Name = "groupBox3";
    groupBox3.TabStop = false;
    resources.ApplyResources(cbcpFrameColor, "cbcpFrameColor");
    cbcpFrameColor.Name = "cbcpFrameColor";
    resources.ApplyResources(label1, "label1");
    label1.Name = "label1";
    resources.ApplyResources(label23, "label23");
    label23.Name = "label23";
    resources.ApplyResources(cmbDataChannel, "cmbDataChannel");
    cmbDataChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbDataChannel.Name = "cmbDataChannel";
    resources.ApplyResources(cmdStyle, "cmdStyle");
    cmdStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmdStyle.Name = "cmdStyle";
    resources.ApplyResources(groupBox2, "groupBox2");
    groupBox2.Controls.Add(cbcpBrushColor);
    groupBox2.Controls.Add(groupBox15);
    groupBox2.Controls.Add(groupBox16);
    groupBox2.Name = "groupBox2";
    groupBox2.TabStop = false;
    resources.ApplyResources(cbcpBrushColor, "cbcpBrushColor");
    cbcpBrushColor.Name = "cbcpBrushColor";
    resources.ApplyResources(groupBox15, "groupBox15");
    groupBox15.Controls.Add(chkUseXYInterchange);
    groupBox15.Controls.Add(lblYAxis);
    groupBox15.Controls.Add(tbYAxis);
    groupBox15.Controls.Add(lblXAxis);
    groupBox15.Controls.Add(tbXAxis);
    groupBox15.Name = "groupBox15";
    groupBox15.TabStop = false;
    resources.ApplyResources(chkUseXYInterchange, "chkUseXYInterchange");
    chkUseXYInterchange.Name = "chkUseXYInterchange";
    chkUseXYInterchange.UseVisualStyleBackColor = true;
    resources.ApplyResources(lblYAxis, "lblYAxis");
    lblYAxis.Name = "lblYAxis";
    resources.ApplyResources(tbYAxis, "tbYAxis");
    tbYAxis.Name = "tbYAxis";
    resources.ApplyResources(lblXAxis, "lblXAxis");
    lblXAxis.Name = "lblXAxis";
    resources.ApplyResources(tbXAxis, "tbXAxis");
    tbXAxis.Name = "tbXAxis";
    resources.ApplyResources(groupBox16, "groupBox16");
    groupBox16.Controls.Add(subLabelYAxis);
    groupBox16.Controls.Add(TbSubYAxis);
    groupBox16.Controls.Add(subLabelXAxis);
    groupBox16.Controls.Add(TbSubXAxis);
    groupBox16.Name = "groupBox16";
    groupBox16.TabStop = false;
    resources.ApplyResources(subLabelYAxis, "subLabelYAxis");
    subLabelYAxis.Name = "subLabelYAxis";
    resources.ApplyResources(TbSubYAxis, "TbSubYAxis");
    TbSubYAxis.Name = "TbSubYAxis";
    resources.ApplyResources(subLabelXAxis, "subLabelXAxis");
    subLabelXAxis.Name = "subLabelXAxis";
    resources.ApplyResources(TbSubXAxis, "TbSubXAxis");
    TbSubXAxis.Name = "TbSubXAxis";
    resources.ApplyResources(tabPageRange, "tabPageRange");
    tabPageRange.Controls.Add(groupBox7);
    tabPageRange.Controls.Add(groupBox6);
    tabPageRange.Controls.Add(groupBox17);
    tabPageRange.Name = "tabPageRange";
    resources.ApplyResources(groupBox7, "groupBox7");
    groupBox7.Controls.Add(rtbYLowerLimit);
    groupBox7.Controls.Add(tbYLowerLimit);
    groupBox7.Controls.Add(cbYLowerLimitAuto);
    groupBox7.Controls.Add(lableYLowerLimit);
    groupBox7.Controls.Add(tbYUpperLimit);
    groupBox7.Controls.Add(cbYUpperLimitAuto);
    groupBox7.Controls.Add(lableYUpperLimit);
    groupBox7.Name = "groupBox7";
    groupBox7.TabStop = false;
    resources.ApplyResources(rtbYLowerLimit, "rtbYLowerLimit");
    rtbYLowerLimit.Name = "rtbYLowerLimit";
    resources.ApplyResources(tbYLowerLimit, "tbYLowerLimit");
    tbYLowerLimit.Name = "tbYLowerLimit";
    resources.ApplyResources(cbYLowerLimitAuto, "cbYLowerLimitAuto");
    cbYLowerLimitAuto.Name = "cbYLowerLimitAuto";
    cbYLowerLimitAuto.UseVisualStyleBackColor = true;
    resources.ApplyResources(lableYLowerLimit, "lableYLowerLimit");
    lableYLowerLimit.Name = "lableYLowerLimit";
    resources.ApplyResources(tbYUpperLimit, "tbYUpperLimit");
    tbYUpperLimit.Name = "tbYUpperLimit";
    resources.ApplyResources(cbYUpperLimitAuto, "cbYUpperLimitAuto");
    cbYUpperLimitAuto.Name = "cbYUpperLimitAuto";
    cbYUpperLimitAuto.UseVisualStyleBackColor = true;
    resources.ApplyResources(lableYUpperLimit, "lableYUpperLimit");
    lableYUpperLimit.Name = "lableYUpperLimit";
    resources.ApplyResources(groupBox6, "groupBox6");
    groupBox6.Controls.Add(rtbXLowerLimit);
    groupBox6.Controls.Add(tbXLowerLimit);
    groupBox6.Controls.Add(cbXLowerLimitAuto);
    groupBox6.Controls.Add(lableXLowerLimit);
    groupBox6.Controls.Add(tbXUpperLimit);
    groupBox6.Controls.Add(cbXUpperLimitAuto);
    groupBox6.Controls.Add(rtbUpperLimit);
    groupBox6.Name = "groupBox6";
    groupBox6.TabStop = false;
    resources.ApplyResources(rtbXLowerLimit, "rtbXLowerLimit");
    rtbXLowerLimit.Name = "rtbXLowerLimit";
    resources.ApplyResources(tbXLowerLimit, "tbXLowerLimit");
    tbXLowerLimit.Name = "tbXLowerLimit";
    resources.ApplyResources(cbXLowerLimitAuto, "cbXLowerLimitAuto");
    cbXLowerLimitAuto.Name = "cbXLowerLimitAuto";
    cbXLowerLimitAuto.UseVisualStyleBackColor = true;
    resources.ApplyResources(lableXLowerLimit, "lableXLowerLimit");
    lableXLowerLimit.Name = "lableXLowerLimit";
    resources.ApplyResources(tbXUpperLimit, "tbXUpperLimit");
    tbXUpperLimit.Name = "tbXUpperLimit";
    resources.ApplyResources(cbXUpperLimitAuto, "cbXUpperLimitAuto");
    cbXUpperLimitAuto.Name = "cbXUpperLimitAuto";
    cbXUpperLimitAuto.UseVisualStyleBackColor = true;
    resources.ApplyResources(rtbUpperLimit, "rtbUpperLimit");
    rtbUpperLimit.Name = "rtbUpperLimit";
    resources.ApplyResources(groupBox17, "groupBox17");
    groupBox17.Controls.Add(rtbHiddenData);
    groupBox17.Controls.Add(cmbHiddenData);
    groupBox17.Controls.Add(chkAutoHiddenData);
    groupBox17.Controls.Add(labelHiddenData);
    groupBox17.Name = "groupBox17";
    groupBox17.TabStop = false;
    resources.ApplyResources(rtbHiddenData, "rtbHiddenData");
    rtbHiddenData.Name = "rtbHiddenData";
    resources.ApplyResources(cmbHiddenData, "cmbHiddenData");
    cmbHiddenData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbHiddenData.Name = "cmbHiddenData";
    resources.ApplyResources(chkAutoHiddenData, "chkAutoHiddenData");
    chkAutoHiddenData.Name = "chkAutoHiddenData";
    chkAutoHiddenData.UseVisualStyleBackColor = true;
    resources.ApplyResources(labelHiddenData, "labelHiddenData");
    labelHiddenData.Name = "labelHiddenData";
    tabPageOtherDisplay.BackColor = System.Drawing.SystemColors.Control;
    tabPageOtherDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
    resources.ApplyResources(tabPageOtherDisplay, "tabPageOtherDisplay");
    tabPageOtherDisplay.Controls.Add(groupBox19);
    tabPageOtherDisplay.Controls.Add(groupBox23);
    tabPageOtherDisplay.Controls.Add(groupBox8);
    tabPageOtherDisplay.Controls.Add(groupBox14);
    tabPageOtherDisplay.Controls.Add(groupBox13);
    tabPageOtherDisplay.Controls.Add(labelPerHandle);
    tabPageOtherDisplay.Controls.Add(tbPerHandle);
    tabPageOtherDisplay.Controls.Add(groupBox11);
    tabPageOtherDisplay.ForeColor = System.Drawing.Color.Red;
    tabPageOtherDisplay.Name = "tabPageOtherDisplay";
    resources.ApplyResources(groupBox19, "groupBox19");
    groupBox19.Controls.Add(tbZoomMove);
    groupBox19.Controls.Add(tbZoomInVarName);
    groupBox19.Controls.Add(tbZoomOutVarName);
    groupBox19.Controls.Add(chkUseZoom);
    groupBox19.Controls.Add(labelZoomMove);
    groupBox19.Controls.Add(labelZoomOut);
    groupBox19.Controls.Add(labelZoomIn);
    groupBox19.Name = "groupBox19";
    groupBox19.TabStop = false;
    resources.ApplyResources(tbZoomMove, "tbZoomMove");
    tbZoomMove.Name = "tbZoomMove";
    resources.ApplyResources(tbZoomInVarName, "tbZoomInVarName");
    tbZoomInVarName.Name = "tbZoomInVarName";
    resources.ApplyResources(tbZoomOutVarName, "tbZoomOutVarName");
    tbZoomOutVarName.Name = "tbZoomOutVarName";
    resources.ApplyResources(chkUseZoom, "chkUseZoom");
    chkUseZoom.Name = "chkUseZoom";
    chkUseZoom.UseVisualStyleBackColor = true;
    resources.ApplyResources(labelZoomMove, "labelZoomMove");
    labelZoomMove.Name = "labelZoomMove";
    resources.ApplyResources(labelZoomOut, "labelZoomOut");
    labelZoomOut.Name = "labelZoomOut";
    resources.ApplyResources(labelZoomIn, "labelZoomIn");
    labelZoomIn.Name = "labelZoomIn";
    resources.ApplyResources(groupBox23, "groupBox23");
    groupBox23.Controls.Add(rbDataCatalogueUnloop);
    groupBox23.Controls.Add(rbDataCatalogueNotLooping);
    groupBox23.Name = "groupBox23";
    groupBox23.TabStop = false;
    resources.ApplyResources(rbDataCatalogueUnloop, "rbDataCatalogueUnloop");
    rbDataCatalogueUnloop.BackColor = System.Drawing.Color.Transparent;
    rbDataCatalogueUnloop.Name = "rbDataCatalogueUnloop";
    rbDataCatalogueUnloop.TabStop = true;
    rbDataCatalogueUnloop.UseVisualStyleBackColor = false;
    resources.ApplyResources(rbDataCatalogueNotLooping, "rbDataCatalogueNotLooping");
    rbDataCatalogueNotLooping.BackColor = System.Drawing.Color.Transparent;
    rbDataCatalogueNotLooping.Name = "rbDataCatalogueNotLooping";
    rbDataCatalogueNotLooping.TabStop = true;
    rbDataCatalogueNotLooping.UseVisualStyleBackColor = false;
    resources.ApplyResources(groupBox8, "groupBox8");
    groupBox8.Controls.Add(cmbPageTurningControlStyle);
    groupBox8.Controls.Add(tbPageTurningControlStyle);
    groupBox8.Controls.Add(cbPageTurningControlStyleAuto);
    groupBox8.Controls.Add(labelPageTurningControlStyle);
    groupBox8.Name = "groupBox8";
    groupBox8.TabStop = false;
    resources.ApplyResources(cmbPageTurningControlStyle, "cmbPageTurningControlStyle");
    cmbPageTurningControlStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbPageTurningControlStyle.Name = "cmbPageTurningControlStyle";
    cmbPageTurningControlStyle.SelectedIndexChanged += cmbPageTurningControlStyle_SelectedIndexChanged;
    resources.ApplyResources(tbPageTurningControlStyle, "tbPageTurningControlStyle");
    tbPageTurningControlStyle.Name = "tbPageTurningControlStyle";
    resources.ApplyResources(cbPageTurningControlStyleAuto, "cbPageTurningControlStyleAuto");
    cbPageTurningControlStyleAuto.Name = "cbPageTurningControlStyleAuto";
    cbPageTurningControlStyleAuto.UseVisualStyleBackColor = true;
    resources.ApplyResources(labelPageTurningControlStyle, "labelPageTurningControlStyle");
    labelPageTurningControlStyle.Name = "labelPageTurningControlStyle";
    resources.ApplyResources(groupBox14, "groupBox14");
    groupBox14.Controls.Add(rbHistoryNotLooping);
    groupBox14.Controls.Add(rbHistoryUnloop);
    groupBox14.Name = "groupBox14";
    groupBox14.TabStop = false;
    resources.ApplyResources(rbHistoryNotLooping, "rbHistoryNotLooping");
    rbHistoryNotLooping.BackColor = System.Drawing.Color.Transparent;
    rbHistoryNotLooping.Name = "rbHistoryNotLooping";
    rbHistoryNotLooping.TabStop = true;
    rbHistoryNotLooping.UseVisualStyleBackColor = false;
    resources.ApplyResources(rbHistoryUnloop, "rbHistoryUnloop");
    rbHistoryUnloop.BackColor = System.Drawing.Color.Transparent;
    rbHistoryUnloop.Name = "rbHistoryUnloop";
    rbHistoryUnloop.TabStop = true;
    rbHistoryUnloop.UseVisualStyleBackColor = false;
    resources.ApplyResources(groupBox13, "groupBox13");
    groupBox13.Controls.Add(GbDataChannelLoop);
    groupBox13.Controls.Add(rbChannelLoop);
    groupBox13.Name = "groupBox13";
    groupBox13.TabStop = false;
    resources.ApplyResources(GbDataChannelLoop, "GbDataChannelLoop");
    GbDataChannelLoop.Controls.Add(rbChannelNotLooping);
    GbDataChannelLoop.Controls.Add(rbChannelUnloop);
    GbDataChannelLoop.Name = "GbDataChannelLoop";
    GbDataChannelLoop.TabStop = false;
    resources.ApplyResources(rbChannelNotLooping, "rbChannelNotLooping");
    rbChannelNotLooping.BackColor = System.Drawing.Color.Transparent;
    rbChannelNotLooping.Name = "rbChannelNotLooping";
    rbChannelNotLooping.TabStop = true;
    rbChannelNotLooping.UseVisualStyleBackColor = false;
    resources.ApplyResources(rbChannelUnloop, "rbChannelUnloop");
    rbChannelUnloop.BackColor = System.Drawing.Color.Transparent;
    rbChannelUnloop.Name = "rbChannelUnloop";
    rbChannelUnloop.TabStop = true;
    rbChannelUnloop.UseVisualStyleBackColor = false;
    resources.ApplyResources(rbChannelLoop, "rbChannelLoop");
    rbChannelLoop.BackColor = System.Drawing.Color.Transparent;
    rbChannelLoop.Name = "rbChannelLoop";
    rbChannelLoop.TabStop = true;
    rbChannelLoop.UseVisualStyleBackColor = false;
    resources.ApplyResources(labelPerHandle, "labelPerHandle");
    labelPerHandle.Name = "labelPerHandle";
    resources.ApplyResources(tbPerHandle, "tbPerHandle");
    tbPerHandle.Name = "tbPerHandle";
    resources.ApplyResources(groupBox11, "groupBox11");
    groupBox11.Controls.Add(rbReal);
    groupBox11.Controls.Add(rbHistory);
    groupBox11.Name = "groupBox11";
    groupBox11.TabStop = false;
    resources.ApplyResources(rbReal, "rbReal");
    rbReal.BackColor = System.Drawing.Color.Transparent;
    rbReal.Name = "rbReal";
    rbReal.TabStop = true;
    rbReal.UseVisualStyleBackColor = false;
    resources.ApplyResources(rbHistory, "rbHistory");
    rbHistory.BackColor = System.Drawing.Color.Transparent;
    rbHistory.Name = "rbHistory";
    rbHistory.TabStop = true;
    rbHistory.UseVisualStyleBackColor = false;
    resources.ApplyResources(tabPageMarkingAndLine, "tabPageMarkingAndLine");
    tabPageMarkingAndLine.Controls.Add(groupBox18);
    tabPageMarkingAndLine.Controls.Add(groupBox35);
    tabPageMarkingAndLine.Controls.Add(groupBox39);
    tabPageMarkingAndLine.Controls.Add(groupBox33);
    tabPageMarkingAndLine.Controls.Add(groupBox25);
    tabPageMarkingAndLine.Name = "tabPageMarkingAndLine";
    resources.ApplyResources(groupBox18, "groupBox18");
    groupBox18.Controls.Add(nudReferenceLineNum);
    groupBox18.Controls.Add(label8);
    groupBox18.Controls.Add(dgvReferenceLine);
    groupBox18.Controls.Add(chbUseGrid);
    groupBox18.Name = "groupBox18";
    groupBox18.TabStop = false;
    resources.ApplyResources(nudReferenceLineNum, "nudReferenceLineNum");
    nudReferenceLineNum.Maximum = new decimal(new int[4] { 18, 0, 0, 0 });
    nudReferenceLineNum.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
    nudReferenceLineNum.Name = "nudReferenceLineNum";
    nudReferenceLineNum.Value = new decimal(new int[4] { 2, 0, 0, 0 });
    nudReferenceLineNum.ValueChanged += nudReferenceLineNum_ValueChanged;
    resources.ApplyResources(label8, "label8");
    label8.Name = "label8";
    resources.ApplyResources(dgvReferenceLine, "dgvReferenceLine");
    dgvReferenceLine.ColumnHeadersHeight = 34;
    dgvReferenceLine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[2] { DgvReferenceLineValue, DgvReferenceLineColor });
    dgvReferenceLine.Name = "dgvReferenceLine";
    dgvReferenceLine.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
    dgvReferenceLine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
    resources.ApplyResources(DgvReferenceLineValue, "DgvReferenceLineValue");
    DgvReferenceLineValue.Name = "DgvReferenceLineValue";
    resources.ApplyResources(DgvReferenceLineColor, "DgvReferenceLineColor");
    DgvReferenceLineColor.Name = "DgvReferenceLineColor";
    resources.ApplyResources(chbUseGrid, "chbUseGrid");
    chbUseGrid.Name = "chbUseGrid";
    chbUseGrid.UseVisualStyleBackColor = true;
    chbUseGrid.CheckedChanged += chbUseGrid_CheckedChanged;
    resources.ApplyResources(groupBox35, "groupBox35");
    groupBox35.Controls.Add(chkUseYSecondaryScaleNum);
    groupBox35.Controls.Add(nudYScaleMarkBct);
    groupBox35.Controls.Add(rbYScaleMarkHideNumer);
    groupBox35.Controls.Add(rbYScaleMarkShowNumer);
    groupBox35.Name = "groupBox35";
    groupBox35.TabStop = false;
    resources.ApplyResources(chkUseYSecondaryScaleNum, "chkUseYSecondaryScaleNum");
    chkUseYSecondaryScaleNum.Name = "chkUseYSecondaryScaleNum";
    chkUseYSecondaryScaleNum.UseVisualStyleBackColor = true;
    chkUseYSecondaryScaleNum.CheckedChanged += chkUseYSecondaryScaleNum_CheckedChanged;
    resources.ApplyResources(nudYScaleMarkBct, "nudYScaleMarkBct");
    nudYScaleMarkBct.Maximum = new decimal(new int[4] { 255, 255, 0, 0 });
    nudYScaleMarkBct.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
    nudYScaleMarkBct.Name = "nudYScaleMarkBct";
    nudYScaleMarkBct.Value = new decimal(new int[4] { 1, 0, 0, 0 });
    nudYScaleMarkBct.ValueChanged += nudYScaleMarkBct_ValueChanged;
    resources.ApplyResources(rbYScaleMarkHideNumer, "rbYScaleMarkHideNumer");
    rbYScaleMarkHideNumer.Name = "rbYScaleMarkHideNumer";
    rbYScaleMarkHideNumer.UseVisualStyleBackColor = true;
    rbYScaleMarkHideNumer.CheckedChanged += rbYScaleMarkHideNumer_CheckedChanged;
    resources.ApplyResources(rbYScaleMarkShowNumer, "rbYScaleMarkShowNumer");
    rbYScaleMarkShowNumer.Checked = true;
    rbYScaleMarkShowNumer.Name = "rbYScaleMarkShowNumer";
    rbYScaleMarkShowNumer.TabStop = true;
    rbYScaleMarkShowNumer.UseVisualStyleBackColor = true;
    rbYScaleMarkShowNumer.CheckedChanged += rbYScaleMarkShowNumer_CheckedChanged;
    resources.ApplyResources(groupBox39, "groupBox39");
    groupBox39.Controls.Add(chkUseXSecondaryScaleNum);
    groupBox39.Controls.Add(nudXScaleMarkBct);
    groupBox39.Controls.Add(rbXScaleMarkHideNumer);
    groupBox39.Controls.Add(rbXScaleMarkShowNumer);
    groupBox39.Name = "groupBox39";
    groupBox39.TabStop = false;
    resources.ApplyResources(chkUseXSecondaryScaleNum, "chkUseXSecondaryScaleNum");
    chkUseXSecondaryScaleNum.Name = "chkUseXSecondaryScaleNum";
    chkUseXSecondaryScaleNum.UseVisualStyleBackColor = true;
    chkUseXSecondaryScaleNum.CheckedChanged += chkUseXSecondaryScaleNum_CheckedChanged;
    resources.ApplyResources(nudXScaleMarkBct, "nudXScaleMarkBct");
    nudXScaleMarkBct.Maximum = new decimal(new int[4] { 255, 255, 0, 0 });
    nudXScaleMarkBct.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
    nudXScaleMarkBct.Name = "nudXScaleMarkBct";
    nudXScaleMarkBct.Value = new decimal(new int[4] { 1, 0, 0, 0 });
    nudXScaleMarkBct.ValueChanged += nudXScaleMarkBct_ValueChanged;
    resources.ApplyResources(rbXScaleMarkHideNumer, "rbXScaleMarkHideNumer");
    rbXScaleMarkHideNumer.Name = "rbXScaleMarkHideNumer";
    rbXScaleMarkHideNumer.UseVisualStyleBackColor = true;
    rbXScaleMarkHideNumer.CheckedChanged += rbXScaleMarkHideNumer_CheckedChanged;
    resources.ApplyResources(rbXScaleMarkShowNumer, "rbXScaleMarkShowNumer");
    rbXScaleMarkShowNumer.Checked = true;
    rbXScaleMarkShowNumer.Name = "rbXScaleMarkShowNumer";
    rbXScaleMarkShowNumer.TabStop = true;
    rbXScaleMarkShowNumer.UseVisualStyleBackColor = true;
    rbXScaleMarkShowNumer.CheckedChanged += rbXScaleMarkShowNumer_CheckedChanged;
    resources.ApplyResources(groupBox33, "groupBox33");
    groupBox33.Controls.Add(nudYPrimaryScaleLen);
    groupBox33.Controls.Add(nudYScaleMarkAct);
    groupBox33.Controls.Add(nudXPrimaryScaleLen);
    groupBox33.Controls.Add(nudXScaleMarkAct);
    groupBox33.Controls.Add(panel4);
    groupBox33.Name = "groupBox33";
    groupBox33.TabStop = false;
    resources.ApplyResources(nudYPrimaryScaleLen, "nudYPrimaryScaleLen");
    nudYPrimaryScaleLen.Maximum = new decimal(new int[4] { 100, 0, 0, 0 });
    nudYPrimaryScaleLen.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
    nudYPrimaryScaleLen.Name = "nudYPrimaryScaleLen";
    nudYPrimaryScaleLen.Value = new decimal(new int[4] { 1, 0, 0, 0 });
    nudYPrimaryScaleLen.ValueChanged += nudYPrimaryScaleLen_ValueChanged;
    resources.ApplyResources(nudYScaleMarkAct, "nudYScaleMarkAct");
    nudYScaleMarkAct.Maximum = new decimal(new int[4] { 255, 255, 0, 0 });
    nudYScaleMarkAct.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
    nudYScaleMarkAct.Name = "nudYScaleMarkAct";
    nudYScaleMarkAct.Value = new decimal(new int[4] { 1, 0, 0, 0 });
    nudYScaleMarkAct.ValueChanged += nudYScaleMarkAct_ValueChanged;
    resources.ApplyResources(nudXPrimaryScaleLen, "nudXPrimaryScaleLen");
    nudXPrimaryScaleLen.Maximum = new decimal(new int[4] { 100, 0, 0, 0 });
    nudXPrimaryScaleLen.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
    nudXPrimaryScaleLen.Name = "nudXPrimaryScaleLen";
    nudXPrimaryScaleLen.Value = new decimal(new int[4] { 1, 0, 0, 0 });
    nudXPrimaryScaleLen.ValueChanged += nudXPrimaryScaleLen_ValueChanged;
    resources.ApplyResources(nudXScaleMarkAct, "nudXScaleMarkAct");
    nudXScaleMarkAct.Maximum = new decimal(new int[4] { 255, 255, 0, 0 });
    nudXScaleMarkAct.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
    nudXScaleMarkAct.Name = "nudXScaleMarkAct";
    nudXScaleMarkAct.Value = new decimal(new int[4] { 1, 0, 0, 0 });
    nudXScaleMarkAct.ValueChanged += nudXScaleMarkAct_ValueChanged;
    resources.ApplyResources(panel4, "panel4");
    panel4.Name = "panel4";
    resources.ApplyResources(chbUseYScale, "chbUseYScale");
    chbUseYScale.Name = "chbUseYScale";
    chbUseYScale.UseVisualStyleBackColor = true;
    chbUseYScale.CheckedChanged += chbUseYScale_CheckedChanged;
    resources.ApplyResources(chbUseXScale, "chbUseXScale");
    chbUseXScale.Name = "chbUseXScale";
    chbUseXScale.UseVisualStyleBackColor = true;
    chbUseXScale.CheckedChanged += chbUseXScale_CheckedChanged;
    resources.ApplyResources(groupBox25, "groupBox25");
    groupBox25.Controls.Add(chbReferenceLine18);
    groupBox25.Controls.Add(chbReferenceLine17);
    groupBox25.Controls.Add(chbReferenceLine16);
    groupBox25.Controls.Add(chbReferenceLine15);
    groupBox25.Controls.Add(chbReferenceLine14);
    groupBox25.Controls.Add(chbReferenceLine13);
    groupBox25.Controls.Add(chbReferenceLine12);
    groupBox25.Controls.Add(chbReferenceLine11);
    groupBox25.Controls.Add(chbReferenceLine10);
    groupBox25.Controls.Add(chbReferenceLine9);
    groupBox25.Controls.Add(chbReferenceLine8);
    groupBox25.Controls.Add(chbReferenceLine7);
    groupBox25.Controls.Add(chbReferenceLine6);
    groupBox25.Controls.Add(chbReferenceLine5);
    groupBox25.Controls.Add(chbReferenceLine4);
    groupBox25.Controls.Add(chbReferenceLine3);
    groupBox25.Controls.Add(chbReferenceLine2);
    groupBox25.Controls.Add(chbReferenceLine1);
    groupBox25.Name = "groupBox25";
    groupBox25.TabStop = false;
    resources.ApplyResources(chbReferenceLine18, "chbReferenceLine18");
    chbReferenceLine18.Name = "chbReferenceLine18";
    chbReferenceLine18.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine17, "chbReferenceLine17");
    chbReferenceLine17.Name = "chbReferenceLine17";
    chbReferenceLine17.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine16, "chbReferenceLine16");
    chbReferenceLine16.Name = "chbReferenceLine16";
    chbReferenceLine16.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine15, "chbReferenceLine15");
    chbReferenceLine15.Name = "chbReferenceLine15";
    chbReferenceLine15.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine14, "chbReferenceLine14");
    chbReferenceLine14.Name = "chbReferenceLine14";
    chbReferenceLine14.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine13, "chbReferenceLine13");
    chbReferenceLine13.Name = "chbReferenceLine13";
    chbReferenceLine13.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine12, "chbReferenceLine12");
    chbReferenceLine12.Name = "chbReferenceLine12";
    chbReferenceLine12.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine11, "chbReferenceLine11");
    chbReferenceLine11.Name = "chbReferenceLine11";
    chbReferenceLine11.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine10, "chbReferenceLine10");
    chbReferenceLine10.Name = "chbReferenceLine10";
    chbReferenceLine10.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine9, "chbReferenceLine9");
    chbReferenceLine9.Name = "chbReferenceLine9";
    chbReferenceLine9.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine8, "chbReferenceLine8");
    chbReferenceLine8.Name = "chbReferenceLine8";
    chbReferenceLine8.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine7, "chbReferenceLine7");
    chbReferenceLine7.Name = "chbReferenceLine7";
    chbReferenceLine7.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine6, "chbReferenceLine6");
    chbReferenceLine6.Name = "chbReferenceLine6";
    chbReferenceLine6.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine5, "chbReferenceLine5");
    chbReferenceLine5.Name = "chbReferenceLine5";
    chbReferenceLine5.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine4, "chbReferenceLine4");
    chbReferenceLine4.Name = "chbReferenceLine4";
    chbReferenceLine4.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine3, "chbReferenceLine3");
    chbReferenceLine3.Name = "chbReferenceLine3";
    chbReferenceLine3.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine2, "chbReferenceLine2");
    chbReferenceLine2.Name = "chbReferenceLine2";
    chbReferenceLine2.UseVisualStyleBackColor = true;
    resources.ApplyResources(chbReferenceLine1, "chbReferenceLine1");
    chbReferenceLine1.Name = "chbReferenceLine1";
    chbReferenceLine1.UseVisualStyleBackColor = true;
    resources.ApplyResources(tabPageLineMarking, "tabPageLineMarking");
    tabPageLineMarking.Controls.Add(groupBox29);
    tabPageLineMarking.Controls.Add(groupBox32);
    tabPageLineMarking.Name = "tabPageLineMarking";
    resources.ApplyResources(groupBox29, "groupBox29");
    groupBox29.Controls.Add(cbcpLineColor);
    groupBox29.Controls.Add(cmbLineSize);
    groupBox29.Controls.Add(cmbLineStyle);
    groupBox29.Name = "groupBox29";
    groupBox29.TabStop = false;
    resources.ApplyResources(cbcpLineColor, "cbcpLineColor");
    cbcpLineColor.Name = "cbcpLineColor";
    cbcpLineColor.SelectedColorChanged += cbcpLineColor_SelectedColorChanged;
    resources.ApplyResources(cmbLineSize, "cmbLineSize");
    cmbLineSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbLineSize.Name = "cmbLineSize";
    cmbLineSize.SelectedIndexChanged += cmbLineSize_SelectedIndexChanged;
    cmbLineSize.DrawItem += cmbLineSize_DrawItem;
    resources.ApplyResources(cmbLineStyle, "cmbLineStyle");
    cmbLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbLineStyle.Name = "cmbLineStyle";
    cmbLineStyle.SelectedIndexChanged += cmbLineStyle_SelectedIndexChanged;
    cmbLineStyle.DrawItem += cmbLineStyle_DrawItem;
    resources.ApplyResources(groupBox32, "groupBox32");
    groupBox32.Controls.Add(cbcpDrawDotColor);
    groupBox32.Controls.Add(cmbDrawDotSize);
    groupBox32.Controls.Add(cmbDrawDotStyle);
    groupBox32.Name = "groupBox32";
    groupBox32.TabStop = false;
    resources.ApplyResources(cbcpDrawDotColor, "cbcpDrawDotColor");
    cbcpDrawDotColor.Name = "cbcpDrawDotColor";
    cbcpDrawDotColor.SelectedColorChanged += cbcpDrawDotColor_SelectedColorChanged;
    resources.ApplyResources(cmbDrawDotSize, "cmbDrawDotSize");
    cmbDrawDotSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbDrawDotSize.Name = "cmbDrawDotSize";
    cmbDrawDotSize.SelectedIndexChanged += cmbDrawDotSize_SelectedIndexChanged;
    cmbDrawDotSize.DrawItem += cmbDrawDotSize_DrawItem;
    resources.ApplyResources(cmbDrawDotStyle, "cmbDrawDotStyle");
    cmbDrawDotStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbDrawDotStyle.Name = "cmbDrawDotStyle";
    cmbDrawDotStyle.SelectedIndexChanged += cmbDrawDotStyle_SelectedIndexChanged;
    tabPageOtherAttribute.BackColor = System.Drawing.SystemColors.Control;
    tabPageOtherAttribute.Controls.Add(tableLayoutPanel2);
    resources.ApplyResources(tabPageOtherAttribute, "tabPageOtherAttribute");
    tabPageOtherAttribute.Name = "tabPageOtherAttribute";
    resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
    tableLayoutPanel2.Controls.Add(cbBorder3DEffect, 0, 0);
    tableLayoutPanel2.Controls.Add(label22, 0, 1);
    tableLayoutPanel2.Controls.Add(label21, 0, 2);
    tableLayoutPanel2.Controls.Add(cmbFocusCuspStyle, 1, 2);
    tableLayoutPanel2.Controls.Add(label34, 0, 3);
    tableLayoutPanel2.Controls.Add(cmbResizeStyle, 1, 3);
    tableLayoutPanel2.Name = "tableLayoutPanel2";
    resources.ApplyResources(cbBorder3DEffect, "cbBorder3DEffect");
    cbBorder3DEffect.Name = "cbBorder3DEffect";
    cbBorder3DEffect.UseVisualStyleBackColor = true;
    resources.ApplyResources(label22, "label22");
    label22.Name = "label22";
    resources.ApplyResources(label21, "label21");
    label21.Name = "label21";
    resources.ApplyResources(cmbFocusCuspStyle, "cmbFocusCuspStyle");
    cmbFocusCuspStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbFocusCuspStyle.Name = "cmbFocusCuspStyle";
    resources.ApplyResources(label34, "label34");
    label34.Name = "label34";
    resources.ApplyResources(cmbResizeStyle, "cmbResizeStyle");
    cmbResizeStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbResizeStyle.Name = "cmbResizeStyle";
    resources.ApplyResources(tabPageValueLimit, "tabPageValueLimit");
    tabPageValueLimit.Name = "tabPageValueLimit";
    resources.ApplyResources(tabPageSaftyPermission, "tabPageSaftyPermission");
    tabPageSaftyPermission.BackColor = System.Drawing.SystemColors.Control;
    tabPageSaftyPermission.Controls.Add(tableLayoutPanel4);
    tabPageSaftyPermission.Name = "tabPageSaftyPermission";
    resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
    tableLayoutPanel4.Controls.Add(groupBox20, 0, 0);
    tableLayoutPanel4.Controls.Add(tableLayoutPanel1, 0, 1);
    tableLayoutPanel4.Name = "tableLayoutPanel4";
    resources.ApplyResources(groupBox20, "groupBox20");
    groupBox20.Controls.Add(label11);
    groupBox20.Controls.Add(tbAttributeVariablesName);
    groupBox20.Controls.Add(btnAttributeVariable);
    groupBox20.Name = "groupBox20";
    groupBox20.TabStop = false;
    resources.ApplyResources(label11, "label11");
    label11.Name = "label11";
    resources.ApplyResources(tbAttributeVariablesName, "tbAttributeVariablesName");
    tbAttributeVariablesName.Name = "tbAttributeVariablesName";
    resources.ApplyResources(btnAttributeVariable, "btnAttributeVariable");
    btnAttributeVariable.Name = "btnAttributeVariable";
    btnAttributeVariable.UseVisualStyleBackColor = true;
    resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
    tableLayoutPanel1.Controls.Add(groupBox22, 1, 0);
    tableLayoutPanel1.Controls.Add(groupBox21, 0, 0);
    tableLayoutPanel1.Name = "tableLayoutPanel1";
    resources.ApplyResources(groupBox22, "groupBox22");
    groupBox22.Controls.Add(cmbSecurity);
    groupBox22.Controls.Add(cmbEncryptionLevelAndWrite);
    groupBox22.Name = "groupBox22";
    groupBox22.TabStop = false;
    resources.ApplyResources(cmbSecurity, "cmbSecurity");
    cmbSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbSecurity.Name = "cmbSecurity";
    resources.ApplyResources(cmbEncryptionLevelAndWrite, "cmbEncryptionLevelAndWrite");
    cmbEncryptionLevelAndWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    cmbEncryptionLevelAndWrite.Name = "cmbEncryptionLevelAndWrite";
    resources.ApplyResources(groupBox21, "groupBox21");
    groupBox21.Controls.Add(label12);
    groupBox21.Controls.Add(tbWritePriviege);
    groupBox21.Controls.Add(btnWritePrivilege);
    groupBox21.Name = "groupBox21";
    groupBox21.TabStop = false;
    resources.ApplyResources(label12, "label12");
    label12.Name = "label12";
    resources.ApplyResources(tbWritePriviege, "tbWritePriviege");
    tbWritePriviege.Name = "tbWritePriviege";
    resources.ApplyResources(btnWritePrivilege, "btnWritePrivilege");
    btnWritePrivilege.Name = "btnWritePrivilege";
    btnWritePrivilege.UseVisualStyleBackColor = true;
    resources.ApplyResources(tabPagePosition, "tabPagePosition");
    tabPagePosition.Controls.Add(groupBox10);
    tabPagePosition.Controls.Add(groupBox1011);
    tabPagePosition.Name = "tabPagePosition";
    resources.ApplyResources(groupBox10, "groupBox10");
    groupBox10.Controls.Add(nudchartY);
    groupBox10.Name = "groupBox10";
    groupBox10.TabStop = false;
    resources.ApplyResources(nudchartY, "nudchartY");
    nudchartY.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
    nudchartY.Name = "nudchartY";
    resources.ApplyResources(groupBox1011, "groupBox1011");
    groupBox1011.Controls.Add(label1355);
    groupBox1011.Controls.Add(label1356);
    groupBox1011.Controls.Add(nudchartW);
    groupBox1011.Controls.Add(nudchartX);
    groupBox1011.Name = "groupBox1011";
    groupBox1011.TabStop = false;
    resources.ApplyResources(label1355, "label1355");
    label1355.Name = "label1355";
    resources.ApplyResources(label1356, "label1356");
    label1356.Name = "label1356";
    resources.ApplyResources(nudchartW, "nudchartW");
    nudchartW.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
    nudchartW.Name = "nudchartW";
    resources.ApplyResources(nudchartX, "nudchartX");
    nudchartX.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
    nudchartX.Name = "nudchartX";
    resources.ApplyResources(button_Ok, "button_Ok");
    button_Ok.Name = "button_Ok";
    button_Ok.UseVisualStyleBackColor = true;
    resources.ApplyResources(button_Exit, "button_Exit");
    button_Exit.Name = "button_Exit";
    button_Exit.UseVisualStyleBackColor = true;
    resources.ApplyResources(button_Apply, "button_Apply");
    button_Apply.Name = "button_Apply";
    button_Apply.UseVisualStyleBackColor = true;
    resources.ApplyResources(MonikerHMI, "MonikerHMI");
    MonikerHMI.Name = "MonikerHMI";
    myToolTip.AutoPopDelay = 5000;
    myToolTip.InitialDelay = 1000;
    myToolTip.ReshowDelay = 100;
    resources.ApplyResources(labelVarAlarmTip, "labelVarAlarmTip");
    resources.ApplyResources(tbAlarmValueUpper, "tbAlarmValueUpper");
    tbAlarmValueUpper.Name = "tbAlarmValueUpper";
    resources.ApplyResources(tbAlarmValueLower, "tbAlarmValueLower");
    tbAlarmValueLower.Name = "tbAlarmValueLower";
    base.AcceptButton = button_Ok;
    resources.ApplyResources(this, "$this");
    base.Controls.Add(MonikerHMI);
    base.Controls.Add(panel1);
    base.Name = "XYLineChartForm";
    base.Load += Form_load;
    panel1.ResumeLayout(false);
    tabControl1.ResumeLayout(false);
    tabPageBasic.ResumeLayout(false);
    groupBox1.ResumeLayout(false);
    groupBox1.PerformLayout();
    tabPageData.ResumeLayout(false);
    tabPageData.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)dgvDataChanel).EndInit();
    ((System.ComponentModel.ISupportInitialize)nudChanelNum).EndInit();
    groupBox5.ResumeLayout(false);
    panel3.ResumeLayout(false);
    groupBox24.ResumeLayout(false);
    groupBox24.PerformLayout();
    tabPageXYLineChartView.ResumeLayout(false);
    panel2.ResumeLayout(false);
    tabControlDisplay.ResumeLayout(false);
    tabPageFrame.ResumeLayout(false);
    groupBox4.ResumeLayout(false);
    groupBox4.PerformLayout();
    groupBox3.ResumeLayout(false);
    groupBox3.PerformLayout();
    groupBox2.ResumeLayout(false);
    groupBox15.ResumeLayout(false);
    groupBox15.PerformLayout();
    groupBox16.ResumeLayout(false);
    groupBox16.PerformLayout();
    tabPageRange.ResumeLayout(false);
    groupBox7.ResumeLayout(false);
    groupBox7.PerformLayout();
    groupBox6.ResumeLayout(false);
    groupBox6.PerformLayout();
    groupBox17.ResumeLayout(false);
    groupBox17.PerformLayout();
    tabPageOtherDisplay.ResumeLayout(false);
    tabPageOtherDisplay.PerformLayout();
    groupBox19.ResumeLayout(false);
    groupBox19.PerformLayout();
    groupBox23.ResumeLayout(false);
    groupBox8.ResumeLayout(false);
    groupBox8.PerformLayout();
    groupBox14.ResumeLayout(false);
    groupBox14.PerformLayout();
    groupBox13.ResumeLayout(false);
    groupBox13.PerformLayout();
    GbDataChannelLoop.ResumeLayout(false);
    groupBox11.ResumeLayout(false);
    groupBox11.PerformLayout();
    tabPageMarkingAndLine.ResumeLayout(false);
    groupBox18.ResumeLayout(false);
    groupBox18.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)nudReferenceLineNum).EndInit();
    ((System.ComponentModel.ISupportInitialize)dgvReferenceLine).EndInit();
    groupBox35.ResumeLayout(false);
    groupBox35.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)nudYScaleMarkBct).EndInit();
    groupBox39.ResumeLayout(false);
    groupBox39.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)nudXScaleMarkBct).EndInit();
    groupBox33.ResumeLayout(false);
    groupBox33.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)nudYPrimaryScaleLen).EndInit();
    ((System.ComponentModel.ISupportInitialize)nudYScaleMarkAct).EndInit();
    ((System.ComponentModel.ISupportInitialize)nudXPrimaryScaleLen).EndInit();
    ((System.ComponentModel.ISupportInitialize)nudXScaleMarkAct).EndInit();
    groupBox25.ResumeLayout(false);
    groupBox25.PerformLayout();
    tabPageLineMarking.ResumeLayout(false);
    groupBox29.ResumeLayout(false);
    groupBox32.ResumeLayout(false);
    tabPageOtherAttribute.ResumeLayout(false);
    tableLayoutPanel2.ResumeLayout(false);
    tableLayoutPanel2.PerformLayout();
    tabPageValueLimit.ResumeLayout(false);
    tabPageSaftyPermission.ResumeLayout(false);
    tableLayoutPanel4.ResumeLayout(false);
    groupBox20.ResumeLayout(false);
    groupBox20.PerformLayout();
    tableLayoutPanel1.ResumeLayout(false);
    groupBox22.ResumeLayout(false);
    groupBox21.ResumeLayout(false);
    groupBox21.PerformLayout();
    tabPagePosition.ResumeLayout(false);
    groupBox10.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)nudchartY).EndInit();
    groupBox1011.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)nudchartW).EndInit();
    ((System.ComponentModel.ISupportInitialize)nudchartX).EndInit();
    ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// These indices follow the order in which InitializeComponent adds pages to tabControlDisplay:
    /// Frame 0, OtherDisplay 1, MarkingAndLine 2, LineMarking 3, OtherAttribute 4, ValueLimit 5,
    /// SafetyPermission 6, Position 7. Reordering those Controls.Add calls silently retargets these
    /// handlers.
    /// </summary>
    private void SelectFrameTab(object sender, EventArgs e)
        => tabControlDisplay.SelectedIndex = 0;

    private void SelectOtherDisplayTab(object sender, EventArgs e)
        => tabControlDisplay.SelectedIndex = 1;

    private void SelectMarkingAndLineTab(object sender, EventArgs e)
        => tabControlDisplay.SelectedIndex = 2;

    private void SelectValueLimitTab(object sender, EventArgs e)
        => tabControlDisplay.SelectedIndex = 5;

    private void SelectLineMarkingTab(object sender, EventArgs e)
        => tabControlDisplay.SelectedIndex = 3;

    private void SelectOtherAttributeTab(object sender, EventArgs e)
        => tabControlDisplay.SelectedIndex = 4;

    private void SelectSafetyPermissionTab(object sender, EventArgs e)
        => tabControlDisplay.SelectedIndex = 6;

    private void SelectPositionTab(object sender, EventArgs e)
        => tabControlDisplay.SelectedIndex = 7;

    /// <summary>
    /// Member names are plain strings, so renaming a unit property breaks the binding only when it
    /// is created. With OnValidation the unit is written when the text box validates, usually on
    /// leaving it, not on each keystroke.
    /// </summary>
    private void BindXUpperLimit(object sender, EventArgs e)
        => Binding(tbXUpperLimit, "Text", XYLineChart, "maxX", true, DataSourceUpdateMode.OnValidation);

    private void BindXLowerLimit(object sender, EventArgs e)
        => Binding(tbXLowerLimit, "Text", XYLineChart, "minX", true, DataSourceUpdateMode.OnValidation);

    private void BindYUpperLimit(object sender, EventArgs e)
        => Binding(tbYUpperLimit, "Text", XYLineChart, "maxY", true, DataSourceUpdateMode.OnValidation);

    private void BindYLowerLimit(object sender, EventArgs e)
        => Binding(tbYLowerLimit, "Text", XYLineChart, "minY", true, DataSourceUpdateMode.OnValidation);

    private void BindFormName(object sender, EventArgs e)
        => Binding(tbFrm, "Text", XYLineChart, "strFormN", true, DataSourceUpdateMode.OnValidation);

    private void BindXAxisText(object sender, EventArgs e)
        => Binding(tbXAxis, "Text", XYLineChart, "XAxisText", true, DataSourceUpdateMode.OnValidation);

    private void BindYAxisText(object sender, EventArgs e)
        => Binding(tbYAxis, "Text", XYLineChart, "YAxisText", true, DataSourceUpdateMode.OnValidation);

    private void BindSubXAxisText(object sender, EventArgs e)
        => Binding(TbSubXAxis, "Text", XYLineChart, "SubXAxisText", true, DataSourceUpdateMode.OnValidation);

    /// <summary>
    /// OnPropertyChanged writes the unit on every change of the control property, not only when the
    /// control validates.
    /// </summary>
    private void BindResizeStyle(object sender, PaintEventArgs e)
        => Binding(cmbResizeStyle, "SelectedIndex", XYLineChart, "ZoomType", true, DataSourceUpdateMode.OnPropertyChanged);

    private void BindBorder3DEffect(object sender, PaintEventArgs e)
        => Binding(cbBorder3DEffect, "Checked", XYLineChart, "Is3D", true, DataSourceUpdateMode.OnPropertyChanged);

    private void BindXPAxis(object sender, PaintEventArgs e)
        => Binding(tbDPl, "Text", XYLineChart, "XPAxis", true, DataSourceUpdateMode.OnValidation);

    private void BindYPAxis(object sender, PaintEventArgs e)
        => Binding(tbDPr, "Text", XYLineChart, "YPAxis", true, DataSourceUpdateMode.OnValidation);

    private void BindXAAxis(object sender, PaintEventArgs e)
        => Binding(tbDPt, "Text", XYLineChart, "XAAxis", true, DataSourceUpdateMode.OnValidation);

    private void BindYAAxis(object sender, PaintEventArgs e)
        => Binding(tbDPb, "Text", XYLineChart, "YAAxis", true, DataSourceUpdateMode.OnValidation);

    private void BindZoomInVar(object sender, PaintEventArgs e)
        => Binding(tbZoomInVarName, "Text", XYLineChart, "ZmoinVar", true, DataSourceUpdateMode.OnValidation);

    private void BindZoomOutVar(object sender, PaintEventArgs e)
        => Binding(tbZoomOutVarName, "Text", XYLineChart, "ZmoutVar", true, DataSourceUpdateMode.OnValidation);

    private void BindZoomStep(object sender, PaintEventArgs e)
        => Binding(tbZoomMove, "Text", XYLineChart, "ZmOut_InStepLen", true, DataSourceUpdateMode.OnValidation);

    private void BindUseZoom(object sender, PaintEventArgs e)
        => Binding(chkUseZoom, "Checked", XYLineChart, "isZoom", true, DataSourceUpdateMode.OnValidation);

    private void BindPageTurningControlStyleDisplayed(object sender, PaintEventArgs e)
        => Binding(cbPageTurningControlStyleAuto, "Checked", XYLineChart, "IsPageTurningControlStyleDisplayed", true, DataSourceUpdateMode.OnValidation);

    private void BindPageTurningControlStyleVar(object sender, PaintEventArgs e)
        => Binding(tbPageTurningControlStyle, "Text", XYLineChart, "PageTurningControlStyleVarName", true, DataSourceUpdateMode.OnValidation);

    /// <summary>
    /// Both radio buttons bind Checked to the same member, CollectionMode. No mode is passed, so
    /// the helper's OnValidation default applies.
    /// </summary>
    private void BindRealCollectionMode(object sender, PaintEventArgs e)
        => Binding(rbReal, "Checked", XYLineChart, "CollectionMode", true);

    private void BindHistoryCollectionMode(object sender, PaintEventArgs e)
        => Binding(rbHistory, "Checked", XYLineChart, "CollectionMode", true);

    private void BindYMainScaleLength(object sender, PaintEventArgs e)
        => Binding(nudYPrimaryScaleLen, "Value", XYLineChart, "YMainScaleLength", true, DataSourceUpdateMode.OnValidation);

    private void BindXMainScaleLength(object sender, PaintEventArgs e)
        => Binding(nudXPrimaryScaleLen, "Value", XYLineChart, "XMainScaleLength", true, DataSourceUpdateMode.OnValidation);

    private void BindUseGrid(object sender, PaintEventArgs e)
        => Binding(chbUseGrid, "Checked", XYLineChart, "UseGrid", true);

    private void BindUseXSecondaryScaleNum(object sender, PaintEventArgs e)
        => Binding(chkUseXSecondaryScaleNum, "Checked", XYLineChart, "UseXSecondaryScaleNum", true);

    private void BindXSecondaryScaleInterval(object sender, PaintEventArgs e)
        => Binding(nudXScaleMarkBct, "Value", XYLineChart, "UseXSecondaryScaleNumInterval", true, DataSourceUpdateMode.OnValidation);

    private void BindShowXScaleMark(object sender, PaintEventArgs e)
        => Binding(chbUseXScale, "Checked", XYLineChart, "IsShowXScaleMark", true);

    /// <summary>
    /// Set only through SetCtrl and may stay null. OnApply uses it with ?. and skips the
    /// recalculation when it is null.
    /// </summary>
    private XYLineChartControl ctrl;

    /// <summary>
    /// 构造函数: the dialog edits the unit it is given (the control passes a deep copy).
    /// </summary>
    public XYLineChartForm(XYLineChartUnit unit, UpdatePropertyDel del, bool isOnCreat)
        : base(del, isOnCreat)
    {
        // The order matters. The unit must exist before any handler can fire, and
        // InitializeComponent must run before the language pass and before the lambdas below,
        // because the controls are null until it creates them.
        XYLineChart = unit;
        InitializeComponent();
        LanguageHelper.Ins.SetControlLaunguage(this);
        // The channel chosen in cmbDataChannel is the one the style controls show and edit.
        cmbDataChannel.SelectedIndexChanged += (o, e) => LoadChannelStyle();
        // LoadChannelStyle sets cmdStyle.SelectedIndex, which fires this handler again. It writes
        // the clamped style back, so an out-of-range CurveStyle is normalized on load.
        cmdStyle.SelectedIndexChanged += (o, e) => CurChannel.CurveStyle = cmdStyle.SelectedIndex;
        PlainLayout();
        if (!isOnCreat)
        {
            // A change to an existing chart enables Apply, as on the other 015 dialogs.
            PartHelper.UpdateEvent(this);
        }
    }

    /// <summary>
    /// Optional. Without it OnApply still hands the copy over but does not recalculate the
    /// control's drawing info.
    /// </summary>
    public void SetCtrl(XYLineChartControl ctrl)
    {
        this.ctrl = ctrl;
    }

    /// <summary>
    /// Binds the control's property to the unit's member, replacing a binding made before.
    /// </summary>
    private void Binding(Control control, string propertyName, object dataSource, string dataMember,
        bool formattingEnabled, DataSourceUpdateMode mode = DataSourceUpdateMode.OnValidation)
    {
        // DataBindings.Add throws ArgumentException if the property is already bound. Removing the
        // old binding first lets the same Bind method run more than once.
        var old = control.DataBindings[propertyName];
        if (old != null) control.DataBindings.Remove(old);
        control.DataBindings.Add(propertyName, dataSource, dataMember, formattingEnabled, mode);
    }

    /// <summary>
    /// The form's layout resource is lost (XYLineChartForm.resx keeps only the texts): each tab
    /// page, group box and panel shows its children in a flow.
    /// </summary>
    private void PlainLayout()
    {
        // The designer makes the two scale switches but adds them nowhere; panel4, in the scale box,
        // is empty.
        panel4.Controls.AddRange(new Control[] { chbUseXScale, chbUseYScale });
        // The form's own buttons and the tab buttons do nothing the base form's buttons and the tab
        // headers don't do.
        button_Ok.Visible = button_Exit.Visible = button_Apply.Visible = panel2.Visible = false;
        // button_Ok, which InitializeComponent made the accept button, is now hidden, so Enter
        // goes to btnOk instead.
        AcceptButton = btnOk;
        // Caption gives each listed control its own label. Controls in different parents, such as
        // the X and Y spinners, each get a separate copy of the text.
        Caption("小数位数", nudXScaleMarkBct, nudYScaleMarkBct);
        Caption("主刻度长度", nudXPrimaryScaleLen, nudYPrimaryScaleLen);
        Caption("整数位数", nudXScaleMarkAct, nudYScaleMarkAct);
        Caption("颜色", cbcpLineColor, cbcpDrawDotColor, cbcpFrameColor, cbcpBrushColor);
        Caption("粗细", cmbLineSize, cmbDrawDotSize);
        Caption("样式", cmbLineStyle, cmbDrawDotStyle);
        Caption("Y", nudchartY);
        // Each label stands before the control it names.
        Pair(landeLab, landeText);
        Pair(labName, rtbName);
        Pair(labDes, rtbDes);
        Pair(label3, nudChanelNum);
        Pair(label8, nudReferenceLineNum);
        Pair(label1, cmbDataChannel);
        Pair(label23, cmdStyle);
        Pair(label1355, nudchartX);
        Pair(label1356, nudchartW);
        Pair(labelZoomIn, tbZoomInVarName);
        Pair(labelZoomOut, tbZoomOutVarName);
        Pair(labelZoomMove, tbZoomMove);
        Pair(labelPageTurningControlStyle, cmbPageTurningControlStyle);
        // Trace, starting from the designer order [dgv, label3, nud, box5, box24]. Pair has
        // already made it [dgv, label3, nud, box5, box24]; moving the grid to index 2 gives
        // [label3, nud, dgv, box5, box24], so the grid follows its count spinner.
        tabPageData.Controls.SetChildIndex(dgvDataChanel, 2);
        foreach (DataGridView dgv in new[] { dgvDataChanel, dgvReferenceLine })
        {
            // The flow does not dock the grids, so they need a fixed size. AutoGenerateColumns is
            // off so binding an array adds no column for every public member of its element type.
            // Adding and deleting rows is off because the array length comes only from the count
            // spinners.
            dgv.Size = new Size(560, 200);
            dgv.AutoGenerateColumns = dgv.AllowUserToAddRows = dgv.AllowUserToDeleteRows = false;
        }
        // Index 0 puts panel1 in front of MonikerHMI. It is also docked last, so Fill takes
        // whatever space other docked siblings leave.
        panel1.Dock = DockStyle.Fill;
        Controls.SetChildIndex(panel1, 0);
        Flow(panel1);
    }

    /// <summary>
    /// The new label is appended at the end, and the control is then moved after it. The caption
    /// therefore sits directly before its control in the flow.
    /// </summary>
    private static void Caption(string text, params Control[] controls)
    {
        foreach (Control c in controls)
        {
            c.Parent.Controls.Add(new Label { Text = text, AutoSize = true });
            c.Parent.Controls.SetChildIndex(c, c.Parent.Controls.Count - 1);
        }
    }

    private static void Pair(Label label, Control c)
    {
        // SetChildIndex removes and reinserts. If the label was after c, inserting at c's index
        // leaves label then c. If it was before, say label 0 and c 3, removing it shifts c to 2
        // and the label lands at 3, so the check moves c to 3 and the result is label 2, c 3.
        Control.ControlCollection controls = c.Parent.Controls;
        controls.SetChildIndex(label, controls.GetChildIndex(c));
        if (controls.GetChildIndex(label) > controls.GetChildIndex(c)) controls.SetChildIndex(c, controls.GetChildIndex(label));
    }

    private static void Flow(Control box)
    {
        // The children are copied into an array first because the loop below and Controls.Clear
        // change the collection.
        Control[] children = box.Controls.Cast<Control>().ToArray();
        foreach (Control c in children)
        {
            // Recursion comes first, so inner boxes are already flowed and auto-sized before their
            // parent measures them. TabPage and TableLayoutPanel derive from Panel, so they are
            // flowed too; a TableLayoutPanel's rows and columns are dropped for a flow.
            if (c is Panel || c is GroupBox || c is TabControl) Flow(c);
            if (c is Label || c is ButtonBase) c.AutoSize = true;
        }
        // A TabControl is only recursed into, because its pages must stay its direct children.
        if (box is TabControl) return;
        // A box that holds a tab control, like panel1 or the chart view page, is not wrapped. The
        // tab control fills it, and the other children keep their places.
        TabControl tab = children.OfType<TabControl>().FirstOrDefault();
        if (tab != null)
        {
            tab.Dock = DockStyle.Fill;
            box.Controls.SetChildIndex(tab, 0);
            return;
        }
        // A tab page shows its boxes side by side, a box its controls one under another.
        FlowLayoutPanel flow = new FlowLayoutPanel { Location = new Point(3, 18), AutoSize = true };
        // On a tab page the flow fills the page, wraps left to right and scrolls when the boxes do
        // not fit.
        if (box is TabPage)
        {
            flow.Dock = DockStyle.Fill;
            flow.AutoScroll = true;
        }
        else
        {
            flow.FlowDirection = FlowDirection.TopDown;
            flow.WrapContents = false;
            // GroupBox and Panel auto-size in GrowOnly mode by default. Starting from an empty
            // size lets the box shrink to fit the flow instead of keeping its larger designer
            // size.
            box.Size = Size.Empty;
            box.AutoSize = true;
        }
        // Clear does not dispose the controls. They are re-parented into the flow from the saved
        // array.
        box.Controls.Clear();
        flow.Controls.AddRange(children);
        box.Controls.Add(flow);
    }

    private void Form_load(object sender, EventArgs e)
    {
        landeText.Text = XYLineChart.CtrlName;
        rtbDes.Text = XYLineChart.CtrlDescription;
        rtbName.Text = XYLineChart.ChartName;
        // The DataType column offers the enum names as items. A bound XTypeDisPlay value outside
        // them raises DataError, which the handler above swallows.
        DataType.Items.AddRange(Enum.GetNames(typeof(DataTypes)));
        // With AutoGenerateColumns off, only columns given a DataPropertyName show bound data. The
        // names must match members of the row objects.
        DataName.DataPropertyName = "Index";
        DataName.ReadOnly = true;
        DataType.DataPropertyName = "XTypeDisPlay";
        DgvReferenceLineValue.DataPropertyName = "LineValueDisplay";
        // Columns with no member of the unit behind them stay hidden.
        UseVariableMin.Visible = MiniValue.Visible = UseVariableMax.Visible = MaxValue.Visible = Style.Visible = DgvReferenceLineColor.Visible = false;
        cmdStyle.Items.AddRange(new object[] { "线", "点", "线和点" });
        cmbPageTurningControlStyle.Items.AddRange(new object[] { "按键", "定时" });
        cmbDrawDotStyle.Items.AddRange(new object[] { "实心方形", "实心三角形", "实心圆", "空心方形", "空心三角形", "空心圆", "叉" });
        foreach (ComboBox cmb in new[] { cmbLineSize, cmbDrawDotSize })
        {
            cmb.DrawMode = DrawMode.OwnerDrawFixed;
            // The size items are 1 to 10, so an item's index is size minus 1. For example,
            // LineSize 3 selects index 2, and the handler writes 2 + 1 = 3 back.
            cmb.Items.AddRange(Enumerable.Range(1, 10).Cast<object>().ToArray());
        }
        cmbLineStyle.DrawMode = DrawMode.OwnerDrawFixed;
        // Items 0 to 4 are drawn as the matching DashStyle values. Custom, which is 5, is never
        // offered.
        cmbLineStyle.Items.AddRange(Enumerable.Range(0, 5).Cast<object>().ToArray());

        // This runs after all item lists are filled. The count handler selects a channel and so
        // calls LoadChannelStyle; on an empty combo its clamp yields index 0, and setting that
        // throws ArgumentOutOfRangeException.
        SetNud(nudChanelNum, XYLineChart.ChanelNum);
        nudChanelNum_ValueChanged(nudChanelNum, e);
        // Reads the flag from channel 0 only, or false when there are none. Setting Checked fires
        // the handler if the value changes, which copies it to every channel.
        chkIsXYDataFromSameSource.Checked = XYLineChart.DataChanels.Length > 0 && XYLineChart.DataChanels[0].IsXYDataFromSameSource;
        SetNud(nudReferenceLineNum, XYLineChart.ReferenceLineNum);
        nudReferenceLineNum_ValueChanged(nudReferenceLineNum, e);
        cbcpBrushColor.Color = ConvertHelper.IntToColor(XYLineChart.LineChartBackColor);
        cbcpFrameColor.Color = ConvertHelper.IntToColor(XYLineChart.ScaleAreaBackColor);
        // Clamps to the two items, so a stored 5 selects index 1. The SelectedIndexChanged handler
        // then writes 1 back into the unit.
        cmbPageTurningControlStyle.SelectedIndex = Math.Max(0, Math.Min(1, XYLineChart.PageTurningControlStyle));
        chbUseGrid.Checked = XYLineChart.UseGrid;
        chbUseXScale.Checked = XYLineChart.UseXScale;
        chbUseYScale.Checked = XYLineChart.UseYScale;
        chkUseXSecondaryScaleNum.Checked = XYLineChart.UseXSecondaryScaleNum;
        chkUseYSecondaryScaleNum.Checked = XYLineChart.UseYSecondaryScaleNum;
        // CheckedChanged fires only on a real change. The designer already checks Show, so a
        // nonzero stored value causes no write and is kept as it is. A stored 0 unchecks Show and
        // checks Hide, and both handlers write 0.
        rbXScaleMarkShowNumer.Checked = XYLineChart.XScaleMarkShowNumber != 0;
        rbXScaleMarkHideNumer.Checked = XYLineChart.XScaleMarkShowNumber == 0;
        rbYScaleMarkShowNumer.Checked = XYLineChart.YScaleMarkShowNumber != 0;
        rbYScaleMarkHideNumer.Checked = XYLineChart.YScaleMarkShowNumber == 0;
        SetNud(nudXScaleMarkAct, XYLineChart.XScaleMarkAct);
        SetNud(nudXScaleMarkBct, XYLineChart.XScaleMarkBct);
        SetNud(nudXPrimaryScaleLen, XYLineChart.XPrimaryScaleLen);
        SetNud(nudYScaleMarkAct, XYLineChart.YScaleMarkAct);
        SetNud(nudYScaleMarkBct, XYLineChart.YScaleMarkBct);
        SetNud(nudYPrimaryScaleLen, XYLineChart.YPrimaryScaleLen);
        SetNud(nudchartX, XYLineChart.X);
        SetNud(nudchartY, XYLineChart.Y);
        SetNud(nudchartW, XYLineChart.Width);
    }

    /// <summary>
    /// NumericUpDown.Value throws outside Minimum..Maximum, so the value is clamped first. For
    /// example, XScaleMarkAct 0 becomes 1, and the spinner's ValueChanged handler then writes 1
    /// back into the unit.
    /// </summary>
    private static void SetNud(NumericUpDown nud, decimal value)
        => nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));

    /// <summary>
    /// The channel that the style controls edit: the one chosen in cmbDataChannel.
    /// </summary>
    private DataChanel CurChannel
        => XYLineChart.DataChanels[Math.Max(0, Math.Min(XYLineChart.DataChanels.Length - 1, cmbDataChannel.SelectedIndex))];

    private void LoadChannelStyle()
    {
        DataChanel ch = CurChannel;
        // Stored sizes are 1-based and the items 0-based. Each assignment that changes the
        // selection fires its handler, which writes the clamped value back. For example, LineSize
        // 15 selects index 9, and 10 is written back.
        cmdStyle.SelectedIndex = Math.Max(0, Math.Min(cmdStyle.Items.Count - 1, ch.CurveStyle));
        cmbLineSize.SelectedIndex = Math.Max(0, Math.Min(cmbLineSize.Items.Count - 1, ch.LineSize - 1));
        cmbLineStyle.SelectedIndex = Math.Max(0, Math.Min(cmbLineStyle.Items.Count - 1, ch.LineStyle));
        cmbDrawDotSize.SelectedIndex = Math.Max(0, Math.Min(cmbDrawDotSize.Items.Count - 1, ch.DrawDotSize - 1));
        cmbDrawDotStyle.SelectedIndex = Math.Max(0, Math.Min(cmbDrawDotStyle.Items.Count - 1, ch.DrawDotStyle));
        cbcpLineColor.Color = ConvertHelper.IntToColor(ch.LineColor);
        cbcpDrawDotColor.Color = ConvertHelper.IntToColor(ch.DrawDotColor);
    }

    /// <summary>
    /// 通道数: the channel array and the grid's rows follow the count; kept channels keep their
    /// settings.
    /// </summary>
    private void nudChanelNum_ValueChanged(object sender, EventArgs e)
    {
        DataChanel[] chs = XYLineChart.DataChanels ?? new DataChanel[0];
        // Array.Resize keeps the leading elements and pads with nulls, which the loop fills. Going
        // from 3 to 5 keeps channels 1 to 3 and creates 4 and 5; going from 5 to 2 drops 4 and 5.
        Array.Resize(ref chs, (int)nudChanelNum.Value);
        for (int i = 0; i < chs.Length; i++)
        {
            chs[i] = chs[i] ?? new DataChanel(i + 1, XYLineChart.SamplingPoints);
        }
        // ChanelNum is kept equal to the array length. The unit and the grid both switch to the
        // resized array.
        XYLineChart.ChanelNum = chs.Length;
        XYLineChart.DataChanels = chs;
        dgvDataChanel.DataSource = chs;
        int selected = cmbDataChannel.SelectedIndex;
        cmbDataChannel.Items.Clear();
        cmbDataChannel.Items.AddRange(chs.Select(ch => (object)("通道" + ch.Index)).ToArray());
        // The previous choice is kept if it still exists. If channel 4 was chosen and the count
        // drops to 2, the clamp picks index 1.
        cmbDataChannel.SelectedIndex = Math.Max(0, Math.Min(chs.Length - 1, selected));
    }

    private void chkIsXYDataFromSameSource_CheckedChanged(object sender, EventArgs e)
    {
        // Only existing channels are set. Channels created by a later count increase get whatever
        // the DataChanel constructor gives until the box is toggled again.
        foreach (DataChanel ch in XYLineChart.DataChanels)
        {
            ch.IsXYDataFromSameSource = chkIsXYDataFromSameSource.Checked;
        }
    }

    private void cmbPageTurningControlStyle_SelectedIndexChanged(object sender, EventArgs e)
        => XYLineChart.PageTurningControlStyle = cmbPageTurningControlStyle.SelectedIndex;

    /// <summary>
    /// 参考线数: the reference lines and their rows follow the count, as the channels do.
    /// </summary>
    private void nudReferenceLineNum_ValueChanged(object sender, EventArgs e)
    {
        // Same resize pattern as the channels. The designer default is 2 lines, with a minimum of
        // 1.
        ReferenceLine[] lines = XYLineChart.ReferenceLines ?? new ReferenceLine[0];
        Array.Resize(ref lines, (int)nudReferenceLineNum.Value);
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i] = lines[i] ?? new ReferenceLine(i + 1);
        }
        XYLineChart.ReferenceLineNum = lines.Length;
        XYLineChart.ReferenceLines = lines;
        dgvReferenceLine.DataSource = lines;
    }

    private void chbUseGrid_CheckedChanged(object sender, EventArgs e)
        => XYLineChart.UseGrid = chbUseGrid.Checked;

    private void chbUseXScale_CheckedChanged(object sender, EventArgs e)
    {
        XYLineChart.UseXScale = chbUseXScale.Checked;
        // Disabling the group also disables the X number options it holds while the X scale is
        // off.
        groupBox39.Enabled = chbUseXScale.Checked;
    }

    private void chbUseYScale_CheckedChanged(object sender, EventArgs e)
    {
        XYLineChart.UseYScale = chbUseYScale.Checked;
        groupBox35.Enabled = chbUseYScale.Checked;
    }

    private void chkUseXSecondaryScaleNum_CheckedChanged(object sender, EventArgs e)
        => XYLineChart.UseXSecondaryScaleNum = chkUseXSecondaryScaleNum.Checked;

    private void chkUseYSecondaryScaleNum_CheckedChanged(object sender, EventArgs e)
        => XYLineChart.UseYSecondaryScaleNum = chkUseYSecondaryScaleNum.Checked;

    /// <summary>
    /// 刻度标记: 1 shows the number, 0 hides it.
    /// </summary>
    private void rbXScaleMarkShowNumer_CheckedChanged(object sender, EventArgs e)
        => XYLineChart.XScaleMarkShowNumber = rbXScaleMarkShowNumer.Checked ? 1 : 0;

    /// <summary>
    /// Clicking Hide fires both radio handlers: Show unchecks and writes 0, Hide checks and writes
    /// 0. Either order leaves the same value.
    /// </summary>
    private void rbXScaleMarkHideNumer_CheckedChanged(object sender, EventArgs e)
        => XYLineChart.XScaleMarkShowNumber = rbXScaleMarkHideNumer.Checked ? 0 : 1;

    private void rbYScaleMarkShowNumer_CheckedChanged(object sender, EventArgs e)
        => XYLineChart.YScaleMarkShowNumber = rbYScaleMarkShowNumer.Checked ? 1 : 0;

    private void rbYScaleMarkHideNumer_CheckedChanged(object sender, EventArgs e)
        => XYLineChart.YScaleMarkShowNumber = rbYScaleMarkHideNumer.Checked ? 0 : 1;

    private void nudXScaleMarkAct_ValueChanged(object sender, EventArgs e)
        => XYLineChart.XScaleMarkAct = (int)nudXScaleMarkAct.Value;

    private void nudXScaleMarkBct_ValueChanged(object sender, EventArgs e)
        => XYLineChart.XScaleMarkBct = (int)nudXScaleMarkBct.Value;

    private void nudXPrimaryScaleLen_ValueChanged(object sender, EventArgs e)
        => XYLineChart.XPrimaryScaleLen = (int)nudXPrimaryScaleLen.Value;

    private void nudYScaleMarkAct_ValueChanged(object sender, EventArgs e)
        => XYLineChart.YScaleMarkAct = (int)nudYScaleMarkAct.Value;

    private void nudYScaleMarkBct_ValueChanged(object sender, EventArgs e)
        => XYLineChart.YScaleMarkBct = (int)nudYScaleMarkBct.Value;

    private void nudYPrimaryScaleLen_ValueChanged(object sender, EventArgs e)
        => XYLineChart.YPrimaryScaleLen = (int)nudYPrimaryScaleLen.Value;

    private void cbcpLineColor_SelectedColorChanged(object sender, EventArgs e)
        => CurChannel.LineColor = ConvertHelper.ColorToInt(cbcpLineColor.Color);

    private void cbcpDrawDotColor_SelectedColorChanged(object sender, EventArgs e)
        => CurChannel.DrawDotColor = ConvertHelper.ColorToInt(cbcpDrawDotColor.Color);

    private void cmbLineSize_SelectedIndexChanged(object sender, EventArgs e)
        => CurChannel.LineSize = cmbLineSize.SelectedIndex + 1;

    private void cmbLineStyle_SelectedIndexChanged(object sender, EventArgs e)
        => CurChannel.LineStyle = cmbLineStyle.SelectedIndex;

    private void cmbDrawDotSize_SelectedIndexChanged(object sender, EventArgs e)
        => CurChannel.DrawDotSize = cmbDrawDotSize.SelectedIndex + 1;

    private void cmbDrawDotStyle_SelectedIndexChanged(object sender, EventArgs e)
        => CurChannel.DrawDotStyle = cmbDrawDotStyle.SelectedIndex;

    /// <summary>
    /// 线粗: a line as thick as the item, in the chosen line style.
    /// </summary>
    private void cmbLineSize_DrawItem(object sender, DrawItemEventArgs e)
    {
        // Index -1 is drawn when the list has no item to paint, so there is nothing to draw. The
        // pen width equals the size the item stands for. The dash follows the current line style;
        // -1 falls back to 0, which is Solid.
        if (e.Index < 0) return;
        e.DrawBackground();
        using (Pen pen = new Pen(Color.Black, e.Index + 1) { DashStyle = (DashStyle)Math.Max(0, cmbLineStyle.SelectedIndex) })
        {
            e.Graphics.DrawLine(pen, e.Bounds.X + 5, e.Bounds.Y + e.Bounds.Height / 2, e.Bounds.Right - 5, e.Bounds.Y + e.Bounds.Height / 2);
        }
    }

    /// <summary>
    /// 线型: indices 0 to 4 are drawn as Solid, Dash, Dot, DashDot and DashDotDot.
    /// </summary>
    private void cmbLineStyle_DrawItem(object sender, DrawItemEventArgs e)
    {
        if (e.Index < 0) return;
        e.DrawBackground();
        // The item index is cast straight to DashStyle. This relies on the list holding exactly 0
        // to 4.
        using (Pen pen = new Pen(Color.Black, 2) { DashStyle = (DashStyle)e.Index })
        {
            e.Graphics.DrawLine(pen, e.Bounds.X + 5, e.Bounds.Y + e.Bounds.Height / 2, e.Bounds.Right - 5, e.Bounds.Y + e.Bounds.Height / 2);
        }
    }

    /// <summary>
    /// 画点粗: a dot as wide as the item (1 to 10 px) in the middle of the item.
    /// </summary>
    private void cmbDrawDotSize_DrawItem(object sender, DrawItemEventArgs e)
    {
        if (e.Index < 0) return;
        e.DrawBackground();
        int size = e.Index + 1;
        // Integer division centers the dot. For bounds X 0, width 100 and size 5, the dot starts
        // at x = 50 - 2 = 48.
        e.Graphics.FillEllipse(Brushes.Black, e.Bounds.X + e.Bounds.Width / 2 - size / 2, e.Bounds.Y + (e.Bounds.Height - size) / 2, size, size);
    }

    /// <summary>
    /// The chart cannot be narrower than the width its scales need (the unit's MinSize).
    /// </summary>
    private bool CheckWidth()
    {
        // MinSize is recomputed from the unit's current settings, so scale edits made in this
        // dialog count. The comparison uses the spinner, because the unit's Width is written only
        // in OnOk.
        XYLineChartControl.CacuMinSize(XYLineChart);
        if (nudchartW.Value >= XYLineChart.MinSize.Width) return true;
        MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("宽度不能小于{0}"), XYLineChart.MinSize.Width));
        return false;
    }

    protected override void OnOk()
    {
        if (!CheckWidth())
        {
            // DialogResult.None keeps a modal dialog open, so the user can correct the width.
            // Nothing has been copied into the unit yet.
            DialogResult = DialogResult.None;
            return;
        }
        // These fields have no change handler, so they reach the unit only here.
        XYLineChart.CtrlDescription = rtbDes.Text;
        XYLineChart.X = (int)nudchartX.Value;
        XYLineChart.Y = (int)nudchartY.Value;
        XYLineChart.Width = (int)nudchartW.Value;
        // The canvas sizes the control by the unit's Size.
        XYLineChart.Size.Width = XYLineChart.Width;
        XYLineChart.ChartName = rtbName.Text;
        base.OnOk();
    }

    protected override void OnApply()
    {
        // The width is checked here and checked again inside OnOk. A failure returns before the
        // control is recalculated or anything is handed to the delegate.
        base.OnApply();
        if (!CheckWidth()) return;
        OnOk();
        ctrl?.CalculateDrawInfo(XYLineChart);
        // The delegate gets a deep copy: the channel and reference line grids keep working on
        // this unit's arrays, so later edits do not change the object handed over.
        updatePropertyDel?.Invoke(ObjectClone.DeepClone(XYLineChart), 0);
        SetBtnApplyEnable(false);
    }
}
}
