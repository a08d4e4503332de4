/*
 * Holds the settings of a set-coil function action: an option number and the bit variable to
 * write. InitVarInfos supplies a default bit variable when none is set. The caption appends that
 * variable's display name to a localized label, and the update and remove methods work on this
 * single reference.
 */
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.Units.Component.FunctionKey;
using System;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class SetCoilFunc : BaseFuncRes
    {
        private int opt = 0;
        private DataVarIdRef writeVarIdRef = new DataVarIdRef();
        public SetCoilFunc(int func) : base(func)
        {
        }

        public int Opt
        {
            get { return opt; }
            set { opt = value; }
        }

        public DataVarIdRef WriteVarIdRef
        {
            get { return writeVarIdRef; }
            set { writeVarIdRef = value; }
        }

        public override void SetTitle()
        {
            base.SetTitle();
            title = LanguageHelper.Ins.GetValueFromText("设置线圈") + PartHelper.GetVarInfoName(writeVarIdRef.VarInfo);
        }
        public override void InitVarInfos()
        {
            base.InitVarInfos();
            if (writeVarIdRef.IsEmpty)
            {
                writeVarIdRef.VarInfo = DataVarInfo.BitVar(0, 0, -1, true);
            }
        }
        public override void UpdateVarIdRef(string ctrlName)
        {
            Update(writeVarIdRef, ctrlName);
        }
        public override void RemoveVarIdRef()
        {
            if (!writeVarIdRef.IsEmpty)
            {
                writeVarIdRef.Clear();
            }
        }
    }
}
