using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DockPanelSuite.Theme;
using Hmi.BaseTool;
using Hmi.Core.UI.Menu;
using Hmi.Frame.Comm;
using WeifenLuo.WinFormsUI.Docking;

namespace Hmi.Frame
{
    /// <summary>
    /// The editor's main window: menu bar, tool strips, a dock panel holding the page documents and
    /// the tool windows, and a status strip. Menus and tool strips are read from UnitsConvert.xml
    /// through MenuParser when the window loads; the window raises the frame's AppEvents.
    /// </summary>
    public class MainForm : Form, IMainForm
    {
        private readonly AppEvents events;
        private readonly DockPanel dockPanel;
        private readonly ToolStripPanel toolStripPanel;
        private readonly StatusStrip statusStrip;
        private readonly ToolStripStatusLabel lblState;
        private readonly ToolStripStatusLabel lblOther;
        private readonly ToolStripStatusLabel lblPlc;
        private readonly ToolStripStatusLabel lblIp;
        private readonly ToolStripStatusLabel lblMouse;
        private MenuStripEx menuStrip;
        private List<ToolStrip> toolStrips = new List<ToolStrip>();
        private BDocWindow lastActiveDoc;
        private string appTitle;

        public MainForm(AppEvents events)
        {
            this.events = events;
            Text = appTitle = "HMI";
            Size = new Size(1280, 800);
            StartPosition = FormStartPosition.CenterScreen;

            dockPanel = new DockPanel { Dock = DockStyle.Fill, DocumentStyle = DocumentStyle.DockingWindow, Theme = new PlainTheme() };
            toolStripPanel = new ToolStripPanel { Dock = DockStyle.Top };
            lblState = new ToolStripStatusLabel(LanguageHelper.Ins.GetValueFromText("就绪")) { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            lblOther = new ToolStripStatusLabel();
            lblPlc = new ToolStripStatusLabel();
            lblIp = new ToolStripStatusLabel();
            lblMouse = new ToolStripStatusLabel();
            statusStrip = new StatusStrip();
            statusStrip.Items.AddRange(new ToolStripItem[] { lblState, lblOther, lblPlc, lblIp, lblMouse });

            Controls.Add(dockPanel);
            Controls.Add(toolStripPanel);
            Controls.Add(statusStrip);

            dockPanel.ActiveDocumentChanged += (sender, e) => RaiseDocChange(e);
            dockPanel.ContentAdded += (sender, e) => this.events.OnDocAdd?.Invoke(sender, e);
            // Under Mono the panel's ActiveDocument follows focus hooks that don't run there: a page
            // brought to the front shows (VisibleChanged), which raises the change as well, once the
            // pane has finished switching (the change's handlers show and hide the page themselves).
            dockPanel.ContentAdded += (sender, e) =>
            {
                var form = e.Content.DockHandler.Form;
                form.VisibleChanged += (s, a) =>
                {
                    if (form.Visible && e.Content.DockHandler.DockState == WeifenLuo.WinFormsUI.Docking.DockState.Document && IsHandleCreated)
                        BeginInvoke(() => RaiseDocChange(a));
                };
            };
            Shown += (sender, e) => this.events.OnMainFormStarted?.Invoke(sender, e);
            FormClosing += (sender, e) => this.events.OnMainFormClosing?.Invoke(sender, e);
            FormClosed += (sender, e) => this.events.OnMainFormClosed?.Invoke(sender, e);
            // The state and language combos of the Font strip follow the project being open.
            Hmi.OBVITEC.Tool.GlobalAction.Ins.EnableStateBarBtnState += enable =>
            {
                foreach (var name in new[] { "State", "Langs" })
                    if (FindToolItem(name) is ToolStripItem item) item.Enabled = enable;
            };
        }

        /// <summary>
        /// Builds the menu bar and the tool strips from UnitsConvert.xml.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            var menu = new MenuStripEx();
            foreach (var group in MenuParser.Ins.ParseNavGroup())
            {
                group.Value.Name = group.Key;
                group.Value.Text = LanguageHelper.Ins.GetValueFromText(group.Key);
                menu.InsertItem(group.Value);
            }
            AddMainMenu(menu);
            foreach (var strip in MenuParser.Ins.ParseToolStrip())
            {
                AddToolBar(strip);
            }
            base.OnLoad(e);
        }

        public Form MForm
        {
            get { return this; }
        }

        public DockPanel DockPanel
        {
            get { return dockPanel; }
        }

        /// <summary>
        /// The menu bar; setting it replaces the one shown.
        /// </summary>
        public MenuStripEx MenuStrip
        {
            get { return menuStrip; }
            set { AddMainMenu(value); }
        }

        /// <summary>
        /// The tool strips; setting them replaces the ones shown.
        /// </summary>
        public List<ToolStrip> ToolStrip
        {
            get { return toolStrips; }
            set
            {
                foreach (var strip in toolStrips) toolStripPanel.Controls.Remove(strip);
                toolStrips = new List<ToolStrip>();
                foreach (var strip in value ?? new List<ToolStrip>()) AddToolBar(strip);
            }
        }

        public BDockContent CurActiveDoc
        {
            // The page shown in the documents' pane; the panel's ActiveDocument stays on the first page under Mono.
            get { return (dockPanel.ActiveDocumentPane?.ActiveContent ?? dockPanel.ActiveDocument) as BDockContent; }
        }

        private BDockContent changedDoc;

        /// <summary>Raises OnDocChange once for each page that comes to the front.</summary>
        private void RaiseDocChange(EventArgs e)
        {
            var doc = CurActiveDoc;
            if (doc != null && doc == changedDoc) return;
            changedDoc = doc;
            this.events.OnDocChange?.Invoke(dockPanel, e);
        }

        public void AddWindow(BDockContent wind)
        {
            wind.Show(dockPanel);
        }

        public void RemoveWindow(BDockContent wind)
        {
            wind.DockHandler.DockPanel = null;
            wind.Hide();
        }

        public void AddMainMenu(MenuStripEx menuStrip)
        {
            if (this.menuStrip != null) Controls.Remove(this.menuStrip);
            this.menuStrip = menuStrip;
            if (menuStrip == null) return;
            menuStrip.Dock = DockStyle.Top;
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
        }

        public void AddToolBar(ToolStrip toolStrip)
        {
            toolStrips.Add(toolStrip);
            toolStripPanel.Join(toolStrip, toolStripPanel.Rows.Length);
        }

        public void AddDoc(BDockContent doc, bool isreal = false)
        {
            doc.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
        }

        public void CloseDoc(BDockContent doc)
        {
            doc?.Close(); // a page with no open tab has no document (ProjectWindowFrm.RemoveWorkbench)
        }

        public void CloseAllDocs()
        {
            foreach (var doc in dockPanel.Documents.OfType<BDockContent>().ToList()) doc.Close();
        }

        public void CloseOtherDocs()
        {
            var active = CurActiveDoc;
            foreach (var doc in dockPanel.Documents.OfType<BDockContent>().Where(d => d != active).ToList()) doc.Close();
        }

        public void SelCurDoc(BDockContent doc)
        {
            doc.Activate();
        }

        /// <summary>
        /// The document whose title (without the unsaved mark) is id.
        /// </summary>
        public BDockContent FindDoc(string id)
        {
            return dockPanel.Documents.OfType<BDockContent>().FirstOrDefault(d => d.CompareText == id);
        }

        /// <summary>
        /// The tool window named name, or titled name.
        /// </summary>
        public BDockContent FindToolWin(string name)
        {
            return dockPanel.Contents.OfType<BDockContent>()
                .FirstOrDefault(c => c.DockState != WeifenLuo.WinFormsUI.Docking.DockState.Document && (c.Name == name || c.CompareText == name));
        }

        /// <summary>
        /// The first window of type T, or, with an id, the one named or titled id.
        /// </summary>
        public T GetWin<T>(string id = "") where T : class
        {
            return dockPanel.Contents.OfType<BDockContent>()
                .Where(c => string.IsNullOrEmpty(id) || c.Name == id || c.CompareText == id)
                .OfType<T>().FirstOrDefault();
        }

        public void EachWin(WinDelegate del)
        {
            foreach (var win in dockPanel.Contents.OfType<IWin>().ToList()) del(win);
        }

        public List<BDocWindow> GetMainDocs()
        {
            return dockPanel.Documents.OfType<BDocWindow>().ToList();
        }

        public void OtherInfoStatus(params string[] Para)
        {
            lblOther.Text = string.Join("  ", Para ?? new string[0]);
        }

        /// <summary>
        /// Shows the PLC devices, each port with its devices.
        /// </summary>
        public void PLCDevShown(Dictionary<string, List<string>> devs)
        {
            lblPlc.Text = devs == null ? string.Empty : string.Join("  ", devs.Select(d => d.Key + ": " + string.Join(", ", d.Value)));
        }

        public void SetAppTitle(string title)
        {
            Text = string.IsNullOrEmpty(title) ? appTitle : title + " - " + appTitle;
        }

        public void CaptureMouse(int x, int y)
        {
            lblMouse.Text = "X:" + x + " Y:" + y;
        }

        /// <summary>
        /// Shows the panel's IP address, or "auto" when it gets one automatically.
        /// </summary>
        public void IPAddrShown(bool isShown, bool isAuto, short[] ipAddr)
        {
            lblIp.Visible = isShown;
            lblIp.Text = isAuto ? "IP: " + LanguageHelper.Ins.GetValueFromText("自动获取") : "IP: " + string.Join(".", (ipAddr ?? new short[0]).Select(b => b.ToString()));
        }

        public void SetLastActiveDoc(BDocWindow doc)
        {
            lastActiveDoc = doc;
        }

        public BDocWindow GetLastActiveDoc()
        {
            return lastActiveDoc;
        }

        /// <summary>
        /// Shows the selected text's font in the Font tool strip.
        /// </summary>
        public void UpdateFontMenu(string fontName, float fontSize)
        {
            if (FindToolItem("FontName") is XJToolStripComboBox name) name.ComboBox.SelectedItem = fontName;
            if (FindToolItem("FontSize") is XJToolStripComboBox size) size.ComboBox.SelectedItem = (int)fontSize;
        }

        /// <summary>
        /// Lists the font sizes in the project's font unit: points (0) or pixels.
        /// </summary>
        public void BindFontSizeCollection(int fontUnit)
        {
            if (FindToolItem("FontSize") is XJToolStripComboBox size)
                size.ComboBox.DataSource = Enumerable.Range(4, 60).Select(pt => fontUnit == 0 ? pt : (int)Math.Round(pt * 96 / 72.0)).Distinct().ToList();
        }

        private ToolStripItem FindToolItem(string name)
        {
            return toolStrips.Select(s => s.Items[name]).FirstOrDefault(i => i != null);
        }
    }
}
