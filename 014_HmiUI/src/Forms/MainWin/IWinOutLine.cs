using System.Collections.Generic;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.UI.Forms.MainWin
{
    /// <summary>
    /// The outline window ("大纲"): the shape tree of the current page.
    /// </summary>
    public interface IWinOutLine
    {
        void UpdateOutLine(List<BaseShape> sps = null);
    }
}
