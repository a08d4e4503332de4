using System;
using Hmi.Project.Units.Style;

namespace Hmi.UI
{
    /// <summary>The line style of a trend curve: a BorderStylePanel whose changes are reported as BorderValueUpdatedEvent.</summary>
    public class CurveStyleSetPanel : BorderStylePanel
    {
        public delegate void ValueChangedDelegate(object sender, EventArgs e);

        public event ValueChangedDelegate BorderValueUpdatedEvent;

        public CurveStyleSetPanel()
        {
            BorderValueChanged += (s, e) => BorderValueUpdatedEvent?.Invoke(this, e);
        }

        /// <summary>Selects the dash style (the index that BorderStyles.Style holds).</summary>
        public void SetValue(int style)
        {
            BorderStyles current = GetBorderProperty();
            current.Style = style;
            SetBorderProperty(current);
        }
    }
}
