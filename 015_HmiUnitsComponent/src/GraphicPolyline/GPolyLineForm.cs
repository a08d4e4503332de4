/*
 * Edits a GPolyline as either an open polyline or a closed polygon (Mode 1). The mode radio
 * buttons drive SetModeEnable: the fill panel shows only when closed, and the arrow group shows
 * only when open. Two check handlers keep at least one of line and fill turned on. OnOk writes
 * everything back into the same object and masks fill and arrows by mode. OnApply follows the same
 * sequence as the line dialog: write, notify, refresh, then swap in a deep clone and reload.
 */
using System;
using Hmi.BaseTool;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.GraphicPolyline
{
    /// <summary>
    /// 折线属性对话框：折线或封闭多边形、线条、填充（封闭时）、两端箭头（折线时）、安全
    /// </summary>
    public partial class GPolyLineForm : HMIBaseForm
    {
        /// <summary>
        /// Edited in place by OnOk; after each Apply it is replaced by a deep clone.
        /// </summary>
        private GPolyline poly;
        /// <summary>
        /// Optional; when null, Apply skips the update flag and SaveAndRefresh.
        /// </summary>
        private GPolylineControl ctrl;

        public GPolyline Poly
        {
            get { return poly; }
            set { poly = value; }
        }

        /// <summary>
        /// When isoncreat is true, Apply starts disabled and PartHelper.UpdateEvent is not called.
        /// </summary>
        public GPolyLineForm(GPolyline poly, UpdatePropertyDel del, bool isoncreat)
        {
            this.poly = poly;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            Load += new EventHandler(Form_load);
            updatePropertyDel = del;
            SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }
        }

        public void SetCtrl(GPolylineControl ctrl)
        {
            this.ctrl = ctrl;
        }

        public void Form_load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(poly);
            // Any Mode other than 1 shows as open, and OnOk then saves it as 0.
            rbtnClosed.Checked = poly.Mode == 1;
            rbtnOpen.Checked = poly.Mode != 1;
            generalLineStylePanel.SetLineSettings(poly.Line);
            generalLineStylePanel.CheckLine = poly.UseLine;
            generalFillinPanel.SetFillinSettings(poly.Fill);
            ckbxStartArrow.Checked = poly.SIsArrow;
            // Clamps to 2..50, because NumericUpDown.Value throws outside Minimum..Maximum.
            nudSizeHead.Value = Math.Max(nudSizeHead.Minimum, Math.Min(nudSizeHead.Maximum, poly.SizeHead));
            ckbxEndArrow.Checked = poly.EIsArrow;
            nudSizeTail.Value = Math.Max(nudSizeTail.Minimum, Math.Min(nudSizeTail.Maximum, poly.SizeTail));
            // Called directly because setting a radio button to the value it already has raises no
            // CheckedChanged event.
            SetModeEnable();
            securityPanel.SetSecureProperty(poly.Perm);
        }

        /// <summary>
        /// 封闭多边形可填充、无箭头；折线必须有线条、无填充
        /// </summary>
        private void SetModeEnable()
        {
            bool closed = rbtnClosed.Checked;
            generalFillinPanel.Visible = closed;
            grpArrow.Visible = !closed;
            // In open mode the line checkbox is locked and forced on, so an open polyline always
            // draws its line.
            generalLineStylePanel.CanCheckLine = closed;
            if (!closed)
            {
                generalLineStylePanel.CheckLine = true;
            }
        }

        protected override void OnOk()
        {
            poly.CtrlDescription = ctrlDescPanel.CtrlDesc;
            poly.Mode = rbtnClosed.Checked ? 1 : 0;
            poly.Line = generalLineStylePanel.GetLineSettings();
            poly.UseLine = generalLineStylePanel.CheckLine;
            poly.Fill = generalFillinPanel.GetFillinSettings();
            // Fill is cleared for open mode even if it was checked in the hidden panel.
            if (poly.Mode != 1)
            {
                poly.Fill.UseFillin = false;
            }
            // Arrows apply only to open polylines; the head and tail sizes are stored in either
            // mode.
            poly.SIsArrow = poly.Mode != 1 && ckbxStartArrow.Checked;
            poly.TypeHead = poly.SIsArrow ? 4 : 0;
            poly.SizeHead = (int)nudSizeHead.Value;
            poly.EIsArrow = poly.Mode != 1 && ckbxEndArrow.Checked;
            poly.TypeTail = poly.EIsArrow ? 4 : 0;
            poly.SizeTail = (int)nudSizeTail.Value;
            securityPanel.GetSecureProperty(poly.Perm, poly.CtrlName);
            base.OnOk();
        }

        protected override void OnApply()
        {
            if (ctrl != null) ctrl.isUpdateProperty = true;
            base.OnApply();
            OnOk();
            // OnOk does not touch X, Y, Width or Height, so the center comes from the existing box
            // with truncation: X 10 and Width 25 give 22.5, stored as 22.
            poly.RotateCenter = new SPoint((int)(poly.X + poly.Width * 0.5), (int)(poly.Y + poly.Height * 0.5));
            updatePropertyDel(poly, 0);
            if (ctrl != null)
            {
                ctrl.SaveAndRefresh(poly);
            }
            poly = ObjectClone.DeepClone<GPolyline>(poly);
            Form_load(this, new EventArgs());
            SetBtnApplyEnable(false);
            if (ctrl != null) ctrl.isUpdateProperty = false;
        }

        private void rbtnClosed_CheckedChanged(object sender, EventArgs e)
        {
            // Reapplies visibility and line locking whenever the closed state flips.
            SetModeEnable();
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
            // Turning fill off while the line is off switches the line back on, mirroring the
            // handler above.
            if (!generalFillinPanel.GetUseFill() && !generalLineStylePanel.CheckLine)
            {
                generalLineStylePanel.CheckLine = true;
            }
        }
    }
}
