/*
 * Wraps the page collection of an HMIProject: the constructor builds a ProjectPagesDAO over
 * hMIProject.Pages, and most methods forward to it or walk the per-type sorted window lists it
 * returns from GetAllPages. Each page type owns a window-number range that starts at its
 * PageTypeInfos offset, and GetNextNo, GetPageType and the display strings all depend on that
 * layout. Shape queries search windows for controls by name, type or predicate, and some of them
 * look one level into UnionShape children. Cross-window control references in each window's
 * UsedCtrls are added, removed and copied here, and each such change is reported through
 * ProjectManager.Ins.RegisterChangedPage. Scaling rewrites font sizes, shape sizes and positions
 * and keeps each shape inside the page rectangle; the remaining members pass through common
 * shapes, print, hire-purchase and operation-record settings, and query printer data from a new
 * ProjectDataBase.
 */
using Hmi.BaseTool;
using Hmi.Project.DAO;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Secure;
using Hmi.Project.Service;
using Hmi.Project.Units;
using Hmi.Project.Units.OperationRecord;
using Hmi.Project.Units.Style;
using Hmi.Project.Units.Tools;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Hmi.Project.Control
{
    /// <summary>
    /// The DAO created in the constructor is its only state, so every method acts on the page
    /// collection of the one project it was built for.
    /// </summary>
    public class ProjectPagesControl
    {
        /// <summary>
        /// projectPages的数据访问对象
        /// </summary>
        ProjectPagesDAO ProjectPagesDAO { get; set; }

        /// <summary>
        /// 依赖注入project文件
        /// </summary>
        /// <param name="hMIProject"></param>
        public ProjectPagesControl(HMIProject hMIProject)
        {
            //将绝对的值，传递给数据访问对象，进行逻辑运算
            ProjectPagesDAO = new ProjectPagesDAO(hMIProject.Pages);
        }

        /// <summary>
        /// Returns the lowest unused window number for the type. Keys are compared in their stored
        /// order with offset+i, so the first mismatch is the first gap; this relies on the keys
        /// being ascending and starting at the type's offset. Example with offset 1 and keys 1,2,4:
        /// i=0 and i=1 match, but at i=2 key 4 differs from 3, so 3 is returned. With keys 1,2,3 no
        /// gap is found, and 3+1=4 is returned.
        /// </summary>
        public int GetNextNo(ProjectPages.PageType type)
        {
            var windows = ProjectPagesDAO.GetWindowsByType(type);
            // A type with no windows gets its first number, the offset itself.
            if (windows.Count == 0)
                return ProjectPages.PageTypeInfos[(int)type].offset;
            for (int i = 0; i < windows.Keys.Count; i++)
            {
                if (windows.Keys[i] != i + ProjectPages.PageTypeInfos[(int)type].offset)
                {
                    return i + ProjectPages.PageTypeInfos[(int)type].offset;
                }
            }
            return windows.Keys.Count + ProjectPages.PageTypeInfos[(int)type].offset;
        }

        /// <summary>
        /// 获取界面类型 HMIWindow对象
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IList<HMIWindow> GetWindow(ProjectPages.PageType type)
        {
            return ProjectPagesDAO.GetWindow(type);
        }

        /// <summary>
        /// 根据winNo获取界面对象
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public HMIWindow GetWindow(int no)
        {
            // Looks the window up by number through the DAO, whereas GetWindowByNo scans every
            // window's WinId across all types.
            return ProjectPagesDAO.GetWindow(no);
        }

        /// <summary>
        /// 获取所有界面
        /// </summary>
        /// <returns></returns>
        public List<SortedList<int, HMIWindow>> GetAllPages()
        {
            return ProjectPagesDAO.GetAllPages();
        }

        /// <summary>
        /// 添加界面
        /// </summary>
        /// <param name="win"></param>
        /// <param name="no"></param>
        /// <returns></returns>
        public bool AddWindow(HMIWindow win, int no)
        {
            return ProjectPagesDAO.AddWindow(win, no);
        }

        /// <summary>
        /// 删除界面
        /// </summary>
        /// <param name="no"></param>
        public void RemoveWindow(int no)
        {
            ProjectPagesDAO.RemoveWindow(no);
        }

        /// <summary>
        /// 判断当前界面是否是用户界面
        /// </summary>
        /// <param name="winNo"></param>
        /// <returns></returns>
        public bool IsUserScreen(int winNo)
        {
            // This is a linear scan of the user-screen list by WinId. It returns true only for
            // windows actually stored under that type, whatever range the number falls in.
            var userWindows = GetWindow(ProjectPages.PageType.UserScreen).ToList();
            var index = userWindows.FindIndex(t => t.WinId == winNo);
            return index != -1;
        }

        /// <summary>
        /// <para/>使用反射设置编辑界面信息
        /// </summary>
        /// <param name="windowid"></param>
        /// <param name="attributeName"></param>
        /// <param name="value"></param>
        public void SetWindowAttribute(int windowid, string attributeName, object value)
        {
            // The attribute name must name a member of HMIWindow, which ControlHelper resolves and
            // assigns on the window returned here.
            var w = GetWindow(windowid);
            ControlHelper.SetObjectAttribute(w, attributeName, value);
        }

        /// <summary>
        /// 设置整个界面对象
        /// </summary>
        /// <param name="winId"></param>
        /// <param name="win"></param>
        public void SetWindow(int winId, HMIWindow win)
        {
            ProjectPagesDAO.SetWindow(winId, win);
        }

        /// <summary>
        /// 设置窗口名字
        /// </summary>
        /// <param name="windowId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool SetWindowName(int windowId, string name)
        {
            // Returns false and changes nothing when the DAO has no window with that number;
            // otherwise it assigns the value and returns true. The position, size, color and
            // page-config setters below follow the same pattern.
            var win = ProjectPagesDAO.GetWindow(windowId);
            if (win == null)
            {
                return false;
            }
            win.WinName = name;
            return true;
        }

        /// <summary>
        /// 设置窗口位置
        /// </summary>
        /// <param name="windowId"></param>
        /// <param name="posFormat"></param>
        /// <returns></returns>
        public bool SetWindowPosition(int windowId, PosFormat posFormat)
        {
            var win = ProjectPagesDAO.GetWindow(windowId);
            if (win == null)
            {
                return false;
            }
            win.Pos = posFormat;
            return true;
        }

        /// <summary>
        /// 设置窗口大小
        /// </summary>
        /// <param name="windowId"></param>
        /// <param name="sizeFormat"></param>
        /// <returns></returns>
        public bool SetWindowSize(int windowId, SizeFormat sizeFormat)
        {
            var win = ProjectPagesDAO.GetWindow(windowId);
            if (win == null)
            {
                return false;
            }
            win.Size = sizeFormat;
            return true;
        }

        /// <summary>
        /// 设置窗口颜色
        /// </summary>
        /// <param name="windowId"></param>
        /// <param name="colorRGB"></param>
        /// <returns></returns>
        public bool SetWindowColor(int windowId, int colorRGB)
        {
            var win = ProjectPagesDAO.GetWindow(windowId);
            if (win == null)
            {
                return false;
            }
            win.WinColor = colorRGB;
            return true;
        }

        /// <summary>
        /// 设置窗口PageConfig
        /// </summary>
        /// <param name="windowId"></param>
        /// <param name="Config"></param>
        /// <returns></returns>
        public bool SetPageConfig(int windowId, PageConfig Config)
        {
            var win = ProjectPagesDAO.GetWindow(windowId);
            if (win == null)
            {
                return false;
            }
            // The assigned config supplies pageConfig.cfg.Rect, which ScaledWindowByNo later uses
            // as the bound for clamping shape positions.
            win.pageConfig = Config;
            return true;
        }
        /// <summary>
        /// <para/>使用反射设置多个值
        /// </summary>
        /// <param name="windowId"></param>
        /// <param name="attributeNames"></param>
        /// <param name="values"></param>
        public void SetWindowAttribute(int windowId, string[] attributeNames, object[] values)
        {
            var win = ProjectPagesDAO.GetWindow(windowId);
            // An unknown window is ignored. ControlHelper pairs the names with the values.
            if (win != null)
            {
                ControlHelper.SetObjectAttributes(win, attributeNames, values);
            }
        }

        /// <summary>
        /// 获取指定界面的所有图符
        /// </summary>
        /// <param name="winNo"></param>
        /// <returns></returns>
        public List<BaseShape> GetAllWindowBaseShape(int winNo)
        {
            var window = ProjectPagesDAO.GetWindow(winNo);
            // Returns null rather than an empty list for an unknown window, so callers such as
            // GetBaseShape have to test for null.
            if (window == null) return null;
            return window.shapes;
        }

        /// <summary>
        /// 枚举所有的图符
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BaseShape> EnumlateAllShape()
        {
            // This is a lazy iterator: the pages are fetched only when enumeration starts. It
            // yields each window's XShapes, whereas the other shape queries here read shapes.
            var pageCollection = ProjectPagesDAO.GetAllPages();
            for (int i = 0; i < pageCollection.Count; i++)
            {
                foreach (var win in pageCollection[i].Values)
                {
                    foreach (var shape in win.XShapes)
                    {
                        yield return shape;
                    }
                }
            }
        }

        /// <summary>
        /// 获取符合条件的图符列表
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public List< BaseShape> GetBaseShapes(Predicate<BaseShape> predicate)
        {
            var baseShapes = new List<BaseShape>();
            var pageCollection = ProjectPagesDAO.GetAllPages();
            foreach (var pages in pageCollection)
            {
                foreach (var win in pages.Values)
                {
                    // Only top-level shapes are tested, and children of a UnionShape are not
                    // searched. Matches are appended in page-type order, then window order.
                    var shapes = win.shapes.FindAll(predicate);
                    if (shapes.Count > 0)
                    {
                        baseShapes.AddRange(shapes);
                    }
                }
            }
            return baseShapes;
        }

        /// <summary>
        /// 获取某窗口某控件
        /// </summary>
        /// <param name="winNo"></param>
        /// <param name="ctrlName"></param>
        /// <returns></returns>
        public BaseShape GetBaseShape(int winNo, string ctrlName)
        {
            var shapes = GetAllWindowBaseShape(winNo);
            if (shapes == null) return null;
            foreach (var item in shapes)
            {
                // For a union, only its direct children are compared, not the union's own
                // CtrlName. The first match in list order wins, so a name that is used twice
                // returns the earlier shape.
                if (item is UnionShape)
                {
                    var unionShape = item as UnionShape;
                    var baseShape = unionShape.shapes.Find(t => t.CtrlName == ctrlName);
                    if (baseShape != null)
                    {
                        return baseShape;
                    }
                }
                else if (item.CtrlName == ctrlName)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 通过winNo寻找win的Name
        /// </summary>
        /// <param name="winNo"></param>
        /// <returns></returns>
        public string GetWinNameByWinNo(int winNo)
        {
            // Scans all types linearly and returns an empty string, not null, when no window has
            // that WinId.
            var pageCollection = ProjectPagesDAO.GetAllPages();
            foreach (var pages in pageCollection)
            {
                foreach (var win in pages.Values)
                {
                    if (win.WinId == winNo)
                    {
                        return win.WinName;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 通过winNo寻找win
        /// </summary>
        /// <param name="winNo"></param>
        /// <returns></returns>
        public HMIWindow GetWindowByNo(int winNo)
        {
            // Matches on the window's own WinId instead of the key it is stored under, across
            // every type, and returns null when nothing matches; ContainWin and the UsedCtrls and
            // counting methods rely on it.
            var pageCollection = ProjectPagesDAO.GetAllPages();
            foreach (var pages in pageCollection)
            {
                foreach (var win in pages.Values)
                {
                    if (win.WinId == winNo)
                    {
                        return win;
                    }
                }
            }
            return null;
        }

        public bool ContainWin(int winNo)
        {
            return GetWindowByNo(winNo) != null;
        }

        /// <summary>
        /// 获取所有界面的信息
        /// </summary>
        /// <returns></returns>
        public List<WindowsMessage> GetWindowsMessages()
        {
            // Builds one entry per window, ordered by page type and then by window number within
            // each sorted list.
            var AllPages = ProjectPagesDAO.GetAllPages();
            List<WindowsMessage> windowsMessages = new List<WindowsMessage>();
            foreach (var pageList in AllPages)
            {
                foreach (var page in pageList.Values)
                {

                    windowsMessages.Add(new WindowsMessage()
                    {
                        DisplayMessage = GetWindowDisplayString(page),
                        WindowNumber = page.WinId,
                        PageType = PrjService.PageSvc.GetPageTypeEnum(page.WinId),
                        Windowname = page.WinName
                    });
                }
            }
            return windowsMessages;
        }

        /// <summary>
        /// 根据按钮的选中状态获取相应的界面信息
        /// </summary>
        /// <param name="pageType"></param>
        /// <returns></returns>
        public List<WindowsMessage> GetWindowsMessages(ProjectPages.PageType pageType)
        {
            var AllPages = ProjectPagesDAO.GetAllPages();
            List<WindowsMessage> windowsMessages = new List<WindowsMessage>();
            // Indexes the page list directly with the enum value, so the list returned by
            // GetAllPages must be ordered like PageType.
            foreach (var item in AllPages[(int)pageType])
            {
                windowsMessages.Add(new WindowsMessage()
                {
                    DisplayMessage = GetWindowDisplayString(item.Value),
                    WindowNumber = item.Value.WinId,
                    PageType = PrjService.PageSvc.GetPageTypeEnum(item.Value.WinId),
                    Windowname = item.Value.WinName
                });
            }
            return windowsMessages;
        }

        /// <summary>
        /// 获取界面的名称与界面编号
        /// </summary>
        /// <param name="hMIWindow"></param>
        /// <returns></returns>
        private string GetWindowDisplayString(HMIWindow hMIWindow)
        {
            var pageTypeInfos = ProjectPages.PageTypeInfos;
            var winNo = hMIWindow.WinId;
            var str = new StringBuilder();
            for (int i = 0; i < pageTypeInfos.Length - 1; i++)
            {
                // Finds the type whose range runs from its offset up to, but not including, the
                // next type's offset. The result is that type's name followed by the number: if a
                // range started at 1 and the next one at 10, window 3 would give the name plus
                // "3". A number outside every checked range yields an empty string.
                if (winNo >= pageTypeInfos[i].offset && winNo < pageTypeInfos[i + 1].offset)
                {
                    str.Append(pageTypeInfos[i].name + winNo.ToString());
                    break;
                }
            }
            return str.ToString();
        }

        public HmiGlobalWindow GetGlobalWindow()
        {
            return ProjectPagesDAO.GetGlobalWindow();
        }

        public ProjectPages.PageType GetPageType(int winNo)
        {
            // Numbers at or below zero, or above the offset held at index 6 of PageTypeInfos,
            // return PageTypeCount, which serves as the not-found result.
            if (winNo <= 0 || winNo > ProjectPages.PageTypeInfos[6].offset)//PageTypeCount位置为界面总数
            {
                return ProjectPages.PageType.PageTypeCount;
            }
            for (int i = 0; i < (int)ProjectPages.PageType.PageTypeCount; i++)
            {
                // Type i owns the numbers from its offset up to the next offset, so PageTypeInfos
                // must hold at least PageTypeCount+1 entries for i+1 to stay in range.
                if (winNo >= ProjectPages.PageTypeInfos[i].offset && winNo < ProjectPages.PageTypeInfos[i + 1].offset)
                {
                    return (ProjectPages.PageType)i;
                }
            }
            return ProjectPages.PageType.PageTypeCount;
        }

        /// <summary>
        /// 增加界面中变量变化引起控件变化的关系
        /// </summary>
        /// <param name="winId"></param>
        /// <param name="ctrlName"></param>
        /// <param name="winno"></param>
        public void AddWinUsedCtrl(int winId, string ctrlName, int winno)
        {
            // On window winId, UsedCtrls maps a window number to a list of control names. The
            // entry is created on first use, and this method never adds the same name twice. The
            // page is registered as changed only when a name is actually added, so repeating a
            // call leaves the change list as it was.
            var win = GetWindowByNo(winId);
            if (win == null) return;
            if (win.UsedCtrls.ContainsKey(winno))
            {
                if (!win.UsedCtrls[winno].Contains(ctrlName))
                {
                    win.UsedCtrls[winno].Add(ctrlName);
                    ProjectManager.Ins.RegisterChangedPage(win.WinId);
                }
            }
            else
            {
                win.UsedCtrls.Add(winno, new List<string>() { ctrlName });
                ProjectManager.Ins.RegisterChangedPage(win.WinId);
            }
        }

        /// <summary>
        /// 作为源界面，（delete）删除控件后删除界面中变量变化引起控件变化的关系
        /// </summary>
        /// <param name="ctrlName"></param>
        /// <param name="winno"></param>
        public void DelWinUsedCtrl(string ctrlName, int winno)
        {
            // Every window is scanned because any of them may reference the deleted control. The
            // name is removed from the winno entry, and an entry left empty is removed too, so
            // this method leaves no empty lists behind. Each window that changed is registered.
            var pageCollection = GetAllPages();
            foreach (var pages in pageCollection)
            {
                foreach (var win in pages.Values)
                {
                    if (win.UsedCtrls.ContainsKey(winno)&& win.UsedCtrls[winno].Contains(ctrlName))
                    {
                        win.UsedCtrls[winno]. Remove(ctrlName);
                        if (win.UsedCtrls[winno].Count == 0)
                        {
                            win.UsedCtrls.Remove(winno);
                        }
                        ProjectManager.Ins.RegisterChangedPage(win.WinId);
                    }
                }
            }
        }

        /// <summary>
        /// For each window that references oldCtrlName under oldWinno, it adds a reference to
        /// newCtrlName under newWinno, creating the entry if needed, while the old reference stays
        /// in place. A window that already holds the new name is left unchanged and is not
        /// registered.
        /// </summary>
        public void CopyWinUsedCtrl(string oldCtrlName, int oldWinno, string newCtrlName, int newWinno)
        {
            var pageCollection = GetAllPages();
            foreach (var pages in pageCollection)
            {
                foreach (var win in pages.Values)
                {
                    if (win.UsedCtrls.ContainsKey(oldWinno) && win.UsedCtrls[oldWinno].Contains(oldCtrlName))
                    {
                        if (win.UsedCtrls.ContainsKey(newWinno))
                        {
                            if (!win.UsedCtrls[newWinno].Contains(newCtrlName))
                            {
                                win.UsedCtrls[newWinno].Add(newCtrlName);
                                ProjectManager.Ins.RegisterChangedPage(win.WinId);
                            }
                        }
                        else
                        {
                            win.UsedCtrls.Add(newWinno, new List<string>() { newCtrlName });
                            ProjectManager.Ins.RegisterChangedPage(win.WinId);
                        }
                    }
                }
            }
        }

        //《以下是公共图库接口》
        public void AddCommonShapes(List<Hmi.OBVITEC.Core.Shape.BaseShape> shapes)
        {
            // The common-shape calls forward directly to the DAO. The parameterless
            // GetCommonShapes returns the whole map keyed by an int id, and the other overload
            // returns the list for one id.
            ProjectPagesDAO.AddCommonShapes(shapes);
        }

        public void RemoveCommonShapes(List<Hmi.OBVITEC.Core.Shape.BaseShape> shapes)
        {
            ProjectPagesDAO.RemoveCommonShapes(shapes);
        }


        public void RemoveCommonShape(Hmi.OBVITEC.Core.Shape.BaseShape shape)
        {
            ProjectPagesDAO.RemoveCommonShape(shape);
        }

        public List<Hmi.OBVITEC.Core.Shape.BaseShape> GetCommonShapes(int publicId)
        {
            return ProjectPagesDAO.GetCommonShapes(publicId);
        }

        public Dictionary<int, List<Hmi.OBVITEC.Core.Shape.BaseShape>> GetCommonShapes()
        {
            return ProjectPagesDAO.GetCommonShapes();
        }

        //《打印设置》
        /// <summary>
        /// 获取打印设置实体类
        /// </summary>
        public PrintSetUnit GetPrintSetUnit()
        {
            return ProjectPagesDAO.GetPrintSetUnit();
        }

        /// <summary>
        /// <para/>使用反射设置编辑界面信息
        /// </summary>
        /// <param name="attributeName"></param>
        /// <param name="value"></param>
        public void SetPrintSettingAttribute(string attributeName, object value)
        {
            var printSet = GetPrintSetUnit();
            // Edits the print settings in place: the named member on the object from
            // GetPrintSetUnit is set through ControlHelper.
            ControlHelper.SetObjectAttribute(printSet, attributeName, value);
        }

        //《以下是HMIonPrinter接口》
        public List<string> GetPrinterBrand()
        {
            // Each printer query creates its own ProjectDataBase for the call, and this class
            // keeps no printer data between calls.
            var p = new ProjectDataBase();
            return p.GetAllPrinterFactory();
        }
        public List<string> GetPrinterBrand(int printertype)
        {
            var p = new ProjectDataBase();
            return p.GetPrinterFactoryByPrinterType(printertype);
        }
        public List<OuterPrinter> GetPrinterModuleByBrandAndType(string printerBrand, int printertype)
        {
            var p = new ProjectDataBase();
            return p.GetOuterPrintersByFactoryAndType(printerBrand, printertype);
        }

        //《IO菜单》
        /// <summary>
        /// 以实例方式获取HirePurchaseUnit
        /// </summary>     
        /// <returns></returns>
        public HirePurchaseUnit GetHirePurchaseUnit()
        {
            return ProjectPagesDAO.GetHirePurchaseUnit();
        }

        public HirePurchaseUnit GetHirePurchaseUnitClone()
        {
            return ProjectPagesDAO.GetHirePurchaseUnitClone();
        }

        /// <summary>
        /// 设置【HirePurchaseUnit】的属性
        /// </summary>
        /// <param name="hirePurchaseUnit"></param>
        public void SetHirePurchaseUnit(HirePurchaseUnit hirePurchaseUnit)
        {
            ProjectPagesDAO.SetHirePurchaseUnit(hirePurchaseUnit);
        }

        /// <summary>
        /// 获取最新的静态分期编号
        /// </summary>
        /// <returns></returns>
        public int GetLastStaticHirePurchaseNumber()
        {
            // The next number depends only on how many static entries exist; for example, 3
            // entries give 4.
            var rt = ProjectPagesDAO.GetHirePurchaseUnit().StaticHirePurchaseSet.Count + 1;
            return rt;
        }

        /// <summary>
        /// 获取【操作记录设置】对象
        /// </summary>
        /// <returns></returns>
        public OperationRecordSetUnit GetOperationRecordSetUnit()
        {
            // Read from the global window's OperationRecordSetUnit, whereas the print-mode object
            // below comes from its own DAO call.
            return ProjectPagesDAO.GetGlobalWindow().OperationRecordSetUnit;
        }

        /// <summary>
        /// 获取【操作记录打印方式设置】对象
        /// </summary>
        /// <returns></returns>
        public OperationRecordSetPrint GetOperationRecordSetPrint()
        {
            return ProjectPagesDAO.GetOperationRecordSetPrint();
        }


        /// <summary>
        /// <para>获取界面及其引用的顶层、底层界面中指定类型控件的个数</para> 
        /// </summary>
        /// <returns></returns>
        public int GetAllCountByCtrlType(string ctrlType, int winNo)
        {

            // Counts controls of the type on the window itself, on the top and bottom windows
            // named by its Tempelement, and on every window in UsedTopWinIds and UsedBtmWinIds.
            // Numbers that resolve to no window add nothing, and an unknown winNo gives 0.
            // Example: 2 matches on the window, 1 on the template's top window, none on the bottom
            // window and 1 on a used top window give 4.
            var currentWinShapes = GetWindowByNo(winNo);
            if (currentWinShapes == null)
                return 0;
            var count = GetCountByCtrlType(currentWinShapes.shapes, ctrlType);
            var topWinShapes = GetWindowByNo(currentWinShapes.Tempelement.TopWinId);
            if (topWinShapes != null)
                count += GetCountByCtrlType(topWinShapes.shapes, ctrlType);
            var btmWinShapes = GetWindowByNo(currentWinShapes.Tempelement.BottomWinId);
            if (btmWinShapes != null)
                count += GetCountByCtrlType(btmWinShapes.shapes, ctrlType);
            foreach (var topWinId in currentWinShapes.UsedTopWinIds)
            {
                var win = GetWindowByNo(topWinId);
                if (win != null)
                    count += GetCountByCtrlType(win.shapes, ctrlType);
            }
            foreach (var btmWinId in currentWinShapes.UsedBtmWinIds)
            {
                var win = GetWindowByNo(btmWinId);
                if (win != null)
                    count += GetCountByCtrlType(win.shapes, ctrlType);
            }
            return count;
        }

        /// <summary>
        /// 根据图库中图符的类型，获取当前界面该类型图元的个数
        /// </summary>
        /// <param name="shapes"></param>
        /// <param name="ctrlType"></param>
        /// <returns></returns>
        public int GetCountByCtrlType(List<BaseShape> shapes, string ctrlType)
        {
            // Looks one level into UnionShape, counting only ProjectBaseControl instances whose
            // CtrlType equals ctrlType exactly. Example: a union with two matching children, plus
            // one matching plain control, gives 3. A null list throws when foreach starts.
            int count = 0;
            foreach (var shape in shapes)
            {
                if (shape is UnionShape)
                {
                    var unionShape = shape as UnionShape;
                    foreach (var item in unionShape.shapes)
                    {
                        if (item is ProjectBaseControl)
                        {
                            var ctrl = item as ProjectBaseControl;
                            if (ctrl.CtrlType == ctrlType)
                                count++;
                        };
                    }
                }
                else if (shape is ProjectBaseControl)
                {
                    var ctrl = shape as ProjectBaseControl;
                    if (ctrl.CtrlType == ctrlType)
                        count++;
                }
            }
            return count;
        }


        /// <summary>
        /// Walks the shapes the same way as GetCountByCtrlType but accepts any type in the list. A
        /// control counts once even if its type appears in the list twice.
        /// </summary>
        public int GetCountByCtrlTypes(List<BaseShape> shapes, List<string> ctrlTypes)
        {
            int count = 0;
            foreach (var shape in shapes)
            {
                if (shape is UnionShape)
                {
                    var unionShape = shape as UnionShape;
                    foreach (var item in unionShape.shapes)
                    {
                        if (item is ProjectBaseControl)
                        {
                            var ctrl = item as ProjectBaseControl;
                            if (ctrlTypes.Contains(ctrl.CtrlType))
                                count++;
                        };
                    }
                }
                else if (shape is ProjectBaseControl)
                {
                    var ctrl = shape as ProjectBaseControl;
                    if (ctrlTypes.Contains(ctrl.CtrlType))
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 界面比例缩放
        /// </summary>
        /// <param name="winId"></param>     
        /// <param name="horizontalProportion"></param>
        /// <param name="verticalProportion"></param>
        public void ScaledWindowByNo(int winId, float horizontalProportion, float verticalProportion)
        {
            // An unknown window is ignored. Every top-level shape is scaled with the window's page
            // rectangle as the bound for its position.
            var win = GetWindowByNo(winId);
            if (win == null)
            {
                return;
            }
            foreach (var baseShape in win.shapes)
            {
                ScaledShape(baseShape, horizontalProportion, verticalProportion, win.pageConfig.cfg.Rect);
            }
        }

        /// <summary>
        /// 控件比例缩放
        /// </summary>
        /// <param name="shape">图元</param>
        /// <param name="horizontalProportion">横向缩放比例</param>
        /// <param name="verticalProportion">纵向缩放比例</param>
        /// <param name="rect">界面大小</param>
        public void ScaledShape(BaseShape shape, float horizontalProportion, float verticalProportion, Rectangle rect)
        {
            //缩放前根据大小字体做判断，防止在大，小，常规之间直接转换时会放过字体判断
            if (shape is UnionShape)
            {
                // For a union, only the children's fonts are scaled here; the size and position
                // steps below apply to the union as a whole.
                var union = shape as UnionShape;
                foreach (var item in union.shapes)
                {
                    ScaledFontSize(item, horizontalProportion, verticalProportion);
                }
            }
            else ScaledFontSize(shape, horizontalProportion, verticalProportion);

            // Size is left alone only when both ratios are exactly 1. Fonts above and position
            // below are still processed, so a 1:1 call still clamps font sizes to the allowed
            // range and pulls shapes back inside the page.
            if (horizontalProportion != 1F || verticalProportion != 1F)
            {
                ScaledShapeSize(shape, horizontalProportion, verticalProportion);
            }

            // Runs after resizing because the bounds check uses the shape's new width and height.
            ScaledShapePosition(shape, horizontalProportion, verticalProportion, rect);

            // 放大后的图元坐标再次存入图元的属性

            var baseCtrl = shape as IResizeNotifyControl;
            if (baseCtrl != null)
            {
                // Called last, so the control sees both the final size and the clamped position.
                baseCtrl.ResizeNotify();
            }

        }


        /// <summary>
        /// 字体缩放，通过反射调用图元的GetStringStyle方法
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="widthProp"></param>
        /// <param name="heightProp"></param>
        private void ScaledFontSize(BaseShape shape, float widthProp, float heightProp)
        {
            // Looks up a public method named GetStringStyle by reflection and calls it with no
            // arguments. Shapes without it, or whose result is not a List<StringStyle>, keep their
            // fonts.
            var GetStringStyleMethod = shape.GetType().GetMethod("GetStringStyle");
            if (GetStringStyleMethod == null) return;
            var strs = GetStringStyleMethod.Invoke(shape, null) as List<StringStyle>;
            if (strs == null) return;
            var fontUnit = ProjectControl.Instance.ProjectInfoControl.GetFontUnit();
            foreach (var span in strs)
            {
                //统一转为像素再做缩放与大小判断
                float size = fontUnit == 0 ? span.Fonts.Size : ConvertHelper.PtToPx(span.Fonts.Size);
                // Uses the smaller of the two ratios so text grows no faster than the narrower
                // axis: 12 px with ratios 1.5 and 2 gives 18, which is then clamped to the range
                // MinFontSize to MaxFontSize.
                size = (float)Math.Round((size * Math.Min(widthProp, heightProp)), 0);
                if (size < ConstValueBase.MinFontSize)
                    size = ConstValueBase.MinFontSize;
                if (size > ConstValueBase.MaxFontSize)
                    size = ConstValueBase.MaxFontSize;
                span.Fonts.Size = fontUnit == 0 ? size : ConvertHelper.PxToPt(size);

                //同时修正多状态字体大小
                if (span.MutiStyles != null)
                    foreach (var item in span.MutiStyles)
                        item.Fonts.Size = fontUnit == 0 ? size : ConvertHelper.PxToPt(size);
            }
        }

        /// <summary>
        /// 控件大小缩放
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="widthProp"></param>
        /// <param name="heightProp"></param>
        private void ScaledShapeSize(BaseShape shape, float widthProp, float heightProp)
        {
            // Recomputes MinSize from the current rectangle so the lower bounds below are current,
            // and rect keeps the pre-scaling bounds that OnResized receives as the old value.
            shape.CacuMinSize(shape.Rect);

            var shapeProp = shape.Property;
            var rect = shape.Rect;

            if (shapeProp.EnableResizeX())
            {
                // An axis changes only when the property allows resizing on it, and never drops
                // below MinSize; for example, width 100 at ratio 0.5 with a minimum of 60 ends at
                // 60.
                shapeProp.Size.Width = Math.Max(shapeProp.MinSize.Width, (int)Math.Round(shapeProp.Size.Width * widthProp, 0));
            }
            if (shapeProp.EnableResizeY())
            {
                shapeProp.Size.Height = Math.Max(shapeProp.MinSize.Height, (int)Math.Round(shape.Size.Height * heightProp, 0));
            }
            // 如果只能是方形的控件修改大小后控件变形了，需要根据width与height值大小重新设置
            if (shapeProp.IsOnlySquare == 1)
            {
                // Value 1 sets both sides to the larger one, so 80x50 becomes 80x80.
                shapeProp.Size.Width = shapeProp.Size.Height = Math.Max(shapeProp.Size.Width, shapeProp.Size.Height);
            }
            else if (shapeProp.IsOnlySquare == 2)
            {
                // Value 2 sets both sides to the smaller one, so 80x50 becomes 50x50.
                shapeProp.Size.Width = shapeProp.Size.Height = Math.Min(shapeProp.Size.Width, shapeProp.Size.Height);
            }

            // Passes the old and new bounds to the shape so it can adjust to the new size.
            shape.OnResized(rect, shape.Rect);
        }

        private void ScaledShapePosition(BaseShape shape, float widthProp, float heightProp, Rectangle rect)
        {
            var shapeProp = shape.Property;
            // position is read before the change and is used at the end to work out the movement
            // to report.
            var position = shape.Position;
            // Scales the distance from the fixed point (150,150) rather than from the origin:
            // X=250 at ratio 2 becomes (250-150)*2+150=350.
            shapeProp.Position.X = (int)Math.Round((shapeProp.Position.X - 150) * widthProp + 150, 0);
            shapeProp.Position.Y = (int)Math.Round((shapeProp.Position.Y - 150) * heightProp + 150, 0);
            //根据坐标是否越界修正坐标
            if (shapeProp.Position.X < rect.X)
            {
                // Left and top edges are held at the rectangle's X and Y. The far-edge check in
                // the else branch runs only when the near edge was inside.
                shapeProp.Position.X = rect.X;
            }
            else
            {
                //底部右侧出界
                if (shapeProp.Position.X + shapeProp.Size.Width > rect.Width)
                {
                    // The right edge is compared against rect.Width: X=750 with width 100 in a
                    // page 800 wide moves X to 700.
                    shapeProp.Position.X = rect.Width - shapeProp.Size.Width;
                }
            }
            if (shapeProp.Position.Y < rect.Y)
            {
                shapeProp.Position.Y = rect.Y;
            }
            else
            {
                if (shapeProp.Position.Y + shapeProp.Size.Height > rect.Height)
                {
                    shapeProp.Position.Y = rect.Height - shapeProp.Size.Height;
                }
            }

            var deltaX = shapeProp.Position.X - position.X;
            var deltaY = shapeProp.Position.Y - position.Y;
            // The shape is notified only when it actually moved, and it receives the delta, not
            // the new position.
            if (deltaX != 0 || deltaY != 0)
            {
                shape.OnPositionChanged(deltaX, deltaY);
            }
        }


        /// <summary>
        /// 检验界面是否被报警引用
        /// </summary>
        /// <param name="winId"></param>
        /// <returns></returns>
        public bool IsUsedByAlarm(int winId)
        {
            // True when any alarm config entry pops up this window number. The alarm config is
            // read through ProjectControl.Instance, not through this class's DAO.
            return ProjectControl.Instance.ProjectAlarmControl.GetAlarmConfig().ConfigInfoLst.Where(t => t.PopWinNo == winId).Count() > 0;
        }
    }
}
