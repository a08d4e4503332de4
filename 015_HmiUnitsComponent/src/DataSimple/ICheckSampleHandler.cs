namespace Hmi.Units.Component.DataSimple
{
    /// <summary>
    /// A control whose channels come from a data sampling group: CheckSampleChannel tells whether
    /// its channels still match the group's.
    /// </summary>
    public interface ICheckSampleHandler
    {
        bool CheckSampleChannel();
    }
}
