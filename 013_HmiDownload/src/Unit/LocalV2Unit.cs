/*
 * Defines a second packed file-command frame: FileLev2V2 repeats FileLev2's fields and adds
 * blockSize and ackFlag before cend, packing to 186 bytes instead of 181.
 */
using Hmi.Core;
using Hmi.Link;
using System.Runtime.InteropServices;

namespace Hmi.Download.Unit
{
    public class LocalV2Unit
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FileLev2V2
        {
            public uint cstart;
            public byte op;
            public uint size;
            public uint crc32;
            public int mode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string path;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string passwd;

            public int blockSize;
            public byte ackFlag;
            public uint cend;
        }
    }
}
