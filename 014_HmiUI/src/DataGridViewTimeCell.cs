/*
 * Time counterpart of the date cell: DateTime values are displayed with the long time pattern and
 * edited in TimeEditingControl. InitializeEditingControl sets the control's range from minDate and
 * maxDate. It then starts the control at the current time when the cell holds null or DBNull, or
 * at the cell value limited to that range.
 */
using System;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class DataGridViewTimeCell: DataGridViewTextBoxCell
    {
        public DateTime minDate = DateTimePicker.MinimumDateTime;
        public DateTime maxDate = DateTimePicker.MaximumDateTime;
        public DataGridViewTimeCell()
        {
            this.Style.Format = "T";
        }

        public override void InitializeEditingControl(int rowIndex,
            object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex,
            initialFormattedValue, dataGridViewCellStyle);

            // The as-cast relies on EditType naming TimeEditingControl, so the grid hosts that
            // control type here.
            TimeEditingControl ctl = DataGridView.EditingControl as TimeEditingControl;
            ctl.MinDate = minDate;
            ctl.MaxDate = maxDate;
            // An empty cell opens at DateTime.Now, the same value DefaultNewRowValue gives a new
            // row.
            if (this.Value == null || this.Value == DBNull.Value)
            {
                ctl.Value = (DateTime)this.DefaultNewRowValue;
            }
            else
            {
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
                return typeof(TimeEditingControl);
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
