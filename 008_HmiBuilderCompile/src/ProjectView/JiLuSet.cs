using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The record columns of the operation record (shift, order, product, user, device, note).
    /// </summary>
    public class JiLuSet
    {
        public List<DataVarIdRef> BanCi { get; } = new List<DataVarIdRef>();
        public List<DataVarIdRef> DingDanHao { get; } = new List<DataVarIdRef>();
        public List<DataVarIdRef> ChanPinHao { get; } = new List<DataVarIdRef>();
        public List<DataVarIdRef> YongHu { get; } = new List<DataVarIdRef>();
        public List<DataVarIdRef> SheBeiHao { get; } = new List<DataVarIdRef>();
        public List<DataVarIdRef> BeiZhu { get; } = new List<DataVarIdRef>();
    }
}
