/*
 * Defines the result type and the typed base class for per-shape sub checkers.
 */
using Hmi.Core.Comm;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    /// <summary>
    /// 图形子检查的结果
    /// </summary>
    internal struct SubCheckResult
    {
        /// <summary>
        /// 检查是否通过
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// 检查信息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 检查信息的类型
        /// </summary>
        public ResultMessageType MessageType { get; set; }
    }

    /// <summary>
    /// 图形子检查的抽象类
    /// </summary>
    /// <typeparam name="T">所检查的图形类型</typeparam>
    internal abstract class AbstractCheracker<T> : ISubShapeCheracker where T : BaseShape
    {
        /// <summary>
        /// Subclasses implement the check for their own shape type here.
        /// </summary>
        public abstract SubCheckResult Check(T shape);

        public abstract void Init();

        /// <summary>
        /// When shape is not a T, null included, this returns default: Result false and a null
        /// Message, which ShapesChecker treats as nothing to report.
        /// </summary>
        public virtual SubCheckResult Check(BaseShape shape)
        {
            T target = shape as T;
            if (target != null)
            {
                return Check(target);
            }
            return default;
        }
    }
}
