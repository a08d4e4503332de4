/*
 * An empty UserControl that adds nothing to its base class.
 */
using System.Windows.Forms;

namespace Hmi.UI
{
    public class DynamicView : UserControl
    {
        public DynamicView()
        {
        }
    }
}
