/*
 * Identifies which global setting area a compile message refers to; GolobalSetContent carries one
 * such value and can only be created inside this assembly.
 */
namespace Hmi.Core.Comm.BuildContent
{
    public enum GolobalSetType
    {
        SystemSet,
        AlarmLogin,
        OperationRecord, //操作记录
        DataSimple,//数据采样
        AdvanceFunction,//高级功能
        OperationRecordPrint,
        PrintSet,
        TimeDateSet,//时间日期(网络时间同步)
        WinSet
    }

    public class GolobalSetContent
    {
        public GolobalSetType SetType { get; set; }

        internal GolobalSetContent()
        {
        }
    }
}
