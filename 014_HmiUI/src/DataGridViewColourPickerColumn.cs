/*
 * Defines a grid column whose cells are colour-picker cells and whose Color property lives in the
 * cell template. Setting Color writes the template, so rows added later get it, then pushes the
 * colour into each existing picker cell of this column and repaints the column. Clone carries the
 * colour over to the copy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI
{
    /// <summary>
    /// 千万注意，这个列必须绑定DataGridViewColourPickerCell
    /// </summary>
    public class DataGridViewColourPickerColumn : DataGridViewColumn
    {
        private IContainer components = null;

        /// <summary>
        /// Setting the template here keeps the Color getter and setter from throwing on a new
        /// column.
        /// </summary>
        public DataGridViewColourPickerColumn()
        {
            // 设置列的CallTemplate为DataGridViewColourPicker列
            //dont forget this bit!!
            CellTemplate = new DataGridViewColourPickerCell();
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Null is let through; any other template failing the type test is rejected with a
            // message looked up through LanguageHelper.
            set
            {
                // 确保以后的单元格都基于DataGridViewColourPickerCell
                if (value != null &&
                !value.GetType().IsAssignableFrom(typeof(DataGridViewColourPickerCell)))
                {
                    throw new Exception(LanguageHelper.Ins.GetValueFromText("这个列里面必须绑定DataGridViewColourPickerCell"));
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The clone's Color is set from this column so the copy starts with the same colour.
            DataGridViewColourPickerColumn col = (DataGridViewColourPickerColumn)base.Clone();
            col.Color = Color;
            return col;
        }

        //获取or设置列的指定颜色
        /// <summary>
        /// Gets or sets the color for the column.
        /// </summary>
        [Category("Appearance"),
        Description("Indicates the color to display.")]
        public Color Color
        {
            get
            {
                // 判断CellTemplate是否设置
                if (this.CellTemplate == null)
                {
                    throw new InvalidOperationException("Operation cannot " + "be completed because this " + "DataGridViewColourPickerColumn does " + "not have a CellTemplate.");
                }
                //调用单元格中的颜色
                return ((DataGridViewColourPickerCell)this.CellTemplate).Color;
            }
            set
            {
                if (this.CellTemplate == null)
                {
                    throw new InvalidOperationException("Operation cannot be " + "completed because this " + "DataGridViewColumn does not " + "have a CellTemplate.");
                }
                ((DataGridViewColourPickerCell)this.CellTemplate).Color = value;
                // Without a grid only the template changes; with one, existing cells are updated
                // as well.
                if (this.DataGridView != null)
                {
                    DataGridViewRowCollection rows =
                        this.DataGridView.Rows;
                    int rowCount = rows.Count;
                    for (int i = 0; i < rowCount; i++)
                    {
                        // SharedRow reads rows without unsharing them, and the row index is passed
                        // to SetColor because a shared cell has no row index of its own.
                        DataGridViewRow row =
                            rows.SharedRow(i);
                        DataGridViewColourPickerCell cell =
                            row.Cells[this.Index] as
                            DataGridViewColourPickerCell;
                        // Cells of any other type in this column position are skipped.
                        if (cell != null)
                        {
                            cell.SetColor(i, value);
                        }
                    }
                    // Invalidating the column repaints it so the new colour shows.
                    this.DataGridView.InvalidateColumn(this.Index);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only if it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
