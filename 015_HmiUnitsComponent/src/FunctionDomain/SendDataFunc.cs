/*
 * Holds the settings of a data-transfer function action from a source variable to a destination
 * variable. SendType picks the kind of default InitVarInfos creates for an empty end: a word
 * variable for 0, a bit variable for any other value. RegNum keeps a register count.
 * UpdateVarIdRef and RemoveVarIdRef handle both ends together.
 */
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.Units.Component.FunctionKey;
using System;
using System.Text;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class SendDataFunc : BaseFuncRes
    {
        private int sendType = 0;
        private int regNum = 1;
        private DataVarIdRef srcVarIdRef = new DataVarIdRef();
        private DataVarIdRef dstVarIdRef = new DataVarIdRef();
        public SendDataFunc(int func) : base(func)
        {
        }

        public int SendType
        {
            get { return sendType; }
            set { sendType = value; }
        }

        public int RegNum
        {
            get { return regNum; }
            set { regNum = value; }
        }

        public DataVarIdRef SrcVarIdRef
        {
            get { return srcVarIdRef; }
            set { srcVarIdRef = value; }
        }

        public DataVarIdRef DstVarIdRef
        {
            get { return dstVarIdRef; }
            set { dstVarIdRef = value; }
        }

        public override void SetTitle()
        {
            base.SetTitle();
            var sb = new StringBuilder(LanguageHelper.Ins.GetValueFromText("数据传输"));
            // Puts the two variable names on a second line: after the label come a space and
            // "\r\n", then "<source> -> <destination>".
            sb.AppendFormat(" \r\n{0} -> {1}", PartHelper.GetVarInfoName(srcVarIdRef.VarInfo), PartHelper.GetVarInfoName(dstVarIdRef.VarInfo));
            title = sb.ToString();
        }
        public override void InitVarInfos()
        {
            base.InitVarInfos();
            // Defaults are applied only to empty ends, so changing SendType later does not replace
            // a variable that is already set.
            if (srcVarIdRef.IsEmpty)
            {
                srcVarIdRef.VarInfo = (sendType == 0) ? DataVarInfo.WordVar(0) : DataVarInfo.BitVar(0, 0, -1, true);
            }
            if (dstVarIdRef.IsEmpty)
            {
                dstVarIdRef.VarInfo = (sendType == 0) ? DataVarInfo.WordVar(0) : DataVarInfo.BitVar(0, 0, -1, true);
            }
        }
        public override void UpdateVarIdRef(string ctrlName)
        {
            Update(srcVarIdRef, ctrlName);
            Update(dstVarIdRef, ctrlName);
        }

        public override void RemoveVarIdRef()
        {
            base.RemoveVarIdRef();
            if (!srcVarIdRef.IsEmpty)
            {
                srcVarIdRef.Clear();
            }
            if (!dstVarIdRef.IsEmpty)
            {
                dstVarIdRef.Clear();
            }
        }
    }
}
