/*
 * A small dialog listing the children of one group, each named by its CtrlName or as a nested
 * group. Double-clicking a child hooks the group's size change handlers onto it and opens its
 * property dialog, or a nested dialog for a nested group. Afterwards it refreshes the selection
 * frame and repaints every shape.
 */
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.View;
using System;
using System.Windows.Forms;

namespace Hmi.OBVITEC
{
    /// <summary>
    /// 组合图元的成员列表：双击成员打开它的属性对话框，修改后组合的外接矩形随之更新
    /// </summary>
    public class UnionShapeForm : Form
    {
        private readonly UnionShape union;

        private readonly ObvitecView view;

        private readonly ListBox lstShapes = new ListBox();

        public UnionShapeForm(UnionShape union, ObvitecView view)
        {
            this.union = union;
            this.view = view;
            this.Text = LanguageHelper.Ins.GetValueFromText("组合");
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Size = new System.Drawing.Size(260, 320);
            lstShapes.Dock = DockStyle.Fill;
            foreach (var shape in union.shapes)
            {
                // Items are added in union.shapes order, so a list index is also a child index.
                lstShapes.Items.Add(shape is UnionShape ? LanguageHelper.Ins.GetValueFromText("组合") : shape.CtrlName);
            }
            lstShapes.DoubleClick += LstShapes_DoubleClick;
            this.Controls.Add(lstShapes);
        }

        private void LstShapes_DoubleClick(object sender, EventArgs e)
        {
            int index = lstShapes.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected.
            if (index < 0 || index >= union.shapes.Count)
            {
                return;
            }
            BaseShape shape = union.shapes[index];
            // Marks the group's current area before the edit can change it.
            view.ObvitecCore.DirtyRectShapes(union.OutRect);
            // Removing before adding keeps exactly one handler of each kind on the child, however
            // often it is double-clicked. The handlers stay attached until UnionShape.Reset.
            shape.ShapeSizeChangeStartWhenUpdateProperty -= union.SizeChangeStart;
            shape.ShapeSizeChangeEndWhenUpdateProperty -= union.SizeChangeEnd;
            shape.ShapeSizeChangeStartWhenUpdateProperty += union.SizeChangeStart;
            shape.ShapeSizeChangeEndWhenUpdateProperty += union.SizeChangeEnd;
            if (shape is UnionShape)
            {
                // The dialog is modal, so the refresh below runs only after the nested dialog
                // closes.
                using (var form = new UnionShapeForm((UnionShape)shape, view))
                {
                    form.ShowDialog(this);
                }
            }
            else
            {
                shape.OnDoubleClick();
            }
            view.ObvitecCore.RefreshSelUpdateSSRefreshSel();
            view.ObvitecCore.InvalidateAllShapes();
        }
    }
}
