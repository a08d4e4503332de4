/*
 * Looks up register names for a device through one shared instance that holds a two-level table:
 * device id, then register type.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Hmi.Core;
using Hmi.Project;

namespace Hmi.UI
{
    public class DataVarManager
    {
        private Hashtable ht = new Hashtable();
        private static DataVarManager ins = new DataVarManager();

        public static DataVarManager Ins
        {
            get { return ins; }
        }

        /// <summary>
        /// The outer key is boxed as Int16, so it matches only Int16 keys. A device without an
        /// entry for regType gives an empty string. The Assert is checked only in debug builds.
        /// </summary>
        public string GetRegName(Int16 devId, int regType)
        {
            Debug.Assert(ht.ContainsKey(devId));
            return (String)(((Hashtable)ht[devId])[regType] ?? "");
        }
    }
}
