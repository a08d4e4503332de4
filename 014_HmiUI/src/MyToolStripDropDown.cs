/*
 * Provides a ToolStripDropDown whose window gets the WS_EX_COMPOSITED extended style; the
 * alignment combo box hosts its grid panel in it.
 */
using System.Windows.Forms;

namespace Hmi.UI
{
    public class MyToolStripDropDown : ToolStripDropDown
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.ExStyle |= 0x02000000;//WS_EX_COMPOSITED
                return p;
            }
        }

        public MyToolStripDropDown() : base()
        {
        }
    }
}
