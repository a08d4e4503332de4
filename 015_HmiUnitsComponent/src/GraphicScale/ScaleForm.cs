using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project.Annotation;
using Hmi.Project.PrimitiveObject;
using Hmi.Project.SettingForm;
using Hmi.Project.VariableSystem;
using Hmi.UI;
using Hmi.UI.Extensions;
using Hmi.UI.Forms;

using System.ComponentModel;
using Hmi.UI.Constants;

namespace Hmi.Units.Component.GraphicScale
{
    /// <summary>
    /// Settings dialog for a graphic scale unit. The ScaleUnit property returns null on every read
    /// and keeps nothing on write. The constructor stores none of its arguments.
    /// </summary>
    public class ScaleForm : HMIBaseForm
    {
        #region 字段，属性
        /// <summary>
        /// gui模块的绑定配置数据
        /// </summary>
        public ScaleUnit ScaleUnit { get => null; set { } }
        #endregion

        #region 函数
        /// <summary>
        /// 名称：ScaleForm
        /// 返回值：无
        /// </summary>

        public ScaleForm(ScaleUnit unit, UpdatePropertyDel updateProperty, bool isoncreat)
            : base()
        {
        }

        /// <summary>
        /// 名称：InitScaleTypeComboboxData
        /// 功能：初始化combobox的类型
        /// 返回值：无
        /// </summary>
        private void InitScaleTypeComboboxData()
        {
        }
        /// <summary>
        /// 名称：SetForm
        /// 功能：每次打开窗口，根据变量更新页面信息
        /// </summary>
        private void SetForm()
        {

        }

        private void SetScaleType()
        {

        }

        private void SetScaleLine()
        {

        }

        private void SetScaleMark()
        {

        }

        private void SetPositionModule()
        {

        }

        private void SetSecurityModule()
        {

        }

        /// <summary>
        /// Overrides Apply without calling the base implementation.
        /// </summary>
        protected override void OnApply()
        {

        }

        /// <summary>
        /// Overrides OK without calling the base implementation.
        /// </summary>
        protected override void OnOk()
        {

        }
        #endregion
        /// <summary>
        /// Always returns true, so every caller treats the form values as valid.
        /// </summary>
        private bool CheckValue()
        {
            return true;
        }

        private void GetScaleType()
        {

        }

        private void GetScaleLine()
        {

        }

        private void GetScaleMark()
        {

        }

        private void GetSecurityModule()
        {


        }

        private void GetPositionModule()
        {

        }
        private void ScaleForm_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void rdbHorizion_CheckedChanged()
        {

        }
        private void rdbVertical_CheckedChanged()
        {

        }

        private void rdbUpperSemicircle_CheckedChanged()
        {

        }

        private void rdbLowerSemicircle_CheckedChanged()
        {

        }

        private void rdbCircular_CheckedChanged()
        {

        }

        private void SelectedUserDefineCircular()
        {

        }

        private void nudMajorScaleCount_ValueChanged(object sender, EventArgs e)
        {

        }

        private void chkSecondaryScaleEnable_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkMarkEnable_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void SetDataTypeAndFormat(DataTypeAndFormatChangeEventArgs args)
        {

        }

        /// <summary>
        /// 是否锁定刻度数字中的小数位数
        /// </summary>
        private void chkLocked_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void xjVarInfoMaxValue_ValueChanged(object sender, EventArgs e)
        {

        }

        private void xjVarInfoMinValue_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 名称：SetDataType
        /// 功能：设置操作指示符变量的类型
        /// </summary>
        private void SetDataType()
        {

        }

        private void nudMajorScaleLength_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
