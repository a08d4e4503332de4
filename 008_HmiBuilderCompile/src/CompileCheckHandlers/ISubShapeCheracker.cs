/*
 * Declares a shape checker: Init prepares it, then Check tests one BaseShape and returns a
 * SubCheckResult.
 */
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    interface ISubShapeCheracker
    {
        /// <summary>
        /// 初始化
        /// </summary>
        void Init();
        /// <summary>
        /// 检测图形是否是具有当前类型的图形
        /// </summary>
        SubCheckResult Check(BaseShape shape);
    }
}
