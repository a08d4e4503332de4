/*
 * Four urgency levels; values rise with urgency, so ordering compares them.
 */
namespace Hmi.Project.Enums
{
    /// <summary>
    /// 紧急级别
    /// </summary>
    public enum EmergencyEnum
    {
        低 = 0,
        正常 = 1,
        高 = 2,
        紧急 = 3
    }
}
