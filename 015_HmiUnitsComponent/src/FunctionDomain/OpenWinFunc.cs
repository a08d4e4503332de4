/*
 * Holds the settings of a window-opening function action and builds its caption. Action 0 shows
 * ExchangeWinNo, action 1 shows PopUpWinNo, and any other action uses a fixed localized caption.
 * The constructor calls SetTitle, so a title exists as soon as the object is made.
 */
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.Units.Component.FunctionKey;
using System;
using System.Text;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class OpenWinFunc : BaseFuncRes
    {
        private int action = 0;
        private int exchangewinNo = 25001;
        private int popUpwinNo = 25001;
        private bool pswUsed = false;        

        public OpenWinFunc(int func) : base(func) 
        {
            // The title is computed here from the default field values, so later changes to Action
            // or to the window numbers need another SetTitle call.
            SetTitle();
        }
        public int Action
        {
            get { return action; }
            set { action = value; }
        }
        public int ExchangeWinNo
        {
            get { return exchangewinNo; }
            set { exchangewinNo = value; }
        }

        public int PopUpWinNo
        {
            get { return popUpwinNo; }
            set { popUpwinNo = value; }
        }

        public bool PswUsed
        {
            get { return pswUsed; }
            set { pswUsed = value; }
        }
        public override void SetTitle()
        {
            base.SetTitle();
            var sb = new StringBuilder();
            // Both numbered cases use the same localized format; for example, action 1 with
            // PopUpWinNo 25001 fills {0} with 25001.
            if (action == 0)
                sb.AppendFormat(LanguageHelper.Ins.GetValueFromText("调用窗口[{0}]"), exchangewinNo);
            else if(action == 1)
                sb.AppendFormat(LanguageHelper.Ins.GetValueFromText("调用窗口[{0}]"), popUpwinNo);
            else
                sb.Append(LanguageHelper.Ins.GetValueFromText("返回上一窗口"));
            title = sb.ToString();
        }

    }
}
