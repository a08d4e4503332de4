using System.Windows.Forms;

namespace Hmi.UI.Widget.Control
{
    /// <summary>
    /// The project tree's view: a TreeView painted double-buffered, so redrawing its owner-drawn
    /// nodes does not flicker.
    /// </summary>
    public class DoubleBufferListView : TreeView
    {
        public DoubleBufferListView()
        {
            DoubleBuffered = true;
        }
    }
}
