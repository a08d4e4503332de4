/*
 * Serializable bundle of what one control refers to: resource references, variable references and
 * text resources, each list starting empty.
 */
using Hmi.Project.Res;
using Hmi.Project.Units.Resource;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Control
{
    /// <summary>
    /// 一个控件引用的资源、变量与文本
    /// </summary>
    [Serializable]
    public class ResGroupInfo
    {
        public List<ResIdRef> Reses = new List<ResIdRef>();
        public List<DataVarIdRef> Vars = new List<DataVarIdRef>();
        public List<StringRes> Stringreses = new List<StringRes>();
    }
}
