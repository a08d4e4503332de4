/*
 * Wraps an integer variable id; int.MaxValue serves as the null id.
 */
using System;

namespace Hmi.Project.Var
{

    [Serializable]
    public struct DataVarId
    {
        public int VID { get; set; }

        public DataVarId(int vid)
        {
            VID = vid;
        }

        public bool Cmp(DataVarId vid)
        {
            return VID == vid.VID;
        }

        /// <summary>
        /// 最高位位1，由于标识未使用偏移变量
        /// </summary>
        public DataVarId Negative()
        {
            // Sets the sign bit, so id 5 becomes 0x80000005, a negative int.
            return new DataVarId((int)(VID | 0x80000000));
        }

        public bool IsNull { get { return VID == NullID.VID; } }

        /// <summary>
        /// Resets to the NullID value, after which IsNull is true.
        /// </summary>
        public void Clear()
        {
            VID = int.MaxValue;
        }

        public static DataVarId NullID = new DataVarId(int.MaxValue);
    }
}
