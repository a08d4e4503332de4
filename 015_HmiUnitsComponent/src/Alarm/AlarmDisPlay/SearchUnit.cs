using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using System;
using System.Linq;

namespace Hmi.Units.Component.Alarm.AlarmDisPlay
{
    /// <summary>
    /// Base of the units that search their records (alarm list, trend chart, report): the search
    /// switch and mode, the date and time period to search, the registers that give them, and the
    /// date and time formats. Date registers come in 3, period and search registers in 12.
    /// </summary>
    [Serializable]
    public class SearchUnit : MoveableDisplayUnit
    {
        private bool isEnableSearch;
        public bool IsEnableSearch { get => isEnableSearch; set => isEnableSearch = value; }

        /// <summary>
        /// 0 by date, 1 by time period, 2 by channel, 3 by register
        /// </summary>
        private int searchMode;
        public int SearchMode { get => searchMode; set => searchMode = value; }

        private DataVarIdRef searchModeVarId = new DataVarIdRef();
        public DataVarIdRef SearchModeVarId { get => searchModeVarId; set => searchModeVarId = value; }

        private DataVarIdRef searchCtrlVarId = new DataVarIdRef();
        public DataVarIdRef SearchCtrlVarId { get => searchCtrlVarId; set => searchCtrlVarId = value; }

        private long searchDate;
        public long SearchDate { get => searchDate; set => searchDate = value; }

        private DataVarIdRef[] searchDateVarId = NewVarIds(3);
        public DataVarIdRef[] SearchDateVarId { get => searchDateVarId; set => searchDateVarId = value; }

        private long searchFromTimePeriod;
        public long SearchFromTimePeriod { get => searchFromTimePeriod; set => searchFromTimePeriod = value; }

        private long searchToTimePeriod;
        public long SearchToTimePeriod { get => searchToTimePeriod; set => searchToTimePeriod = value; }

        private DataVarIdRef[] searchTimePeriodVarId = NewVarIds(12);
        public DataVarIdRef[] SearchTimePeriodVarId { get => searchTimePeriodVarId; set => searchTimePeriodVarId = value; }

        private DataVarIdRef[] searchRegVarId = NewVarIds(12);
        public DataVarIdRef[] SearchRegVarId { get => searchRegVarId; set => searchRegVarId = value; }

        /// <summary>
        /// Indexes into DataSources.DateFormat and DataSources.TimeFormat
        /// </summary>
        private int dateFormat;
        public int DateFormat { get => dateFormat; set => dateFormat = value; }
        private int timeFormat;
        public int TimeFormat { get => timeFormat; set => timeFormat = value; }

        private static DataVarIdRef[] NewVarIds(int count)
        {
            return Enumerable.Range(0, count).Select(i => new DataVarIdRef()).ToArray();
        }
    }
}
