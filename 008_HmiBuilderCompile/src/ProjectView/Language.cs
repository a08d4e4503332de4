/*
 * Serves the compile's message texts through one shared instance, which passes each key on to
 * Strings.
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
    /// The compile's message texts by key.
    /// </summary>
    public class Language
    {
        public static Language Instance { get; } = new Language();
        /// <summary>
        /// An unknown key comes back unchanged.
        /// </summary>
        public string this[string key] => Strings.Instance.Find(key);
    }
}
