/*
 * Edits a SequenceRes (order number, group and cancel-after-completion flag) through checkboxes
 * and number boxes. InitSequencePanel writes a SequenceRes into the controls, and GetSequenceRes
 * builds a new one from their current state. LoadSequencePanel switches between bit-control mode,
 * where ordering is forced on and the group and cancel options are hidden, and normal mode, which
 * restores the user's last choice. Every control change raises ValueUpdate, and CellPaint draws a
 * divider and a group bracket only while ordering is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Res;

namespace Hmi.UI
{
    public partial class SequencePanel : UserControl
    {
        public delegate void UpdateHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised after any edit, including the explicit refresh in LoadSequencePanel, so a host
        /// can re-read GetSequenceRes.
        /// </summary>
        public UpdateHandler ValueUpdate;

        /// <summary>
        /// When true, ordering is forced on and locked, and the cancel and group controls stay
        /// hidden.
        /// </summary>
        private bool isBitControl = false;
        /// <summary>
        /// Remembers the ordering checkbox state from normal mode so it can be restored after
        /// leaving bit-control mode.
        /// </summary>
        private bool touchSequenceUsed = false;
        #region Ctor
        public SequencePanel()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            Load += SequencePanel_Load;

            chkSequenceUsed.CheckedChanged += ChkSequenceUsed_CheckedChanged;
            chkCancelSequence.CheckedChanged += ChkCancelSequence_CheckChanged;
            nudSequenceId.ValueChanged += NudSequenceId_ValueChanged;
            chkGroupId.CheckedChanged += ChkGroupId_CheckedChanged;
            nudGroupId.ValueChanged += NudGroupId_ValueChanged;
            tlpSequence.CellPaint += TlpSequence_CellPaint;
        }
        #endregion
        #region Interface
        public void InitSequencePanel(SequenceRes res, bool isBitControl = false)
        {
            this.isBitControl = isBitControl;
            // A SequenceId of -1 marks ordering as unused, unless bit-control mode forces it on.
            chkSequenceUsed.Checked = isBitControl || res.SequenceId != -1;
            chkCancelSequence.Checked = res.CancelSequenceAfterCompleted;
            // Out-of-range ids leave the number box at its previous value instead of throwing.
            if (res.SequenceId >= nudSequenceId.Minimum && res.SequenceId <= nudSequenceId.Maximum)
            {
                nudSequenceId.Value = res.SequenceId;
            }
            // Any nonzero GroupId checks the group box, including the negative markers written by
            // GetSequenceRes.
            chkGroupId.Checked = Convert.ToBoolean(res.GroupId);
            if (res.GroupId >= nudGroupId.Minimum && res.GroupId <= nudGroupId.Maximum)
            {
                nudGroupId.Value = res.GroupId;
            }
        }

        public SequenceRes GetSequenceRes()
        {
            // Encodes state as sentinels: SequenceId -1 means ordering is unused. GroupId is -1 in
            // bit-control mode, -2 when ordering is unused, and 0 when ungrouped. For example,
            // ordering on, group unchecked and id 7 gives SequenceId 7 and GroupId 0.
            return new SequenceRes
            {
                CancelSequenceAfterCompleted = !isBitControl && chkCancelSequence.Checked,
                SequenceId = (isBitControl || chkSequenceUsed.Checked) ? Convert.ToInt32(nudSequenceId.Value) : -1,
                GroupId = isBitControl ? -1 : (chkSequenceUsed.Checked ? (chkGroupId.Checked ? Convert.ToInt32(nudGroupId.Value) : 0) : -2),
            };
        }

        public void LoadSequencePanel(bool isBitControl)
        {
            this.isBitControl = isBitControl;
            // Detached so that setting Checked does not run the handler, which would overwrite
            // touchSequenceUsed.
            chkSequenceUsed.CheckedChanged -= ChkSequenceUsed_CheckedChanged;
            if (isBitControl)
                chkSequenceUsed.Checked = true;
            else
                chkSequenceUsed.Checked = touchSequenceUsed;
            chkSequenceUsed.CheckedChanged += ChkSequenceUsed_CheckedChanged;
            // Called directly so visibility and ValueUpdate refresh even when Checked did not
            // change.
            ChkSequenceUsed_CheckedChanged(chkSequenceUsed, EventArgs.Empty);
        }
        #endregion
        #region Ctl Events
        private void SequencePanel_Load(object sender, EventArgs e)
        {

        }

        private void ChkSequenceUsed_CheckedChanged(object sender, EventArgs e)
        {
            // Locked in bit-control mode, so the user cannot turn ordering off there.
            chkSequenceUsed.Enabled = !isBitControl;
            chkCancelSequence.Visible = chkSequenceUsed.Checked && !isBitControl;
            lblSequenceId.Visible = chkSequenceUsed.Checked;
            nudSequenceId.Visible = chkSequenceUsed.Checked;
            chkGroupId.Visible = chkSequenceUsed.Checked && !isBitControl;
            // The group number is shown only when the group box is also checked.
            nudGroupId.Visible = chkSequenceUsed.Checked & chkGroupId.Checked && !isBitControl;
            ValueUpdate?.Invoke(this, e);
            if (!isBitControl)
            {
                // Not saved in bit-control mode, because the forced true would replace the user's
                // own choice.
                touchSequenceUsed = chkSequenceUsed.Checked;
            }
        }

        private void ChkCancelSequence_CheckChanged(object sender, EventArgs e)
        {
            ValueUpdate?.Invoke(this, e);
        }

        private void NudSequenceId_ValueChanged(object sender, EventArgs e)
        {
            ValueUpdate?.Invoke(this, e);
        }

        private void ChkGroupId_CheckedChanged(object sender, EventArgs e)
        {
            // Depends only on the group box, so this handler does not check the ordering state.
            nudGroupId.Visible = chkGroupId.Checked;
            ValueUpdate?.Invoke(this, e);
        }

        private void NudGroupId_ValueChanged(object sender, EventArgs e)
        {
            ValueUpdate?.Invoke(this, e);
        }

        #endregion
        #region Private
        private void TlpSequence_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Draws a gray line across the top of row 1, inset 20 px at the outer table edges.
            if (e.Row == 1 && chkSequenceUsed.Checked)
            {
                Point startPoint = new Point(e.CellBounds.Left, e.CellBounds.Top);
                Point endPoint = new Point(e.CellBounds.Right, e.CellBounds.Top);
                if (e.Column == 0)
                    startPoint.X += 20;
                if (e.Column == tlpSequence.ColumnCount - 1)
                    endPoint.X -= 20;
                e.Graphics.DrawLine(Pens.Gray, startPoint, endPoint);
            }
            else if (e.Row == 2 && chkSequenceUsed.Checked && !isBitControl)
            {
                // Columns 2 and 3 each draw half of one bracket around the group checkbox and
                // number, open where the two cells meet.
                Point[] points = new Point[4];
                if (e.Column == 2)
                {
                    points[0] = new Point(e.CellBounds.Right, e.CellBounds.Top);
                    points[1] = new Point(e.CellBounds.X + 20, e.CellBounds.Top);
                    points[2] = new Point(e.CellBounds.X + 20, e.CellBounds.Bottom - 2);
                    points[3] = new Point(e.CellBounds.Right, e.CellBounds.Bottom - 2);
                    e.Graphics.DrawLines(Pens.Gray, points);
                }
                else if (e.Column == 3)
                {
                    points[0] = new Point(e.CellBounds.X, e.CellBounds.Top);
                    // Ends 60 px before the cell's right edge, near the end of the 90-wide number
                    // box.
                    points[1] = new Point(e.CellBounds.Right - 60, e.CellBounds.Top);
                    points[2] = new Point(e.CellBounds.Right - 60, e.CellBounds.Bottom - 2);
                    points[3] = new Point(e.CellBounds.X, e.CellBounds.Bottom - 2);
                    e.Graphics.DrawLines(Pens.Gray, points);
                }
            }
        }
        #endregion
    }
}
