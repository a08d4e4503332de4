/*
 * Grid cell for DateTime values, shown in the short date pattern and edited with
 * CalendarEditingControl, which the grid creates from EditType. Before each edit the control
 * receives the cell's minDate and maxDate bounds and a start value: the current time for an empty
 * cell, otherwise the cell value pulled into those bounds.
 */
using System;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class DataGridViewDateCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// The public bounds default to the full DateTimePicker range and may be narrowed per cell
        /// before editing starts.
        /// </summary>
        public DateTime minDate = DateTimePicker.MinimumDateTime;
        public DateTime maxDate = DateTimePicker.MaximumDateTime;
        public DataGridViewDateCell()
        {
            this.Style.Format = "d";
        }

        public override void InitializeEditingControl(int rowIndex,
            object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex,
            initialFormattedValue, dataGridViewCellStyle);
            CalendarEditingControl ctl =
            DataGridView.EditingControl
            as CalendarEditingControl;
            ctl.MinDate = minDate;
            ctl.MaxDate = maxDate;
            if (this.Value == null || this.Value == DBNull.Value)
            {
                ctl.Value = (DateTime)this.DefaultNewRowValue;
            }
            else
            {
                // Clamping example: with maxDate set to the first day of a month, a stored value
                // later in that month opens the editor on that first day; values inside the range
                // pass unchanged.
                DateTime eiMaxDate = (DateTime)this.Value;
                if (eiMaxDate > ctl.MaxDate)
                {
                    ctl.Value = ctl.MaxDate;
                }
                else if (eiMaxDate < ctl.MinDate)
                {
                    ctl.Value = ctl.MinDate;
                }
                else
                {
                    ctl.Value = (DateTime)this.Value;
                }
            }

        }

        public override Type EditType
        {
            get
            {
                return typeof(CalendarEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(DateTime);
            }
        }

        public override Object DefaultNewRowValue
        {
            get
            {
                return DateTime.Now;
            }
        }
    }
}
