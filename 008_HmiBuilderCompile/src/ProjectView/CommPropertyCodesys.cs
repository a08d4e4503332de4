/*
 * Holds the settings the panel reads from one device: an address string, two ushort counts, and
 * two lists, one of int addresses and one of CodesysUnitAryStruct entries.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// What the panel reads of a Codesys device.
    /// </summary>
    public class CommPropertyCodesys
    {
        public string TargetDeviceAddress { get; set; }
        public ushort TargetOperateDataNum { get; set; }
        public ushort TargetOperateDataTotalNum { get; set; }
        /// <summary>
        /// Both lists are created empty with the object and are get-only, so callers fill them in
        /// place and cannot replace them.
        /// </summary>
        public List<int> TargetOperateDataAryAddr { get; } = new List<int>();
        public List<CodesysUnitAryStruct> TargetOperateDataAryHold { get; } = new List<CodesysUnitAryStruct>();
    }
}
