/*
 * Wraps one ProjectPages instance and gives access to its screens, its global window settings and
 * its table of common (shared) shapes. Screens live in a list of sorted lists, one per page type.
 * Every lookup by page number first runs GetPageTypeIdx, which picks the list from the
 * PageTypeInfos offset ranges; index 6 stands for an out-of-range number. Common shapes are stored
 * only as a public id mapped to window numbers and control-name lists. GetCommonShapes turns these
 * back into BaseShape objects by finding the window with GetWindow and matching names with
 * CompareShapes. RemoveWindow and RemoveCommonShape report the pages they change to
 * ProjectManager.Ins.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Secure;
using Hmi.Project.Units;
using Hmi.Project.Units.OperationRecord;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hmi.Project.DAO
{
    public class ProjectPagesDAO
    {
        /// <summary>
        /// Every method reads and writes through this instance, so all changes land in the
        /// ProjectPages passed to the constructor.
        /// </summary>
        private ProjectPages ProjectPages { get; set; }

        public ProjectPagesDAO(ProjectPages projectPages)
        {
            this.ProjectPages = projectPages;
        }

        /// <summary>
        /// 根据画面编号，获取对应的画面类型索引
        /// </summary>
        /// <param name="no"></param>
        /// <returns>0标准，1尺寸，2对话框，3报警，4子文件，5窗口，6异常</returns>
        private int GetPageTypeIdx(int no)
        {
            // Numbers at or below zero, or above the last boundary PageTypeInfos[6].offset, count
            // as type 6. PageTypeInfos therefore needs at least seven entries, each offset being
            // the first number of its type.
            if(no <= 0 || no > ProjectPages.PageTypeInfos[6].offset)
            {
                return 6;
            }
            // Type i owns the half-open range [offset[i], offset[i+1]). For example, with
            // offset[0]=1 and offset[1]=100, number 50 gives 0 and number 100 gives 1. A number
            // equal to offset[6] passes the check above but matches no range, so it falls through
            // to 6.
            for (int i = 0; i < 6; i++)
            {
                if (no >= ProjectPages.PageTypeInfos[i].offset && no < ProjectPages.PageTypeInfos[i+1].offset)
                {
                    return i;
                }
            }
            return 6;
        }


		/// <summary>
        /// 按照画面类型，返回一系列的画面
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IList<HMIWindow> GetWindow(ProjectPages.PageType type)
        {
            // The values of the SortedList, ordered by page number; this is the list's own view,
            // not a snapshot.
            return this.ProjectPages.Screens[(int)type].Values;
        }

        /// <summary>
        /// 获取对应类型的所有画面
        /// </summary>
        /// <param name="pageType"></param>
        /// <returns></returns>
        public SortedList<int, HMIWindow> GetWindowsByType(ProjectPages.PageType pageType)
        {
            // Hands out the stored SortedList itself, so adding to it skips the number checks and
            // the WinId/WinType stamping done by AddWindow.
            return this.ProjectPages.Screens[(int)pageType];
        }

        /// <summary>
        /// 获取所有的画面
        /// </summary>
        /// <returns></returns>
        public List<SortedList<int, HMIWindow>> GetAllPages()
        {
            // The outer list index equals the PageType value, which GetWindow(PageType) and
            // AddWindow rely on.
            return this.ProjectPages.Screens;
        }

        /// <summary>
        /// 画面页添加，根据编号判断增加到那个类型页面中
        /// </summary>
        /// <param name="win"></param>
        /// <param name="no"></param>
        /// <returns></returns>
        public bool AddWindow(HMIWindow win, int no)
        {
            // The number alone decides the type; a number outside every range is refused with
            // false.
            int i = GetPageTypeIdx(no);
            if(i == 6)
            {
                return false;
            }
            // Duplicate numbers are refused here instead of letting SortedList.Add throw.
            if (GetWindow(no) != null)
            {
                return false;
            }
            // The window is stamped with its number and type before insertion, so its own fields
            // agree with the key and list it is stored under.
            win.WinId = no;
            win.WinType = (ProjectPages.PageType)i;
            this.ProjectPages.Screens[i].Add(no, win);
            return true;
        }

        /// <summary>
        /// 删除指定画面编号的画面
        /// </summary>
        /// <param name="no"></param>
        public void RemoveWindow(int no)
        {
            int i = GetPageTypeIdx(no);
            if (i == 6)
            {
                return;
            }
            // Removal and the change notice happen only when the page exists; unknown or
            // out-of-range numbers are ignored silently.
            if (this.ProjectPages.Screens[i].ContainsKey(no))
            {
                this.ProjectPages.Screens[i].Remove(no);
                ProjectManager.Ins.RegisterChangedPage(no, true);
            }
        }

        /// <summary>
        /// 根据画面编号获取对应画面
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public HMIWindow GetWindow(int no)
        {
            // Returns null both for numbers outside every type range and for free numbers inside a
            // range; AddWindow relies on this null to detect free numbers.
            int i = GetPageTypeIdx(no);
            if (i == 6)
            {
                return null;
            }
            if (this.ProjectPages.Screens[i].ContainsKey(no))
            {
                return this.ProjectPages.Screens[i][no];
            }
            return null;
        }

        /// <summary>
        /// 根据画面编号，对画面进行设置
        /// </summary>
        /// <param name="no"></param>
        /// <param name="win"></param>
        public void SetWindow(int no, HMIWindow win)
        {
            int i = GetPageTypeIdx(no);
            if (i == 6)
            {
                return;
            }
            // Only replaces an existing page. A free number is not added, and win's WinId and
            // WinType are left as they are.
            if (this.ProjectPages.Screens[i].ContainsKey(no))
            {
                this.ProjectPages.Screens[i][no] = win;
            }
        }

        /// <summary>
        /// 获取全局窗口
        /// </summary>
        /// <returns></returns>
        public HmiGlobalWindow GetGlobalWindow()
        {
            return this.ProjectPages.GlobalWindow;
        }

        /// <summary>
        /// 获取打印配置单元
        /// </summary>
        /// <returns></returns>
        public PrintSetUnit GetPrintSetUnit()
        {
            return this.ProjectPages.GlobalWindow.PrintSetUnit;
        }

        /// <summary>
        /// 获取租赁配置单元
        /// </summary>
        /// <returns></returns>
        public HirePurchaseUnit GetHirePurchaseUnit()
        {
            return this.ProjectPages.GlobalWindow.HirePurchaseUnit;
        }


        /// <summary>
        /// 获取租赁配置单元拷贝对象
        /// </summary>
        /// <returns></returns>
        public HirePurchaseUnit GetHirePurchaseUnitClone()
        {
            // DeepCopyByBinary gives an independent copy; edits to it reach the project only
            // through SetHirePurchaseUnit.
            HirePurchaseUnit hirePurchaseUnit = ProjectPages.GlobalWindow.HirePurchaseUnit as HirePurchaseUnit;
            return hirePurchaseUnit.DeepCopyByBinary() as HirePurchaseUnit;
        }

        /// <summary>
        /// 设置租赁配置单元
        /// </summary>
        /// <param name="hirePurchaseUnit"></param>
        public void SetHirePurchaseUnit(HirePurchaseUnit hirePurchaseUnit)
        {
            // Replaces the reference held by the global window, so earlier callers of
            // GetHirePurchaseUnit keep the old object.
            this.ProjectPages.GlobalWindow.HirePurchaseUnit = hirePurchaseUnit;
        }

        public OperationRecordSetPrint GetOperationRecordSetPrint()
        {
            // Returns the global window's object directly, with no copy made.
            return this.ProjectPages.GlobalWindow.OperationRecordSetPrint;
        }

        /// <summary>
        /// 添加一批通用图符
        /// </summary>
        /// <param name="shapes"></param>
        public void AddCommonShapes(List<BaseShape> shapes)
        {
            for(int i = 0; i < shapes.Count; i++)
            {
                // A union shape is recorded by the names of all its member shapes, and any other
                // shape by its own CtrlName. CompareShapes uses the same rule when the shapes are
                // resolved later.
                List<string> shapeNames = new List<string>();
                UnionShape unionShape = shapes[i] as UnionShape;
                if (unionShape != null)
                {
                    shapeNames = unionShape.shapes.Select(n => n.CtrlName).ToList();
                }
                else
                {
                    shapeNames.Add(shapes[i].CtrlName);
                }

                // PublicId -1 marks a shape not yet in any group, so a new group id is allocated
                // for it.
                if (shapes[i].PublicId == -1)
                {
                    // 首次添加
                    // 判断当前是否有key，如果没有，则直接添加第一个
                    // 如果有，则判断key最大值，使用各key中间插入，如果中间没有，则追加
                    if (this.ProjectPages.CommonShapes.Keys.Count == 0)
                    {
                        shapes[i].PublicId = 0;
                    }
                    else
                    {
                        int maxKey = this.ProjectPages.CommonShapes.Keys.Max();
                        // Picks the smallest unused id below the current maximum, else the maximum
                        // plus one. Keys {0,1,3} give range 0..2, leaving 2. Keys {0,1,2} give
                        // range 0..1, leaving nothing, so the id becomes 3.
                        List<int> list = Enumerable.Range(0, maxKey).ToList();
                        List<int> keys = this.ProjectPages.CommonShapes.Keys.ToList();
                        List<int> newKeys = list.Except(keys).ToList();
                        if(newKeys.Count() == 0)
                        {
                            shapes[i].PublicId = maxKey + 1;
                        }
                        else
                        {
                            shapes[i].PublicId = newKeys[0];
                        }
                    }
                    // The new group starts with one entry: the shape's window number mapped to its
                    // names.
                    this.ProjectPages.CommonShapes.Add(shapes[i].PublicId, new Dictionary<int, List<string>>() { { shapes[i].WinNo, shapeNames } });
                }
                else
                {
                    // A shape with a known id joins its group. If the group already has an entry
                    // for this window, the old names are kept and the new ones are dropped.
                    if (!this.ProjectPages.CommonShapes.ContainsKey(shapes[i].PublicId))
                    {
                        this.ProjectPages.CommonShapes.Add(shapes[i].PublicId, new Dictionary<int, List<string>>() { { shapes[i].WinNo, shapeNames } });
                    }
                    else
                    {
                        if(!this.ProjectPages.CommonShapes[shapes[i].PublicId].ContainsKey(shapes[i].WinNo))
                            this.ProjectPages.CommonShapes[shapes[i].PublicId].Add(shapes[i].WinNo, shapeNames);
                    }
                }
            }
        }

        /// <summary>
        /// 移除一批通用图符
        /// </summary>
        /// <param name="shapes"></param>
        public void RemoveCommonShapes(List<BaseShape> shapes)
        {
            // Each shape's whole group is dropped, including entries from other windows. The shape
            // is reset to -1 even if its id was not found, and no page change is reported here.
            for(int i = 0; i < shapes.Count; i++)
            {
                int publicId = shapes[i].PublicId;
                if (this.ProjectPages.CommonShapes.ContainsKey(publicId))
                {
                    this.ProjectPages.CommonShapes.Remove(publicId);
                }
                shapes[i].PublicId = -1;
            }
        }

        /// <summary>
        /// 移除某一个通用图元
        /// </summary>
        /// <param name="shape"></param>
        public void RemoveCommonShape(BaseShape shape)
        {
            // Null shapes and shapes not marked IsPublic are ignored.
            if (shape == null || !shape.IsPublic)
                return;
            // 如果该图元在CommonShapes中，则移除
            if (this.ProjectPages.CommonShapes.ContainsKey(shape.PublicId) 
                && this.ProjectPages.CommonShapes[shape.PublicId].ContainsKey(shape.WinNo)
                && this.ProjectPages.CommonShapes[shape.PublicId][shape.WinNo].Contains(shape.CtrlName))
            {
                // Only this window's entry is removed. The group id stays in CommonShapes even
                // when it has no windows left, and the page is reported with false.
                this.ProjectPages.CommonShapes[shape.PublicId].Remove(shape.WinNo);
                ProjectManager.Ins.RegisterChangedPage(shape.WinNo, false);
            }
        }

        /// <summary>
        /// 根据唯一ID获取通用图符
        /// </summary>
        /// <param name="publicId"></param>
        /// <returns></returns>
        public List<BaseShape> GetCommonShapes(int publicId)
        {
            // An unknown id gives null. A known id gives a list that may be shorter than its
            // group, since entries whose window or shape cannot be found are skipped.
            if (this.ProjectPages.CommonShapes.ContainsKey(publicId))
            {
                List<BaseShape> shapes = new List<BaseShape>();
                foreach(var dic in this.ProjectPages.CommonShapes[publicId])
                {
                    var shape = GetBaseShape(dic.Key, dic.Value);
                    if (shape != null) 
                        shapes.Add(shape);
                }
                return shapes;
            }
            return null;
        }

        /// <summary>
        /// 获取所有通用图符
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, List<BaseShape>> GetCommonShapes()
        {
            // Every group appears in the result, even one whose shapes can no longer be resolved;
            // such a group maps to an empty list.
            Dictionary<int, List<BaseShape>> dic = new Dictionary<int, List<BaseShape>>();
            foreach(var idcs in this.ProjectPages.CommonShapes)
            {
                int publicId = idcs.Key;
                List<BaseShape> shapes = new List<BaseShape>();
                foreach(var ns in idcs.Value)
                {
                    var shape = GetBaseShape(ns.Key, ns.Value);
                    if (shape != null)
                        shapes.Add(shape);
                }
                dic.Add(publicId, shapes);
            }
            return dic;
        }

        private BaseShape GetBaseShape(int winNo, List<string> ctrlNames)
        {
            // Goes through GetWindow, so a window number that is out of range or no longer in use
            // yields null.
            HMIWindow window = GetWindow(winNo);
            if (window == null)
                return null;
            // Returns the first shape in the window whose name set matches, or null if none does.
            return window.shapes.Find(sp => CompareShapes(sp, ctrlNames));
        }

        private bool CompareShapes(BaseShape shape, List<string> ctrlNames)
        {
            List<string> shapeNames = new List<string>();
            UnionShape unionShape = shape as UnionShape;
            if (unionShape != null)
            {
                shapeNames = unionShape.shapes.Select(n => n.CtrlName).ToList();
            }
            else
            {
                shapeNames.Add(shape.CtrlName);
            }
            // Names are compared as sets of equal size, ignoring order. A union of "a" and "b"
            // matches ["b","a"], but not ["a"] or ["a","b","c"].
            if (shapeNames.Count != ctrlNames.Count)
                return false;
            foreach(var name in shapeNames)
            {
                if (ctrlNames.IndexOf(name) == -1)
                    return false;
            }
            return true;
        }
    }
}
