/*
 * Links a variable id to its DataVarInfo and records which window and control use it. VarInfo is
 * what counts: IsEmpty and Cmp look only at it, and setting it to null also resets VarID to the
 * null id. NewRefs builds arrays in which every slot holds a fresh empty reference rather than
 * null.
 */
using System;
using Newtonsoft.Json;

namespace Hmi.Project.Var
{
    [Serializable]
    public class DataVarIdRef
    {
        public DataVarId VarID;

        private DataVarInfo varInfo;
        public DataVarInfo VarInfo
        {
            get { return varInfo; }
            set
            {
                // Only a null assignment touches VarID; assigning a non-null info leaves the id as
                // it was.
                if (value == null && !VarID.IsNull)
                {
                    VarID.VID = DataVarId.NullID.VID;
                }
                varInfo = value;
            }
        }

        [JsonIgnore]
        public bool IsEmpty { get { return varInfo == null; } }

        /// <summary>
        /// 该变量使用的窗口号
        /// 一般用于记录地址显示框中的显示窗口号
        /// 默认值为-1，表示为引用该变量的窗口号
        /// </summary>
        public int UsedWindowNumber
        {
            get { return usedWindowNumber; }
            set { usedWindowNumber = value; }
        }

        /// <summary>
        /// 该变量使用的控件名称
        /// 默认为空字符串。表示窗口的变量名
        /// 用于记录地址显示的控件名称
        /// </summary>
        public string UsedCtrlName
        {
            get { return usedCtrlName; }
            set { usedCtrlName = value; }
        }

        private int usedWindowNumber = -1;
        private string usedCtrlName = string.Empty;

        public DataVarIdRef()
        {
            VarID = DataVarId.NullID;
        }

        public void Clear()
        {
            VarID = DataVarId.NullID;
            VarInfo = null;
        }

        public DataVarIdRef(DataVarInfo varInfo)
        {
            VarID = DataVarId.NullID;
            // Writes the field directly, so VarID stays the null id even though info is set.
            this.varInfo = varInfo;
        }

        public static DataVarIdRef[] NewRefs(int count)
        {
            DataVarIdRef[] refs = new DataVarIdRef[count];
            for (int i = 0; i < count; i++)
                refs[i] = new DataVarIdRef();

            return refs;
        }

        public bool Cmp(DataVarIdRef varIdRef)
        {
            // Two empty references match and one empty with one set never does; otherwise
            // ValueEquals decides, and VarID plays no part.
            if (varInfo == null && varIdRef.VarInfo == null)
                return true;

            return varInfo != null
                && varIdRef.VarInfo != null
                && varInfo.ValueEquals(varIdRef.VarInfo);
        }
    }
}
