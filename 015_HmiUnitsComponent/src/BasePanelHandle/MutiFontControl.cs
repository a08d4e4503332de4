/*
 * Keeps a text style under edit in sync with a language panel, a font-style panel and an optional
 * image preview, storing either one base style or one style per language slot. SetStyle supplies
 * the style object and status first. After that, the language panel's LanguageChanged picks which
 * slot the font panel shows, with -1 meaning the base style. The font panel's FontValueChanged
 * then writes the edited font back into that slot and pushes it to the language and image panels.
 * OnOK and GetCurrentStyle finish the edit, dropping the per-language list when multi-language is
 * off, and InitMuti creates that list only when it is first needed.
 */
using Hmi.BaseTool;
using Hmi.BaseTool.EventArg;
using Hmi.Core;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.UI.UserControls;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hmi.Units.Component.BasePanelHandle
{
    /// <summary>
    /// 多语言控制类
    /// </summary>
    public class MutiFontControl
    {
        private MultiLanguagePanel _languagePanel;
        private StringStylePanel _stylePanel;
        private ImageSetPanel _imgPanel;
        /// <summary>
        /// Style object under edit, taken from SetStyle; Font_ValueUpdated writes into it in place,
        /// so the instance the caller passed in receives the edits.
        /// </summary>
        private StringStyle _css;
        /// <summary>
        /// Language slot currently shown in the style panel; -1 means the base style rather than an
        /// entry of MutiStyles.
        /// </summary>
        private int _currentIndex = -1;
        private Label _labMuti;
        private ComboBox _cmbMutiLauChoice;
        /// <summary>
        /// Status forwarded to the image panel's font update, never below 0 after SetStyle.
        /// </summary>
        private int _currentStatus;

        private MutiFontControl() { }
        /// <summary>
        /// Every argument after stylePanel is optional; without a combo box the language panel is
        /// given SupportMutiSet true, while a supplied combo takes over language selection instead.
        /// </summary>
        public MutiFontControl(MultiLanguagePanel multiPanel, StringStylePanel stylePanel, ImageSetPanel imgPanel = null, Label labMuti = null, ComboBox cmbMutiLauChoice = null)
            : this()
        {
            _languagePanel = multiPanel;
            _stylePanel = stylePanel;
            _imgPanel = imgPanel;
            if (labMuti != null)
            {
                _labMuti = labMuti;
            }
            //当选择的时候,进行文字和样式的切换
            if (cmbMutiLauChoice != null)
            {
                _cmbMutiLauChoice = cmbMutiLauChoice;
                // The combo's selected index is passed straight on as the language slot, so the
                // item order is taken as the slot order.
                _cmbMutiLauChoice.SelectedIndexChanged += (sender, e) => {
                    _languagePanel.SetLanguage(_cmbMutiLauChoice.SelectedIndex,null);
                };
            }
            if (_languagePanel != null)
            {
                _languagePanel.SupportMutiSet = _cmbMutiLauChoice == null ? true : false;
                _languagePanel.LanguageChanged += LanguageChanged;
                _languagePanel.TxtShownChanged += LanguageValueUpdated;
                // The label and combo are shown only while the panel reports multi-language mode.
                _languagePanel.ValueUpdated += (sender, e) =>
                {
                    if (_labMuti != null)
                    {
                        _labMuti.Visible = _languagePanel.IsMutiLanguage; 
                    }
                    if (_cmbMutiLauChoice != null)
                    {
                        _cmbMutiLauChoice.Visible = _languagePanel.IsMutiLanguage;
                    }
                };
            }
            if (_stylePanel != null)
                _stylePanel.FontValueChanged += Font_ValueUpdated;
        }

        /// <summary>
        /// 语言下属性更新
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void LanguageValueUpdated(object sender, EventArgs e)
        {
            // Mirrors the panel's current text into the image preview whenever the shown text
            // changes.
            _imgPanel?.SetString(_languagePanel.GetString(), null);
        }


        /// <summary>
        /// 显示控件样式设置
        /// </summary>
        /// <param name="stringStyle">样式</param>
        /// <param name="status">-1:背景色，0：缺省，1：按下</param>
        public void SetStyle(StringStyle stringStyle, int status = -1)
        {
            if (_imgPanel != null)
                _imgPanel.Status = status;
            // Status -1 (background) is stored as 0, e.g. 1 stays 1 and -1 becomes 0, so the image
            // panel always gets a non-negative state.
            _currentStatus = Math.Max(status, 0);
            if (stringStyle != null)
            {
                _css = stringStyle;
                // Background status loads the base style into the font panel; any other status is
                // handed to the language panel instead.
                if (status == -1)
                    _stylePanel.SetFontProperty(_css);
                else
                    _languagePanel.SetStatus(status);
            }
        }

        /// <summary>
        /// 确定属性(返回是否可以关闭窗口)
        /// </summary>
        /// <param name="css">样式</param>
        /// <returns>是否可以关闭窗口</returns>
        public bool OnOK(StringStyle css,bool showText = true)
        {
            //不是多语言的话
            if (!_languagePanel.IsMutiLanguage || !showText)
            {
                // Without multi-language or without displayed text, per-language styles are
                // discarded so only the base style is kept.
                css.MutiStyles = null;
            }
            return true;
        }

        /// <summary>
        /// 确定属性(返回是否可以关闭窗口)
        /// </summary>
        /// <param name="csses">样式列表</param>
        /// <returns>是否可以关闭窗口</returns>
        public bool OnOK(StringStyle[] csses, bool showText = true)
        {
            // Unlike the single-style overload, this one also fills in the language slots of every
            // style when multi-language text is shown.
            if (!_languagePanel.IsMutiLanguage || !showText)
            {
                foreach (var css in csses)
                {
                    css.MutiStyles = null;
                }
            }
            else if (_languagePanel.IsMutiLanguage & showText)
            {
                foreach (var css in csses)
                {
                    InitMuti(css);
                }
            }

            return true;
        }

        /// <summary>
        /// 删除多语言样式
        /// </summary>
        /// <param name="css">样式</param>
        private void DelMutiStyle(StringStyle css)
        {
            if (!_languagePanel.IsMutiLanguage)
            {
                css.MutiStyles = null;
            }
        }

        /// <summary>
        /// 语言选择变化
        /// </summary>
        /// <param name="sender">变化的控件</param>
        /// <param name="e">变化信息</param>
        private void LanguageChanged(object sender, IntEventArgs e)
        {
            // Nothing to show until SetStyle has provided a style.
            if (_css == null || _stylePanel == null)
                return;

            // A null event argument is treated as the base style (-1).
            _currentIndex = e?.Info ?? -1;
            if (e == null || e.Info == -1)
            {
                _stylePanel.SetFontProperty(_css);
                // Re-runs the write-back so the language and image panels reflect the style just
                // loaded.
                Font_ValueUpdated(null, null);
            }
            else
            {
                // Slots are created on first use, seeded from the base style, so switching to a
                // language has an entry to load.
                InitMuti(_css);
                //这是为了防止修改了图之后引起的下标问题
                if (_css.MutiStyles != null &&_css.MutiStyles.Count > e.Info)
                {
                    _stylePanel.SetFontProperty(_css.MutiStyles[e.Info]);
                    Font_ValueUpdated(null, null);
                }
            }
        }

        /// <summary>
        /// 字体属性更新
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void Font_ValueUpdated(object sender, EventArgs e)
        {
            if (_languagePanel == null || _css == null)
                return;

            StringStyle style = _stylePanel.GetFontProperty();
            // The base style is updated field by field rather than replaced, which keeps the
            // object shared with the caller and its MutiStyles list intact.
            if (_currentIndex == -1)
            {
                _css.Align = style.Align;
                _css.Alpha = style.Alpha;
                _css.Colors = style.Colors;
                _css.Desc = style.Desc;
                _css.Fonts = style.Fonts;
                _css.StrikeoutLines = style.StrikeoutLines;
                _css.Style = style.Style;
                _css.UnderLineLines = style.UnderLineLines;
            }
            else
            {
                InitMuti(_css);
                if (_css.MutiStyles != null && _css.MutiStyles.Count > _currentIndex)
                {
                    // A language slot is replaced by the panel's new style object; indices at or
                    // past the list's end (8 or more with a list built by InitMuti) are ignored.
                    _css.MutiStyles[_currentIndex] = style;
                }
            }
            // 对于自动换行来说，如果切换到某个语言，多语言里没有自动换行的设置值出现默认值为true导致界面中的vm中的Multitext也变化了
            // 界面就会切换到换行状态导致语言异常
            _css.Fonts.AutoSize = style.Fonts.AutoSize;
            // AutoSize is copied into every slot, not only the current one, so all languages share
            // one wrap setting.
            if (_css.MutiStyles != null && _currentIndex != -1)
            {
                _css.MutiStyles.ForEach(x =>
                {
                    x.Fonts.AutoSize = style.Fonts.AutoSize;
                });
            }
            // Both panels receive the edited style; the image panel also gets the status stored by
            // SetStyle.
            _languagePanel.SetFontStyle(style);
            _imgPanel?.SetFontStyle(style, _currentStatus, true);
        }

        /// <summary>
        /// Creates exactly eight per-language slots, each a binary deep copy of the base style with
        /// its own MutiStyles cleared so slots never nest; an existing list of any length is left
        /// as it is.
        /// </summary>
        private void InitMuti(StringStyle css)
        {
            if (css.MutiStyles == null)
            {
                css.MutiStyles = new List<StringStyle>();
                for (int i = 0; i < 8; i++)
                {
                    var itemcss = Hmi.BaseTool.SerializableHelper.DeepCopyByBinary<StringStyle>(css);
                    itemcss.MutiStyles = null;
                    css.MutiStyles.Add(itemcss);
                }
            }
        }

        /// <summary>
        /// 获取当前控件的StringStyle
        /// </summary>
        /// <returns></returns>
        public StringStyle GetCurrentStyle()
        {
            StringStyle newStyle = _stylePanel.GetFontProperty();
            //只有是多语言的情况下，才会应用新的样式
            if (_languagePanel.IsMutiLanguage)
            {
                // Works on a deep clone so reading the result does not alter the style under edit;
                // with the base slot (-1) selected, the clone is returned without the panel's
                // changes.
                StringStyle oldStyle = ObjectClone.DeepClone(_css);
                if (_currentIndex >= 0 && oldStyle.MutiStyles != null && oldStyle.MutiStyles.Count > _currentIndex)
                    oldStyle.MutiStyles[_currentIndex] = newStyle;
                return oldStyle;
            }
            // Without multi-language the panel's style is returned on its own.
            return newStyle;
        }
    }
}
