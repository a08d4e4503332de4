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
            // This guard only returns early; any other type also falls through with no effect, so
            // Loader is never set here.
            if (type == default(DownLoadType) || type == DownLoadType.Null)
            {
                return;
            }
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
