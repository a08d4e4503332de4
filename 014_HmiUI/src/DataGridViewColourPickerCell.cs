/*
 * Displays a Color value in a DataGridView cell as a filled swatch and hands editing to
 * DataGridViewColourPickerControl. The cell keeps its own copy of the colour. GetValue refreshes
 * that copy from the stored cell value whenever the grid reads the value, and Paint draws the
 * swatch from the copy rather than from its value argument. When editing starts,
 * InitializeEditingControl seeds the picker with the stored value, or with the cached Color if
 * none is stored, and Clone carries the cached Color over to copies.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Hmi.UI
{
    public class DataGridViewColourPickerCell : DataGridViewTextBoxCell
    {
        private static Type defaultEditType = typeof(DataGridViewColourPickerControl);
        private static Type defaultValueType = typeof(Color);
        public static Type formattedValueType = typeof(Color);
        public static readonly Color defaultColor = Color.Black;
        public DataGridViewColourPickerCell() : base()
        {
        }
        /// <summary>
        /// Cached colour used by Paint. It starts as defaultColor (black) until GetValue, the Color
        /// setter or SetColor replaces it.
        /// </summary>
        Color color = defaultColor;
        public Color Color
        {
            get { return color; }
            set
            {
                if (this.color != value)
                {
                    this.color = value;
                }
            }
        }

        internal void SetColor(int rowIndex, Color value)
        {
            Color = value;
        }

        public override Type FormattedValueType
        {
            get { return formattedValueType; }
        }

        public override Type EditType
        {
            get { return defaultEditType; }
        }


        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
            int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);

            // For a cell at (0,0) sized 100x20, the white background fills (1,1,98,18) inside the
            // border and the swatch below fills (4,4,92,12), leaving a 3-pixel white margin around
            // the colour.
            graphics.FillRectangle(new SolidBrush(Color.White),
                            new Rectangle(cellBounds.X + 1, cellBounds.Y + 1,
                                    cellBounds.Width - 2, cellBounds.Height - 2));

            graphics.FillRectangle(new SolidBrush(Color),
                            new Rectangle(cellBounds.X + 4, cellBounds.Y + 4,
                                    cellBounds.Width - 8, cellBounds.Height - 8));
        }

        public override void InitializeEditingControl(int rowIndex,
            object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex,
                initialFormattedValue,
                dataGridViewCellStyle);
            DataGridViewColourPickerControl ctl =
                    DataGridView.EditingControl as DataGridViewColourPickerControl;

            if (ctl != null)
            {
                // A null Value falls back to the cached Color; any non-null Value must be a Color
                // or the cast throws.
                if (this.Value == null)
                {
                    ctl.Color = this.Color;
                }
                else
                {
                    ctl.Color = (Color)Value;
                }
            }
        }

        public override Type ValueType
        {
            get
            {
                return defaultValueType;
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                return Color.Black;// default value to use for cells in the new row
            }
        }

        public override object Clone()
        {
            DataGridViewColourPickerCell DGVCC;

            // The cast relies on base.Clone returning an instance of this cell type; the cached
            // Color is then copied explicitly so the clone paints the same swatch.
            DGVCC = base.Clone() as DataGridViewColourPickerCell;

            DGVCC.Color = this.Color;
            return DGVCC;
        }
        protected override object GetValue(int rowIndex)
        {
            object value = base.GetValue(rowIndex);

            // A non-null stored value is cast to Color, so a value of another type makes this
            // throw; a null value leaves the cached Color unchanged.
            if (value != null)
            {
                if (this.Color != (Color)value)
                {
                    this.Color = (Color)value;
                }
            }
            return base.GetValue(rowIndex);
        }
        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value);
        }
    }
}
