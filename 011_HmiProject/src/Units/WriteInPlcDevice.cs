/*
 * Names a device and a register that receive the clock, with six variable references and variable
 * info that is resolved at run time and kept out of JSON.
 */
using Hmi.Project.Var;
using Newtonsoft.Json;
using System;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 时钟写入 PLC 的一台设备：写入的寄存器与显示格式（0 十进制，1 十六进制）
    /// </summary>
    [Serializable]
    public class WriteInPlcDevice
    {
        public string Device { get; set; } = string.Empty;
        public string RegName { get; set; } = string.Empty;
        public int ClockWriteViewFormat { get; set; }
        /// <summary>
        /// Six separate references created together by DataVarIdRef.NewRefs.
        /// </summary>
        public DataVarIdRef[] DevVarId { get; set; } = DataVarIdRef.NewRefs(6);
        [JsonIgnore]
        public DataVarInfo DevVarInfo { get; set; }
    }
}
