using System;
using System.IO;
using System.Linq;
using Hmi.Project.Modules;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The content of a work file the compile writes, and the head that a file for the panel begins with.
    /// </summary>
    public static class MakeWorkFile
    {
        public static Stream WriteFile(byte[] data) => new MemoryStream(data ?? new byte[0]);

        /// <summary>
        /// The file with a head in front: file type, image type, model and the length of the data.
        /// </summary>
        public static byte[] MergerFileHead(this byte[] data, ProjectFileType type, MasterImageType imageType, int model) =>
            new[] { (int)type, (int)imageType, model, data.Length }.SelectMany(BitConverter.GetBytes).Concat(data).ToArray();
    }
}
