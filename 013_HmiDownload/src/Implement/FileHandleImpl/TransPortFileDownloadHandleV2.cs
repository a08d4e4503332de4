/*
 * Downloads with protocol byte 2 by passing the call unchanged to a new
 * TransPortFileDownloadHandle whose ProtocolVersion is 2. The result returned is that handler's
 * result.
 */
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using System.IO;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class TransPortFileDownloadHandleV2 : TransPortBaseHandleV2
	{
		private uint startBreak = 0u;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
            // The V1 frames, with the protocol byte 2.
            return new TransPortFileDownloadHandle { ProtocolVersion = 2 }.DoHandler(conMode, obj, version);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private int SentCmd(IConnect conMode, UpDownParameter paramater)
		{
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void GetDownloadPackageData(FileStream fileStream, uint size, ref bool isfinalPackage, ref CommonProUnit package)
		{
		}
	}
}
