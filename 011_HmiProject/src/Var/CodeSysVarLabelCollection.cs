using System;
using System.Collections.Generic;

namespace Hmi.Project.Var
{
    /// <summary>
    /// CodeSys 标签的子节点
    /// </summary>
    [Serializable]
    public class CodeSysVarLabelCollection : List<CodeSysVarLabel>
    {
        /// <summary>
        /// 名为 nodeName 的子节点；没有时为 null
        /// </summary>
        public CodeSysVarLabel Contains(string nodeName)
        {
            return Find(t => t.NodeName == nodeName);
        }
    }
}
