/*
 * Menu command that opens the connection window for the informationize settings, or shows a
 * localized message instead if such a settings window already exists.
 */
using Hmi.Frame.Comm;
using Hmi.Informationize;
using Hmi.Informationize.Connection;
using Hmi.UI;
using System;
using Hmi.BaseTool;

namespace Hmi.Units.Component
{
    class InformationCmd:IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (InformationizeMainForm.IsInformationizeMainFormExist("InformationCmd MenuClick"))
            {
                System.Windows.Forms.MessageBox.Show(LanguageHelper.Ins.GetValueFromText("已存在一个信息化设置的窗口"));
            }
            else
            {
                ConnectionForm conForm = ConnectionForm.ConnectionFormInstance(null, null);
                // The flag is cleared before Show so that this opening is not handled as one that
                // follows a disconnect.
                conForm.IsFromDisconnected = false;
                conForm.Show();
            }
        }
    }
}
