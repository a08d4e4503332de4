using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The linear address of a variable in the device.
    /// </summary>
    public class LinearAddress
    {
        public int CPUDataAddress { get; set; }
        public static implicit operator int(LinearAddress address) => address.CPUDataAddress;
    }
}
