using Hmi.OBVITEC.Core.Comm;

namespace Hmi.OBVITEC.Core.Shape
{
    /// <summary>
    /// 混杂属性
    /// </summary>
    public interface IMergeProperty
    {
        /// <summary>
        /// Merges the given properties into this object.
        /// </summary>
        void Merge(BaseProperty baseProperty);
    }
}//end namespace
