using Hmi.OBVITEC.Core.Shape;
using System.Collections.Generic;

namespace Hmi.OBVITEC.Core.UndoRedo
{
    /// <summary>
    /// 获得撤销恢复包含的所有控件的引用
    /// </summary>
    internal interface IGetAllShapesInCmd
    {
        /// <summary>
        /// 获得撤销恢复包含的所有控件的引用(扩展控件可以需要)
        /// </summary>
        /// <returns>控件引用列表</returns>
        List<BaseShape> GetAllShapesInCmd();
    }
}//end namespace
