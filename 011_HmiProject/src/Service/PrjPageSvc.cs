/*
 * Finds a screen number's page type by scanning the ranges in PageTypeInfos. Getting the next free
 * number, listing windows and adding a window are passed on to the current project's page control.
 */
using Hmi.Project.Control;
using Hmi.Project.Units;
using System.Collections.Generic;

namespace Hmi.Project.Service
{
    /// <summary>
    /// 由画面编号得出画面类型：类型 i 的编号占 [PageTypeInfos[i].offset, PageTypeInfos[i+1].offset)
    /// </summary>
    public class PrjPageSvc
    {
        /// <summary>
        /// 画面类型的下标；编号不在任何类型之内时为 PageTypeCount
        /// </summary>
        public static int GetPageTypeIdx(int no)
        {
            var infos = ProjectPages.PageTypeInfos;
            for (int i = 0; i < (int)ProjectPages.PageType.PageTypeCount; i++)
            {
                // 5001 falls in [5001, 10001) and gives 1 (user window), while 0 and 125001 match
                // no range.
                if (no >= infos[i].offset && no < infos[i + 1].offset)
                {
                    return i;
                }
            }
            // GetPageTypeEnum casts this to PageType, giving PageTypeCount, which has the same
            // value 6 as MaxPage.
            return (int)ProjectPages.PageType.PageTypeCount;
        }

        public ProjectPages.PageType GetPageTypeEnum(int no)
        {
            return (ProjectPages.PageType)GetPageTypeIdx(no);
        }

        /// <summary>
        /// 当前工程中该类型的第一个空闲编号
        /// </summary>
        public int GetNextNo(ProjectPages.PageType type)
        {
            return ProjectControl.Instance.ProjectPagesControl.GetNextNo(type);
        }

        public IList<HMIWindow> GetWindow(ProjectPages.PageType type)
        {
            return ProjectControl.Instance.ProjectPagesControl.GetWindow(type);
        }

        public bool AddWindow(HMIWindow win, int no)
        {
            return ProjectControl.Instance.ProjectPagesControl.AddWindow(win, no);
        }
    }
}
