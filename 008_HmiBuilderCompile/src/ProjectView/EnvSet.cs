/*
 * Holds the environment settings of a compile. GSysSet reaches it through Part, so one instance
 * lives with each GSysSet and its flags persist between reads.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The environment settings of a compile.
    /// </summary>
    public class EnvSet
    {
        public bool CrossScreenFlag { get; set; }
        public bool MasterBottomFlag { get; set; }
        public bool MasterSubScreenFlag { get; set; }
        public bool MasterCommonScreenFlag { get; set; }
        public bool IsSetGenerateScreenFlag { get; set; }
        public bool IsSetCommonGenerateScreenFlag { get; set; }
        public bool IsSetScreenBottomFlagDir { get; set; }
        /// <summary>
        /// A stored integer, separate from GSysSet.CommSet, which always reads NoCheck.
        /// </summary>
        public int VerifyCom { get; set; }
        /// <summary>
        /// Get-only; callers set Standard.Value in place.
        /// </summary>
        public DataHolder<StandardTypeEnum> Standard { get; } = new DataHolder<StandardTypeEnum>();
    }
}
