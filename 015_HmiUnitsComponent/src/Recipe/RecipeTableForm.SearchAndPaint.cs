using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.Recipe
{
    public partial class RecipeTableForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 搜索需求选项框状态改变事件
        /// </summary>
        private void RdoSearch_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton selected = sender as RadioButton;
            // The sender must be a RadioButton, or this throws.
            switch (selected.Name)
            {
                // Each case shows or hides only its own button's controls, following that button's
                // Checked state. Switching off a button therefore hides what it showed.
                case "rdoByKeyword":
                    lblKeyword.Visible = this.rdoByKeyword.Checked;
                    txtKeyWord.Visible = this.rdoByKeyword.Checked;
                    this.vupKeyWord.Visible = this.rdoByKeyword.Checked;
                    break;
                case "rdoByGroupNo":
                    lblGroupNo.Visible = this.rdoByGroupNo.Checked;
                    this.movPanelGroupNo.Visible = this.rdoByGroupNo.Checked;
                    break;
                case "rdoByVarInfo":
                    btnMethodVar.Visible = this.rdoByVarInfo.Checked;
                    lblSearchVar.Visible = this.rdoByVarInfo.Checked;
                    btnSearchVar.Visible = this.rdoByVarInfo.Checked;
                    break;
                default:
                    break;
            }
            grpSetting.Height = 98;
        }
        /// <summary>
        /// 搜索控制变量点击事件
        /// </summary>
        private void BtnSearchCtrl_Click(object sender, EventArgs e)
        {
            PartHelper.SetControlByVar(ref searchCtrlVarInfo, 1, btnSearchCtrl, false);
        }
        /// <summary>
        /// 使用变量是否可点击
        /// </summary>
        private void VupKeyWord_ValueChanged(object sender, EventArgs e)
        {
            // The typed keyword is locked while a variable supplies it.
            txtKeyWord.Enabled = !this.vupKeyWord.Used;
        }
        /// <summary>
        /// 搜索变量点击事件
        /// </summary>
        private void BtnSearchVar_Click(object sender, EventArgs e)
        {
            PartHelper.SetControlByVar(ref searchVarInfo, 0, btnSearchVar, false);
        }
        /// <summary>
        /// 输入参数 | 从表单获取数据 区域边框
        /// </summary>
        private void TlpDisplay_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Rows 3 and 5 carry the top and bottom edges of one frame. The first column's edge
            // starts 6 px in and the last column's ends 7 px short, so corners meet the side lines
            // drawn below.
            if (e.Row == 3 || e.Row == 5)
            {
                Point startP = new Point(e.CellBounds.Left, e.CellBounds.Top);
                Point endP = new Point(e.CellBounds.Right, e.CellBounds.Top);
                if (e.Column == 0)
                {
                    startP.X = startP.X + 6;
                }
                else if (e.Column == tlpDisplay.ColumnCount - 1)
                {
                    endP.X = endP.X - 7;
                }
                // The top edge is lowered 6 px in row 3 only. The bottom edge stays on row 5's top
                // line.
                if (e.Row == 3)
                {
                    startP.Y = startP.Y + 6;
                    endP.Y = endP.Y + 6;
                }
                e.Graphics.DrawLine(System.Drawing.Pens.LightGray, startP, endP);
            }
            // Side lines run through rows 3 and 4, on the same 6 px and 7 px insets as the edges.
            if (e.Row >= 3 && e.Row < 5 && e.Column == 0)  //画竖线
            {
                Point startP = new Point(e.CellBounds.Left + 6, e.CellBounds.Top);
                Point endP = new Point(e.CellBounds.Left + 6, e.CellBounds.Bottom);
                // This starts 6 px down, level with the lowered top edge, so nothing pokes above
                // the corner.
                if (e.Row == 3)
                {
                    startP.Y = startP.Y + 6;
                }
                e.Graphics.DrawLine(System.Drawing.Pens.LightGray, startP, endP);
            }
            else if (e.Row >= 3 && e.Row < 5 && e.Column == tlpDisplay.ColumnCount - 1)  //画竖线
            {
                Point startP = new Point(e.CellBounds.Right - 7, e.CellBounds.Top);
                Point endP = new Point(e.CellBounds.Right - 7, e.CellBounds.Bottom);
                if (e.Row == 3)
                {
                    startP.Y = startP.Y + 6;
                }
                e.Graphics.DrawLine(System.Drawing.Pens.LightGray, startP, endP);
            }
        }

        /// <summary>
        /// 配置边框
        /// </summary>
        private void TlpCustom_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 1 || e.Row == 4)
            {
                Point startP = new Point(e.CellBounds.Left, e.CellBounds.Top);
                Point endP = new Point(e.CellBounds.Right, e.CellBounds.Top);
                // The first column is inset 32 px and the last trimmed 75 px, so the line spans
                // only the inner cells.
                if (e.Column == 0) startP.X = startP.X + 32;
                if (e.Column == tlpCustom.ColumnCount - 1) endP.X = endP.X - 75;
                e.Graphics.DrawLine(System.Drawing.Pens.LightGray, startP, endP);
            }
        }
        /// <summary>
        /// 搜索设置
        /// </summary>
        private void GrpFocus_paint(object sender, PaintEventArgs e)
        {
            Color c = grpFocus.BackColor;
            // This wipes the default group border. Only the caption and a single rule remain.
            e.Graphics.Clear(grpFocus.BackColor);
            SizeF size = e.Graphics.MeasureString(grpFocus.Text, new System.Drawing.Font("微软雅黑", 9));
            // The rule starts at x = 55, past the caption, at half the text height.
            e.Graphics.DrawLine(System.Drawing.Pens.Gray, 55, size.Height / 2, grpFocus.Width, size.Height / 2);
            e.Graphics.DrawString(grpFocus.Text, new System.Drawing.Font("微软雅黑", 9), new System.Drawing.SolidBrush(grpFocus.ForeColor), 0, 0);
            grpFocus.BackColor = c;
        }
    }
}
