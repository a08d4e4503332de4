/*
 * Dialog that edits a BuzzerUnit across three tabs: basic properties, security and position.
 * Form_load copies the unit into the panels. OnOk copies the panels back into the unit. OnApply
 * does the same, then hands the unit to the owning control through the update delegate. After that
 * it swaps in a deep clone, so later edits don't touch what was already applied.
 */
using System.Drawing;
using Hmi.UI.UserControls;
using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Project.Var.Trig;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Core.Tool;
using Hmi.BaseTool;

namespace Hmi.Units.Component.Buzzer
{
    public class BuzzerForm : Hmi.UI.Forms.HMIBaseForm
    {
        private BuzzerUnit buzzer;
        private TrigByteVar tempTrigByte;
        private TrigRegVar tempTrigReg;
        private TableLayoutPanel tlpSecurity;
        private TableLayoutPanel tlpObject;
        private TableLayoutPanel tlpBase;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private RadioButton rbContinued;
        private RadioButton rbOnce;
        private TrigVarPanel trigVarPanel;
        private GroupBox groupBox1;
        private SecurityPanel securityPanel;
        private TabPage tabPage3;
        private LocationPanel locationPanel1;
        private ControlDescPanel ctrlDescPanel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When opened for a new control, Apply stays disabled; for an existing one,
        /// PartHelper.UpdateEvent is attached to the form.
        /// </summary>
        public BuzzerForm(BuzzerUnit buzzer, UpdatePropertyDel del, bool isoncreat)
        {
            this.buzzer = buzzer;

            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);
            this.Load += Form_load;

            this.updatePropertyDel = del;
            SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
                PartHelper.UpdateEvent(this);

            //绑定Paint事件
            groupBox1.Paint += (object sender, PaintEventArgs e) =>
            {
                GrpHelper.Paint(groupBox1, GroupStyle.Border);
            };
        }

        /// <summary>
        /// The caller reads the result from here after OK; after Apply it refers to a new clone,
        /// not the object passed in.
        /// </summary>
        public BuzzerUnit Buzzer
        {
            get { return buzzer; }
            set { buzzer = value; }
        }

        private void Form_load(object sender, EventArgs e)
        {
            SetObjectModule();
            SetSecurityModule();
            SetPosModule();
        }

        protected override void OnOk()
        {
            GetObjectModule();
            GetSecurityModule();
            GetPosModule();
            base.OnOk();
        }

        protected override void OnApply()
        {
            base.OnApply();

            // Grows the old bounds by 10 on every side to cover the border and selection marks;
            // for example X=100, W=40 becomes X=90, W=60.
            Rectangle oldRect = new Rectangle(Buzzer.X - 10, Buzzer.Y - 10, Buzzer.Width + 20, Buzzer.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldRect);

            OnOk();
            //处理属性
            updatePropertyDel(Buzzer);

            //保存原对象状态
            this.Buzzer = ObjectClone.DeepClone(this.Buzzer);
            //初始化窗体控件值
            Form_load(this, new EventArgs());

            Rectangle newRect = new Rectangle(Buzzer.X, Buzzer.Y, Buzzer.Width, Buzzer.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(newRect);

            SetBtnApplyEnable(false);
        }

        #region 界面显示
        /// <summary>
        /// 设置组态对象界面控件值
        /// </summary>
        private void SetObjectModule()
        {
            ctrlDescPanel.SetCtrlIdAndDesc(buzzer);

            // With no trigger variable yet, Reg picks its type: 0 gives a register trigger, any
            // other value a byte trigger.
            if (this.buzzer.TrigVar == null)
            {
                if (buzzer.Reg == 0)
                {
                    this.buzzer.TrigVar = new TrigRegVar();
                }
                else
                {
                    this.buzzer.TrigVar = new TrigByteVar();
                }
            }

            this.trigVarPanel.SetTrigVar(this.buzzer.TrigVar, this.buzzer.Reg);

            // Convert.ToBoolean treats any nonzero Mode as true, so 0 selects "once" and every
            // other value selects "continuous".
            this.rbOnce.Checked = !Convert.ToBoolean(this.buzzer.Mode);
            this.rbContinued.Checked = Convert.ToBoolean(this.buzzer.Mode);
        }

        /// <summary>
        ///  获取组态对象界面控件值
        /// </summary>
        private void GetObjectModule()
        {
            this.buzzer.CtrlDescription = ctrlDescPanel.CtrlDesc;

            //触发变量
            this.trigVarPanel.OnOK(buzzer.CtrlName);
            this.buzzer.TrigVar = this.trigVarPanel.GetTrigVar();
            this.buzzer.Reg = this.trigVarPanel.GetReg();

            //触发模式
            this.buzzer.Mode = Convert.ToInt32(!this.rbOnce.Checked);
        }

        private void SetSecurityModule()
        {
            this.securityPanel.SetSecureProperty(buzzer.Perm);
        }

        private void GetSecurityModule()
        {
            // The panel writes into the existing Perm object rather than returning a new one.
            this.securityPanel.GetSecureProperty(Buzzer.Perm, this.Buzzer.CtrlName);
        }

        private void SetPosModule()
        {
            this.locationPanel1.SetControlSize(this.buzzer);
        }

        private void GetPosModule()
        {
            this.locationPanel1.GetControlSize(this.buzzer);
        }
        #endregion

        #region 代码生成的
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the three tabs; the position panel allows width and height scaling separately
        /// with a minimum of 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.trigVarPanel = new Hmi.UI.TrigVarPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbOnce = new System.Windows.Forms.RadioButton();
            this.rbContinued = new System.Windows.Forms.RadioButton();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tlpSecurity = new System.Windows.Forms.TableLayoutPanel();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.tlpObject.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tlpSecurity.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.trigVarPanel, 0, 1);
            this.tlpObject.Controls.Add(this.groupBox1, 0, 2);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 3;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 216F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpObject.Size = new System.Drawing.Size(495, 666);
            this.tlpObject.TabIndex = 0;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(28, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(464, 60);
            this.ctrlDescPanel.TabIndex = 20;
            // 
            // trigVarPanel
            // 
            this.trigVarPanel.Location = new System.Drawing.Point(3, 69);
            this.trigVarPanel.Name = "trigVarPanel";
            this.trigVarPanel.Size = new System.Drawing.Size(479, 210);
            this.trigVarPanel.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbOnce);
            this.groupBox1.Controls.Add(this.rbContinued);
            this.groupBox1.Location = new System.Drawing.Point(6, 285);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(473, 50);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "响铃模式";
            // 
            // rbOnce
            // 
            this.rbOnce.AutoSize = true;
            this.rbOnce.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbOnce.Location = new System.Drawing.Point(50, 19);
            this.rbOnce.Name = "rbOnce";
            this.rbOnce.Size = new System.Drawing.Size(62, 21);
            this.rbOnce.TabIndex = 9;
            this.rbOnce.TabStop = true;
            this.rbOnce.Text = "响一声";
            this.rbOnce.UseVisualStyleBackColor = true;
            // 
            // rbContinued
            // 
            this.rbContinued.AutoSize = true;
            this.rbContinued.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbContinued.Location = new System.Drawing.Point(219, 19);
            this.rbContinued.Name = "rbContinued";
            this.rbContinued.Size = new System.Drawing.Size(62, 21);
            this.rbContinued.TabIndex = 10;
            this.rbContinued.TabStop = true;
            this.rbContinued.Text = "持续响";
            this.rbContinued.UseVisualStyleBackColor = true;
            // 
            // tlpBase
            // 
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
            this.tlpBase.Size = new System.Drawing.Size(519, 713);
            this.tlpBase.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(65, 20);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(503, 702);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tlpObject);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage1.Size = new System.Drawing.Size(495, 674);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本属性";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tlpSecurity);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage2.Size = new System.Drawing.Size(485, 674);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "安全设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tlpSecurity
            // 
            this.tlpSecurity.ColumnCount = 1;
            this.tlpSecurity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurity.Controls.Add(this.securityPanel, 0, 0);
            this.tlpSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSecurity.Location = new System.Drawing.Point(0, 8);
            this.tlpSecurity.Name = "tlpSecurity";
            this.tlpSecurity.RowCount = 1;
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 666F));
            this.tlpSecurity.Size = new System.Drawing.Size(485, 666);
            this.tlpSecurity.TabIndex = 5;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = true;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = false;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.IskeyDelay = false;
            this.securityPanel.IsPopwin = true;
            this.securityPanel.Location = new System.Drawing.Point(3, 3);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = false;
            this.securityPanel.Size = new System.Drawing.Size(479, 660);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.locationPanel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(485, 674);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "位置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // locationPanel1
            // 
            this.locationPanel1.CanScale = false;
            this.locationPanel1.CanScaleH = true;
            this.locationPanel1.CanScaleW = true;
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel1.Location = new System.Drawing.Point(0, 0);
            this.locationPanel1.MinHeight = 1;
            this.locationPanel1.MinWidth = 1;
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel1.Size = new System.Drawing.Size(485, 674);
            this.locationPanel1.TabIndex = 0;
            // 
            // BuzzerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 753);
            this.Controls.Add(this.tlpBase);
            this.Name = "BuzzerForm";
            this.Text = "声音";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpObject.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tlpBase.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tlpSecurity.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
