/*
 * Moves a drop-down menu's settings between the property dialog's editing panels and the
 * dropDownMenu model, and sizes its image resources from the rectangle and the measured text. Two
 * lists are shared across the methods. resImgCfgs holds one image config per slot, at the same
 * index as its key in picKey. tempStyle holds one string style per menu item, chosen through
 * cmbIndexMark. Menu mode 0 uses one image per slot; any other mode uses a single image that fills
 * the rectangle. ProcessImg builds resImgCfgs before GetDisplay writes them back. GetLimitWH
 * supplies the minimum text size to both image sizing and the rectangle limits in LimitWH.
 */
using System;
using System.Drawing;
using System.Linq;
using OfficePickers.ColorPicker;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms.General.ResourceForm;
using Hmi.UI.Forms;
using Hmi.UI.UserControls;
using Hmi.OBVITEC.Core.Tool;
using System.ComponentModel;

namespace Hmi.Units.Component.DropDownMenu
{
    public partial class DropDownMenuForm : HMIBaseForm
    {
        /// <summary>
        /// 获取当前显示状态图片
        /// </summary>
        private void GetDisplay()
        {
            // Writes the edited images, colours and styles back into dropDownMenu. In mode 0 every
            // non-null slot is resized again from the current rectangle before it is stored, so
            // the image sizes follow whatever the user did to the rectangle.
            if (cmbMenuMode.SelectedIndex == 0)
            {
                for (int i = 0; i < resImgCfgs.Count; i++)
                {
                    if (resImgCfgs[i] == null)
                        continue;
                    // Slot 2 becomes a strip as wide as the rectangle and as tall as the minimum
                    // text height. It keeps its previous size when there are no styles.
                    if (i == 2)
                    {
                        if (tempStyle != null && tempStyle.Count > 0)
                        {
                            var size = GetLimitWH();
                            resImgCfgs[i].Size.Width = localPanel.GetRectangleWidth();
                            resImgCfgs[i].Size.Height = size.Height;
                        }
                    }
                    else
                    {
                        var size = GetLimitWH();
                        var width = localPanel.GetRectangleWidth();
                        var height = size.Height;

                        // The other slots become a square with side 3 × 0.2 × the smaller of
                        // rectangle width and limit height, truncated and never below 1. Example:
                        // width 200 and height 40 give number 8 and a 24×24 image.
                        double number = 1;
                        if (width > height)
                        {
                            number = height * 0.2;
                        }
                        else
                        {
                            number = width * 0.2;
                        }
                        resImgCfgs[i].Size.Width = (int)(3 * number) > 1 ? (int)(3 * number) : 1;
                        resImgCfgs[i].Size.Height = (int)(3 * number) > 1 ? (int)(3 * number) : 1;
                    }
                    // The image is registered again only when IsModify reports a change against
                    // the key at the same index. dropDownMenu.PicKey must therefore have at least
                    // as many entries as resImgCfgs.
                    if (ProjectControl.Instance.ProjectResourceControl.IsModify(resImgCfgs[i], dropDownMenu.PicKey[i]))
                    {
                        ProjectControl.Instance.ProjectResourceControl.AddImageRes(resImgCfgs[i].Path, resImgCfgs[i], dropDownMenu.PicKey[i]);
                    }
                }
            }
            else if (resImgCfgs[0] != null)
            {
                // In single-image mode the image covers the whole rectangle. A missing image
                // leaves it out; the colours and styles below are written all the same.
                resImgCfgs[0].Size = localPanel.GetRectangle().Size;

                if (ProjectControl.Instance.ProjectResourceControl.IsModify(resImgCfgs[0], dropDownMenu.PicKey[0]))
                {
                    ProjectControl.Instance.ProjectResourceControl.AddImageRes(resImgCfgs[0].Path, resImgCfgs[0], dropDownMenu.PicKey[0]);
                }
            }
            dropDownMenu.SelectColor = ConvertHelper.ColorToInt(cbcpSelectColor.Color);
            dropDownMenu.BgColor = ConvertHelper.ColorToInt(cbcpBgColor.Color);
            dropDownMenu.FrameColor = ConvertHelper.ColorToInt(cbcpFrameColor.Color);
            // ContentMode 0 replaces the whole style array with one built from tempStyle. Any
            // other mode replaces only the first style, and only when both the model and tempStyle
            // hold at least one.
            if (dropDownMenu.ContentMode == 0)
            {
                dropDownMenu.MenuStyle = tempStyle.ToArray();
            }
            else
            {
                if (dropDownMenu.MenuStyle.Length > 0 && tempStyle.Count > 0)
                {
                    dropDownMenu.MenuStyle[0] = tempStyle[0];
                }
            }
        }

        private void CmbIndexMark_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the style of the chosen index into the style panel. An index outside tempStyle
            // or a null slot leaves the panel as it was.
            if (cmbIndexMark != null && cmbIndexMark.SelectedIndex >= 0 && cmbIndexMark.SelectedIndex < tempStyle.Count)
            {
                if (tempStyle[cmbIndexMark.SelectedIndex] != null)
                {  
                    sspMarkStyle.SetFontProperty(tempStyle[cmbIndexMark.SelectedIndex]);
                }
            }
        }

        private void RtbCopy_Click(object sender, EventArgs e)
        {
            if (cmbIndexMark.SelectedIndex < 0 || cmbIndexMark.SelectedIndex >= tempStyle.Count)
                return;
            // Every slot, the source included, gets its own deep clone of the chosen style, so a
            // later edit to one index does not alter the others. The Apply button is then enabled.
            StringStyle style = tempStyle[cmbIndexMark.SelectedIndex];
            for (int i = 0; i < tempStyle.Count; i++)
            {
                tempStyle[i] = ObjectClone.DeepClone(style);
            }
            base.SetBtnApplyEnable(true);
        }

        private void SspMarkStyle_ValueUpdated(object sender, EventArgs e)
        {
            // Stores the panel's font settings into the chosen slot. Null slots are not filled in.
            if (cmbIndexMark != null && cmbIndexMark.SelectedIndex >= 0 && cmbIndexMark.SelectedIndex < tempStyle.Count)
            {
                if (tempStyle[cmbIndexMark.SelectedIndex] != null)
                {
                    tempStyle[cmbIndexMark.SelectedIndex] = sspMarkStyle.GetFontProperty();
                }
            }
            // A font change can raise the minimum text size, so the rectangle is checked again.
            LimitWH();
        }

        private void CmbIndexMark_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 获取图片信息
        /// </summary>
        public void ProcessImg()
        {
            // Rebuilds resImgCfgs with one entry per key, so that entry i matches picKey[i]. Empty
            // or missing images get null placeholders to keep the indexes aligned. If picKey is
            // null or empty, the method returns before clearing, and the previous list stays.
            if (cmbMenuMode.SelectedIndex == 0)
            {
                if (picKey == null || picKey.Length == 0)
                    return;
                resImgCfgs.Clear();
                for (int i = 0; i < picKey.Length; i++)
                {
                    var key = picKey[i];
                    // A null key ends the whole rebuild at once, leaving resImgCfgs shorter than
                    // picKey.
                    if (key == null)
                        return;
                    if (key.IsEmpty)
                    {
                        resImgCfgs.Add(null);
                        continue;
                    }
                    var oriConfig = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(key);
                    // A missing image falls back to the default key at the same index. If that is
                    // missing too, a null placeholder is added for this slot.
                    if (oriConfig == null)
                    {
                        oriConfig = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(picKeyDefault[i]);
                        if (oriConfig == null)
                        {
                            resImgCfgs.Add(null);
                            continue;
                        }
                    }
                    // Sizes are written to the result of ResImageConfig.Clone, not to oriConfig.
                    // They use the same rules as in GetDisplay: a full-width strip for slot 2 and
                    // a square for the other slots.
                    var newConfig = ResImageConfig.Clone(oriConfig);
                    if (i == 2)
                    {
                        if (tempStyle != null && tempStyle.Count > 0)
                        {
                            var size = GetLimitWH();
                            newConfig.Size.Width = localPanel.GetRectangleWidth();
                            newConfig.Size.Height = size.Height;
                        }
                    }
                    else
                    {
                        var size = GetLimitWH();
                        var width = localPanel.GetRectangleWidth();
                        var height = size.Height;

                        double number = 1;
                        if (width > height)
                        {
                            number = height * 0.2;
                        }
                        else
                        {
                            number = width * 0.2;
                        }

                        newConfig.Size.Width = (int)(3 * number) > 1 ? (int)(3 * number) : 1;
                        newConfig.Size.Height = (int)(3 * number) > 1 ? (int)(3 * number) : 1;                        

                    }
                    // The resize is requested under the slot's own key, even when the config came
                    // from the default key.
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(key, newConfig.Size);
                    resImgCfgs.Add(newConfig);
                    picKey[i] = key;
                }
            }
            else
            {
                // Single-image mode: a null or empty key leaves resImgCfgs untouched. Otherwise
                // the list ends up with exactly one entry, either the image sized to the full
                // rectangle or null when neither key resolves.
                if (picKeyQ == null || picKeyQ.IsEmpty)
                    return;
                resImgCfgs.Clear();
                var oriConfig = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(picKeyQ);
                if (oriConfig == null)
                {
                    oriConfig = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(picKeyQDefault);
                    if (oriConfig == null)
                    {
                        resImgCfgs.Add(null);
                        return;
                    }
                }

                var newConfig = ResImageConfig.Clone(oriConfig);
                newConfig.Size.Width = localPanel.GetRectangleWidth();
                newConfig.Size.Height = localPanel.GetRectangleHeight();
                ProjectControl.Instance.ProjectResourceControl.ResizeImage(picKeyQ, newConfig.Size);
                resImgCfgs.Add(newConfig);
            }
        }

        private void SetNotice()
        {
            // Loads the model's error-notice settings into the notice panel; GetNotice is the
            // reverse step and passes the control name along.
            npErrorNotify.LoadNoticeProperty(dropDownMenu.ResErrorNotify);
        }

        private void GetNotice()
        {
            dropDownMenu.ResErrorNotify = npErrorNotify.GetNoticeRes(dropDownMenu.CtrlName);
        }

        private void SetSecurity()
        {
            // Loads the model's permissions into the security panel; GetSecurity writes them back
            // into the same Perm object together with the control name.
            securityPanel.SetSecureProperty(dropDownMenu.Perm);
        }
        private void GetSecurity()
        {
            securityPanel.GetSecureProperty(dropDownMenu.Perm, dropDownMenu.CtrlName);
        }

        private void SetPosition()
        {
            // SetPosition copies the model's position and size into the location panel;
            // GetPosition copies the panel's values back into the model.
            localPanel.SetControlSize(dropDownMenu);
        }

        private void GetPosition()
        {
            localPanel.GetControlSize(dropDownMenu);
        }

        /// <summary>
        /// 尺寸改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocalPanel_SizeChangedEvent(object sender, EventArgs e)
        {            
            // Each size change of the rectangle is checked against the minimum the current text
            // needs.
            LimitWH();
        }

        /// <summary>
        /// 矩形宽高限制
        /// </summary>
        private void LimitWH()
        {
            // Enforces a minimum rectangle. Its width is the larger of the measured text width and
            // 0.8 × the minimum height (0.2 × 4), rounded up. Its height is the minimum height.
            var size = GetLimitWH();
            var minWidth = size.Width;
            var minHeight = size.Height;
            // Example: GetLimitWH returns 40×60, so minNewWidth is 48. A 30×50 rectangle becomes
            // 48×60, while a 100×80 rectangle is left as it is.
            var minNewWidth = minHeight * 0.2 * 4;
            var rect = localPanel.GetRectangle();
            var newWidth = rect.Width;
            var newHeight = rect.Height;            
            var isModify = false;
            if (newWidth < (minNewWidth > minWidth ? minNewWidth : minWidth))
            {
                rect.Width = (int)Math.Ceiling(minNewWidth > minWidth ? minNewWidth : minWidth);
                isModify = true;
            }
            if (newHeight < minHeight)
            {
                rect.Height = minHeight;
                isModify = true;

            }
            // SetRectangle is called only when a side had to grow, so a rectangle that already
            // meets the limits is not set again.
            if (isModify)
            {
                localPanel.SetRectangle(rect, true);
            }            
        }

        private Size GetLimitWH()
        {            
            // Returns the smallest size the menu text needs, scaled by 1.6 and truncated. With no
            // entries in tempInfo, edit mode returns 0×0.
            int minWidth = 0;
            int minHeight = 0;
            var g = CreateGraphics();
            // In content-edit mode it takes the widest DefaultTexts0 and the tallest font over all
            // items. tempStyle must have at least as many entries as tempInfo.
            if (rbContentEdit.Checked)
            {               
                for (int i = 0; i < tempInfo.Count; i++)
                {
                    var info = tempInfo[i];
                    var text = info.DefaultTexts0;
                    var style = tempStyle[i];
                    var width = HmiRenderHelper.GetWidth(g, text, style.Fonts.Name, style.Fonts.Size);
                    var height = HmiRenderHelper.GetHeight(g, style.Fonts.Name, style.Fonts.Size);
                    if (minWidth < width) minWidth = width;
                    if (minHeight < height) minHeight = height;
                }
            }
            else
            {
                // Otherwise the width is fixed at 7, and the height comes from the first style's
                // font with its size truncated to int. The height is 15 when there is no style.
                if (tempStyle != null && tempStyle.Count > 0)
                {
                    var style = tempStyle[0];
                    minWidth = 7;
                    minHeight = HmiRenderHelper.GetHeight(g, style.Fonts.Name, (int)style.Fonts.Size);
                }
                else
                {
                    minWidth = 7;
                    minHeight = 15;
                }
            }
            g.Dispose();
            // Example: a widest text of 50 and a height of 20 give 80×32. The Graphics object is
            // disposed before returning because each call creates a new one.
            return new Size((int)(minWidth * 1.6), (int)(minHeight * 1.6));
        }

        private void CmbIndexMark_MouseLeave(object sender, EventArgs e)
        {
            // Validates what was typed into the index box when the mouse leaves it. The first
            // "(error)" marker is removed before the integer check, so a value the method wrote
            // itself passes the check again.
            string inputValue = cmbIndexMark.Text;
            string sumstr = "(error)";
            int index = inputValue.IndexOf(sumstr);
            if (index != -1)
            {
                string before = inputValue.Substring(0, index);
                string after = inputValue.Substring(index + sumstr.Length, inputValue.Length - (index + sumstr.Length));
                inputValue = before + after;
            }
            if (!StringHelper.IsInteger(inputValue))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("只能输入整数数字"), LanguageHelper.Ins.GetValueFromText("提示"));
                cmbIndexMark.Text="0";
                return;
            }
            else
            {
                int i = Convert.ToInt32(inputValue);
                // Example with 5 items: typing 4 shows "4(error)" with no message. Typing 7 shows
                // a message and sets "4(error)". Typing -1 shows a message and sets "0". Text that
                // is not an integer shows a message, is reset to "0", and the selection is left
                // unchanged.
                if (i == cmbIndexMark.Items.Count - 1)
                {
                    cmbIndexMark.Text = i.ToString() + sumstr;
                }
                if (i > cmbIndexMark.Items.Count - 1)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入不能超出项目索引"), LanguageHelper.Ins.GetValueFromText("提示"));
                    cmbIndexMark.Text = (cmbIndexMark.Items.Count - 1).ToString() + sumstr;
                }
                if (i < 0)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入不能超出项目索引"), LanguageHelper.Ins.GetValueFromText("提示"));
                    cmbIndexMark.Text = "0";
                }
                // The item equal to the final text is then selected, so the checked value carries
                // over to the selection.
                cmbIndexMark.SelectedItem = cmbIndexMark.Text;
            }
        }

        private void CmbIndexMark_Leave(object sender, EventArgs e)
        {
            // Applies the same checks as CmbIndexMark_MouseLeave when focus leaves the index box.
            // For text that is not an integer there is no early return, but the else branch skips
            // the selection step all the same.
            string inputValue = cmbIndexMark.Text;
            string sumstr = "(error)";
            int index = inputValue.IndexOf(sumstr);
            if (index != -1)
            {
                string before = inputValue.Substring(0, index);
                string after = inputValue.Substring(index + sumstr.Length, inputValue.Length - (index + sumstr.Length));
                inputValue = before + after;
            }
            if (!StringHelper.IsInteger(inputValue))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("只能输入整数数字"), LanguageHelper.Ins.GetValueFromText("提示"));
                cmbIndexMark.Text = "0";
            }
            else
            {
                int i = Convert.ToInt32(inputValue);
                if (i == cmbIndexMark.Items.Count - 1)
                {
                    cmbIndexMark.Text = i.ToString() + sumstr;
                }
                if (i > cmbIndexMark.Items.Count - 1)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入不能超出项目索引"), LanguageHelper.Ins.GetValueFromText("提示"));
                    cmbIndexMark.Text = (cmbIndexMark.Items.Count - 1).ToString() + sumstr;
                }
                if (i < 0)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入不能超出项目索引"), LanguageHelper.Ins.GetValueFromText("提示"));
                    cmbIndexMark.Text = "0";
                }
                cmbIndexMark.SelectedItem = cmbIndexMark.Text;
            }
        }

        public void SetCtrl(DropDownMenuControl ctrl)
        {
            // Keeps the given control in the ctrl field; the method does nothing else.
            this.ctrl = ctrl;
        }

        #region 按钮打开表格样式

        private void BtnAStatus0_Click(object sender, EventArgs e)
        {
            // Edits slot 0 in a dialog that starts from the slot's current config, with the "a"
            // file-name pattern and the menu picture folder. resImgCfgs must already have an entry
            // at this index, because it is read before any check.
            using (TableStyleForm tableStyleForm = new TableStyleForm(resImgCfgs[0], "menu_??_a.svg", "Resource/Pic/Menu"))
            {
                if (tableStyleForm.ShowDialog() == DialogResult.OK)
                {
                    // Stores a binary deep copy of the dialog's Config, so the slot does not share
                    // an object with the dialog once it is disposed. Cancel leaves the slot as it
                    // was.
                    resImgCfgs[0] = SerializableHelper.DeepCopyByBinary(tableStyleForm.Config);
                    if (resImgCfgs != null && resImgCfgs.Count > 0 && resImgCfgs[0] != null && System.IO.File.Exists(resImgCfgs[0].Path))
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(resImgCfgs[0].Path);
                        // The name field shows the text before the first dot, so "x.y.svg" gives
                        // "x". The type field shows the extension without its dot. If the file
                        // does not exist, all three fields are cleared.
                        txtName.Text = fileInfo.Name.Split('.')[0];
                        txtType.Text = fileInfo.Extension.Substring(1);
                        txtSize.Text = resImgCfgs[0].Size.Width.ToString() + " × " + resImgCfgs[0].Size.Height.ToString();
                    }
                    else
                    {
                        txtName.Text = string.Empty;
                        txtType.Text = string.Empty;
                        txtSize.Text = string.Empty;
                    }
                    pictureBox1.Refresh();
                }
            }
        }

        private void BtnAStatus1_Click(object sender, EventArgs e)
        {
            // Same steps as the slot 0 handler, but for slot 1 with the "b" file-name pattern.
            using (TableStyleForm tableStyleForm = new TableStyleForm(resImgCfgs[1], "menu_??_b.svg", "Resource/Pic/Menu"))
            {
                if (tableStyleForm.ShowDialog() == DialogResult.OK)
                {
                    resImgCfgs[1] = SerializableHelper.DeepCopyByBinary(tableStyleForm.Config);
                    if (resImgCfgs != null && resImgCfgs.Count > 0 && resImgCfgs[1] != null && System.IO.File.Exists(resImgCfgs[1].Path))
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(resImgCfgs[1].Path);
                        txtName.Text = fileInfo.Name.Split('.')[0];
                        txtType.Text = fileInfo.Extension.Substring(1);
                        txtSize.Text = resImgCfgs[1].Size.Width.ToString() + " × " + resImgCfgs[1].Size.Height.ToString();
                    }
                    else
                    {
                        txtName.Text = string.Empty;
                        txtType.Text = string.Empty;
                        txtSize.Text = string.Empty;
                    }

                    pictureBox1.Refresh();
                }
            }
        }

        private void BtnBg0_Click(object sender, EventArgs e)
        {
            // Same steps for slot 2, the full-width strip, with the "c" file-name pattern.
            using (TableStyleForm tableStyleForm = new TableStyleForm(resImgCfgs[2], "menu_??_c.svg", "Resource/Pic/Menu"))
            {
                if (tableStyleForm.ShowDialog() == DialogResult.OK)
                {
                    resImgCfgs[2] = SerializableHelper.DeepCopyByBinary(tableStyleForm.Config);
                    if (resImgCfgs != null && resImgCfgs.Count > 0 && resImgCfgs[2] != null && System.IO.File.Exists(resImgCfgs[2].Path))
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(resImgCfgs[2].Path);
                        txtName.Text = fileInfo.Name.Split('.')[0];
                        txtType.Text = fileInfo.Extension.Substring(1);
                        txtSize.Text = resImgCfgs[2].Size.Width.ToString() + " × " + resImgCfgs[2].Size.Height.ToString();
                    }
                    else
                    {
                        txtName.Text = string.Empty;
                        txtType.Text = string.Empty;
                        txtSize.Text = string.Empty;
                    }

                    pictureBox1.Refresh();
                }
            }
        }

        private void BtnBg1_Click(object sender, EventArgs e)
        {
            // Same steps on slot 0 again, this time starting the dialog with the "d" file-name
            // pattern.
            using (TableStyleForm tableStyleForm = new TableStyleForm(resImgCfgs[0], "menu_??_d.svg", "Resource/Pic/Menu"))
            {
                if (tableStyleForm.ShowDialog() == DialogResult.OK)
                {
                    resImgCfgs[0] = SerializableHelper.DeepCopyByBinary(tableStyleForm.Config);
                    if (resImgCfgs != null && resImgCfgs.Count > 0 && resImgCfgs[0] != null && System.IO.File.Exists(resImgCfgs[0].Path))
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(resImgCfgs[0].Path);
                        txtName.Text = fileInfo.Name.Split('.')[0];
                        txtType.Text = fileInfo.Extension.Substring(1);
                        txtSize.Text = resImgCfgs[0].Size.Width.ToString() + " × " + resImgCfgs[0].Size.Height.ToString();
                    }

                    else
                    {
                        txtName.Text = string.Empty;
                        txtType.Text = string.Empty;
                        txtSize.Text = string.Empty;
                    }
                    pictureBox1.Refresh();
                }
            }
        }
        #endregion
    }
}
