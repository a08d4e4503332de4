/*
 * Property dialog that edits a translating animation's path: a list of points with a time value
 * after each point, plus a control tab for action mode, start signal and reset signal. Form_load
 * copies the animation's points and times into local lists and fills a list box whose even rows
 * are points and odd rows are times. Editing the X, Y or time box changes the local entry for the
 * selected row. OnOk writes the lists and the control settings back, recomputes the animation's
 * bounds and picks its resize directions. OnApply runs OnOk, pushes the result to the caller and
 * the control, then reloads the form from a deep copy.
 */
using Hmi.BaseTool;
using Hmi.Project.Units.Graphic;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace Hmi.Units.Component.TanslatingAnim
{
    public class TanslatingAnimForm : HMIBaseForm
    {
        /// <summary>
        /// Owning control, set through SetCtrl; it may stay null, so every use in OnApply is
        /// guarded.
        /// </summary>
        public TanslatingAnimControl ctrl;
        private TanslatingAnim anim;

        /// <summary>
        /// Holds the same SinglePoint objects as anim.Points, not copies: the X and Y handlers
        /// assign a member through the list indexer, which compiles only for a reference type, so
        /// edits reach the animation's own points before OK.
        /// </summary>
        private List<SinglePoint> points = new List<SinglePoint>();
        /// <summary>
        /// Durations in milliseconds; entry i belongs to the list row that follows point i.
        /// </summary>
        private List<double> times = new List<double>();
        /// <summary>
        /// Rows for lvPointAndTime: row 2i is point i and row 2i+1 is time i. Because this is a
        /// BindingList, assigning display[i] refreshes that row in the bound list box.
        /// </summary>
        private BindingList<string> display = new BindingList<string>();
        /// <summary>
        /// False while Form_load fills the controls, so the list box selection handler ignores the
        /// selection changes that binding the data source causes.
        /// </summary>
        bool loadOver = false;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpBase;
        private TableLayoutPanel tlpSecurity;
        private TabPage tabPage4;
        private TabPage tabPage1;
        private TabControl tabControl1;
        private TableLayoutPanel tlpObject;
        private ControlDescPanel ctrlDescPanel;
        private CheckBox chbAlwaysAct;
        private Panel panel1;
        private ComboBox cmbActMode;
        private Label label1;
        private GroupBox groupBox2;
        private CheckBox chbEnd;
        private GroupBox groupBox1;
        private CheckBox chbStart;
        private GeneralAddrPanel addrEnd;
        private GeneralAddrPanel addrStart;
        private Panel panel2;
        private ComboBox cmbEndCondition;
        private Label label2;
        private Panel pWord;
        private ComboBox cmbStartCondition;
        private Label label3;
        private Panel panel3;
        private Panel panel6;
        private ListBox lvPointAndTime;
        private Panel panelPoint;
        private NumberTextBox ntbY;
        private NumberTextBox ntbX;
        private Label label6;
        private Label label5;
        private Panel panelTime;
        private NumberTextBox ntbTime;
        private Label label4;

        /// <summary>
        /// When isoncreat is true the Apply button starts disabled and PartHelper.UpdateEvent is
        /// not called.
        /// </summary>
        public TanslatingAnimForm(TanslatingAnim anim, UpdatePropertyDel del, bool isoncreat)
            : base()
        {
            this.anim = anim;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.Load += Form_load;
            this.updatePropertyDel = del;
            this.SetBtnApplyEnable(!isoncreat);

            if (!isoncreat)
            {
                Component.PartHelper.UpdateEvent(this);
            }
        }

        public TanslatingAnim Anim { get => anim; set => anim = value; }

        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void Form_load(object sender, EventArgs e)
        {
            // Cleared first so that when OnApply calls this again, selection events raised during
            // the refill are ignored until loading finishes.
            loadOver = false;

            points.Clear();
            foreach (SinglePoint var in anim.Points)
            {
                points.Add(var);
            }

            SetObjectModule();
            SetControlModule();
            loadOver = true;
        }


        /// <summary>
        /// GetObjectModule must run before ResetSupport, because ResetSupport reads anim.Points and
        /// those are only replaced with the edited list there.
        /// </summary>
        protected override void OnOk()
        {
            GetObjectModule();
            GetControlModule();
            ResetSupport(anim);
            base.OnOk();
        }

        /// <summary>
        /// The isUpdateProperty flag on the control is true for the whole apply and reset to false
        /// at the end.
        /// </summary>
        protected override void OnApply()
        {
            if (ctrl != null)
                ctrl.isUpdateProperty = true;
            base.OnApply();
            // Repaints the old area widened by 10 on every side. For example, an animation at
            // (100,50) sized 40x30 gives the rectangle (90,40,60,50).
            var oldRect = new Rectangle(anim.X - 10, anim.Y - 10, anim.Width + 20, anim.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldRect);

            OnOk();
            updatePropertyDel(anim, 0);

            if (ctrl != null) { ctrl.SaveAndRefresh(Anim); }

            // After the result is saved, the form works on a deep copy. Later edits therefore
            // change the copy and not the object just handed to updatePropertyDel and
            // SaveAndRefresh.
            Anim = ObjectClone.DeepClone<TanslatingAnim>(Anim);
            Form_load(this, new EventArgs());

            oldRect = new Rectangle(anim.X, anim.Y, anim.Width, anim.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldRect);
            this.SetBtnApplyEnable(false);
            if (ctrl != null)
                ctrl.isUpdateProperty = false;
        }

        /// <summary>
        /// Every point at the same position gives None, a shared X gives ResizeX, a shared Y gives
        /// ResizeY, and anything else gives BothDir. A null or empty point list counts as all
        /// equal, so it gives None.
        /// </summary>
        private void ResetSupport(TanslatingAnim configs)
        {
            if (IsAllEqual(configs))
            {
                configs.SupportOPMethod = OBVITEC.Core.Comm.OPMethodEM.None;
            }
            else if (IsXEqual(configs))
            {
                configs.SupportOPMethod = OBVITEC.Core.Comm.OPMethodEM.ResizeX;
            }
            else if (IsYEqual(configs))
            {
                configs.SupportOPMethod = OBVITEC.Core.Comm.OPMethodEM.ResizeY;
            }
            else
            {
                configs.SupportOPMethod = OBVITEC.Core.Comm.OPMethodEM.BothDir;
            }
        }

        /// <summary>
        /// Returns true for null, empty or single-point lists. Otherwise it stops at the first X
        /// that differs from Points[0].X.
        /// </summary>
        public bool IsXEqual(TanslatingAnim configs)
        {
            if (configs.Points != null)
            {
                if (configs.Points.Count > 0)
                {
                    int value = configs.Points[0].X;
                    for (int i = 1; i < configs.Points.Count; i++)
                    {
                        if (configs.Points[i].X != value)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public bool IsYEqual(TanslatingAnim configs)
        {
            if (configs.Points != null)
            {
                if (configs.Points.Count > 0)
                {
                    int value = configs.Points[0].Y;
                    for (int i = 1; i < configs.Points.Count; i++)
                    {
                        if (configs.Points[i].Y != value)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Each point must match Points[0] in both X and Y. The same null and empty handling
        /// applies as in IsXEqual.
        /// </summary>
        public bool IsAllEqual(TanslatingAnim configs)
        {
            if (configs.Points != null)
            {
                if (configs.Points.Count > 0)
                {
                    int x = configs.Points[0].X;
                    int y = configs.Points[0].Y;
                    for (int i = 1; i < configs.Points.Count; i++)
                    {
                        if (configs.Points[i].X != x)
                        {
                            return false;
                        }

                        if (configs.Points[i].Y != y)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        #region Object Module
        /// <summary>
        /// 属性面板信息填充
        /// </summary>
        private void SetObjectModule()
        {
            this.ctrlDescPanel.SetCtrlIdAndDesc(this.anim);

            points.Clear();
            foreach (var point in anim.Points)
            {
                points.Add(point);
            }
            times.Clear();
            foreach (var time in anim.Times)
            {
                times.Add(time);
            }
            display.Clear();
            // With 3 points and 2 times the rows are P0, T0, P1, T1, P2. A point with no matching
            // time gets no time row.
            for (int i = 0; i < points.Count; i++)
            {
                var p = points[i];
                display.Add(GetDisPlayPoint(p));
                if (i < times.Count)
                {
                    double t = times[i];
                    display.Add(GetDisPlayTime(t));
                }
            }
            this.lvPointAndTime.DataSource = display;

            if (HMIApp.Ins != null && HMIApp.Ins.CurObvitec != null && HMIApp.Ins.CurObvitec.ObvitecCore != null)
            {
                // Shown values are the stored value minus CtxLocation, so these limits keep stored
                // X within 0..Width. For example, with CtxLocation.X = 50 and Width = 800, the box
                // accepts -50..750.
                this.ntbX.MinValue = -HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation.X;
                this.ntbX.MaxValue = -HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation.X + HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width;
                this.ntbY.MinValue = -HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation.Y;
                this.ntbY.MaxValue = -HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation.Y + HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height;
            }
            if (points.Count > 0)
            {
                var ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
                this.ntbX.DigitValue = points[0].X - ctx.X;
                this.ntbY.DigitValue = points[0].Y - ctx.Y;
            }
            if (times.Count > 0)
            {
                // Milliseconds are shown as seconds to one decimal place, so 1234 ms shows as 1.2.
                this.ntbTime.DigitValue = Math.Round(times[0] / 1000, 1);
            }
        }

        /// <summary>
        /// 属性面板信息获取
        /// </summary>
        private void GetObjectModule()
        {
            anim.CtrlDescription = this.ctrlDescPanel.CtrlDesc;

            anim.Times.Clear();
            foreach (var t in times)
            {
                anim.Times.Add(t);
            }

            anim.Points.Clear();
            foreach (SinglePoint p in points)
            {
                anim.Points.Add(p);
            }

            // The animation's position and size become the rectangle that RectTool returns for all
            // path points.
            List<Point> pointList = new List<Point>();
            for (int i = 0; i < anim.Points.Count; i++)
            {
                pointList.Add(anim.Points[i].GetPoint());
            }
            var rect = OBVITEC.Core.RectTool.GetUnsignedRectangleByPoints(pointList);
            anim.Position = new Point(rect.X, rect.Y);
            // A width or height of zero or less is raised to 1, so a path along one axis still
            // gets a non-empty size.
            if (rect.Width <= 0)
                rect.Width = 1;
            if (rect.Height <= 0)
                rect.Height = 1;
            anim.Size = new Size(rect.Width, rect.Height);
        }

        private void ntbTime_TextChanged(object sender, EventArgs e)
        {
            double value = this.ntbTime.DigitValue;
            int i = this.lvPointAndTime.SelectedIndex;
            if (i < 0)
                return;
            // Even rows are points, and this box only edits time rows, so nothing happens there.
            if (i % 2 == 0)
            {

            }
            else
            {
                // Odd row i maps to time (i-1)/2; for example, row 3 is time 1. The seconds typed
                // are stored as milliseconds, so 1.5 becomes 1500.
                var ii = (i - 1) / 2;
                double tmp = value * 1000;
                if (times[ii] != tmp)
                {
                    times[ii] = tmp;
                    display[i] = GetDisPlayTime(times[ii]);
                }
            }
        }

        private void ntbX_TextChanged(object sender, EventArgs e)
        {
            double value = this.ntbX.DigitValue;
            int i = this.lvPointAndTime.SelectedIndex;
            if (i < 0)
                return;
            if (i % 2 == 0)
            {
                // Even row i maps to point i/2. The typed value is shifted back by CtxLocation.X
                // and truncated to int before it is compared and stored.
                int ii = i / 2;
                var ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
                if (points[ii].X != (int)(value + ctx.X))
                {
                    points[ii].X = (int)(value + ctx.X);
                    display[i] = GetDisPlayPoint(points[ii]);
                }
            }
            else
            {

            }
        }

        private void ntbY_TextChanged(object sender, EventArgs e)
        {
            double value = this.ntbY.DigitValue;
            int i = this.lvPointAndTime.SelectedIndex;
            if (i < 0)
                return;
            if (i % 2 == 0)
            {
                int ii = i / 2;
                var ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
                if (points[ii].Y != (int)(value + ctx.Y))
                {
                    points[ii].Y = (int)(value + ctx.Y);
                    display[i] = GetDisPlayPoint(points[ii]);
                }
            }
            else
            {

            }
        }

        /// <summary>
        /// Shows the X/Y panel for a point row or the time panel for a time row; both panels sit at
        /// the same location. Each box is written only when its value differs from the stored one.
        /// </summary>
        private void lvPointAndTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loadOver)
                return;
            int i = this.lvPointAndTime.SelectedIndex;
            if (i < 0)
                return;
            if (i % 2 == 0)
            {
                panelPoint.Visible = true;
                panelTime.Visible = false;
                int ii = i / 2;
                var ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
                if (this.ntbX.DigitValue != points[ii].X - ctx.X)
                {
                    this.ntbX.DigitValue = points[ii].X - ctx.X;
                }
                if (this.ntbY.DigitValue != points[ii].Y - ctx.Y)
                {
                    this.ntbY.DigitValue = points[ii].Y - ctx.Y;
                }
            }
            else
            {
                panelPoint.Visible = false;
                panelTime.Visible = true;
                int ii = (i - 1) / 2;
                if (this.ntbTime.DigitValue != Math.Round(times[ii] / 1000, 1))
                {
                    this.ntbTime.DigitValue = Math.Round(times[ii] / 1000, 1);
                }
            }
        }

        public string GetDisPlayPoint(SinglePoint singlePoint)
        {
            var ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            // The text shows coordinates relative to CtxLocation, matching what the X and Y boxes
            // display.
            return LanguageHelper.Ins.GetValueFromText("端点坐标:X=") + (singlePoint.X - ctx.X).ToString() + ";" + "Y=" + (singlePoint.Y - ctx.Y).ToString();
        }

        public string GetDisPlayTime(double time)
        {
            // Uses the same one-decimal seconds rounding as the time box.
            return string.Format(LanguageHelper.Ins.GetValueFromText("经历时间:{0}秒"), Math.Round(time / 1000, 1));
        }
        #endregion

        #region Control Module
        private void SetControlModule()
        {
            chbAlwaysAct.Checked = anim.AlwaysAct;
            cmbActMode.SelectedIndex = anim.ActMode;
            chbStart.Checked = anim.UseStart;
            // The address panel is filled only when InitialAddrPanel returns true; the condition
            // combo boxes are set either way.
            if (addrStart.InitialAddrPanel())
                addrStart.SetAddr(anim.StartVar, GeneralAddrPanelInitData.CreatNew(this.isOpenFirst, anim.GetType(), "StartVar"), 0);
            cmbStartCondition.SelectedIndex = anim.StartCondition;
            chbEnd.Checked = anim.UseEnd;
            if (addrEnd.InitialAddrPanel())
                addrEnd.SetAddr(anim.EndVar, GeneralAddrPanelInitData.CreatNew(this.isOpenFirst, anim.GetType(), "EndVar"), 1);
            cmbEndCondition.SelectedIndex = anim.EndCondition;
        }

        private void GetControlModule()
        {
            anim.AlwaysAct = chbAlwaysAct.Checked;
            anim.ActMode = cmbActMode.SelectedIndex;
            anim.UseStart = chbStart.Checked;
            // When the signal is enabled, the address is taken from the panel after its OnOK step.
            // When it is disabled, the existing StartVar is kept but its VarInfo is cleared.
            if (chbStart.Checked)
            {
                this.addrStart.OnOK(this.anim.CtrlName, -10);
                anim.StartVar = this.addrStart.GetAddr();
            }
            else
            {
                anim.StartVar.VarInfo = null;
            }
            anim.StartCondition = cmbStartCondition.SelectedIndex;
            anim.UseEnd = chbEnd.Checked;
            // Same rule as the start signal, applied to EndVar.
            if (chbEnd.Checked)
            {
                this.addrEnd.OnOK(this.anim.CtrlName, -10);
                anim.EndVar = this.addrEnd.GetAddr();
            }
            else
            {
                anim.EndVar.VarInfo = null;
            }
            anim.EndCondition = cmbEndCondition.SelectedIndex;
        }
        #endregion

        private void chbAlwaysAct_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chbStart_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chbEnd_CheckedChanged(object sender, EventArgs e)
        {
        }

        public void SetCtrl(TanslatingAnimControl ctrl)
        {
            this.ctrl = ctrl;
        }

        /// <summary>
        /// Releases the designer component container if one was created, then lets the base form
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs. The coordinate tab holds the description panel, the point/time list,
        /// and the overlapping point and time editor panels. The control tab holds the action
        /// checkbox, the mode combo and the start and reset signal groups. Each editor's
        /// TextChanged and the list's SelectedIndexChanged are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpSecurity = new TableLayoutPanel();
            this.groupBox2 = new GroupBox();
            this.panel2 = new Panel();
            this.cmbEndCondition = new ComboBox();
            this.label2 = new Label();
            this.addrEnd = new GeneralAddrPanel();
            this.chbEnd = new CheckBox();
            this.chbAlwaysAct = new CheckBox();
            this.panel1 = new Panel();
            this.cmbActMode = new ComboBox();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.pWord = new Panel();
            this.cmbStartCondition = new ComboBox();
            this.label3 = new Label();
            this.addrStart = new GeneralAddrPanel();
            this.chbStart = new CheckBox();
            this.tlpBase = new TableLayoutPanel();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tlpObject = new TableLayoutPanel();
            this.ctrlDescPanel = new ControlDescPanel();
            this.panel3 = new Panel();
            this.panel6 = new Panel();
            this.lvPointAndTime = new ListBox();
            this.panelPoint = new Panel();
            this.ntbY = new NumberTextBox();
            this.ntbX = new NumberTextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.panelTime = new Panel();
            this.ntbTime = new NumberTextBox();
            this.label4 = new Label();
            this.tabPage4 = new TabPage();
            this.tlpSecurity.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pWord.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelPoint.SuspendLayout();
            this.panelTime.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();

            this.tlpSecurity.ColumnCount = 1;
            this.tlpSecurity.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpSecurity.Controls.Add(this.groupBox2, 0, 3);
            this.tlpSecurity.Controls.Add(this.chbAlwaysAct, 0, 0);
            this.tlpSecurity.Controls.Add(this.panel1, 0, 1);
            this.tlpSecurity.Controls.Add(this.groupBox1, 0, 2);
            this.tlpSecurity.Dock = DockStyle.Fill;
            this.tlpSecurity.Location = new Point(0, 8);
            this.tlpSecurity.Name = "tlpSecurity";
            this.tlpSecurity.RowCount = 5;
            this.tlpSecurity.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpSecurity.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpSecurity.RowStyles.Add(new RowStyle(SizeType.Absolute, 152F));
            this.tlpSecurity.RowStyles.Add(new RowStyle(SizeType.Absolute, 288F));
            this.tlpSecurity.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpSecurity.Size = new Size(495, 666);
            this.tlpSecurity.TabIndex = 5;

            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.addrEnd);
            this.groupBox2.Controls.Add(this.chbEnd);
            this.groupBox2.Location = new Point(3, 232);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(489, 148);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;

            this.panel2.Controls.Add(this.cmbEndCondition);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new Point(11, 108);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(155, 35);
            this.panel2.TabIndex = 13;

            this.cmbEndCondition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEndCondition.Font = new Font("微软雅黑", 9F);
            this.cmbEndCondition.FormattingEnabled = true;
            this.cmbEndCondition.Items.AddRange(new object[] { "上升沿", "下降沿" });
            this.cmbEndCondition.Location = new Point(62, 7);
            this.cmbEndCondition.Name = "cmbEndCondition";
            this.cmbEndCondition.Size = new Size(78, 25);
            this.cmbEndCondition.TabIndex = 0;

            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9F);
            this.label2.Location = new Point(3, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(68, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "触发模式：";

            this.addrEnd.AllowBit = true;
            this.addrEnd.DataTypeAttributes = "Bit";
            this.addrEnd.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.addrEnd.IsAllowIndirect = true;
            this.addrEnd.IsAllowUseLabel = true;
            this.addrEnd.LabelUsed = default(LabelUsedType);
            this.addrEnd.Location = new Point(6, 22);
            this.addrEnd.Name = "addrEnd";
            this.addrEnd.OffsetVarInfo = null;
            this.addrEnd.PlcDevice = "";
            this.addrEnd.Size = new Size(461, 82);
            this.addrEnd.TabIndex = 11;

            this.chbEnd.AutoSize = true;
            this.chbEnd.BackColor = SystemColors.Window;
            this.chbEnd.Font = new Font("微软雅黑", 9F);
            this.chbEnd.Location = new Point(17, 0);
            this.chbEnd.Name = "chbEnd";
            this.chbEnd.Size = new Size(75, 21);
            this.chbEnd.TabIndex = 6;
            this.chbEnd.Text = "复位信号";
            this.chbEnd.UseVisualStyleBackColor = false;
            this.chbEnd.CheckedChanged += new EventHandler(this.chbEnd_CheckedChanged);

            this.chbAlwaysAct.AutoSize = true;
            this.chbAlwaysAct.Font = new Font("微软雅黑", 9F);
            this.chbAlwaysAct.Location = new Point(3, 3);
            this.chbAlwaysAct.Name = "chbAlwaysAct";
            this.chbAlwaysAct.Size = new Size(75, 21);
            this.chbAlwaysAct.TabIndex = 0;
            this.chbAlwaysAct.Text = "一直动作";
            this.chbAlwaysAct.UseVisualStyleBackColor = true;
            this.chbAlwaysAct.CheckedChanged += new EventHandler(this.chbAlwaysAct_CheckedChanged);

            this.panel1.Controls.Add(this.cmbActMode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(3, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(475, 44);
            this.panel1.TabIndex = 2;

            this.cmbActMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbActMode.Font = new Font("微软雅黑", 9F);
            this.cmbActMode.FormattingEnabled = true;
            this.cmbActMode.Items.AddRange(new object[] { "单程", "往返" });
            this.cmbActMode.Location = new Point(86, 10);
            this.cmbActMode.Name = "cmbActMode";
            this.cmbActMode.Size = new Size(121, 25);
            this.cmbActMode.TabIndex = 2;

            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F);
            this.label1.Location = new Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "切换模式：";

            this.groupBox1.Controls.Add(this.pWord);
            this.groupBox1.Controls.Add(this.addrStart);
            this.groupBox1.Controls.Add(this.chbStart);
            this.groupBox1.Location = new Point(3, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(489, 146);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;

            this.pWord.Controls.Add(this.cmbStartCondition);
            this.pWord.Controls.Add(this.label3);
            this.pWord.Location = new Point(11, 106);
            this.pWord.Name = "pWord";
            this.pWord.Size = new Size(155, 35);
            this.pWord.TabIndex = 13;

            this.cmbStartCondition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStartCondition.Font = new Font("微软雅黑", 9F);
            this.cmbStartCondition.FormattingEnabled = true;
            this.cmbStartCondition.Items.AddRange(new object[] { "ON", "OFF" });
            this.cmbStartCondition.Location = new Point(62, 7);
            this.cmbStartCondition.Name = "cmbStartCondition";
            this.cmbStartCondition.Size = new Size(78, 25);
            this.cmbStartCondition.TabIndex = 0;

            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("微软雅黑", 9F);
            this.label3.Location = new Point(4, 10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "触发模式：";

            this.addrStart.AllowBit = true;
            this.addrStart.DataTypeAttributes = "Bit";
            this.addrStart.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.addrStart.IsAllowIndirect = true;
            this.addrStart.IsAllowUseLabel = true;
            this.addrStart.LabelUsed = default(LabelUsedType);
            this.addrStart.Location = new Point(6, 20);
            this.addrStart.Name = "addrStart";
            this.addrStart.OffsetVarInfo = null;
            this.addrStart.PlcDevice = "";
            this.addrStart.Size = new Size(461, 82);
            this.addrStart.TabIndex = 10;

            this.chbStart.AutoSize = true;
            this.chbStart.BackColor = SystemColors.Window;
            this.chbStart.Font = new Font("微软雅黑", 9F);
            this.chbStart.Location = new Point(17, -1);
            this.chbStart.Name = "chbStart";
            this.chbStart.Size = new Size(75, 21);
            this.chbStart.TabIndex = 5;
            this.chbStart.Text = "开始信号";
            this.chbStart.UseVisualStyleBackColor = false;
            this.chbStart.CheckedChanged += new EventHandler(this.chbStart_CheckedChanged);

            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabControl1, 1, 1);
            this.tlpBase.Dock = DockStyle.Fill;
            this.tlpBase.Location = new Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpBase.Size = new Size(519, 713);
            this.tlpBase.TabIndex = 5;

            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.ItemSize = new Size(65, 20);
            this.tabControl1.Location = new Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(503, 702);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 4;

            this.tabPage1.Controls.Add(this.tlpObject);
            this.tabPage1.Location = new Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(0, 8, 0, 0);
            this.tabPage1.Size = new Size(495, 674);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "坐标";
            this.tabPage1.UseVisualStyleBackColor = true;

            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.panel3, 0, 1);
            this.tlpObject.Dock = DockStyle.Fill;
            this.tlpObject.Location = new Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 2;
            this.tlpObject.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            this.tlpObject.Size = new Size(495, 666);
            this.tlpObject.TabIndex = 0;

            this.ctrlDescPanel.Dock = DockStyle.Fill;
            this.ctrlDescPanel.Location = new Point(28, 3);
            this.ctrlDescPanel.Margin = new Padding(28, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new Size(464, 60);
            this.ctrlDescPanel.TabIndex = 5;

            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panelPoint);
            this.panel3.Controls.Add(this.panelTime);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(3, 69);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(489, 594);
            this.panel3.TabIndex = 6;

            this.panel6.Controls.Add(this.lvPointAndTime);
            this.panel6.Location = new Point(203, 34);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(260, 412);
            this.panel6.TabIndex = 0;

            this.lvPointAndTime.Font = new Font("微软雅黑", 9F);
            this.lvPointAndTime.FormattingEnabled = true;
            this.lvPointAndTime.ItemHeight = 17;
            this.lvPointAndTime.Location = new Point(3, 3);
            this.lvPointAndTime.Name = "lvPointAndTime";
            this.lvPointAndTime.Size = new Size(254, 395);
            this.lvPointAndTime.TabIndex = 0;
            this.lvPointAndTime.SelectedIndexChanged += new EventHandler(this.lvPointAndTime_SelectedIndexChanged);

            this.panelPoint.Controls.Add(this.ntbY);
            this.panelPoint.Controls.Add(this.ntbX);
            this.panelPoint.Controls.Add(this.label6);
            this.panelPoint.Controls.Add(this.label5);
            this.panelPoint.Location = new Point(3, 34);
            this.panelPoint.Name = "panelPoint";
            this.panelPoint.Size = new Size(180, 86);
            this.panelPoint.TabIndex = 0;

            this.ntbY.BInputDouble = false;
            this.ntbY.BInputNegative = true;
            this.ntbY.BLimitRange = true;
            this.ntbY.Degree = 0;
            this.ntbY.DigitValue = 0D;
            this.ntbY.Font = new Font("微软雅黑", 9F);
            this.ntbY.Location = new Point(55, 54);
            this.ntbY.MaxValue = 100D;
            this.ntbY.MinValue = 0D;
            this.ntbY.Name = "ntbY";
            this.ntbY.Size = new Size(100, 23);
            this.ntbY.TabIndex = 0;
            this.ntbY.Text = "0";
            this.ntbY.TextAlign = HorizontalAlignment.Center;
            this.ntbY.TextChanged += new EventHandler(this.ntbY_TextChanged);

            this.ntbX.BInputDouble = false;
            this.ntbX.BInputNegative = true;
            this.ntbX.BLimitRange = true;
            this.ntbX.Degree = 0;
            this.ntbX.DigitValue = 0D;
            this.ntbX.Font = new Font("微软雅黑", 9F);
            this.ntbX.Location = new Point(55, 12);
            this.ntbX.MaxValue = 100D;
            this.ntbX.MinValue = 0D;
            this.ntbX.Name = "ntbX";
            this.ntbX.Size = new Size(100, 23);
            this.ntbX.TabIndex = 0;
            this.ntbX.Text = "0";
            this.ntbX.TextAlign = HorizontalAlignment.Center;
            this.ntbX.TextChanged += new EventHandler(this.ntbX_TextChanged);

            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 9F);
            this.label6.Location = new Point(33, 57);
            this.label6.Name = "label6";
            this.label6.Size = new Size(15, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "Y";
            this.label6.TextAlign = ContentAlignment.TopRight;

            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(33, 14);
            this.label5.Name = "label5";
            this.label5.Size = new Size(16, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "X";
            this.label5.TextAlign = ContentAlignment.TopRight;

            this.panelTime.Controls.Add(this.ntbTime);
            this.panelTime.Controls.Add(this.label4);
            this.panelTime.Location = new Point(3, 34);
            this.panelTime.Name = "panelTime";
            this.panelTime.Size = new Size(180, 42);
            this.panelTime.TabIndex = 0;

            this.ntbTime.BInputDouble = true;
            this.ntbTime.BInputNegative = false;
            this.ntbTime.BLimitRange = true;
            this.ntbTime.Degree = 2;
            this.ntbTime.DigitValue = 0D;
            this.ntbTime.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ntbTime.Location = new Point(55, 12);
            this.ntbTime.MaxValue = 999999999999D;
            this.ntbTime.MinValue = 0D;
            this.ntbTime.Name = "ntbTime";
            this.ntbTime.Size = new Size(100, 23);
            this.ntbTime.TabIndex = 0;
            this.ntbTime.Text = "0";
            this.ntbTime.TextAlign = HorizontalAlignment.Center;
            this.ntbTime.TextChanged += new EventHandler(this.ntbTime_TextChanged);

            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(20, 15);
            this.label4.Name = "label4";
            this.label4.Size = new Size(32, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "时间";

            this.tabPage4.Controls.Add(this.tlpSecurity);
            this.tabPage4.Location = new Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(0, 8, 0, 0);
            this.tabPage4.Size = new Size(495, 674);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "控制";
            this.tabPage4.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(519, 753);
            this.Controls.Add(this.tlpBase);
            this.Name = "TanslatingAnimForm";
            this.Text = "平移动画";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpSecurity.ResumeLayout(false);
            this.tlpSecurity.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pWord.ResumeLayout(false);
            this.pWord.PerformLayout();
            this.tlpBase.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panelPoint.ResumeLayout(false);
            this.panelPoint.PerformLayout();
            this.panelTime.ResumeLayout(false);
            this.panelTime.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
