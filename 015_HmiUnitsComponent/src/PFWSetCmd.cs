/*
 * Menu command that shows the PFWSetFrm dialog modally, centered on the screen, and disposes of it
 * once it closes.
 */
using Hmi.UI;
using Hmi.OBVITEC;
using System;
using System.Windows.Forms;
using Hmi.Frame.Comm;

namespace Hmi.Units.Component
{
    /// <summary>
    /// 配方向导
    /// </summary>
    class PFWSetCmd:IMenuCommand
    {
        /// <summary>
        /// 配方向导程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MenuClick(object sender, EventArgs e)
        {
            // The using block disposes of the form after ShowDialog returns, whatever result the
            // user chose.
            using (PFWSetFrm form = new PFWSetFrm())
            {
                form.StartPosition =FormStartPosition.CenterScreen;
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                }
            }           
        }
    }
}
