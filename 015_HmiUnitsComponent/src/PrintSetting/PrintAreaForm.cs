/*
 * Property dialog for a print area: Load copies the unit's description, trigger bit address,
 * trigger condition and position into the panels, and OnOk writes them back. OnApply commits the
 * same way and passes the unit to the update delegate. It then switches to a fresh deep copy and
 * repaints both the old and the new bounds.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UserControls;
using Hmi.Project.Enums;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.PrintSetting
{
    public class PrintAreaForm : HMIBaseForm
    {
        private PrintAreaUnit printAreaUnit;          // 打印区域对象
        public PrintAreaUnit PrintAreaObject { get { return printAreaUnit; } }
        private TabControl tabStatic;
        private TabPage tpCommon;
        private TableLayoutPanel tlpCommon;
        private GroupBox grpVar;
        private Label label1;
        private TabPage tpPosition;
        private LocationPanel locationPanel;
        private ComboBox cmbCondition;
        private GeneralAddrPanel dvRead;
        private ControlDescPanel ctrlDescPanel;
        private IContainer components = null;

        public PrintAreaForm(PrintAreaUnit printAreaUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.printAreaUnit = printAreaUnit;
            this.Load += new EventHandler(PrintAreaForm_Load);
            // Repaints the trigger-address group with the bordered group style on every paint.
            this.grpVar.Paint += delegate (object sender, PaintEventArgs e) { GrpHelper.Paint(this.grpVar, GroupStyle.Border); };
        }

        private void PrintAreaForm_Load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(printAreaUnit);
            // The stored address is shown only when the address panel reports that it initialized.
            if (dvRead.InitialAddrPanel())
            {
                dvRead.SetAddr(printAreaUnit.VarIdRef);
            }
            cmbCondition.DataSource = DataSources.SampleBitTriCondition;
            // Condition is used directly as an index into the condition list, so its default 0
            // selects the first entry.
            cmbCondition.SelectedIndex = printAreaUnit.Condition;
            locationPanel.SetControlSize(printAreaUnit);
            PartHelper.UpdateEvent(this);
        }

        protected override void OnOk()
        {
            base.OnOk();
            locationPanel.GetControlSize(printAreaUnit);
            printAreaUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            // VarIdRef is replaced only when the address panel accepts its input; otherwise the
            // previous reference is kept.
            if (dvRead.OnOK(printAreaUnit.CtrlName, printAreaUnit.WinNo))
            {
                printAreaUnit.VarIdRef =dvRead.GetAddr();
            }
            printAreaUnit.Condition = cmbCondition.SelectedIndex;
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The old bounds grown by 10 on every side are invalidated before OnOk may move or
            // resize the unit, e.g. a unit at (100, 50) sized 200x80 invalidates (90, 40, 220,
            // 100).
            Rectangle rc = new Rectangle(printAreaUnit.X - 10, printAreaUnit.Y - 10, printAreaUnit.Width + 20, printAreaUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rc);
            OnOk();
            updatePropertyDel?.Invoke(printAreaUnit, 0);
            // After the delegate receives this instance, later edits go to a copy so they do not
            // change the object already handed over.
            printAreaUnit = printAreaUnit.DeepClone();
            rc = new Rectangle(printAreaUnit.X, printAreaUnit.Y, printAreaUnit.Width, printAreaUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rc);
        }
        #region 界面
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
            this.grpVar = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCondition = new System.Windows.Forms.ComboBox();
            this.dvRead = new Hmi.UI.GeneralAddrPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.locationPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tabStatic.SuspendLayout();
            this.tpCommon.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            this.grpVar.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabStatic
            // 
            this.tabStatic.Controls.Add(this.tpCommon);
            this.tabStatic.Controls.Add(this.tpPosition);
            this.tabStatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabStatic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabStatic.ItemSize = new System.Drawing.Size(85, 22);
            this.tabStatic.Location = new System.Drawing.Point(5, 5);
            this.tabStatic.Name = "tabStatic";
            this.tabStatic.SelectedIndex = 0;
            this.tabStatic.Size = new System.Drawing.Size(509, 684);
            this.tabStatic.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabStatic.TabIndex = 6;
            // 
            // tpCommon
            // 
            this.tpCommon.Controls.Add(this.tlpCommon);
            this.tpCommon.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpCommon.Location = new System.Drawing.Point(4, 26);
            this.tpCommon.Name = "tpCommon";
            this.tpCommon.Size = new System.Drawing.Size(501, 654);
            this.tpCommon.TabIndex = 0;
            this.tpCommon.Text = "基本属性";
            this.tpCommon.UseVisualStyleBackColor = true;
            // 
            // tlpCommon
            // 
            this.tlpCommon.ColumnCount = 1;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Controls.Add(this.grpVar, 0, 1);
            this.tlpCommon.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Location = new System.Drawing.Point(0, 0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tlpCommon.RowCount = 3;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Size = new System.Drawing.Size(501, 654);
            this.tlpCommon.TabIndex = 0;
            // 
            // grpVar
            // 
            this.grpVar.BackColor = System.Drawing.SystemColors.Window;
            this.grpVar.Controls.Add(this.label1);
            this.grpVar.Controls.Add(this.cmbCondition);
            this.grpVar.Controls.Add(this.dvRead);
            this.grpVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpVar.Location = new System.Drawing.Point(6, 72);
            this.grpVar.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpVar.Name = "grpVar";
            this.grpVar.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpVar.Size = new System.Drawing.Size(489, 104);
            this.grpVar.TabIndex = 8;
            this.grpVar.TabStop = false;
            this.grpVar.Text = "触发地址";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(13, 76);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "触发模式";
            // 
            // cmbCondition
            // 
            this.cmbCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCondition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCondition.FormattingEnabled = true;
            this.cmbCondition.Location = new System.Drawing.Point(72, 72);
            this.cmbCondition.Name = "cmbCondition";
            this.cmbCondition.Size = new System.Drawing.Size(121, 25);
            this.cmbCondition.TabIndex = 10;
            // 
            // dvRead
            // 
            this.dvRead.AllowBit = true;
            this.dvRead.DataTypeAttributes = "Bit";
            this.dvRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvRead.FormatEnabled = true;
            this.dvRead.IsAllowIndirect = true;
            this.dvRead.IsAllowUseLabel = true;
            this.dvRead.IsLabelArray = false;
            this.dvRead.IsShowCodeSysDevice = true;
            this.dvRead.IsSupportChar = false;
            this.dvRead.LabelUsed = Project.Var.LabelUsedType.None;
            this.dvRead.Location = new System.Drawing.Point(10, 17);
            this.dvRead.Name = "dvRead";
            this.dvRead.OffsetVarInfo = null;
            this.dvRead.PlcDevice = "";
            this.dvRead.Size = new System.Drawing.Size(476, 84);
            this.dvRead.TabIndex = 0;
            this.dvRead.TypeEnabled = true;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 6);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(475, 60);
            this.ctrlDescPanel.TabIndex = 7;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.locationPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(501, 654);
            this.tpPosition.TabIndex = 2;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
            // 
            // locationPanel
            // 
            this.locationPanel.AllowPicMove = false;
            this.locationPanel.CanScale = true;
            this.locationPanel.CanScaleH = true;
            this.locationPanel.CanScaleW = true;
            this.locationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel.Location = new System.Drawing.Point(0, 0);
            this.locationPanel.MinHeight = 1;
            this.locationPanel.MinWidth = 1;
            this.locationPanel.Name = "locationPanel";
            this.locationPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel.Size = new System.Drawing.Size(501, 654);
            this.locationPanel.TabIndex = 0;
            // 
            // PrintAreaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 729);
            this.Controls.Add(this.tabStatic);
            this.Name = "PrintAreaForm";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.Text = "打印区域";
            this.Controls.SetChildIndex(this.tabStatic, 0);
            this.tabStatic.ResumeLayout(false);
            this.tpCommon.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            this.grpVar.ResumeLayout(false);
            this.grpVar.PerformLayout();
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
