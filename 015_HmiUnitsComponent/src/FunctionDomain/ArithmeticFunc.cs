/*
 * Describes one arithmetic action: a result variable receives LeftVal combined with RightVal by
 * the operator chosen in Opt, with optional upper and lower limits that are each a literal or a
 * variable. InitVarInfos resolves every reference into a VarInfo and falls back to a default word
 * variable when a reference resolves to null. UpdateVarIdRef then registers the references that
 * are in variable mode and clears the rest. It needs InitVarInfos (or the VarInfo setter) to run
 * first, because it dereferences varInfo and each VarInfo without null checks. SetTitle builds the
 * readable formula, RemoveVarIdRef drops every reference, and Operand holds one side's value and
 * formats a literal for display.
 */
using System;
using System.Text;
using Hmi.BaseTool;
using Hmi.Units.Component.FunctionKey;
using Hmi.Project.Enums;
using Hmi.Project.Units.Basic;
using Hmi.Project.Var;
using Newtonsoft.Json;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class ArithmeticFunc : BaseFuncRes
    {
        public ArithmeticFunc(int func)
            : base(func)
        {
        }

        /// <summary>
        /// Operator index into opts: 0 is +, 1 is -, 2 is × and 3 is ÷. Any other value makes
        /// opts[opt] in SetTitle throw.
        /// </summary>
        private int opt = 0;

        public int Opt
        {
            get { return opt; }
            set { opt = value; }
        }


        private Operand leftVal = new Operand();

        /// <summary>
        /// 左值
        /// </summary>
        public Operand LeftVal
        {
            get { return leftVal; }
            set { leftVal = value; }
        }

        /// <summary>
        /// Created lazily by the RightVal getter so its default can depend on opt. Code in this
        /// class reads RightVal rather than this field, so the operand is never null where it is
        /// used.
        /// </summary>
        private Operand rightVal;

        /// <summary>
        /// 右值
        /// </summary>
        public Operand RightVal
        {
            get
            {
                // The default divisor of 1 applies only if opt is already 3 on the first read.
                // Changing Opt later leaves an existing operand as it is, and an assigned operand
                // skips this block entirely.
                if( rightVal == null)
                {
                    rightVal = new Operand();
                    if(opt == 3) // 3 is division, as ArithmeticPanel codes it
                        rightVal.Value = new ManualOrVar(1);
                }
                return rightVal;
            }
            set { rightVal = value; }
        }

        private bool upperUsed = false;

        /// <summary>
        /// 是否使用上限值
        /// </summary>
        public bool UpperUsed
        {
            get { return upperUsed; }
            set { upperUsed = value; }
        }

        /// <summary>
        /// Default limits are 100 (upper) and 0 (lower). A limit takes part in InitVarInfos and
        /// UpdateVarIdRef only while its matching Used flag is set.
        /// </summary>
        private ManualOrVar upperLmt = new ManualOrVar(100);

        /// <summary>
        /// 上限值
        /// </summary>
        public ManualOrVar UpperLmt
        {
            get { return upperLmt; }
            set { upperLmt = value; }
        }

        private bool lowerUsed = false;

        /// <summary>
        /// 是否使用下限值
        /// </summary>
        public bool LowerUsed
        {
            get { return lowerUsed; }
            set { lowerUsed = value; }
        }

        private ManualOrVar lowerLmt = new ManualOrVar(0);
        /// <summary>
        /// 下限值
        /// </summary>
        public ManualOrVar LowerLmt
        {
            get { return lowerLmt; }
            set { lowerLmt = value; }
        }

        private DataVarIdRef writeVarRef = new DataVarIdRef();

        /// <summary>
        /// 结果地址
        /// </summary>
        public DataVarIdRef WriteVarRef
        {
            get { return writeVarRef; }
            set { writeVarRef = value; }
        }

        private readonly string[] opts = { "＋", "-", "×", "÷" };
        /// <summary>
        /// Holds the result variable's info. JSON leaves it out, and InitVarInfos rebuilds it from
        /// writeVarRef.
        /// </summary>
        private DataVarInfo varInfo;

        [JsonIgnore]
        public DataVarInfo VarInfo
        {
            get { return varInfo; }
            set { varInfo = value; }
        }

        public override void SetTitle()
        {
            base.SetTitle();
            StringBuilder sb = new StringBuilder(LanguageHelper.Ins.GetValueFromText("四则运算"));
            // Writes the result name first, then each operand: its literal text when ManualUsed is
            // 0, otherwise its variable name. For example, opt 2, a left literal of 5, a right
            // variable V and a result R give the line "R = 5 × V" under the caption.
            sb.AppendFormat(" \r\n{0} = {1} {2} {3}", PartHelper.GetVarInfoName(varInfo),
                this.LeftVal.Value.ManualUsed == 0 ? this.LeftVal.TxtVal : PartHelper.GetVarInfoName(this.LeftVal.Value.VarInfo),
                opts[opt],
                this.RightVal.Value.ManualUsed == 0 ? this.RightVal.TxtVal : PartHelper.GetVarInfoName(this.RightVal.Value.VarInfo)
                );
            title = sb.ToString();
        }

        public override void InitVarInfos()
        {
            base.InitVarInfos();
            // Each reference resolves to its VarInfo. When it resolves to null, a default word
            // variable stands in so later steps always have a VarInfo to use.
            varInfo = writeVarRef.VarInfo;
            if (varInfo == null)
                varInfo = DataVarInfo.WordVar();

            leftVal.Value.VarInfo = leftVal.Value.VarIdRef.VarInfo;
            if (leftVal.Value.VarInfo == null)
                leftVal.Value.VarInfo = DataVarInfo.WordVar();

            // Uses RightVal, not rightVal, so the operand exists (with the divisor default) before
            // it is resolved.
            RightVal.Value.VarInfo = RightVal.Value.VarIdRef.VarInfo;
            if (RightVal.Value.VarInfo == null)
                RightVal.Value.VarInfo = DataVarInfo.WordVar();

            if(upperUsed)
            {
                upperLmt.VarInfo = upperLmt.VarIdRef.VarInfo;
                if (upperLmt.VarInfo == null)
                    upperLmt.VarInfo = DataVarInfo.WordVar();
            }
            else
            {
                // A disabled limit keeps no variable reference, so any leftover one is cleared
                // here.
                if (!upperLmt.VarIdRef.IsEmpty)
                    upperLmt.VarIdRef.Clear();
            }

            if(lowerUsed)
            {
                lowerLmt.VarInfo = lowerLmt.VarIdRef.VarInfo;
                if (lowerLmt.VarInfo == null)
                    lowerLmt.VarInfo = DataVarInfo.WordVar();
            }
            else
            {
                if (!lowerLmt.VarIdRef.IsEmpty)
                    lowerLmt.VarIdRef.Clear();
            }
        }

        public override void UpdateVarIdRef(string ctrlName)
        {
            base.UpdateVarIdRef(ctrlName);

            // Assumes varInfo is already set. The result reference is registered in every case,
            // unlike the operands and limits below.
            varInfo.IsAllowCompile = false;
            Update(writeVarRef, varInfo, ctrlName);
            // ManualUsed 0 marks a literal operand, and its variable reference is cleared. Any
            // other value registers the operand's variable.
            if (this.leftVal.Value.ManualUsed != 0)
            {
                this.leftVal.Value.VarInfo.IsAllowCompile = false;
                Update(this.leftVal.Value.VarIdRef, this.leftVal.Value.VarInfo, ctrlName);
            }
            else
                this.leftVal.Value.VarIdRef.Clear();

            if(this.RightVal.Value.ManualUsed != 0)
            {
                this.RightVal.Value.VarInfo.IsAllowCompile = false;
                Update(this.RightVal.Value.VarIdRef, this.RightVal.Value.VarInfo, ctrlName);
            }
            else
                this.RightVal.Value.VarIdRef.Clear();

            // A limit's variable is registered only when the limit is enabled and in variable
            // mode; every other case clears the reference.
            if(this.upperUsed && this.upperLmt.ManualUsed != 0)
            {
                upperLmt.VarInfo.IsAllowCompile = false;
                Update(this.upperLmt.VarIdRef, this.upperLmt.VarInfo, ctrlName);
            }
            else
                upperLmt.VarIdRef.Clear();

            if(this.lowerUsed && this.LowerLmt.ManualUsed != 0)
            {
                this.LowerLmt.VarInfo.IsAllowCompile = false;
                Update(this.lowerLmt.VarIdRef, this.LowerLmt.VarInfo, ctrlName);
            }
            else
                lowerLmt.VarIdRef.Clear();

        }

        public override void RemoveVarIdRef()
        {
            base.RemoveVarIdRef();

            // Clears all five references (the result, both operands and both limits) and skips the
            // empty ones.
            if (!writeVarRef.IsEmpty)
                writeVarRef.Clear();

            if (!leftVal.Value.VarIdRef.IsEmpty)
                leftVal.Value.VarIdRef.Clear();

            if (!RightVal.Value.VarIdRef.IsEmpty)
                RightVal.Value.VarIdRef.Clear();

            if (!upperLmt.VarIdRef.IsEmpty)
                upperLmt.VarIdRef.Clear();

            if (!lowerLmt.VarIdRef.IsEmpty)
                lowerLmt.VarIdRef.Clear();
        }
    }

    [Serializable]
    public class Operand
    {
        /// <summary>
        /// The operand's DigitalTypes value, as ArithmeticPanel sets it; -1 until it is set.
        /// </summary>
        private int type = -1;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Holds the value for this side: either the literal Num or a variable reference, as chosen
        /// by its ManualUsed flag. It starts as the literal 0.
        /// </summary>
        private ManualOrVar mov = new ManualOrVar(0);
        public ManualOrVar Value
        {
            get { return mov; }
            set { mov = value; }
        }


        [JsonIgnore]
        public string TxtVal
        {
            // Hex types print Num in uppercase hex with no BCD check. Any other type, including
            // the unset -1, prints Num in decimal.
            get
            {
                // BCD types print Num in hex. A digit from A to F is not valid BCD, so the text
                // becomes asterisks of the same length: for example, 0x1234 shows "1234" and 0x1A
                // shows "**".
                if (type == (int)DigitalTypes.BCD_8Bit
                    || type == (int)DigitalTypes.BCD_16Bit
                    || type == (int)DigitalTypes.BCD_32Bit
                    || type == (int)DigitalTypes.BCD_64Bit)
                {
                    string str = ((UInt64)mov.Num).ToString("X");
                    if(System.Text.RegularExpressions.Regex.IsMatch(str, "([A-F])"))
                    {
                        return new string('*',str.Length);
                    }
                    else
                        return str;
                }
                else if (type == (int)DigitalTypes.Hex_8Bit
                        || type == (int)DigitalTypes.Hex_16Bit
                        || type == (int)DigitalTypes.Hex_32Bit
                        || type == (int)DigitalTypes.Hex_64Bit)
                    return ((UInt64)mov.Num).ToString("X");
                else
                    return mov.Num.ToString();
            }
        }

    }
}
