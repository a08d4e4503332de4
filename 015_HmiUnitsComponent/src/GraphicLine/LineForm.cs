/*
 * Edits a GLine in a dialog. The Load handler fills the panels from the line. OnOk writes the
 * panel values back into that same object and recomputes its bounding box from the two endpoints.
 * OnApply runs OnOk, pushes the result through the update delegate and the optional control, then
 * swaps in a deep clone so later edits start from a fresh copy. SetCtrl must be called before
 * Apply for the canvas control to be flagged and refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hmi.BaseTool;
using Hmi.Project.Units.Graphic;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.GraphicLine
{
    /// <summary>
    /// 直线属性对话框：线条样式、两端箭头、起止点、安全
    /// </summary>
    public partial class LineForm : HMIBaseForm
    {
        /// <summary>
        /// Edited in place by OnOk; after each Apply it is replaced by a deep clone.
        /// </summary>
        private GLine line;
        /// <summary>
        /// Optional; when null, Apply skips the update flag and SaveAndRefresh.
        /// </summary>
        private GLineControl ctrl;

        public GLine Line
        {
            get { return line; }
            set { line = value; }
        }

        /// <summary>
        /// When isoncreat is true, Apply starts disabled and PartHelper.UpdateEvent is not called.
        /// </summary>
        public LineForm(GLine line, UpdatePropertyDel del, bool isoncreat)
        {
            this.line = line;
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

        public void SetCtrl(GLineControl ctrl)
        {
            this.ctrl = ctrl;
        }

        public void Form_load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(line);
            generalLineStylePanel.CanCheckLine = false;
            generalLineStylePanel.SetLineSettings(line.Line);
            ckbxStartArrow.Checked = line.SIsArrow;
            // Clamps to the 2..50 range, because NumericUpDown.Value throws when given a value
            // outside Minimum..Maximum; a stored SizeHead of 100 is shown as 50.
            nudSizeHead.Value = Math.Max(nudSizeHead.Minimum, Math.Min(nudSizeHead.Maximum, line.SizeHead));
            ckbxEndArrow.Checked = line.EIsArrow;
            nudSizeTail.Value = Math.Max(nudSizeTail.Minimum, Math.Min(nudSizeTail.Maximum, line.SizeTail));
            generalShortLinePanel.SetLine(line.PtSE.Select(p => new SinglePointD(p.X, p.Y)).ToList(), true, 8);
            securityPanel.SetSecureProperty(line.Perm);
        }

        protected override void OnOk()
        {
            line.CtrlDescription = ctrlDescPanel.CtrlDesc;
            line.Line = generalLineStylePanel.GetLineSettings();
            // 箭头类型 4 为箭头
            line.SIsArrow = ckbxStartArrow.Checked;
            line.TypeHead = line.SIsArrow ? 4 : 0;
            line.SizeHead = (int)nudSizeHead.Value;
            line.EIsArrow = ckbxEndArrow.Checked;
            line.TypeTail = line.EIsArrow ? 4 : 0;
            line.SizeTail = (int)nudSizeTail.Value;
            // Math.Round uses banker's rounding by default, so an edited 10.5 becomes 10 and 11.5
            // becomes 12.
            line.PtSE = generalShortLinePanel.GetLineD().Select(p => new SinglePoint((int)Math.Round(p.X), (int)Math.Round(p.Y))).ToArray();
            // The box is the endpoints' min corner, with size at least 1. For example,
            // (10,40)-(50,40) gives X 10, Y 40, Width 40 and Height 1 instead of 0. Indexing
            // assumes the panel returned at least two points.
            line.X = Math.Min(line.PtSE[0].X, line.PtSE[1].X);
            line.Y = Math.Min(line.PtSE[0].Y, line.PtSE[1].Y);
            line.Width = Math.Max(Math.Abs(line.PtSE[0].X - line.PtSE[1].X), 1);
            line.Height = Math.Max(Math.Abs(line.PtSE[0].Y - line.PtSE[1].Y), 1);
            securityPanel.GetSecureProperty(line.Perm, line.CtrlName);
            base.OnOk();
        }

        protected override void OnApply()
        {
            if (ctrl != null) ctrl.isUpdateProperty = true;
            base.OnApply();
            // OnOk must run first so the rotate center below uses the newly edited endpoints.
            OnOk();
            // The rotate center is the midpoint of the start and end points.
            line.RotateCenter = new SPoint(RectTool.GetCenter(line.PtSE[0].GetPoint(), line.PtSE[1].GetPoint()));
            updatePropertyDel(line, 0);
            if (ctrl != null)
            {
                ctrl.SaveAndRefresh(line);
            }
            // The clone keeps further dialog edits from changing the object just handed to the
            // delegate and the control.
            line = ObjectClone.DeepClone<GLine>(line);
            // Reloads the panels from the clone.
            Form_load(this, new EventArgs());
            SetBtnApplyEnable(false);
            if (ctrl != null) ctrl.isUpdateProperty = false;
        }
    }
}
