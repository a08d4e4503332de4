/*
 * Defines a designer control for a pinyin area and the serializable property unit behind it. The
 * control creates its unit in the constructor through ReturnNewPinYinControl. Property and
 * GetDisplayPropertyUnit call the same factory again if the field is null, so both return one
 * shared instance. Each new unit is 360 by 80, is named PinYin, and reads a fixed string variable
 * on window 25900.
 */
using Hmi.Units.ControlStyle;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using System;
namespace Hmi.Units.Component
{
    /// <summary>
    /// 拼音控件
    /// </summary>
    [ControlDefConfig("PinYinPageControl", typeof(PinYinPageControl), typeof(UnitDefCtrlConfig))]
    [Serializable()]
    public class PinYinPageControl : BaseSelectedControl
    {
        public static  UnitDefCtrlConfig Config;
        #region fields
        private PinYinPageUnit unit = null;
        #endregion

        public static PinYinPageControl staticPinYinControl;

        public PinYinPageControl()
        {
            unit = ReturnNewPinYinControl();
        }

        /// <summary>
        /// 属性
        /// </summary>
        public override BaseProperty Property
        {
            get
            {
                // Rebuilding the unit when the field is null means Property never returns null,
                // even if the field was cleared after construction.
                if (unit == null)
                {
                    unit = ReturnNewPinYinControl();
                }
                return unit;
            }
        }
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            if (unit == null)
            {
                unit =ReturnNewPinYinControl();
            }
            return unit;
        }
        /// <summary>
        /// 返回PinYinPage控件
        /// </summary>
        /// <returns></returns>
        public PinYinPageUnit ReturnNewPinYinControl()
        {
            PinYinPageUnit button = new PinYinPageUnit();
            // The descriptor is built on every call, but it is attached only when a project is
            // loaded.
            DataVarInfo varInfo = new DataVarInfo() { WinNo = 25900, CtrlName = "PinYin", DBId = 0, RegType = 4, Addr = 124, Addr2 = -1, Count = 16, DataType = (short)VarDataTypes.String };
            if (UIHelper.Ins.Project != null)
                button.ReadVar.VarInfo = varInfo;
            // The window number and control name are set even when no project is loaded, so they
            // always match the descriptor above.
            button.ReadVar.UsedWindowNumber = 25900;
            button.ReadVar.UsedCtrlName = "PinYin";
            button.Width = 360;
            button.Height = 80;
            button.CtrlName = "PinYin";
            return button;
        }
    }

    /// <summary>
    /// 拼音控件属性
    /// </summary>
    [Serializable()]
    public class PinYinPageUnit : BaseDisplayUnit
    {
        /// <summary>
        /// A fresh StringStyle is created per unit, so units never share a text style unless one is
        /// assigned through the setter.
        /// </summary>
        private StringStyle textStyle = new StringStyle();
        /// <summary>
        /// 文本字符串显示样式
        /// </summary>
        public StringStyle TextStyle
        {
            get { return textStyle; }
            set { textStyle = value; }
        }

        /// <summary>
        /// 返回拼音的输入框
        /// </summary>
        private DataVarIdRef readVar = new DataVarIdRef();
        /// <summary>
        /// 变量
        /// </summary>
        public DataVarIdRef ReadVar
        {
            get { return readVar; }
            set { readVar = value; }
        }
    }
}
