using Hmi.Frame.Comm;
using Hmi.Informationize.IE;
using Hmi.Informationize.IE.Excel;
using System;
using System.ComponentModel;
using Hmi.Informationize.IE.Model;
using System.Windows.Forms;
using Hmi.Informationize.WWParty.Widget;
using Hmi.Informationize.WWParty.Model;
using System.Media;
using Hmi.Informationize.IE.Pdf;

namespace Hmi.Units.Component.HirePurchase
{
    /// <summary>
    /// 分期管理
    /// </summary>
    class HirePurchaseCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // ShowDialog only hides the form on close, so this using block disposes it once the
            // dialog returns.
            using (PaymentForm f = new PaymentForm())
            {
                f.ShowDialog();
            }
        }
    }
}
