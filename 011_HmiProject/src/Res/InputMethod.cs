using Hmi.Project.Var;
using System;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 输入方式：Method 0 为触摸弹出键盘，1 为位变量弹出（KeypadVar）；
    /// KeypadSrc 0 为使用弹出键盘，非 0 为不使用；LimitValShown 为键盘上是否显示上下限
    /// </summary>
    [Serializable]
    public class InputMethod
    {
        public int Method;
        public DataVarIdRef KeypadVar = new DataVarIdRef();
        public int KeypadSrc;
        public bool LimitValShown;
        public KeyboardRes KeypadRes = new KeyboardRes();
    }
}
