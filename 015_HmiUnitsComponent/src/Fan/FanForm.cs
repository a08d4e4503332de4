/*
 * Edits a FanUnit through four tabs: action mode, direction and speed; image; permissions; and
 * position. On Load, the Set* methods copy the unit's values into the panels. OnOk runs the Get*
 * methods to write the panel values back into the same unit object. OnApply commits that unit
 * through the update delegate, then swaps in a deep clone and reloads every panel, so later edits
 * change the copy. The dataVarInfo field carries the speed register choice between the speed
 * button, its initial label and the write-back.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.Project.Var.Trig;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.UI.UserControls;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.Fan
{
    public class FanForm : HMIBaseForm
    {
        private FanUnit fan;
        private ProjectPortVarsInfo portVarInfos;
        private TableLayoutPanel tlpBase;
        private TableLayoutPanel tlpObject;
        private TableLayoutPanel tlpSecurity;
        private TableLayoutPanel tlpBack;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private RadioButton rbSpReg;
        private RadioButton rbSpCon;
        private RadioButton rbDirRev;
        private RadioButton rbDirPos;
        private RadioButton rbActReg;
        private RadioButton rbActContinued;
        private Button rtbSpeed;
        private Panel panel;
        private ComboBox cmbSpeed;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private SecurityPanel securityPanel;
        private LocationPanel locationPanel1;
        private ControlDescPanel ctrlDescPanel;
        private TrigVarPanel trigVarPanel;
        /// <summary>
        /// Passed by ref to InitRegButtonName and SetVarId so they can replace it, and read by
        /// UpdateDataVarId when the form saves. It starts as null.
        /// </summary>
        private DataVarInfo dataVarInfo = null;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ImageSetPanel imgPanel;

        /// <summary>
        /// When isoncreat is true, Apply starts disabled and PartHelper.UpdateEvent is skipped. The
        /// three Paint handlers redraw each group box with a border style on every paint.
        /// </summary>
        public FanForm(FanUnit fan, UpdatePropertyDel del, bool isoncreat)
        {
            this.fan = fan;
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);
            this.Load += Form_load;
            this.updatePropertyDel = del;
            this.SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }

            groupBox3.Paint += (sender, e) => GrpHelper.Paint(groupBox3, GroupStyle.Border);
            groupBox2.Paint += (sender, e) => GrpHelper.Paint(groupBox2, GroupStyle.Border);
            groupBox1.Paint += (sender, e) => GrpHelper.Paint(groupBox1, GroupStyle.Border);

        }

        public FanUnit Fan
        {
            get
            {
                return fan;
            }

            set
            {
                fan = value;
            }
        }

        /// <summary>
        /// OnApply also calls this after cloning, so each Set* method must work again on a fresh
        /// unit.
        /// </summary>
        void Form_load(object sender, EventArgs e)
        {
            SetObjectModule();
            SetApperaModule();
            SetSecurityModule();
            SetPosModule();
        }

        /// <summary>
        /// Position is read before appearance, so GetAppearModule passes the newly entered width
        /// and height to imgPanel.OnOk.
        /// </summary>
        protected override void OnOk()
        {
            GetObjectModule();
            GetPosModule();
            GetAppearModule();
            GetSecurityModule();
            base.OnOk();
        }



        /// <summary>
        /// 重写OnApply方法
        /// </summary>
        protected override void OnApply()
        {
            base.OnApply();
            // This runs before OnOk, while the unit still has its old bounds, inflated by 10 px on
            // every side. For example, a 40x40 unit at (100,50) invalidates a 60x60 area at
            // (90,40).
            Rectangle oldrect = new Rectangle(Fan.X - 10, Fan.Y - 10, Fan.Width + 20, Fan.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldrect);
            OnOk();
            updatePropertyDel(Fan, 0);
            // The delegate receives the edited instance; from here on the form edits a deep copy.
            Fan = ObjectClone.DeepClone(Fan);
            Form_load(this, new EventArgs());
            Rectangle newrect = new Rectangle(Fan.X, Fan.Y,  Fan.Width,  Fan.Height );
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(newrect);
            this.SetBtnApplyEnable(false);
        }

        #region//对象
        private void SetObjectModule()
        {
            ctrlDescPanel.SetCtrlIdAndDesc(fan);
            // Act 0 selects continuous rotation; Convert.ToBoolean treats any nonzero Act as
            // register-controlled.
            rbActContinued.Checked = !Convert.ToBoolean(fan.Act);
            // This gives ActTrigVar a default: TrigRegVar when Reg is 0, otherwise TrigByteVar.
            // GetObjectModule dereferences it when continuous mode is chosen, so it must not be
            // null.
            if (fan.ActTrigVar == null)
            {
                if (fan.Reg == 0)
                {
                    fan.ActTrigVar = new TrigRegVar();
                }
                else
                {
                    fan.ActTrigVar = new TrigByteVar();
                }
            }
            rbActReg.Checked = Convert.ToBoolean(fan.Act);
            if (fan.Act == 1)
            {
                trigVarPanel.Show();
            }
            else
            {
                trigVarPanel.Hide();
            }
            rbDirPos.Checked = !Convert.ToBoolean(fan.Dir);
            rbDirRev.Checked = Convert.ToBoolean(fan.Dir);
            rbSpCon.Checked = !Convert.ToBoolean(fan.Sp);
            rbSpReg.Checked = Convert.ToBoolean(fan.Sp);
            // This can match only the list strings "10" to "100" in steps of 10.
            cmbSpeed.SelectedItem = Convert.ToString(fan.Speed);
            this.rtbSpeed.Text = PartHelper.InitRegButtonName(fan.SpDataVarId, ref dataVarInfo, 2);
            speedShowOrHide();
        }

        private void GetObjectModule()
        {
            fan.CtrlDescription = ctrlDescPanel.CtrlDesc;
            // Writes 1 when continuous is unchecked, the reverse of the mapping in
            // SetObjectModule.
            fan.Act = Convert.ToInt32(!rbActContinued.Checked);
            if (fan.Act == 1)
            {
                trigVarPanel.OnOK(fan.CtrlName);
                fan.ActTrigVar = trigVarPanel.GetTrigVar();
                fan.Reg = trigVarPanel.GetReg();
            }
            else
            {
                // In continuous mode the trigger object is kept but its variable info is cleared.
                fan.ActTrigVar.VarIdRef.VarInfo = null;
            }
            // Dir 0 means forward and 1 means reverse.
            fan.Dir = Convert.ToInt32(!rbDirPos.Checked);
            // With no selection, SelectedItem is null and Convert.ToInt32 returns 0.
            fan.Speed = Convert.ToInt32(cmbSpeed.SelectedItem);
            PartHelper.UpdateDataVarId(rbSpReg.Checked, fan.SpDataVarId, dataVarInfo, fan.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
        }

        private void rbActContinued_CheckedChanged(object sender, EventArgs e)
        {
            if (rbActContinued.Checked)
            {
                trigVarPanel.Hide();
            }
        }

        private void rbActReg_CheckedChanged(object sender, EventArgs e)
        {
            if (rbActReg.Checked)
            {
                trigVarPanel.Show();
                // Each time register mode is picked, the trigger panel reloads from the unit's
                // current trigger and Reg.
                trigVarPanel.SetTrigVar(fan.ActTrigVar, fan.Reg);

            }
        }
        /// <summary>
        /// Reassigning the speed variable counts as a change, so Apply is enabled again.
        /// </summary>
        private void rtbSpeed_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(rtbSpeed, fan.SpDataVarId, ref dataVarInfo, 0);
            SetBtnApplyEnable(true);
        }

        /// <summary>
        /// Exactly one speed input is visible: the list for a constant speed, the register button
        /// otherwise.
        /// </summary>
        private void speedShowOrHide()
        {
            if (rbSpCon.Checked)
            {
                cmbSpeed.Show();
                rtbSpeed.Hide();
            }
            else
            {
                cmbSpeed.Hide();
                rtbSpeed.Show();
            }
        }

        /// <summary>
        /// Only rbSpCon is wired to this handler. Picking rbSpReg unchecks rbSpCon, so it fires for
        /// both choices.
        /// </summary>
        private void rbSpCon_CheckedChanged(object sender, EventArgs e)
        {
            speedShowOrHide();
        }

        #endregion
        #region//外观
        private void SetApperaModule()
        {
            imgPanel.Init(this.Fan.Key, true);
        }

        private void GetAppearModule()
        {
            // Key is replaced only when the image panel accepts the size passed to it.
            if (imgPanel.OnOk(Fan.Width, Fan.Height))
            {
                Fan.Key = imgPanel.GetResIdRefs();
            }
        }

        #endregion
        #region//安全设置
        private void SetSecurityModule()
        {
            securityPanel.SetSecureProperty(Fan.Perm);
        }

        private void GetSecurityModule()
        {
            // Needs CtrlName as well as the permission object, unlike SetSecurityModule.
            securityPanel.GetSecureProperty(Fan.Perm, Fan.CtrlName);
        }
        #endregion
        #region//位置
        private void SetPosModule()
        {
            // LocationPanel reads and writes the unit's bounds directly, the same unit OnApply
            // later measures for its repaint area.
            locationPanel1.SetControlSize(Fan);
        }

        private void GetPosModule()
        {
            locationPanel1.GetControlSize(Fan);
        }

        #endregion
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer added no container-owned components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbActContinued = new System.Windows.Forms.RadioButton();
            this.rbActReg = new System.Windows.Forms.RadioButton();
            this.trigVarPanel = new Hmi.UI.TrigVarPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbDirRev = new System.Windows.Forms.RadioButton();
            this.rbDirPos = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rtbSpeed = new System.Windows.Forms.Button();
            this.cmbSpeed = new System.Windows.Forms.ComboBox();
            this.rbSpCon = new System.Windows.Forms.RadioButton();
            this.rbSpReg = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tlpBack = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tlpSecurity = new System.Windows.Forms.TableLayoutPanel();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tlpBack.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tlpSecurity.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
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
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.groupBox3, 0, 1);
            this.tlpObject.Controls.Add(this.panel, 0, 2);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 3;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 256F));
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
            this.ctrlDescPanel.TabIndex = 18;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbActContinued);
            this.groupBox3.Controls.Add(this.rbActReg);
            this.groupBox3.Controls.Add(this.trigVarPanel);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(6, 69);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox3.Size = new System.Drawing.Size(483, 250);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "动作模式";
            // 
            // rbActContinued
            // 
            this.rbActContinued.AutoSize = true;
            this.rbActContinued.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbActContinued.Location = new System.Drawing.Point(46, 20);
            this.rbActContinued.Name = "rbActContinued";
            this.rbActContinued.Size = new System.Drawing.Size(74, 21);
            this.rbActContinued.TabIndex = 1;
            this.rbActContinued.TabStop = true;
            this.rbActContinued.Text = "一直旋转";
            this.rbActContinued.UseVisualStyleBackColor = true;
            this.rbActContinued.CheckedChanged += new System.EventHandler(this.rbActContinued_CheckedChanged);
            // 
            // rbActReg
            // 
            this.rbActReg.AutoSize = true;
            this.rbActReg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbActReg.Location = new System.Drawing.Point(168, 20);
            this.rbActReg.Name = "rbActReg";
            this.rbActReg.Size = new System.Drawing.Size(98, 21);
            this.rbActReg.TabIndex = 2;
            this.rbActReg.TabStop = true;
            this.rbActReg.Text = "受寄存器控制";
            this.rbActReg.UseVisualStyleBackColor = true;
            this.rbActReg.CheckedChanged += new System.EventHandler(this.rbActReg_CheckedChanged);
            // 
            // trigVarPanel
            // 
            this.trigVarPanel.Location = new System.Drawing.Point(2, 40);
            this.trigVarPanel.Name = "trigVarPanel";
            this.trigVarPanel.Size = new System.Drawing.Size(481, 215);
            this.trigVarPanel.TabIndex = 3;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.groupBox2);
            this.panel.Controls.Add(this.groupBox1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(3, 325);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(489, 338);
            this.panel.TabIndex = 12;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbDirRev);
            this.groupBox2.Controls.Add(this.rbDirPos);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox2.Size = new System.Drawing.Size(483, 52);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "旋转方向";
            // 
            // rbDirRev
            // 
            this.rbDirRev.AutoSize = true;
            this.rbDirRev.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbDirRev.Location = new System.Drawing.Point(219, 24);
            this.rbDirRev.Name = "rbDirRev";
            this.rbDirRev.Size = new System.Drawing.Size(50, 21);
            this.rbDirRev.TabIndex = 2;
            this.rbDirRev.TabStop = true;
            this.rbDirRev.Text = "反向";
            this.rbDirRev.UseVisualStyleBackColor = true;
            // 
            // rbDirPos
            // 
            this.rbDirPos.AutoSize = true;
            this.rbDirPos.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbDirPos.Location = new System.Drawing.Point(41, 24);
            this.rbDirPos.Name = "rbDirPos";
            this.rbDirPos.Size = new System.Drawing.Size(50, 21);
            this.rbDirPos.TabIndex = 1;
            this.rbDirPos.TabStop = true;
            this.rbDirPos.Text = "正向";
            this.rbDirPos.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rtbSpeed);
            this.groupBox1.Controls.Add(this.cmbSpeed);
            this.groupBox1.Controls.Add(this.rbSpCon);
            this.groupBox1.Controls.Add(this.rbSpReg);
            this.groupBox1.Location = new System.Drawing.Point(3, 61);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(483, 99);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "转动速度";
            // 
            // rtbSpeed
            // 
            this.rtbSpeed.BackColor = System.Drawing.Color.Transparent;
            this.rtbSpeed.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rtbSpeed.Location = new System.Drawing.Point(196, 55);
            this.rtbSpeed.Name = "rtbSpeed";
            this.rtbSpeed.Size = new System.Drawing.Size(95, 25);
            this.rtbSpeed.TabIndex = 4;
            this.rtbSpeed.Text = "0";
            this.rtbSpeed.UseVisualStyleBackColor = false;
            this.rtbSpeed.Click += new System.EventHandler(this.rtbSpeed_Click);
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.cmbSpeed.Location = new System.Drawing.Point(196, 24);
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.Size = new System.Drawing.Size(95, 25);
            this.cmbSpeed.TabIndex = 6;
            // 
            // rbSpCon
            // 
            this.rbSpCon.AutoSize = true;
            this.rbSpCon.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbSpCon.Location = new System.Drawing.Point(41, 29);
            this.rbSpCon.Name = "rbSpCon";
            this.rbSpCon.Size = new System.Drawing.Size(69, 21);
            this.rbSpCon.TabIndex = 1;
            this.rbSpCon.TabStop = true;
            this.rbSpCon.Text = "常数(%)";
            this.rbSpCon.UseVisualStyleBackColor = true;
            this.rbSpCon.CheckedChanged += new System.EventHandler(this.rbSpCon_CheckedChanged);
            // 
            // rbSpReg
            // 
            this.rbSpReg.AutoSize = true;
            this.rbSpReg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbSpReg.Location = new System.Drawing.Point(41, 59);
            this.rbSpReg.Name = "rbSpReg";
            this.rbSpReg.Size = new System.Drawing.Size(98, 21);
            this.rbSpReg.TabIndex = 2;
            this.rbSpReg.TabStop = true;
            this.rbSpReg.Text = "受寄存器控制";
            this.rbSpReg.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tlpBack);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage2.Size = new System.Drawing.Size(495, 674);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "外观";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tlpBack
            // 
            this.tlpBack.ColumnCount = 1;
            this.tlpBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBack.Controls.Add(this.imgPanel, 0, 0);
            this.tlpBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBack.Location = new System.Drawing.Point(0, 8);
            this.tlpBack.Name = "tlpBack";
            this.tlpBack.RowCount = 2;
            this.tlpBack.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBack.Size = new System.Drawing.Size(495, 666);
            this.tlpBack.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tlpSecurity);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage3.Size = new System.Drawing.Size(495, 674);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "安全设置";
            this.tabPage3.UseVisualStyleBackColor = true;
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
            this.tlpSecurity.Size = new System.Drawing.Size(495, 666);
            this.tlpSecurity.TabIndex = 5;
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
            this.securityPanel.Location = new System.Drawing.Point(3, 3);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 660);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.locationPanel1);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(495, 674);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "位置";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // locationPanel1
            // 
            this.locationPanel1.CanScale = true;
            this.locationPanel1.CanScaleH = true;
            this.locationPanel1.CanScaleW = true;
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel1.Location = new System.Drawing.Point(0, 0);
            this.locationPanel1.MinHeight = 1;
            this.locationPanel1.MinWidth = 1;
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel1.Size = new System.Drawing.Size(495, 674);
            this.locationPanel1.TabIndex = 0;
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
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = false;
            this.imgPanel.CtrlName = null;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPanel.Location = new System.Drawing.Point(3, 3);
            this.imgPanel.Name = "imgPanel";
            this.imgPanel.Size = new System.Drawing.Size(489, 332);
            this.imgPanel.Status = -1;
            this.imgPanel.TabIndex = 6;
            this.imgPanel.WinNo = 0;
            // 
            // FanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 753);
            this.Controls.Add(this.tlpBase);
            this.Name = "FanForm";
            this.Text = "风扇";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tlpBack.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tlpSecurity.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tlpBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
