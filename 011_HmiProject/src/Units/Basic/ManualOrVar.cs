/*
 * Holds either a typed-in value or a variable reference, with ManualUsed choosing between them.
 */
using Hmi.Project.Var;
using Newtonsoft.Json;
using System;

namespace Hmi.Project.Units.Basic
{
    /// <summary>
    /// 手动输入的值（数值 Num 或文本 Txt），或选了变量（ManualUsed 为 1）时取变量的值
    /// </summary>
    [Serializable]
    public class ManualOrVar
    {
        /// <summary>
        /// 1 使用变量，0 使用手动值
        /// </summary>
        public int ManualUsed;
        public double Num;
        public string Txt = string.Empty;
        public DataVarIdRef VarIdRef = new DataVarIdRef();
        public DataVarInfo VarInfo;

        public ManualOrVar()
        {
        }

        public ManualOrVar(double num)
        {
            Num = num;
        }

        /// <summary>
        /// 回到手动值 0，不再引用变量
        /// </summary>
        public void Reset()
        {
            ManualUsed = 0;
            Num = 0;
            Txt = string.Empty;
            // The existing reference object is cleared rather than replaced.
            VarIdRef.Clear();
            VarInfo = null;
        }

        public static ManualOrVar Clone(ManualOrVar mov)
        {
            if (mov == null) return null;
            // Copies through a JSON round trip, so the copy shares no objects with the original
            // and holds only what Json.NET writes.
            return JsonConvert.DeserializeObject<ManualOrVar>(JsonConvert.SerializeObject(mov));
        }
    }
}
