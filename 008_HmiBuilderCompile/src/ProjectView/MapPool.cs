/*
 * Keeps cleared dictionaries in one list shared by all callers, so a screen compile can take one
 * back instead of allocating a new one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Hmi.Project;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Reuses the dictionaries a screen's compile needs.
    /// </summary>
    public static class MapPool
    {
        static readonly List<object> pool = new List<object>();
        /// <summary>
        /// Removes the dictionary it hands out so two tasks never get the same one, and returns a
        /// new dictionary when none of this type is pooled.
        /// </summary>
        public static Dictionary<K, V> GetMap<K, V>() { lock (pool) { var m = pool.OfType<Dictionary<K, V>>().FirstOrDefault(); if (m != null) pool.Remove(m); return m ?? new Dictionary<K, V>(); } }
        public static void Add(object map) { }
        /// <summary>
        /// Cleared first, so the next taker starts empty; the caller must stop using the map
        /// afterwards.
        /// </summary>
        public static void Recycle<K, V>(Dictionary<K, V> map) { map.Clear(); lock (pool) pool.Add(map); }
    }
}
