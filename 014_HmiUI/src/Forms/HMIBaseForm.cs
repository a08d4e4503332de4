/*
 * Base dialog for editing windows, with a bottom bar of OK, Cancel, Apply and Help buttons that
 * call virtual hooks for subclasses to override. Multi-page dialogs call InitMainPag and then
 * AddSubPage for each page. AddSubPage adds a tab and chains the page's OK and Cancel handlers so
 * they run before the form's own OnOk or OnCancel. On Load, the form turns layout panels taller
 * than the screen working area into scrolling ones, and it shows or hides every sound selection
 * panel according to the project's feature setting. DialogResult is hidden by a property that
 * holds the result back while an OK click is being handled.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Modules.Enums;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Tool;
using System;
using System.IO;
using System.Windows.Forms;

namespace Hmi.UI.Forms
{
    /// <summary>
    /// 基础窗口类
    /// </summary>
    public class HMIBaseForm : Form
    {
        /// <summary>
        /// 确认事件委托
        /// </summary>
        delegate void OnOKDelagate();

        /// <summary>
        /// 确认事件
        /// </summary>
        OnOKDelagate OnOKEvent;

        /// <summary>
        /// 取消事件委托
        /// </summary>
        delegate void OnCancelDelagate();

        /// <summary>
        /// 取消事件
        /// </summary>
        OnCancelDelagate OnCancelEvent;

        /// <summary>
        /// 属性更新委托
        /// </summary>
        protected UpdatePropertyDel updatePropertyDel;
        
        /// <summary>
        /// 窗口下方底部布局
        /// </summary>
        private TableLayoutPanel tlpBottom;
        /// <summary>
        /// 确认按钮
        /// </summary>
        protected Button btnOk;
        /// <summary>
        /// 取消按钮
        /// </summary>
        protected Button btnCancel;
        /// <summary>
        /// 帮助按钮
        /// </summary>
        protected Button btnHelp;
        /// <summary>
        /// 应用按钮
        /// </summary>
        protected Button btnApply;

        /// <summary>
        /// 是否第一次打开
        /// </summary>
        protected bool isOpenFirst = false;

        /// <summary>
        /// 帮助文件路径
        /// </summary>
        string helpFile = HMIBaseTool.Ins.Env.AppRootDir + @"Resources\HMIHelp.chm";

        /// <summary>
        /// 是否支持声音组件
        /// </summary>
        bool supportSound = true;

        /// <summary>
        /// 选项卡
        /// </summary>
        TabControl mainTab = new TabControl();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public HMIBaseForm()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // isOpenFirst is still false here, so this overrides the designer's hidden state and
            // shows the Apply button; the button starts disabled until SetBtnApplyEnable(true) is
            // called.
            btnApply.Visible = !isOpenFirst;
            ShowInTaskbar = false;
            this.Load += HMIBaseForm_Load;
            btnHelp.Click += BtnHelp_Click;
            btnApply.Click += BtnApply_Click;
            // supportSound stays true unless a project is open; in that case, the project's sound
            // feature setting decides whether SoundSetPanel controls are shown on Load.
            if (UIHelper.Ins.Project != null)
            {
                supportSound = ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.C_SoundSelect);
            }
        }

        /// <summary>
        /// 完整参数构造函数
        /// </summary>
        /// <param name="updatePropertyDel">属性更新委托</param>
        /// <param name="isOnCreate">是否第一次打开</param>
        public HMIBaseForm(UpdatePropertyDel updatePropertyDel, bool isOnCreate)
        {
            // Same setup as the parameterless constructor, but it also keeps the update delegate
            // for subclasses and hides Apply when isOnCreate is true.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.updatePropertyDel = updatePropertyDel;
            this.isOpenFirst = isOnCreate;
            btnApply.Visible = !this.isOpenFirst;
            if (UIHelper.Ins.Project != null)
            {
                supportSound = ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.C_SoundSelect);
            }
            this.Load += HMIBaseForm_Load;
            btnHelp.Click += BtnHelp_Click;
            btnApply.Click += BtnApply_Click;
        }

        #region protected

        /// <summary>
        /// 单击确认按钮后执行事件
        /// </summary>
        protected virtual void OnOk()
        {
            // Does nothing, so the OK result set by BtnOk_Click stands; an override can set
            // DialogResult to None to keep the dialog open.
            return;
        }

        /// <summary>
        /// 单击取消按钮后执行事件
        /// </summary>
        protected virtual void OnCancel()
        {
            // Replaces the Retry that BtnCancel_Click sets first, so an override that skips this
            // base call leaves Retry as the result.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 单击应用按钮后执行事件
        /// </summary>
        protected virtual void OnApply()
        {
            // None keeps the dialog open after Apply; the button stays disabled until
            // SetBtnApplyEnable(true) is called.
            DialogResult = DialogResult.None;
            btnApply.Enabled = false;
        }

        /// <summary>
        /// 设置帮助关键词
        /// </summary>
        /// <returns>帮助关键词</returns>
        protected virtual string OnHelp()
        {
            // The returned string is the keyword that BtnHelp_Click hands to Help.ShowHelp.
            return string.Empty;
        }
        #endregion

        #region private

        /// <summary>
        /// 单击确认按钮事件
        /// </summary>
        /// <param name="sender">发送消息实例</param>
        /// <param name="e">事件参数</param>
        protected virtual void BtnOk_Click(object sender, EventArgs e)
        {
            // Both global handlers are told about the edit before the OK hooks run, so they fire
            // even when a hook later sets the result back to None.
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
            // Giving okResult a value switches the DialogResult setter into holding mode for the
            // rest of this click.
            okResult = DialogResult.OK;
            try
            {
                //代理执行子窗口的OK事件
                OnOKEvent?.Invoke();
                // Sub-page OK handlers run first, in the order AddSubPage added them, and the
                // form's own OnOk runs after them.
                OnOk();
            }
            finally
            {
                // Runs even if a hook throws. okResult is cleared before the assignment so the
                // setter writes straight to the base form. Example: OnOk sets None, okResult
                // becomes None, and the form gets None and stays open.
                DialogResult result = okResult.Value;
                okResult = null;
                this.DialogResult = result;
            }
        }

        // Mono closes a modal form as soon as its DialogResult turns OK, even when OnOk sets it
        // back to None: while OK runs, the result is kept here and given to the form at the end.
        private DialogResult? okResult;

        /// <summary>
        /// Hides rather than overrides Form.DialogResult, so only assignments made through an
        /// HMIBaseForm or subclass reference are held; code holding a plain Form reference reaches
        /// the base property directly.
        /// </summary>
        public new DialogResult DialogResult
        {
            get { return okResult ?? base.DialogResult; }
            set { if (okResult.HasValue) okResult = value; else base.DialogResult = value; }
        }

        /// <summary>
        /// 单击取消按钮事件
        /// </summary>
        /// <param name="sender">发送消息实例</param>
        /// <param name="e">事件参数</param>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            // Retry is set before any hook runs; sub-page cancel handlers run next, then OnCancel.
            this.DialogResult = DialogResult.Retry;
            //代理执行子窗口的取消事件
            OnCancelEvent?.Invoke();
            OnCancel();
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            OnApply();
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            // Nothing happens when the help file is missing.
            if (File.Exists(helpFile))
            {
                Help.ShowHelp(this, this.helpFile, this.OnHelp());
            }
        }

        /// <summary>
        /// 添加多个页面点击处理事件(先初始化主页面，再添加子页面)
        /// </summary>
        /// <param name="mainFrm">主窗体</param>
        protected void InitMainPag(Form mainFrm)
        {
            // mainTab is created with the form, and this attaches it to fill mainFrm, which may be
            // this form or another one; pages added with AddSubPage become visible only once this
            // has run.
            mainFrm.Controls.Add(mainTab);
            mainTab.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 添加多个页面点击处理事件(先初始化主页面，再添加子页面)
        /// </summary>
        /// <param name="subCtrl">子页面</param>
        protected void AddSubPage(BasePage subCtrl)
        {
            System.Windows.Forms.TabPage tabPg = new System.Windows.Forms.TabPage();
            tabPg.Name = subCtrl.Name;
            // The tab caption comes from the page's Tag, so Tag must be set; a null Tag throws
            // here.
            tabPg.Text = subCtrl.Tag.ToString();
            //窗体OK事件
            OnOKEvent += subCtrl.OnOK;
            // The page gets a reference back to this form, and its OnOK and OnCancel join the
            // multicast delegates that the OK and Cancel clicks invoke; adding the same page twice
            // registers its handlers twice.
            subCtrl.baseForm = this;
            //窗体取消事件
            OnCancelEvent += new OnCancelDelagate(subCtrl.OnCancel);
            tabPg.Margin = new Padding(3);
            tabPg.AutoScroll = true;
            tabPg.Controls.Add(subCtrl);
            mainTab.Controls.Add(tabPg);
        }
        #endregion

        private void HMIBaseForm_Load(object sender, EventArgs e)
        {
            // Runs on Load, when the form's size and all its controls exist. The bottom button bar
            // is a TableLayoutPanel too, so it also goes through SetScreenHeight.
            AdaptScreen(this.Controls);
            foreach (Control control in this.Controls)
            {
                SetSupportSound(control);
            }
        }

        /// <summary>
        /// 设置应用按钮的状态
        /// </summary>
        /// <param name="enable">true/false</param>
        public void SetBtnApplyEnable(bool enable)
        {
            if (btnApply.Enabled != enable)
            {
                btnApply.Enabled = enable;
            }
        }

        /// <summary>
        /// 声音选择控件是否显示处理
        /// </summary>
        /// <param name="control"></param>
        private void SetSupportSound(Control control)
        {
            // Exact type match: a class derived from SoundSetPanel is not shown or hidden here,
            // though its children are still visited.
            if(control.GetType() == typeof(UI.UserControls.SoundSetPanel))
            {
                control.Visible = supportSound;
            }
            if (control.Controls.Count > 0)
            {
                foreach (var item in control.Controls)
                {
                    SetSupportSound((Control)item);
                }
            }
        }
        /// <summary>
        /// 设置屏幕显示效果
        /// </summary>
        protected void SetScreenHeight(TableLayoutPanel tlp)
        {
            // The check uses the form's height for every panel passed in, not the panel's own
            // height.
            int screenHeight = SystemInformation.WorkingArea.Height;
            // Example: with a working area of 1040 and a form of 1100, the form is cut to 1040 and
            // the panel scrolls; with a form of 900, nothing changes.
            if (this.Height < screenHeight)
                return;

            //重新设置效果为显示滚动条
            System.Collections.Generic.List<RowStyle> list = new System.Collections.Generic.List<RowStyle>();
            // RowStyles must hold at least RowCount entries, or the indexer throws.
            int rowCount = tlp.RowCount;
            for (int i = 0; i < rowCount; i++)
                list.Add(tlp.RowStyles[i]);
            // Rows and styles are cleared and rebuilt around turning on AutoScroll and resizing
            // the form, and the same styles and row count are restored afterwards.
            tlp.RowCount = 0;
            tlp.RowStyles.Clear();
            tlp.AutoScroll = true;
            if (this.Height > screenHeight)
                this.Height = screenHeight;
            foreach (var item in list)
                tlp.RowStyles.Add(item);
            tlp.RowCount = rowCount;
        }

        protected int AdaptScreen(Control.ControlCollection ctrls)
        {
            foreach (Control ctrl in ctrls)
            {
                // Exact type checks: subclasses of TabControl or TableLayoutPanel fall to the
                // recursive branch instead.
                if (ctrl.GetType() == typeof(TabControl))
                {
                    TabControl.TabPageCollection tabPages = (ctrl as TabControl).TabPages;
                    foreach (TabPage tabPg in tabPages)
                    {
                        // Only the first TableLayoutPanel directly on each tab page is adjusted;
                        // controls nested deeper inside the tab are not searched.
                        foreach (var item in tabPg.Controls)
                        {
                            if (item.GetType() == typeof(TableLayoutPanel))
                            {
                                SetScreenHeight(item as TableLayoutPanel);
                                break;
                            }
                        }
                    }
                }
                else if (ctrl.GetType() == typeof(TableLayoutPanel))
                {
                    SetScreenHeight(ctrl as TableLayoutPanel);
                    // The layout panel is adjusted, but its children are not visited.
                    continue;
                }
                else
                    AdaptScreen(ctrl.Controls);
            }
            // The return value is always 0.
            return 0;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tlpBottom = new TableLayoutPanel();
            btnOk = new Button();
            btnHelp = new Button();
            btnCancel = new Button();
            btnApply = new Button();
            tlpBottom.SuspendLayout();
            SuspendLayout();
            // 
            // tlpBottom
            // 
            tlpBottom.ColumnCount = 6;
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            tlpBottom.ColumnStyles.Add(new ColumnStyle());
            tlpBottom.ColumnStyles.Add(new ColumnStyle());
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpBottom.Controls.Add(btnOk, 1, 0);
            tlpBottom.Controls.Add(btnHelp, 4, 0);
            tlpBottom.Controls.Add(btnCancel, 2, 0);
            tlpBottom.Controls.Add(btnApply, 3, 0);
            tlpBottom.Dock = DockStyle.Bottom;
            tlpBottom.Location = new System.Drawing.Point(0, 674);
            tlpBottom.Name = "tlpBottom";
            tlpBottom.RowCount = 1;
            tlpBottom.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBottom.Size = new System.Drawing.Size(503, 40);
            tlpBottom.TabIndex = 0;
            // 
            // btnOk
            // 
            btnOk.Dock = DockStyle.Fill;
            btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnOk.Location = new System.Drawing.Point(161, 6);
            btnOk.Margin = new Padding(3, 6, 3, 6);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(79, 28);
            btnOk.TabIndex = 0;
            btnOk.Text = "确 定";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += BtnOk_Click;
            // 
            // btnHelp
            // 
            btnHelp.Dock = DockStyle.Fill;
            btnHelp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnHelp.Location = new System.Drawing.Point(416, 6);
            btnHelp.Margin = new Padding(3, 6, 3, 6);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(79, 28);
            btnHelp.TabIndex = 2;
            btnHelp.Text = "帮 助";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Visible = false;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Dock = DockStyle.Fill;
            btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnCancel.Location = new System.Drawing.Point(246, 6);
            btnCancel.Margin = new Padding(3, 6, 3, 6);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(79, 28);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "取 消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // btnApply
            // 
            btnApply.Dock = DockStyle.Fill;
            btnApply.Enabled = false;
            btnApply.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnApply.Location = new System.Drawing.Point(331, 6);
            btnApply.Margin = new Padding(3, 6, 3, 6);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(79, 28);
            btnApply.TabIndex = 4;
            btnApply.Text = "应用";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Visible = false;
            // 
            // HMIBaseForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(503, 714);
            Controls.Add(tlpBottom);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HMIBaseForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "HMIBaseForm";
            tlpBottom.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
