/*
 * Two text encoding enums sharing UTF_8=1 and Unicode=2.
 */
namespace Hmi.Project.Enums
{
    //编码格式
    public enum CodeRule
    {
        ASCII = 0,
        UTF_8 = 1,
        Unicode = 2
    }

    //国标编码格式
    public enum CodeRuleCN
    {
        /// <summary>
        /// No member is 0, so default(CodeRuleCN) is unnamed.
        /// </summary>
        UTF_8 = 1,
        Unicode = 2,
        GB2312 = 3
    }
}
