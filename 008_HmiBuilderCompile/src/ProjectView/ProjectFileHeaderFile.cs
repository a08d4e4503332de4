/*
 * Packs two ints into the eight-byte header the panel reads.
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
    /// The project file header the panel reads.
    /// </summary>
    public class ProjectFileHeaderFile
    {
        readonly int runtime, total;
        public ProjectFileHeaderFile(int runtime, int total) { this.runtime = runtime; this.total = total; }
        /// <summary>
        /// Runtime comes first, then total, each as four bytes in the machine's byte order. For
        /// example, (1, 2) on a little-endian machine gives 01 00 00 00 02 00 00 00.
        /// </summary>
        public byte[] GetBytes() => BitConverter.GetBytes(runtime).Concat(BitConverter.GetBytes(total)).ToArray();
    }
}
