/*
 * Carries one page switch: a flag and a window number, set by the constructor and writable
 * afterwards.
 */
namespace Hmi.Tool.Tool.Messenger
{
    /// <summary>
    /// 页面切换消息
    /// </summary>
    public class PageChangeMsg
    {
        public bool ChangeFlag { get; set; }
        public int WinNo { get; set; }
        public PageChangeMsg(bool flag, int winNo)
        {
            ChangeFlag = flag;
            WinNo = winNo;
        }
    }
}
