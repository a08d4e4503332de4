/*
 * Holds the settings of a screen-print function action. ScreenSrc decides what happens to
 * ScreenVarIdRef. InitVarInfos gives that reference a default word variable at address 0 whenever
 * it is empty, but UpdateVarIdRef registers it only when ScreenSrc is 1 and clears it otherwise.
 * The caption is a fixed localized label.
 */
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.Units.Component.FunctionKey;
using System;
using System.ComponentModel;
using System.Text;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class PrintScreenFunc : BaseFuncRes
    {
        private int screenSrc = 0;
        private int winNo = 1;
        private DataVarIdRef screenVarIdRef = new DataVarIdRef();
        private int storePos = 0;
        private int printDir = 0;
        private int printMode = 0;

        public int ScreenSrc
        {
            get { return screenSrc; }
            set { screenSrc = value; }
        }
        public int WinNo
        {
            get { return winNo; }
            set { winNo = value; }
        }

        public DataVarIdRef ScreenVarIdRef
        {
            get { return screenVarIdRef; }
            set { screenVarIdRef = value; }
        }

        /// <summary>
        /// StorePos, PrintDir and PrintMode are marked JsonIgnore, so Json.NET does not write them.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int StorePos
        {
            get { return storePos; }
            set { storePos = value; }
        }
        [Newtonsoft.Json.JsonIgnore]
        public int PrintDir
        {
            get { return printDir; }
            set { printDir = value; }
        }
        [Newtonsoft.Json.JsonIgnore]
        public int PrintMode {
            get { return printMode; }
            set { printMode = value; }
        }

        public PrintScreenFunc(int func) : base(func) 
        {
            // Sets the caption at construction. The caption depends on no field, so later edits
            // leave it as it is.
            SetTitle();
        }

        public override void SetTitle()
        {
            base.SetTitle();
            var sb = new StringBuilder(LanguageHelper.Ins.GetValueFromText("画面打印"));
            title = sb.ToString();
        }
        public override void InitVarInfos()
        {
            base.InitVarInfos();
            if (screenVarIdRef.IsEmpty)
            {
                screenVarIdRef.VarInfo = DataVarInfo.WordVar(0);
            }
        }
        public override void UpdateVarIdRef(string ctrlName)
        {
            // When ScreenSrc is anything other than 1, the default variable created by
            // InitVarInfos is cleared again instead of being registered.
            if (screenSrc == 1) Update(screenVarIdRef, ctrlName);else screenVarIdRef.Clear();
        }

        public override void RemoveVarIdRef()
        {
            if (!screenVarIdRef.IsEmpty)
            {
                screenVarIdRef.Clear();
            }
        }
    }
}
