/*
 * Edits a clock bubble's ClockBubbleData. Form_load copies the data into the tab controls:
 * description, time format, 12/24-hour choice, background image, font, security and size. OnOk
 * writes those values back, then enlarges the size to fit the measured text. OnApply runs OnOk
 * without closing the dialog, sends the data through updatePropertyDel, replaces ClockData with
 * ObjectClone.DeepClone's result and reloads the controls from it.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.ClockBubble
{
    public class ClockBubbleForm : HMIBaseForm
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox ckbxFormat;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;

        private ClockBubbleData _data = new ClockBubbleData();
        private System.Windows.Forms.RadioButton rb24h;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rb12h;
        private Hmi.UI.UserControls.LocationPanel locationPanel1;
        private SecurityPanel securityPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private TableLayoutPanel tableLayoutPanel3;
        private Hmi.UI.UI.UserControls.ImageSetPanel imageSetPanel1;
        private GroupBox groupBox2;
        private StringStylePanel pnlstringStyle;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When isOnCreat is true, the Apply button is disabled. The controls are not filled here;
        /// that waits for the Load handler.
        /// </summary>
        public ClockBubbleForm(ClockBubbleData data, UpdatePropertyDel updateProperty, bool isOnCreat)
        {
            this._data = data;
            this.InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.Load += Form_load;
            updatePropertyDel = updateProperty;
            SetBtnApplyEnable(!isOnCreat);
        }

        public ClockBubbleData ClockData { get => _data; set => _data = value; }

        public void Form_load(object sender, EventArgs e)
        {
            this.ckbxFormat.DataSource = ConstValueBase.TimeFormateString;
            ctrlDescPanel.SetCtrlIdAndDesc(this._data);

            // TimeFormat is an index into ConstValueBase.TimeFormateString, the combo's data
            // source. HourType 0 checks the 12-hour button and 1 checks the 24-hour button.
            ckbxFormat.SelectedIndex = this._data.TimeFormat;
            rb12h.Checked = this._data.HourType == 0;
            rb24h.Checked = this._data.HourType == 1;
            imageSetPanel1.CtrlName = this._data.CtrlName;
            imageSetPanel1.WinNo = (ushort)this._data.WinNo;
            // The second argument tells the image panel whether a background image is already set.
            imageSetPanel1.Init(this._data.BackUpImg, !this._data.BackUpImg.IsEmpty);
            securityPanel1.SetSecureProperty(_data.Perm);
            locationPanel1.SetControlSize(_data);
            pnlstringStyle.SetFontProperty(_data.ClockFontStyle);
        }
        protected override void OnApply()
        {
            OnOk();
            // A DialogResult of None keeps a modal form open, so Apply commits the edits without
            // closing the dialog.
            DialogResult = System.Windows.Forms.DialogResult.None;
            updatePropertyDel(this.ClockData, 0);
            ClockData = ObjectClone.DeepClone(ClockData);
            Form_load(this, new EventArgs());
            HMIApp.Ins.CurObvitec.ObvitecCore.RefreshSelRectWithShapesInvalid();
        }

        protected override void OnOk()
        {
            this._data.CtrlDescription = this.ctrlDescPanel.CtrlDesc;
            this._data.TimeFormat = ckbxFormat.SelectedIndex;
            // Mirrors Form_load: 0 means 12-hour, and any other state stores 1.
            this._data.HourType = rb12h.Checked ? 0 : 1;
            imageSetPanel1.OnOk(_data.Width, _data.Height);
            this._data.BackUpImg = imageSetPanel1.GetResIdRef();
            securityPanel1.GetSecureProperty(_data.Perm, _data.CtrlName);
            locationPanel1.GetControlSize(_data);
            _data.ClockFontStyle = pnlstringStyle.GetFontProperty();
            FontHelper.VerifyFont(ckbxFormat.Text, this._data.ClockFontStyle);
            // Must run after the format, hour type, font and size have been written back. The
            // minimum size is measured from those values and may enlarge the size just read from
            // the location panel.
            CaculateMinSize();
            base.OnOk();
        }

        /// <summary>
        /// Measures a sample string for the clock text. A format not starting with HH gets HMS
        /// appended, and 12-hour mode appends " am". For example, HH:MM with HourType 0 is measured
        /// as "HH:MM am", and the measured width and height become MinSize.
        /// </summary>
        private void CaculateMinSize()
        {
            using (var g = this.CreateGraphics())
            {
                string format = ConstValueBase.TimeFormateString[_data.TimeFormat];
                if (!format.StartsWith("HH")) format += "HMS";
                if(_data.HourType==0) format += " am";

                int width = HmiRenderHelper.GetWidth(g, format, _data.ClockFontStyle.Fonts.Name, _data.ClockFontStyle.Fonts.Size);
                int height = HmiRenderHelper.GetHeight(g, _data.ClockFontStyle.Fonts.Name, _data.ClockFontStyle.Fonts.Size);

                _data.MinSize = new Size(width, height);

                // Each axis is only raised to the minimum, never reduced. For example, an 80×25
                // size against a 96×20 minimum becomes 96×25.
                if (_data.Size.Width < _data.MinSize.Width)
                {
                    _data.Size.Width = _data.MinSize.Width;
                }
                if (_data.Size.Height < _data.MinSize.Height)
                {
                    _data.Size.Height = _data.MinSize.Height;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Four tabs: description with time format, background image with font, security settings,
        /// and size and location.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tableLayoutPanel1 = new TableLayoutPanel();
            ctrlDescPanel = new ControlDescPanel();
            groupBox1 = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            rb24h = new RadioButton();
            label1 = new Label();
            ckbxFormat = new ComboBox();
            rb12h = new RadioButton();
            tabPage2 = new TabPage();
            tableLayoutPanel3 = new TableLayoutPanel();
            imageSetPanel1 = new UI.UI.UserControls.ImageSetPanel();
            groupBox2 = new GroupBox();
            pnlstringStyle = new StringStylePanel();
            tabPage3 = new TabPage();
            securityPanel1 = new SecurityPanel();
            tabPage4 = new TabPage();
            locationPanel1 = new UI.UserControls.LocationPanel();
            tlpBase = new TableLayoutPanel();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tabPage2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            groupBox2.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage4.SuspendLayout();
            tlpBase.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tabControl1.ItemSize = new Size(65, 22);
            tabControl1.Location = new Point(8, 8);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(504, 604);
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(tableLayoutPanel1);
            tabPage1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tabPage1.Location = new Point(4, 26);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(496, 574);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "基本属性";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(ctrlDescPanel, 0, 0);
            tableLayoutPanel1.Controls.Add(groupBox1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 72F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 108F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(490, 568);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // ctrlDescPanel
            // 
            ctrlDescPanel.Dock = DockStyle.Fill;
            ctrlDescPanel.Location = new Point(3, 3);
            ctrlDescPanel.Name = "ctrlDescPanel";
            ctrlDescPanel.Size = new Size(484, 66);
            ctrlDescPanel.TabIndex = 8;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel2);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            groupBox1.Location = new Point(3, 75);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(484, 102);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            groupBox1.Text = "时间格式";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 164F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(rb24h, 1, 0);
            tableLayoutPanel2.Controls.Add(label1, 0, 1);
            tableLayoutPanel2.Controls.Add(ckbxFormat, 1, 1);
            tableLayoutPanel2.Controls.Add(rb12h, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 19);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new Size(478, 80);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // rb24h
            // 
            rb24h.Dock = DockStyle.Fill;
            rb24h.Location = new Point(167, 3);
            rb24h.Name = "rb24h";
            rb24h.Size = new Size(308, 22);
            rb24h.TabIndex = 3;
            rb24h.TabStop = true;
            rb24h.Text = "24小时制";
            rb24h.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Right;
            label1.Location = new Point(3, 40);
            label1.Name = "label1";
            label1.Size = new Size(158, 28);
            label1.TabIndex = 0;
            label1.Text = "格式";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ckbxFormat
            // 
            ckbxFormat.Anchor = AnchorStyles.Left;
            ckbxFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            ckbxFormat.FormattingEnabled = true;
            ckbxFormat.Items.AddRange(new object[] { "HH:MM:SS", "HH:MM" });
            ckbxFormat.Location = new Point(167, 44);
            ckbxFormat.Name = "ckbxFormat";
            ckbxFormat.Size = new Size(121, 25);
            ckbxFormat.TabIndex = 1;
            // 
            // rb12h
            // 
            rb12h.Dock = DockStyle.Fill;
            rb12h.Location = new Point(6, 3);
            rb12h.Margin = new Padding(6, 3, 3, 3);
            rb12h.Name = "rb12h";
            rb12h.Size = new Size(155, 22);
            rb12h.TabIndex = 2;
            rb12h.TabStop = true;
            rb12h.Text = "12小时制";
            rb12h.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(tableLayoutPanel3);
            tabPage2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tabPage2.Location = new Point(4, 26);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(488, 574);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "外观";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(imageSetPanel1, 0, 0);
            tableLayoutPanel3.Controls.Add(groupBox2, 0, 1);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new Size(482, 568);
            tableLayoutPanel3.TabIndex = 26;
            // 
            // imageSetPanel1
            // 
            imageSetPanel1.CanCancelImage = true;
            imageSetPanel1.Location = new Point(3, 3);
            imageSetPanel1.Name = "imageSetPanel1";
            imageSetPanel1.Size = new Size(476, 332);
            imageSetPanel1.Status = -1;
            imageSetPanel1.TabIndex = 23;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(pnlstringStyle);
            groupBox2.Location = new Point(3, 341);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(476, 109);
            groupBox2.TabIndex = 24;
            groupBox2.TabStop = false;
            groupBox2.Text = "字体";
            // 
            // pnlstringStyle
            // 
            pnlstringStyle.AlignVisible = true;
            pnlstringStyle.AutoSizeVisible = false;
            pnlstringStyle.Customer = false;
            pnlstringStyle.CustomSize = "39, 145, 96, 150";
            pnlstringStyle.Dock = DockStyle.Fill;
            pnlstringStyle.ForeColorVisible = true;
            pnlstringStyle.IsFontFixed = false;
            pnlstringStyle.Location = new Point(3, 17);
            pnlstringStyle.Name = "pnlstringStyle";
            pnlstringStyle.Size = new Size(470, 89);
            pnlstringStyle.TabIndex = 22;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(securityPanel1);
            tabPage3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tabPage3.Location = new Point(4, 26);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(488, 574);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "安全设置";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // securityPanel1
            // 
            securityPanel1.ConfirmDelayUsed = false;
            securityPanel1.Dock = DockStyle.Fill;
            securityPanel1.EnabledControlUsed = false;
            securityPanel1.HideConfirmTime = false;
            securityPanel1.IsChkHide = true;
            securityPanel1.IsComfirm = false;
            securityPanel1.IskeyDelay = false;
            securityPanel1.IsPopwin = false;
            securityPanel1.Location = new Point(3, 3);
            securityPanel1.Name = "securityPanel1";
            securityPanel1.ShownControlUsed = true;
            securityPanel1.Size = new Size(482, 568);
            securityPanel1.TabIndex = 0;
            securityPanel1.UserPermUsed = true;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(locationPanel1);
            tabPage4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tabPage4.Location = new Point(4, 26);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(488, 574);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "位置";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // locationPanel1
            // 
            locationPanel1.CanScale = true;
            locationPanel1.CanScaleH = true;
            locationPanel1.CanScaleW = true;
            locationPanel1.Dock = DockStyle.Fill;
            locationPanel1.Location = new Point(0, 0);
            locationPanel1.MinHeight = 1;
            locationPanel1.MinWidth = 1;
            locationPanel1.Name = "locationPanel1";
            locationPanel1.Padding = new Padding(0, 8, 0, 0);
            locationPanel1.Size = new Size(488, 574);
            locationPanel1.TabIndex = 0;
            // 
            // tlpBase
            // 
            tlpBase.ColumnCount = 3;
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpBase.Controls.Add(tabControl1, 1, 1);
            tlpBase.Dock = DockStyle.Fill;
            tlpBase.Location = new Point(0, 0);
            tlpBase.Name = "tlpBase";
            tlpBase.RowCount = 2;
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBase.Size = new Size(520, 615);
            tlpBase.TabIndex = 7;
            // 
            // ClockBubbleForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(520, 655);
            Controls.Add(tlpBase);
            Name = "ClockBubbleForm";
            Text = "时间";
            Controls.SetChildIndex(tlpBase, 0);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tlpBase.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
