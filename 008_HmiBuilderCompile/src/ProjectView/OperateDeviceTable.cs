/*
 * Holds the download communication flags.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The download communication flags.
    /// </summary>
    public class OperateDeviceTable
    {
        /// <summary>
        /// The array length is fixed at 8; only its elements change.
        /// </summary>
        public bool[] DownloadCommunicationConfig { get; } = new bool[8];
    }
}
