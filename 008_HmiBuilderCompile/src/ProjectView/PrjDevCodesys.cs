/*
 * A Codesys device with its communication properties and a factory for reading and writing them.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// A Codesys device.
    /// </summary>
    public class PrjDevCodesys : PrjDev
    {
        /// <summary>
        /// Created with the device and never replaced.
        /// </summary>
        public CommPropertyCodesys CommPropertys { get; } = new CommPropertyCodesys();
        /// <summary>
        /// Also fixed for the device's lifetime.
        /// </summary>
        public CommPropertyCodesysRWFactory CommPropertyCodesysRWFactory { get; } = new CommPropertyCodesysRWFactory();
    }
}
