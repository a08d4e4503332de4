/*
 * Puts the standard tool windows back at their default dock positions. It goes through the sibling
 * items of the clicked entry's drop-down and matches each item's displayed text to a localized
 * window title to get the window's key. For each window found that is attached to a dock panel, it
 * checks the item, docks the window by name and shows it.
 */
using System;
using Hmi.Frame.Comm;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Hmi.Core;
using System.Collections.Generic;
using Hmi.BaseTool;
using DockState = WeifenLuo.WinFormsUI.Docking.DockState;

namespace Hmi.UI.Menu.View
{
    public class RstoreDefultCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // A sender that is not a ToolStripDropDownItem does nothing.
            ToolStripDropDownItem toolStripDropDownItem = sender as ToolStripDropDownItem;
            if (toolStripDropDownItem != null)
            {
                ToolStripDropDownMenu menu;
                menu = toolStripDropDownItem.GetCurrentParent() as ToolStripDropDownMenu;
                // Each pair maps the key FindToolWin expects to the text shown in the current
                // language, so matching works whatever language is active; the property window is
                // not in this list.
                List<KeyValuePair<string, string>> windowList = new List<KeyValuePair<string, string>>()
                {
                new KeyValuePair<string, string>("工程树",LanguageHelper.Ins.GetValueFromText("工程树")),
                new KeyValuePair<string, string>("控件窗口",LanguageHelper.Ins.GetValueFromText("控件窗口")),
                new KeyValuePair<string, string>("输出窗口",LanguageHelper.Ins.GetValueFromText("输出窗口")),
                new KeyValuePair<string, string>("地址预览",LanguageHelper.Ins.GetValueFromText("地址预览")),
                new KeyValuePair<string, string>("大纲",LanguageHelper.Ins.GetValueFromText("大纲"))
                };

                // The foreach casts every item of the drop-down to ToolStripMenuItem, so each item
                // there must be one.
                foreach (ToolStripMenuItem menuItem in menu.Items)
                {
                    // Text that matches no pair gives the default pair, whose Key is null, and
                    // that null is what FindToolWin receives.
                    BDockContent frm = HMICore.Ins.Frame.IMainForm.FindToolWin(windowList.Find(t => { return string.Equals(menuItem.Text, t.Value); }).Key);
                    if (frm != null)
                    {
                        // Windows not attached to a dock panel are skipped, and their menu items
                        // keep their checked state.
                        if (frm.DockPanel != null)
                        {
                            menuItem.Checked = true;
                            // The dock side is chosen by the form's Name, not the lookup key; a
                            // Name matching no case keeps its DockState but is still shown.
                            switch (frm.Name)
                            {
                                case "工程树":
                                    frm.DockState = DockState.DockLeft;
                                    break;
                                case "控件窗口":
                                    frm.DockState = DockState.DockLeft;
                                    break;
                                case "输出窗口":
                                    frm.DockState = DockState.DockBottom;
                                    break;
                                case "地址预览":
                                    frm.DockState = DockState.DockRight;
                                    break;
                                case "大纲":
                                    // The outline joins the pane that currently holds the address
                                    // preview window, so it ends up wherever that window is docked
                                    // at this point in the loop.
                                    frm.Show(HMICore.Ins.Frame.IMainForm.FindToolWin("地址预览").Pane, null);
                                    break;
                            }
                            frm.Show();
                        }
                    }
                }
            }
        }
    }

}
