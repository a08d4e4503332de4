using Hmi.Units.Component.BaseCtrl.FunctionDomain;

namespace Hmi.Units.Component.PilotLampBtn
{
    partial class PilotLampBtnFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabPilotLampBtn;
        private System.Windows.Forms.TabPage tpObject;
        private System.Windows.Forms.TabPage tpAppear;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.TabPage tpPostion;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TableLayoutPanel tlpObject;
        private System.Windows.Forms.GroupBox grpWrite;
        private Hmi.UI.GeneralAddrPanel dvWrite;
        private System.Windows.Forms.GroupBox grpLogic;
        private System.Windows.Forms.TableLayoutPanel tlpLogic;
        private System.Windows.Forms.RadioButton rdoPositive;
        private System.Windows.Forms.RadioButton rdoNegative;
        private Hmi.UI.GeneralAddrPanel dvRead;
        private System.Windows.Forms.GroupBox grpRead;
        private System.Windows.Forms.GroupBox grpOpt;
        private System.Windows.Forms.TableLayoutPanel tlpOperate;
        private System.Windows.Forms.RadioButton rdoSetOn;
        private System.Windows.Forms.RadioButton rdoInstantOn;
        private System.Windows.Forms.RadioButton rdoNegation;
        private System.Windows.Forms.RadioButton rdoSetOff;
        private System.Windows.Forms.CheckBox chkRwDiff;
        private System.Windows.Forms.TableLayoutPanel tlpAppear;
        private Hmi.UI.MultiLanguagePanel multiLangsPanel;
        private System.Windows.Forms.GroupBox grpFont;
        private Hmi.UI.StringStylePanel stringPanel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.GroupBox grpFlash;
        private System.Windows.Forms.TableLayoutPanel tlpFlash;
        private System.Windows.Forms.RadioButton rdoFlashON;
        private System.Windows.Forms.RadioButton rdoFlashOFF;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.CheckBox chkFlash;
        private Hmi.UI.ControlDescPanel ctrldescPanel;
        private Hmi.UI.ComboBoxFrequency cmbSpeed;
        private Hmi.UI.UI.UserControls.ImageSetPanel imgPanel;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        private Hmi.UI.SecurityPanel securityPanel;
        private System.Windows.Forms.TabPage tabPage1;
        private BindFuncPanel bindFuncPanel;
        private System.Windows.Forms.CheckBox chkTextVisible;
        private Hmi.UI.UI.UserControls.SoundSetPanel soundSetPanel;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPilotLampBtn = new System.Windows.Forms.TabControl();
            this.tpObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.grpFlash = new System.Windows.Forms.GroupBox();
            this.tlpFlash = new System.Windows.Forms.TableLayoutPanel();
            this.rdoFlashON = new System.Windows.Forms.RadioButton();
            this.rdoFlashOFF = new System.Windows.Forms.RadioButton();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.cmbSpeed = new Hmi.UI.ComboBoxFrequency(this.components);
            this.chkFlash = new System.Windows.Forms.CheckBox();
            this.chkRwDiff = new System.Windows.Forms.CheckBox();
            this.grpOpt = new System.Windows.Forms.GroupBox();
            this.tlpOperate = new System.Windows.Forms.TableLayoutPanel();
            this.rdoNegation = new System.Windows.Forms.RadioButton();
            this.rdoSetOff = new System.Windows.Forms.RadioButton();
            this.rdoSetOn = new System.Windows.Forms.RadioButton();
            this.rdoInstantOn = new System.Windows.Forms.RadioButton();
            this.grpWrite = new System.Windows.Forms.GroupBox();
            this.dvWrite = new Hmi.UI.GeneralAddrPanel();
            this.grpLogic = new System.Windows.Forms.GroupBox();
            this.tlpLogic = new System.Windows.Forms.TableLayoutPanel();
            this.rdoPositive = new System.Windows.Forms.RadioButton();
            this.rdoNegative = new System.Windows.Forms.RadioButton();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.dvRead = new Hmi.UI.GeneralAddrPanel();
            this.ctrldescPanel = new Hmi.UI.ControlDescPanel();
            this.tpAppear = new System.Windows.Forms.TabPage();
            this.tlpAppear = new System.Windows.Forms.TableLayoutPanel();
            this.chkTextVisible = new System.Windows.Forms.CheckBox();
            this.multiLangsPanel = new Hmi.UI.MultiLanguagePanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.bindFuncPanel = new Hmi.Units.Component.BaseCtrl.FunctionDomain.BindFuncPanel();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPostion = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.soundSetPanel = new Hmi.UI.UI.UserControls.SoundSetPanel();
            this.tabPilotLampBtn.SuspendLayout();
            this.tpObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.grpFlash.SuspendLayout();
            this.tlpFlash.SuspendLayout();
            this.grpOpt.SuspendLayout();
            this.tlpOperate.SuspendLayout();
            this.grpWrite.SuspendLayout();
            this.grpLogic.SuspendLayout();
            this.tlpLogic.SuspendLayout();
            this.grpRead.SuspendLayout();
            this.tpAppear.SuspendLayout();
            this.tlpAppear.SuspendLayout();
            this.grpFont.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tpPostion.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPilotLampBtn
            // 
            this.tabPilotLampBtn.Controls.Add(this.tpObject);
            this.tabPilotLampBtn.Controls.Add(this.tpAppear);
            this.tabPilotLampBtn.Controls.Add(this.tabPage1);
            this.tabPilotLampBtn.Controls.Add(this.tpSecurity);
            this.tabPilotLampBtn.Controls.Add(this.tpPostion);
            this.tabPilotLampBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPilotLampBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPilotLampBtn.ItemSize = new System.Drawing.Size(86, 22);
            this.tabPilotLampBtn.Location = new System.Drawing.Point(8, 8);
            this.tabPilotLampBtn.Name = "tabPilotLampBtn";
            this.tabPilotLampBtn.SelectedIndex = 0;
            this.tabPilotLampBtn.Size = new System.Drawing.Size(503, 696);
            this.tabPilotLampBtn.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabPilotLampBtn.TabIndex = 5;
            // 
            // tpObject
            // 
            this.tpObject.Controls.Add(this.tlpObject);
            this.tpObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpObject.Location = new System.Drawing.Point(4, 26);
            this.tpObject.Name = "tpObject";
            this.tpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpObject.Size = new System.Drawing.Size(495, 666);
            this.tpObject.TabIndex = 0;
            this.tpObject.Text = "基本属性";
            this.tpObject.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.grpFlash, 0, 6);
            this.tlpObject.Controls.Add(this.chkRwDiff, 0, 1);
            this.tlpObject.Controls.Add(this.grpOpt, 0, 4);
            this.tlpObject.Controls.Add(this.grpWrite, 0, 3);
            this.tlpObject.Controls.Add(this.grpLogic, 0, 5);
            this.tlpObject.Controls.Add(this.grpRead, 0, 2);
            this.tlpObject.Controls.Add(this.ctrldescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.soundSetPanel, 0, 7);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 8;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Size = new System.Drawing.Size(495, 658);
            this.tlpObject.TabIndex = 6;
            // 
            // grpFlash
            // 
            this.grpFlash.BackColor = System.Drawing.Color.White;
            this.grpFlash.Controls.Add(this.tlpFlash);
            this.grpFlash.Controls.Add(this.chkFlash);
            this.grpFlash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFlash.Location = new System.Drawing.Point(6, 441);
            this.grpFlash.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFlash.Name = "grpFlash";
            this.grpFlash.Size = new System.Drawing.Size(483, 94);
            this.grpFlash.TabIndex = 11;
            this.grpFlash.TabStop = false;
            // 
            // tlpFlash
            // 
            this.tlpFlash.ColumnCount = 2;
            this.tlpFlash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFlash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFlash.Controls.Add(this.rdoFlashON, 0, 0);
            this.tlpFlash.Controls.Add(this.rdoFlashOFF, 1, 0);
            this.tlpFlash.Controls.Add(this.lblSpeed, 0, 1);
            this.tlpFlash.Controls.Add(this.cmbSpeed, 1, 1);
            this.tlpFlash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFlash.Location = new System.Drawing.Point(3, 17);
            this.tlpFlash.Name = "tlpFlash";
            this.tlpFlash.RowCount = 2;
            this.tlpFlash.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpFlash.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFlash.Size = new System.Drawing.Size(477, 74);
            this.tlpFlash.TabIndex = 4;
            // 
            // rdoFlashON
            // 
            this.rdoFlashON.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoFlashON.AutoSize = true;
            this.rdoFlashON.Checked = true;
            this.rdoFlashON.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoFlashON.Location = new System.Drawing.Point(37, 5);
            this.rdoFlashON.Margin = new System.Windows.Forms.Padding(37, 3, 3, 3);
            this.rdoFlashON.Name = "rdoFlashON";
            this.rdoFlashON.Size = new System.Drawing.Size(94, 21);
            this.rdoFlashON.TabIndex = 1;
            this.rdoFlashON.TabStop = true;
            this.rdoFlashON.Text = "ON状态闪烁";
            this.rdoFlashON.UseVisualStyleBackColor = true;
            // 
            // rdoFlashOFF
            // 
            this.rdoFlashOFF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoFlashOFF.AutoSize = true;
            this.rdoFlashOFF.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoFlashOFF.Location = new System.Drawing.Point(241, 5);
            this.rdoFlashOFF.Name = "rdoFlashOFF";
            this.rdoFlashOFF.Size = new System.Drawing.Size(96, 21);
            this.rdoFlashOFF.TabIndex = 2;
            this.rdoFlashOFF.Text = "OFF状态闪烁";
            this.rdoFlashOFF.UseVisualStyleBackColor = true;
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpeed.Location = new System.Drawing.Point(179, 44);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(56, 17);
            this.lblSpeed.TabIndex = 3;
            this.lblSpeed.Text = "闪烁频率";
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbSpeed.ChangedVal = 0.1F;
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Location = new System.Drawing.Point(241, 40);
            this.cmbSpeed.MaxValue = 10.1F;
            this.cmbSpeed.MinValue = 0.1F;
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.Size = new System.Drawing.Size(90, 25);
            this.cmbSpeed.TabIndex = 4;
            this.cmbSpeed.Value = 0F;
            // 
            // chkFlash
            // 
            this.chkFlash.AutoSize = true;
            this.chkFlash.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFlash.Location = new System.Drawing.Point(17, 0);
            this.chkFlash.Name = "chkFlash";
            this.chkFlash.Size = new System.Drawing.Size(51, 21);
            this.chkFlash.TabIndex = 5;
            this.chkFlash.Text = "闪烁";
            this.chkFlash.UseVisualStyleBackColor = false;
            // 
            // chkRwDiff
            // 
            this.chkRwDiff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRwDiff.AutoSize = true;
            this.chkRwDiff.Checked = true;
            this.chkRwDiff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRwDiff.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkRwDiff.Location = new System.Drawing.Point(23, 77);
            this.chkRwDiff.Margin = new System.Windows.Forms.Padding(23, 6, 3, 3);
            this.chkRwDiff.Name = "chkRwDiff";
            this.chkRwDiff.Size = new System.Drawing.Size(152, 21);
            this.chkRwDiff.TabIndex = 3;
            this.chkRwDiff.Text = "读取/写入使用不同地址";
            this.chkRwDiff.UseVisualStyleBackColor = true;
            // 
            // grpOpt
            // 
            this.grpOpt.BackColor = System.Drawing.Color.White;
            this.grpOpt.Controls.Add(this.tlpOperate);
            this.grpOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOpt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpOpt.Location = new System.Drawing.Point(6, 321);
            this.grpOpt.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpOpt.Name = "grpOpt";
            this.grpOpt.Size = new System.Drawing.Size(483, 54);
            this.grpOpt.TabIndex = 7;
            this.grpOpt.TabStop = false;
            this.grpOpt.Text = "操作";
            // 
            // tlpOperate
            // 
            this.tlpOperate.ColumnCount = 4;
            this.tlpOperate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.tlpOperate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tlpOperate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tlpOperate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOperate.Controls.Add(this.rdoNegation, 0, 0);
            this.tlpOperate.Controls.Add(this.rdoSetOff, 0, 0);
            this.tlpOperate.Controls.Add(this.rdoSetOn, 0, 0);
            this.tlpOperate.Controls.Add(this.rdoInstantOn, 1, 0);
            this.tlpOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOperate.Location = new System.Drawing.Point(3, 17);
            this.tlpOperate.Name = "tlpOperate";
            this.tlpOperate.RowCount = 1;
            this.tlpOperate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOperate.Size = new System.Drawing.Size(477, 34);
            this.tlpOperate.TabIndex = 2;
            // 
            // rdoNegation
            // 
            this.rdoNegation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoNegation.AutoSize = true;
            this.rdoNegation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoNegation.Location = new System.Drawing.Point(241, 6);
            this.rdoNegation.Name = "rdoNegation";
            this.rdoNegation.Size = new System.Drawing.Size(50, 21);
            this.rdoNegation.TabIndex = 3;
            this.rdoNegation.Text = "取反";
            this.rdoNegation.UseVisualStyleBackColor = true;
            // 
            // rdoSetOff
            // 
            this.rdoSetOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoSetOff.AutoSize = true;
            this.rdoSetOff.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoSetOff.Location = new System.Drawing.Point(142, 6);
            this.rdoSetOff.Name = "rdoSetOff";
            this.rdoSetOff.Size = new System.Drawing.Size(60, 21);
            this.rdoSetOff.TabIndex = 2;
            this.rdoSetOff.Text = "置OFF";
            this.rdoSetOff.UseVisualStyleBackColor = true;
            // 
            // rdoSetOn
            // 
            this.rdoSetOn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoSetOn.AutoSize = true;
            this.rdoSetOn.Checked = true;
            this.rdoSetOn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoSetOn.Location = new System.Drawing.Point(37, 6);
            this.rdoSetOn.Margin = new System.Windows.Forms.Padding(37, 3, 3, 3);
            this.rdoSetOn.Name = "rdoSetOn";
            this.rdoSetOn.Size = new System.Drawing.Size(58, 21);
            this.rdoSetOn.TabIndex = 0;
            this.rdoSetOn.TabStop = true;
            this.rdoSetOn.Text = "置ON";
            this.rdoSetOn.UseVisualStyleBackColor = true;
            // 
            // rdoInstantOn
            // 
            this.rdoInstantOn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoInstantOn.AutoSize = true;
            this.rdoInstantOn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoInstantOn.Location = new System.Drawing.Point(343, 6);
            this.rdoInstantOn.Name = "rdoInstantOn";
            this.rdoInstantOn.Size = new System.Drawing.Size(70, 21);
            this.rdoInstantOn.TabIndex = 1;
            this.rdoInstantOn.Text = "瞬时ON";
            this.rdoInstantOn.UseVisualStyleBackColor = true;
            // 
            // grpWrite
            // 
            this.grpWrite.BackColor = System.Drawing.Color.White;
            this.grpWrite.Controls.Add(this.dvWrite);
            this.grpWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpWrite.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpWrite.Location = new System.Drawing.Point(6, 215);
            this.grpWrite.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpWrite.Name = "grpWrite";
            this.grpWrite.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpWrite.Size = new System.Drawing.Size(483, 100);
            this.grpWrite.TabIndex = 4;
            this.grpWrite.TabStop = false;
            this.grpWrite.Text = "写入地址";
            // 
            // dvWrite
            // 
            this.dvWrite.AllowBit = true;
            this.dvWrite.DataTypeAttributes = "Bit";
            this.dvWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvWrite.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvWrite.FormatEnabled = true;
            this.dvWrite.IsAllowIndirect = true;
            this.dvWrite.IsAllowUseLabel = true;
            this.dvWrite.LabelUsed = Hmi.Project.Var.LabelUsedType.NotSet;
            this.dvWrite.Location = new System.Drawing.Point(10, 17);
            this.dvWrite.Name = "dvWrite";
            this.dvWrite.OffsetVarInfo = null;
            this.dvWrite.PlcDevice = "";
            this.dvWrite.Size = new System.Drawing.Size(470, 80);
            this.dvWrite.TabIndex = 3;
            this.dvWrite.TypeEnabled = true;
            // 
            // grpLogic
            // 
            this.grpLogic.BackColor = System.Drawing.Color.White;
            this.grpLogic.Controls.Add(this.tlpLogic);
            this.grpLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLogic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpLogic.Location = new System.Drawing.Point(6, 381);
            this.grpLogic.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpLogic.Name = "grpLogic";
            this.grpLogic.Size = new System.Drawing.Size(483, 54);
            this.grpLogic.TabIndex = 1;
            this.grpLogic.TabStop = false;
            this.grpLogic.Text = "逻辑";
            // 
            // tlpLogic
            // 
            this.tlpLogic.ColumnCount = 2;
            this.tlpLogic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLogic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLogic.Controls.Add(this.rdoPositive, 0, 0);
            this.tlpLogic.Controls.Add(this.rdoNegative, 1, 0);
            this.tlpLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLogic.Location = new System.Drawing.Point(3, 17);
            this.tlpLogic.Name = "tlpLogic";
            this.tlpLogic.RowCount = 1;
            this.tlpLogic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLogic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpLogic.Size = new System.Drawing.Size(477, 34);
            this.tlpLogic.TabIndex = 2;
            // 
            // rdoPositive
            // 
            this.rdoPositive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoPositive.AutoSize = true;
            this.rdoPositive.Checked = true;
            this.rdoPositive.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoPositive.Location = new System.Drawing.Point(37, 6);
            this.rdoPositive.Margin = new System.Windows.Forms.Padding(37, 3, 3, 3);
            this.rdoPositive.Name = "rdoPositive";
            this.rdoPositive.Size = new System.Drawing.Size(62, 21);
            this.rdoPositive.TabIndex = 0;
            this.rdoPositive.TabStop = true;
            this.rdoPositive.Text = "正逻辑";
            this.rdoPositive.UseVisualStyleBackColor = true;
            // 
            // rdoNegative
            // 
            this.rdoNegative.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoNegative.AutoSize = true;
            this.rdoNegative.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoNegative.Location = new System.Drawing.Point(241, 6);
            this.rdoNegative.Name = "rdoNegative";
            this.rdoNegative.Size = new System.Drawing.Size(62, 21);
            this.rdoNegative.TabIndex = 1;
            this.rdoNegative.Text = "负逻辑";
            this.rdoNegative.UseVisualStyleBackColor = true;
            // 
            // grpRead
            // 
            this.grpRead.BackColor = System.Drawing.SystemColors.Window;
            this.grpRead.Controls.Add(this.dvRead);
            this.grpRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpRead.Location = new System.Drawing.Point(6, 109);
            this.grpRead.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpRead.Name = "grpRead";
            this.grpRead.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpRead.Size = new System.Drawing.Size(483, 100);
            this.grpRead.TabIndex = 6;
            this.grpRead.TabStop = false;
            this.grpRead.Text = "读取地址";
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
            this.dvRead.LabelUsed = Hmi.Project.Var.LabelUsedType.NotSet;
            this.dvRead.Location = new System.Drawing.Point(10, 17);
            this.dvRead.Name = "dvRead";
            this.dvRead.OffsetVarInfo = null;
            this.dvRead.PlcDevice = "";
            this.dvRead.Size = new System.Drawing.Size(470, 80);
            this.dvRead.TabIndex = 5;
            this.dvRead.TypeEnabled = true;
            // 
            // ctrldescPanel
            // 
            this.ctrldescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrldescPanel.Location = new System.Drawing.Point(23, 3);
            this.ctrldescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrldescPanel.Name = "ctrldescPanel";
            this.ctrldescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrldescPanel.TabIndex = 12;
            // 
            // tpAppear
            // 
            this.tpAppear.Controls.Add(this.tlpAppear);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 26);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpAppear.Size = new System.Drawing.Size(495, 666);
            this.tpAppear.TabIndex = 1;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            // 
            // tlpAppear
            // 
            this.tlpAppear.ColumnCount = 4;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.chkTextVisible, 2, 1);
            this.tlpAppear.Controls.Add(this.multiLangsPanel, 0, 2);
            this.tlpAppear.Controls.Add(this.grpFont, 0, 3);
            this.tlpAppear.Controls.Add(this.lblStatus, 0, 1);
            this.tlpAppear.Controls.Add(this.cmbStatus, 1, 1);
            this.tlpAppear.Controls.Add(this.btnSync, 3, 1);
            this.tlpAppear.Controls.Add(this.imgPanel, 0, 0);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 8);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.RowCount = 4;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 658);
            this.tlpAppear.TabIndex = 5;
            // 
            // chkTextVisible
            // 
            this.chkTextVisible.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkTextVisible.AutoSize = true;
            this.chkTextVisible.Checked = true;
            this.chkTextVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTextVisible.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkTextVisible.Location = new System.Drawing.Point(209, 344);
            this.chkTextVisible.Margin = new System.Windows.Forms.Padding(3, 5, 0, 3);
            this.chkTextVisible.Name = "chkTextVisible";
            this.chkTextVisible.Size = new System.Drawing.Size(75, 21);
            this.chkTextVisible.TabIndex = 10;
            this.chkTextVisible.Text = "显示文本";
            this.chkTextVisible.UseVisualStyleBackColor = true;
            // 
            // multiLangsPanel
            // 
            this.tlpAppear.SetColumnSpan(this.multiLangsPanel, 4);
            this.multiLangsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangsPanel.IsManualInput = true;
            this.multiLangsPanel.Location = new System.Drawing.Point(5, 372);
            this.multiLangsPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.multiLangsPanel.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StatusDt;
            this.multiLangsPanel.Name = "multiLangsPanel";
            this.multiLangsPanel.Size = new System.Drawing.Size(485, 160);
            this.multiLangsPanel.TabIndex = 7;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.tlpAppear.SetColumnSpan(this.grpFont, 4);
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFont.Location = new System.Drawing.Point(6, 538);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Size = new System.Drawing.Size(483, 98);
            this.grpFont.TabIndex = 2;
            this.grpFont.TabStop = false;
            this.grpFont.Text = "字体";
            // 
            // stringPanel
            // 
            this.stringPanel.AlignVisible = true;
            this.stringPanel.AutoSizeVisible = false;
            this.stringPanel.BackColor = System.Drawing.SystemColors.Window;
            this.stringPanel.Customer = false;
            this.stringPanel.CustomSize = "35, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = false;
            this.stringPanel.Location = new System.Drawing.Point(3, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(477, 78);
            this.stringPanel.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.Location = new System.Drawing.Point(11, 345);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(32, 17);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "状态";
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.cmbStatus.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(46, 342);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(139, 23);
            this.cmbStatus.TabIndex = 5;
            // 
            // btnSync
            // 
            this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSync.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSync.Location = new System.Drawing.Point(287, 341);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(146, 25);
            this.btnSync.TabIndex = 6;
            this.btnSync.Text = "字体应用到每个状态";
            this.btnSync.UseVisualStyleBackColor = false;
            // 
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = true;
            this.tlpAppear.SetColumnSpan(this.imgPanel, 4);
            this.imgPanel.CtrlName = null;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPanel.Location = new System.Drawing.Point(3, 3);
            this.imgPanel.Name = "imgPanel";
            this.imgPanel.Size = new System.Drawing.Size(489, 332);
            this.imgPanel.Status = -1;
            this.imgPanel.TabIndex = 8;
            this.imgPanel.WinNo = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.bindFuncPanel);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(30, 8, 0, 0);
            this.tabPage1.Size = new System.Drawing.Size(495, 666);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "函数绑定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // bindFuncPanel
            // 
            this.bindFuncPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bindFuncPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bindFuncPanel.Location = new System.Drawing.Point(30, 8);
            this.bindFuncPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bindFuncPanel.Name = "bindFuncPanel";
            this.bindFuncPanel.Size = new System.Drawing.Size(465, 366);
            this.bindFuncPanel.TabIndex = 0;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.securityPanel);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 666);
            this.tpSecurity.TabIndex = 2;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = true;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = true;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = true;
            this.securityPanel.IskeyDelay = true;
            this.securityPanel.IsPopwin = true;
            this.securityPanel.Location = new System.Drawing.Point(0, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(495, 658);
            this.securityPanel.TabIndex = 1;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPostion
            // 
            this.tpPostion.Controls.Add(this.localPanel);
            this.tpPostion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPostion.Location = new System.Drawing.Point(4, 26);
            this.tpPostion.Name = "tpPostion";
            this.tpPostion.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tpPostion.Size = new System.Drawing.Size(495, 666);
            this.tpPostion.TabIndex = 3;
            this.tpPostion.Text = "位置";
            this.tpPostion.UseVisualStyleBackColor = true;
            // 
            // localPanel
            // 
            this.localPanel.CanScale = true;
            this.localPanel.CanScaleH = true;
            this.localPanel.CanScaleW = true;
            this.localPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPanel.Location = new System.Drawing.Point(3, 0);
            this.localPanel.MinHeight = 1;
            this.localPanel.MinWidth = 1;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(489, 666);
            this.localPanel.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 100);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabPilotLampBtn, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 707);
            this.tlpBase.TabIndex = 6;
            // 
            // soundSetPanel
            // 
            this.soundSetPanel.Location = new System.Drawing.Point(3, 541);
            this.soundSetPanel.Name = "soundSetPanel";
            this.soundSetPanel.Size = new System.Drawing.Size(180, 33);
            this.soundSetPanel.TabIndex = 13;
            // 
            // PilotLampBtnFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 747);
            this.Controls.Add(this.tlpBase);
            this.DoubleBuffered = true;
            this.Name = "PilotLampBtnFrm";
            this.Text = "指示灯按键";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tabPilotLampBtn.ResumeLayout(false);
            this.tpObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.tlpObject.PerformLayout();
            this.grpFlash.ResumeLayout(false);
            this.grpFlash.PerformLayout();
            this.tlpFlash.ResumeLayout(false);
            this.tlpFlash.PerformLayout();
            this.grpOpt.ResumeLayout(false);
            this.tlpOperate.ResumeLayout(false);
            this.tlpOperate.PerformLayout();
            this.grpWrite.ResumeLayout(false);
            this.grpLogic.ResumeLayout(false);
            this.tlpLogic.ResumeLayout(false);
            this.tlpLogic.PerformLayout();
            this.grpRead.ResumeLayout(false);
            this.tpAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.tlpAppear.PerformLayout();
            this.grpFont.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tpPostion.ResumeLayout(false);
            this.tlpBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
