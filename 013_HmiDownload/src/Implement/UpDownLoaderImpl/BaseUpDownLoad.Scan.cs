/*
 * Handles each scan answer: it is parsed into a panel record, added to ModelCollections, then
 * passed to BoardRecEvent. Unreadable answers are dropped.
 */
using Hmi.Service;

namespace Hmi.Download.Implement.UpDownLoaderImpl
{
    /// <summary>
    /// The panels that answer the scan.
    /// </summary>
    public abstract partial class BaseUpDownLoad
    {
        partial void AddBoard(BoardRecMessage e)
        {
            HmiScanMessage message = UdpMsgConvert.ParseModel(e.Value, e.RemoteEndPoint);
            if (message == null)
            {
                return;
            }
            lock (ModelCollections)
            {
                // There is no duplicate check, so a panel that answers twice is listed twice.
                ModelCollections.Add(message);
            }
            BoardRecEvent?.Invoke(this, message);
        }
    }
}
