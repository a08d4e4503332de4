/*
 * Base for project control shapes. It derives a type name and a packed 32-bit index instead of
 * storing them, so both stay out of JSON.
 */
using Hmi.OBVITEC.Tool;
using Newtonsoft.Json;
using System;

namespace Hmi.OBVITEC.Core.Shape
{
    /// <summary>
    /// 工程中的控件图元：控件类型和控件索引
    /// </summary>
    [Serializable]
    public abstract class ProjectBaseControl : BaseShape
    {
        /// <summary>
        /// 控件类型，即控件类名，如"VideoPlayerControl"
        /// </summary>
        [JsonIgnore]
        public string CtrlType
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// 控件索引：高16位为画面号，低16位为控件序号，与DataVarInfo.CtrlIdx的编法相同
        /// </summary>
        [JsonIgnore]
        public uint CtrlIdx
        {
            // WinNo 3 with control id 5 gives 0x00030005. Shapes without ICtrlID get 0 in the low
            // half. Ids above 0xFFFF overlap the window bits, and window numbers above 0xFFFF lose
            // their high bits.
            get { return (uint)WinNo << 16 | (uint)((this as CtrIdHelper.ICtrlID)?.GetCtrlID() ?? 0); }
        }
    }
}
