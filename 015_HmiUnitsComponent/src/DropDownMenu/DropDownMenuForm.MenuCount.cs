/*
 * Resizes the drop-down menu's working lists when the menu-count combo box changes. tempInfo and
 * tempStyle stay parallel, each ending with an error row that is kept last; rows are added before
 * it with values stepped from the previous real row, or removed just above it. The index-mark
 * combo box is then rebuilt to match tempStyle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Hmi.Project.Enums;
using Hmi.Project.Modules.Units.DropDownMenu;
using Hmi.Project.Res;
using Hmi.UI.Forms;
using Hmi.BaseTool;
using Hmi.Project.Units.Style;

namespace Hmi.Units.Component.DropDownMenu
{
    public partial class DropDownMenuForm : HMIBaseForm
    {
        /// <summary>
        /// 选中个数更改事件
        /// </summary>
        private void CmbMenuNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 菜单个数（在最后一行数据显示为ERROR）
            int selectIndex = this.cmbMenuNum.SelectedIndex + 1;
            // SelectedIndex is zero-based, so selectIndex is the requested number of real rows; no
            // selection gives -1 + 1 = 0 and disables the font panel.
            if (selectIndex > 0)
            {
                this.panelFont.Enabled = true;
            }
            else
            {
                this.panelFont.Enabled = false;
            }

            if (tempInfo != null && tempInfo.Count > 0 && tempInfo.Count - 1 < selectIndex)
            { // 生成加下拉菜单条
                // Example: one real row plus the error row (Count 2) and selectIndex 3 gives
                // addCount 3 - 1 = 2 new rows.
                for (int i = 0, addCount = selectIndex - (tempInfo.Count - 1); i < addCount; i++)
                {
                    // 在倒数第二条数据后增加数据
                    StringRes newstr = new StringRes();
                    double seedvalue = Double.MinValue;
                    int dotNum = 0;
                    int result = 0;
                    if (tempInfo.Count - 1 == 0)
                    {
                        // With only the error row there is no previous value to step from, so the
                        // first value is 0.
                        seedvalue = 0;
                    }
                    else
                    {
                        if (digitalType == DigitalTypes.Float_32Bit || digitalType == DigitalTypes.Float_64Bit)
                        {
                            // Float types count the decimal places of the last real value so the
                            // new value is rounded and formatted to the same precision.
                            var valuetempsplit = MathHelper.ToDoubleString(tempInfo[tempInfo.Count - 2].Value).Split('.');
                            if (valuetempsplit.Length == 2 && valuetempsplit[1].Length > 0)
                            {
                                dotNum = valuetempsplit[1].Length;
                            }
                        }
                        // 获得最大値与最小値
                        double maxValue, minValue;
                        PartHelper.GetMaxMinValue(digitalType, out maxValue, out minValue);
                        // 获得下一个数值
                        seedvalue = GetNextNumber(ref increaseValue, tempInfo[tempInfo.Count - 2].Value, maxValue, minValue);
                        // Double.MinValue means no next number fits the type's range; the handler
                        // logs and returns, keeping rows already added and skipping the index-mark
                        // refresh.
                        if (seedvalue == Double.MinValue)
                        {
                            LoggingService.Error($"添加项 未匹配到下一个数字,MAX:{maxValue},MIN:{minValue}");
                            return;
                        }
                    }

                    if (digitalType == DigitalTypes.Float_32Bit || digitalType == DigitalTypes.Float_64Bit)
                    {
                        seedvalue = MathHelper.RoundSafe(seedvalue, dotNum);
                    }
                    newstr.DefaultText[0] = PartHelper.ConvertValue(seedvalue, digitalType, dotNum);
                    // Inserted before the error row, with an index built from the preceding real
                    // row's Index plus one, or 0 for the first row.
                    tempInfo.Insert(tempInfo.Count - 1, new MenuContontLst(tempInfo.Count > 1 ? tempInfo[tempInfo.Count - 2].Index + 1 : 0, seedvalue, newstr));
                    result = PartHelper.CheckRange(ref seedvalue, digitalType);
                    // The display text is rebuilt from seedvalue after CheckRange, which receives
                    // it by reference.
                    tempInfo[tempInfo.Count - 2].ValueDisplay = PartHelper.ConvertValue(seedvalue, digitalType, dotNum);
                    // A matching style at the same position keeps both lists index-aligned.
                    tempStyle.Insert(tempStyle.Count - 1, new StringStyle());

                }
                tempInfo[tempInfo.Count - 1].Index = tempInfo[tempInfo.Count - 2].Index + 1 + "(error)";
            }
            // 生成减下拉菜单条
            if (tempInfo != null && tempInfo.Count > 0 && tempInfo.Count - 1 > selectIndex)
            {
                for (int i = 0, removeCount = tempInfo.Count - 1 - selectIndex; i < removeCount; i++)
                {
                    // Removing at Count - 2 drops the last real rows while the error row stays at
                    // the end.
                    tempInfo.RemoveAt(tempInfo.Count - 2);
                    tempStyle.RemoveAt(tempStyle.Count - 2);
                }
                tempInfo[tempInfo.Count - 1].Index = tempInfo.Count > 1 ? tempInfo[tempInfo.Count - 2].Index + 1 + "(error)" : "0(error)";
            }
            // 重置索引符号
            List<string> lstDContent = new List<string>();
            for (int i = 0; i < tempStyle.Count; i++)
            {
                // For a tempStyle Count of 3 the labels are 0, 1, 2(error).
                if (i == tempStyle.Count - 1)
                {
                    lstDContent.Add(i + "(error)");
                }
                else
                {
                    lstDContent.Add(i + "");
                }
            }
            if (lstDContent.Count > 0)
            {
                cmbIndexMark.DataSource = lstDContent;
                cmbIndexMark.SelectedIndex = 0;
            }
        }
    }
}
