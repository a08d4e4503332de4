/*
 * Loads the project's template archive and compares its system screens and system windows, global
 * advanced functions and resource files with the current project, then merges the template into
 * the project when the user confirms. The constructor parses the archive at once, filling
 * templateWins, advanceFunctions and resource. CompareToTemplate must run before the OK button is
 * pressed, because it fills the id lists that UpdateProjectTemplates consumes. A parse error sets
 * parseFailed, and the comparison then reports that nothing needs updating. The merge updates,
 * removes and inserts windows, replaces the advanced functions, adds missing resources and marks
 * the project as edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.ControlInterface;
using static Hmi.Project.ProjectPages;
using Hmi.Project.Units;
using Hmi.Project.Units.AdvanceFunction;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.OBVITEC.Core.Shape;
using Newtonsoft.Json;

namespace Hmi.UI.Forms.General.NewProject
{
    public partial class UpdateTemplateForm : Form
    {
        /// <summary>
        /// 模板界面列表
        /// </summary>
        List<HMIWindow> templateWins = new List<HMIWindow>();
        /// <summary>
        /// 需要移动ID的界面列表
        /// </summary>
        List<int> needTransferWins = new List<int>();
        /// <summary>
        /// 需要更新的界面列表
        /// </summary>
        List<int> needUpdateWins = new List<int>();
        /// <summary>
        /// 需要删除的界面列表
        /// </summary>
        List<int> needRemoveWins = new List<int>();
        /// <summary>
        /// 高级功能
        /// </summary>
        List<BaseAdvanceFunction> advanceFunctions = null;
        /// <summary>
        /// 资源文件
        /// </summary>
        Dictionary<string, OriginalFile> resource = new Dictionary<string, OriginalFile>();
        /// <summary>
        /// 模板文件解析失败（模板界面列表不全，不作比较和更新）
        /// </summary>
        bool parseFailed = false;

        /// <summary>
        /// Resolved once, when the form instance is created. Window removal and insertion in
        /// UpdateProjectTemplates go through this object rather than directly through
        /// ProjectPagesControl.
        /// </summary>
        private Hmi.UI.MainWin.IWinProject winProject = HMICore.Ins.Frame.IMainForm.GetWin<Hmi.UI.MainWin.IWinProject>();

        public UpdateTemplateForm(HMIProject project)
        {
            this.InitializeComponent();

            // Runs after InitializeComponent, so the designer-created controls already exist when
            // their texts are translated.
            LanguageHelper.Ins.SetControlLaunguage(this);

            //获取最新模板文件
            ParseTemplateFile(project);


            // The message label is filled on Load rather than in the constructor; the texts come
            // from LanguageHelper at that moment.
            this.Load += UpdateTemplateForm_Load;

            //【更新】
            btnOk.Click += (sender, e) =>
            {
                // The merge runs before DialogResult is set, so the modal dialog closes only after
                // UpdateProjectTemplates returns; if it throws, DialogResult stays unset.
                UpdateProjectTemplates();
                this.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// 解析模板文件
        /// </summary>
        /// <param name="project"></param>
        private void ParseTemplateFile(HMIProject project)
        {
            // With no selected series the path is null. The method then returns with parseFailed
            // still false and every template collection empty.
            string templatePath = project.Setting.SelSeries?.TemplateName;

            if (string.IsNullOrEmpty(templatePath) || !File.Exists(templatePath) || FileHelper.IsDirectoryOccupied(templatePath))
            {
                return;
            }

            int winId;
            // The loading flag stays raised for the whole archive read. The finally block clears
            // it on every exit path, including the early return after a null window and any caught
            // exception.
            HMIBaseTool.Ins.IsLoadingPrj = true;
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(templatePath))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        // Only entries whose name parses as an integer and maps to a system page
                        // type are treated as windows. For example, an entry named "12" is loaded
                        // only if GetPageType(12) returns SysScreen or SysWindow.
                        if (int.TryParse(entry.Name, out winId) && IsSystemWindow(winId))
                        {
                            var win = UnzipStream<HMIWindow>(entry.Open());
                            // A null window stops the whole parse. The windows read so far stay in
                            // templateWins, but parseFailed makes CompareToTemplate ignore them.
                            if (win == null)
                            {
                                parseFailed = true;
                                return;
                            }

                            // Unicode使用固定字体
                            if (ProjectControl.Instance.ProjectSystemSetControl.IsUnicodeUsed()
                                || ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == (int)HMIProjectFontUnitEnum.Px)
                            {
                                // Font adjustments reach top-level shapes and the direct children
                                // of a UnionShape only; deeper nesting is not visited.
                                foreach (var shape in win.shapes)
                                {
                                    var unionShape = shape as UnionShape;
                                    if (unionShape != null)
                                    {
                                        foreach (var baseShape in unionShape.shapes)
                                        {
                                            // Each check is re-evaluated per shape, so a Unicode
                                            // project gets fixed fonts and a Px project gets
                                            // converted sizes independently; both can apply to one
                                            // control.
                                            if (ProjectControl.Instance.ProjectSystemSetControl.IsUnicodeUsed() && baseShape is INeedFixedFont)
                                            {
                                                (baseShape as INeedFixedFont).SetFontFixed();
                                            }

                                            if (ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == (int)HMIProjectFontUnitEnum.Px && baseShape is BaseSelectedControl)
                                            {
                                                UpdateFontSize(baseShape as BaseSelectedControl);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (ProjectControl.Instance.ProjectSystemSetControl.IsUnicodeUsed() && shape is INeedFixedFont)
                                        {
                                            (shape as INeedFixedFont).SetFontFixed();
                                        }

                                        if (ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == (int)HMIProjectFontUnitEnum.Px && shape is BaseSelectedControl)
                                        {
                                            UpdateFontSize(shape as BaseSelectedControl);
                                        }
                                    }
                                }
                            }

                            // The name is translated into the current UI language so it can be
                            // compared with project window names in CompareToTemplate and reused
                            // when renaming.
                            win.WinName = LanguageHelper.Ins.GetValueFromText(win.WinName);
                            templateWins.Add(win);
                        }
                        else if (entry.Name == "Pages")
                        {
                            // From the "Pages" entry only the global window's advanced function
                            // list is kept. If the entry deserializes to null, the resulting
                            // exception is caught below and marks the parse as failed.
                            var group = UnzipStream<Hmi.Project.VerConvert.ProjectLoader.Project_Loader_V3.PagesGroup>(entry.Open());
                            advanceFunctions = group.Pages.GlobalWindow.AdvanceFunctions;
                        }
                        else if (entry.Name.EndsWith(".xof"))
                        {
                            var originalFile = UnzipStream<OriginalFile>(entry.Open());
                            // Resources are keyed by their hash. When two entries share a hash,
                            // the first one read is kept and later ones are skipped.
                            if (!resource.ContainsKey(originalFile.Hash))
                            {
                                resource.Add(originalFile.Hash, originalFile);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Collections filled before the exception keep their contents, but parseFailed
                // stops them from being used in the comparison.
                parseFailed = true;
                LoggingService.Error("模板文件解析失败\r\n" + ex.ToString());
            }
            finally
            {
                HMIBaseTool.Ins.IsLoadingPrj = false;
            }
        }

        /// <summary>
        /// 是否为系统界面
        /// </summary>
        /// <param name="winId"></param>
        /// <returns></returns>
        private bool IsSystemWindow(int winId)
        {
            PageType type = ProjectControl.Instance.ProjectPagesControl.GetPageType(winId);

            // Id 25900 is excluded here and again in CompareToTemplate, so a window with that id
            // is neither loaded from the template nor compared or removed.
            return winId != 25900 && (type == PageType.SysScreen || type == PageType.SysWindow);
        }

        /// <summary>
        /// 更新控件字体字号
        /// </summary>
        /// <param name="ctrl"></param>
        private void UpdateFontSize(BaseSelectedControl ctrl)
        {
            // Converts every string style's font size from points to pixels, including the sizes
            // of its optional multi-styles. Because each parse deserializes fresh objects, the
            // conversion is applied once per loaded control.
            foreach (var stringStyle in ctrl.GetStringStyle())
            {
                stringStyle.Fonts.Size = ConvertHelper.PtToPx(stringStyle.Fonts.Size);
                if (stringStyle.MutiStyles != null)
                {
                    foreach (var multiStyle in stringStyle.MutiStyles)
                    {
                        multiStyle.Fonts.Size = ConvertHelper.PtToPx(multiStyle.Fonts.Size);
                    }
                }
            }
        }

        /// <summary>
        /// Deserializes one JSON document from the stream. TypeNameHandling.All makes Newtonsoft
        /// restore the concrete shape and control types recorded in the file's $type fields.
        /// Disposing the readers also closes the zip entry stream. The result is null when the
        /// stream holds no JSON value.
        /// </summary>
        private T UnzipStream<T>(Stream stream)
        {
            T t = default(T);

            using (StreamReader sr = new StreamReader(stream))
            {
                using (JsonReader reader = new JsonTextReader(sr))
                {
                    JsonSerializer serializer = new JsonSerializer()
                    {
                        TypeNameHandling = TypeNameHandling.All
                    };
                    t = serializer.Deserialize<T>(reader);
                }
            }
            return t;
        }

        /// <summary>
        /// 比较界面数据
        /// </summary>
        /// <param name="project"></param>
        public bool CompareToTemplate(HMIProject project)
        {
            // 模板解析失败时按无需更新处理，否则缺失的模板界面会被当作要删除的界面
            if (parseFailed)
                return true;

            // Gathers the project's system screens and system windows from the two page-type
            // buckets into one list, which the final count check compares against templateWins.
            List<HMIWindow> windows = project.Pages.Screens[(int)PageType.SysScreen].Values.ToList();
            windows.AddRange(project.Pages.Screens[(int)PageType.SysWindow].Values);
            windows.RemoveAll(t => t.WinId == 25900);

            foreach (HMIWindow win in windows)
            {
                // Windows are matched by id only. A project system window whose id is absent from
                // the template is queued for removal.
                HMIWindow templateWin = templateWins.Find(t => t.WinId == win.WinId);

                if (templateWin == null)
                {
                    needRemoveWins.Add(win.WinId);
                    continue;
                }

                // 比较除了shape之外的数据
                if (!win.CompareWithoutShapes(templateWin))
                {
                    //界面名称不一样
                    if (!win.WinName.Equals(templateWin.WinName))
                    {
                        // A differing name means the window is removed rather than updated. The
                        // continue skips the shape comparison. Because the id is then free, the
                        // insertion step of UpdateProjectTemplates brings the template's version
                        // back as a new window.
                        if (!needRemoveWins.Contains(win.WinId))
                        {
                            needRemoveWins.Add(win.WinId);
                        }
                        continue;
                    }
                    //界面名称一样
                    else
                    {
                        // Same name but other properties differ: the window content is replaced in
                        // place, keeping its id and name.
                        if (!needUpdateWins.Contains(win.WinId))
                        {
                            needUpdateWins.Add(win.WinId);
                        }
                    }
                }

                // 比较shape
                var updatedCtrls = CompareShapes(win.shapes, templateWin.shapes);
                // Any project shape without an equal counterpart in the template window queues the
                // window for a content update.
                if (updatedCtrls.Count > 0)
                {
                    if (!needUpdateWins.Contains(win.WinId))
                    {
                        needUpdateWins.Add(win.WinId);
                    }
                }
            }

            // 高级功能
            bool isAdv = true;
            if (advanceFunctions != null)
            {
                if (project.Pages.GlobalWindow.AdvanceFunctions.Count != advanceFunctions.Count)
                {
                    isAdv = false;
                }
                else
                {
                    // Functions are compared by position using Equals. For example, with three
                    // functions on each side and a difference only at index 1, Any returns true
                    // and isAdv becomes false.
                    isAdv = !advanceFunctions.Where((t, i) => !project.Pages.GlobalWindow.AdvanceFunctions[i].Equals(t)).Any();
                }
            }

            // True means the project already matches the template. The count check catches
            // template windows the project lacks. For example, ten project windows that all match
            // a template of eleven still return false.
            return isAdv && needTransferWins.Count == 0 && needUpdateWins.Count == 0 && needRemoveWins.Count == 0
                && windows.Count == templateWins.Count;
        }

        /// <summary>
        /// 比较控件
        /// </summary>
        /// <param name="sourceShapes"></param>
        /// <param name="destShapes"></param>
        /// <returns></returns>
        private List<BaseShape> CompareShapes(List<BaseShape> sourceShapes, List<BaseShape> destShapes)
        {
            // Returns the shapes of sourceShapes that have no equal match anywhere in destShapes,
            // so order does not matter. Two UnionShapes match when they have the same child count
            // and a recursive call finds no unmatched child. Two selected controls match when
            // CtrlName and WinNo agree and Equals holds. Any other pairing never matches.
            List<BaseShape> shapes = new List<BaseShape>();

            foreach (var sourceShape in sourceShapes)
            {
                var matchedShape = destShapes.Find(destShape =>
                {
                    if (sourceShape is UnionShape && destShape is UnionShape)
                    {
                        if ((sourceShape as UnionShape).shapes.Count != (destShape as UnionShape).shapes.Count)
                        {
                            return false;
                        }
                        else
                        {
                            List<BaseShape> childBaseShapes = CompareShapes((sourceShape as UnionShape).shapes, (destShape as UnionShape).shapes);
                            return childBaseShapes.Count == 0;
                        }
                    }
                    else if (sourceShape is BaseSelectedControl && destShape is BaseSelectedControl)
                    {
                        if ((sourceShape as BaseSelectedControl).CtrlName != (destShape as BaseSelectedControl).CtrlName
                            || (sourceShape as BaseSelectedControl).WinNo != (destShape as BaseSelectedControl).WinNo)
                        {
                            return false;
                        }
                        else
                        {
                            return (sourceShape as BaseSelectedControl).Equals(destShape as BaseSelectedControl);
                        }
                    }

                    return false;
                });

                if (matchedShape == null)
                {
                    shapes.Add(sourceShape);
                }
            }

            return shapes;
        }

        /// <summary>
        /// Builds the prompt from two translated fragments followed by a fixed "(Y / N)" suffix.
        /// </summary>
        private void UpdateTemplateForm_Load(object sender, EventArgs e)
        {
            //检测到模板更新，是否立即更新模板
            lblMessage.Text = string.Format("{0}, {1} (Y / N)",
                LanguageHelper.Ins.GetValueFromText("检测到工程模板可更新"),
                LanguageHelper.Ins.GetValueFromText("是否更新最新模板"));
        }

        /// <summary>
        /// 更新模板
        /// </summary>
        public void UpdateProjectTemplates()
        {
            // 移动ID界面更新
            foreach (var winId in needTransferWins)
            {
                // Ids whose window no longer exists in the project are skipped.
                var win = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winId);
                if (win == null)
                {
                    continue;
                }

                // 更新窗口ID
                ProjectControl.Instance.ProjectPagesControl.RemoveWindow(winId);
                // The page type is read from the old id before the window gets a new id of the
                // same type from GetNextNo.
                PageType pageType = ProjectControl.Instance.ProjectPagesControl.GetPageType(winId);
                win.WinId = ProjectControl.Instance.ProjectPagesControl.GetNextNo(pageType);
                //命名带名称
                List<string> winNames = ProjectControl.Instance.ProjectPagesControl.GetWindow(pageType).Select(t => t.WinName).ToList();
                for (int suffix = 0; ; suffix++)
                {
                    // The name becomes the new id padded to five digits in brackets, followed by
                    // the text between the first and second ']' of the old name, plus a numeric
                    // suffix from 1 upward until the name is unused. For example, "[00012]Alarm"
                    // moved to id 42 gives "[00042]Alarm", or "[00042]Alarm_1" if that name is
                    // taken.
                    string winName = string.Format("[{0:d5}]{1}{2}", win.WinId, win.WinName.Split(']')[1], suffix > 0 ? $"_{suffix}" : "");
                    if (winNames.IndexOf(winName) == -1)
                    {
                        win.WinName = winName;
                        break;
                    }
                }

                // 重置图形
                for (var i = 0; i < win.shapes.Count; i++)
                {
                    // Each shape is detached and then re-registered as a copy at zero offset under
                    // the new window id, so its bindings follow the moved window.
                    win.shapes[i].OnDeleted(false);
                    win.shapes[i].OnCopyed(win.shapes[i], 0, 0, win.WinId, true);
                }


                //设置窗口宽高
                if (pageType == PageType.SysScreen)
                {
                    // Only system screens are resized to the project screen; system windows keep
                    // their own size.
                    win.Size.W = ProjectControl.Instance.ProjectSettingControl.GetScreenWidth();
                    win.Size.H = ProjectControl.Instance.ProjectSettingControl.GetScreenHeight();
                }

                SetPreferConfig(win);

                //添加win到ProjectWinInfoControl中
                ProjectControl.Instance.ProjectPagesControl.AddWindow(win, win.WinId);

                // 标记变化页面
                ProjectManager.Ins.RegisterChangedPage(win.WinId);
                // Both ids are marked as changed: the new one now holds the window, and the old
                // one has been vacated.
                ProjectManager.Ins.RegisterChangedPage(winId);

                // 更新界面内控件
                foreach (var kv in win.UsedCtrls) // key-值是被该弹窗使用的界面值， value -- 控件名称列表
                {
                    // UsedCtrls maps the id of each window that uses this one to the names of its
                    // controls. Those controls, including direct children of union shapes, are
                    // retargeted from the old id to the new one.
                    var baseShapes = ProjectControl.Instance.ProjectPagesControl.GetAllWindowBaseShape(kv.Key);
                    if (baseShapes == null || baseShapes.Count == 0)
                    {
                        continue;
                    }

                    foreach (var baseShape in baseShapes)
                    {
                        if (baseShape is UnionShape)
                        {
                            var unionShape = baseShape as UnionShape;
                            foreach (var childShape in unionShape.shapes)
                            {
                                if (kv.Value.Contains(childShape.CtrlName))
                                {
                                    (childShape as BaseSelectedControl).UpdateWinFunction(winId, win.WinId);
                                }
                            }
                        }
                        else
                        {
                            if (kv.Value.Contains(baseShape.CtrlName))
                            {
                                (baseShape as BaseSelectedControl).UpdateWinFunction(winId, win.WinId);
                            }
                        }
                    }
                }
            }

            // 内容更新界面
            foreach (var winId in needUpdateWins)
            {
                var oldWin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winId);
                if (oldWin != null)
                {
                    // The old shapes get OnDeleted before the list is cleared, so their
                    // registrations are released before the template shapes are added.
                    foreach (var baseShape in oldWin.shapes) // 删除旧的控件
                    {
                        baseShape.OnDeleted(false);
                    }
                    oldWin.shapes.Clear();
                }

                var newWin = templateWins.Find(t => t.WinId == winId);
                if (newWin != null)
                {
                    // 更新界面参数(除图形列表)
                    UpdateHMIWindow(oldWin, newWin);

                    //加载控件
                    if (newWin.shapes != null)
                    {
                        foreach (var baseShape in newWin.shapes)
                        {
                            // The template window's own shape instances are added to the project
                            // window after OnAdd registers each one.
                            baseShape.OnAdd();
                            oldWin.shapes.Add(baseShape);
                        }
                    }
                }

                // 标记变化页面
                ProjectManager.Ins.RegisterChangedPage(winId);
            }

            // 删除旧界面
            foreach (var winId in needRemoveWins)
            {
                // Removal runs after updates and before insertion, so ids removed here become free
                // for the insertion step below.
                winProject.RemoveWindow(winId);
            }

            // 新界面插入
            var addWins = templateWins.Select(t => t.WinId).ToList(); // 模板界面ID列表
            // The existing ids are read after removal. The Except set difference therefore inserts
            // every template window whose id is now missing, including windows removed above
            // because their names differed.
            var exitingWins = ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.SysScreen).Select(t => t.WinId).ToList(); // 当前界面ID列表
            exitingWins.AddRange(ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.SysWindow).Select(t => t.WinId).ToList());

            foreach (var winId in addWins.Except(exitingWins))
            {
                HMIWindow win = templateWins.Find(t => t.WinId == winId);
                if (win != null)
                {
                    // The user's grid preferences replace the template's values before insertion.
                    SetPreferConfig(win);
                    winProject.InsertWindow(win);
                }
            }

            // 高级功能
            if (advanceFunctions != null)
            {
                // The template list replaces the project's advanced functions as a whole rather
                // than being merged entry by entry.
                UIHelper.Ins.Project.Pages.GlobalWindow.AdvanceFunctions = advanceFunctions;
            }

            // 资源文件
            foreach (var kv in resource)
            {
                // A resource is added only when its hash is missing; existing project resources
                // with the same hash are kept.
                if (!UIHelper.Ins.Project.Resources.OriginalFiles.ContainsKey(kv.Key))
                {
                    UIHelper.Ins.Project.Resources.OriginalFiles.Add(kv.Key, kv.Value);
                }
            }

            // Marks the project as edited so the merged changes count as unsaved.
            ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
        }

        /// <summary>
        /// 窗口参数更新
        /// </summary>
        /// <param name="winA"></param>
        /// <param name="winB"></param>
        private void UpdateHMIWindow(HMIWindow winA, HMIWindow winB)
        {
            // Copies colour, keypad settings, position, size and page configuration from the
            // template window. WinId, WinName and shapes are left to the caller.
            winA.WinColor = winB.WinColor;
            winA.UsedAsKeypad = winB.UsedAsKeypad;
            winA.KeypadType = winB.KeypadType;
            winA.Pos = winB.Pos;
            winA.Size = winB.Size;
            winA.Tempelement = winB.Tempelement;
            winA.pageConfig.WinPosition = winB.pageConfig.WinPosition;
            winA.pageConfig.WinViewPos_x = winB.pageConfig.WinViewPos_x;
            winA.pageConfig.WinViewPos_y = winB.pageConfig.WinViewPos_y;
            winA.pageConfig.IsMonopoly = winB.pageConfig.IsMonopoly;
            winA.pageConfig.IsCloseBtn = winB.pageConfig.IsCloseBtn;
            winA.pageConfig.WinBgMode = winB.pageConfig.WinBgMode;
            winA.pageConfig.WinBgColor = winB.pageConfig.WinBgColor;
            winA.pageConfig.UserLimit = winB.pageConfig.UserLimit;
            winA.pageConfig.ChangeToLimit = winB.pageConfig.ChangeToLimit;
            winA.pageConfig.IsChangeToLimit = winB.pageConfig.IsChangeToLimit;
            winA.pageConfig.cfg.BgColor = winB.pageConfig.cfg.BgColor;
            winA.pageConfig.cfg.CtxBgColor = winB.pageConfig.cfg.CtxBgColor;
            winA.pageConfig.cfg.CtxWidth = winB.pageConfig.cfg.CtxWidth;
            winA.pageConfig.cfg.CtxHeight = winB.pageConfig.cfg.CtxHeight;

            //根据首选项更改数据
            SetPreferConfig(winA);
        }

        /// <summary>
        /// 窗口用户设置参数
        /// </summary>
        /// <param name="win"></param>
        private void SetPreferConfig(HMIWindow win)
        {
            //获取首选项的数据
            win.pageConfig.cfg.HasGrid = HMICore.Ins.Config.PreferCfg.documentConfig.Isgrid;
            // Grid spacing and point colour come from the user's document preferences, not from
            // the template, whenever a window is merged or inserted.
            win.pageConfig.cfg.IH = HMICore.Ins.Config.PreferCfg.documentConfig.IH;
            win.pageConfig.cfg.IV = HMICore.Ins.Config.PreferCfg.documentConfig.IV;
            win.pageConfig.cfg.PointColor = HMICore.Ins.Config.PreferCfg.documentConfig.PotColor;
        }
    }
}
