/*
 * Property dialog for a rectangle. Form_load copies the GRectangle's description, line, fill,
 * corner diameter, position, size and permissions into the panels, and OnOk writes them back into
 * that same object. OnApply reuses OnOk, passes the result to the update delegate and then
 * switches to a deep copy, so later edits in the open dialog no longer touch the object already
 * applied. The line and fill check handlers keep at least one of the two switched on.
 */
using System;
using Hmi.BaseTool;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.GraphicRect
{
    /// <summary>
    /// 矩形属性对话框：线条、填充、圆角、位置大小、安全
    /// </summary>
    public partial class RectForm : HMIBaseForm
    {
        private GRectangle rect;
        /// <summary>
        /// Set only through SetCtrl. When it is not null, Apply raises its isUpdateProperty flag
        /// for the duration of the update.
        /// </summary>
        private GRectangleControl ctrl;

        public GRectangle Rect
        {
            get { return rect; }
            set { rect = value; }
        }

        public RectForm(GRectangle rect, UpdatePropertyDel del, bool isoncreat)
        {
            this.rect = rect;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            Load += new EventHandler(Form_load);
            updatePropertyDel = del;
            // When the rectangle is being created, Apply starts disabled, and
            // PartHelper.UpdateEvent is called only when an existing rectangle is being edited.
            SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }
        }

        public void SetCtrl(GRectangleControl ctrl)
        {
            this.ctrl = ctrl;
        }

        public void Form_load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(rect);
            generalLineStylePanel.CanCheckLine = true;
            generalLineStylePanel.CheckLine = rect.UseLine;
            generalLineStylePanel.SetLineSettings(rect.Line);
            generalFillinPanel.SetFillinSettings(rect.Fill);
            // Clamped into the spin box range (0 up to the designer's 10000 maximum) because
            // assigning an out-of-range Value throws; a stored 12000 shows as 10000.
            nudCirDiameter.Value = Math.Max(nudCirDiameter.Minimum, Math.Min(nudCirDiameter.Maximum, rect.CirDiameter));
            locationPanel.SetControlSize(rect);
            securityPanel.SetSecureProperty(rect.Perm);
        }

        protected override void OnOk()
        {
            rect.CtrlDescription = ctrlDescPanel.CtrlDesc;
            rect.Line = generalLineStylePanel.GetLineSettings();
            rect.UseLine = generalLineStylePanel.CheckLine;
            rect.Fill = generalFillinPanel.GetFillinSettings();
            // Size is read back first so the corner-diameter cap below uses the new width and
            // height: a diameter of 50 on an 80x30 rectangle is stored as 30.
            locationPanel.GetControlSize(rect);
            // 圆角直径不超过短边
            rect.CirDiameter = Math.Min((int)nudCirDiameter.Value, Math.Min(rect.Width, rect.Height));
            securityPanel.GetSecureProperty(rect.Perm, rect.CtrlName);
            base.OnOk();
        }

        protected override void OnApply()
        {
            if (ctrl != null) ctrl.isUpdateProperty = true;
            base.OnApply();
            OnOk();
            // The rotation centre is the midpoint truncated to int: X 10 and Width 81 give 10 +
            // 40.5 = 50.5, which is stored as 50.
            rect.RotateCenter = new SPoint((int)(rect.X + rect.Width * 0.5), (int)(rect.Y + rect.Height * 0.5));
            updatePropertyDel(rect, 0);
            // The delegate keeps the applied object, so the dialog carries on with a deep copy and
            // reloads its panels from it.
            rect = ObjectClone.DeepClone<GRectangle>(rect);
            Form_load(this, new EventArgs());
            SetBtnApplyEnable(false);
            if (ctrl != null) ctrl.isUpdateProperty = false;
        }

        private void generalLineStylePanel_CheckedChanged(object sender, EventArgs e)
        {
            // 线条与填充不允许都不选
            if (!generalLineStylePanel.CheckLine && !generalFillinPanel.GetUseFill())
            {
                generalFillinPanel.SetUseFill(true);
            }
        }

        private void generalFillinPanel_UseFill_CheckedChangedEvent(object sender, EventArgs e)
        {
            if (!generalFillinPanel.GetUseFill() && !generalLineStylePanel.CheckLine)
            {
                generalLineStylePanel.CheckLine = true;
            }
        }
    }
}
