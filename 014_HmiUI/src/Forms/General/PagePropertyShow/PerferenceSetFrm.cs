/*
 * A preferences dialog that copies a PreferConfig into its controls when the form loads and writes
 * the edited values back when OK is pressed. On OK, SetConfig and FontSet also copy the grid and
 * alignment settings into the cfg of every page window. For each page whose editor is open as a
 * WorkbenchFrm, they pass that cfg to the editor and redraw its shapes. OnOk then saves the global
 * preference config as user settings and starts or stops the timed backup to match it. The lock
 * checkbox is different: it changes shapes as soon as it is toggled, whether or not OK is pressed.
 */
using Hmi.BaseTool;
using Hmi.BaseTool.Services.Config;
using Hmi.Core;
using Hmi.Core.Config;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units;
using Hmi.UI.MainWin;
using Hmi.UI.UserControls;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI.Forms.General.PagePropertyShow
{
    /// <summary>
    /// 偏好设置页面
    /// </summary>
    public class PerferenceSetFrm : HMIBaseForm
    {
        /// <summary>
        /// The config object is kept and edited in place. It must be stored before Load fires,
        /// because PreferenceSetFrm_Load reads it to fill the controls.
        /// </summary>
        public PerferenceSetFrm(PreferConfig config)
        {
            this.InitializeComponent();

            // 获取设置多语言
            BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);

            this.config = config;

            // The font size list holds 8 through 40 (33 values from 8), and the address count list
            // holds 2 through 20 (19 values from 2). Both are DropDownList combos, so their Text
            // can only be one of these items.
            this.cmbFontSize.DataSource = Enumerable.Range(8, 33).ToList();
            this.cmbAddrCount.DataSource = Enumerable.Range(2, 19).ToList();

            (this.nudIH.InputBox as NumericUpDown).Minimum = 4;
            (this.nudIV.InputBox as NumericUpDown).Minimum = 4;

            // These handlers enable or disable the dependent controls. CheckedChanged only fires
            // when the value actually changes, so if Load sets a box to its current value, the
            // handler does not run.
            this.Load += this.PreferenceSetFrm_Load;
            this.chkIdShown.CheckedChanged += this.ChkDisplay_CheckedChanged;
            this.chkAddrShown.CheckedChanged += this.ChkDisplay_CheckedChanged;

            this.chkGrid.CheckedChanged += this.ChkGrid_CheckedChanged;
            this.chkLock.CheckedChanged += this.ChkLock_CheckedChanged;

            // 绘制分组边框
            this.grpDisplay.Paint += (sender, e) =>
            {
                GrpHelper.Paint(this.grpDisplay);
            };

            this.grpGrid.Paint += (sender, e) =>
            {
                GrpHelper.Paint(this.grpGrid);
            };
        }

        /// <summary>
        /// The PreferConfig that is read on Load and written back on OK.
        /// </summary>
        private PreferConfig config;

        /// <summary>
        /// Copies the grid, lock and backup values into config. The grid settings are also pushed
        /// to every page. A page whose document is not open as a WorkbenchFrm only has its stored
        /// cfg changed, with nothing redrawn.
        /// </summary>
        private void SetConfig()
        {
            // 获得配置值
            this.config.IH = int.Parse((nudIH.InputBox as NumericUpDown).Value.ToString());
            this.config.IV = int.Parse((nudIV.InputBox as NumericUpDown).Value.ToString());
            this.config.PotColor = this.cmbGridColor.XJColor;
            this.config.Isgrid = this.chkGrid.Checked;
            this.config.IsLocked = this.chkLock.Checked;

            foreach (var pageID in ProjectControl.Instance.ProjectPagesControl.GetAllPages())
            {
                foreach (HMIWindow_V2 p in pageID.Values)
                {
                    p.pageConfig.cfg.HasGrid = this.config.Isgrid;
                    p.pageConfig.cfg.IH = this.config.IH;
                    p.pageConfig.cfg.IV = this.config.IV;
                    p.pageConfig.cfg.PointColor = this.config.PotColor;

                    var frm = HMICore.Ins.Frame.IMainForm
                                .FindDoc(p.WinName) as WorkbenchFrm;
                    if (frm != null)
                    {
                        // SetConfig hands the editor the page cfg, which was just updated.
                        // InvalidateAllShapes then redraws so the new grid takes effect straight
                        // away.
                        frm.OBVITEC.ObvitecCore.SetConfig(p.pageConfig.cfg);
                        frm.OBVITEC.ObvitecCore.InvalidateAllShapes();
                    }
                }
            }

            this.config.MaxBackUpCount = int.Parse(this.txtMaxBackUp.Text);
            this.config.BackUpEnable = chkBackUpEnable.Checked;
            // Convert.ToInt32 on the decimal value rounds it to a whole number of minutes. The
            // spinner is limited to 0–120 by the designer.
            this.config.BackUpIntervalTime = Convert.ToInt32(this.nudBackUpTime.Value);
            this.config.RememberProperty = this.ckbRemember.Checked;
        }

        /// <summary>
        /// Writes the display settings: ID and address visibility, font size, font colour, address
        /// count and alignment lines. Only IsAlignUsed is copied into each page's cfg and applied
        /// to open editors. The other values stay in config alone.
        /// </summary>
        private void FontSet()
        {
            // 这几个配置很特殊,因为这几个配置会影响编辑器--编辑器使用自己的Config类维护一份数据
            this.config.IsViewCtrlID = this.chkIdShown.Checked;
            this.config.IsViewCtrlAddr = this.chkAddrShown.Checked;

            // The combo's Text holds the selected list item, so for the font size it parses as an
            // integer from 8 to 40.
            this.config.FontSize = int.Parse(this.cmbFontSize.Text);
            this.config.FontColor = this.cmbFontColor.Color;
            this.config.ViewAddrCount = int.Parse(this.cmbAddrCount.Text);

            this.config.IsAlignUsed = this.chkAlignUsed.Checked;

            foreach (var pageID in ProjectControl.Instance.ProjectPagesControl.GetAllPages())
            {
                foreach (HMIWindow_V2 p in pageID.Values)
                {
                    p.pageConfig.cfg.IsAlignUsed = this.config.IsAlignUsed;

                    var frm = HMICore.Ins.Frame.IMainForm
                                .FindDoc(p.WinName) as WorkbenchFrm;
                    if (frm != null)
                    {
                        frm.OBVITEC.ObvitecCore.SetConfig(p.pageConfig.cfg);
                        frm.OBVITEC.ObvitecCore.InvalidateAllShapes();
                    }
                }
            }
        }

        /// <summary>
        /// SetConfig and FontSet run before the save so their values are in the config before it is
        /// written. HandleBackUp reads the global PreferCfg, not this.config, so the backup timer
        /// follows the stored settings.
        /// </summary>
        protected override void OnOk()
        {
            this.SetConfig();

            this.FontSet();

            XConfigImple xconfig = new XConfigImple();
            // Stores the global PreferCfg under the "hmiConfig" user key and then saves that key.
            xconfig.SetUser<HmiSysConfig>("hmiConfig", HMICore.Ins.Config.PreferCfg);
            xconfig.SaveUser<string>("hmiConfig");

            HandleBackUp();

            base.OnOk();
        }

        /// <summary>
        /// Starts or stops the timed backup according to documentConfig.BackUpEnable.
        /// </summary>
        void HandleBackUp()
        {
            if (HMICore.Ins.Config.PreferCfg.documentConfig.BackUpEnable)
            {
                // 分钟 转成 毫秒
                var delay = HMICore.Ins.Config.PreferCfg.documentConfig.BackUpIntervalTime * 60 * 1000;
                // The timer state bundles the shared ManualResetEventSlim, a callback that unlocks
                // the project path, a callback that locks it again, and the project path itself.
                var b = new FileModule.BackUpTimerCallbackState(
                     UIHelper.Ins.ManualResetEventSlim,
                     () =>
                     {
                         UIHelper.Ins.ProjectLockHelper.UnLock(UIHelper.Ins.Project.Info.Path);
                     },
                     () =>
                     {
                         UIHelper.Ins.ProjectLockHelper.Lock(UIHelper.Ins.Project.Info.Path);
                     },
                     UIHelper.Ins.Project.Info.Path);
                //开启定时备份
                HMICore.Ins.ProjectManager.FModule.StartTimingSave(delay, b);

            }
            else
            {
                // When backup is disabled, any timer that is running is stopped.
                HMICore.Ins.ProjectManager.FModule.StopTimingSave();
            }
        }

        /// <summary>
        /// Fills every control from config. It runs on Load, after the constructor has stored
        /// config.
        /// </summary>
        private void PreferenceSetFrm_Load(object sender, EventArgs e)
        {
            this.chkIdShown.Checked = this.config.IsViewCtrlID;
            this.chkAddrShown.Checked = this.config.IsViewCtrlAddr;

            this.cmbFontSize.Text = this.config.FontSize.ToString();
            this.cmbFontColor.Color = this.config.FontColor;
            this.cmbAddrCount.Text = this.config.ViewAddrCount.ToString();
            this.chkAlignUsed.Checked = this.config.IsAlignUsed;

            this.chkGrid.Checked = this.config.Isgrid;
            this.chkLock.Checked = this.config.IsLocked;
            // The grid spacing inputs take string values, so the integers are converted with
            // ToString.
            this.nudIH.XJInputValue = config.IH.ToString();
            this.nudIV.XJInputValue = config.IV.ToString();
            this.cmbGridColor.XJColor = this.config.PotColor;

            this.txtMaxBackUp.Text = this.config.MaxBackUpCount.ToString();

            //加载定时备份的配置
            nudBackUpTime.Value = config.BackUpIntervalTime;
            // Setting this box raises chkBackUpEnable_CheckedChanged, which shows or hides the
            // interval panel.
            chkBackUpEnable.Checked = config.BackUpEnable;

            this.ckbRemember.Checked = this.config.RememberProperty;
        }

        /// <summary>
        /// Font size and font colour apply when either the ID or the address is shown, so they are
        /// enabled if either box is checked. The address count is enabled only when addresses are
        /// shown.
        /// </summary>
        private void ChkDisplay_CheckedChanged(object sender, EventArgs e)
        {
            this.lblFontSize.Enabled =
                this.chkIdShown.Checked || this.chkAddrShown.Checked;
            this.cmbFontSize.Enabled =
                this.chkIdShown.Checked || this.chkAddrShown.Checked;

            this.lblFontColor.Enabled =
                this.chkIdShown.Checked || this.chkAddrShown.Checked;
            this.cmbFontColor.Enabled =
                this.chkIdShown.Checked || this.chkAddrShown.Checked;

            this.lblAddrCount.Enabled = this.chkAddrShown.Checked;
            this.cmbAddrCount.Enabled = this.chkAddrShown.Checked;
        }

        private void ChkBackUsed_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The spacing and colour inputs are enabled only while the grid is shown.
        /// </summary>
        private void ChkGrid_CheckedChanged(object sender, EventArgs e)
        {
            this.nudIH.Enabled = this.chkGrid.Checked;
            this.nudIV.Enabled = this.chkGrid.Checked;
            this.cmbGridColor.Enabled = this.chkGrid.Checked;
        }

        /// <summary>
        /// Sets IsFix on shapes right away as the box is toggled, not when OK is pressed. Each
        /// child of a UnionShape is set one by one; any other shape is set only if it is a
        /// BaseSelectedControl.
        /// </summary>
        private void ChkLock_CheckedChanged(object sender, EventArgs e)
        {
            // 边框编辑器--设置锁定状态
            foreach (var pageID in ProjectControl.Instance.ProjectPagesControl.GetAllPages())
            {
                foreach (HMIWindow_V2 p in pageID.Values)
                {
                    foreach (var shape in p.shapes)
                    {
                        if (shape is UnionShape)
                        {
                            var uShape = shape as UnionShape;
                            foreach (var item in uShape.shapes)
                            {
                                (item as BaseSelectedControl).IsFix = this.chkLock.Checked;
                            }
                        }
                        else if (shape is BaseSelectedControl)
                        {
                            (shape as BaseSelectedControl).IsFix = this.chkLock.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the backup directory reported by the file module in Explorer.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string path = HMICore.Ins.ProjectManager.FModule.BakDir;

            // 调用 Process类中带参数的Strart方法

            Process.Start("explorer.exe", @path);
        }

        /// <summary>
        /// Shows the backup interval input only while timed backup is enabled. The designer starts
        /// the panel hidden.
        /// </summary>
        private void chkBackUpEnable_CheckedChanged(object sender, EventArgs e)
        {
            panelBackUp.Visible = chkBackUpEnable.Checked;
        }

        /// <summary>
        /// Designer-created controls. They are built and laid out in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox grpDisplay;
        private System.Windows.Forms.TableLayoutPanel tlpDisplay;
        private System.Windows.Forms.CheckBox chkIdShown;
        private System.Windows.Forms.CheckBox chkAddrShown;
        private System.Windows.Forms.GroupBox grpGrid;
        private System.Windows.Forms.CheckBox chkGrid;
        private System.Windows.Forms.CheckBox chkLock;
        private UserControls.XJInput cmbGridColor;
        private UserControls.XJInput nudIV;
        private UserControls.XJInput nudIH;
        private System.Windows.Forms.TableLayoutPanel tlpGrid;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.ComboBox cmbFontSize;
        private System.Windows.Forms.Label lblFontColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbFontColor;
        private System.Windows.Forms.Label lblAddrCount;
        private System.Windows.Forms.ComboBox cmbAddrCount;
        private System.Windows.Forms.CheckBox chkAlignUsed;
        private System.Windows.Forms.TabPage tabPage1;
        private NumberTextBox txtMaxBackUp;
        private Label label1;
        private Label label2;
        private Button button1;
        private Label label4;
        private NumericUpDown nudBackUpTime;
        private Label label3;
        private CheckBox chkBackUpEnable;
        private Panel panelBackUp;
        private CheckBox chkBackUsed;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbBackColor;
        private TabPage tabPage4;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox ckbRemember;
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose goes straight
        /// to the base class.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tabs: display, grid, backup and memory. The background colour checkbox and
        /// picker are created hidden. The backup file limit box accepts 1–100, and the grid spacing
        /// inputs have a minimum of 4 and a maximum of 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpDisplay = new System.Windows.Forms.GroupBox();
            this.tlpDisplay = new System.Windows.Forms.TableLayoutPanel();
            this.chkIdShown = new System.Windows.Forms.CheckBox();
            this.chkAddrShown = new System.Windows.Forms.CheckBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.cmbFontSize = new System.Windows.Forms.ComboBox();
            this.lblFontColor = new System.Windows.Forms.Label();
            this.cmbFontColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.chkBackUsed = new System.Windows.Forms.CheckBox();
            this.cmbBackColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.lblAddrCount = new System.Windows.Forms.Label();
            this.cmbAddrCount = new System.Windows.Forms.ComboBox();
            this.chkAlignUsed = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grpGrid = new System.Windows.Forms.GroupBox();
            this.tlpGrid = new System.Windows.Forms.TableLayoutPanel();
            this.cmbGridColor = new Hmi.UI.UserControls.XJInput();
            this.nudIV = new Hmi.UI.UserControls.XJInput();
            this.nudIH = new Hmi.UI.UserControls.XJInput();
            this.chkGrid = new System.Windows.Forms.CheckBox();
            this.chkLock = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkBackUpEnable = new System.Windows.Forms.CheckBox();
            this.panelBackUp = new System.Windows.Forms.Panel();
            this.nudBackUpTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMaxBackUp = new NumberTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ckbRemember = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpDisplay.SuspendLayout();
            this.tlpDisplay.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grpGrid.SuspendLayout();
            this.tlpGrid.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelBackUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBackUpTime)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(478, 216);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpDisplay);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(470, 186);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "显示";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grpDisplay
            // 
            this.grpDisplay.Controls.Add(this.tlpDisplay);
            this.grpDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDisplay.Location = new System.Drawing.Point(3, 3);
            this.grpDisplay.Name = "grpDisplay";
            this.grpDisplay.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpDisplay.Size = new System.Drawing.Size(464, 180);
            this.grpDisplay.TabIndex = 2;
            this.grpDisplay.TabStop = false;
            this.grpDisplay.Text = "元件";
            // 
            // tlpDisplay
            // 
            this.tlpDisplay.ColumnCount = 4;
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplay.Controls.Add(this.chkIdShown, 0, 0);
            this.tlpDisplay.Controls.Add(this.chkAddrShown, 2, 0);
            this.tlpDisplay.Controls.Add(this.lblFontSize, 0, 1);
            this.tlpDisplay.Controls.Add(this.cmbFontSize, 1, 1);
            this.tlpDisplay.Controls.Add(this.lblFontColor, 0, 2);
            this.tlpDisplay.Controls.Add(this.cmbFontColor, 1, 2);
            this.tlpDisplay.Controls.Add(this.chkBackUsed, 0, 3);
            this.tlpDisplay.Controls.Add(this.cmbBackColor, 1, 3);
            this.tlpDisplay.Controls.Add(this.lblAddrCount, 2, 1);
            this.tlpDisplay.Controls.Add(this.cmbAddrCount, 3, 1);
            this.tlpDisplay.Controls.Add(this.chkAlignUsed, 2, 2);
            this.tlpDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDisplay.Location = new System.Drawing.Point(10, 19);
            this.tlpDisplay.Name = "tlpDisplay";
            this.tlpDisplay.RowCount = 4;
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplay.Size = new System.Drawing.Size(451, 158);
            this.tlpDisplay.TabIndex = 2;
            // 
            // chkIdShown
            // 
            this.chkIdShown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkIdShown.AutoSize = true;
            this.tlpDisplay.SetColumnSpan(this.chkIdShown, 2);
            this.chkIdShown.Location = new System.Drawing.Point(6, 6);
            this.chkIdShown.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkIdShown.Name = "chkIdShown";
            this.chkIdShown.Size = new System.Drawing.Size(88, 21);
            this.chkIdShown.TabIndex = 2;
            this.chkIdShown.Text = "显示元件ID";
            this.chkIdShown.UseVisualStyleBackColor = true;
            // 
            // chkAddrShown
            // 
            this.chkAddrShown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAddrShown.AutoSize = true;
            this.tlpDisplay.SetColumnSpan(this.chkAddrShown, 2);
            this.chkAddrShown.Location = new System.Drawing.Point(226, 6);
            this.chkAddrShown.Name = "chkAddrShown";
            this.chkAddrShown.Size = new System.Drawing.Size(99, 21);
            this.chkAddrShown.TabIndex = 2;
            this.chkAddrShown.Text = "显示元件地址";
            this.chkAddrShown.UseVisualStyleBackColor = true;
            // 
            // lblFontSize
            // 
            this.lblFontSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(10, 42);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(56, 17);
            this.lblFontSize.TabIndex = 7;
            this.lblFontSize.Text = "文字尺寸";
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontSize.FormattingEnabled = true;
            this.cmbFontSize.Location = new System.Drawing.Point(72, 40);
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.Size = new System.Drawing.Size(121, 25);
            this.cmbFontSize.TabIndex = 8;
            // 
            // lblFontColor
            // 
            this.lblFontColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFontColor.AutoSize = true;
            this.lblFontColor.Location = new System.Drawing.Point(10, 77);
            this.lblFontColor.Name = "lblFontColor";
            this.lblFontColor.Size = new System.Drawing.Size(56, 17);
            this.lblFontColor.TabIndex = 9;
            this.lblFontColor.Text = "文字颜色";
            // 
            // cmbFontColor
            // 
            this.cmbFontColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbFontColor.BackColor = System.Drawing.Color.Black;
            this.cmbFontColor.Color = System.Drawing.Color.Black;
            this.cmbFontColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFontColor.DropDownHeight = 1;
            this.cmbFontColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontColor.DropDownWidth = 1;
            this.cmbFontColor.FormattingEnabled = true;
            this.cmbFontColor.IntegralHeight = false;
            this.cmbFontColor.ItemHeight = 16;
            this.cmbFontColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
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
            this.cmbFontColor.Location = new System.Drawing.Point(72, 74);
            this.cmbFontColor.Name = "cmbFontColor";
            this.cmbFontColor.Size = new System.Drawing.Size(121, 22);
            this.cmbFontColor.TabIndex = 10;
            // 
            // chkBackUsed
            // 
            this.chkBackUsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBackUsed.AutoSize = true;
            this.chkBackUsed.Location = new System.Drawing.Point(6, 106);
            this.chkBackUsed.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkBackUsed.Name = "chkBackUsed";
            this.chkBackUsed.Size = new System.Drawing.Size(63, 21);
            this.chkBackUsed.TabIndex = 2;
            this.chkBackUsed.Text = "背景色";
            this.chkBackUsed.UseVisualStyleBackColor = true;
            this.chkBackUsed.Visible = false;
            // 
            // cmbBackColor
            // 
            this.cmbBackColor.BackColor = System.Drawing.Color.White;
            this.cmbBackColor.Color = System.Drawing.Color.White;
            this.cmbBackColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBackColor.DropDownHeight = 1;
            this.cmbBackColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackColor.DropDownWidth = 1;
            this.cmbBackColor.FormattingEnabled = true;
            this.cmbBackColor.IntegralHeight = false;
            this.cmbBackColor.ItemHeight = 16;
            this.cmbBackColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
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
            this.cmbBackColor.Location = new System.Drawing.Point(72, 106);
            this.cmbBackColor.Name = "cmbBackColor";
            this.cmbBackColor.Size = new System.Drawing.Size(121, 22);
            this.cmbBackColor.TabIndex = 5;
            this.cmbBackColor.Visible = false;
            // 
            // lblAddrCount
            // 
            this.lblAddrCount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAddrCount.AutoSize = true;
            this.lblAddrCount.Location = new System.Drawing.Point(230, 42);
            this.lblAddrCount.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblAddrCount.Name = "lblAddrCount";
            this.lblAddrCount.Size = new System.Drawing.Size(80, 17);
            this.lblAddrCount.TabIndex = 11;
            this.lblAddrCount.Text = "显示地址个数";
            // 
            // cmbAddrCount
            // 
            this.cmbAddrCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbAddrCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddrCount.FormattingEnabled = true;
            this.cmbAddrCount.Location = new System.Drawing.Point(313, 40);
            this.cmbAddrCount.Name = "cmbAddrCount";
            this.cmbAddrCount.Size = new System.Drawing.Size(121, 25);
            this.cmbAddrCount.TabIndex = 12;
            // 
            // chkAlignUsed
            // 
            this.chkAlignUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAlignUsed.AutoSize = true;
            this.tlpDisplay.SetColumnSpan(this.chkAlignUsed, 2);
            this.chkAlignUsed.Location = new System.Drawing.Point(226, 75);
            this.chkAlignUsed.Name = "chkAlignUsed";
            this.chkAlignUsed.Size = new System.Drawing.Size(87, 21);
            this.chkAlignUsed.TabIndex = 13;
            this.chkAlignUsed.Text = "显示对齐线";
            this.chkAlignUsed.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.grpGrid);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(470, 186);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "栅格";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grpGrid
            // 
            this.grpGrid.Controls.Add(this.tlpGrid);
            this.grpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGrid.Location = new System.Drawing.Point(3, 3);
            this.grpGrid.Name = "grpGrid";
            this.grpGrid.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpGrid.Size = new System.Drawing.Size(464, 180);
            this.grpGrid.TabIndex = 2;
            this.grpGrid.TabStop = false;
            this.grpGrid.Text = "栅格";
            // 
            // tlpGrid
            // 
            this.tlpGrid.ColumnCount = 2;
            this.tlpGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 223F));
            this.tlpGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGrid.Controls.Add(this.cmbGridColor, 0, 2);
            this.tlpGrid.Controls.Add(this.nudIV, 1, 1);
            this.tlpGrid.Controls.Add(this.nudIH, 0, 1);
            this.tlpGrid.Controls.Add(this.chkGrid, 0, 0);
            this.tlpGrid.Controls.Add(this.chkLock, 1, 0);
            this.tlpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGrid.Location = new System.Drawing.Point(10, 19);
            this.tlpGrid.Name = "tlpGrid";
            this.tlpGrid.RowCount = 4;
            this.tlpGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGrid.Size = new System.Drawing.Size(451, 158);
            this.tlpGrid.TabIndex = 8;
            // 
            // cmbGridColor
            // 
            this.cmbGridColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbGridColor.CustomSize = "59";
            this.cmbGridColor.Location = new System.Drawing.Point(3, 69);
            this.cmbGridColor.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cmbGridColor.MaximumSize = new System.Drawing.Size(5833, 38);
            this.cmbGridColor.Name = "cmbGridColor";
            this.cmbGridColor.Size = new System.Drawing.Size(184, 33);
            this.cmbGridColor.TabIndex = 6;
            this.cmbGridColor.XJAllowEmpty = true;
            this.cmbGridColor.XJColor = System.Drawing.Color.Black;
            this.cmbGridColor.XJDataSource = "";
            this.cmbGridColor.XJDecimalPlaces = 0;
            this.cmbGridColor.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbGridColor.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ColorPick;
            this.cmbGridColor.XJInputValue = "Color";
            this.cmbGridColor.XJlbDescribe = "栅格颜色";
            this.cmbGridColor.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cmbGridColor.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbGridColor.XJVerfityMode = Hmi.UI.Verfity.None;
            this.cmbGridColor.XJVerifyMax = false;
            // 
            // nudIV
            // 
            this.nudIV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudIV.CustomSize = "59";
            this.nudIV.Location = new System.Drawing.Point(223, 37);
            this.nudIV.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.nudIV.MaximumSize = new System.Drawing.Size(5833, 38);
            this.nudIV.Name = "nudIV";
            this.nudIV.Size = new System.Drawing.Size(184, 27);
            this.nudIV.TabIndex = 5;
            this.nudIV.XJAllowEmpty = true;
            this.nudIV.XJColor = System.Drawing.Color.Black;
            this.nudIV.XJDataSource = "";
            this.nudIV.XJDecimalPlaces = 0;
            this.nudIV.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.nudIV.XJInputBoxStyle = Hmi.UI.InputBoxStyle.NumberDecical;
            this.nudIV.XJInputValue = "0";
            this.nudIV.XJlbDescribe = "垂直间距";
            this.nudIV.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudIV.XJMinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudIV.XJVerfityMode = Hmi.UI.Verfity.None;
            this.nudIV.XJVerifyMax = false;
            // 
            // nudIH
            // 
            this.nudIH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudIH.CustomSize = "59";
            this.nudIH.Location = new System.Drawing.Point(3, 34);
            this.nudIH.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.nudIH.MaximumSize = new System.Drawing.Size(5833, 38);
            this.nudIH.Name = "nudIH";
            this.nudIH.Size = new System.Drawing.Size(184, 33);
            this.nudIH.TabIndex = 4;
            this.nudIH.XJAllowEmpty = true;
            this.nudIH.XJColor = System.Drawing.Color.Black;
            this.nudIH.XJDataSource = "";
            this.nudIH.XJDecimalPlaces = 0;
            this.nudIH.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.nudIH.XJInputBoxStyle = Hmi.UI.InputBoxStyle.NumberDecical;
            this.nudIH.XJInputValue = "";
            this.nudIH.XJlbDescribe = "水平间距";
            this.nudIH.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudIH.XJMinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudIH.XJVerfityMode = Hmi.UI.Verfity.None;
            this.nudIH.XJVerifyMax = false;
            // 
            // chkGrid
            // 
            this.chkGrid.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGrid.AutoSize = true;
            this.chkGrid.Location = new System.Drawing.Point(6, 6);
            this.chkGrid.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkGrid.Name = "chkGrid";
            this.chkGrid.Size = new System.Drawing.Size(75, 21);
            this.chkGrid.TabIndex = 7;
            this.chkGrid.Text = "显示栅格";
            this.chkGrid.UseVisualStyleBackColor = true;
            // 
            // chkLock
            // 
            this.chkLock.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkLock.AutoSize = true;
            this.chkLock.Location = new System.Drawing.Point(226, 6);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new System.Drawing.Size(99, 21);
            this.chkLock.TabIndex = 7;
            this.chkLock.Text = "锁定所有元件";
            this.chkLock.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkBackUpEnable);
            this.tabPage1.Controls.Add(this.panelBackUp);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtMaxBackUp);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(470, 186);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "  备份";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkBackUpEnable
            // 
            this.chkBackUpEnable.AutoSize = true;
            this.chkBackUpEnable.Location = new System.Drawing.Point(26, 71);
            this.chkBackUpEnable.Name = "chkBackUpEnable";
            this.chkBackUpEnable.Size = new System.Drawing.Size(99, 21);
            this.chkBackUpEnable.TabIndex = 8;
            this.chkBackUpEnable.Text = "启用定时备份";
            this.chkBackUpEnable.UseVisualStyleBackColor = true;
            this.chkBackUpEnable.CheckedChanged += new System.EventHandler(this.chkBackUpEnable_CheckedChanged);
            // 
            // panelBackUp
            // 
            this.panelBackUp.Controls.Add(this.nudBackUpTime);
            this.panelBackUp.Controls.Add(this.label4);
            this.panelBackUp.Controls.Add(this.label3);
            this.panelBackUp.Location = new System.Drawing.Point(21, 98);
            this.panelBackUp.Name = "panelBackUp";
            this.panelBackUp.Size = new System.Drawing.Size(246, 44);
            this.panelBackUp.TabIndex = 7;
            this.panelBackUp.Visible = false;
            // 
            // nudBackUpTime
            // 
            this.nudBackUpTime.Location = new System.Drawing.Point(111, 9);
            this.nudBackUpTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nudBackUpTime.Name = "nudBackUpTime";
            this.nudBackUpTime.Size = new System.Drawing.Size(100, 23);
            this.nudBackUpTime.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(213, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "分";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "定时备份间隔时间:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(131, 67);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(114, 26);
            this.button1.TabIndex = 3;
            this.button1.Text = "打开备份文件夹";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "(此项需要重新打开工程才可生效)";
            // 
            // txtMaxBackUp
            // 
            this.txtMaxBackUp.BInputDouble = true;
            this.txtMaxBackUp.BInputNegative = false;
            this.txtMaxBackUp.BLimitRange = true;
            this.txtMaxBackUp.Degree = 0;
            this.txtMaxBackUp.DigitValue = 1D;
            this.txtMaxBackUp.Location = new System.Drawing.Point(131, 26);
            this.txtMaxBackUp.MaxValue = 100D;
            this.txtMaxBackUp.MinValue = 1D;
            this.txtMaxBackUp.Name = "txtMaxBackUp";
            this.txtMaxBackUp.Size = new System.Drawing.Size(100, 23);
            this.txtMaxBackUp.TabIndex = 1;
            this.txtMaxBackUp.Text = "1";
            this.txtMaxBackUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "临时文件最大上限:";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tableLayoutPanel1);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(470, 186);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "记忆";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel1.Controls.Add(this.ckbRemember, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(464, 180);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ckbRemember
            // 
            this.ckbRemember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckbRemember.AutoSize = true;
            this.ckbRemember.Location = new System.Drawing.Point(49, 30);
            this.ckbRemember.Name = "ckbRemember";
            this.ckbRemember.Size = new System.Drawing.Size(99, 21);
            this.ckbRemember.TabIndex = 0;
            this.ckbRemember.Text = "启用控件记忆";
            this.ckbRemember.UseVisualStyleBackColor = true;
            // 
            // PerferenceSetFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 262);
            this.Controls.Add(this.tabControl1);
            this.Name = "PerferenceSetFrm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "偏好设置";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpDisplay.ResumeLayout(false);
            this.tlpDisplay.ResumeLayout(false);
            this.tlpDisplay.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.grpGrid.ResumeLayout(false);
            this.tlpGrid.ResumeLayout(false);
            this.tlpGrid.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panelBackUp.ResumeLayout(false);
            this.panelBackUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBackUpTime)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
