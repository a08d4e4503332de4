/*
 * Holds one numeric setting as a constant plus a variable reference. Both constructors create a
 * fresh reference, and only one of them sets the constant.
 */
using Hmi.Project.Var;
using System;

namespace Hmi.Project.Units.Basic
{
    /// <summary>
    /// 一个数值：常数 Num，或选了变量时取变量 VarIdRef 的值
    /// </summary>
    [Serializable]
    public class NumOrVar
    {
        public double Num;
        public DataVarIdRef VarIdRef = new DataVarIdRef();

        public NumOrVar()
        {
        }

        public NumOrVar(double num)
        {
            Num = num;
        }
    }
}
