/*
 * Turns raw recipe values into display text and drives the recipe form's lists and grids.
 * ConvertToString picks a numeric layout from an item's format and width. It clamps the raw value
 * to that type's range, or to a limit set by the digit count, then renders it as hex or as scaled
 * decimal text. Clicking a group in lstGroups rebuilds dgvData through CreateRecipeDataTable and
 * AddRecipeData, which detach the grid's edit handlers while the columns and the DataTable are
 * replaced. The search box hides rows that lack its text, owner-draw handlers paint and size the
 * list entries, and the element grid locks cells by data type.
 */
using Hmi.BaseTool;
using Hmi.UI.Forms;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json;
using System.Drawing;
using System.ComponentModel;
using System.Text;

namespace Hmi.Units.Component.Recipe
{
    /// <summary>
    /// 配方管理
    /// </summary>
    public partial class RecipeManagerForm : HMIBaseForm
    {
        /// <summary>
        /// Formats a raw numeric value for display according to the item's format and width. A null
        /// item yields "0", and any combination that does not name a DigitalTypes member falls
        /// through to value.ToString().
        /// </summary>
        private string ConvertToString(double value, RecipeItem item)
        {
            if (item == null) return "0";
            StringBuilder sbType = new StringBuilder();
            // Builds the enum name from the format and the bit width. For example, a Hex item of
            // type Word gives "Hex_16Bit". A type outside Byte..DDWord gives an empty width
            // suffix, so the parse below fails and the plain ToString path is used.
            sbType.AppendFormat("{0}_{1}", item.DataFmt.ToString(), 
                item.DataType == VarDataTypes.Byte? "8Bit" :
                item.DataType == VarDataTypes.Word? "16Bit" :
                item.DataType == VarDataTypes.DWord? "32Bit" : 
                item.DataType == VarDataTypes.DDWord? "64Bit" :"");
            // numLen is the total number of digits the item may show. When it is smaller than
            // item.NumericLen, each case below narrows its maximum to that many digits instead of
            // the full type range.
            int numLen = item.IntegerNum + item.DecimalNum;
            if (Enum.TryParse(sbType.ToString(), out DigitalTypes dt))
            {
                switch (dt)
                {
                    case DigitalTypes.BCD_8Bit:
                        // BCD码字节  范围 0~0x99
                        {
                            byte minValue = 00;
                            byte max_BCD8Value = (byte)ConstValueBase.BCD8MaxValue;
                            // BCD limit: numLen nines read as hex. For example, numLen 2 gives
                            // "99", which is 0x99, i.e. 153. A raw value of 200 clamps to 153 and
                            // is displayed as "99".
                            if (numLen < item.NumericLen)
                            {
                                byte.TryParse(new string('9', numLen), System.Globalization.NumberStyles.HexNumber, null, out max_BCD8Value);
                            }

                            byte t;
                            // Negative values clamp to zero. The cast truncates any fraction, so
                            // 12.7 becomes 12 and is shown as hex "c".
                            if (value < 0) t = minValue;
                            else if (value > max_BCD8Value) t = max_BCD8Value;
                            else t = (byte)value;

                            // Lowercase hex with no prefix and no leading zeros. For a BCD value,
                            // the hex digits read as the decimal digits.
                            return t.ToString("x");
                        }
                    case DigitalTypes.BCD_16Bit:
                        // BCD码字节  范围 0~0x99
                        {
                            ushort minValue = 0;
                            ushort max_BCD16Value = (ushort)ConstValueBase.BCD16MaxValue;
                            // Same digit-limited BCD bound as the 8-bit case. For example, numLen
                            // 3 gives 0x999, i.e. 2457.
                            if (numLen < item.NumericLen)
                            {
                                ushort.TryParse(new string('9', numLen), System.Globalization.NumberStyles.HexNumber, null, out max_BCD16Value);
                            }

                            ushort t;
                            if (value < 0) t = minValue;
                            else if (value > max_BCD16Value) t = max_BCD16Value;
                            else t = (ushort)value;

                            return t.ToString("x");
                        }

                    case DigitalTypes.BCD_32Bit:
                        // BCD码字节  范围 0~0x99 999999
                        {
                            uint minValue = 0;
                            uint max_BCD32Value = (uint)ConstValueBase.BCD32MaxValue;
                            // Same digit-limited BCD bound, read as a 32-bit value.
                            if (numLen < item.NumericLen)
                            {
                                uint.TryParse(new string('9', numLen), System.Globalization.NumberStyles.HexNumber, null, out max_BCD32Value);
                            }

                            uint t;
                            if (value < 0) t = minValue;
                            else if (value > max_BCD32Value) t = max_BCD32Value;
                            else t = (uint)value;

                            return t.ToString("x");
                        }
                    case DigitalTypes.BCD_64Bit:
                        // BCD码字节  范围 0~0x99 9999 9999 9999 9999
                        {
                            ulong minValue = 0;
                            ulong max_BCDValue = ConstValueBase.BCDMaxValue;
                            if (numLen < item.NumericLen)
                            {
                                ulong.TryParse(new string('9', numLen), System.Globalization.NumberStyles.HexNumber, null, out max_BCDValue);
                            }

                            ulong t;
                            // The 64-bit cases cast value to ulong before comparing. This runs
                            // only after the negative check, so the cast never sees a negative
                            // number.
                            if (value < 0) t = minValue;
                            else if ((ulong)value > max_BCDValue) t = max_BCDValue;
                            else t = (ulong)value;

                            return t.ToString("x");
                        }

                    case DigitalTypes.Hex_8Bit:
                        // 16进制 0~0xff
                        {
                            byte minValue = 0;
                            byte max_HexValue = byte.MaxValue;
                            // Hex limit: numLen F digits. For example, numLen 2 gives 0xFF (255),
                            // so a raw 300 clamps to 255 and shows "ff".
                            if (numLen < item.NumericLen)
                            {
                                byte.TryParse(new string('F', numLen), System.Globalization.NumberStyles.HexNumber, null, out max_HexValue);
                            }

                            byte t;
                            if (value < 0) t = minValue;
                            else if (value > max_HexValue) t = max_HexValue;
                            else t = (byte)value;

                            return t.ToString("x");
                        }
                    case DigitalTypes.Hex_16Bit:
                        // 16进制 0~0xff 
                        {
                            ushort minValue = 0;
                            ushort max_HexValue = ushort.MaxValue;
                            if (numLen < item.NumericLen)
                            {
                                // For example, numLen 3 gives 0xFFF (4095) as the 16-bit ceiling.
                                ushort.TryParse(new string('F', numLen), System.Globalization.NumberStyles.HexNumber, null, out max_HexValue);
                            }

                            ushort t;
                            if (value < 0) t = minValue;
                            else if (value > max_HexValue) t = max_HexValue;
                            else t = (ushort)value;

                            return t.ToString("x");
                        }
                    case DigitalTypes.Hex_32Bit:
                        // 16进制 0~0x ff ff ff ff
                        {
                            uint minValue = 0;
                            uint max_HexValue = uint.MaxValue;
                            if (numLen < item.NumericLen)
                            {
                                // Same F-digit ceiling, read as a 32-bit value.
                                uint.TryParse(new string('F', numLen), System.Globalization.NumberStyles.HexNumber, null, out max_HexValue);
                            }

                            uint t;
                            if (value < 0) t = minValue;
                            else if (value > max_HexValue) t = max_HexValue;
                            else t = (uint)value;

                            return t.ToString("x");
                        }
                    case DigitalTypes.Hex_64Bit:
                        // 16进制 0~0x ff ff ff ff  ff ff ff ff
                        {
                            ulong minValue = 0;
                            ulong max_HexValue = ConstValueBase.HEXMaxValue;
                            if (numLen < item.NumericLen)
                            {
                                // Same F-digit ceiling, read as a 64-bit value. The comparison
                                // below casts value to ulong, as in the BCD case.
                                ulong.TryParse(new string('F', numLen), System.Globalization.NumberStyles.HexNumber, null, out max_HexValue);
                            }

                            ulong t;
                            if (value < 0) t = minValue;
                            else if ((ulong)value > max_HexValue) t = max_HexValue;
                            else t = (ulong)value;

                            return t.ToString("x");
                        }

                    case DigitalTypes.Signed_8Bit:
                        // 有符号 xx.xxx
                        {
                            sbyte min_Int8Value = -128;
                            sbyte max_Int8Value = 127;
                            if (numLen < item.NumericLen)
                            {
                                // Signed ranges are symmetric when digit-limited. IntegerNum 1 and
                                // DecimalNum 1 give numLen 2, so the range is -99..99. Raw 123
                                // clamps to 99 and displays as 9.9. A digit count that exceeds
                                // sbyte (three nines is 999) is capped at 127.
                                max_Int8Value = (sbyte)Math.Min(sbyte.MaxValue, long.Parse(new string('9', numLen)));
                                min_Int8Value = (sbyte)(max_Int8Value * -1);
                            }

                            sbyte r;
                            if (value < min_Int8Value) r = min_Int8Value;
                            else if (value > max_Int8Value) r = max_Int8Value;
                            else r = (sbyte)value;

                            // The clamped integer is divided by 10^DecimalNum and then formatted
                            // with DecimalNum places. For example, raw 99 with one decimal becomes
                            // 9.9.
                            return MathHelper.ToDoubleString(r / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                        }

                    case DigitalTypes.Signed_16Bit:
                        // 有符号 xx.xxxxx
                        {
                            short min_Int16Value = -32768;
                            short max_Int16Value = 32767;
                            if (numLen < item.NumericLen)
                            {
                                // Digit-limited signed 16-bit range, symmetric about zero. For
                                // example, numLen 3 gives -999..999; five nines exceed short, so
                                // the limit is capped at 32767.
                                max_Int16Value = (short)Math.Min(short.MaxValue, long.Parse(new string('9', numLen)));
                                min_Int16Value = (short)(max_Int16Value * -1);
                            }

                            short r;
                            if (value < min_Int16Value) r = min_Int16Value;
                            else if (value > max_Int16Value) r = max_Int16Value;
                            else r = (short)value;

                            // For example, raw -1234 with DecimalNum 2 (under the full range)
                            // gives -12.34 before formatting.
                            return MathHelper.ToDoubleString(r / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                        }

                    case DigitalTypes.Signed_32Bit:
                        // 有符号 xx.xxxxxxxx
                        {
                            int min_Int32Value = int.MinValue;
                            int max_Int32Value = int.MaxValue;
                            if (numLen < item.NumericLen)
                            {
                                // The 32-bit limit parses the nines directly as an int, without a
                                // Math.Min cap. For example, numLen 4 gives -9999..9999.
                                max_Int32Value = int.Parse(new string('9', numLen));
                                min_Int32Value = max_Int32Value * -1;
                            }

                            int r;
                            if (value < min_Int32Value) r = min_Int32Value;
                            else if (value > max_Int32Value) r = max_Int32Value;
                            else r = (int)value;

                            return MathHelper.ToDoubleString(r / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                        }

                    case DigitalTypes.Signed_64Bit:
                        // 有符号 xx.xxxxxxxxxx
                        {
                            long min_Int64Value = ConstValueBase.SignedMinValue;
                            long max_Int64Value = ConstValueBase.SignedMaxValue;
                            if (numLen < item.NumericLen)
                            {
                                // For example, numLen 6 gives a range of -999999..999999.
                                max_Int64Value = long.Parse(new string('9', numLen));
                                min_Int64Value = max_Int64Value * -1;
                            }

                            long r;
                            if (value < min_Int64Value) r = min_Int64Value;
                            else if (value > max_Int64Value) r = max_Int64Value;
                            else r = (long)value;

                            // The unscaled 64-bit integer and DecimalNum are passed to
                            // ConvertHelper.StringFormat instead of being divided here, so the
                            // long is not routed through a double in this method.
                            return ConvertHelper.StringFormat(r, item.DecimalNum);
                        }

                    case DigitalTypes.Unsigned_8Bit:
                        // 0~xx.xxx
                        {
                            byte minValue = 0;
                            byte max_UInt8Value = byte.MaxValue;
                            if (numLen < item.NumericLen)
                            {
                                // Unsigned limits have no negative side: the range is 0..numLen
                                // nines. For example, numLen 2 gives 0..99.
                                max_UInt8Value = byte.Parse(new string('9', numLen));
                            }

                            byte r;
                            // Negative raw values clamp to 0. Values above the limit clamp to it,
                            // and everything else is truncated by the cast.
                            if (value < minValue) r = minValue;
                            else if (value > max_UInt8Value) r = max_UInt8Value;
                            else r = (byte)value;

                            return MathHelper.ToDoubleString(r / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                        }

                    case DigitalTypes.Unsigned_16Bit:
                        // 0~xx.xxxxx
                        {
                            ushort minValue = 0;
                            ushort max_UInt16Value = ushort.MaxValue;
                            if (numLen < item.NumericLen)
                            {
                                // For example, numLen 4 gives 0..9999. A raw 12345 with DecimalNum
                                // 2 clamps to 9999 and displays as 99.99.
                                max_UInt16Value = ushort.Parse(new string('9', numLen));
                            }

                            ushort r;
                            if (value < minValue) r = minValue;
                            else if (value > max_UInt16Value) r = max_UInt16Value;
                            else r = (ushort)value;

                            return MathHelper.ToDoubleString(r / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                        }

                    case DigitalTypes.Unsigned_32Bit:
                        // 0~xx.xxxxxxxx
                        {
                            uint minValue = 0;
                            uint max_UInt32Value = uint.MaxValue;
                            if (numLen < item.NumericLen)
                            {
                                // For example, numLen 5 gives a ceiling of 99999.
                                max_UInt32Value = uint.Parse(new string('9', numLen));
                            }

                            uint r;
                            if (value < minValue) r = minValue;
                            else if (value > max_UInt32Value) r = max_UInt32Value;
                            else r = (uint)value;

                            return MathHelper.ToDoubleString(r / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                        }

                    case DigitalTypes.Unsigned_64Bit:
                        // 0~xx.xxxxxxxxxx
                        {
                            ulong minValue = 0;
                            ulong max_UInt64Value = ConstValueBase.UnsignedMaxValue;
                            if (numLen < item.NumericLen)
                            {
                                // For example, numLen 8 gives a ceiling of 99999999. The
                                // comparison below casts value to ulong only after the negative
                                // check.
                                max_UInt64Value = ulong.Parse(new string('9', numLen));
                            }

                            ulong r;
                            if (value < minValue) r = minValue;
                            else if ((ulong)value > max_UInt64Value) r = max_UInt64Value;
                            else r = (ulong)value;

                            // As with Signed_64Bit, the unscaled integer goes to
                            // ConvertHelper.StringFormat together with DecimalNum.
                            return ConvertHelper.StringFormat(r, item.DecimalNum);
                        }

                    case DigitalTypes.Float_32Bit:
                        // 有符号浮点
                        {
                            // Here min_FloatValue holds the upper bound and max_FloatValue holds
                            // the lower bound; the clamp below uses them in that sense.
                            double min_FloatValue = ConstValueBase.FloatMaxValue;
                            double max_FloatValue =  ConstValueBase.FloatMinValue;
                            if (numLen < item.NumericLen)
                            {
                                // Digit-limited float bound built from the integer and decimal
                                // widths. For example, IntegerNum 2 and DecimalNum 1 give 99.9 as
                                // the upper bound and -99.9 as the lower bound.
                                min_FloatValue = double.Parse($"{new string('9', item.IntegerNum)}.{new string('9', item.DecimalNum)}");
                                max_FloatValue = min_FloatValue * -1;
                            }

                            double r;
                            // A float value is not rescaled: it is clamped between the lower and
                            // upper bounds and printed with DecimalNum places. For example, 123.45
                            // becomes 99.9.
                            if (value < max_FloatValue) r = max_FloatValue;
                            else if (value > min_FloatValue) r = min_FloatValue;
                            else r = (double)value;

                            return MathHelper.ToDoubleString(r, item.DecimalNum);
                        }

                    case DigitalTypes.Float_64Bit:
                        // 有符号浮点
                        {
                            // Unlike the other cases, the 64-bit float bound is always built from
                            // the digit widths, whatever NumericLen is. For example, IntegerNum 3
                            // and DecimalNum 2 give the range -999.99..999.99.
                            decimal min_DoubleValue = decimal.Parse($"{new string('9', item.IntegerNum)}.{new string('9', item.DecimalNum)}");
                            decimal max_DoubleValue = min_DoubleValue * -1;

                            decimal r;
                            if ((decimal)value < max_DoubleValue) r = max_DoubleValue;
                            else if ((decimal)value > min_DoubleValue) r = min_DoubleValue;
                            else r = (decimal)value;

                            // Rounds to DecimalNum places and pads with trailing zeros. For
                            // example, 12.5 with two decimals gives "12.50".
                            return Math.Round(r, item.DecimalNum).ToString($"F{item.DecimalNum}");
                        }

                    default:
                        break;
                }
            }
            return value.ToString();
        }

        /// <summary>
        /// 选中组别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LstAllRecipes_MouseClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the click falls below the last item or on empty
            // space, so no table is built in that case.
            int selected = lstGroups.IndexFromPoint(e.Location);
            if (selected == -1) return;
            CreateRecipeDataTable(selected);
        }

        /// <summary>
        /// Rebuilds dgvData for the group at index. The CellValueChanged and CellValidating
        /// handlers are detached first so that clearing the columns and rebinding do not run edit
        /// logic, and they are reattached once the grid is filled.
        /// </summary>
        private void CreateRecipeDataTable(int index)
        {
            dgvData.CellValueChanged -= DgvData_CellValueChanged;
            dgvData.CellValidating -= DgvData_CellValidating;
            dgvData.Columns.Clear();
            // An index beyond recipeTbs leaves the grid with no columns.
            if (recipeTbs.Count <= index) return;
            List<RecipeItem> items = recipeTbs[index].Get();
            // 添加列
            DataGridViewTextBoxColumn cId = new DataGridViewTextBoxColumn()
            {
                Name = "id",
                HeaderText = LanguageHelper.Ins.GetValueFromText("序号"),
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                DataPropertyName = "序号",
                Width = 100
            };
            // The DataPropertyName values match the DataTable columns "序号" and "名称", so these
            // predefined columns carry that data when the table is bound. Only the tag columns
            // come from the table.
            dgvData.Columns.Add(cId);
            DataGridViewTextBoxColumn cName = new DataGridViewTextBoxColumn()
            {
                Name = "name",
                HeaderText = LanguageHelper.Ins.GetValueFromText("名称"),
                SortMode = DataGridViewColumnSortMode.NotSortable,
                DataPropertyName = "名称",
                Width = 100
            };
            dgvData.Columns.Add(cName);
            AddRecipeData(items);
            dgvData.CellValueChanged += DgvData_CellValueChanged;
            dgvData.CellValidating += DgvData_CellValidating;
            SetBtnStatus();
        }

        /// <summary>
        /// Builds a DataTable with two fixed columns plus one string column per item Tag, and one
        /// row per recipe name. The row names come from the first item's RecipeData keys, and each
        /// item's cell is looked up under the same name. For example, two items with tags A and B
        /// and names r1 and r2 give rows (0, r1, A[r1], B[r1]) and (1, r2, A[r2], B[r2]).
        /// </summary>
        private void AddRecipeData(List<RecipeItem> items)
        {
            DataTable dt = new DataTable("配方数据");
            dt.Columns.Add("序号", typeof(int));
            dt.Columns.Add("名称", typeof(string));
            // With no items, the table has only the two fixed columns and no rows.
            if (items.Count > 0)
            {
                List<string> Tags = items.Select(n => n.Tag).ToList();
                foreach (var item in Tags)
                {
                    dt.Columns.Add(item, typeof(string));
                }
                List<string> Names = items[0].RecipeData.Keys.ToList();
                for (int i = 0; i < Names.Count; i++)
                {
                    var row = dt.NewRow();
                    // The row number is the zero-based position of the name in the first item's
                    // key order.
                    row["序号"] = i;
                    row["名称"] = Names[i];
                    foreach (var item in items)
                    {
                        row[item.Tag] = item.RecipeData[Names[i]];
                    }
                    dt.Rows.Add(row);
                }
            }

            dgvData.DataSource = dt;  // 表格绑定源
            dgvData.Columns[0].Resizable = DataGridViewTriState.False;  // 编号列不可调整宽度
            foreach (DataGridViewColumn item in dgvData.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void TsTxtSearchData_KeyUp(object sender, KeyEventArgs e)
        {
            // Searching runs on Enter rather than on every keystroke.
            if (e.KeyCode == Keys.Return)
            {
                SearchRecipeData();
            }
        }

        private void TsTxtSearchData_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box re-runs the search, which makes all rows visible again. Other text
            // changes wait for Enter or the search button.
            if (string.IsNullOrEmpty(tsTxtSearchData.Text))
            {
                SearchRecipeData();
            }
        }

        private void TsBtnSearchData_Click(object sender, EventArgs e)
        {
            SearchRecipeData();
        }

        /// <summary>
        /// Shows a row only when the search text is empty or at least one of its cells contains it.
        /// The match is a case-sensitive substring check that includes the number and name columns.
        /// </summary>
        private void SearchRecipeData()
        {
            if (dgvData.DataSource == null) return;
            CurrencyManager currencyMgr = (CurrencyManager)BindingContext[dgvData.DataSource];
            // Binding is suspended while rows are hidden, because the DataGridView refuses to hide
            // the row that is current in the CurrencyManager while binding is active.
            currencyMgr.SuspendBinding();
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                bool visible = string.IsNullOrEmpty(tsTxtSearchData.Text);
                if (!visible)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.Value.ToString().Contains(tsTxtSearchData.Text))
                        {
                            visible = true;
                            break;
                        }
                    }
                }

                // Visible is assigned only when it changes, which avoids needless relayout for
                // rows that stay in the same state.
                if (row.Visible != visible)
                {
                    row.Visible = visible;
                }
            }
            currencyMgr.ResumeBinding();
        }

        /// <summary>
        /// Owner-draws the recipe id combo items. It paints the zero-based index number rather than
        /// the item's own text, with the system highlight colours for the selected entry.
        /// </summary>
        private void CmbRecipeId_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem fires with index -1 when there is no item to draw, such as an empty combo
            // edit area.
            if (e.Index == -1) return;

            Brush brush = SystemBrushes.WindowText;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                brush = SystemBrushes.HighlightText;
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
            }
            e.Graphics.DrawString(e.Index.ToString(), e.Font, brush, e.Bounds);
        }

        private void LstRecipes_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1) return;

            // Shares the painting with LstAllRecipes_DrawItem through DrawItem below.
            DrawItem(e.Graphics, e.Bounds, e.State, e.Font, e.Index);
        }

        /// <summary>
        /// Grows each variable-height entry so that its title, wrapped to the list's inner width
        /// (the width minus the left and right margins), fits. The height only increases from the
        /// default and never shrinks below it.
        /// </summary>
        private void LstRecipes_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // The title text is built the same way as in DrawItem, so the measured height matches
            // the drawn text.
            var title = string.Format(LanguageHelper.Ins.GetValueFromText("配方{0}  {1}"), e.Index, (lstRecipes.Items[e.Index] as RecipeTable).RecipeTag);
            var sizeFont = e.Graphics.MeasureString(title, lstRecipes.Font, lstRecipes.Bounds.Width - lstRecipes.Margin.Left - lstRecipes.Margin.Right, PartHelper.DefGraphicsStringFormat);
            var fontHeight = (int)Math.Round(sizeFont.Height, 0);
            if (e.ItemHeight < fontHeight)
            {
                e.ItemHeight = fontHeight;
            }
        }

        private void LstAllRecipes_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1) return;

            DrawItem(e.Graphics, e.Bounds, e.State, e.Font, e.Index);
        }

        /// <summary>
        /// Same sizing rule as LstRecipes_MeasureItem, applied to lstGroups and its own font and
        /// width.
        /// </summary>
        private void LstGroups_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            var title = string.Format(LanguageHelper.Ins.GetValueFromText("配方{0}  {1}"), e.Index, (lstGroups.Items[e.Index] as RecipeTable).RecipeTag);
            var sizeFont = e.Graphics.MeasureString(title, lstGroups.Font, lstGroups.Bounds.Width - lstGroups.Margin.Left - lstGroups.Margin.Right, PartHelper.DefGraphicsStringFormat);
            var fontHeight = (int)Math.Round(sizeFont.Height, 0);
            if (e.ItemHeight < fontHeight)
            {
                e.ItemHeight = fontHeight;
            }
        }

        /// <summary>
        /// Paints one list entry: the highlight for a selected entry, white otherwise, then the
        /// title "配方{index}  {tag}" centred vertically. The RecipeTable for the title is always
        /// read from lstRecipes.Items at the given index, whichever list raised the event.
        /// </summary>
        private void DrawItem(Graphics graphics, Rectangle rect, DrawItemState state, Font font, int index)
        {
            Brush sBrush = SystemBrushes.WindowText;
            if ((state & DrawItemState.Selected) == DrawItemState.Selected)
            {
                graphics.FillRectangle(SystemBrushes.Highlight, rect);
                sBrush = SystemBrushes.HighlightText;
            }
            else
            {
                graphics.FillRectangle(Brushes.White, rect);
            }

            StringFormat sFormat = new StringFormat()
            {
                LineAlignment = StringAlignment.Center
            };

            StringBuilder sbText = new StringBuilder();
            var rt = lstRecipes.Items[index] as RecipeTable;
            sbText.AppendFormat(LanguageHelper.Ins.GetValueFromText("配方{0}  {1}"), index, rt.RecipeTag);
            graphics.DrawString(sbText.ToString(), font, sBrush, rect, sFormat);
        }

        /// <summary>
        /// After each rebind, column 4 is made read-only on every row whose type text in column 2
        /// does not contain "String". Only string-typed elements keep column 4 editable.
        /// </summary>
        private void DgvElement_DataSourceChanged(object sender, EventArgs e)
        {
            if (dgvElement.DataSource == null) return;
            for (int i = 0; i < dgvElement.RowCount; i++)
            {
                dgvElement[4, i].ReadOnly = !dgvElement[2, i].Value.ToString().Contains("String");       // 非字符串 默认值不可编辑
            }
        }

        private void DgvElement_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Header cells report -1 for their row or column, and those are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            BindingList<RecipeItem> items = dgvElement.DataSource as BindingList<RecipeItem>;
            // The check against items.Count skips the grid's new-row placeholder, which has no
            // RecipeItem behind it.
            if (e.RowIndex < items.Count)
            {
                RecipeItem item = items[e.RowIndex];
                // This relies on VarDataTypes ordering, where every type below String is treated
                // as numeric.
                if (item.DataType < VarDataTypes.String)
                {
                    // For non-string items, column 4 is always locked. Column 6 (decimals) is
                    // locked for Hex, which has none, as in RecipeElementForm.
                    if (e.ColumnIndex == 4 || (e.ColumnIndex == 6 && item.DataFmt == DigitalFmts.Hex))
                    {     //非字符串 -> 默认值不可编辑
                        e.Cancel = true;
                    }
                }
                else
                {
                    // This condition reduces to column 3, 5 or 6, so for string items those three
                    // columns are never editable.
                    if (!(e.ColumnIndex != 3 && e.ColumnIndex != 5) || e.ColumnIndex == 6)
                    {     //字符串：最小长度和最大长度不可编辑
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The overflow drop-downs of tsElementOpt and tsRecipeOpt are disposed explicitly
            // here, before components and before the base form.
            if (disposing)
            {
                var drop = tsElementOpt.OverflowButton.DropDown as ToolStripOverflow;
                if (drop != null) drop.Dispose();

                drop = tsRecipeOpt.OverflowButton.DropDown as ToolStripOverflow;
                if (drop != null) drop.Dispose();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
