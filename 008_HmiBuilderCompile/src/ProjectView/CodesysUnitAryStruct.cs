using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One array element the panel polls on a Codesys device.
    /// </summary>
    public class CodesysUnitAryStruct
    {
        public CodesysUnitAryStruct(int address) { Address = address; }
        public int Address { get; }
        public uint AddrLen { get; set; }
        public ushort BitOrNum { get; set; }
        public ushort ElementSize { get; set; }
        public bool CodesysEnableFlag { get; set; } = true;
        public VarPulseCfgStru VarPulseCfgStru { get; set; }
    }
}
