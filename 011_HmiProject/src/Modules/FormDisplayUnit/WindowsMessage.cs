/*
 * Holds a window's number, the message shown for it, its page type and its name, all as plain
 * settable values. Until they are set, WindowNumber reads -1 and DisplayMessage reads an empty
 * string.
 */
using Hmi.BaseTool;

namespace Hmi.Project.Modules.FormDisplayUnit
{
    /// <summary>
    /// 窗口信息类
    /// </summary>
    public class WindowsMessage
    {
        /// <summary>
        /// The default is -1 rather than 0, so an unassigned number is not the same as window 0.
        /// </summary>
        private int windowNumber=-1;
        private string displayMessage=string.Empty;
        private ProjectPages.PageType pageType;
        private string windowname;
        /// <summary>
        ///窗口编号
        /// </summary>
        public int WindowNumber
        {
            get { return windowNumber; }
            set { windowNumber = value; }
        }
        /// <summary>
        /// 窗口显示的消息
        /// </summary>
        public string DisplayMessage
        {
            get { return displayMessage; }
            set { displayMessage = value; }
        }
        /// <summary>
        /// 窗口类型
        /// </summary>
        public ProjectPages.PageType PageType
        {
            get { return pageType; }
            set { pageType = value; }
        }
        /// <summary>
        /// 窗口名称
        /// </summary>
        public string Windowname
        {
            get { return windowname; }
            set { windowname = value; }
        }
    }
}
