/*
 * Holds the settings of a multi-state pilot lamp display unit: its read variable references, word
 * type, digit settings, per-state conditions, an error state, an error notice variable and
 * per-state texts. Most members are plain accessors. The only logic is lazy creation of
 * StateConds, ErrState and Txt, each sized from statusCnt when it is first read. Changing
 * StatusCnt afterwards does not resize them. StatusCnt therefore has to be set before those
 * properties are first read, or all three replaced through their setters, for the sizes to match.
 */
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.BaseTool;
using System;
using System.ComponentModel;

namespace Hmi.Units.Component.MultiPilotLamp
{
    /// <summary>
    /// 多状态指示灯组件
    /// </summary>
    [Serializable()]
    public class MultiPilotLampUnit : MoveableDisplayUnit
    {
        private int dataVarType = 0;
        private int bitNum = 3;
        private int decimalNum = -1;
        /// <summary>
        /// Four references are created up front through DataVarIdRef.NewRefs.
        /// </summary>
        private DataVarIdRef[] readVarRefs = DataVarIdRef.NewRefs(4);
        private DigitalTypes wordType = DigitalTypes.Signed_16Bit;
        /// <summary>
        /// Defaults to three normal states and drives the sizes of the lazily built state
        /// conditions, error state index and texts.
        /// </summary>
        private int statusCnt = 3;
        private StateCondition[] stateConds;
        private StateCondition errState;
        private int inputErr = 0;
        private DataVarIdRef errNoticeVarRef = new DataVarIdRef();
        private StringRes text = null;
        private bool isImageUsed = false;

        #region 属性
        /// <summary>
        /// 数据变量类型
        /// </summary>
        public int DataVarType
        {
            get { return dataVarType; }
            set { dataVarType = value; }
        }
        /// <summary>
        /// 小数点显示位数
        /// </summary>
        public int BitNum
        {
            get { return bitNum; }
            set { bitNum = value; }
        }
        /// <summary>
        /// 有效小数位
        /// </summary>
        public int Decimals
        {
            get { return decimalNum; }
            set { decimalNum = value; }
        }
        /// <summary>
        /// 数据（读）变量
        /// </summary>
        public DataVarIdRef[] ReadVarRefs
        {
            get { return readVarRefs; }
            set { readVarRefs = value; }
        }
        /// <summary>
        /// 单字类型
        /// </summary>
        public DigitalTypes WordType
        {
            get { return wordType; }
            set { wordType = value; }
        }
        /// <summary>
        /// 指示灯状态总数
        /// </summary>
        public int StatusCnt
        {
            get { return statusCnt; }
            set
            {
                statusCnt = value;
            }
        }
        /// <summary>
        /// 状态条件
        /// </summary>
        public StateCondition[] StateConds
        {
            get
            {
                if (stateConds == null)
                {
                    // Built on first read with one condition per normal state, each given its own
                    // index, so with statusCnt 3 the conditions are numbered 0, 1 and 2.
                    stateConds = new StateCondition[statusCnt];
                    for (int i = 0; i < statusCnt; i++)
                        stateConds[i] = new StateCondition(i);
                }
                return stateConds;
            }
            set
            {
                // A replacing array is used as given; assigning null makes the next read rebuild
                // the default array from the current statusCnt.
                stateConds = value;
            }
        }
        /// <summary>
        /// 异常状态条件
        /// </summary>
        public StateCondition ErrState
        {
            get
            {
                if (errState == null)
                {
                    // The error condition takes the index just past the normal states, for example
                    // 3 when statusCnt is 3, which lines up with the last slot of Txt.
                    errState = new StateCondition(statusCnt);
                    errState.IsError = true;
                }
                return errState;
            }
            set
            {
                errState = value;
            }
        }
        /// <summary>
        /// 输入异常
        /// </summary>
        public int InputErr
        {
            get { return inputErr; }
            set { inputErr = value; }
        }
        /// <summary>
        /// 错误通知变量
        /// </summary>
        public DataVarIdRef ErrNoticeVarRef
        {
            get { return errNoticeVarRef; }
            set { errNoticeVarRef = value; }
        }

        /// <summary>
        /// 自定义状态文本
        /// </summary>
        public StringRes Txt
        {
            get
            {
                if (text == null)
                {
                    // One extra slot holds the error text. With statusCnt 3 there are four
                    // entries: 0 to 2 hold the looked-up "状态" word followed by the index, and 3
                    // holds the looked-up "错误" word.
                    text = new StringRes(statusCnt+1);
                    for (int i = 0; i < statusCnt; i++)
                        text.ManualTxts[i] = LanguageHelper.Ins.GetValueFromText("状态") + i.ToString();
                    text.ManualTxts[statusCnt] = LanguageHelper.Ins.GetValueFromText("错误");
                }
                return text;
            }
            set
            {
                text = value;
            }
        }

        /// <summary>
        /// 对象引用图片
        /// </summary>
        public bool IsImageUsed
        {
            get { return isImageUsed; }
            set { isImageUsed = value; }
        }

        #endregion

    }
}
