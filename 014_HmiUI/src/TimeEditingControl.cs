using System.Windows.Forms;

namespace Hmi.UI
{
    /// <summary>The time picker that a DataGridViewTimeCell edits with.</summary>
    public class TimeEditingControl : CalendarEditingControl
    {
        public TimeEditingControl()
        {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
        }
    }
}
