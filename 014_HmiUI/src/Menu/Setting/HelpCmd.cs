/*
 * Opens the user manual for the interface language, falling back to the default manual. A notice
 * is shown when neither file exists.
 */
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Menu.Setting
{
    public class HelpCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // This default path also serves as the language file for any language other than en-US
            // and ru-RU.
            string filePath = System.AppDomain.CurrentDomain.BaseDirectory + "Help\\TouchWin Pro编辑软件用户手册.chm";
            string fileLang;
            switch (LanguageHelper.Ins.GetLanguage())
            {
                case "en-US":
                    fileLang = System.AppDomain.CurrentDomain.BaseDirectory + "Help\\TouchWin Pro software manual.chm";
                    break;

                case "ru-RU":
                    fileLang = System.AppDomain.CurrentDomain.BaseDirectory + "Help\\Руководство пользователя TouchWin Pro для редактирования программного обеспечения.chm";
                    break;

                default:
                    fileLang = filePath;
                    break;
            }

            // The notice appears only when both files are missing.
            if (!System.IO.File.Exists(filePath) && !System.IO.File.Exists(fileLang))
            {
                System.Windows.Forms.MessageBox.Show(LanguageHelper.Ins.GetValueFromText("帮助文档不存在"), LanguageHelper.Ins.GetValueFromText("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                // If the language file is missing but the default exists, the default opens
                // instead. For example, en-US without its English manual opens the default one.
                if (!System.IO.File.Exists(fileLang))
                {
                    fileLang = filePath;
                }
                System.Diagnostics.Process currentProgress = System.Diagnostics.Process.Start(fileLang);
            }
        }
    }
}
