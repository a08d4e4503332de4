/*
 * Uses reflection to attach change handlers to the child controls of a UserControl that are held
 * in its non-public instance fields. A field is matched by the exact short name of its declared
 * type. Each handler sets the isModify variable that all of them capture. The method returns
 * isModify as it stands when the loop ends.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Hmi.UI
{
    /// <summary>
    /// UserControl公共辅助类
    /// </summary>
    public class UserControlHelper
    {
        /// <summary>
        /// 对UserControl中相关控件添加事件
        /// </summary>
        /// <param name="control">UserControl名称</param>
        /// <returns>是否修改了值</returns>
        public static bool UpdateEvent(UserControl control)
        {
            // Every lambda below captures this one local, so each handler writes to the same
            // variable.
            bool isModify = false;

            // GetFields returns the non-public instance fields declared on the runtime type.
            // Private fields of base classes are not included.
            FieldInfo[] fieldInfos = control.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            // Handlers are added on every call, so calling twice on one control attaches each
            // handler twice.
            for (int i = 0; i < fieldInfos.Length; i++)
            {
                // The match uses FieldType.Name without its namespace, so a field declared as a
                // subclass, such as a custom TextBox type, does not match any case.
                switch (fieldInfos[i].FieldType.Name)
                {
                    case "Button":
                        Button btn = ((Button)fieldInfos[i].GetValue(control));
                        btn.Click += (object sender, EventArgs e) =>
                        {
                            isModify = true;
                        };
                        break;
                    case "TextBox":
                        TextBox tb = ((TextBox)fieldInfos[i].GetValue(control));
                        tb.TextChanged += (object sender, EventArgs e) =>
                        {
                            isModify = true;
                        };
                        break;
                    case "ComboBox":
                        ComboBox cb = ((ComboBox)fieldInfos[i].GetValue(control));
                        cb.SelectedIndexChanged += (object sender, EventArgs e) =>
                        {
                            isModify = true;
                        };
                        // This TextChanged handler is empty, so typing into a ComboBox does not
                        // set the flag. Only a change of selected index does.
                        cb.TextChanged += (object sender, EventArgs e) => {
                        };
                        break;
                    case "CheckBox":
                        CheckBox chb = ((CheckBox)fieldInfos[i].GetValue(control));
                        chb.CheckedChanged += (object sender, EventArgs e) =>
                        {
                            isModify = true;
                        };
                        break;
                    case "RadioButton":
                        RadioButton rb = ((RadioButton)fieldInfos[i].GetValue(control));
                        rb.CheckedChanged += (object sender, EventArgs e) =>
                        {
                            isModify = true;
                        };
                        break;
                    case "NumericUpDown":
                        NumericUpDown nud = ((NumericUpDown)fieldInfos[i].GetValue(control));
                        nud.ValueChanged += (object sender, EventArgs e) =>
                        {
                            isModify = true;
                        };
                        break;
                    case "ComboBoxColorPicker":
                        // The color picker type comes from the OfficePickers library and reports
                        // changes through SelectedColorChanged.
                        OfficePickers.ColorPicker.ComboBoxColorPicker cbcp = ((OfficePickers.ColorPicker.ComboBoxColorPicker)fieldInfos[i].GetValue(control));
                        cbcp.SelectedColorChanged += (object sender, EventArgs e) =>
                        {
                            isModify = true;
                        };
                        break;
                    case "DataGridView":
                        DataGridView dgv = ((DataGridView)fieldInfos[i].GetValue(control));
                        // For grids, only committed cell value changes set the flag. Adding or
                        // removing rows does not.
                        dgv.CellValueChanged += (object sender, DataGridViewCellEventArgs e) =>
                        {
                            isModify = true;
                        };
                        break;
                }

            }
            return isModify;
        }
    }
}
