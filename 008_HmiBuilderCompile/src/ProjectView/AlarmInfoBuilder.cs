using Hmi.Project.DataTables;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Makes the alarm file from the project's alarm table.
    /// </summary>
    public class AlarmInfoBuilder
    {
        readonly EventDT alarm;
        public AlarmInfoBuilder(EventDT alarm) { this.alarm = alarm; }

        /// <summary>
        /// The alarm items; null when there is no alarm.
        /// </summary>
        public BytesData Build()
        {
            var data = BytesData.Of(alarm?.EventTB);
            return data.BytesSize == 0 ? null : data;
        }
    }
}
