/*
 * Wraps a DateTimePicker so a DataGridView can use it as a cell editor. The grid hands the picker
 * a cell's text through EditingControlFormattedValue and reads back short-date or long-time text.
 * OnValueChanged marks the current cell dirty so the grid commits the edit. Arrow and paging keys
 * stay in the picker, and other keys go to the grid when it asks for them.
 */
using System;
using System.Windows.Forms;

namespace Hmi.UI
{
    /// <summary>The date picker that a DataGridViewDateCell edits with.</summary>
    public class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        public CalendarEditingControl()
        {
            // Short format makes GetEditingControlFormattedValue return short date text unless
            // Format is later set to Time.
            Format = DateTimePickerFormat.Short;
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        /// <summary>
        /// OnValueChanged sets this to true on every change, and nothing in this class sets it
        /// back.
        /// </summary>
        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); }
            set
            {
                // A value that is not a string, or that DateTime.TryParse cannot read in the
                // current culture, leaves Value as it was.
                if (value is string text && DateTime.TryParse(text, out DateTime date))
                    Value = date;
            }
        }

        public Cursor EditingPanelCursor => Cursors.Default;

        public bool RepositionEditingControlOnValueChange => false;

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Time gives long time text; every other format, Short included, gives short date
            // text, so the time of day is not passed back to the cell.
            return Format == DateTimePickerFormat.Time ? Value.ToLongTimeString() : Value.ToShortDateString();
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only the font and the drop-down calendar's colours follow the cell style.
            Font = dataGridViewCellStyle.Font;
            CalendarForeColor = dataGridViewCellStyle.ForeColor;
            CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        /// <summary>The picker keeps the keys that move within it; the grid gets the rest when it wants them.</summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops the modifier bits, so Shift+Left or Ctrl+End match the
            // same cases as the bare key.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
                default:
                    // Any other key goes to the picker only when the grid does not want it.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            EditingControlValueChanged = true;
            // The null-conditional covers a picker whose grid has not been set yet; a value change
            // still raises ValueChanged through the base call.
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
