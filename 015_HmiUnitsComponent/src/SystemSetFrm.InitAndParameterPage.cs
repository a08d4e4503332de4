/*
 * Builds the system settings dialog and handles its parameter and view pages, moving values
 * between the form's controls and a shared SystemSetUnit. The constructor runs FrmInitial, which
 * fills the pages from the unit or project data, and the Set methods later copy control values
 * back into that unit. Start and screen-protect pages are stored as window ids but shown as window
 * names. List choices are stored as indexes into DataSources lists. Custom font text is held in
 * unicodeBytes until saving, when it becomes a project resource keyed by its hash, and changing
 * the font flag refixes the font of shapes across the project.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.ControlInterface;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Modules.Units.NewPrjModel;
using static Hmi.Project.ProjectPages;
using Hmi.Project.Units;
using Hmi.Project.Units.Resource;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General.NewProject.Prj;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Units.Component
{
    /// <summary>
    /// 系统设置页面配置窗口
    /// </summary>
    public partial class SystemSetFrm : HMIBaseForm
    {
        private bool verifyFinished = true;
        private HMIDesc originDesc = null;
        private List<PrjDev> unSupportDevs = new List<PrjDev>();

        /// <summary>
        /// Counts copied into the unit on save; PFWNum is capped at _maxPfwNum when stored.
        /// </summary>
        private int pswNum = 5000;
        private int pfwNum = 5000;
        private int _maxPfwNum = 14000000;
        private int psbNum = 5000;

        //扫描头的串口配置
        private List<string> ports = new List<string>();
        private bool scannerBaudChanged = false;

        private ProjectDataBase prjDB = new ProjectDataBase();
        private List<OuterPrinter> printers = new List<OuterPrinter>();

        private UserDT userDT = UIHelper.Ins.Project.DataTables.UserDT;
        /// <summary>
        /// Windows whose names fill the start and screen-protect combo boxes; saving maps a chosen
        /// name back to its WinId through these lists.
        /// </summary>
        private List<HMIWindow> scrnProtectWin = new List<HMIWindow>();
        private List<HMIWindow> startWin = new List<HMIWindow>();

        /// <summary>
        /// UTF-8 bytes of the custom font text, loaded from the stored resource or a chosen file;
        /// null means no text, which hides the review link and keeps the font option off.
        /// </summary>
        private byte[] unicodeBytes = null;
        private List<int> needSaveWinIds = new List<int>();
        private System.ComponentModel.IContainer components = null;
        private SystemSetUnit systemSetUnit;
        private ProjectSetting prjSet;
        private List<HMIDesc> screenModels;
        private DeviceSelectPage deviceSelPage;
        private PrinterConfig config;
        private ScannerConfig scannerconfig;
        private string preScannerInterval;
        private string preScannerStartCode;
        private string preScannerEndCode;


        /// <summary>
        /// 系统设置页面配置窗口
        /// </summary>
        /// <param name="systemSetUnit">系统设置单元</param>
        /// <param name="index">打开的索引页面</param>
        public SystemSetFrm(SystemSetUnit systemSetUnit, int index)
        {
            // Controls must exist before the language pass and before FrmInitial reads values into
            // them.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.systemSetUnit = systemSetUnit;
            FrmInitial();
            this.DevicePage.AutoScroll = true;

            // The display and remote tabs are removed after all pages are initialised, so their
            // controls still receive loaded values but are not shown.
            SysSetTab.TabPages.Remove(this.显示);
            SysSetTab.TabPages.Remove(this.远程);

            // The index is checked against the remaining tabs; an out-of-range value leaves the
            // default tab selected.
            if (index >= 0 && index < this.SysSetTab.TabPages.Count)
            {
                this.SysSetTab.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void FrmInitial()
        {
            //初始化
            ParamterPageInit();
            // Each page reads its part of the settings into its controls as it is built.
            DisPlayerPageInit();//显示
            DevicePageInit(UIHelper.Ins.Project);//设备
            UserLinitPageInit();//安全
            ViewPageInit();
            RomotePageInit();   //远程
            ClockPageInit();    //时钟
            InitPrinterConfig();//打印机
            InitScannerConfig();//扫描头
            LoadPrjPage();      //预约工程启动页面
            GetInteractionProperty();//交互
            GetProjectExtendConfig();//工程拓展
        }

        #region 克隆代码

        /// <summary>
        /// 参数页面初始化
        /// </summary>
        private void ParamterPageInit()
        {
            // Handlers are registered before values are loaded, so setting the controls below
            // already applies the enable and visibility rules, e.g. loading IsHideCursor as true
            // disables the cursor-size controls.
            RegisterParamterEvent();
            BindStartPageAndSrnProtectPageSource();
            BindWaitTimeAndCurSizeSource();
            GetParaPageCtlValue();

            lblUnicodeFont.Text = $"{LanguageHelper.Ins.GetValueFromText("注意")}: {LanguageHelper.Ins.GetValueFromText("勾选使用自定义的字体后")}, {LanguageHelper.Ins.GetValueFromText("可在中文控件中选择多种字体显示")}, {LanguageHelper.Ins.GetValueFromText("不在导入文件中的文字将无法显示")}";
        }

        /// <summary>
        /// 绑启动画面和保护画面页面
        /// </summary>
        private void BindStartPageAndSrnProtectPageSource()
        {
            // Only user screens can be start pages; startWin keeps their order so the combo's
            // names line up with it.
            List<HMIWindow> windows = ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.UserScreen).ToList<HMIWindow>();

            startWin.AddRange(windows);
            cmbStartPage.InitControl(startWin.Select(pageName => pageName.WinName).ToList());
        }

        /// <summary>
        /// 注册参数页面事件
        /// </summary>
        private void RegisterParamterEvent()
        {
            rdoViewPage.CheckedChanged += (sender, e) =>
            {
                // The screen-protect page applies only when the view-page option is chosen.
                cmbScreenProtectPage.Enabled = rdoViewPage.Checked;
            };

            chkHideMouse.CheckedChanged += (sender, e) =>
            {
                pnlCursorSize.Enabled = !chkHideMouse.Checked;
                cmbCursorSize.Enabled = !chkHideMouse.Checked;
            };

            chkUnicodeText.CheckedChanged += (sender, e) =>
            {
                btnUnicodeTextPath.Enabled = chkUnicodeText.Checked;
                // The review link needs both the option on and some loaded text.
                lblReview.Visible = chkUnicodeText.Checked && unicodeBytes != null;
            };

            btnUnicodeTextPath.Click += (sender, e) =>
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = LanguageHelper.Ins.GetValueFromText("TEXT文本|*.txt");
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // A missing or locked file is skipped, leaving unicodeBytes as it was.
                        if (File.Exists(openFileDialog.FileName) && !FileHelper.IsFileOccupied(openFileDialog.FileName, true))
                        {
                            using (var sr = new StreamReader(openFileDialog.FileName, true))
                            {
                                // Reads with the encoding its byte order mark names (UTF-8 without
                                // one), so the stored bytes are always UTF-8 whatever the source.
                                unicodeBytes = System.Text.Encoding.UTF8.GetBytes(sr.ReadToEnd());
                            }
                            lblReview.Visible = true;
                        }
                    }
                }
            };

            lblReview.Click += (sender, e) =>
            {
                if (unicodeBytes != null)
                {
                    // The editor receives the current bytes, and only an OK result replaces them.
                    using (var form = new UnicodeEditFrm(unicodeBytes))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            unicodeBytes = form.Bytes;
                        }
                    }
                }
            };

            grpStartPage.Paint += (sender, e) =>
            {
                // Each group box is redrawn with the shared border style on every paint.
                GrpHelper.Paint(grpStartPage, GroupStyle.Border);
            };
            grpPageProtect.Paint += (sender, e) =>
            {
                GrpHelper.Paint(grpPageProtect, GroupStyle.Border);
            };
            grpMouse.Paint += (sender, e) =>
            {
                GrpHelper.Paint(grpMouse, GroupStyle.Border);
            };
            grpBeep.Paint += (sender, e) =>
            {
                GrpHelper.Paint(grpBeep, GroupStyle.Border);
            };
            grpRefresh.Paint += (sender, e) =>
            {
                GrpHelper.Paint(grpRefresh, GroupStyle.Border);
            };
            grpUnicodeFont.Paint += (sender, e) =>
            {
                GrpHelper.Paint(grpUnicodeFont, GroupStyle.Border);
            };

            cmbWaitTime.SelectedIndexChanged += CmbWaitTime_SelectedIndexChanged;
        }

        /// <summary>
        /// 绑定待机与系统显示大小数据源值
        /// </summary>
        private void BindWaitTimeAndCurSizeSource()
        {
            // The unit stores indexes into these lists rather than the shown text.
            cmbWaitTime.DataSource = DataSources.ScreenProtectTime;
            cmbCursorSize.DataSource = DataSources.CursorSize;
        }

        /// <summary>
        /// 获取参数页面属性赋值
        /// </summary>
        private void GetParaPageCtlValue()
        {
            LoadScrnProtectWin();

            // Find returns null when no window has the stored id, such as -1 for no start page, so
            // the combo gets no name.
            cmbStartPage.Text = ((HMIWindow_V2)startWin.Find(t => t.WinId == systemSetUnit.StartPage))?.WinName;
            // WaitTime is an index into ScreenProtectTime; SetParaProperty turns the shown text
            // back into that index.
            cmbWaitTime.Text = DataSources.ScreenProtectTime[systemSetUnit.WaitTime];
            rdoOffBgLed.Checked = systemSetUnit.IsOffBgLed;
            rdoViewPage.Checked = systemSetUnit.IsViewPage;
            cmbScreenProtectPage.Text = ((HMIWindow_V2)scrnProtectWin.Find(t => t.WinId == systemSetUnit.ViewPageIndex))?.WinName;
            chkHideMouse.Checked = systemSetUnit.IsHideCursor;

            // A stored size outside the list leaves the combo's current selection.
            if (systemSetUnit.CursorSize >= 0 && systemSetUnit.CursorSize < cmbCursorSize.Items.Count)
            {
                cmbCursorSize.SelectedIndex = systemSetUnit.CursorSize;
            }

            chkCloseBuzzer.Checked = systemSetUnit.IsBuzzer;
            chkPreCommRefresh.Checked = systemSetUnit.RefreshBeforeComm;

            // An empty hash means no custom font text; a hash with no stored file leaves
            // unicodeBytes null.
            if (!string.IsNullOrEmpty(systemSetUnit.UnicodeTextHash))
            {
                var original = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(systemSetUnit.UnicodeTextHash);
                if (original != null)
                {
                    unicodeBytes = original.FileData;
                }
            }

            // The option shows as on only if text was found, so a missing resource makes the next
            // save switch the flag off.
            chkUnicodeText.Checked = systemSetUnit.UnicodeFontUsed && unicodeBytes != null;
        }

        /// <summary>
        /// 设置参数属性
        /// </summary>
        private void SetParaProperty()
        {
            // Empty text stores -1; otherwise the chosen name is mapped back to its window id.
            systemSetUnit.StartPage = string.IsNullOrEmpty(cmbStartPage.Text) ? -1 : startWin.Find(t => t.WinName == cmbStartPage.Text).WinId;
            // FindIndex gives -1 when the shown text is not in the list.
            systemSetUnit.WaitTime = DataSources.ScreenProtectTime.FindIndex(t => t == cmbWaitTime.Text);
            systemSetUnit.IsViewPage = rdoViewPage.Checked;
            systemSetUnit.IsOffBgLed = rdoOffBgLed.Checked;
            systemSetUnit.ViewPageIndex = string.IsNullOrEmpty(cmbScreenProtectPage.Text) ? -1 : scrnProtectWin.Find(t => t.WinName == cmbScreenProtectPage.Text).WinId;
            if (cmbModel.SelectedItem is HMIDesc desc)
            {
                systemSetUnit.ScreenModel = desc.ScreenModel;
            }
            systemSetUnit.IsHideCursor = chkHideMouse.Checked;
            systemSetUnit.CursorSize = DataSources.CursorSize.FindIndex(t => t == cmbCursorSize.Text);
            systemSetUnit.IsBuzzer = chkCloseBuzzer.Checked;
            systemSetUnit.RefreshBeforeComm = chkPreCommRefresh.Checked;

            systemSetUnit.PSWNum = pswNum;
            // Example: a pfwNum of 5000 is stored as 5000, while a value above 14000000 would be
            // stored as 14000000.
            systemSetUnit.PFWNum = Math.Min(pfwNum, _maxPfwNum);
            systemSetUnit.PSBNum = psbNum;

            // Shape fonts are touched only when the flag changes. Union shapes are opened one
            // level and their child shapes handled like top-level ones, and when the option is
            // turned off, selected controls are also re-rendered.
            if (systemSetUnit.UnicodeFontUsed != chkUnicodeText.Checked)
            {
                systemSetUnit.UnicodeFontUsed = this.chkUnicodeText.Checked;

                foreach (var shape in ProjectControl.Instance.ProjectPagesControl.EnumlateAllShape())
                {
                    if (shape is UnionShape unionShape)
                    {
                        foreach (var subShape in unionShape.shapes)
                        {
                            if (subShape is INeedFixedFont canSetFontFixed)
                            {
                                canSetFontFixed.SetFontFixed();

                                if (!chkUnicodeText.Checked && subShape is BaseSelectedControl control)
                                {
                                    control.UpdateRender();
                                }
                            }

                        }
                    }
                    else
                    {
                        if (shape is INeedFixedFont canSetFontFixed)
                        {
                            canSetFontFixed.SetFontFixed();

                            if (!chkUnicodeText.Checked && shape is BaseSelectedControl control)
                            {
                                control.UpdateRender();
                            }
                        }
                    }
                }
            }

            // Turning the option off drops the stored font resource and clears the hash; with the
            // option on but no loaded bytes, nothing changes.
            if (!systemSetUnit.UnicodeFontUsed && !string.IsNullOrWhiteSpace(systemSetUnit.UnicodeTextHash))
            {
                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.RemoveOriginalFile(systemSetUnit.UnicodeTextHash);
                systemSetUnit.UnicodeTextHash = string.Empty;
            }
            else if (systemSetUnit.UnicodeFontUsed && unicodeBytes != null)
            {
                // A resource object is built from the bytes to obtain their hash before anything
                // is stored.
                var original = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.NewOriginalFile(unicodeBytes, null);
                string hash = original.Hash;
                // The hash of the UTF-8 bytes is the resource key; if the text is unchanged
                // nothing is written, and the old file is removed before the new one is added.
                if (hash != systemSetUnit.UnicodeTextHash)
                {
                    if (!string.IsNullOrWhiteSpace(systemSetUnit.UnicodeTextHash))
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.RemoveOriginalFile(systemSetUnit.UnicodeTextHash);
                        systemSetUnit.UnicodeTextHash = string.Empty;
                    }

                    // If adding fails, the old file is already removed, so the option is switched
                    // off and the hash stays empty.
                    if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.AddOriginalFile(original) != null)
                    {
                        systemSetUnit.UnicodeTextHash = hash;
                    }
                    else
                    {
                        systemSetUnit.UnicodeFontUsed = false;
                    }
                }
            }
        }

        private void CmbWaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label shows for every choice but the first; e.g. index 0 hides it and index 2
            // shows it.
            bool hasWaitTime = cmbWaitTime.SelectedIndex >= 1 && cmbWaitTime.SelectedIndex < cmbWaitTime.Items.Count;
            label24.Visible = hasWaitTime;
        }
        #endregion


        #region 查看
        private void ViewPageInit()
        {
            GetViewProperty();
        }
        /// <summary>
        /// View page checkboxes map one-to-one onto unit flags, and SetViewProperty writes the same
        /// fields back.
        /// </summary>
        private void GetViewProperty()
        {
            chkHMIIp.Checked = systemSetUnit.IsHmiCurIp;
            chkConnectDevice.Checked = systemSetUnit.IsConnectDevice;
            chkClock.Checked = systemSetUnit.IsClock;
            chkRomoteCommunication.Checked = systemSetUnit.IsRemoteComm;
            chkRomoteMonitor.Checked = systemSetUnit.IsRemoteMonitor;
            chkAdjust.Checked = systemSetUnit.Iscalibrate;
            chkUNotice.Checked = systemSetUnit.IsFindUDisk;
        }
        private void SetViewProperty()
        {
            systemSetUnit.IsHmiCurIp = chkHMIIp.Checked;
            systemSetUnit.IsConnectDevice = chkConnectDevice.Checked;
            systemSetUnit.IsClock = chkClock.Checked;
            systemSetUnit.IsRemoteComm = chkRomoteCommunication.Checked;
            systemSetUnit.IsRemoteMonitor = chkRomoteMonitor.Checked;
            systemSetUnit.Iscalibrate = chkAdjust.Checked;
            systemSetUnit.IsFindUDisk = chkUNotice.Checked;
        }
        #endregion
    }
}
