/*
 * Contract for a frame window: its name, open and close callbacks, project callbacks, document
 * flag and log output.
 */
namespace Hmi.Frame.Comm
{
    public interface IWin
    {
        string GetName();
        void OnClose();
        void OnOpen();
        void OnProjectClose();
        void OnProjectOpen();
        bool IsDoc { get; }
        void OutPutWinLog(string msg); //窗口Log输出
    }
}
