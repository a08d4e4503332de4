/*
 * Holds the settings of a set-data function action. It writes one target variable using a value,
 * an increment, and upper and lower limits, each a ManualOrVar that is either a typed-in value or
 * a variable. ManualUsed on each operand decides its handling. InitVarInfos gives a default word
 * variable at address 0 only when ManualUsed is 1 and the reference is empty, while UpdateVarIdRef
 * clears the reference when ManualUsed is 0 and registers it otherwise. Opt decides whether the
 * caption shows an increase, a decrease or neither.
 */
using Hmi.BaseTool;
using Hmi.Project.Units.Basic;
using Hmi.Project.Var;
using Hmi.Units.Component.FunctionKey;
using System;
using System.ComponentModel;
using System.Text;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class SetDataFunc : BaseFuncRes
    {
        private int opt = 0;
        /// <summary>
        /// Each operand starts as the manual number 0.
        /// </summary>
        private ManualOrVar value =new ManualOrVar(0d); 
        private ManualOrVar increase = new ManualOrVar(0d);
        private ManualOrVar upperLmt = new ManualOrVar(0d);
        private ManualOrVar lowerLmt = new ManualOrVar(0d);
        private bool loop = false;
        private float rate = -1;
        private DataVarIdRef writeVarIdRef = new DataVarIdRef();

        public SetDataFunc(int func) : base(func)
        {
        }

        public int Opt { get => opt; set => opt = value; }
        public ManualOrVar Value { get => value; set => this.value = value; }
        public ManualOrVar Increase { get => increase; set => increase = value; }
        public ManualOrVar UpperLmt { get => upperLmt; set => upperLmt = value; }
        public ManualOrVar LowerLmt { get => lowerLmt; set => lowerLmt = value; }
        public bool Loop { get => loop; set => loop = value; }
        public float Rate { get => rate; set => rate = value; }
        public DataVarIdRef WriteVarIdRef { get => writeVarIdRef; set => writeVarIdRef = value; }

        public override void SetTitle()
        {
            base.SetTitle();
            var sb = new StringBuilder(LanguageHelper.Ins.GetValueFromText("设置数据"));
            sb.Append("\r\n");
            sb.Append(PartHelper.GetVarInfoName(writeVarIdRef.VarInfo));
            // Opt 1 and 3 both show "+=", and Opt 2 and 4 both show "-="; any other Opt leaves
            // only the label and the target name. For example, Opt 3 with a manual increase whose
            // Txt is "5" ends the caption with " += 5".
            if (opt == 1 || opt == 3)
            {
                sb.AppendFormat(" += {0}", (increase.ManualUsed == 0) ? increase.Txt : PartHelper.GetVarInfoName(increase.VarInfo));
            }
            else if (opt == 2 || opt == 4)
            {
                sb.AppendFormat(" -= {0}", (increase.ManualUsed == 0) ? increase.Txt : PartHelper.GetVarInfoName(increase.VarInfo));
            }
            title = sb.ToString();
        }

        public override void InitVarInfos()
        {
            base.InitVarInfos();
            if (writeVarIdRef.IsEmpty)
            {
                writeVarIdRef.VarInfo = DataVarInfo.WordVar(0);
            }
            // Only the value 1 triggers a default here, while UpdateVarIdRef treats any nonzero
            // ManualUsed as variable mode.
            if (value.ManualUsed == 1&&value.VarIdRef.IsEmpty)
            {
                value.VarIdRef.VarInfo = DataVarInfo.WordVar(0);
            }
            if ( increase.ManualUsed == 1&& increase.VarIdRef.IsEmpty)
            {
                increase.VarIdRef.VarInfo = DataVarInfo.WordVar(0);
            }
            if (upperLmt.ManualUsed == 1 && upperLmt.VarIdRef.IsEmpty)
            {
                upperLmt.VarIdRef.VarInfo = DataVarInfo.WordVar(0);
            }
            if (lowerLmt.ManualUsed == 1 && lowerLmt.VarIdRef.IsEmpty)
            {
                lowerLmt.VarIdRef.VarInfo = DataVarInfo.WordVar(0);
            }
        }
        public override void UpdateVarIdRef(string ctrlName)
        {
            Update(writeVarIdRef, ctrlName);
            // Uses the Update overload that also receives the operand's VarInfo. A manual operand
            // loses any reference left over from an earlier variable setting.
            if (value.ManualUsed == 0) value.VarIdRef.Clear(); else Update(value.VarIdRef, value.VarInfo, ctrlName);
            if (increase.ManualUsed == 0) increase.VarIdRef.Clear(); else Update(increase.VarIdRef, increase.VarInfo, ctrlName);
            if (upperLmt.ManualUsed == 0) upperLmt.VarIdRef.Clear(); else Update(upperLmt.VarIdRef, upperLmt.VarInfo, ctrlName);
            if (lowerLmt.ManualUsed == 0) lowerLmt.VarIdRef.Clear(); else Update(lowerLmt.VarIdRef, lowerLmt.VarInfo, ctrlName);
        }

        public override void RemoveVarIdRef()
        {
            base.RemoveVarIdRef();
            // Clears every reference whatever ManualUsed is; the manual numbers, Opt, Loop and
            // Rate keep their values.
            if (!writeVarIdRef.IsEmpty) writeVarIdRef.Clear();
            if (!value.VarIdRef.IsEmpty) value.VarIdRef.Clear();
            if (!increase.VarIdRef.IsEmpty) increase.VarIdRef.Clear();
            if (!upperLmt.VarIdRef.IsEmpty) upperLmt.VarIdRef.Clear();
            if (!lowerLmt.VarIdRef.IsEmpty) lowerLmt.VarIdRef.Clear();
        }
    }
}
