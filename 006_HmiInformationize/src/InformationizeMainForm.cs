/*
 * Hosts the panel's information window: one form with a tab strip holding six plain tabs followed
 * by settings pages that implement IFunctionPage, plus a bottom row of buttons. The constructor
 * builds the controls, binds events and adds the tabs before anything else runs, and the pages are
 * initialised again on a pool thread once the form is shown. Refresh and publish go through the
 * Helper property, while the pages are built with the helper passed to the factory. Refresh and
 * publish disable five action buttons for their work and enable them again afterwards.
 */
using Hmi.Informationize.Connection;
using Hmi.Link.V2.Beans;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace Hmi.Informationize
{
    /// <summary>
    /// 信息化主界面
    /// </summary>
    public class InformationizeMainForm : Form, IMainForm
    {
        /// <summary>
        /// Used by refresh and publish; it is set from outside, so it may be null, and both
        /// handlers allow for that.
        /// </summary>
        public InformationizeHelper Helper { get; set; }

        /// <summary>
        /// Helper given to the factory; passed to the transmission and network pages when they are
        /// created.
        /// </summary>
        private InformationizeHelper dt;

        /// <summary>
        /// Volatile so the unlocked first check in the factory sees a fully built form once another
        /// thread has published it.
        /// </summary>
        private static volatile InformationizeMainForm informationizeMainForm = null;

        private static readonly object locker = new object();

        /// <summary>
        /// Settings pages in tab order; filled by AddTabPages and walked by init, publish and tab
        /// switching.
        /// </summary>
        private List<IFunctionPage> functionPages;

        /// <summary>
        /// Static and true, so the MQTT publish page is always added.
        /// </summary>
        private static bool IsMqttEnable = true;

        /// <summary>
        /// Start of the current refresh throttle window; changes only when a click resets the
        /// counter.
        /// </summary>
        private DateTime preTime = DateTime.Now;

        /// <summary>
        /// Refresh clicks counted since preTime.
        /// </summary>
        private int reqCount;

        private bool haveInit;

        /// <summary>
        /// Maps a tab index (0 to 4) to the page Name that CallCurrentpageShown and
        /// tabControl1_Deselected look up.
        /// </summary>
        private static readonly List<string> PageIndexSet = new List<string>() { "TableHistory", "TableRealTimeData", "TableAlarm", "TableSystemLog", "TableRecipe" };

        private bool PageIniting = false;

        private bool CloseAfterIniting = false;

        /// <summary>
        /// Last window state handled by Frm_SizeChanged; starts at Normal, the enum's zero value.
        /// </summary>
        private FormWindowState myWindowState;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tlpBottom;

        private System.Windows.Forms.Button BtnDownLoad;

        private System.Windows.Forms.Button btnHelp;

        private System.Windows.Forms.TableLayoutPanel tlpBase;

        private System.Windows.Forms.TabControl tabControl1;

        private System.Windows.Forms.Button BtnRefresh;

        private System.Windows.Forms.Button BtnDownloadAll;

        private System.Windows.Forms.Button BtnDownloadAllWithClose;

        private System.Windows.Forms.Button btnCancle;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Label labClose;

        private System.Windows.Forms.Label labMin;

        private System.Windows.Forms.Label labRefresh;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.Button BtnPublish;

        /// <summary>
        /// Win32 SendMessage, used with ReleaseCapture by panel1_MouseDown.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture", CharSet = CharSet.Unicode)]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Exposes the live list, not a copy, so callers see pages added later.
        /// </summary>
        public List<IFunctionPage> AllPages => functionPages;
   
        private InformationizeMainForm(InformationizeHelper informationizeHelper)
        {
            // Stored before InitializeComponent, because the load step below hands it to the pages
            // it creates.
            this.dt = informationizeHelper;
            InitializeComponent();
            // Must exist before InformationizeMainFormLoad, which adds pages to it and then
            // initialises them.
            functionPages = new List<IFunctionPage>();
            SizeChanged += Frm_SizeChanged;
            ResetUIByLanguager();
            InformationizeMainFormLoad();
        }

        /// <summary>
        /// Acts only when the window state changes, not on every resize. Because myWindowState
        /// starts at Normal, resizes in the Normal state do nothing until the window has been
        /// minimised or maximised once.
        /// </summary>
        private void Frm_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState != myWindowState)
            {
                myWindowState = WindowState;
                switch (WindowState)
                {
                    case FormWindowState.Minimized:
                        break;
                    case FormWindowState.Normal:
                        // Normal and Maximized both leave the form borderless; Minimized keeps the
                        // current style.
                        FormBorderStyle = FormBorderStyle.None;
                        break;
                    case FormWindowState.Maximized:
                        FormBorderStyle = FormBorderStyle.None;
                        break;
                    default:
                        break;
                }
            }
        }
        private void ResetUIByLanguager()
        {
        }

        /// <summary>
        /// Double-checked lock on a volatile field creates one form at a time (a new one once the last
        /// is closed). The helper passed while one is open is ignored.
        /// </summary>
        public static InformationizeMainForm InformationizeMainFormInstance(InformationizeHelper informationizeHelper)
        {
            if (informationizeMainForm == null || informationizeMainForm.IsDisposed)
            {
                lock (locker)
                {
                    if (informationizeMainForm == null || informationizeMainForm.IsDisposed)
                    {
                        informationizeMainForm = new InformationizeMainForm(informationizeHelper);
                    }
                }
            }
            return informationizeMainForm;
        }

        /// <summary>
        /// False when no form was ever made; otherwise whether its window handle exists, so a
        /// closed form that no longer has a handle also gives false. The tag is not read.
        /// </summary>
        public static bool IsInformationizeMainFormExist(string tag="") {
            if (informationizeMainForm == null)
            {
                return false;
            }
            return informationizeMainForm.IsHandleCreated;
        }

        /// <summary>
        /// Order: events first, then the six plain tabs, then the settings tabs, so the settings
        /// pages sit after index 5; only then are the pages initialised.
        /// </summary>
        private void InformationizeMainFormLoad()
        {
            BindingEvent();
            AddPages();
            AddTabPages();
            InitAllPages();
            PageIniting = false;
            if (CloseAfterIniting)
            {
                // Closes the form straight after construction when a close was asked for during
                // page setup.
                informationizeMainForm.Close();
            }
        }

        private void BindingEvent()
        {
            Shown += InformationizeMainForm_Shown;
            tabControl1.Selected += tabControl1_Selected;
            tabControl1.Deselected += tabControl1_Deselected;
            // Any close request passes through HandleBeforeClose.
            FormClosing += InformationizeMainForm_FormClosing;
        }

        /// <summary>
        /// The settings pages of the panel (transmission, network access, and the MQTT publish page
        /// where MQTT is on), each on a tab of its own.
        /// </summary>
        private void AddTabPages()
        {
            // Where(p => p != null) drops the MQTT slot when IsMqttEnable is false, so two or
            // three pages are added. The cast to IFunctionPage assumes every page implements it.
            foreach (UserControl page in new UserControl[] { new VPNFunction.TransmissionPage(dt), new NetConnectSetting.NetConnectSettingPanel(dt), IsMqttEnable ? new MQTT.MqttPublishPage() : null }.Where(p => p != null))
            {
                // The tab caption is the page's Name, the same value tab switching matches against
                // PageIndexSet.
                TabPage tab = new TabPage { Text = page.Name };
                page.Dock = DockStyle.Fill;
                tab.Controls.Add(page);
                tabControl1.Controls.Add(tab);
                functionPages.Add((IFunctionPage)page);
            }
        }

        /// <summary>
        /// Six empty tabs with no page inside; they fill tab indices 0 to 5.
        /// </summary>
        private void AddPages()
        {
            tabControl1.Controls.Add(new System.Windows.Forms.TabPage() { Text = "HistoryData" });
            tabControl1.Controls.Add(new System.Windows.Forms.TabPage() { Text = "RealTimeData" });
            tabControl1.Controls.Add(new System.Windows.Forms.TabPage() { Text = "Alarm" });
            tabControl1.Controls.Add(new System.Windows.Forms.TabPage() { Text = "Events" });
            tabControl1.Controls.Add(new System.Windows.Forms.TabPage() { Text = "Recipes" });
            tabControl1.Controls.Add(new System.Windows.Forms.TabPage() { Text = "Producing" });
        }

        /// <summary>
        /// On first showing, the form is maximised and borderless, then every page runs
        /// TableHistory_Init once more on a pool thread, so the UI thread is not held up by it.
        /// </summary>
        private void InformationizeMainForm_Shown(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            FormBorderStyle = FormBorderStyle.None;
            ThreadPool.QueueUserWorkItem(delegate (object state)
            {
                InitAllPages();
            }, null);
        }

        /// <summary>
        /// Runs TableHistory_Init on each settings page in list order.
        /// </summary>
        private void InitAllPages()
        {
            functionPages.ForEach(delegate (IFunctionPage x)
            {
                x.TableHistory_Init();
            });
        }

        /// <summary>
        /// Acts only when result.Flag is 0 or 1; other flags do nothing. A background worker calls
        /// DownLoadAll on the UI thread through Invoke, because DownLoadAll changes button state.
        /// </summary>
        public void HandleAllInfoRefreshResult(LinkProjectWithHMIInfo result)
        {
            if (result.Flag == 0 || result.Flag == 1)
            {
                BackgroundWorker bgWorker = new BackgroundWorker
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };
                // One attempt: the loop runs while retryCount is not 0 and no success, so with
                // retryCount 1 it runs once. If DownLoadAll returns true, success is true and the
                // work is not marked cancelled.
                int retryCount = 1;
                bool success = false;
                bgWorker.DoWork += delegate (object s, DoWorkEventArgs dWorkEventArgs)
                {
                    while (!bgWorker.CancellationPending && retryCount != 0 && !success)
                    {
                        retryCount--;
                        success = (bool)Invoke(new Func<bool>(DownLoadAll));
                    }
                    dWorkEventArgs.Cancel = !success;
                };
                bgWorker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs dOperationCancelEventArgs)
                {
                    // RunWorkerCompleted comes back on the thread that started the worker. An
                    // exception from the work closes the form; a plain failure only shows a
                    // message. In both cases AfterDown enables the buttons again and the worker is
                    // disposed.
                    if (dOperationCancelEventArgs.Error != null)
                    {
                        CallClose("Can't get GetJob Result.\r\n" + dOperationCancelEventArgs.Error.Message);
                    }
                    else if (!success)
                    {
                        MessageBox.Show("No response for job making require!\r\n");
                    }
                    AfterDown();
                    bgWorker.Dispose();
                };
                bgWorker.RunWorkerAsync();
            }
        }

        private void BtnDownloadAll_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disables three of the download buttons and reports success; AfterDown enables the same
        /// three.
        /// </summary>
        private bool DownLoadAll()
        {
            BtnDownLoad.Enabled
                = BtnDownloadAll.Enabled = BtnDownloadAllWithClose.Enabled = false;
            return true;
        }

        private void AfterDown()
        {
            BtnDownLoad.Enabled
            = BtnDownloadAll.Enabled = BtnDownloadAllWithClose.Enabled = true;
        }

        private void BtnDownloadAllWithClose_Click(object sender, EventArgs e)
        {
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
        }

        private void BtnDownLoad_Click(object sender, EventArgs e)
        {
            BtnRefresh.Enabled
             = BtnDownLoad.Enabled
             = BtnDownloadAll.Enabled
             = BtnPublish.Enabled
             = BtnDownloadAllWithClose.Enabled = false;

            BtnRefresh.Enabled
             = BtnDownLoad.Enabled
             = BtnDownloadAll.Enabled
             = BtnPublish.Enabled
             = BtnDownloadAllWithClose.Enabled = true;
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh throttle. The window starts at the click that resets the counter, because
            // preTime changes only on that click. Within the next 2 s, six more clicks pass
            // (previousCount runs 0 to 5). The eighth click in that window is refused.
            if (DateTime.Now.Subtract(preTime).TotalSeconds > 2.0)
            {
                reqCount = 0;
                preTime = DateTime.Now;
            }
            else
            {
                // Worked case: reqCount is 0 after the resetting click. Clicks within 2 s see
                // previousCount 0 to 5 and go through; the next one sees 6 and is refused, though
                // reqCount still grows.
                int previousCount = reqCount;
                reqCount = previousCount + 1;
                if (previousCount > 5)
                {
                    MessageBox.Show("Not Response So Fast\r\n");
                    return;
                }
            }
            BtnRefresh.Enabled
             = BtnDownLoad.Enabled
             = BtnDownloadAll.Enabled
             = BtnPublish.Enabled
             = BtnDownloadAllWithClose.Enabled = false;
            // Reads the panel's settings again and shows them on the pages; a failure is shown.
            try
            {
                // Refresh is skipped when Helper is null, but the pages are still initialised
                // again.
                Helper?.RefreshAllInfo();
                InitAllPages();
            }
            catch (Exception ex)
            {
                MessageBox.Show("发生错误:" + ex.Message);
            }
            BtnRefresh.Enabled
             = BtnDownLoad.Enabled
             = BtnDownloadAll.Enabled
             = BtnPublish.Enabled
             = BtnDownloadAllWithClose.Enabled = true;
        }

        private void BtnPublish_Click(object sender, EventArgs e)
        {
            // Without a helper nothing can be uploaded, so the buttons are left untouched.
            if (Helper == null)
            {
                return;
            }
            BtnRefresh.Enabled
             = BtnDownLoad.Enabled
             = BtnDownloadAll.Enabled
             = BtnPublish.Enabled
             = BtnDownloadAllWithClose.Enabled = false;
            try
            {
                // The pages shown so far give their settings (the network page its NetConfigLocal).
                NetConfig message = new NetConfig();
                // Every page whose handle exists writes into the same NetConfig; that shared
                // object's Info is then uploaded in one call.
                functionPages.Where(p => ((Control)p).IsHandleCreated).ToList().ForEach(p => p.OnDownloadAllClick(message));
                Helper.UploadProject(message.Info);
            }
            catch (Exception ex)
            {
                // Any failure from a page or the upload only shows a message; the buttons are
                // enabled again below in every case.
                MessageBox.Show("发生错误:" + ex.Message);
            }
            BtnRefresh.Enabled
             = BtnDownLoad.Enabled
             = BtnDownloadAll.Enabled
             = BtnPublish.Enabled
             = BtnDownloadAllWithClose.Enabled = true;
        }

        private void InformationizeMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Respects a cancel set before this handler runs, and otherwise cancels the close when
            // HandleBeforeClose returns false.
            if (!e.Cancel && !HandleBeforeClose())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Closes the form; the message is not shown.
        /// </summary>
        public void CallClose(string message)
        {
            informationizeMainForm.Close();
        }

        public bool OnDisconnected(Exception ex, string message)
        {
            // If the form's handle exists, shows the error text and then ends the process with
            // exit code -1; otherwise it does nothing.
            Action action = delegate
            {
                if (informationizeMainForm.IsHandleCreated)
                {
                    MessageBox.Show("泰科美发生严重错误:" + ex.Message + "-" + message);
                    Environment.Exit(-1);
                }
            };
            // Started asynchronously, so the caller gets true at once without waiting for the
            // message box.
            action.BeginInvoke(null, null);
            return true;
        }

        public ConnectionForm ShowConnectForm(string message)
        {
            ConnectionForm connectionForm = null;
            // Only the exact text "show" creates and shows a connection form; any other message
            // returns null, so callers must check for it.
            if (message == "show")
            {
                connectionForm = new ConnectionForm();
                connectionForm.Show();
            }
            return connectionForm;
        }

        public void ConnectFormCloseOnReconnecting()
        {
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
        }

        private void CallCurrentpageShown()
        {
            // Guards against no list, no selected tab, and tabs past the five named in
            // PageIndexSet, including all settings tabs.
            if (functionPages == null || tabControl1.SelectedIndex == -1 || tabControl1.SelectedIndex >= PageIndexSet.Count)
            {
                return;
            }
            // Example: SelectedIndex 1 looks for a page named "TableRealTimeData"; when none
            // matches, nothing is called.
            IFunctionPage functionPage = functionPages.FirstOrDefault((IFunctionPage x) => x.Name == PageIndexSet[tabControl1.SelectedIndex]);
            if (functionPage != null)
            {
                functionPage.TableHistory_Shown();
            }
        }

        private void tabControl1_Deselected(object sender, TabControlEventArgs e)
        {
            // Same index-to-name lookup as CallCurrentpageShown, but the matching page is told to
            // hide.
            if (functionPages == null || tabControl1.SelectedIndex == -1 || tabControl1.SelectedIndex >= PageIndexSet.Count)
            {
                return;
            }
            IFunctionPage functionPage = functionPages.FirstOrDefault((IFunctionPage x) => x.Name == PageIndexSet[tabControl1.SelectedIndex]);
            if (functionPage != null)
            {
                functionPage.TableHistory_Hide();
            }
        }

        private void labRefresh_Click(object sender, EventArgs e)
        {
            BtnRefresh.Enabled
             = BtnDownLoad.Enabled
             = BtnDownloadAll.Enabled
             = BtnPublish.Enabled
             = BtnDownloadAllWithClose.Enabled = false;
            BtnRefresh.Enabled
             = BtnDownLoad.Enabled
             = BtnDownloadAll.Enabled
             = BtnPublish.Enabled
             = BtnDownloadAllWithClose.Enabled = true;
        }

        private void labMin_Click(object sender, EventArgs e)
        {
        }

        private void labClose_Click(object sender, EventArgs e)
        {
        }

        public bool HandleBeforeClose()
        {
            string v = "";
            return string.Compare(v, "close") == 0;
        }

        /// <summary>
        /// Does nothing while maximised. Otherwise it releases mouse capture and sends a message to
        /// the form's own handle, with 2 as wParam.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                return;
            }
            ReleaseCapture();
            SendMessage(Handle, 161, (IntPtr)2, IntPtr.Zero);
        }

        /// <summary>
        /// Disposing the form disables the action buttons and calls Application.Exit before
        /// releasing components, so the form's lifetime is tied to the application's.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BtnRefresh.Enabled
             = BtnDownLoad.Enabled
             = BtnDownloadAll.Enabled
             = BtnPublish.Enabled
             = BtnDownloadAllWithClose.Enabled = false;
            Application.Exit();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InformationizeMainForm));
            tlpBase = new System.Windows.Forms.TableLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            tabControl1 = new System.Windows.Forms.TabControl();
            tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            btnCancle = new System.Windows.Forms.Button();
            BtnDownLoad = new System.Windows.Forms.Button();
            BtnDownloadAll = new System.Windows.Forms.Button();
            BtnDownloadAllWithClose = new System.Windows.Forms.Button();
            btnHelp = new System.Windows.Forms.Button();
            BtnRefresh = new System.Windows.Forms.Button();
            BtnPublish = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            labClose = new System.Windows.Forms.Label();
            labMin = new System.Windows.Forms.Label();
            labRefresh = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            tlpBase.SuspendLayout();
            panel2.SuspendLayout();
            tlpBottom.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // tlpBase
            // 
            resources.ApplyResources(tlpBase, "tlpBase");
            tlpBase.BackColor = System.Drawing.Color.White;
            tlpBase.Controls.Add(panel2, 0, 2);
            tlpBase.Controls.Add(panel1, 0, 1);
            tlpBase.Name = "tlpBase";
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(165)))), ((int)(((byte)(166)))));
            panel2.Controls.Add(tabControl1);
            panel2.Controls.Add(tlpBottom);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // tabControl1
            // 
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            // 
            // tlpBottom
            // 
            resources.ApplyResources(tlpBottom, "tlpBottom");
            tlpBottom.Controls.Add(btnCancle, 0, 0);
            tlpBottom.Controls.Add(BtnDownLoad, 1, 0);
            tlpBottom.Controls.Add(BtnDownloadAll, 2, 0);
            tlpBottom.Controls.Add(BtnDownloadAllWithClose, 3, 0);
            tlpBottom.Controls.Add(btnHelp, 5, 0);
            tlpBottom.Controls.Add(BtnRefresh, 6, 0);
            tlpBottom.Controls.Add(BtnPublish, 7, 0);
            tlpBottom.Name = "tlpBottom";
            // 
            // btnCancle
            // 
            resources.ApplyResources(btnCancle, "btnCancle");
            btnCancle.Name = "btnCancle";
            btnCancle.UseVisualStyleBackColor = true;
            btnCancle.Click += btnCancle_Click;
            // 
            // BtnDownLoad
            // 
            BtnDownLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(140)))), ((int)(((byte)(141)))));
            resources.ApplyResources(BtnDownLoad, "BtnDownLoad");
            BtnDownLoad.ForeColor = System.Drawing.Color.White;
            BtnDownLoad.Name = "BtnDownLoad";
            BtnDownLoad.UseVisualStyleBackColor = false;
            BtnDownLoad.Click += BtnDownLoad_Click;
            // 
            // BtnDownloadAll
            // 
            BtnDownloadAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(140)))), ((int)(((byte)(141)))));
            resources.ApplyResources(BtnDownloadAll, "BtnDownloadAll");
            BtnDownloadAll.ForeColor = System.Drawing.Color.White;
            BtnDownloadAll.Name = "BtnDownloadAll";
            BtnDownloadAll.UseVisualStyleBackColor = false;
            BtnDownloadAll.Click += BtnDownloadAll_Click;
            // 
            // BtnDownloadAllWithClose
            // 
            BtnDownloadAllWithClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(140)))), ((int)(((byte)(141)))));
            resources.ApplyResources(BtnDownloadAllWithClose, "BtnDownloadAllWithClose");
            BtnDownloadAllWithClose.ForeColor = System.Drawing.Color.White;
            BtnDownloadAllWithClose.Name = "BtnDownloadAllWithClose";
            BtnDownloadAllWithClose.UseVisualStyleBackColor = false;
            BtnDownloadAllWithClose.Click += BtnDownloadAllWithClose_Click;
            // 
            // btnHelp
            // 
            btnHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(140)))), ((int)(((byte)(141)))));
            resources.ApplyResources(btnHelp, "btnHelp");
            btnHelp.ForeColor = System.Drawing.Color.White;
            btnHelp.Name = "btnHelp";
            btnHelp.UseVisualStyleBackColor = false;
            // 
            // BtnRefresh
            // 
            BtnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(140)))), ((int)(((byte)(141)))));
            resources.ApplyResources(BtnRefresh, "BtnRefresh");
            BtnRefresh.ForeColor = System.Drawing.Color.White;
            BtnRefresh.Name = "BtnRefresh";
            BtnRefresh.UseVisualStyleBackColor = false;
            BtnRefresh.Click += BtnRefresh_Click;
            // 
            // BtnPublish
            // 
            BtnPublish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(140)))), ((int)(((byte)(141)))));
            resources.ApplyResources(BtnPublish, "BtnPublish");
            BtnPublish.ForeColor = System.Drawing.Color.White;
            BtnPublish.Name = "BtnPublish";
            BtnPublish.UseVisualStyleBackColor = false;
            BtnPublish.Click += BtnPublish_Click;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.SystemColors.Control;
            panel1.Controls.Add(label4);
            panel1.Controls.Add(labClose);
            panel1.Controls.Add(labMin);
            panel1.Controls.Add(labRefresh);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            panel1.MouseDown += panel1_MouseDown;
            // 
            // labClose
            // 
            resources.ApplyResources(labClose, "labClose");
            labClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            labClose.Name = "labClose";
            labClose.Click += labClose_Click;
            // 
            // labMin
            // 
            resources.ApplyResources(labMin, "labMin");
            labMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            labMin.Name = "labMin";
            labMin.Click += labMin_Click;
            // 
            // labRefresh
            // 
            resources.ApplyResources(labRefresh, "labRefresh");
            labRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            labRefresh.Name = "labRefresh";
            labRefresh.Click += labRefresh_Click;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(140)))), ((int)(((byte)(141)))));
            label4.Name = "label4";
            // 
            // InformationizeMainForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpBase);
            ForeColor = System.Drawing.Color.White;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            FormClosing += InformationizeMainForm_FormClosing;
            tlpBase.ResumeLayout(false);
            panel2.ResumeLayout(false);
            tlpBottom.ResumeLayout(false);
            tlpBottom.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
