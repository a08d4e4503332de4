/*
 * Property dialog for a static text unit. On load it copies the unit's string style into a working
 * copy and fills the description, multilingual text, font, border, security and location panels
 * from the unit. OnOk writes the panel values back, measures the text with the form's Graphics,
 * and grows the unit so the text plus its border fits. For auto-size fonts it then refits each
 * font size to the area inside the border. OnApply repaints the old and new areas around OnOk,
 * hands the unit to the update delegate, and keeps editing a clone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Core.Tool;
using Hmi.Project.Res;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.UI.UserControls;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.OBVITEC.Core.Tool;
using Hmi.BaseTool;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.StaticString
{
    public class StaticStringForm : HMIBaseForm
    {
        private MutiFontControl _mutiFont;
        /// <summary>
        /// Working copy edited through the font and text panels; the unit's Css is replaced from it
        /// only in OnOk.
        /// </summary>
        private StringStyle _tempStyle;

        private TableLayoutPanel tlpStatic;
        private TabControl tabStatic;
        private TabPage tpCommon;
        private TableLayoutPanel tlpCommon;
        private GroupBox grpFont;
        private GroupBox grpBorder;
        private TabPage tpSafety;
        private TabPage tpPosition;
        private MultiLanguagePanel multiLangsPanel;
        private ControlDescPanel ctrlDescPanel;
        private BorderStylePanel borderPanel;
        private StringStylePanel stringPanel;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        private SecurityPanel securityPanel;

        public StaticStringUnit StaticStringObject
        {
            get { return staticStringUnit; }
            set { staticStringUnit = value; }
        }

        /// <summary>
        /// Replaced by the constructor argument, and by a clone after every Apply.
        /// </summary>
        StaticStringUnit staticStringUnit = new StaticStringUnit();

        public StaticStringForm(StaticStringUnit staticStringUnit, UpdatePropertyDel updateHandler, bool isOnCreate) :
            base(updateHandler, isOnCreate)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.staticStringUnit = staticStringUnit;
            Load += StaticStringForm_Load;
            grpFont.Paint += delegate {
                GrpHelper.Paint(grpFont, GroupStyle.Border);
            };
            grpBorder.Paint += delegate {
                GrpHelper.Paint(grpBorder, GroupStyle.Border);
            };
        }
        private void StaticStringForm_Load(object sender, EventArgs e)
        {
            // Deep copy, so edits in the panels don't change the unit's Css before OK.
            _tempStyle = staticStringUnit.Css.DeepCopyByBinary();
            _mutiFont = new MutiFontControl(multiLangsPanel, stringPanel);
            _mutiFont.SetStyle(_tempStyle);
            ctrlDescPanel.SetCtrlIdAndDesc(staticStringUnit);
            multiLangsPanel.LoadMultiLanguagePanel(staticStringUnit.Txt, _tempStyle, staticStringUnit.Border);
            borderPanel.SetBorderProperty(staticStringUnit.Border);
            borderPanel.BorderValueChanged += Border_ValueUpdated;
            securityPanel.SetSecureProperty(staticStringUnit.Perm);
            localPanel.SetControlSize(staticStringUnit);

            PartHelper.UpdateEvent(this);
        }

        protected override void OnOk()
        {
            base.OnOk();
            localPanel.GetControlSize(staticStringUnit);
            staticStringUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            staticStringUnit.Txt = multiLangsPanel.GetStringRes();
            PartHelper.UpdateRes(staticStringUnit.Txt, staticStringUnit.CtrlName, staticStringUnit.WinNo);

            // Copied again rather than assigned, so the unit and the working copy never share one
            // style object.
            _mutiFont.OnOK(_tempStyle);
            staticStringUnit.Css = _tempStyle.DeepCopyByBinary();
            FontHelper.VerifyFont(staticStringUnit.Txt, staticStringUnit.Css);
            PartHelper.UpdateRes(staticStringUnit.Txt, staticStringUnit.CtrlName, staticStringUnit.WinNo);
            staticStringUnit.Border = borderPanel.GetBorderProperty();
            using (Graphics p = CreateGraphics())
            {
                if (staticStringUnit.Css.Fonts.AutoSize)
                {
                    // With auto-size fonts the minimum comes from the font sizes; otherwise it
                    // comes from the measured size of the multilingual text.
                    staticStringUnit.MinSize = PartHelper.CalcMinSizeByFont(p, staticStringUnit.Txt, staticStringUnit.Css);
                }
                else
                {
                    staticStringUnit.MinSize = PartHelper.GetTextSizeMuti(p, staticStringUnit.Txt, staticStringUnit.Css);
                }

                // Size only grows, never shrinks: with Width 50, MinSize.Width 60 and Border.Size
                // 2, Width becomes max(50, 60 + 4) = 64.
                staticStringUnit.Width = Math.Max(staticStringUnit.Width,
                    staticStringUnit.MinSize.Width + staticStringUnit.Border.Size * 2);
                staticStringUnit.Height = Math.Max(staticStringUnit.Height,
                    staticStringUnit.MinSize.Height + staticStringUnit.Border.Size * 2);
                if (staticStringUnit.Css.Fonts.AutoSize)
                {
                    // The fonts are fitted to the inner area, which is the unit's size minus the
                    // border on both sides.
                    staticStringUnit.Css = PartHelper.CalcEachFontSize(p, staticStringUnit.Txt, staticStringUnit.Css, staticStringUnit.Width - staticStringUnit.Border.Size * 2,
                        staticStringUnit.Height - staticStringUnit.Border.Size * 2);
                }
            }

            securityPanel.GetSecureProperty(staticStringUnit.Perm, staticStringUnit.CtrlName);
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The old bounds are widened by 6 on every side before OnOk changes the size, so the
            // area around the previous shape is repainted as well.
            Rectangle rect = new Rectangle(staticStringUnit.X - 6, staticStringUnit.Y - 6,
                staticStringUnit.Width + 12, staticStringUnit.Height + 12);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            OnOk();
            updatePropertyDel?.Invoke(staticStringUnit, 0);
            // The object already passed to the update delegate is left as it is; later Apply or OK
            // calls edit the clone.
            staticStringUnit = staticStringUnit.DeepClone();

            // The new bounds are repainted after the size may have grown.
            rect = new Rectangle(staticStringUnit.X, staticStringUnit.Y,
                staticStringUnit.Width, staticStringUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);

            SetBtnApplyEnable(false);
        }

        private void Font_ValueUpdated(object sender, EventArgs e)
        {

        }

        private void Border_ValueUpdated(object sender, EventArgs e)
        {
            // Keeps the text panel's border display in step with edits in the border panel.
            multiLangsPanel.SetBorderStyle(borderPanel.GetBorderProperty());
        }
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabStatic = new System.Windows.Forms.TabControl();
            this.tpCommon = new System.Windows.Forms.TabPage();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.grpBorder = new System.Windows.Forms.GroupBox();
            this.borderPanel = new Hmi.UI.BorderStylePanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.multiLangsPanel = new Hmi.UI.MultiLanguagePanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.tpSafety = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpStatic = new System.Windows.Forms.TableLayoutPanel();
            this.tabStatic.SuspendLayout();
            this.tpCommon.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            this.grpBorder.SuspendLayout();
            this.grpFont.SuspendLayout();
            this.tpSafety.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.tlpStatic.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabStatic
            // 
            this.tabStatic.Controls.Add(this.tpCommon);
            this.tabStatic.Controls.Add(this.tpSafety);
            this.tabStatic.Controls.Add(this.tpPosition);
            this.tabStatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabStatic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabStatic.ItemSize = new System.Drawing.Size(85, 22);
            this.tabStatic.Location = new System.Drawing.Point(8, 8);
            this.tabStatic.Name = "tabStatic";
            this.tabStatic.SelectedIndex = 0;
            this.tabStatic.Size = new System.Drawing.Size(503, 678);
            this.tabStatic.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabStatic.TabIndex = 5;
            // 
            // tpCommon
            // 
            this.tpCommon.Controls.Add(this.tlpCommon);
            this.tpCommon.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpCommon.Location = new System.Drawing.Point(4, 26);
            this.tpCommon.Name = "tpCommon";
            this.tpCommon.Size = new System.Drawing.Size(495, 648);
            this.tpCommon.TabIndex = 0;
            this.tpCommon.Text = "基本属性";
            this.tpCommon.UseVisualStyleBackColor = true;
            // 
            // tlpCommon
            // 
            this.tlpCommon.ColumnCount = 1;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Controls.Add(this.grpBorder, 0, 3);
            this.tlpCommon.Controls.Add(this.grpFont, 0, 2);
            this.tlpCommon.Controls.Add(this.multiLangsPanel, 0, 1);
            this.tlpCommon.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Location = new System.Drawing.Point(0, 0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tlpCommon.RowCount = 4;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Size = new System.Drawing.Size(495, 648);
            this.tlpCommon.TabIndex = 0;
            // 
            // grpBorder
            // 
            this.grpBorder.BackColor = System.Drawing.Color.White;
            this.grpBorder.Controls.Add(this.borderPanel);
            this.grpBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBorder.Location = new System.Drawing.Point(6, 364);
            this.grpBorder.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpBorder.Name = "grpBorder";
            this.grpBorder.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpBorder.Size = new System.Drawing.Size(483, 75);
            this.grpBorder.TabIndex = 1;
            this.grpBorder.TabStop = false;
            this.grpBorder.Text = "边框";
            // 
            // borderPanel
            // 
            this.borderPanel.BorderSize = 0;
            this.borderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel.Location = new System.Drawing.Point(10, 17);
            this.borderPanel.Name = "borderPanel";
            this.borderPanel.PanelStyle = Hmi.UI.BorderStylePanel.BorderStylePanelEnum.Default;
            this.borderPanel.ShownSize = true;
            this.borderPanel.Size = new System.Drawing.Size(470, 55);
            this.borderPanel.TabIndex = 0;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.Color.White;
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFont.Location = new System.Drawing.Point(6, 238);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpFont.Size = new System.Drawing.Size(483, 120);
            this.grpFont.TabIndex = 0;
            this.grpFont.TabStop = false;
            this.grpFont.Text = "字体";
            // 
            // stringPanel
            // 
            this.stringPanel.AlignVisible = true;
            this.stringPanel.AutoSizeVisible = true;
            this.stringPanel.Customer = false;
            this.stringPanel.CustomSize = "35, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = false;
            this.stringPanel.Location = new System.Drawing.Point(10, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(470, 100);
            this.stringPanel.TabIndex = 0;
            // 
            // multiLangsPanel
            // 
            this.multiLangsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangsPanel.IsManualInput = true;
            this.multiLangsPanel.Location = new System.Drawing.Point(6, 72);
            this.multiLangsPanel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.multiLangsPanel.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StringDt;
            this.multiLangsPanel.Name = "multiLangsPanel";
            this.multiLangsPanel.Size = new System.Drawing.Size(483, 160);
            this.multiLangsPanel.TabIndex = 6;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 6);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrlDescPanel.TabIndex = 7;
            // 
            // tpSafety
            // 
            this.tpSafety.Controls.Add(this.securityPanel);
            this.tpSafety.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSafety.Location = new System.Drawing.Point(4, 26);
            this.tpSafety.Name = "tpSafety";
            this.tpSafety.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tpSafety.Size = new System.Drawing.Size(495, 648);
            this.tpSafety.TabIndex = 1;
            this.tpSafety.Text = "安全设置";
            this.tpSafety.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = false;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.IskeyDelay = false;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 640);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 648);
            this.tpPosition.TabIndex = 2;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
            // 
            // localPanel
            // 
            this.localPanel.CanScale = true;
            this.localPanel.CanScaleH = true;
            this.localPanel.CanScaleW = true;
            this.localPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPanel.Location = new System.Drawing.Point(0, 0);
            this.localPanel.MinHeight = 1;
            this.localPanel.MinWidth = 1;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(495, 648);
            this.localPanel.TabIndex = 0;
            // 
            // tlpStatic
            // 
            this.tlpStatic.ColumnCount = 3;
            this.tlpStatic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpStatic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStatic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpStatic.Controls.Add(this.tabStatic, 1, 1);
            this.tlpStatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStatic.Location = new System.Drawing.Point(0, 0);
            this.tlpStatic.Name = "tlpStatic";
            this.tlpStatic.RowCount = 2;
            this.tlpStatic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpStatic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStatic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStatic.Size = new System.Drawing.Size(519, 689);
            this.tlpStatic.TabIndex = 6;
            // 
            // StaticStringForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 729);
            this.Controls.Add(this.tlpStatic);
            this.Name = "StaticStringForm";
            this.Text = "静态文字属性";
            this.Controls.SetChildIndex(this.tlpStatic, 0);
            this.tabStatic.ResumeLayout(false);
            this.tpCommon.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            this.grpBorder.ResumeLayout(false);
            this.grpFont.ResumeLayout(false);
            this.tpSafety.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.tlpStatic.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
