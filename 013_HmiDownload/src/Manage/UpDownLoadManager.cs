using Hmi.Download.Implement.UpDownLoaderImpl;
using Hmi.Download.Interface;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Manage
{
    /// <summary>
    /// Class UpDownLoadManager.
    /// </summary>
    public class UpDownLoadManager
    {
        /// <summary>
        /// The ins
        /// </summary>
        public static readonly UpDownLoadManager Ins = new UpDownLoadManager();

        /// <summary>
        /// The loader
        /// </summary>
        public IUpDownLoader Loader;

        /// <summary>
        /// Creates the specified type.
        /// </summary>
        /// <param name="type">The type.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(DownLoadType type)
        {
            // Lan is 0, the default, so only Null means that nothing is chosen.
            if (type == DownLoadType.Null)
            {
                return;
            }
            // The remote way goes through the same loader, over the remote V1 protocol.
            Loader = new LANUpDownLoad();
            if (type.HasFlag(DownLoadType.Remote))
            {
                ((LANUpDownLoad)Loader).Protocol = ProtocolVersionsFlag.RemoteV1;
            }
            Loader.Init();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init()
        {
        }
    }
}
