using Hmi.BaseTool;
using Hmi.BaseTool.EventArg;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Style;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Hmi.Units.Component.VarString
{
    /// <summary>
    /// The variable string dialog's item grid (columns: number, value, text): keeps the items,
    /// their ids in row order, values unique and inside the read variable's type.
    /// </summary>
    public class VarStringGridViewHandler : IDisposable
    {
        private const int ValueColumn = 1;
        private const int TextColumn = 2;

        private readonly DataGridView grid;
        private DigitalTypes type = DigitalTypes.Signed_32Bit;

        /// <summary>
        /// The items in row order; an item's Id is its row.
        /// </summary>
        public BindingList<StringItem> StringItems { get; } = new BindingList<StringItem>();

        /// <summary>
        /// Items were added, removed, moved or a value changed.
        /// </summary>
        public event EventHandler NumberSourcesChanged;

        /// <summary>
        /// The selected item changed; the argument is its text.
        /// </summary>
        public event EventHandler<StringEventArgs> SelectedItemChanged;

        public VarStringGridViewHandler(DataGridView grid)
        {
            this.grid = grid;
        }

        public void InitGrid()
        {
            grid.AutoGenerateColumns = false;
            grid.CellValidating += Grid_CellValidating;
            grid.CellEndEdit += Grid_CellEndEdit;
            grid.SelectionChanged += Grid_SelectionChanged;
        }

        public void Dispose()
        {
            grid.CellValidating -= Grid_CellValidating;
            grid.CellEndEdit -= Grid_CellEndEdit;
            grid.SelectionChanged -= Grid_SelectionChanged;
        }

        public void SetStringItems(List<StringItem> items)
        {
            StringItems.Clear();
            foreach (var item in items)
                StringItems.Add(item);
            Refill();
        }

        /// <summary>
        /// Adds an item with the next free value after the last one.
        /// </summary>
        public void Add(StringStyle css, BorderStyles border)
        {
            double value = StringItems.Count == 0 ? 0 : StringItems[StringItems.Count - 1].SrcVal + 1;
            value = FreeValue(Clamp(value, out int step), step, -1);
            StringItems.Add(new StringItem(StringItems.Count) { SrcVal = value, Txt = new StringRes(value.ToString(CultureInfo.InvariantCulture)), Css = css, Border = border });
            Refill();
            Select(StringItems.Count - 1);
        }

        /// <summary>
        /// Removes the selected item; the last one stays.
        /// </summary>
        public void Del()
        {
            int row = SelectedRow();
            if (row < 0 || StringItems.Count <= 1) return;
            StringItems.RemoveAt(row);
            Refill();
            Select(Math.Min(row, StringItems.Count - 1));
        }

        public void MoveUp()
        {
            int row = SelectedRow();
            if (row <= 0) return;
            Swap(row, row - 1);
        }

        public void MoveDown()
        {
            int row = SelectedRow();
            if (row < 0 || row >= StringItems.Count - 1) return;
            Swap(row, row + 1);
        }

        /// <summary>
        /// The read variable's type changed: each value is brought into the new range, moving away
        /// from the bound it hit until it is free (e.g. -5 and 0 become 0 and 1 for an unsigned type).
        /// </summary>
        public void DataTypeChanged(DigitalTypes newType)
        {
            type = newType;
            for (int i = 0; i < StringItems.Count; i++)
            {
                double value = Clamp(StringItems[i].SrcVal, out int step);
                StringItems[i].SrcVal = FreeValue(value, step == 0 ? 1 : step, i);
            }
            Refill();
        }

        /// <summary>
        /// Ends the edit in progress; false when the cell being edited holds a wrong value.
        /// </summary>
        public bool ForceValidate()
        {
            if (grid.IsCurrentCellInEditMode && !grid.EndEdit())
                return false;
            return true;
        }

        /// <summary>
        /// Why text is no value of the current type or is taken by another row; null when it is fine.
        /// </summary>
        public string CheckValue(string text, int row, out double value)
        {
            if (!TryParse(text, out value))
                return LanguageHelper.Ins.GetValueFromText("数值格式错误");
            PartHelper.GetMaxMinValue(type, out double max, out double min);
            if ((max != 0 || min != 0) && (value > max || value < min))
                return LanguageHelper.Ins.GetValueFromText("超出范围");
            for (int i = 0; i < StringItems.Count; i++)
            {
                if (i != row && StringItems[i].SrcVal == value)
                    return value + LanguageHelper.Ins.GetValueFromText(" 已存在");
            }
            return null;
        }

        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex != ValueColumn || e.RowIndex < 0 || e.RowIndex >= StringItems.Count) return;
            string error = CheckValue(Convert.ToString(e.FormattedValue), e.RowIndex, out _);
            if (error != null)
            {
                MessageBox.Show(error, LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= StringItems.Count) return;
            var item = StringItems[e.RowIndex];
            string text = Convert.ToString(grid[e.ColumnIndex, e.RowIndex].Value);
            if (e.ColumnIndex == ValueColumn && TryParse(text, out double value))
            {
                item.SrcVal = value;
                grid[ValueColumn, e.RowIndex].Value = Format(value);
                NumberSourcesChanged?.Invoke(this, EventArgs.Empty);
            }
            else if (e.ColumnIndex == TextColumn)
            {
                item.Txt.DefaultText[0] = text ?? string.Empty;
                SelectedItemChanged?.Invoke(this, new StringEventArgs(item.Txt.DefaultText[0]));
            }
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            int row = SelectedRow();
            if (row >= 0)
                SelectedItemChanged?.Invoke(this, new StringEventArgs(StringItems[row].Txt.DefaultText[0]));
        }

        private void Swap(int a, int b)
        {
            var item = StringItems[a];
            StringItems[a] = StringItems[b];
            StringItems[b] = item;
            Refill();
            Select(b);
        }

        /// <summary>
        /// Renumbers the items by row and rewrites the grid's rows from them.
        /// </summary>
        private void Refill()
        {
            grid.Rows.Clear();
            for (int i = 0; i < StringItems.Count; i++)
            {
                StringItems[i].Id = i;
                grid.Rows.Add(i, Format(StringItems[i].SrcVal), StringItems[i].Txt.DefaultText[0]);
            }
            NumberSourcesChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Select(int row)
        {
            if (row < 0 || row >= grid.Rows.Count) return;
            grid.CurrentCell = grid[TextColumn, row];
        }

        private int SelectedRow()
        {
            return grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex;
        }

        /// <summary>
        /// The value inside the type's range; step is 1 when it was raised to the minimum, -1 when
        /// lowered to the maximum, else 0.
        /// </summary>
        private double Clamp(double value, out int step)
        {
            step = 0;
            PartHelper.GetMaxMinValue(type, out double max, out double min);
            if (!IsFloat)
                value = Math.Truncate(value);
            if (max == 0 && min == 0) return value;
            if (value < min) { step = 1; return min; }
            if (value > max) { step = -1; return max; }
            return value;
        }

        /// <summary>
        /// The first value from value on, in steps of step, that no other row than row holds.
        /// </summary>
        private double FreeValue(double value, int step, int row)
        {
            if (step == 0) step = 1;
            for (int i = 0; i < StringItems.Count; i++)
            {
                if (i != row && StringItems[i].SrcVal == value)
                {
                    value += step;
                    i = -1;
                }
            }
            return value;
        }

        private bool IsFloat => type == DigitalTypes.Float_32Bit || type == DigitalTypes.Float_64Bit;

        private bool IsHex => type == DigitalTypes.Hex_8Bit || type == DigitalTypes.Hex_16Bit || type == DigitalTypes.Hex_32Bit || type == DigitalTypes.Hex_64Bit;

        private string Format(double value)
        {
            return IsHex ? ((ulong)value).ToString("X") : value.ToString(CultureInfo.InvariantCulture);
        }

        private bool TryParse(string text, out double value)
        {
            value = 0;
            text = (text ?? string.Empty).Trim();
            if (IsHex)
            {
                if (!ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulong hex)) return false;
                value = hex;
                return true;
            }
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return false;
            return IsFloat || value == Math.Truncate(value);
        }
    }
}
