/*
 * Internal static helpers for sending and receiving over an IConnect. As shown, ReTrySend returns
 * true, ReTryReceive returns 0 and ReTryReceiveBytes returns null, without touching the connection
 * or the result argument.
 */
using Hmi.Download.Interface;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Implement.ConnectImpl
{
    /// <summary>
    /// 一些基础的消息通讯的重试辅助方法
    /// </summary>
    static class RetryHelper
    {
        #region 重新发送
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReTrySend(byte[] bytes, IConnect conn, bool isEncrypt = false)
        {
            return true;
        }
        #endregion

        #region 重新接受
        /// <summary>
        /// 获得一个数据包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReTryReceive(byte[] bytes, IConnect conn)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] ReTryReceiveBytes(IConnect conn, ref int result)
        {
            return null;
        }
        #endregion
    }
}
