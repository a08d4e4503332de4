/*
 * Wraps one variable record found by an address search and turns it into display text: its page,
 * control name and address. Each value is looked up on demand from the shared project singleton,
 * so the text follows the current project state.
 */
using Hmi.Project.Var;
using Hmi.Project.Control;
using Hmi.BaseTool;

namespace Hmi.Units.Component.SearchAndReplaceAddress
{
    /// <summary>
    /// 搜索结果
    /// </summary>
    public class SearchResult
    {
        /// <summary>
        /// May be null; Pos and Name then return empty strings.
        /// </summary>
        DataVarInfo varInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="varInfo">变量对象</param>
        public SearchResult(DataVarInfo varInfo)
        {
            this.varInfo = varInfo;
        }

        /// <summary>
        /// 获取或者设置变量对象
        /// </summary>
        public DataVarInfo VarInfo { get => varInfo; set => varInfo = value; }

        /// <summary>
        /// 属性：变量所在页面。
        /// </summary>
        public string Pos
        {
            get
            {
                // Window numbers above zero name a real page, so WinNo 3 returns that window's
                // name; zero or below gives the localized common-page label.
                if (varInfo == null)
                    return string.Empty;
                else if (varInfo.WinNo > 0)
                {
                    return ProjectControl.Instance.ProjectPagesControl.GetWinNameByWinNo(varInfo.WinNo);
                }
                else
                {
                    return LanguageHelper.Ins.GetValueFromText("公共页面");
                }
            }
        }

        /// <summary>
        /// 控件名称。
        /// </summary>
        public string Name
        {
            get
            {
                if (varInfo != null)
                {
                    return varInfo.CtrlName;
                }
                else

                    return string.Empty;
            }
        }

        /// <summary>
        /// 属性：所属地址。
        /// </summary>
        public string Addr
        {
            // The address text comes from the device control's variable naming, not from a value
            // stored in this object.
            get => ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
        }
    }
}
