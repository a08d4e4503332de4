/*
 * Holds the settings of a multi-state key: the control variables, one action per state plus an
 * error action, the shared text resource, the press and release function lists and the decimal
 * count. Vars, Actions, ErrAction and Txt are created lazily on first read and sized from BitNum
 * and StatusCnt at that moment. Those counts must therefore be set before the first read, and
 * changing them later does not resize what was already built. StateAction describes one state by
 * its number, value, picture key and text style.
 */
using System;
using System.Collections.Generic;
using Hmi.BaseTool;
using Hmi.BaseTool.Json;
using Hmi.Project.Res;
using Hmi.Project.Var;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Units.Component.FunctionDomain;
using Newtonsoft.Json;

namespace Hmi.Units.Component.MultiStatusKeypad
{
    [Serializable]
    public class MultiStatusKeypadUnit : MoveableDisplayUnit
    {
        #region 属性
        /// <summary>
        /// 变量数据类型 0 局部变量，1 IO地址，LOCAL_VAR/PIO_VAR
        /// </summary>
        public int DataVarType
        {
            get { return dataVarType; }
            set { dataVarType = value; }
        }
        /// <summary>
        /// 控制变量为局部变量时，该变量绑定的位室号，控制变量为IO地址时该位室号绑定自动变化
        /// </summary>
        public int BitNum
        {
            get { return bitNum; }
            set { bitNum = value; }
        }

        /// <summary>
        /// 多状态按键数量
        /// </summary>
        public int StatusCnt
        {
            get { return statusCnt; }
            set { statusCnt = value; }
        }
        /// <summary>
        /// 组件控制数据变量
        /// </summary>
        public DataVarIdRef[] Vars
        {
            get
            {
                if (vars == null)
                {
                    // Sized BitNum + 1 on first read; with the default BitNum of 3 that is four
                    // empty references.
                    vars = new DataVarIdRef[bitNum+1];
                    for (int i = 0; i < bitNum + 1; i++)
                        vars[i] = new DataVarIdRef();
                }
                return vars;
            }
            set { vars = value; }
        }

        /// <summary>
        /// 组件各状态动作
        /// </summary>
        public StateAction[] Actions
        {
            get
            {
                if (actions == null)
                {
                    // One action per state with ids 0 to StatusCnt - 1, so their default values
                    // follow the power-of-two rule in StateAction.
                    actions = new StateAction[statusCnt];
                    for (int i = 0; i < statusCnt; i++)
                        actions[i] = new StateAction(i);
                }
                return actions;
            }
            set { actions = value; }
        }

        /// <summary>
        /// 无效状态动作
        /// </summary>
        public StateAction ErrAction
        {
            get
            {
                if (errAction == null)
                {
                    // Takes the id after the last state, and its Val is replaced by the localized
                    // error text instead of the numeric default.
                    errAction =new StateAction(statusCnt)
                    {
                        Val = LanguageHelper.Ins.GetValueFromText("其他(错误)")
                    };
                }
                return errAction;
            }
            set { errAction = value; }
        }
        /// <summary>
        /// 默认的标签文本资源(各状态)
        /// </summary>
        public StringRes Txt 
        {
            get
            {
                if (text == null)
                {
                    // StatusCnt + 1 texts: 状态0 up to 状态(StatusCnt - 1), then the localized error
                    // text last. Example: three states give four entries, and index 3 holds the
                    // error text.
                    text = new Project.Res.StringRes(statusCnt + 1);
                    for (int i = 0; i < statusCnt; i++)
                    {
                        text.ManualTxts[i] = "状态" + i;
                    }
                    text.ManualTxts[statusCnt] = LanguageHelper.Ins.GetValueFromText("其他(错误)");
                }
                return text;
            }
            set { text = value; }
        }

        /// <summary>
        /// 是否存在触发功能
        /// </summary>
        public bool[] IsFuncExist
        {
            get
            {
                // A new array is built on each read: index 0 tells whether press functions exist
                // and index 1 whether release functions exist.
                return new bool[]{
                        this.pressFuncs.Count > 0,
                        this.releaseFuncs.Count > 0};
            }
        }

        /// <summary>
        /// 按下调用函数集合
        /// </summary>
        [JsonConverter(typeof(ArrayConvertrer))]
        public List<FunctionCallFunc> PressFuncs
        {
            get
            {
                return pressFuncs;
            }

            set { pressFuncs = value; }
        }
        /// <summary>
        /// 放开调用函数集合
        /// </summary>
        [JsonConverter(typeof(ArrayConvertrer))]
        public List<FunctionCallFunc> ReleaseFuncs
        {
            get
            {
                return releaseFuncs;
            }

            set { releaseFuncs = value; }
        }
        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalNum
        {
            get { return decimalNum; }
            set { decimalNum = value; }
        }
        #endregion

        #region 字段
        
        int dataVarType = 0;
        /// <summary>
        /// 控制变量为局部变量时，该变量绑定的位室号，控制变量为IO地址时该位室号绑定自动变化
        /// </summary>
        int bitNum = 3;
        /// <summary>
        /// 多状态按键数量
        /// </summary>
        int statusCnt = 3;
        
        DataVarIdRef[] vars;

        StateAction[] actions;
        StateAction errAction;
        StringRes text;
        List<FunctionCallFunc> pressFuncs = new List<FunctionCallFunc>();
        List<FunctionCallFunc> releaseFuncs = new List<FunctionCallFunc>();
        /// <summary>
        /// -1 is the default, which is also the value VerifyControlProperty gives non-float
        /// variables.
        /// </summary>
        int decimalNum= -1;
        #endregion
    }

    /// <summary>
    /// 状态动作
    /// </summary>
    [Serializable]
    public class StateAction
    {
        public StateAction(int id)
        {
            this.id = id;
            // The value is 2 raised to the id while that stays at or below 7, else "0". Ids 0, 1
            // and 2 give "1", "2" and "4", and id 3 would give 8, so it gets "0".
            val = (Math.Pow(2, id)>7)?"0":Math.Pow(2, id).ToString();
        }
        private int id = 0;
        /// <summary>
        /// 状态编号, 0,1,2,...
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string val = "0";
        /// <summary>
        /// 状态对应整数值，多状态本质上是对位值的判断控制
        /// </summary>
        public string Val
        {
            get { return val; }
            set { val = value; }
        }

        /// <summary>
        /// Act is marked JsonIgnore, so it is left out of JSON and reads back as empty after
        /// deserialization.
        /// </summary>
        private string act = string.Empty;
        /// <summary>
        /// 动作，3302版本中用于跳转显示副口，3302版本不支持，不赋值给Val
        /// </summary>
        [JsonIgnore]
        public string Act
        {
            get { return act; }
            set { act = value; }
        }

        /// <summary>
        /// Starts as an empty resource reference; the keypad control fills empty keys with the
        /// config's default pictures.
        /// </summary>
        private ResIdRef key = new ResIdRef();
        /// <summary>
        /// 资源Key
        /// </summary>
        public ResIdRef Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Starts non-null, so style lists built from Actions contain no null unless one is
        /// assigned.
        /// </summary>
        private StringStyle css = new StringStyle();
        /// <summary>
        /// 文本样式
        /// </summary>
        public StringStyle Css
        {
            get { return css; }
            set { css = value; }
        }
    }
}
