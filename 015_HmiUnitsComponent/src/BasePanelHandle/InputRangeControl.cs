/*
 * Cross-checks a set of limit input boxes and reports the first rule that is broken: an overall
 * maximum and minimum, plus optional alarm and danger bounds. The constructor hooks LostFocus and
 * Enter-key handlers on every box passed in. Dispose unhooks the same handlers; until then, each
 * box's events hold a reference to this instance. DataValidity runs its checks in a fixed order:
 * the overall range first, then the danger bounds, then the alarm bounds, each nested inside the
 * one before. A box that is null or disabled is left out of every comparison that involves it.
 */
using Hmi.BaseTool;
using Hmi.UI;
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.BasePanelHandle
{
    /// <summary>
    /// 极值输入框控制类
    /// </summary>
    public class InputRangeControl : IDisposable
    {
        /// <summary>
        /// 最大值
        /// </summary>
        private DigitalInputBox _maxInput;

        /// <summary>
        /// 最小值
        /// </summary>
        private DigitalInputBox _minInput;

        /// <summary>
        /// 警报最大值
        /// </summary>
        private DigitalInputBox _alarmMaxInput;

        /// <summary>
        /// 警报最小值
        /// </summary>
        private DigitalInputBox _alarmMinInput;

        /// <summary>
        /// 危险最大值
        /// </summary>
        private DigitalInputBox _dangerMaxInput;

        /// <summary>
        /// 危险最小值
        /// </summary>
        private DigitalInputBox _dangerMinInput;

        /// <summary>
        /// 是否验证警报
        /// </summary>
        public bool CheckAlarm { get; set; } = false;

        /// <summary>
        /// 是否验证危险
        /// </summary>
        public bool CheckDanger { get; set; } = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="max">极值框-最大值</param>
        /// <param name="min">极值框-最小值</param>
        /// <param name="alarmMax">极值框-报警最大值</param>
        /// <param name="alarmMin">极值框-报警最小值</param>
        /// <param name="dangerMax">极值框-危险最大值</param>
        /// <param name="dangerMin">极值框-危险最小值</param>
        public InputRangeControl(DigitalInputBox max, DigitalInputBox min, DigitalInputBox alarmMax = null, DigitalInputBox alarmMin = null, 
            DigitalInputBox dangerMax = null, DigitalInputBox dangerMin = null)
        {
            // Every bound other than max and min is optional, and null ones are skipped both here
            // and in Dispose.
            _maxInput = max;
            _minInput = min;
            _alarmMaxInput = alarmMax;
            _alarmMinInput = alarmMin;
            _dangerMaxInput = dangerMax;
            _dangerMinInput = dangerMin;
            if (_maxInput != null)
            {
                _maxInput.LostFocus += Validate;
                _maxInput.KeyDown += Input_KeyDown;
            }
            if (_minInput != null)
            {
                _minInput.LostFocus += Validate;
                _minInput.KeyDown += Input_KeyDown;
            }
            if (_alarmMaxInput != null)
            {
                _alarmMaxInput.LostFocus += Validate;
                _alarmMaxInput.KeyDown += Input_KeyDown;
            }
            if (_alarmMinInput != null)
            {
                _alarmMinInput.LostFocus += Validate;
                _alarmMinInput.KeyDown += Input_KeyDown;
            }
            if (_dangerMaxInput != null)
            {
                _dangerMaxInput.LostFocus += Validate;
                _dangerMaxInput.KeyDown += Input_KeyDown;
            }
            if (_dangerMinInput != null)
            {
                _dangerMinInput.LostFocus += Validate;
                _dangerMinInput.KeyDown += Input_KeyDown;
            }
        }

        /// <summary>
        /// Removes exactly the handlers added in the constructor, box by box, using the same null
        /// checks.
        /// </summary>
        public void Dispose()
        {
            if (_maxInput != null)
            {
                _maxInput.LostFocus -= Validate;
                _maxInput.KeyDown -= Input_KeyDown;
            }
            if (_minInput != null)
            {
                _minInput.LostFocus -= Validate;
                _minInput.KeyDown -= Input_KeyDown;
            }
            if (_alarmMaxInput != null)
            {
                _alarmMaxInput.LostFocus -= Validate;
                _alarmMaxInput.KeyDown -= Input_KeyDown;
            }
            if (_alarmMinInput != null)
            {
                _alarmMinInput.LostFocus -= Validate;
                _alarmMinInput.KeyDown -= Input_KeyDown;
            }
            if (_dangerMaxInput != null)
            {
                _dangerMaxInput.LostFocus -= Validate;
                _dangerMaxInput.KeyDown -= Input_KeyDown;
            }
            if (_dangerMinInput != null)
            {
                _dangerMinInput.LostFocus -= Validate;
                _dangerMinInput.KeyDown -= Input_KeyDown;
            }
        }

        /// <summary>
        /// 输入框按下回车时验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Input_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key triggers a check. Because isShowMsg is passed as true, a failure
            // shows a message box and the Undo path is not taken.
            if (e.KeyCode == Keys.Enter)
            {
                DigitalInputBox input = sender as DigitalInputBox;
                DataValidity(true, input);
            }
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Validate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="isShowMsg">是否显示提示</param>
        /// <param name="UndoInput">需要恢复的数据</param>
        /// <returns>验证结果</returns>
        public bool DataValidity(bool isShowMsg = true, DigitalInputBox UndoInput = null)
        {
            // Checks run from top to bottom, and the first failure jumps to ShowMsg, so only one
            // message is produced even when several rules are broken.
            bool valid = true;
            string msg = string.Empty;

            #region 最大值 最小值验证
            if (CheckControl(_maxInput) && CheckControl(_minInput))
            {
                // The overall range must be strictly ordered, so max 10 with min 10 fails here.
                // The danger and alarm pairs below may hold equal upper and lower values.
                if (_maxInput.Number <= _minInput.Number)
                {
                    msg = LanguageHelper.Ins.GetValueFromText("最小值必须小于最大值！");
                    valid = false;
                    goto ShowMsg;
                }
            }
            #endregion

            #region 危险值 最大最小验证
            // Danger bounds are checked only when CheckDanger is on and both danger boxes are
            // usable. Each danger bound is then held inside the overall range, so max 100 with a
            // danger upper of 120 fails.
            if (CheckDanger && CheckControl(_dangerMaxInput) && CheckControl(_dangerMinInput))
            {
                if (_dangerMaxInput.Number < _dangerMinInput.Number)
                {
                    msg = LanguageHelper.Ins.GetValueFromText("危险上限不能小于危险下限！");
                    valid = false;
                    goto ShowMsg;
                }
                if (CheckControl(_maxInput) && _dangerMaxInput.Number > _maxInput.Number)
                {
                    msg = LanguageHelper.Ins.GetValueFromText("危险上限不能大于最大值！");
                    valid = false;
                    goto ShowMsg;
                }
                if (CheckControl(_minInput) && _dangerMinInput.Number < _minInput.Number)
                {
                    msg = LanguageHelper.Ins.GetValueFromText("危险下限不能小于最小值！");
                    valid = false;
                    goto ShowMsg;
                }
            }
            #endregion

            #region 警报值最大 最小验证
            // Alarm bounds follow the same pattern. When danger checking is on, they must also sit
            // inside the danger bounds. With every box enabled, this gives min <= danger lower <=
            // alarm lower <= alarm upper <= danger upper <= max.
            if (CheckAlarm && CheckControl(_alarmMaxInput) && CheckControl(_alarmMinInput))
            {
                if (_alarmMaxInput.Number < _alarmMinInput.Number)
                {
                    msg = LanguageHelper.Ins.GetValueFromText("警报上限不能小于警报下限！");
                    valid = false;
                    goto ShowMsg;
                }
                if (CheckControl(_maxInput) && _alarmMaxInput.Number > _maxInput.Number)
                {
                    msg = LanguageHelper.Ins.GetValueFromText("警报上限不能大于最大值！");
                    valid = false;
                    goto ShowMsg;
                }
                if (CheckControl(_minInput) && _alarmMinInput.Number < _minInput.Number)
                {
                    msg = LanguageHelper.Ins.GetValueFromText("警报下限不能小于最小值！");
                    valid = false;
                    goto ShowMsg;
                }
                // This check is skipped when the danger box is disabled or null, even if
                // CheckDanger is set.
                if (CheckDanger && CheckControl(_dangerMaxInput) && _alarmMaxInput.Number > _dangerMaxInput.Number)
                {
                    msg = LanguageHelper.Ins.GetValueFromText("警报上限不能大于危险上限！");
                    valid = false;
                    goto ShowMsg;
                }
                if (CheckDanger && CheckControl(_dangerMinInput) && _alarmMinInput.Number < _dangerMinInput.Number)
                {
                    msg = LanguageHelper.Ins.GetValueFromText("警报下限不能小于危险下限！");
                    valid = false;
                    goto ShowMsg;
                }
            }

        #endregion

        // On failure, isShowMsg decides the response: either the message is shown, or Undo is
        // called on the given box if one was passed. The result is returned in both cases.
        ShowMsg:
            if (!valid)
            {
                if (isShowMsg)
                    MessageBox.Show(msg);
                else
                {
                    UndoInput?.Undo();
                }
            }
            return valid;
        }
        
        /// <summary>
        /// 检测可用的控件
        /// </summary>
        /// <param name="input">数值输入框</param>
        /// <returns>是否进行验证</returns>
        private bool CheckControl(DigitalInputBox input)
        {
            // A null or disabled box returns false, which turns off every rule that names that
            // box.
            return input != null && input.Enabled;
        }
    }
}
