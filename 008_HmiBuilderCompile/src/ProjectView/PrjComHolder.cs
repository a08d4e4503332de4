/*
 * Holds the project's point-to-point address table, its version numbers and the local link ends.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's point-to-point address table and its versions.
    /// </summary>
    public class PrjComHolder
    {
        /// <summary>
        /// The list is replaceable.
        /// </summary>
        public List<DataAddrP2PMapping> P2PDataAddrMapping { get; set; } = new List<DataAddrP2PMapping>();
        /// <summary>
        /// Plain int, unlike the current version.
        /// </summary>
        public int P2PDataAddrMapping_NextVersion { get; set; }
        /// <summary>
        /// Wrapped in a holder, which the next version is not.
        /// </summary>
        public DataHolder<int> P2PDataAddrMapping_CurrentVersion { get; } = new DataHolder<int>();
        public List<PrjDevLocalP2P> P2P_ConnectConfig { get; set; } = new List<PrjDevLocalP2P>();
    }
}
