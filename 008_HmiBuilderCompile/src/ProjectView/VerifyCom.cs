/*
 * Names the communication checks a setting can choose: none, parity, CRC16 or CRC32.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The communication checks.
    /// </summary>
    public enum VerifyCom
    {
        NoCheck, ParityCheck, CRC16Check, CRC32Check
    }
}
