/*
 * Holds a close-window action and builds its display title. Action chooses between closing all
 * windows and closing one window, WinNo gives that window's number, and the constructor builds the
 * title straight away.
 */
using System;
using System.Text;
using Hmi.BaseTool;
using Hmi.Units.Component.FunctionKey;
using Hmi.Project.Control;
using Hmi.UI;
using Hmi.Project.Units;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class CloseWinFunc : BaseFuncRes
    {
        private int action = (int)eCLOSE_ACTION.NO;

        public int Action
        {
            get { return action; }
            set { action = value; }
        }

        private int winNo = 25001;  //要关闭的窗口编号

        public int WinNo
        {
            get { return winNo; }
            set { winNo = value; }
        }

        public CloseWinFunc(int func)
            : base(func)
        {
            SetTitle();
        }

        public override void SetTitle()
        {
            base.SetTitle();

            StringBuilder sb = new StringBuilder(action == (int)eCLOSE_ACTION.ALL ? LanguageHelper.Ins.GetValueFromText("关闭所有窗口") : LanguageHelper.Ins.GetValueFromText("关闭窗口"));

            // The window id is appended only for a single-window close with a non-negative number,
            // a loaded project and a window found by that number. Every other case keeps the plain
            // caption.
            if(action == (int)eCLOSE_ACTION.NO && winNo >= 0 && UIHelper.Ins.Project != null)
            {
                HMIWindow hmiWind = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo);
                if(hmiWind != null)
                {
                    sb.AppendFormat("[{0}]", hmiWind.WinId);
                }
            }

            title = sb.ToString();
        }
    }
}
