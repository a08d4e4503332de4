/*
 * Builds a six-tab property dialog for a bar or arc graphic and wires shape, direction, angle and
 * size events to handlers elsewhere in the class.
 */
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.CustomControls;
using Hmi.UI.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using IOFile = System.IO.File;

namespace Hmi.Units.Component.GraphicBar
{
    public partial class BarForm : HMIBaseForm
    {
        /// <summary>
        /// Layout is suspended on each container before children are added and resumed at the end,
        /// so every table is arranged in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.generalAddrInfoCurValue = new Hmi.UI.GeneralAddrPanel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lbShadePecent = new System.Windows.Forms.Label();
            this.tkbrShade = new Hmi.UI.CustomTrackBar();
            this.numShadePecent = new System.Windows.Forms.NumericUpDown();
            this.lbFontShadeColor = new System.Windows.Forms.Label();
            this.lbFillinStyleFontColor = new System.Windows.Forms.Label();
            this.lbShadeStyle = new System.Windows.Forms.Label();
            this.ckbxUseShade = new System.Windows.Forms.CheckBox();
            this.lbFillinStyle = new System.Windows.Forms.Label();
            this.ckbxUseFIllinImg = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbxFillColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbxFillFontColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbxShadeFontColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbxShadeStyle = new System.Windows.Forms.ComboBox();
            this.btmFillinStyle = new System.Windows.Forms.Button();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.picturePreview = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.label37 = new System.Windows.Forms.Label();
            this.comboBoxBarStyle = new Hmi.UI.UI.CustomControls.ComboBoxBarStyle();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbxColorBack = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbxFrameColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.ckbxShowFrame = new System.Windows.Forms.CheckBox();
            this.ckbxShowBackColor = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbPanelArcSet = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numTxtInnerCcPct = new Hmi.UI.NumberTextBox();
            this.numTxtStartAngle = new Hmi.UI.NumberTextBox();
            this.numTxtSweepAngle = new Hmi.UI.NumberTextBox();
            this.rbClockwise = new System.Windows.Forms.RadioButton();
            this.rbAntiClockwise = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.rbArc = new System.Windows.Forms.RadioButton();
            this.tblpBarDir = new System.Windows.Forms.TableLayoutPanel();
            this.rbBarDirRight = new System.Windows.Forms.RadioButton();
            this.rbBarDirLeft = new System.Windows.Forms.RadioButton();
            this.rbBarDirDown = new System.Windows.Forms.RadioButton();
            this.rbBarDirUp = new System.Windows.Forms.RadioButton();
            this.label39 = new System.Windows.Forms.Label();
            this.rbBar = new System.Windows.Forms.RadioButton();
            this.comboBoxColorPicker4 = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.comboBoxColorPicker3 = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbxFillinColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.numTxtMinValue = new Hmi.UI.DigitalInputBox(this.components);
            this.numTxtMaxValue = new Hmi.UI.DigitalInputBox(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.xjVarInfoMaxValue = new Hmi.UI.XJVarInfo();
            this.xjVarInfoMinValue = new Hmi.UI.XJVarInfo();
            this.xjGroupBoxSetDstValue = new Hmi.UI.CustomControls.XJGroupBox();
            this.tblpnDstValue = new System.Windows.Forms.TableLayoutPanel();
            this.cmbxColorDstValue = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.numTxtDstRange = new Hmi.UI.DigitalInputBox(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.numTxtDstValue = new Hmi.UI.DigitalInputBox(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.xjVarInfoTargetValue = new Hmi.UI.XJVarInfo();
            this.xjVarInfoDstRange = new Hmi.UI.XJVarInfo();
            this.xjGroupBoxAlarmRange = new Hmi.UI.CustomControls.XJGroupBox();
            this.tblpnWarn = new System.Windows.Forms.TableLayoutPanel();
            this.numTxtUpperWarn = new Hmi.UI.DigitalInputBox(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numTxtLowerWarn = new Hmi.UI.DigitalInputBox(this.components);
            this.xjVarInfoAlarmMax = new Hmi.UI.XJVarInfo();
            this.xjVarInfoAlarmMin = new Hmi.UI.XJVarInfo();
            this.groupBoxMax = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbxFontColorUpperWarn = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbxFillinColorUpperWarn = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.label27 = new System.Windows.Forms.Label();
            this.lbFontUpperColor = new System.Windows.Forms.Label();
            this.groupBoxMin = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbxFillinColorLowerWarn = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbxFontColorLowerWarn = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.lbFontLowerColor = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBoxGraduateStyle = new System.Windows.Forms.GroupBox();
            this.tblpnLineScaleLine = new System.Windows.Forms.TableLayoutPanel();
            this.cmbxGradColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbxGradStyle = new Hmi.UI.ComboxChooseLineStyle();
            this.cmbxGradWidth = new Hmi.UI.ComboxChooseLineWidth();
            this.xjGroupBoxShowGraduate = new Hmi.UI.CustomControls.XJGroupBox();
            this.tableLayoutPanelScaleSet = new System.Windows.Forms.TableLayoutPanel();
            this.tblpnGraduate = new System.Windows.Forms.TableLayoutPanel();
            this.rdGradSet1 = new System.Windows.Forms.RadioButton();
            this.rdGradSet0 = new System.Windows.Forms.RadioButton();
            this.lbGradPos = new System.Windows.Forms.Label();
            this.lbMainGardCount = new System.Windows.Forms.Label();
            this.numTxtMainGraduateCount = new Hmi.UI.NumberTextBox();
            this.lbMainGardLength = new System.Windows.Forms.Label();
            this.numTxtMainGraduateLen = new Hmi.UI.NumberTextBox();
            this.numTxtSecondaryGraduateLen = new Hmi.UI.NumberTextBox();
            this.lbSecGardCount = new System.Windows.Forms.Label();
            this.lbSecGardLength = new System.Windows.Forms.Label();
            this.numTxtSecondaryGraduateCount = new Hmi.UI.NumberTextBox();
            this.gp8 = new System.Windows.Forms.GroupBox();
            this.ckbxShowAxis = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.stringStylePanelDataPecent = new Hmi.UI.StringStylePanel();
            this.ckbxShowCurValuePct = new System.Windows.Forms.CheckBox();
            this.ckbxShowSign = new System.Windows.Forms.CheckBox();
            this.lineZSW = new System.Windows.Forms.Label();
            this.numicDecimalDigit = new System.Windows.Forms.NumericUpDown();
            this.numicIntegralDigit = new System.Windows.Forms.NumericUpDown();
            this.lineXSW = new System.Windows.Forms.Label();
            this.stringStylePanelGraduate = new Hmi.UI.StringStylePanel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.securityPanel1 = new Hmi.UI.SecurityPanel();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numShadePecent)).BeginInit();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePreview)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tbPanelArcSet.SuspendLayout();
            this.tblpBarDir.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.xjGroupBoxSetDstValue.SuspendLayout();
            this.tblpnDstValue.SuspendLayout();
            this.xjGroupBoxAlarmRange.SuspendLayout();
            this.tblpnWarn.SuspendLayout();
            this.groupBoxMax.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.groupBoxMin.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBoxGraduateStyle.SuspendLayout();
            this.tblpnLineScaleLine.SuspendLayout();
            this.xjGroupBoxShowGraduate.SuspendLayout();
            this.tableLayoutPanelScaleSet.SuspendLayout();
            this.tblpnGraduate.SuspendLayout();
            this.gp8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numicDecimalDigit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numicIntegralDigit)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(65, 20);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(502, 675);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 4;
            // tabPage1
            this.tabPage1.Controls.Add(this.tableLayoutPanel11);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(494, 647);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本属性";
            this.tabPage1.UseVisualStyleBackColor = true;
            // tableLayoutPanel11
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel11.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.groupBox4, 0, 1);
            this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 3;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(488, 612);
            this.tableLayoutPanel11.TabIndex = 27;
            // ctrlDescPanel
            this.ctrlDescPanel.Location = new System.Drawing.Point(3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(473, 90);
            this.ctrlDescPanel.TabIndex = 26;
            // groupBox4
            this.groupBox4.Controls.Add(this.generalAddrInfoCurValue);
            this.groupBox4.Location = new System.Drawing.Point(3, 99);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(482, 110);
            this.groupBox4.TabIndex = 27;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "读取地址";
            // generalAddrInfoCurValue
            this.generalAddrInfoCurValue.AllowBit = true;
            this.generalAddrInfoCurValue.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.generalAddrInfoCurValue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.generalAddrInfoCurValue.FormatEnabled = true;
            this.generalAddrInfoCurValue.IsAllowIndirect = true;
            this.generalAddrInfoCurValue.IsAllowUseLabel = true;
            this.generalAddrInfoCurValue.IsShowCodeSysDevice = true;
            this.generalAddrInfoCurValue.LabelUsed = default(Hmi.Project.Var.LabelUsedType);
            this.generalAddrInfoCurValue.Location = new System.Drawing.Point(3, 17);
            this.generalAddrInfoCurValue.Name = "generalAddrInfoCurValue";
            this.generalAddrInfoCurValue.OffsetVarInfo = null;
            this.generalAddrInfoCurValue.PlcDevice = "";
            this.generalAddrInfoCurValue.Size = new System.Drawing.Size(479, 90);
            this.generalAddrInfoCurValue.TabIndex = 26;
            this.generalAddrInfoCurValue.TypeEnabled = true;
            // tabPage2
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.tableLayoutPanel15);
            this.tabPage2.Controls.Add(this.comboBoxColorPicker4);
            this.tabPage2.Controls.Add(this.comboBoxColorPicker3);
            this.tabPage2.Controls.Add(this.cmbxFillinColor);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(494, 647);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "外观";
            this.tabPage2.UseVisualStyleBackColor = true;
            // groupBox6
            this.groupBox6.Controls.Add(this.tableLayoutPanel3);
            this.groupBox6.Location = new System.Drawing.Point(3, 426);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(501, 215);
            this.groupBox6.TabIndex = 34;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "填充";
            // tableLayoutPanel3
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 151F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lbShadePecent, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.tkbrShade, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.numShadePecent, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.lbFontShadeColor, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.lbFillinStyleFontColor, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbShadeStyle, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.ckbxUseShade, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lbFillinStyle, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.ckbxUseFIllinImg, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label24, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cmbxFillColor, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cmbxFillFontColor, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.cmbxShadeFontColor, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.cmbxShadeStyle, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.btmFillinStyle, 1, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 7;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(495, 195);
            this.tableLayoutPanel3.TabIndex = 35;
            // lbShadePecent
            this.lbShadePecent.AutoSize = true;
            this.lbShadePecent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbShadePecent.Location = new System.Drawing.Point(3, 141);
            this.lbShadePecent.Name = "lbShadePecent";
            this.lbShadePecent.Size = new System.Drawing.Size(84, 28);
            this.lbShadePecent.TabIndex = 27;
            this.lbShadePecent.Text = "透明度：";
            this.lbShadePecent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tkbrShade
            this.tkbrShade.DcimalDigits = 0;
            this.tkbrShade.LineColor = System.Drawing.Color.Black;
            this.tkbrShade.LineRectangle = ((System.Drawing.RectangleF)(resources.GetObject("tkbrShade.LineRectangle")));
            this.tkbrShade.LineWidth = 10F;
            this.tkbrShade.Location = new System.Drawing.Point(93, 144);
            this.tkbrShade.MaxValue = 100F;
            this.tkbrShade.MinValue = 0F;
            this.tkbrShade.Name = "tkbrShade";
            this.tkbrShade.Size = new System.Drawing.Size(114, 20);
            this.tkbrShade.TabIndex = 25;
            this.tkbrShade.TrackRectangle = ((System.Drawing.RectangleF)(resources.GetObject("tkbrShade.TrackRectangle")));
            this.tkbrShade.Value = 0F;
            // numShadePecent
            this.numShadePecent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numShadePecent.Location = new System.Drawing.Point(213, 144);
            this.numShadePecent.Name = "numShadePecent";
            this.numShadePecent.Size = new System.Drawing.Size(53, 21);
            this.numShadePecent.TabIndex = 26;
            // lbFontShadeColor
            this.lbFontShadeColor.AutoSize = true;
            this.lbFontShadeColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFontShadeColor.Location = new System.Drawing.Point(213, 115);
            this.lbFontShadeColor.Name = "lbFontShadeColor";
            this.lbFontShadeColor.Size = new System.Drawing.Size(53, 26);
            this.lbFontShadeColor.TabIndex = 21;
            this.lbFontShadeColor.Text = "前景色：";
            this.lbFontShadeColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lbFillinStyleFontColor
            this.lbFillinStyleFontColor.AutoSize = true;
            this.lbFillinStyleFontColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFillinStyleFontColor.Location = new System.Drawing.Point(213, 61);
            this.lbFillinStyleFontColor.Name = "lbFillinStyleFontColor";
            this.lbFillinStyleFontColor.Size = new System.Drawing.Size(53, 29);
            this.lbFillinStyleFontColor.TabIndex = 22;
            this.lbFillinStyleFontColor.Text = "前景色：";
            this.lbFillinStyleFontColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lbShadeStyle
            this.lbShadeStyle.AutoSize = true;
            this.lbShadeStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbShadeStyle.Location = new System.Drawing.Point(3, 115);
            this.lbShadeStyle.Name = "lbShadeStyle";
            this.lbShadeStyle.Size = new System.Drawing.Size(84, 26);
            this.lbShadeStyle.TabIndex = 19;
            this.lbShadeStyle.Text = "样式：";
            this.lbShadeStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // ckbxUseShade
            this.ckbxUseShade.AutoSize = true;
            this.ckbxUseShade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbxUseShade.Location = new System.Drawing.Point(3, 93);
            this.ckbxUseShade.Name = "ckbxUseShade";
            this.ckbxUseShade.Size = new System.Drawing.Size(84, 19);
            this.ckbxUseShade.TabIndex = 18;
            this.ckbxUseShade.Text = "渐变";
            this.ckbxUseShade.UseVisualStyleBackColor = true;
            // lbFillinStyle
            this.lbFillinStyle.AutoSize = true;
            this.lbFillinStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFillinStyle.Location = new System.Drawing.Point(3, 61);
            this.lbFillinStyle.Name = "lbFillinStyle";
            this.lbFillinStyle.Size = new System.Drawing.Size(84, 29);
            this.lbFillinStyle.TabIndex = 20;
            this.lbFillinStyle.Text = "样式：";
            this.lbFillinStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // ckbxUseFIllinImg
            this.ckbxUseFIllinImg.AutoSize = true;
            this.ckbxUseFIllinImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbxUseFIllinImg.Location = new System.Drawing.Point(3, 30);
            this.ckbxUseFIllinImg.Name = "ckbxUseFIllinImg";
            this.ckbxUseFIllinImg.Size = new System.Drawing.Size(84, 28);
            this.ckbxUseFIllinImg.TabIndex = 17;
            this.ckbxUseFIllinImg.Text = "图案填充";
            this.ckbxUseFIllinImg.UseVisualStyleBackColor = true;
            // label24
            this.label24.AutoSize = true;
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.Location = new System.Drawing.Point(3, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(84, 27);
            this.label24.TabIndex = 15;
            this.label24.Text = "填充色：";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cmbxFillColor
            this.cmbxFillColor.BackColor = System.Drawing.Color.Black;
            this.cmbxFillColor.Color = System.Drawing.Color.Black;
            this.cmbxFillColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxFillColor.DropDownHeight = 1;
            this.cmbxFillColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFillColor.DropDownWidth = 1;
            this.cmbxFillColor.FormattingEnabled = true;
            this.cmbxFillColor.IntegralHeight = false;
            this.cmbxFillColor.ItemHeight = 16;
            this.cmbxFillColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxFillColor.Location = new System.Drawing.Point(93, 3);
            this.cmbxFillColor.Name = "cmbxFillColor";
            this.cmbxFillColor.Size = new System.Drawing.Size(114, 22);
            this.cmbxFillColor.TabIndex = 14;
            // cmbxFillFontColor
            this.cmbxFillFontColor.BackColor = System.Drawing.Color.Black;
            this.cmbxFillFontColor.Color = System.Drawing.Color.Black;
            this.cmbxFillFontColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxFillFontColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxFillFontColor.DropDownHeight = 1;
            this.cmbxFillFontColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFillFontColor.DropDownWidth = 1;
            this.cmbxFillFontColor.FormattingEnabled = true;
            this.cmbxFillFontColor.IntegralHeight = false;
            this.cmbxFillFontColor.ItemHeight = 16;
            this.cmbxFillFontColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxFillFontColor.Location = new System.Drawing.Point(272, 64);
            this.cmbxFillFontColor.Name = "cmbxFillFontColor";
            this.cmbxFillFontColor.Size = new System.Drawing.Size(145, 22);
            this.cmbxFillFontColor.TabIndex = 29;
            // cmbxShadeFontColor
            this.cmbxShadeFontColor.BackColor = System.Drawing.Color.Black;
            this.cmbxShadeFontColor.Color = System.Drawing.Color.Black;
            this.cmbxShadeFontColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxShadeFontColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxShadeFontColor.DropDownHeight = 1;
            this.cmbxShadeFontColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxShadeFontColor.DropDownWidth = 1;
            this.cmbxShadeFontColor.FormattingEnabled = true;
            this.cmbxShadeFontColor.IntegralHeight = false;
            this.cmbxShadeFontColor.ItemHeight = 16;
            this.cmbxShadeFontColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxShadeFontColor.Location = new System.Drawing.Point(272, 118);
            this.cmbxShadeFontColor.Name = "cmbxShadeFontColor";
            this.cmbxShadeFontColor.Size = new System.Drawing.Size(145, 22);
            this.cmbxShadeFontColor.TabIndex = 30;
            // cmbxShadeStyle
            this.cmbxShadeStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxShadeStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxShadeStyle.FormattingEnabled = true;
            this.cmbxShadeStyle.Items.AddRange(new object[] {
            "从左到右",
            "从上到下",
            "从左上到右下",
            "从左下到右上"});
            this.cmbxShadeStyle.Location = new System.Drawing.Point(93, 118);
            this.cmbxShadeStyle.Name = "cmbxShadeStyle";
            this.cmbxShadeStyle.Size = new System.Drawing.Size(114, 20);
            this.cmbxShadeStyle.TabIndex = 32;
            // btmFillinStyle
            this.btmFillinStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btmFillinStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btmFillinStyle.Location = new System.Drawing.Point(93, 64);
            this.btmFillinStyle.Name = "btmFillinStyle";
            this.btmFillinStyle.Size = new System.Drawing.Size(114, 23);
            this.btmFillinStyle.TabIndex = 33;
            this.btmFillinStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btmFillinStyle.UseVisualStyleBackColor = true;
            this.btmFillinStyle.Click += new System.EventHandler(this.btmFillinStyle_Click);
            // tableLayoutPanel15
            this.tableLayoutPanel15.ColumnCount = 3;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 202F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Controls.Add(this.picturePreview, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel15.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 3;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(504, 417);
            this.tableLayoutPanel15.TabIndex = 33;
            // picturePreview
            this.picturePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picturePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picturePreview.Location = new System.Drawing.Point(3, 3);
            this.picturePreview.Name = "picturePreview";
            this.picturePreview.Size = new System.Drawing.Size(196, 194);
            this.picturePreview.TabIndex = 33;
            this.picturePreview.TabStop = false;
            // groupBox1
            this.tableLayoutPanel15.SetColumnSpan(this.groupBox1, 3);
            this.groupBox1.Controls.Add(this.tableLayoutPanel14);
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Location = new System.Drawing.Point(3, 203);
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel15.SetRowSpan(this.groupBox1, 2);
            this.groupBox1.Size = new System.Drawing.Size(485, 211);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "样式";
            // tableLayoutPanel14
            this.tableLayoutPanel14.ColumnCount = 3;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.label37, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.comboBoxBarStyle, 1, 0);
            this.tableLayoutPanel14.Location = new System.Drawing.Point(6, 20);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(244, 106);
            this.tableLayoutPanel14.TabIndex = 34;
            // label37
            this.label37.AutoSize = true;
            this.label37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label37.Location = new System.Drawing.Point(3, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(74, 106);
            this.label37.TabIndex = 31;
            this.label37.Text = "棒图样式：";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // comboBoxBarStyle
            this.comboBoxBarStyle.DrawImageXoffSet = 50F;
            this.comboBoxBarStyle.DrawImageYoffSet = 0F;
            this.comboBoxBarStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxBarStyle.DropDownHeight = 300;
            this.comboBoxBarStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBarStyle.DropDownWidth = 100;
            this.comboBoxBarStyle.FormattingEnabled = true;
            this.comboBoxBarStyle.IntegralHeight = false;
            this.comboBoxBarStyle.ItemHeight = 95;
            this.comboBoxBarStyle.ItemImageHeight = 90;
            this.comboBoxBarStyle.ItemImageWidth = 50;
            this.comboBoxBarStyle.Location = new System.Drawing.Point(83, 3);
            this.comboBoxBarStyle.MaxDropDownItems = 6;
            this.comboBoxBarStyle.Name = "comboBoxBarStyle";
            this.comboBoxBarStyle.Size = new System.Drawing.Size(144, 101);
            this.comboBoxBarStyle.TabIndex = 32;
            // tableLayoutPanel2
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.cmbxColorBack, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbxFrameColor, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.ckbxShowFrame, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ckbxShowBackColor, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 132);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.72464F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.27536F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(282, 69);
            this.tableLayoutPanel2.TabIndex = 33;
            // cmbxColorBack
            this.cmbxColorBack.BackColor = System.Drawing.Color.Black;
            this.cmbxColorBack.Color = System.Drawing.Color.Black;
            this.cmbxColorBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxColorBack.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxColorBack.DropDownHeight = 1;
            this.cmbxColorBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxColorBack.DropDownWidth = 1;
            this.cmbxColorBack.FormattingEnabled = true;
            this.cmbxColorBack.IntegralHeight = false;
            this.cmbxColorBack.ItemHeight = 16;
            this.cmbxColorBack.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxColorBack.Location = new System.Drawing.Point(83, 38);
            this.cmbxColorBack.Name = "cmbxColorBack";
            this.cmbxColorBack.Size = new System.Drawing.Size(144, 22);
            this.cmbxColorBack.TabIndex = 11;
            // cmbxFrameColor
            this.cmbxFrameColor.BackColor = System.Drawing.Color.Black;
            this.cmbxFrameColor.Color = System.Drawing.Color.Black;
            this.cmbxFrameColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxFrameColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxFrameColor.DropDownHeight = 1;
            this.cmbxFrameColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFrameColor.DropDownWidth = 1;
            this.cmbxFrameColor.FormattingEnabled = true;
            this.cmbxFrameColor.IntegralHeight = false;
            this.cmbxFrameColor.ItemHeight = 16;
            this.cmbxFrameColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxFrameColor.Location = new System.Drawing.Point(83, 3);
            this.cmbxFrameColor.Name = "cmbxFrameColor";
            this.cmbxFrameColor.Size = new System.Drawing.Size(144, 22);
            this.cmbxFrameColor.TabIndex = 10;
            // ckbxShowFrame
            this.ckbxShowFrame.AutoSize = true;
            this.ckbxShowFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbxShowFrame.Location = new System.Drawing.Point(3, 3);
            this.ckbxShowFrame.Name = "ckbxShowFrame";
            this.ckbxShowFrame.Size = new System.Drawing.Size(74, 29);
            this.ckbxShowFrame.TabIndex = 33;
            this.ckbxShowFrame.Text = "边框";
            this.ckbxShowFrame.UseVisualStyleBackColor = true;
            // ckbxShowBackColor
            this.ckbxShowBackColor.AutoSize = true;
            this.ckbxShowBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbxShowBackColor.Location = new System.Drawing.Point(3, 38);
            this.ckbxShowBackColor.Name = "ckbxShowBackColor";
            this.ckbxShowBackColor.Size = new System.Drawing.Size(74, 28);
            this.ckbxShowBackColor.TabIndex = 34;
            this.ckbxShowBackColor.Text = "背景";
            this.ckbxShowBackColor.UseVisualStyleBackColor = true;
            // groupBox2
            this.tableLayoutPanel15.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Location = new System.Drawing.Point(205, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(283, 194);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " 外观";
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tbPanelArcSet, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rbArc, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tblpBarDir, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rbBar, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(296, 175);
            this.tableLayoutPanel1.TabIndex = 7;
            // tbPanelArcSet
            this.tbPanelArcSet.ColumnCount = 3;
            this.tableLayoutPanel1.SetColumnSpan(this.tbPanelArcSet, 2);
            this.tbPanelArcSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanelArcSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tbPanelArcSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanelArcSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanelArcSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanelArcSet.Controls.Add(this.label6, 0, 3);
            this.tbPanelArcSet.Controls.Add(this.label3, 0, 0);
            this.tbPanelArcSet.Controls.Add(this.label5, 0, 2);
            this.tbPanelArcSet.Controls.Add(this.numTxtInnerCcPct, 1, 0);
            this.tbPanelArcSet.Controls.Add(this.numTxtStartAngle, 1, 1);
            this.tbPanelArcSet.Controls.Add(this.numTxtSweepAngle, 1, 2);
            this.tbPanelArcSet.Controls.Add(this.rbClockwise, 0, 4);
            this.tbPanelArcSet.Controls.Add(this.rbAntiClockwise, 1, 4);
            this.tbPanelArcSet.Controls.Add(this.label4, 0, 1);
            this.tbPanelArcSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanelArcSet.Location = new System.Drawing.Point(3, 29);
            this.tbPanelArcSet.Name = "tbPanelArcSet";
            this.tbPanelArcSet.RowCount = 6;
            this.tbPanelArcSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanelArcSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanelArcSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanelArcSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanelArcSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanelArcSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanelArcSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanelArcSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanelArcSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanelArcSet.Size = new System.Drawing.Size(234, 139);
            this.tbPanelArcSet.TabIndex = 4;
            // label6
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(3, 84);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 28);
            this.label6.TabIndex = 8;
            this.label6.Text = "方向:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label3
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 28);
            this.label3.TabIndex = 5;
            this.label3.Text = "内外环比例（%）：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label5
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 28);
            this.label5.TabIndex = 7;
            this.label5.Text = "覆盖角度:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // numTxtInnerCcPct
            this.numTxtInnerCcPct.BInputDouble = true;
            this.numTxtInnerCcPct.BInputNegative = false;
            this.numTxtInnerCcPct.BLimitRange = true;
            this.numTxtInnerCcPct.Degree = 0;
            this.numTxtInnerCcPct.DigitValue = 1D;
            this.numTxtInnerCcPct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numTxtInnerCcPct.Location = new System.Drawing.Point(123, 3);
            this.numTxtInnerCcPct.MaxValue = 99D;
            this.numTxtInnerCcPct.MinValue = 1D;
            this.numTxtInnerCcPct.Name = "numTxtInnerCcPct";
            this.numTxtInnerCcPct.Size = new System.Drawing.Size(94, 21);
            this.numTxtInnerCcPct.TabIndex = 10;
            this.numTxtInnerCcPct.Text = "1";
            this.numTxtInnerCcPct.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTxtInnerCcPct.TextChanged += new System.EventHandler(this.numTxtInnerCcPct_TextChanged);
            // numTxtStartAngle
            this.numTxtStartAngle.BInputDouble = true;
            this.numTxtStartAngle.BInputNegative = false;
            this.numTxtStartAngle.BLimitRange = true;
            this.numTxtStartAngle.Degree = 0;
            this.numTxtStartAngle.DigitValue = 1D;
            this.numTxtStartAngle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numTxtStartAngle.Location = new System.Drawing.Point(123, 31);
            this.numTxtStartAngle.MaxValue = 360D;
            this.numTxtStartAngle.MinValue = 0D;
            this.numTxtStartAngle.Name = "numTxtStartAngle";
            this.numTxtStartAngle.Size = new System.Drawing.Size(94, 21);
            this.numTxtStartAngle.TabIndex = 11;
            this.numTxtStartAngle.Text = "1";
            this.numTxtStartAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTxtStartAngle.TextChanged += new System.EventHandler(this.numTxtStartAngle_TextChanged);
            // numTxtSweepAngle
            this.numTxtSweepAngle.BInputDouble = true;
            this.numTxtSweepAngle.BInputNegative = false;
            this.numTxtSweepAngle.BLimitRange = true;
            this.numTxtSweepAngle.Degree = 0;
            this.numTxtSweepAngle.DigitValue = 360D;
            this.numTxtSweepAngle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numTxtSweepAngle.Location = new System.Drawing.Point(123, 59);
            this.numTxtSweepAngle.MaxValue = 360D;
            this.numTxtSweepAngle.MinValue = 1D;
            this.numTxtSweepAngle.Name = "numTxtSweepAngle";
            this.numTxtSweepAngle.Size = new System.Drawing.Size(94, 21);
            this.numTxtSweepAngle.TabIndex = 12;
            this.numTxtSweepAngle.Text = "360";
            this.numTxtSweepAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTxtSweepAngle.TextChanged += new System.EventHandler(this.numTxtSweepAngle_TextChanged);
            // rbClockwise
            this.rbClockwise.AutoSize = true;
            this.rbClockwise.Location = new System.Drawing.Point(3, 115);
            this.rbClockwise.Name = "rbClockwise";
            this.rbClockwise.Size = new System.Drawing.Size(59, 16);
            this.rbClockwise.TabIndex = 0;
            this.rbClockwise.TabStop = true;
            this.rbClockwise.Text = "顺时针";
            this.rbClockwise.UseVisualStyleBackColor = true;
            this.rbClockwise.CheckedChanged += new System.EventHandler(this.rbClockwise_CheckedChanged);
            // rbAntiClockwise
            this.rbAntiClockwise.AutoSize = true;
            this.rbAntiClockwise.Location = new System.Drawing.Point(123, 115);
            this.rbAntiClockwise.Name = "rbAntiClockwise";
            this.rbAntiClockwise.Size = new System.Drawing.Size(59, 16);
            this.rbAntiClockwise.TabIndex = 1;
            this.rbAntiClockwise.TabStop = true;
            this.rbAntiClockwise.Text = "逆时针";
            this.rbAntiClockwise.UseVisualStyleBackColor = true;
            this.rbAntiClockwise.CheckedChanged += new System.EventHandler(this.rbAntiClockwise_CheckedChanged);
            // label4
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 28);
            this.label4.TabIndex = 6;
            this.label4.Text = "起始角度:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // rbArc
            this.rbArc.AutoSize = true;
            this.rbArc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbArc.Location = new System.Drawing.Point(123, 3);
            this.rbArc.Name = "rbArc";
            this.rbArc.Size = new System.Drawing.Size(114, 20);
            this.rbArc.TabIndex = 1;
            this.rbArc.TabStop = true;
            this.rbArc.Text = "扇区";
            this.rbArc.UseVisualStyleBackColor = true;
            this.rbArc.CheckedChanged += new System.EventHandler(this.rbArc_CheckedChanged);
            // tblpBarDir
            this.tblpBarDir.ColumnCount = 3;
            this.tableLayoutPanel1.SetColumnSpan(this.tblpBarDir, 2);
            this.tblpBarDir.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpBarDir.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpBarDir.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpBarDir.Controls.Add(this.rbBarDirRight, 0, 4);
            this.tblpBarDir.Controls.Add(this.rbBarDirLeft, 0, 3);
            this.tblpBarDir.Controls.Add(this.rbBarDirDown, 0, 2);
            this.tblpBarDir.Controls.Add(this.rbBarDirUp, 0, 1);
            this.tblpBarDir.Controls.Add(this.label39, 0, 0);
            this.tblpBarDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpBarDir.Location = new System.Drawing.Point(3, 174);
            this.tblpBarDir.Name = "tblpBarDir";
            this.tblpBarDir.RowCount = 6;
            this.tblpBarDir.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblpBarDir.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblpBarDir.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblpBarDir.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblpBarDir.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblpBarDir.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpBarDir.Size = new System.Drawing.Size(234, 1);
            this.tblpBarDir.TabIndex = 5;
            // rbBarDirRight
            this.rbBarDirRight.AutoSize = true;
            this.rbBarDirRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbBarDirRight.Location = new System.Drawing.Point(3, 107);
            this.rbBarDirRight.Name = "rbBarDirRight";
            this.rbBarDirRight.Size = new System.Drawing.Size(188, 20);
            this.rbBarDirRight.TabIndex = 3;
            this.rbBarDirRight.TabStop = true;
            this.rbBarDirRight.Text = "向右显示";
            this.rbBarDirRight.UseVisualStyleBackColor = true;
            this.rbBarDirRight.CheckedChanged += new System.EventHandler(this.rbBarDirRight_CheckedChanged);
            // rbBarDirLeft
            this.rbBarDirLeft.AutoSize = true;
            this.rbBarDirLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbBarDirLeft.Location = new System.Drawing.Point(3, 81);
            this.rbBarDirLeft.Name = "rbBarDirLeft";
            this.rbBarDirLeft.Size = new System.Drawing.Size(188, 20);
            this.rbBarDirLeft.TabIndex = 2;
            this.rbBarDirLeft.TabStop = true;
            this.rbBarDirLeft.Text = "向左显示";
            this.rbBarDirLeft.UseVisualStyleBackColor = true;
            this.rbBarDirLeft.CheckedChanged += new System.EventHandler(this.rbBarDirLeft_CheckedChanged);
            // rbBarDirDown
            this.rbBarDirDown.AutoSize = true;
            this.rbBarDirDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbBarDirDown.Location = new System.Drawing.Point(3, 55);
            this.rbBarDirDown.Name = "rbBarDirDown";
            this.rbBarDirDown.Size = new System.Drawing.Size(188, 20);
            this.rbBarDirDown.TabIndex = 1;
            this.rbBarDirDown.TabStop = true;
            this.rbBarDirDown.Text = "向下显示";
            this.rbBarDirDown.UseVisualStyleBackColor = true;
            this.rbBarDirDown.CheckedChanged += new System.EventHandler(this.rbBarDirDown_CheckedChanged);
            // rbBarDirUp
            this.rbBarDirUp.AutoSize = true;
            this.rbBarDirUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbBarDirUp.Location = new System.Drawing.Point(3, 29);
            this.rbBarDirUp.Name = "rbBarDirUp";
            this.rbBarDirUp.Size = new System.Drawing.Size(188, 20);
            this.rbBarDirUp.TabIndex = 0;
            this.rbBarDirUp.TabStop = true;
            this.rbBarDirUp.Text = "向上显示";
            this.rbBarDirUp.UseVisualStyleBackColor = true;
            this.rbBarDirUp.CheckedChanged += new System.EventHandler(this.rbBarDirUp_CheckedChanged);
            // label39
            this.label39.AutoSize = true;
            this.label39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label39.Location = new System.Drawing.Point(3, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(188, 26);
            this.label39.TabIndex = 4;
            this.label39.Text = "方向";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // rbBar
            this.rbBar.AutoSize = true;
            this.rbBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbBar.Location = new System.Drawing.Point(3, 3);
            this.rbBar.Name = "rbBar";
            this.rbBar.Size = new System.Drawing.Size(114, 20);
            this.rbBar.TabIndex = 0;
            this.rbBar.TabStop = true;
            this.rbBar.Text = "直条";
            this.rbBar.UseVisualStyleBackColor = true;
            this.rbBar.CheckedChanged += new System.EventHandler(this.rbBar_CheckedChanged);
            // comboBoxColorPicker4
            this.comboBoxColorPicker4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxColorPicker4.BackColor = System.Drawing.Color.Black;
            this.comboBoxColorPicker4.Color = System.Drawing.Color.Black;
            this.comboBoxColorPicker4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxColorPicker4.DropDownHeight = 1;
            this.comboBoxColorPicker4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColorPicker4.DropDownWidth = 1;
            this.comboBoxColorPicker4.FormattingEnabled = true;
            this.comboBoxColorPicker4.IntegralHeight = false;
            this.comboBoxColorPicker4.ItemHeight = 16;
            this.comboBoxColorPicker4.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.comboBoxColorPicker4.Location = new System.Drawing.Point(455, -8091);
            this.comboBoxColorPicker4.Name = "comboBoxColorPicker4";
            this.comboBoxColorPicker4.Size = new System.Drawing.Size(94, 22);
            this.comboBoxColorPicker4.TabIndex = 24;
            // comboBoxColorPicker3
            this.comboBoxColorPicker3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxColorPicker3.BackColor = System.Drawing.Color.Black;
            this.comboBoxColorPicker3.Color = System.Drawing.Color.Black;
            this.comboBoxColorPicker3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxColorPicker3.DropDownHeight = 1;
            this.comboBoxColorPicker3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColorPicker3.DropDownWidth = 1;
            this.comboBoxColorPicker3.FormattingEnabled = true;
            this.comboBoxColorPicker3.IntegralHeight = false;
            this.comboBoxColorPicker3.ItemHeight = 16;
            this.comboBoxColorPicker3.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.comboBoxColorPicker3.Location = new System.Drawing.Point(455, -8156);
            this.comboBoxColorPicker3.Name = "comboBoxColorPicker3";
            this.comboBoxColorPicker3.Size = new System.Drawing.Size(94, 22);
            this.comboBoxColorPicker3.TabIndex = 23;
            // cmbxFillinColor
            this.cmbxFillinColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbxFillinColor.BackColor = System.Drawing.Color.Black;
            this.cmbxFillinColor.Color = System.Drawing.Color.Black;
            this.cmbxFillinColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxFillinColor.DropDownHeight = 1;
            this.cmbxFillinColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFillinColor.DropDownWidth = 1;
            this.cmbxFillinColor.FormattingEnabled = true;
            this.cmbxFillinColor.IntegralHeight = false;
            this.cmbxFillinColor.ItemHeight = 16;
            this.cmbxFillinColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxFillinColor.Location = new System.Drawing.Point(327, -8217);
            this.cmbxFillinColor.Name = "cmbxFillinColor";
            this.cmbxFillinColor.Size = new System.Drawing.Size(94, 22);
            this.cmbxFillinColor.TabIndex = 16;
            // tabPage3
            this.tabPage3.Controls.Add(this.tableLayoutPanel10);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(494, 647);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "范围";
            this.tabPage3.UseVisualStyleBackColor = true;
            // tableLayoutPanel10
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.groupBox5, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.xjGroupBoxSetDstValue, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.xjGroupBoxAlarmRange, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.groupBoxMax, 0, 3);
            this.tableLayoutPanel10.Controls.Add(this.groupBoxMin, 0, 4);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 6;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(488, 641);
            this.tableLayoutPanel10.TabIndex = 26;
            // groupBox5
            this.groupBox5.Controls.Add(this.tableLayoutPanel4);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(482, 93);
            this.groupBox5.TabIndex = 22;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "范围";
            // tableLayoutPanel4
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 327F));
            this.tableLayoutPanel4.Controls.Add(this.numTxtMinValue, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.numTxtMaxValue, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.xjVarInfoMaxValue, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.xjVarInfoMinValue, 2, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(476, 73);
            this.tableLayoutPanel4.TabIndex = 23;
            // numTxtMinValue
            this.numTxtMinValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTxtMinValue.Location = new System.Drawing.Point(84, 44);
            this.numTxtMinValue.Name = "numTxtMinValue";
            this.numTxtMinValue.Number = 0D;
            this.numTxtMinValue.Size = new System.Drawing.Size(78, 21);
            this.numTxtMinValue.SupportType = Hmi.Project.Enums.DigitalTypes.Float_32Bit;
            this.numTxtMinValue.TabIndex = 1;
            this.numTxtMinValue.Text = "0";
            this.numTxtMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // numTxtMaxValue
            this.numTxtMaxValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTxtMaxValue.Location = new System.Drawing.Point(84, 7);
            this.numTxtMaxValue.Name = "numTxtMaxValue";
            this.numTxtMaxValue.Number = 0D;
            this.numTxtMaxValue.Size = new System.Drawing.Size(78, 21);
            this.numTxtMaxValue.SupportType = Hmi.Project.Enums.DigitalTypes.Float_32Bit;
            this.numTxtMaxValue.TabIndex = 0;
            this.numTxtMaxValue.Text = "0";
            this.numTxtMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // label9
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(3, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 37);
            this.label9.TabIndex = 3;
            this.label9.Text = "最小值：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label8
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 36);
            this.label8.TabIndex = 2;
            this.label8.Text = "最大值：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // xjVarInfoMaxValue
            this.xjVarInfoMaxValue.ExtraLength = 0;
            this.xjVarInfoMaxValue.Location = new System.Drawing.Point(168, 3);
            this.xjVarInfoMaxValue.Name = "xjVarInfoMaxValue";
            this.xjVarInfoMaxValue.Size = new System.Drawing.Size(230, 30);
            this.xjVarInfoMaxValue.TabIndex = 4;
            this.xjVarInfoMaxValue.Used = false;
            this.xjVarInfoMaxValue.XJCheckBoxEnable = true;
            this.xjVarInfoMaxValue.XJCheckControl = Hmi.UI.CheckControl.CkNoCheck;
            this.xjVarInfoMaxValue.XJSelectBoxDesc = "寄存器指定";
            // xjVarInfoMinValue
            this.xjVarInfoMinValue.ExtraLength = 0;
            this.xjVarInfoMinValue.Location = new System.Drawing.Point(168, 39);
            this.xjVarInfoMinValue.Name = "xjVarInfoMinValue";
            this.xjVarInfoMinValue.Size = new System.Drawing.Size(230, 31);
            this.xjVarInfoMinValue.TabIndex = 5;
            this.xjVarInfoMinValue.Used = false;
            this.xjVarInfoMinValue.XJCheckBoxEnable = true;
            this.xjVarInfoMinValue.XJCheckControl = Hmi.UI.CheckControl.CkNoCheck;
            this.xjVarInfoMinValue.XJSelectBoxDesc = "寄存器指定";
            // xjGroupBoxSetDstValue
            this.xjGroupBoxSetDstValue.Checked = false;
            this.xjGroupBoxSetDstValue.Controls.Add(this.tblpnDstValue);
            this.xjGroupBoxSetDstValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xjGroupBoxSetDstValue.FColor = System.Drawing.Color.Black;
            this.xjGroupBoxSetDstValue.LineColor = System.Drawing.Color.Silver;
            this.xjGroupBoxSetDstValue.Location = new System.Drawing.Point(3, 102);
            this.xjGroupBoxSetDstValue.Name = "xjGroupBoxSetDstValue";
            this.xjGroupBoxSetDstValue.Padding = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.xjGroupBoxSetDstValue.Size = new System.Drawing.Size(482, 121);
            this.xjGroupBoxSetDstValue.TabIndex = 33;
            this.xjGroupBoxSetDstValue.XJtext = "目标区间";
            // tblpnDstValue
            this.tblpnDstValue.ColumnCount = 5;
            this.tblpnDstValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblpnDstValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tblpnDstValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tblpnDstValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tblpnDstValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnDstValue.Controls.Add(this.cmbxColorDstValue, 1, 2);
            this.tblpnDstValue.Controls.Add(this.numTxtDstRange, 1, 1);
            this.tblpnDstValue.Controls.Add(this.label14, 0, 0);
            this.tblpnDstValue.Controls.Add(this.label15, 0, 1);
            this.tblpnDstValue.Controls.Add(this.numTxtDstValue, 1, 0);
            this.tblpnDstValue.Controls.Add(this.label12, 0, 2);
            this.tblpnDstValue.Controls.Add(this.xjVarInfoTargetValue, 2, 0);
            this.tblpnDstValue.Controls.Add(this.xjVarInfoDstRange, 2, 1);
            this.tblpnDstValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnDstValue.Location = new System.Drawing.Point(5, 15);
            this.tblpnDstValue.Name = "tblpnDstValue";
            this.tblpnDstValue.RowCount = 3;
            this.tblpnDstValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblpnDstValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tblpnDstValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnDstValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpnDstValue.Size = new System.Drawing.Size(472, 101);
            this.tblpnDstValue.TabIndex = 24;
            // cmbxColorDstValue
            this.cmbxColorDstValue.BackColor = System.Drawing.Color.Black;
            this.cmbxColorDstValue.Color = System.Drawing.Color.Black;
            this.tblpnDstValue.SetColumnSpan(this.cmbxColorDstValue, 3);
            this.cmbxColorDstValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxColorDstValue.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxColorDstValue.DropDownHeight = 1;
            this.cmbxColorDstValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxColorDstValue.DropDownWidth = 1;
            this.cmbxColorDstValue.FormattingEnabled = true;
            this.cmbxColorDstValue.IntegralHeight = false;
            this.cmbxColorDstValue.ItemHeight = 16;
            this.cmbxColorDstValue.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxColorDstValue.Location = new System.Drawing.Point(88, 71);
            this.cmbxColorDstValue.Name = "cmbxColorDstValue";
            this.cmbxColorDstValue.Size = new System.Drawing.Size(253, 22);
            this.cmbxColorDstValue.TabIndex = 19;
            // numTxtDstRange
            this.numTxtDstRange.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTxtDstRange.Location = new System.Drawing.Point(88, 41);
            this.numTxtDstRange.Name = "numTxtDstRange";
            this.numTxtDstRange.Number = 0D;
            this.numTxtDstRange.Size = new System.Drawing.Size(78, 21);
            this.numTxtDstRange.SupportType = Hmi.Project.Enums.DigitalTypes.Float_32Bit;
            this.numTxtDstRange.TabIndex = 21;
            this.numTxtDstRange.Text = "0";
            this.numTxtDstRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // label14
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Location = new System.Drawing.Point(3, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(79, 35);
            this.label14.TabIndex = 17;
            this.label14.Text = "目标值：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label15
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Location = new System.Drawing.Point(3, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 33);
            this.label15.TabIndex = 20;
            this.label15.Text = "误差范围(±)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // numTxtDstValue
            this.numTxtDstValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTxtDstValue.Location = new System.Drawing.Point(88, 7);
            this.numTxtDstValue.Name = "numTxtDstValue";
            this.numTxtDstValue.Number = 0D;
            this.numTxtDstValue.Size = new System.Drawing.Size(78, 21);
            this.numTxtDstValue.SupportType = Hmi.Project.Enums.DigitalTypes.Float_32Bit;
            this.numTxtDstValue.TabIndex = 18;
            this.numTxtDstValue.Text = "0";
            this.numTxtDstValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // label12
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(3, 68);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 33);
            this.label12.TabIndex = 22;
            this.label12.Text = "目标区间颜色";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // xjVarInfoTargetValue
            this.tblpnDstValue.SetColumnSpan(this.xjVarInfoTargetValue, 3);
            this.xjVarInfoTargetValue.ExtraLength = 0;
            this.xjVarInfoTargetValue.Location = new System.Drawing.Point(172, 3);
            this.xjVarInfoTargetValue.Name = "xjVarInfoTargetValue";
            this.xjVarInfoTargetValue.Size = new System.Drawing.Size(229, 29);
            this.xjVarInfoTargetValue.TabIndex = 23;
            this.xjVarInfoTargetValue.Used = false;
            this.xjVarInfoTargetValue.XJCheckBoxEnable = true;
            this.xjVarInfoTargetValue.XJCheckControl = Hmi.UI.CheckControl.CkNoCheck;
            this.xjVarInfoTargetValue.XJSelectBoxDesc = "寄存器指定";
            // xjVarInfoDstRange
            this.tblpnDstValue.SetColumnSpan(this.xjVarInfoDstRange, 3);
            this.xjVarInfoDstRange.ExtraLength = 0;
            this.xjVarInfoDstRange.Location = new System.Drawing.Point(172, 38);
            this.xjVarInfoDstRange.Name = "xjVarInfoDstRange";
            this.xjVarInfoDstRange.Size = new System.Drawing.Size(229, 27);
            this.xjVarInfoDstRange.TabIndex = 24;
            this.xjVarInfoDstRange.Used = false;
            this.xjVarInfoDstRange.XJCheckBoxEnable = true;
            this.xjVarInfoDstRange.XJCheckControl = Hmi.UI.CheckControl.CkNoCheck;
            this.xjVarInfoDstRange.XJSelectBoxDesc = "寄存器指定";
            // xjGroupBoxAlarmRange
            this.xjGroupBoxAlarmRange.Checked = false;
            this.xjGroupBoxAlarmRange.Controls.Add(this.tblpnWarn);
            this.xjGroupBoxAlarmRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xjGroupBoxAlarmRange.FColor = System.Drawing.Color.Black;
            this.xjGroupBoxAlarmRange.LineColor = System.Drawing.Color.Silver;
            this.xjGroupBoxAlarmRange.Location = new System.Drawing.Point(3, 229);
            this.xjGroupBoxAlarmRange.Name = "xjGroupBoxAlarmRange";
            this.xjGroupBoxAlarmRange.Padding = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.xjGroupBoxAlarmRange.Size = new System.Drawing.Size(482, 99);
            this.xjGroupBoxAlarmRange.TabIndex = 34;
            this.xjGroupBoxAlarmRange.XJtext = "报警范围";
            // tblpnWarn
            this.tblpnWarn.ColumnCount = 5;
            this.tblpnWarn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tblpnWarn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblpnWarn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tblpnWarn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tblpnWarn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnWarn.Controls.Add(this.numTxtUpperWarn, 1, 0);
            this.tblpnWarn.Controls.Add(this.label11, 0, 1);
            this.tblpnWarn.Controls.Add(this.label10, 0, 0);
            this.tblpnWarn.Controls.Add(this.numTxtLowerWarn, 1, 1);
            this.tblpnWarn.Controls.Add(this.xjVarInfoAlarmMax, 2, 0);
            this.tblpnWarn.Controls.Add(this.xjVarInfoAlarmMin, 2, 1);
            this.tblpnWarn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnWarn.Location = new System.Drawing.Point(5, 15);
            this.tblpnWarn.Name = "tblpnWarn";
            this.tblpnWarn.RowCount = 2;
            this.tblpnWarn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblpnWarn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblpnWarn.Size = new System.Drawing.Size(472, 79);
            this.tblpnWarn.TabIndex = 24;
            // numTxtUpperWarn
            this.numTxtUpperWarn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTxtUpperWarn.Location = new System.Drawing.Point(84, 6);
            this.numTxtUpperWarn.Name = "numTxtUpperWarn";
            this.numTxtUpperWarn.Number = 0D;
            this.numTxtUpperWarn.Size = new System.Drawing.Size(79, 21);
            this.numTxtUpperWarn.SupportType = Hmi.Project.Enums.DigitalTypes.Float_32Bit;
            this.numTxtUpperWarn.TabIndex = 6;
            this.numTxtUpperWarn.Text = "0";
            this.numTxtUpperWarn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // label11
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(3, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 45);
            this.label11.TabIndex = 5;
            this.label11.Text = "警报下限：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label10
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(3, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 34);
            this.label10.TabIndex = 4;
            this.label10.Text = "警报上限：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // numTxtLowerWarn
            this.numTxtLowerWarn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTxtLowerWarn.Location = new System.Drawing.Point(84, 46);
            this.numTxtLowerWarn.Name = "numTxtLowerWarn";
            this.numTxtLowerWarn.Number = 0D;
            this.numTxtLowerWarn.Size = new System.Drawing.Size(79, 21);
            this.numTxtLowerWarn.SupportType = Hmi.Project.Enums.DigitalTypes.Float_32Bit;
            this.numTxtLowerWarn.TabIndex = 11;
            this.numTxtLowerWarn.Text = "0";
            this.numTxtLowerWarn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // xjVarInfoAlarmMax
            this.tblpnWarn.SetColumnSpan(this.xjVarInfoAlarmMax, 3);
            this.xjVarInfoAlarmMax.ExtraLength = 0;
            this.xjVarInfoAlarmMax.Location = new System.Drawing.Point(169, 3);
            this.xjVarInfoAlarmMax.Name = "xjVarInfoAlarmMax";
            this.xjVarInfoAlarmMax.Size = new System.Drawing.Size(229, 28);
            this.xjVarInfoAlarmMax.TabIndex = 12;
            this.xjVarInfoAlarmMax.Used = false;
            this.xjVarInfoAlarmMax.XJCheckBoxEnable = true;
            this.xjVarInfoAlarmMax.XJCheckControl = Hmi.UI.CheckControl.CkNoCheck;
            this.xjVarInfoAlarmMax.XJSelectBoxDesc = "寄存器指定";
            // xjVarInfoAlarmMin
            this.tblpnWarn.SetColumnSpan(this.xjVarInfoAlarmMin, 3);
            this.xjVarInfoAlarmMin.ExtraLength = 0;
            this.xjVarInfoAlarmMin.Location = new System.Drawing.Point(169, 37);
            this.xjVarInfoAlarmMin.Name = "xjVarInfoAlarmMin";
            this.xjVarInfoAlarmMin.Size = new System.Drawing.Size(229, 30);
            this.xjVarInfoAlarmMin.TabIndex = 13;
            this.xjVarInfoAlarmMin.Used = false;
            this.xjVarInfoAlarmMin.XJCheckBoxEnable = true;
            this.xjVarInfoAlarmMin.XJCheckControl = Hmi.UI.CheckControl.CkNoCheck;
            this.xjVarInfoAlarmMin.XJSelectBoxDesc = "寄存器指定";
            // groupBoxMax
            this.groupBoxMax.Controls.Add(this.tableLayoutPanel12);
            this.groupBoxMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMax.Enabled = false;
            this.groupBoxMax.Location = new System.Drawing.Point(3, 334);
            this.groupBoxMax.Name = "groupBoxMax";
            this.groupBoxMax.Size = new System.Drawing.Size(482, 83);
            this.groupBoxMax.TabIndex = 37;
            this.groupBoxMax.TabStop = false;
            this.groupBoxMax.Text = "超上限";
            // tableLayoutPanel12
            this.tableLayoutPanel12.ColumnCount = 3;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Controls.Add(this.cmbxFontColorUpperWarn, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.cmbxFillinColorUpperWarn, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.label27, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.lbFontUpperColor, 0, 1);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 2;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(476, 63);
            this.tableLayoutPanel12.TabIndex = 33;
            // cmbxFontColorUpperWarn
            this.cmbxFontColorUpperWarn.BackColor = System.Drawing.Color.Black;
            this.cmbxFontColorUpperWarn.Color = System.Drawing.Color.Black;
            this.cmbxFontColorUpperWarn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxFontColorUpperWarn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxFontColorUpperWarn.DropDownHeight = 1;
            this.cmbxFontColorUpperWarn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFontColorUpperWarn.DropDownWidth = 1;
            this.cmbxFontColorUpperWarn.FormattingEnabled = true;
            this.cmbxFontColorUpperWarn.IntegralHeight = false;
            this.cmbxFontColorUpperWarn.ItemHeight = 16;
            this.cmbxFontColorUpperWarn.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxFontColorUpperWarn.Location = new System.Drawing.Point(83, 34);
            this.cmbxFontColorUpperWarn.Name = "cmbxFontColorUpperWarn";
            this.cmbxFontColorUpperWarn.Size = new System.Drawing.Size(134, 22);
            this.cmbxFontColorUpperWarn.TabIndex = 12;
            this.cmbxFontColorUpperWarn.Visible = false;
            // cmbxFillinColorUpperWarn
            this.cmbxFillinColorUpperWarn.BackColor = System.Drawing.Color.Black;
            this.cmbxFillinColorUpperWarn.Color = System.Drawing.Color.Black;
            this.cmbxFillinColorUpperWarn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxFillinColorUpperWarn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxFillinColorUpperWarn.DropDownHeight = 1;
            this.cmbxFillinColorUpperWarn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFillinColorUpperWarn.DropDownWidth = 1;
            this.cmbxFillinColorUpperWarn.FormattingEnabled = true;
            this.cmbxFillinColorUpperWarn.IntegralHeight = false;
            this.cmbxFillinColorUpperWarn.ItemHeight = 16;
            this.cmbxFillinColorUpperWarn.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxFillinColorUpperWarn.Location = new System.Drawing.Point(83, 3);
            this.cmbxFillinColorUpperWarn.Name = "cmbxFillinColorUpperWarn";
            this.cmbxFillinColorUpperWarn.Size = new System.Drawing.Size(134, 22);
            this.cmbxFillinColorUpperWarn.TabIndex = 8;
            // label27
            this.label27.AutoSize = true;
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label27.Location = new System.Drawing.Point(3, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(74, 31);
            this.label27.TabIndex = 10;
            this.label27.Text = "填充色：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lbFontUpperColor
            this.lbFontUpperColor.AutoSize = true;
            this.lbFontUpperColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFontUpperColor.Location = new System.Drawing.Point(3, 31);
            this.lbFontUpperColor.Name = "lbFontUpperColor";
            this.lbFontUpperColor.Size = new System.Drawing.Size(74, 32);
            this.lbFontUpperColor.TabIndex = 11;
            this.lbFontUpperColor.Text = "前景色：";
            this.lbFontUpperColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbFontUpperColor.Visible = false;
            // groupBoxMin
            this.groupBoxMin.Controls.Add(this.tableLayoutPanel13);
            this.groupBoxMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMin.Enabled = false;
            this.groupBoxMin.Location = new System.Drawing.Point(3, 423);
            this.groupBoxMin.Name = "groupBoxMin";
            this.groupBoxMin.Size = new System.Drawing.Size(482, 80);
            this.groupBoxMin.TabIndex = 38;
            this.groupBoxMin.TabStop = false;
            this.groupBoxMin.Text = "超下限";
            // tableLayoutPanel13
            this.tableLayoutPanel13.ColumnCount = 3;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.cmbxFillinColorLowerWarn, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.cmbxFontColorLowerWarn, 1, 1);
            this.tableLayoutPanel13.Controls.Add(this.lbFontLowerColor, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.label29, 0, 0);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(476, 60);
            this.tableLayoutPanel13.TabIndex = 34;
            // cmbxFillinColorLowerWarn
            this.cmbxFillinColorLowerWarn.BackColor = System.Drawing.Color.Black;
            this.cmbxFillinColorLowerWarn.Color = System.Drawing.Color.Black;
            this.cmbxFillinColorLowerWarn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxFillinColorLowerWarn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxFillinColorLowerWarn.DropDownHeight = 1;
            this.cmbxFillinColorLowerWarn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFillinColorLowerWarn.DropDownWidth = 1;
            this.cmbxFillinColorLowerWarn.FormattingEnabled = true;
            this.cmbxFillinColorLowerWarn.IntegralHeight = false;
            this.cmbxFillinColorLowerWarn.ItemHeight = 16;
            this.cmbxFillinColorLowerWarn.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxFillinColorLowerWarn.Location = new System.Drawing.Point(83, 3);
            this.cmbxFillinColorLowerWarn.Name = "cmbxFillinColorLowerWarn";
            this.cmbxFillinColorLowerWarn.Size = new System.Drawing.Size(134, 22);
            this.cmbxFillinColorLowerWarn.TabIndex = 13;
            // cmbxFontColorLowerWarn
            this.cmbxFontColorLowerWarn.BackColor = System.Drawing.Color.Black;
            this.cmbxFontColorLowerWarn.Color = System.Drawing.Color.Black;
            this.cmbxFontColorLowerWarn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxFontColorLowerWarn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxFontColorLowerWarn.DropDownHeight = 1;
            this.cmbxFontColorLowerWarn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFontColorLowerWarn.DropDownWidth = 1;
            this.cmbxFontColorLowerWarn.FormattingEnabled = true;
            this.cmbxFontColorLowerWarn.IntegralHeight = false;
            this.cmbxFontColorLowerWarn.ItemHeight = 16;
            this.cmbxFontColorLowerWarn.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxFontColorLowerWarn.Location = new System.Drawing.Point(83, 33);
            this.cmbxFontColorLowerWarn.Name = "cmbxFontColorLowerWarn";
            this.cmbxFontColorLowerWarn.Size = new System.Drawing.Size(134, 22);
            this.cmbxFontColorLowerWarn.TabIndex = 12;
            this.cmbxFontColorLowerWarn.Visible = false;
            // lbFontLowerColor
            this.lbFontLowerColor.AutoSize = true;
            this.lbFontLowerColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFontLowerColor.Location = new System.Drawing.Point(3, 30);
            this.lbFontLowerColor.Name = "lbFontLowerColor";
            this.lbFontLowerColor.Size = new System.Drawing.Size(74, 30);
            this.lbFontLowerColor.TabIndex = 12;
            this.lbFontLowerColor.Text = "前景色：";
            this.lbFontLowerColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbFontLowerColor.Visible = false;
            // label29
            this.label29.AutoSize = true;
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.Location = new System.Drawing.Point(3, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(74, 30);
            this.label29.TabIndex = 12;
            this.label29.Text = "填充色：";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tabPage4
            this.tabPage4.Controls.Add(this.groupBoxGraduateStyle);
            this.tabPage4.Controls.Add(this.xjGroupBoxShowGraduate);
            this.tabPage4.Controls.Add(this.gp8);
            this.tabPage4.Controls.Add(this.groupBox7);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(494, 647);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "刻度与标记";
            this.tabPage4.UseVisualStyleBackColor = true;
            // groupBoxGraduateStyle
            this.groupBoxGraduateStyle.Controls.Add(this.tblpnLineScaleLine);
            this.groupBoxGraduateStyle.Location = new System.Drawing.Point(6, 126);
            this.groupBoxGraduateStyle.Name = "groupBoxGraduateStyle";
            this.groupBoxGraduateStyle.Size = new System.Drawing.Size(415, 100);
            this.groupBoxGraduateStyle.TabIndex = 25;
            this.groupBoxGraduateStyle.TabStop = false;
            this.groupBoxGraduateStyle.Text = "刻度样式";
            this.groupBoxGraduateStyle.Visible = false;
            // tblpnLineScaleLine
            this.tblpnLineScaleLine.ColumnCount = 5;
            this.tblpnLineScaleLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblpnLineScaleLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblpnLineScaleLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblpnLineScaleLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblpnLineScaleLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblpnLineScaleLine.Controls.Add(this.cmbxGradColor, 1, 0);
            this.tblpnLineScaleLine.Controls.Add(this.label7, 2, 0);
            this.tblpnLineScaleLine.Controls.Add(this.label1, 0, 0);
            this.tblpnLineScaleLine.Controls.Add(this.label2, 0, 1);
            this.tblpnLineScaleLine.Controls.Add(this.cmbxGradStyle, 3, 0);
            this.tblpnLineScaleLine.Controls.Add(this.cmbxGradWidth, 1, 1);
            this.tblpnLineScaleLine.Location = new System.Drawing.Point(6, 20);
            this.tblpnLineScaleLine.Name = "tblpnLineScaleLine";
            this.tblpnLineScaleLine.RowCount = 2;
            this.tblpnLineScaleLine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblpnLineScaleLine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblpnLineScaleLine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpnLineScaleLine.Size = new System.Drawing.Size(403, 58);
            this.tblpnLineScaleLine.TabIndex = 24;
            this.tblpnLineScaleLine.Visible = false;
            // cmbxGradColor
            this.cmbxGradColor.BackColor = System.Drawing.Color.Black;
            this.cmbxGradColor.Color = System.Drawing.Color.Black;
            this.cmbxGradColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxGradColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxGradColor.DropDownHeight = 1;
            this.cmbxGradColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxGradColor.DropDownWidth = 1;
            this.cmbxGradColor.FormattingEnabled = true;
            this.cmbxGradColor.IntegralHeight = false;
            this.cmbxGradColor.ItemHeight = 16;
            this.cmbxGradColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbxGradColor.Location = new System.Drawing.Point(83, 3);
            this.cmbxGradColor.Name = "cmbxGradColor";
            this.cmbxGradColor.Size = new System.Drawing.Size(94, 22);
            this.cmbxGradColor.TabIndex = 34;
            // label7
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(183, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 28);
            this.label7.TabIndex = 26;
            this.label7.Text = "刻度线样式";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label1
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 28);
            this.label1.TabIndex = 24;
            this.label1.Text = "刻度线颜色";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label2
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 30);
            this.label2.TabIndex = 25;
            this.label2.Text = "刻度线宽度";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cmbxGradStyle
            this.cmbxGradStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxGradStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxGradStyle.FormattingEnabled = true;
            this.cmbxGradStyle.Location = new System.Drawing.Point(263, 3);
            this.cmbxGradStyle.Name = "cmbxGradStyle";
            this.cmbxGradStyle.Size = new System.Drawing.Size(94, 22);
            this.cmbxGradStyle.TabIndex = 35;
            // cmbxGradWidth
            this.cmbxGradWidth.ColLine = System.Drawing.Color.Black;
            this.cmbxGradWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxGradWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxGradWidth.FormattingEnabled = true;
            this.cmbxGradWidth.Location = new System.Drawing.Point(83, 31);
            this.cmbxGradWidth.Name = "cmbxGradWidth";
            this.cmbxGradWidth.Size = new System.Drawing.Size(94, 22);
            this.cmbxGradWidth.TabIndex = 36;
            // xjGroupBoxShowGraduate
            this.xjGroupBoxShowGraduate.Checked = false;
            this.xjGroupBoxShowGraduate.Controls.Add(this.tableLayoutPanelScaleSet);
            this.xjGroupBoxShowGraduate.FColor = System.Drawing.Color.Black;
            this.xjGroupBoxShowGraduate.LineColor = System.Drawing.Color.Silver;
            this.xjGroupBoxShowGraduate.Location = new System.Drawing.Point(6, 6);
            this.xjGroupBoxShowGraduate.Name = "xjGroupBoxShowGraduate";
            this.xjGroupBoxShowGraduate.Padding = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.xjGroupBoxShowGraduate.Size = new System.Drawing.Size(415, 116);
            this.xjGroupBoxShowGraduate.TabIndex = 24;
            this.xjGroupBoxShowGraduate.XJtext = "刻度";
            // tableLayoutPanelScaleSet
            this.tableLayoutPanelScaleSet.ColumnCount = 5;
            this.tableLayoutPanelScaleSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanelScaleSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanelScaleSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelScaleSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanelScaleSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelScaleSet.Controls.Add(this.tblpnGraduate, 0, 1);
            this.tableLayoutPanelScaleSet.Controls.Add(this.lbMainGardCount, 0, 2);
            this.tableLayoutPanelScaleSet.Controls.Add(this.numTxtMainGraduateCount, 1, 2);
            this.tableLayoutPanelScaleSet.Controls.Add(this.lbMainGardLength, 2, 2);
            this.tableLayoutPanelScaleSet.Controls.Add(this.numTxtMainGraduateLen, 3, 2);
            this.tableLayoutPanelScaleSet.Controls.Add(this.numTxtSecondaryGraduateLen, 3, 3);
            this.tableLayoutPanelScaleSet.Controls.Add(this.lbSecGardCount, 0, 3);
            this.tableLayoutPanelScaleSet.Controls.Add(this.lbSecGardLength, 2, 3);
            this.tableLayoutPanelScaleSet.Controls.Add(this.numTxtSecondaryGraduateCount, 1, 3);
            this.tableLayoutPanelScaleSet.Location = new System.Drawing.Point(10, 17);
            this.tableLayoutPanelScaleSet.Name = "tableLayoutPanelScaleSet";
            this.tableLayoutPanelScaleSet.RowCount = 5;
            this.tableLayoutPanelScaleSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanelScaleSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelScaleSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelScaleSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelScaleSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelScaleSet.Size = new System.Drawing.Size(344, 91);
            this.tableLayoutPanelScaleSet.TabIndex = 21;
            this.tableLayoutPanelScaleSet.Visible = false;
            // tblpnGraduate
            this.tblpnGraduate.ColumnCount = 4;
            this.tableLayoutPanelScaleSet.SetColumnSpan(this.tblpnGraduate, 4);
            this.tblpnGraduate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tblpnGraduate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tblpnGraduate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tblpnGraduate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnGraduate.Controls.Add(this.rdGradSet1, 2, 0);
            this.tblpnGraduate.Controls.Add(this.rdGradSet0, 1, 0);
            this.tblpnGraduate.Controls.Add(this.lbGradPos, 0, 0);
            this.tblpnGraduate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnGraduate.Location = new System.Drawing.Point(3, 3);
            this.tblpnGraduate.Name = "tblpnGraduate";
            this.tblpnGraduate.RowCount = 2;
            this.tblpnGraduate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblpnGraduate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnGraduate.Size = new System.Drawing.Size(335, 25);
            this.tblpnGraduate.TabIndex = 21;
            // rdGradSet1
            this.rdGradSet1.AutoSize = true;
            this.rdGradSet1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdGradSet1.Location = new System.Drawing.Point(173, 3);
            this.rdGradSet1.Name = "rdGradSet1";
            this.rdGradSet1.Size = new System.Drawing.Size(71, 22);
            this.rdGradSet1.TabIndex = 24;
            this.rdGradSet1.TabStop = true;
            this.rdGradSet1.Text = "右侧";
            this.rdGradSet1.UseVisualStyleBackColor = true;
            // rdGradSet0
            this.rdGradSet0.AutoSize = true;
            this.rdGradSet0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdGradSet0.Location = new System.Drawing.Point(85, 3);
            this.rdGradSet0.Name = "rdGradSet0";
            this.rdGradSet0.Size = new System.Drawing.Size(82, 22);
            this.rdGradSet0.TabIndex = 23;
            this.rdGradSet0.TabStop = true;
            this.rdGradSet0.Text = "左侧";
            this.rdGradSet0.UseVisualStyleBackColor = true;
            // lbGradPos
            this.lbGradPos.AutoSize = true;
            this.lbGradPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbGradPos.Location = new System.Drawing.Point(3, 0);
            this.lbGradPos.Name = "lbGradPos";
            this.lbGradPos.Size = new System.Drawing.Size(76, 28);
            this.lbGradPos.TabIndex = 4;
            this.lbGradPos.Text = "刻度位置：";
            this.lbGradPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lbMainGardCount
            this.lbMainGardCount.AutoSize = true;
            this.lbMainGardCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMainGardCount.Location = new System.Drawing.Point(3, 31);
            this.lbMainGardCount.Name = "lbMainGardCount";
            this.lbMainGardCount.Size = new System.Drawing.Size(77, 28);
            this.lbMainGardCount.TabIndex = 7;
            this.lbMainGardCount.Text = "主刻度数:";
            this.lbMainGardCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // numTxtMainGraduateCount
            this.numTxtMainGraduateCount.BInputDouble = true;
            this.numTxtMainGraduateCount.BInputNegative = false;
            this.numTxtMainGraduateCount.BLimitRange = true;
            this.numTxtMainGraduateCount.Degree = 0;
            this.numTxtMainGraduateCount.DigitValue = 0D;
            this.numTxtMainGraduateCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numTxtMainGraduateCount.Location = new System.Drawing.Point(86, 34);
            this.numTxtMainGraduateCount.MaxValue = 100D;
            this.numTxtMainGraduateCount.MinValue = 0D;
            this.numTxtMainGraduateCount.Name = "numTxtMainGraduateCount";
            this.numTxtMainGraduateCount.Size = new System.Drawing.Size(89, 21);
            this.numTxtMainGraduateCount.TabIndex = 11;
            this.numTxtMainGraduateCount.Text = "0";
            this.numTxtMainGraduateCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lbMainGardLength
            this.lbMainGardLength.AutoSize = true;
            this.lbMainGardLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMainGardLength.Location = new System.Drawing.Point(181, 31);
            this.lbMainGardLength.Name = "lbMainGardLength";
            this.lbMainGardLength.Size = new System.Drawing.Size(74, 28);
            this.lbMainGardLength.TabIndex = 9;
            this.lbMainGardLength.Text = "主刻度长度:";
            this.lbMainGardLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // numTxtMainGraduateLen
            this.numTxtMainGraduateLen.BInputDouble = true;
            this.numTxtMainGraduateLen.BInputNegative = false;
            this.numTxtMainGraduateLen.BLimitRange = true;
            this.numTxtMainGraduateLen.Degree = 0;
            this.numTxtMainGraduateLen.DigitValue = 0D;
            this.numTxtMainGraduateLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numTxtMainGraduateLen.Location = new System.Drawing.Point(261, 34);
            this.numTxtMainGraduateLen.MaxValue = 100D;
            this.numTxtMainGraduateLen.MinValue = 0D;
            this.numTxtMainGraduateLen.Name = "numTxtMainGraduateLen";
            this.numTxtMainGraduateLen.Size = new System.Drawing.Size(77, 21);
            this.numTxtMainGraduateLen.TabIndex = 13;
            this.numTxtMainGraduateLen.Text = "0";
            this.numTxtMainGraduateLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // numTxtSecondaryGraduateLen
            this.numTxtSecondaryGraduateLen.BInputDouble = true;
            this.numTxtSecondaryGraduateLen.BInputNegative = false;
            this.numTxtSecondaryGraduateLen.BLimitRange = true;
            this.numTxtSecondaryGraduateLen.Degree = 0;
            this.numTxtSecondaryGraduateLen.DigitValue = 0D;
            this.numTxtSecondaryGraduateLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numTxtSecondaryGraduateLen.Location = new System.Drawing.Point(261, 62);
            this.numTxtSecondaryGraduateLen.MaxValue = 100D;
            this.numTxtSecondaryGraduateLen.MinValue = 0D;
            this.numTxtSecondaryGraduateLen.Name = "numTxtSecondaryGraduateLen";
            this.numTxtSecondaryGraduateLen.Size = new System.Drawing.Size(77, 21);
            this.numTxtSecondaryGraduateLen.TabIndex = 14;
            this.numTxtSecondaryGraduateLen.Text = "0";
            this.numTxtSecondaryGraduateLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lbSecGardCount
            this.lbSecGardCount.AutoSize = true;
            this.lbSecGardCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSecGardCount.Location = new System.Drawing.Point(3, 59);
            this.lbSecGardCount.Name = "lbSecGardCount";
            this.lbSecGardCount.Size = new System.Drawing.Size(77, 28);
            this.lbSecGardCount.TabIndex = 8;
            this.lbSecGardCount.Text = "副刻度数:";
            this.lbSecGardCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lbSecGardLength
            this.lbSecGardLength.AutoSize = true;
            this.lbSecGardLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSecGardLength.Location = new System.Drawing.Point(181, 59);
            this.lbSecGardLength.Name = "lbSecGardLength";
            this.lbSecGardLength.Size = new System.Drawing.Size(74, 28);
            this.lbSecGardLength.TabIndex = 10;
            this.lbSecGardLength.Text = "副刻度长度:";
            this.lbSecGardLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // numTxtSecondaryGraduateCount
            this.numTxtSecondaryGraduateCount.BInputDouble = true;
            this.numTxtSecondaryGraduateCount.BInputNegative = false;
            this.numTxtSecondaryGraduateCount.BLimitRange = true;
            this.numTxtSecondaryGraduateCount.Degree = 0;
            this.numTxtSecondaryGraduateCount.DigitValue = 0D;
            this.numTxtSecondaryGraduateCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numTxtSecondaryGraduateCount.Location = new System.Drawing.Point(86, 62);
            this.numTxtSecondaryGraduateCount.MaxValue = 100D;
            this.numTxtSecondaryGraduateCount.MinValue = 1D;
            this.numTxtSecondaryGraduateCount.Name = "numTxtSecondaryGraduateCount";
            this.numTxtSecondaryGraduateCount.Size = new System.Drawing.Size(89, 21);
            this.numTxtSecondaryGraduateCount.TabIndex = 12;
            this.numTxtSecondaryGraduateCount.Text = "0";
            this.numTxtSecondaryGraduateCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // gp8
            this.gp8.Controls.Add(this.ckbxShowAxis);
            this.gp8.Enabled = false;
            this.gp8.Location = new System.Drawing.Point(8, 562);
            this.gp8.Name = "gp8";
            this.gp8.Size = new System.Drawing.Size(350, 44);
            this.gp8.TabIndex = 22;
            this.gp8.TabStop = false;
            this.gp8.Text = "轴线";
            // ckbxShowAxis
            this.ckbxShowAxis.AutoSize = true;
            this.ckbxShowAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbxShowAxis.Location = new System.Drawing.Point(3, 17);
            this.ckbxShowAxis.Name = "ckbxShowAxis";
            this.ckbxShowAxis.Size = new System.Drawing.Size(344, 24);
            this.ckbxShowAxis.TabIndex = 2;
            this.ckbxShowAxis.Text = "显示轴线";
            this.ckbxShowAxis.UseVisualStyleBackColor = true;
            // groupBox7
            this.groupBox7.Controls.Add(this.tableLayoutPanel9);
            this.groupBox7.Location = new System.Drawing.Point(3, 228);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(499, 328);
            this.groupBox7.TabIndex = 21;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "数字";
            // tableLayoutPanel9
            this.tableLayoutPanel9.ColumnCount = 5;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 267F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.stringStylePanelDataPecent, 0, 4);
            this.tableLayoutPanel9.Controls.Add(this.ckbxShowCurValuePct, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.ckbxShowSign, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.lineZSW, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.numicDecimalDigit, 3, 1);
            this.tableLayoutPanel9.Controls.Add(this.numicIntegralDigit, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.lineXSW, 2, 1);
            this.tableLayoutPanel9.Controls.Add(this.stringStylePanelGraduate, 0, 2);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 6;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(493, 308);
            this.tableLayoutPanel9.TabIndex = 20;
            // stringStylePanelDataPecent
            this.stringStylePanelDataPecent.AlignVisible = false;
            this.stringStylePanelDataPecent.AutoSizeVisible = false;
            this.tableLayoutPanel9.SetColumnSpan(this.stringStylePanelDataPecent, 4);
            this.stringStylePanelDataPecent.Customer = false;
            this.stringStylePanelDataPecent.CustomSize = "39, 145, 96, 150";
            this.stringStylePanelDataPecent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringStylePanelDataPecent.ForeColorVisible = true;
            this.stringStylePanelDataPecent.IsFontFixed = false;
            this.stringStylePanelDataPecent.Location = new System.Drawing.Point(3, 190);
            this.stringStylePanelDataPecent.Name = "stringStylePanelDataPecent";
            this.stringStylePanelDataPecent.Size = new System.Drawing.Size(457, 103);
            this.stringStylePanelDataPecent.TabIndex = 20;
            this.stringStylePanelDataPecent.Visible = false;
            // ckbxShowCurValuePct
            this.ckbxShowCurValuePct.AutoSize = true;
            this.tableLayoutPanel9.SetColumnSpan(this.ckbxShowCurValuePct, 3);
            this.ckbxShowCurValuePct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbxShowCurValuePct.Location = new System.Drawing.Point(3, 167);
            this.ckbxShowCurValuePct.Name = "ckbxShowCurValuePct";
            this.ckbxShowCurValuePct.Size = new System.Drawing.Size(190, 17);
            this.ckbxShowCurValuePct.TabIndex = 19;
            this.ckbxShowCurValuePct.Text = "显示百分比";
            this.ckbxShowCurValuePct.UseVisualStyleBackColor = true;
            this.ckbxShowCurValuePct.Visible = false;
            this.ckbxShowCurValuePct.CheckedChanged += new System.EventHandler(this.ckbxShowCurValuePct_CheckedChanged);
            // ckbxShowSign
            this.ckbxShowSign.AutoSize = true;
            this.ckbxShowSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbxShowSign.Location = new System.Drawing.Point(3, 3);
            this.ckbxShowSign.Name = "ckbxShowSign";
            this.ckbxShowSign.Size = new System.Drawing.Size(77, 22);
            this.ckbxShowSign.TabIndex = 1;
            this.ckbxShowSign.Text = "显示数字";
            this.ckbxShowSign.UseVisualStyleBackColor = true;
            this.ckbxShowSign.Visible = false;
            this.ckbxShowSign.CheckedChanged += new System.EventHandler(this.ckbxShowSign_CheckedChanged);
            // lineZSW
            this.lineZSW.AutoSize = true;
            this.lineZSW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineZSW.Location = new System.Drawing.Point(3, 28);
            this.lineZSW.Name = "lineZSW";
            this.lineZSW.Size = new System.Drawing.Size(77, 28);
            this.lineZSW.TabIndex = 15;
            this.lineZSW.Text = "整数位:";
            this.lineZSW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lineZSW.Visible = false;
            // numicDecimalDigit
            this.numicDecimalDigit.Location = new System.Drawing.Point(199, 31);
            this.numicDecimalDigit.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numicDecimalDigit.Name = "numicDecimalDigit";
            this.numicDecimalDigit.Size = new System.Drawing.Size(59, 21);
            this.numicDecimalDigit.TabIndex = 18;
            this.numicDecimalDigit.Visible = false;
            // numicIntegralDigit
            this.numicIntegralDigit.Location = new System.Drawing.Point(86, 31);
            this.numicIntegralDigit.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numicIntegralDigit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numicIntegralDigit.Name = "numicIntegralDigit";
            this.numicIntegralDigit.Size = new System.Drawing.Size(54, 21);
            this.numicIntegralDigit.TabIndex = 17;
            this.numicIntegralDigit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numicIntegralDigit.Visible = false;
            // lineXSW
            this.lineXSW.AutoSize = true;
            this.lineXSW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineXSW.Location = new System.Drawing.Point(146, 28);
            this.lineXSW.Name = "lineXSW";
            this.lineXSW.Size = new System.Drawing.Size(47, 28);
            this.lineXSW.TabIndex = 16;
            this.lineXSW.Text = "小数位:";
            this.lineXSW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lineXSW.Visible = false;
            // stringStylePanelGraduate
            this.stringStylePanelGraduate.AlignVisible = false;
            this.stringStylePanelGraduate.AutoSizeVisible = false;
            this.tableLayoutPanel9.SetColumnSpan(this.stringStylePanelGraduate, 4);
            this.stringStylePanelGraduate.Customer = false;
            this.stringStylePanelGraduate.CustomSize = "39, 145, 96, 150";
            this.stringStylePanelGraduate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringStylePanelGraduate.ForeColorVisible = true;
            this.stringStylePanelGraduate.IsFontFixed = false;
            this.stringStylePanelGraduate.Location = new System.Drawing.Point(3, 59);
            this.stringStylePanelGraduate.Name = "stringStylePanelGraduate";
            this.stringStylePanelGraduate.Size = new System.Drawing.Size(457, 102);
            this.stringStylePanelGraduate.TabIndex = 6;
            this.stringStylePanelGraduate.Visible = false;
            // tabPage5
            this.tabPage5.Controls.Add(this.securityPanel1);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(494, 647);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "安全设置";
            this.tabPage5.UseVisualStyleBackColor = true;
            // securityPanel1
            this.securityPanel1.ConfirmDelayUsed = false;
            this.securityPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel1.EnabledControlUsed = false;
            this.securityPanel1.HideConfirmTime = false;
            this.securityPanel1.IsChkHide = true;
            this.securityPanel1.IsComfirm = false;
            this.securityPanel1.IskeyDelay = false;
            this.securityPanel1.IsPopwin = false;
            this.securityPanel1.Location = new System.Drawing.Point(3, 3);
            this.securityPanel1.Name = "securityPanel1";
            this.securityPanel1.ShownControlUsed = true;
            this.securityPanel1.Size = new System.Drawing.Size(488, 641);
            this.securityPanel1.TabIndex = 0;
            this.securityPanel1.UserPermUsed = true;
            // tabPage6
            this.tabPage6.Controls.Add(this.locationPanel1);
            this.tabPage6.Location = new System.Drawing.Point(4, 24);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(494, 647);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "位置";
            this.tabPage6.UseVisualStyleBackColor = true;
            // locationPanel1
            this.locationPanel1.CanScale = true;
            this.locationPanel1.CanScaleH = true;
            this.locationPanel1.CanScaleW = true;
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel1.Location = new System.Drawing.Point(3, 3);
            this.locationPanel1.MinHeight = 1;
            this.locationPanel1.MinWidth = 1;
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel1.Size = new System.Drawing.Size(488, 641);
            this.locationPanel1.TabIndex = 1;
            this.locationPanel1.SizeChangedEvent += new System.EventHandler(this.LocationPanel1_SizeChangedEvent);
            // tlpBase
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabControl1, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(518, 686);
            this.tlpBase.TabIndex = 8;
            // BarForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 726);
            this.Controls.Add(this.tlpBase);
            this.Name = "BarForm";
            this.Text = "棒图";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numShadePecent)).EndInit();
            this.tableLayoutPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturePreview)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tbPanelArcSet.ResumeLayout(false);
            this.tbPanelArcSet.PerformLayout();
            this.tblpBarDir.ResumeLayout(false);
            this.tblpBarDir.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.xjGroupBoxSetDstValue.ResumeLayout(false);
            this.tblpnDstValue.ResumeLayout(false);
            this.tblpnDstValue.PerformLayout();
            this.xjGroupBoxAlarmRange.ResumeLayout(false);
            this.tblpnWarn.ResumeLayout(false);
            this.tblpnWarn.PerformLayout();
            this.groupBoxMax.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.groupBoxMin.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBoxGraduateStyle.ResumeLayout(false);
            this.tblpnLineScaleLine.ResumeLayout(false);
            this.tblpnLineScaleLine.PerformLayout();
            this.xjGroupBoxShowGraduate.ResumeLayout(false);
            this.tableLayoutPanelScaleSet.ResumeLayout(false);
            this.tableLayoutPanelScaleSet.PerformLayout();
            this.tblpnGraduate.ResumeLayout(false);
            this.tblpnGraduate.PerformLayout();
            this.gp8.ResumeLayout(false);
            this.gp8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numicDecimalDigit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numicIntegralDigit)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tlpBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
