/*
 * Holds the settings of a screen-switch function action and its caption. Action 0 and action 1
 * append fixed localized suffixes, and any other action appends the target WinNo in brackets. The
 * constructor sets the caption at once.
 */
using Hmi.BaseTool;
using Hmi.Units.Component.FunctionKey;
using System;
using System.Text;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class SwitchScreenFunc : BaseFuncRes
    {
        private int action = 0;
        private int winNo = 1;
        private bool pswUsed = false;
        public SwitchScreenFunc(int func) : base(func)
        {
            SetTitle();
        }
        public int Action
        {
            get { return action; }
            set { action = value; }
        }
        public int WinNo
        {
            get { return winNo; }
            set { winNo = value; }
        }

        public bool PswUsed
        {
            get { return pswUsed; }
            set { pswUsed = value; }
        }
        public override void SetTitle()
        {
            base.SetTitle();
            var sb = new StringBuilder(LanguageHelper.Ins.GetValueFromText("画面切换"));
            // For example, action 2 with WinNo 1 gives the label followed by " [1]".
            if (action == 0)
                sb.Append(LanguageHelper.Ins.GetValueFromText(" 起始画面"));
            else if (action == 1)
                sb.Append(LanguageHelper.Ins.GetValueFromText(" 前幅画面"));
            else
                sb.AppendFormat(" [{0}]", winNo);
            title = sb.ToString();
        }
    }
}
