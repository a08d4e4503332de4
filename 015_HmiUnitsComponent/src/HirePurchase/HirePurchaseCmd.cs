/*
 * Menu command that shows the payment form as a modal dialog on each click.
 */
using Hmi.Frame.Comm;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;

namespace Hmi.Units.Component.HirePurchase
{
    /// <summary>
    /// 分期管理
    /// </summary>
    class HirePurchaseCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // The using block is needed because a form shown with ShowDialog is not disposed when
            // it closes.
            using (PaymentForm f = new PaymentForm())
            {
                f.ShowDialog();
            }
        }
    }
}
