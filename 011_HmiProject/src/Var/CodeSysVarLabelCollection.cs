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
    }
}
