/*
 * Serializable function-call entry holding a function name and an Action flag, which
 * FunctionCallForm reads as 0 for serial and 1 for parallel.
 */
using Hmi.BaseTool;
using Hmi.Units.Component.FunctionKey;
using System;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class FunctionCallFunc : BaseFuncRes
    {
        private string funcName = string.Empty;

        public string FuncName
        {
            get { return funcName; }
            set { funcName = value; }
        }


        public FunctionCallFunc(int func) : base(func)
        {
            SetTitle();
        }

        public override void SetTitle()
        {
            base.SetTitle();
            // The constructor runs this while funcName is still empty, so the title is only the
            // translated prefix until SetTitle runs again after FuncName is set.
            title = LanguageHelper.Ins.GetValueFromText("调用函数") + funcName;
        }
        /// <summary>
        /// Defaults to 0, meaning serial.
        /// </summary>
        private int action = 0;

        public int Action
        {
            get { return action; }
            set { action = value; }
        }
    }
}
