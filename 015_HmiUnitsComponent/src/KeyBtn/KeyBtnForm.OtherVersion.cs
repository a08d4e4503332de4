/*
 * Declares a key button settings dialog on HMIBaseForm whose members all have empty bodies: the
 * constructor keeps none of its arguments, the property reads null and discards assigned values,
 * and the load, OK, Apply and handler methods change no state.
 */
using Hmi.Core;
using Hmi.Project.Annotation;
using Hmi.UI;
using Hmi.UI.Constants;
using Hmi.UI.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.Units.Component.KeyBtn
{
    public class KeyBtnForm : HMIBaseForm
    {
        #region 全局变量
        /// <summary>
        /// This image selector field is never assigned, so it holds null.
        /// </summary>
        private HmiImageFileSelect hmiImageFileSelect1;

        /// <summary>
        /// Reading KeyBtnObject yields null whatever was assigned, because the setter discards its
        /// value.
        /// </summary>
        public KeyBtnUnit KeyBtnObject { get => null; set { } }

        #endregion
        #region 单元操作
        /// <summary>
        /// Takes the unit, the update delegate and the creation flag without storing any of them,
        /// so nothing later in the class can reach them.
        /// </summary>
        public KeyBtnForm(KeyBtnUnit keyBtnUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
                : base()
        {
        }
        /// <summary>
        /// 初始化画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyBtnForm_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        protected override void OnOk()
        {
        }
        /// <summary>
        /// 应用按钮事件
        /// </summary>
        protected override void OnApply()
        {
        }
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
        }
        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
        }
        private void TxtAscii_Keyup(object sender, KeyEventArgs e)
        {
        }
        private void TxtAscii_MouseLeave(object sender, EventArgs e)
        {
        }
        private void TxtAscii_LostFocus(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Has no body, so callers get no check of the ASCII text.
        /// </summary>
        private void VerifyAsciiNum()
        {
        }

        private void ChkTextVisible_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
