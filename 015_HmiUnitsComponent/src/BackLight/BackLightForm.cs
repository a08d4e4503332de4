/*
 * Dialog that edits a BackLightUnit across three tabs: basic properties, security and position. On
 * load, the Set methods copy the unit into the panels. OnOk runs the Get methods, which write the
 * panel values back into the same unit. Apply writes back, passes the unit to the owning control
 * through the update delegate, swaps in a deep clone and reloads the panels, so the dialog can
 * keep editing after each apply.
 */
using Hmi.Frame.Comm;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.BaseTool;

namespace Hmi.Units.Component.BackLight
{
    public class BackLightForm : HMIBaseForm
    {
        private BackLightUnit backLight;

        #region componment

        private TableLayoutPanel tlpSecurity;
        private TableLayoutPanel tlpObject;
        private TableLayoutPanel tlpBase;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private RadioButton rbExtinguish;
        private RadioButton rbWake;
        private Hmi.UI.TrigVarPanel trigVarPanel;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private GroupBox groupBox1;
        private SecurityPanel securityPanel;
        private LocationPanel locationPanel1;
        private ControlDescPanel ctrlDescPanel;
        #endregion

        public BackLightForm(BackLightUnit backLight, UpdatePropertyDel del, bool isoncreat)
        {
            this.backLight = backLight;
            this.InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.Load += Form_load;
            this.updatePropertyDel = del;
          
            // Apply starts disabled when the dialog opens for a newly created control, and
            // PartHelper hooks change events only when an existing one is being edited.
            this.SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }

            this.groupBox1.Paint += (sender, e) =>
            {
                GrpHelper.Paint(this.groupBox1);
            };
        }

        public BackLightUnit BackLight
        {
            get { return backLight; }
            set => backLight = value;
        }

        private void Form_load(object sender, EventArgs e)
        {
      
            this.SetObjectModule();
            this.SetSecurityModule();
            this.SetPosModule();
        }

        protected override void OnOk()
        {
            this.GetObjectModule();
            this.GetSecurityModule();
            this.GetPosModule();
            base.OnOk();
        }

        protected override void OnApply()
        {
            base.OnApply();
            // Invalidates the old bounds grown by 10 pixels on each side so the previous outline
            // is erased before the values change; for example, X=100, Y=50 and 40x18 give a
            // rectangle at 90,40 sized 60x38.
            Rectangle rect = new Rectangle(this.BackLight.X - 10, this.BackLight.Y - 10, this.BackLight.Width + 20, this.BackLight.Height + 20);

            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);

            this.OnOk();
            this.updatePropertyDel(this.BackLight, 0);
            // BackLight is replaced by the DeepClone result before Form_load refills the panels
            // from it.
            this.BackLight = ObjectClone.DeepClone<BackLightUnit>(this.BackLight);

            this.Form_load(this, new EventArgs());

            rect = new Rectangle(this.BackLight.X, this.BackLight.Y, this.BackLight.Width, this.BackLight.Height);

            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);

            this.SetBtnApplyEnable(false);

        }

        #region 


        private void SetObjectModule()
        {
            this.ctrlDescPanel.SetCtrlIdAndDesc(this.backLight);

            if (this.backLight.TrigVar == null)
            {
                if (this.backLight.Reg == 0)
                {
                    // A missing trigger is created to match Reg: 0 gets a TrigRegVar and any other
                    // value gets a TrigByteVar.
                    this.backLight.TrigVar = new Project.Var.Trig.TrigRegVar();
                }
                else
                {
                    this.backLight.TrigVar = new Project.Var.Trig.TrigByteVar();
                }
            }

            this.trigVarPanel.SetTrigVar(this.backLight.TrigVar, this.backLight.Reg);
            // Any nonzero Act selects Wake and zero selects Extinguish; saving stores 1 or 0, so
            // an Act of 3 comes back as 1.
            this.rbExtinguish.Checked = !Convert.ToBoolean(this.backLight.Act);
            this.rbWake.Checked = Convert.ToBoolean(this.backLight.Act);


        }

        private void GetObjectModule()
        {
            this.backLight.CtrlDescription = this.ctrlDescPanel.CtrlDesc;
            // OnOK is called on the panel with the control name before the panel's trigger
            // variable and Reg are read back.
            this.trigVarPanel.OnOK(backLight.CtrlName);
            this.backLight.TrigVar = this.trigVarPanel.GetTrigVar();
            this.backLight.Reg = this.trigVarPanel.GetReg();
            this.backLight.Act = Convert.ToInt32(!this.rbExtinguish.Checked);
        }



        private void SetSecurityModule()
        {
            this.securityPanel.SetSecureProperty(this.backLight.Perm);
        }

        private void GetSecurityModule()
        {
            this.securityPanel.GetSecureProperty(this.backLight.Perm, this.backLight.CtrlName);
        }
        private void SetPosModule()
        {
            this.locationPanel1.SetControlSize(this.backLight);
        }

        private void GetPosModule()
        {
            this.locationPanel1.GetControlSize(this.backLight);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗口组件

        private IContainer components = null;
  

        /// <summary>
        /// Designer layout: the basic tab stacks the description panel, the trigger panel and a
        /// group holding the two radio buttons, which share groupBox1 and so exclude each other;
        /// the location panel allows width and height down to 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.trigVarPanel = new Hmi.UI.TrigVarPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbExtinguish = new System.Windows.Forms.RadioButton();
            this.rbWake = new System.Windows.Forms.RadioButton();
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
            this.ctrlDescPanel.TabIndex = 21;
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
            this.groupBox1.Controls.Add(this.rbExtinguish);
            this.groupBox1.Controls.Add(this.rbWake);
            this.groupBox1.Location = new System.Drawing.Point(6, 285);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(473, 50);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "背景灯动作";
            // 
            // rbExtinguish
            // 
            this.rbExtinguish.AutoSize = true;
            this.rbExtinguish.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbExtinguish.Location = new System.Drawing.Point(50, 19);
            this.rbExtinguish.Name = "rbExtinguish";
            this.rbExtinguish.Size = new System.Drawing.Size(50, 21);
            this.rbExtinguish.TabIndex = 9;
            this.rbExtinguish.TabStop = true;
            this.rbExtinguish.Text = "熄灭";
            this.rbExtinguish.UseVisualStyleBackColor = true;
            // 
            // rbWake
            // 
            this.rbWake.AutoSize = true;
            this.rbWake.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbWake.Location = new System.Drawing.Point(219, 19);
            this.rbWake.Name = "rbWake";
            this.rbWake.Size = new System.Drawing.Size(50, 21);
            this.rbWake.TabIndex = 10;
            this.rbWake.TabStop = true;
            this.rbWake.Text = "唤醒";
            this.rbWake.UseVisualStyleBackColor = true;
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
            this.tabControl1.TabIndex = 2;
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
            this.locationPanel1.TabIndex = 1;
            // 
            // BackLightForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 753);
            this.Controls.Add(this.tlpBase);
            this.Name = "BackLightForm";
            this.Text = "背景灯";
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
