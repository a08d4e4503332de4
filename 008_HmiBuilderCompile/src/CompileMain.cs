/*
 * Runs a full HMI project compile and a reduced compile for a PathSearchHandling. Compile resets
 * the message bag, then DoBeforeCompile rewrites project data and wipes and recreates the
 * generated folder. FillProject then writes shape and screen binaries, resolves CodeSys, Omron,
 * P2P and OPC UA variable data, and queues many output files through BinaryDataWorker. After that
 * come language resources, the chained compile checks, SubBuilderMgr.Build, optional NandFlash
 * resources and the MD5 files. DoBeforeCompile must run before FillProject, because it clears the
 * folder FillProject writes into. Every CompileResultEvent lands in compileMessages, and any
 * collected message turns the exit code into CompileFailedHaveBug.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Hmi.Project;
using DotNet.Utilities;
using Hmi.Core.Comm;
using System.Collections.Concurrent;
using Hmi.Builder.Compile.Compiler;
using Hmi.Builder.Compile.CompileCheckHandlers;
using Hmi.Project.Modules;
using Hmi.Core.Log;
using Hmi.Builder.Compile.Interface;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Builder.Compile.Enums;
using Hmi.UI;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.Project.Modules.Var;
using Hmi.Project.Units.OperationRecord;
using Hmi.Project.ControlInterface;
using System.Linq;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// 跟编译有关的类调用发起测，CompileMain的目的只是发起Compile事件
    /// </summary>
    public partial class CompileMain : ICompileMain
    {

        /// <summary>
        /// Concurrent bag, so messages can be added by handlers running on other threads. Compile
        /// replaces it at the start of each run. CompileSub only reads its count and never resets
        /// it.
        /// </summary>
        ConcurrentBag<CompileResultMessage> compileMessages;//存放编译的错误信息列表


        /// <summary>
        /// Build progress and error output. Compile and CompileSub hand its current handlers on to
        /// each ResourceCompiler they create.
        /// </summary>
        public event EventHandler<BuildEventLog> OutPutEvent;
        /// <summary>
        /// Per-item compile results. The constructor subscribes CompileMain_CompileResultEvent, so
        /// each raised result is also stored in compileMessages.
        /// </summary>
        public event EventHandler<CompileResultLog> CompileResultEvent;

        public CompileMain()
        {
            // This subscription is part of the delegate that Compile later attaches to
            // ResourceCompiler. Results raised by the resource compiler therefore reach
            // compileMessages as well.
            this.CompileResultEvent += this.CompileMain_CompileResultEvent;
        }

        private void CompileMain_CompileResultEvent(object sender, CompileResultLog e)
        {
            // Any message added here, warning or error, makes GetExitCode return
            // CompileFailedHaveBug for the current run.
            this.compileMessages.Add(e.CompileMessage);
        }

        /// <summary>
        /// 编译消息列表。
        /// </summary>
        public ConcurrentBag<CompileResultMessage> CompileMessages
        {
            get => this.compileMessages;
            set => this.compileMessages = value;
        }


        /// <summary>
        /// Returns FAIL on the early checks or when FillProject fails. Otherwise the result depends
        /// on GetExitCode, which ranks collected messages above the success flag.
        /// </summary>
        public CompileResultCode Compile(HMIProject prj)
        {
            // A fresh bag, so messages from an earlier run do not change this run's exit code.
            this.compileMessages = new ConcurrentBag<CompileResultMessage>();
            // Runs before the compilability check, so its changes to the project and the generated
            // folder stay in place even when the check below returns FAIL.
            this.DoBeforeCompile(prj);
            var resourceCompiler = new ResourceCompiler();
            // Adding a delegate copies its invocation list as it is now. Handlers subscribed to
            // OutPutEvent after this line are not forwarded to this resource compiler.
            resourceCompiler.OutPutEvent += this.OutPutEvent;
            resourceCompiler.CompileResultEvent += this.CompileResultEvent;

            #region 判断项目是否可编译（横竖屏、工程名非法字符）
            // Checks screen orientation and illegal characters in the project name. FAIL stops the
            // compile before any shape or variable data is written.
            var isCanCompile = resourceCompiler.IsCanComplie(prj);
            if (isCanCompile == CompileResultCode.FAIL)
            {
                return CompileResultCode.FAIL;
            }
            #endregion

            // FillProject returns false only when the CodeSys or Omron data fails its limits. No
            // compile check runs in that case.
            if (this.FillProject(prj)==false)
            {
                return CompileResultCode.FAIL;
            }
            var builder = new SubBuilderMgr();

            //国际化排序
            try
            {
                var stw = Stopwatch.StartNew();
                // A failure here does not stop the compile. The catch raises a CompileResultEvent,
                // which lands in compileMessages, so the run can end at best with
                // CompileFailedHaveBug.
                resourceCompiler.LangResourceCompiler(prj);
                LogNet.Info($" 国际化排序耗时{stw.Elapsed.TotalSeconds}");
            }
            catch (Exception e)
            {
                LogNet.Error("编译失败，国际化字库.h文件生成失败。\n"+e.Message);
                this.CompileResultEvent(this, new CompileResultLog(new CompileResultMessage
                {
                    ErrorType = ResultMessageType.Error,
                    FileName = "公用",
                    Path = "系统设置 | 语言管理",
                    UnitIdRef = "",
                    ErrorMessage = $"编译失败，国际化字库.h文件生成失败。\n{e.Message}"
                }));
            }
            LogNet.Info("HMI组态软件PC端工程编译开始");
            // Runs the handler chain from CreatChecker. With false, GetExitCode(false) gives
            // CompileFailedHaveBug if any message was collected, and FAIL otherwise.
            var result = CompileCheck.Check(prj, this.CreatChecker());

            if (result == false)
            {
                return GetExitCode(result);
            }

            // Builds the sub-builder outputs only after the checks have passed.
            builder.Build(prj);

            //不是所有系列支持nandflash,所有从侧面来判断
            var hasNandFlash = prj.PlatFormSetUnit.HasNandFlash;
            // Image resources are processed only on platforms with NandFlash. A failure there is
            // logged but does not change the result.
            if (hasNandFlash)
            {
                //处理图片资源
                if (!resourceCompiler.ProcessResourceStore(prj))
                {
                    LogNet.Error("图片资源处理失败！");
                }
            }

            //创建工程文件版本管理，基于MD5
            // The only failure after building that sets result to false. It goes through
            // OutPutEvent rather than CompileResultEvent, so it does not add to compileMessages.
            if (!ModulesManager.Prj.CreationMD5InfoFiles())
            {
                LogNet.Error("MD5摘要文件创建失败！");
                this.OutPutEvent(this, new BuildEventLog(BuiderType.PrjBuilder) { ErrorType = ResultMessageType.Error, ErrorMessage = "编译失败，无法创建MD5信息文件" });
                result = false;
                return GetExitCode(result);
            }

            //DownloadCommunicationConfig
            for (int i = 0; i < ModulesManager.Prj.OperateDeviceTable.DownloadCommunicationConfig.Length; i++)
            {
                // Clears every download communication flag once the MD5 files exist.
                ModulesManager.Prj.OperateDeviceTable.DownloadCommunicationConfig[i] = false;
            }
            LogNet.Info("HMI组态软件PC端工程编译结束");

            #region 需要编译的窗口或者元件注册
            var needCompileFileDirs = new List<string>();
            var allScreens = prj.ScreenUnit.AllScreens;
            // Only screens marked Modal or NeedToCompile are registered. Their screen paths become
            // the list stored on ModulesManager.Prj.NeedCompileFileDirsOnMCU.
            var targetScreens = allScreens.Where(win => win.Modal == true || win.NeedToCompile == true);
            foreach (var target in targetScreens)
            {
                needCompileFileDirs.Add(ProjectPath.Instance.GetScreenPath(target));
            }
            ModulesManager.Prj.NeedCompileFileDirsOnMCU = needCompileFileDirs;
            #endregion

            return GetExitCode(result);

            // Worked cases: succeed true with 0 messages gives OK. Succeed true with 1 message
            // gives CompileFailedHaveBug. Succeed false with 0 messages gives FAIL.
            CompileResultCode GetExitCode(bool succeed)
            {
                if (this.compileMessages.Count != 0)
                {
                    return CompileResultCode.CompileFailedHaveBug;//编译成功，但有错误（warning）
                }
                else
                {
                    return succeed ? CompileResultCode.OK : CompileResultCode.FAIL;
                }
            }
        }


        /// <summary>
        /// 编译前进行的准备工作。
        /// </summary>
        /// <param name="prj"></param>
        private void DoBeforeCompile(HMIProject prj)
        {
            #region 设置数据路弟傲亚绽嬗蟊摺
            // Each screen unit is null-checked on its own, so a project without sub or common
            // screens still goes through the remaining steps.
            var screens = prj.ScreenUnit;
            if (screens != null)
            {
                screens.CheckDataSimpleChannelSetOrder(false);
            }

            var subscreens = prj.SubScreenUnit;
            if (subscreens != null)
            {
                subscreens.CheckDataSimpleChannelSetOrder(false);
            }

            var commons = prj.CommonScreenUnit;
            if (commons != null)
            {
                commons.CheckDataSimpleChannelSetOrder(false);
            }
            #endregion

            #region 设置通讯连接
            this.CheckDataSimpleChannelSetOrder(prj);
            #endregion

            #region 添加拼音输入法按钮
            // The following steps change the project in place, before FillProject serializes it.
            this.AddPinYinControl(prj);
            #endregion

            #region 根据LongIndex设置系统寄存器
            // Adds the system register controls on all four screen units, including the bottom
            // screen unit.
            this.SetSystemRegister(prj);
            #endregion

            #region 设置通针系统参数
            // Also deletes and recreates the generated folder. It must stay before FillProject,
            // which writes into that folder.
            this.SetGsystemSet(prj.GlobalData.GSysSetUnit);
            #endregion

            #region 设置栏目字段编码
            if (prj.OperationRecodeInfo!=null)
            {
                this.SetOperationRecordSet(prj.OperationRecodeInfo);
            }
            #endregion

            #region 设置OPCUAServer节点Id
            // The null check reads ModulesManager.Prj, while SetOpcuaServerNodeId is given prj and
            // itself reads the tree from ModulesManager.Prj.
            if (ModulesManager.Prj.OpcuaServerTreeBase != null)
            {
                this.SetOpcuaServerNodeId(prj);
            }
            #endregion
        }

        /// <summary>
        /// 设置通讯连接
        /// </summary>
        /// <param name="prj"></param>
        private void CheckDataSimpleChannelSetOrder(HMIProject prj)
        {
        }

        /// <summary>
        /// 设置OPCUAServer节点Id
        /// </summary>
        private void SetOpcuaServerNodeId(HMIProject prj)
        {
            // Both values are passed to LoopBuild. The root node itself is always given NodeId
            // 100.
            short scrollLehgth = 100;
            int root = 100;
            var opcNodeTree = ModulesManager.Prj.OpcuaServerTreeBase;
            opcNodeTree.NodeId = root;
            if (opcNodeTree.ChildrenNode != null)
            {
                // Children are numbered only when the root has a ChildrenNode list.
                LoopBuild(opcNodeTree, scrollLehgth, root);
            }
        }

        /// <summary>
        /// 添加拼音输入法按钮
        /// </summary>
        private void AddPinYinControl(HMIProject prj)
        {
            // The same call runs on the main, sub, common and bottom screen units, skipping any
            // that are null.
            var screens = prj.ScreenUnit;
            if (screens != null)
            {
                //复杂控件的引用本质是本地的变量引用
                screens.AddPinYinKeyboard();
            }
            var subscreens = prj.SubScreenUnit;
            if (subscreens != null)
            {
                subscreens.AddPinYinKeyboard();
            }

            var commons = prj.CommonScreenUnit;
            if (commons != null)
            {
                commons.AddPinYinKeyboard();
            }

            var bottoms = prj.ScreenBottomUnit;
            if (bottoms != null)
            {
                bottoms.AddPinYinKeyboard();
            }
        }

        /// <summary>
        /// 设置系统寄存器以及对应偏移
        /// 从Data+ Reference无法获取对应的系统寄存器控件，只能用比较笨的方法，根据intIndex主动查找
        /// </summary>
        /// <param name="prj"></param>
        private void SetSystemRegister(HMIProject prj)
        {
            // The same call runs on all four screen units, skipping any that are null.
            var screens = prj.ScreenUnit;
            if (screens != null)
            {
                screens.AddSystemRegister();
            }
            var subscreens = prj.SubScreenUnit;
            if (subscreens != null)
            {
                subscreens.AddSystemRegister();
            }

            var commons = prj.CommonScreenUnit;
            if (commons != null)
            {
                commons.AddSystemRegister();
            }

            var bottoms = prj.ScreenBottomUnit;
            if (bottoms != null)
            {
                bottoms.AddSystemRegister();
            }
        }

        /// <summary>
        /// 设置通针系统参数
        /// </summary>
        /// <param name="gSysSet"></param>
        private void SetGsystemSet(GSysSet gSysSet)
        {
            // Wipes the whole generated folder, with retries, and recreates it. Everything
            // generated in this run starts from an empty folder.
            this.SafeDeleteDirectory(ProjectPath.Instance.GeneratedFolder);//先清空代码目录

            DirectoryInfo dircode = new DirectoryInfo(ProjectPath.Instance.GeneratedFolder);
            if (dircode.Exists == false)
            {
                dircode.Create();
            }
            // The flag blocks below each delete their directory before recreating it, so the
            // directory always ends empty. When several blocks target the same directory, it is
            // recreated more than once.
            var env = gSysSet.EnvSet;
            #region 检查标记目录
            // For CrossScreenFlag true with no master flags, only this block prepares the "none"
            // flag directory, because the next block's condition is false.
            if (env.CrossScreenFlag) {
                string filepath = ProjectPath.Instance.GetGenerateScreenFlagDirectoryName("none");
                this.SafeDeleteDirectory(filepath);
                DirectoryInfo dir = new DirectoryInfo(filepath);
                if (dir.Exists == false)
                {
                    dir.Create();
                }
                env.IsSetGenerateScreenFlag = true;
            }

            #region 弹出窗口替换的窗口在不使用共用区的情况下，需要单独创建目录
            // Runs whenever CrossScreenFlag is false or any master flag is set. For example,
            // CrossScreenFlag true with MasterBottomFlag true runs the block above, this one and
            // the bottom block below.
            if (!env.CrossScreenFlag || env.MasterBottomFlag || env.MasterSubScreenFlag || env.MasterCommonScreenFlag)
            {
                string filepath = ProjectPath.Instance.GetGenerateScreenFlagDirectoryName("none");
                this.SafeDeleteDirectory(filepath);

                DirectoryInfo dir = new DirectoryInfo(filepath);
                if (dir.Exists == false)
                {
                    dir.Create();
                }
                env.IsSetGenerateScreenFlag = true;
            }
            #endregion

            // Passing true selects the common-area flag directory and sets its own
            // IsSetCommonGenerateScreenFlag, apart from the screen flag.
            if (env.MasterCommonScreenFlag == true) 
            {
                string filepath = ProjectPath.Instance.GetGenerateScreenFlagDirectoryName("none", true);
                this.SafeDeleteDirectory(filepath);

                DirectoryInfo dir = new DirectoryInfo(filepath);
                if (dir.Exists == false)
                {
                    dir.Create();
                }
                env.IsSetCommonGenerateScreenFlag = true;
            }
            if (env.MasterSubScreenFlag == true)
            {
                string filepath = ProjectPath.Instance.GetGenerateScreenFlagDirectoryName("none");
                this.SafeDeleteDirectory(filepath);

                DirectoryInfo dir = new DirectoryInfo(filepath);
                if (dir.Exists == false)
                {
                    dir.Create();
                }
                env.IsSetGenerateScreenFlag = true;
            }
            // The bottom screen uses its own flag directory and its own IsSetScreenBottomFlagDir
            // flag.
            if (env.MasterBottomFlag == true) 
            {
                string filepath = ProjectPath.Instance.GetGeneratedScreenBottomFlag();
                this.SafeDeleteDirectory(filepath);

                DirectoryInfo dir = new DirectoryInfo(filepath);
                if (dir.Exists == false)
                {
                    dir.Create();
                }
                env.IsSetScreenBottomFlagDir = true;
            }
            #endregion

            #region 验证环境参数的设置是经过检查
            // Maps the check mode to the numeric code written to the environment settings: 0 none,
            // 1 parity, 2 CRC16, 3 CRC32. Any other value falls back to 0.
            switch (gSysSet.CommSet)
            {
                case VerifyCom.NoCheck: env.VerifyCom = 0; break;
                case VerifyCom.ParityCheck: env.VerifyCom = 1; break;
                case VerifyCom.CRC16Check: env.VerifyCom = 2; break;
                case VerifyCom.CRC32Check: env.VerifyCom = 3; break;
                default: env.VerifyCom = 0; break;
            }
            #endregion
        }

        /// <summary>
        /// 设置 操作记录 栏目相关的信息。
        /// </summary>
        /// <param name="operationRecordSetUnit"></param>
        private void SetOperationRecordSet(OperationRecordSetUnit operationRecordSetUnit)
        {
            this.PreprocessOperationRecode(operationRecordSetUnit);
        }

        /// <summary>
        /// 栏目引用的数据可能会在界面被删除，或者已经不再是栏目对象，此时，应当把对应的数据通知清除。
        /// </summary>
        /// <param name="unit"></param>
        private void PreprocessOperationRecode(OperationRecordSetUnit unit)
        {
            // Keys 0 to 6 tag the signal data list and the six record column lists. They are used
            // only in log lines.
            var typeToDataListDic = new Dictionary<int, List<DataVarIdRef>>();
            typeToDataListDic.Add(0, unit.XinHaoSet.DataList);
            typeToDataListDic.Add(1, unit.JiLuSet.BanCi);
            typeToDataListDic.Add(2, unit.JiLuSet.DingDanHao);
            typeToDataListDic.Add(3, unit.JiLuSet.ChanPinHao);
            typeToDataListDic.Add(4, unit.JiLuSet.YongHu);
            typeToDataListDic.Add(5, unit.JiLuSet.SheBeiHao);
            typeToDataListDic.Add(6, unit.JiLuSet.BeiZhu);

            // A null list is skipped. Only lists that exist are pruned in place.
            foreach (var kvp in typeToDataListDic)
            {
                if (null == kvp.Value)
                {
                    continue;
                }

                LogNet.Info($"开始预处理{kvp.Key}号栏目");

                // Removals are collected first and applied after the inner loop, because removing
                // from a List during its foreach throws InvalidOperationException.
                var toRemoved = new List<DataVarIdRef>();
                foreach (var varIdRef in kvp.Value)
                {
                    // Entries with an empty reference are kept unchanged.
                    string reference = varIdRef.Reference;
                    if (string.IsNullOrEmpty(reference))
                    {
                        continue;
                    }

                    // Removed when the reference no longer resolves to a control, or resolves to
                    // something that is not a BaseSelectedControl.
                    var control = ModulesManager.Prj.GetControlByReference(reference);
                    if (null == control)
                    {
                        toRemoved.Add(varIdRef);
                        continue;
                    }
                    if (!(control is BaseSelectedControl))
                    {
                        toRemoved.Add(varIdRef);
                        continue;
                    }

                    // A control with no VarBaseUnit is kept. One whose variable unit is disabled
                    // is removed.
                    var varBaseUnit = (control as BaseSelectedControl).VarBaseUnit;
                    if (null == varBaseUnit)
                    {
                        continue;
                    }
                    if (!varBaseUnit.VariableUnitEnableFlag)
                    {
                        toRemoved.Add(varIdRef);
                    }
                }

                if (toRemoved.Count > 0)
                {
                    foreach (var item in toRemoved)
                    {
                        kvp.Value.Remove(item);
                        LogNet.Info($"移除了栏目{kvp.Key}中的无效数据引用{item.Reference}");
                    }
                }

            }
        }

        /// <summary>
        /// Records, for the control, every non-negative int index found in the page codes of its
        /// interactive shapes, data-area shapes and animation normal layers. Each index goes into
        /// map through AddVarBaseToVarMap, keyed with SubscreenScoped, the runtime id type and the
        /// control index. Nothing is added when the control has no VarBaseUnit.
        /// </summary>
        private void AddVarBaseFromShape(Dictionary<int, Dictionary<int, int>> map, BaseSelectedControl ctrl)
        {
            var varBase = ctrl.VarBaseUnit;
            // Lazy iterator. A null dataTypeIdUnit or a null ConvertIntIndex result yields
            // nothing, and negative indexes are dropped.
            IEnumerable<int> getAllIntIndex(PageCode code)
            {
                var dtidlist = code.dataTypeIdUnit;

                if (dtidlist != null)
                {
                    foreach (var item in dtidlist)
                    {
                        var intIndexs = item.ConvertIntIndex();
                        if (intIndexs != null)
                        {
                            foreach (var i in intIndexs)
                            {
                                if (i >= 0)
                                {
                                    yield return i;
                                }
                            }
                        }
                    }
                }
            }

            // The varBase check sits inside the loops, so with a null VarBaseUnit the indexes are
            // still enumerated but nothing reaches map.
            foreach (var io in ctrl.AllInteractShape)
            {
                var code = io.PageCode;
                foreach (var intIndex in getAllIntIndex(code))
                {
                    if (null != varBase)
                    {
                        this.AddVarBaseToVarMap(map, ctrl.SubscreenScoped, intIndex, varBase.RuntimeRdUnit.IdType, ctrl.Index);
                    }
                }
            }

            foreach (var dao in ctrl.AllDataAreaShape)
            {
                var code = dao.PageCode;
                foreach (var intIndex in getAllIntIndex(code))
                {
                    if (null != varBase)
                    {
                        this.AddVarBaseToVarMap(map, ctrl.SubscreenScoped, intIndex, varBase.RuntimeRdUnit.IdType, ctrl.Index);
                    }
                }
            }

            // Only shapes with a BaseAnimation contribute, and only the layers that carry
            // AnimationIoInfo.
            foreach (var shape in ctrl.AllShape)
            {
                if (shape == null)
                {
                    continue;
                }
                if (shape.BaseAnimation != null)
                {
                    foreach (var normalLayer in shape.BaseAnimation.NormalLayerList)
                    {
                        if (normalLayer.AnimationIoInfo != null)
                        {
                            var code = normalLayer.AnimationIoInfo.PageCode;
                            foreach (var intIndex in getAllIntIndex(code))
                            {
                                if (null != varBase)
                                {
                                    this.AddVarBaseToVarMap(map, ctrl.SubscreenScoped, intIndex, varBase.RuntimeRdUnit.IdType, ctrl.Index);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Schedules shape and screen file writes for every screen and copies each screen's page
        /// scripts to the download folder. It also queues, per screen, a task that checks the
        /// collected variable references against the screen's runtime map.
        /// </summary>
        private void DoShapeCompile(HMIProject prj)
        {
            // Runs before any screen is processed, so subscreen data is extracted from the global
            // references first.
            SubScreenCollectOptimization.Instance.ExtractSubScreenFromGlobalReference();

            var config = prj.Config.ScreenCompileConfig;
            // The preferred task count is raised to twice the configured number for this method
            // and set back to the fixed value 4 at the end.
            var taskNum = config.TaskNumber * 2;
            TaskScheduler.PreferTaskNum = taskNum;
            var taskList = new List<Task>();

            // Declared as null first so the lambda can call itself for UnionShape children. C#
            // does not allow a lambda to refer to its own variable in its initializer.
            Action<BaseShape> saveShape = null;
            saveShape = shape => {
                var variableSave = shape.PageCode.dataTypeIdUnit;

                // With variable compression off, no variable data is passed with the shape file.
                if (!prj.Config.VariableCompileConfig.VariableCompress)
                {
                    variableSave = null;
                }

                TaskScheduler.Schedule(() => {
                    BinaryDataWorker.AddShapeFile(ProjectPath.Instance.GetObjPath(prj, shape), this.FileFormatter, shape.PageCode, variableSave, () => null);
                });
                // Union shapes are written as well as each nested shape, recursing to any depth.
                if (shape is UnionShape cshape)
                {
                    foreach (var s in cshape.ShapeList)
                    {
                        saveShape(s);
                    }
                }
            };


            foreach (var screen in prj.ScreenUnit.AllScreens)
            {
                // Pooled maps: map collects the control references and cm records ids already
                // reported. Both are recycled by the check task below, not by this loop.
                var map = MapPool.GetMap<int, Dictionary<int, int>>();
                var cm = MapPool.GetMap<int, int>();
                MapPool.Add(map);
                MapPool.Add(cm);
                // Plain shapes are only saved. Selected controls also feed map and add their shape
                // tasks to taskList.
                foreach (var item in screen.ShapeList)
                {
                    saveShape(item);
                }
                foreach (var comp in screen.BaseChildControlList)
                {
                    if (comp is BaseSelectedControl ctrl)
                    {
                        saveShape(ctrl.BaseShape);
                        this.AddVarBaseFromShape(map, ctrl);
                        this.GetShapeTask(ctrl.BaseShape, taskList);
                    }
                }
                // Scheduled after all controls of the screen have filled map, so the check reads a
                // complete map for this screen.
                taskList.Add(TaskScheduler.Schedule(() => {
                    var dic = screen.GetVarRuntimeBaseMap();

                    foreach (var f in map)
                    {
                        foreach (var f1 in f.Value)
                        {
                            var id = f1.Key;
                            var uniqueIndex = f1.Value;
                            // An id missing from the screen map is logged once per screen, because
                            // cm stores -1 for it. A present id whose UniqueIndex matches no entry
                            // is logged on every occurrence.
                            if (!dic.TryGetValue(id, out var baseList))
                            {
                                if (!cm.ContainsKey(id))
                                {
                                    var var = prj.VarUnit.GetVarRuntimeBase(id);
                                    LogNet.Error($"图符Id:{id}在变量{var}上有引用,但并不存在引用列表里" + new StackTrace(true));
                                    cm.Add(id, -1);
                                }
                                continue;
                            }
                            var find = false;
                            foreach (var b in baseList)
                            {
                                if (uniqueIndex == b.UniqueIndex)
                                {
                                    find = true;
                                    break;
                                }
                            }
                            if (find == false)
                            {
                                LogNet.Error($"图符Id:{id}在变量{prj.VarUnit.GetVarRuntimeBase(id)}上有引用,但并不存在引用列表里,screenId={screen.Index}" + new StackTrace(true));
                            }
                        }
                    }
                    MapPool.Recycle(map);
                    MapPool.Recycle(cm);
                }));
                // Both screen files use the screen index plus the type's ExtendName, and a format
                // tag made of ScreenFileFormat followed by compileVersion.
                taskList.Add(TaskScheduler.Schedule(() => BinaryDataWorker.AddScreenFile(ProjectPath.Instance.GetGeneratedPath(ProjectPath.Instance.ChildPaths.Obj_Screen, screen) + $"{screen.Index}{ScreenDataInfo.ExtendName}", prj.Config.ScreenCompileConfig.ScreenFileFormat.ToString() + compileVersion, screen.ScreenDataInfo, () => new ScreenDataInfo())));
                taskList.Add(TaskScheduler.Schedule(()=> BinaryDataWorker.AddScreenFile(ProjectPath.Instance.GetGeneratedPath(ProjectPath.Instance.ChildPaths.Obj_Screen, screen) + $"{screen.Index}{ScreenSubScreenData.ExtendName}", prj.Config.ScreenCompileConfig.ScreenFileFormat.ToString() + compileVersion, screen.ScreenSubScreenData, () => new ScreenSubScreenData())));

                var genPath = ProjectPath.Instance.GetGeneratedScreenPath(screen);

                // Copies only files that exist, keeping the file name and overwriting any earlier
                // copy in the download folder.
                void CopyFile(string path)
                {
                    if (File.Exists(path))
                    {
                        var fileInfo = new FileInfo(path);
                        fileInfo.CopyTo(Path.Combine(ProjectPath.Instance.DownloadFolder, fileInfo.Name), true);
                    }
                }

                CopyFile(Path.Combine(genPath, $"{screen.Index}_Page.js"));

                // The tags script is copied only when variable signatures are enabled.
                if (ModulesManager.Prj.SystemConfig.IsUseVariableSingnature)
                {
                    CopyFile(Path.Combine(genPath, $"{screen.Index}_Page_Tags.js"));
                }
            }
            TaskScheduler.PreferTaskNum = 4;
        }

        /// <summary>
        /// Same write as saveShape in DoShapeCompile, but it reads ModulesManager.Prj and records
        /// each scheduled task in taskList. Union shapes recurse through their nested shapes.
        /// </summary>
        private void GetShapeTask(BaseShape shape, List<Task> taskList)
        {
            var variableSave = shape.PageCode.dataTypeIdUnit;

            if (!ModulesManager.Prj.Config.VariableCompileConfig.VariableCompress)
            {
                variableSave = null;
            }
            taskList.Add(TaskScheduler.Schedule(() => BinaryDataWorker.AddShapeFile(ProjectPath.Instance.GetObjPath(ModulesManager.Prj, shape), this.FileFormatter, shape.PageCode, variableSave, () => null)));
            if (shape is UnionShape cshape)
            {
                foreach (var s in cshape.ShapeList)
                {
                    this.GetShapeTask(s, taskList);
                }
            }
        }

        /// <summary>
        /// 填充工程数据，此部分数据不会根据业务逻辑改变
        /// </summary>
        private bool FillProject(HMIProject prj)
        {
            // Shape compile runs first, so the screen files are queued before variable data is
            // resolved.
            this.DoShapeCompile(prj);

            // Filled by FullProjectDatavarInfo with every enumerated variable reference that has
            // variable info. Duplicates are kept.
            var totalList = new List<DataVarIdRef>();
            this.FullProjectDatavarInfo(prj, ref totalList);

            // Where never yields null, so an empty sequence reaches FillCodeSys when the project
            // has no CodeSys data.
            if (!this.FillCodeSys(prj, totalList.Where(s=>s.IdType == VarIdType.CodeSys)))
            {
                return false;
            }

            // These two returns are the only places where FillProject returns false.
            if (!this.FillOmron(prj, totalList.Where(s => s.IdType == VarIdType.Omron)))
            {
                return false;
            }

            #region OPC UA Server 配置
            //填充OPC UA Server 对象数据
            this.FillOpcuaServerRef(prj, totalList.Where(h => h.IdType != VarIdType.KeyboardPeopelUser).ToList());
            #region P2P地址表处理
            //设置P2P地址表版本号
            int p2pMappingNextVersion = 0;
            // The base for the next version is read from the stored NextVersion property.
            int p2pMappingCurrentVersion = prj.PrjComHolder.P2PDataAddrMapping_NextVersion;

            // ToList runs the query now. Left lazy, it would run after the table is cleared below
            // and find nothing. These mappings, whose device no longer resolves, are added back
            // after the rebuild.
            var noFileDevs = prj.PrjComHolder.P2PDataAddrMapping.Where(t => prj.CommDevsHolder.GetPrjDev(t.Dev) == null).ToList();

            //清空地址映射表
            for(int i = prj.PrjComHolder.P2PDataAddrMapping.Count - 1;i >= 0;i--)
            {
                // Clears the shared list in place from the end.
                prj.PrjComHolder.P2PDataAddrMapping.RemoveAt(i);
            }

            // The table is rebuilt from the P2P references only, after each reference is
            // normalized.
            foreach (var varidRef in totalList)
            {
                if (varidRef.IdType == VarIdType.P2P)//P2P变量
                {
                    //面引用元素（网址）数据覆盖
                    var prjDev = prj.CommDevsHolder.GetPrjDev(varidRef.P2PAddrMapping_Dev);
                    if (prjDev is PrjDevLocalP2P)
                    {
                        var localDev = prjDev as PrjDevLocalP2P;
                        var remoteDev = prj.CommDevsHolder.GetPrjDev(varidRef.P2PAddrMapping_RemoteDev) as PrjDevRemoteP2P;

                        // Swaps sides so the higher-ID station ends up as Dev. Example: local ID 2
                        // and remote ID 5 become Dev = remote. The remote area and register come
                        // from IndirectRefZhRsVarId's runtime address.
                        if(localDev.ID < remoteDev.ID)//对端ID大于本地站号
                        {
                            varidRef.P2PAddrMapping_Dev = remoteDev.Description;
                            varidRef.P2PAddrMapping_RemoteDev = localDev.Description;
                            varidRef.P2PAddrMapping_Area = varidRef.P2PAddrMapping_RemoteArea;
                            varidRef.P2PAddrMapping_Register = varidRef.P2PAddrMapping_RemoteRgister;
                            varidRef.P2PAddrMapping_RemoteArea = (ShapeP2PArea)varidRef.IndirectRefZhRsVarId.RuntimeAddress.nArea;
                            varidRef.P2PAddrMapping_RemoteRgister = varidRef.IndirectRefZhRsVarId.RuntimeAddress.nOffset.ToString();
                        }
                        
                    }
                    else if (prjDev is PrjDevRemoteP2P)
                    {
                        var remoteDev = prjDev as PrjDevRemoteP2P;
                        var localDev = prj.CommDevsHolder.GetPrjDev(varidRef.P2PAddrMapping_RemoteDev) as PrjDevLocalP2P;

                        // Mirror case: Dev is already remote, and the sides are swapped only when
                        // the local ID is higher. With equal IDs neither branch swaps.
                        if (localDev.ID > remoteDev.ID)//本地站号大于对端ID
                        {
                            varidRef.P2PAddrMapping_Dev = localDev.Description;
                            varidRef.P2PAddrMapping_RemoteDev = remoteDev.Description;
                            varidRef.P2PAddrMapping_Area = varidRef.P2PAddrMapping_RemoteArea;
                            varidRef.P2PAddrMapping_Register = varidRef.P2PAddrMapping_RemoteRgister;
                            varidRef.P2PAddrMapping_RemoteArea = (ShapeP2PArea)varidRef.IndirectRefZhRsVarId.RuntimeAddress.nArea;
                            varidRef.P2PAddrMapping_RemoteRgister = varidRef.IndirectRefZhRsVarId.RuntimeAddress.nOffset.ToString();
                        }
                    }
                    //添加数据地址映射表项
                    var p2pMapping = new DataAddrP2PMapping(varidRef);
                    // Every P2P reference adds one entry, swapped or not.
                    prj.PrjComHolder.P2PDataAddrMapping.Add(p2pMapping);
                }
            }

            if (noFileDevs != null)
            {
                foreach (var mapping in noFileDevs)
                {
                    prj.PrjComHolder.P2PDataAddrMapping.Add(mapping);
                }
            }
            //版本号设置
            if (prj.PrjComHolder.P2PDataAddrMapping.Count == 0 )
            {
                // Empty table: the version goes up by one only when CurrentVersion is 0. Example:
                // stored NextVersion 0 and CurrentVersion 0 gives 1. Otherwise the stored value is
                // kept.
                if(prj.PrjComHolder.P2PDataAddrMapping_CurrentVersion.Value == 0)
                {
                    //第一次版本号从1开始
                    p2pMappingNextVersion = p2pMappingCurrentVersion + 1;
                }
                else
                {
                    p2pMappingNextVersion = p2pMappingCurrentVersion;
                }
                prj.PrjComHolder.P2PDataAddrMapping_NextVersion = p2pMappingNextVersion;
            }
            else
            {
                List<DataAddrP2PMapping> mappingList = new List<DataAddrP2PMapping>();
                // Only local P2P devices are taken. Mappings whose Dev matches none of their
                // descriptions are dropped, and a mapping is added once for each device with a
                // matching description.
                var devs = prj.CommDevsHolder.GetPrjDevices(true, (dev) =>
                {
                    if (dev is PrjDevLocalP2P)
                        return true;
                    else
                        return false;
                }, null, null);

                if(devs.Count > 0)
                {
                    foreach (var mapping in prj.PrjComHolder.P2PDataAddrMapping)
                    {
                        foreach (var dev in devs)
                        {
                            if (mapping.Dev == dev.Description)
                            {
                                mappingList.Add(mapping);
                            }
                        }
                    }
                }
                
                prj.PrjComHolder.P2PDataAddrMapping = mappingList;
                // A non-empty table always raises the version. For example, a stored 3 becomes 4.
                // The table is then written to the P2P mapping JSON file.
                p2pMappingNextVersion = p2pMappingCurrentVersion + 1;
                prj.PrjComHolder.P2PDataAddrMapping_NextVersion = p2pMappingNextVersion;
                //写P2P地址表.json
                string fname = ProjectPath.Instance.P2pDataAddrMappingFile;
                JsonDataHelp.SaveDataToJsonFile(fname, prj.PrjComHolder.P2PDataAddrMapping);
            }
            #endregion
            #endregion

            var sampleDataInfo = prj.ModulesDevs.SampleDataInfo.Value;
            // Keys are copied with ToList, so disabled groups can be removed while looping.
            foreach (var key in sampleDataInfo.GroupDic.Keys.ToList())
            {
                var dat = sampleDataInfo.GroupDic[key];
                if (!dat.Enable)
                {
                    sampleDataInfo.GroupDic.Remove(key);
                }
            }

            // 计算NandFlash编译结果的校验值
            var savePath = ProjectPath.Instance.SaveCheckPath;

            int MaxPptImgCount = prj.Config.ScreenCompileConfig.PPtImgCommonCount;// 公用区的图片个数

            short index = 0;
            // Each PPT is saved with the running image offset of its screen. Example: PPTs with 3
            // and 2 images get offsets 0 and 3, and the screen total is 5. The largest screen
            // total is kept.
            foreach (var screen in prj.ScreenUnit.AllScreens)
            {
                var ppts = screen.GetAllPPTShapesIncludeSubScreenPPts;
                short tmpindex = 0;
                foreach (var ppt in ppts)
                {
                    BinaryDataWorker.AddSaveFile(new PPTShapeSaveInfo(ppt, tmpindex), ProjectPath.Instance.GetGenerateSavePath(ppt), prj.GenerateScreenBmpSaveFormat);
                    tmpindex += ppt.ImageCount;
                }
                // tmpindex is a short, so it wraps around if the total image count goes past 32767.
                index = Math.Max(index, tmpindex);
            }

            // The common image count can only grow, never shrink, across compiles.
            MaxPptImgCount = Math.Max(MaxPptImgCount, index);
            prj.Config.ScreenCompileConfig.PPtImgCommonCount = MaxPptImgCount;


            // 写保持动作基准点
            BinaryDataWorker.AddFile(prj.GetGeneratedPath(ProjectPath.Instance.KeepActionBasePath), () => {
                // Writes SiteX, SiteY, SiteYear and SiteMonth in that order. The 16 is only the
                // stream's starting capacity.
                var stream = new MemoryStream(16);
                var writer = new BinaryWriter(stream);
                writer.Write(prj.ModulesConfig.RtcDateHold.SiteX);
                writer.Write(prj.ModulesConfig.RtcDateHold.SiteY);
                writer.Write(prj.ModulesConfig.RtcDateHold.SiteYear);
                writer.Write(prj.ModulesConfig.RtcDateHold.SiteMonth);
                return stream;
            });

            // The factory saves the project and builds MD5 data for every file in the download
            // folder. It returns null instead of header bytes if creating the MD5 info files
            // fails. Otherwise it saves the compile version and returns the project header bytes.
            BinaryDataWorker.AddFile(savePath, () => {
                ProjectPath.Instance.SaveProject(prj);//保存工程，如果工程已经保存就不会再保存了
                LogNet.Info("调用保存工程模块保存成功");

                LogNet.Info("MD5信息文件生成中...");
                var dirInfo = new DirectoryInfo(ProjectPath.Instance.DownloadFolder);
                foreach (var n in dirInfo.GetFiles())
                {
                    MD5Manager.GeneraterMd5Info(ProjectPath.Instance.DownloadFolder, "MD5_Project.md5", n);
                }

                //质硗计Bottomshape频引弦玫腡f
                ProjectPath.Instance.MakeBottomShapeStyle();
                if (!ModulesManager.Prj.CreationMD5InfoFiles())
                {
                    LogNet.Error("MD5摘要文件创建失败！");
                    return null;
                }

                var path = ProjectPath.Instance.HeaderFile;
                ProjectFileHeaderFile fileHeader = new ProjectFileHeaderFile(ModulesManager.Prj.DevUnit.RuntimeValue, ScreenRunControl.NullTotal);
                PrjCompileVersionSaveUtil.Instance.SaveVersion(path);
                return fileHeader.GetBytes();
            });

            #region P2P可预连接设备
            var configFilePath = ProjectPath.Instance.P2pConfig;
            var p2pConfigList = prj.PrjComHolder.P2P_ConnectConfig;

            var localList = new List<PrjDevLocalP2P>();
            // Only devices in P2P_Active mode are listed in the pre-connect file. The raw
            // P2P_ConnectConfig is written to a second JSON file in the download folder.
            foreach (var item in prj.CommDevsHolder.GetPrjDevices(true,(dev)=> { return true; }, new ShapeCommMode[] { ShapeCommMode.P2P_Active }, null))
            {
                localList.Add(item as PrjDevLocalP2P);
            }
            var p2pConfigJson = new ProjectPreConnectConfigFile(localList);

            //生成p2pConfig.json到download文件夹下
            JsonDataHelp.SaveDataToJsonFile(configFilePath, p2pConfigJson);
            //将c#对象集合数据写入json文件
            JsonDataHelp.SaveDataToJsonFile(ProjectPath.Instance.P2pConfigDownLoadFile, p2pConfigList);
            #endregion

            // Created here because the deferred report block below fills and writes it.
            var fnt = new FntUnit();
            #region 图片序列化,本地路径序列化
            var projectImages = ModulesManager.Prj.ImageHolder.GetPrjImages();
            List<PrjImage> images = new List<PrjImage>() ;
            images.AddRange(projectImages);
            DownloadImageManager dim = new DownloadImageManager();
            // Fills the static DownloadImageManager.ImageIds with the images in use. Only those
            // are split by format and saved.
            dim.GetImageList(images);//将实际使用到的图片放到downloadimagemanager的静态变量中
            List<PrjImage> allImage = new List<PrjImage>();
            allImage.AddRange(DownloadImageManager.ImageIds.Values);
            List<PrjImage> png = new List<PrjImage>();
            List<PrjImage> jpg = new List<PrjImage>();
            List<PrjImage> bmp = new List<PrjImage>();
            List<PrjImage> others = new List<PrjImage>();
            List<PrjImage> gif = new List<PrjImage>();
            JPGImageSaveToDownFile.GetIsNeedCopyImage(allImage, png, jpg, bmp, others,gif);
            ModulesManager.Prj.GifSave2Nandflash.BuildSavePng(png, FmtType.PNG);
            ModulesManager.Prj.GifSave2Nandflash.BuildSaveGifJpeg(gif);
            ModulesManager.Prj.GifSave2Nandflash.BuildSaveJpeg(jpg);
            // BMP images and images of other formats are both saved in BMP format.
            ModulesManager.Prj.GifSave2Nandflash.BuildSave(bmp, FmtType.BMP);
            ModulesManager.Prj.GifSave2Nandflash.BuildSave(others, FmtType.BMP);
            #endregion

            #region 获取数据量最大的项目报表的报表变量个数
            {
                var reportTables = prj.ProjectReportFormUnit.ReportTables;
                // Stays 0 when there are no report tables. The report size file below is then not
                // written.
                int appReportMaxNumber = 0;
                foreach (var reportTable in reportTables)
                {
                    if (appReportMaxNumber < reportTable.ItemList.Count)
                        appReportMaxNumber = reportTable.ItemList.Count;
                }

                // The actions queued with AddWhenEnd run when BinaryDataWorker reaches its end
                // stage, not at this point in FillProject.
                BinaryDataWorker.AddWhenEnd(() =>
                {
                    if (prj.GlobalData.GSysSetUnit.EnvSet.Standard.Value == StandardTypeEnum.SingCrystalII)
                    {
                        // The font file is written only for the SingCrystalII standard with more
                        // than 300 items in one report. It holds the library, the format, the
                        // count of the fixed 16 sizes and then each size.
                        if (appReportMaxNumber > 300)
                        {
                            fnt.FontCorlLib = ModulesManager.Prj.FontCorlLib;
                            var tagValue = new List<int> { 8, 13, 16, 19, 20, 22, 24, 25, 26, 27, 30, 32, 40, 48, 56, 64 };
                            fnt.CharFontTypes = tagValue;
                            BinaryDataWorker.AddFile(ProjectPath.Instance.GetGeneratedPath(ProjectPath.Instance.FntPath), () =>
                            {
                                if (fnt == null)
                                    return null;
                                var stream = new MemoryStream(fnt.FileLength);
                                var writer = new BinaryWriter(stream);
                                writer.Write(fnt.FontCorlLib);
                                writer.Write(fnt.FileFormat);
                                writer.Write(fnt.CharFontTypes.Count);
                                for (int i = 0; i < fnt.CharFontTypes.Count; i++)
                                {
                                    writer.Write(fnt.CharFontTypes[i]);
                                }
                                return stream;
                            });
                        }
                    }

                    AppLogicHelp.CopyDirectory("BIN", "User_Bin", false);
                    {
                        var hmidir = new DirectoryInfo(ProjectPath.Instance.GeneratedFolder);
                        if (!hmidir.Exists)
                        {
                            hmidir.Create();
                        }
                        // The generated folder is recreated if missing before the report size file
                        // is written.
                        if (appReportMaxNumber > 0)
                        {
                            using (var fileWriter = File.CreateText(ProjectPath.Instance.ReportMaxNumberFile))
                            {
                                fileWriter.WriteLine(BuildTool.Build6409Bin.AppReportMaxNumber + appReportMaxNumber);
                            }
                        }
                    }
                });
            }

            #endregion

            #region Initlogic文件生成

            var outputFilePath = "";

            // Only the HMIBC hardware type gets an output folder name. Every other type passes an
            // empty string.
            switch (prj.PlatFormSetUnit.HMIType)
            {
                case HMIHardwareType.HMIBC:
                    outputFilePath ="HMIBC";
                    break;
                default:
                   
                    break;
            }

            var initLogic = new GenerateInitLogic();
            initLogic.InitializationLogic(prj, outputFilePath);

            #endregion

            #region 拷贝自定义文件到下载目录
            BinaryDataWorker.AddWhenEnd(() => this.CopyCustomerZipFileToDownLoadDir(prj));
            #endregion

            #region 写HMI头文件
            BinaryDataWorker.AddWhenEnd(() => prj.TheProjectLogicData.HMIHeaderFile.WriteHmiProject(prj));
            #endregion

            #region 生成0_Page.bin,不确定什么时候加载,放在此处...
            // Progress 84 is reported before the Init0 page file is created.
            this.OutPutEvent(this, new BuildEventLog(BuiderType.AppLogicBuilder) { MessageType = BuildEventType.Message, Message = Language.Instance["L_BuildProgressBar_ReferenceFileProcessing"], Progress = 84, FileType = ProjectFileType.NlzFile, FileName = EnumFileName.Init0Page, UnitId = "" });
            
            List<string> screenInit0 = ProjectPath.Instance.GetScreenInit0();//数据伺峡饰募
            ScreenInit0FileManager.CreateScreenInit0File(screenInit0);
            #endregion

            #region 生成FontSize.bin
            // Copies A and B now, so the deferred writer uses the values as they are at this
            // point.
            var fontSize = new FontSizeInfo()
            {
                Value = new FontSizeInfoValue()
                {
                    A = prj.PrjFont.FontSizeInfo.Value.A,
                    B = prj.PrjFont.FontSizeInfo.Value.B,
                }
            };
            BinaryDataWorker.AddWhenEnd(() =>
            {
                FileStream fs = new FileStream(ProjectPath.Instance.GetGeneratedPath(ProjectPath.Instance.FontSizePath), FileMode.OpenOrCreate);
                BinaryWriter bw = new BinaryWriter(fs);
                // B is written before A, and that order is the file layout.
                bw.Write(fontSize.Value.B);
                bw.Write(fontSize.Value.A);
                fs.Close();
                bw.Close();
            });
            #endregion

            #region 生成安装数据和修改数据所需要用到的计划任务通道配置json文件

            string chTaskFilePath = ProjectPath.Instance.ChTaskJsonFile;
            ChannelTasksSet cts = new ChannelTasksSet();
            // Frequency and the NotScreenByChs list come only from the first channel of the first
            // station.
            cts.Frequency = prj.Communications.Stations.FirstOrDefault().Channels.FirstOrDefault().ChannelTasks.Frequency;
            var NotScreenByChs = prj.Communications.Stations.FirstOrDefault().Channels.FirstOrDefault().ChannelTasks.NotScreenByChs;


            // Each listed variable becomes one task, with Name from the variable info's Value and
            // Data from its description.
            foreach (var item in NotScreenByChs)
            {
                var DataVarInfo = prj.VarUnit.GetVarInfo(item);
                ChannelTasksSet.ChannelTask chTask = new ChannelTasksSet.ChannelTask();
                chTask.Name = DataVarInfo.Value;
                chTask.Data = DataVarInfo.Description.Value;
                cts.channelTaskList.Add(chTask);
            }
            JsonDataHelp.SaveDataToJsonFile(chTaskFilePath, cts);

            #endregion

            #region 生成随机触发默认值配置Json文件
            RandActResSet ras = new RandActResSet();
            // The random trigger default also comes from the first channel of the first station.
            ras.IninitialValue = prj.Communications.Stations.FirstOrDefault().Channels.FirstOrDefault().ChannelTasks.RandomActVar.Value;

            string randTriFilePath = ProjectPath.Instance.RandTriggerJsonFile;
            JsonDataHelp.SaveDataToJsonFile(randTriFilePath, ras);

            #endregion
            return true;
        }

        /// <summary>
        /// Walks every enumerated info item and its generated properties. IndirectRef, OpcUa and
        /// OpcDa ids first get their runtime base built from the assigned property. An id is added
        /// to totalList only when the project returns variable info for it.
        /// </summary>
        private void FullProjectDatavarInfo(HMIProject hMIProject, ref List<DataVarIdRef> totalList)
        {
            #region 获取所有枚举了的数据，用于填充工程的数据类型列表
            //1.1 获取工程   画面      的枚举
            //1.2 获取工程   画面元件的枚举
            var enumableInfos = hMIProject.EnumableInfos;
            for (int k = 0; k < enumableInfos.Count; k++)
            {
                var ir = enumableInfos[k];
                var props = ir?.GeneratedProperties;
                // Null items, null property lists and empty property lists are skipped.
                if (ir == null || props == null || props.Count == 0)
                {
                    continue;
                }

                foreach (var prop in props)
                {
                    var idRef = prop.ID;
                    if (idRef == null)
                    {
                        continue;
                    }

                    var varIdType = idRef.IdType;
                    //1.3 单一数据仅加载到工程的数据类型列表该数据相匹配的分区中
                    switch (varIdType)
                    {
                        case VarIdType.IndirectRef:
                        case VarIdType.OpcUa:
                        case VarIdType.OpcDa:
                            hMIProject.VarUnit.InitRuntimeBaseFromIR(idRef, prop.AssignedProperty.Item1);
                            break;
                        default:
                            break;
                    }
                    var info = hMIProject.GetVarInfo(idRef);
                    if (info != null)
                    {
                        totalList.Add(idRef);
                    }
                }
            }
            #endregion

        }

        /// <summary>
        /// Numbers every file node of the OPC UA server tree and appends its data variable. The
        /// traversal runs once for each remote OPC UA device, and the counter is shared across
        /// devices. Example: 3 files and 2 devices give ids 0 to 2, then 3 to 5, overwriting the
        /// first ids, and 6 list entries.
        /// </summary>
        private void FillOpcuaServerRef(HMIProject hMIProject,List<DataVarIdRef> dataVarIdRefs)
        {
            if (hMIProject.OpcuaServerTreeBase != null)
            {
                int index = 0;
                // Returns with no change when there is no tree or the device query returns null.
                List<PrjDevOpcuaRemote> dev = hMIProject.CommDevsHolder.GetPrjDevices(true, (u) => { return u is PrjDevOpcuaRemote; }, null, null)?.OfType<PrjDevOpcuaRemote>().ToList();
                if (dev == null)
                    return;

                dev.ForEach(d =>
                {
                    this.GetAllVarRefFromOpcuaServer(dataVarIdRefs, hMIProject.OpcuaServerTreeBase, d, ref index);
                });
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 遍历opcua服务器目录树得到所有数据变量
        /// </summary>
        private void GetAllVarRefFromOpcuaServer(List<DataVarIdRef> dataVarIdRefs, OpcuaServerTreeNodeBase root, PrjDev dev, ref int id)
        {
            // Depth-first, in child order. File nodes get consecutive ids and are added, and
            // folders recurse through TraverseTreeView, which repeats the same rule.
            for (int i = 0; i < root.ChildrenNode.Count; i++)
            {
                if (root.ChildrenNode[i].Type == OpcuaServerNodeType.File)
                {
                    OpcuaServerFileNode file = root.ChildrenNode[i] as OpcuaServerFileNode;
                    var node = file.GetChildDataVar();
                    node.Value.OpcuaServerNodeId = id;
                    dataVarIdRefs.Add(node);
                    id++;
                }
                else if (root.ChildrenNode[i].Type == OpcuaServerNodeType.Folder)
                {
                    OpcuaServerFolderNode folder = root.ChildrenNode[i] as OpcuaServerFolderNode;
                    TraverseTreeView(folder, dataVarIdRefs, dev, ref id);
                }
            }
        }

        private void TraverseTreeView(OpcuaServerTreeNodeBase node, List<DataVarIdRef> dataVarIdRefs, PrjDev dev, ref int id)
        {
            for (int i = 0; i < node.ChildrenNode.Count; i++)
            {
                if (node.ChildrenNode[i].Type == OpcuaServerNodeType.File)
                {
                    OpcuaServerFileNode file = node.ChildrenNode[i] as OpcuaServerFileNode;
                    var f = file.GetChildDataVar();
                    f.Value.OpcuaServerNodeId = id;
                    dataVarIdRefs.Add(f);
                    id++;
                }
                else if (node.ChildrenNode[i].Type == OpcuaServerNodeType.Folder)
                {
                    OpcuaServerFolderNode folder = node.ChildrenNode[i] as OpcuaServerFolderNode;
                    TraverseTreeView(folder, dataVarIdRefs, dev, ref id);
                }
            }
        }

        /// <summary>
        /// Checks every CodeSys address, groups the references by device, enforces the per-device
        /// element limit, and rebuilds each device's address list and array structure table.
        /// Returns false on an address out of range or a device over 8192 elements.
        /// </summary>
        private bool FillCodeSys(HMIProject prj, IEnumerable<DataVarIdRef> codesysList)
        {
            if (codesysList == null)
            {
                return true;
            }

            // Only remote CodeSys devices in CodesysControl mode are matched.
            var codesysDevs = prj.GetPrjDevices(true, (t) => t is PrjDevCodesys, new ShapeCommStyle[] { ShapeCommStyle.Remote }, new ShapeCommMode[] { ShapeCommMode.CodesysControl });
            var codesysSamePathCount = new Dictionary<string, int>();
            var devDic = new Dictionary<string, List<DataVarIdRef>>();
            // Single-bit masks, 1 shifted by 0 up to 15, used by BitsInBytes.
            var inflist = new ushort[] { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768 };
            var outflist = new ushort[] { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768 };
            int codesyslistlen = 0;

            var codesysCountDic = new Dictionary<PrjDev, int>();

            foreach (var it in codesysList)
            {
                // Any one reference failing the address check aborts the whole CodeSys pass.
                if (!codesyslistlen.BitsInBytes(it.LinearAddress, out _, out _, inflist, ref outflist))
                {
                    prj.CompileResultLog(ResultMessageType.Error, it, "编译失败：Codesys数据地址越界，请注意，Codesys数据地址需要在0~2^30之间。");
                    return false;
                }
            }

            foreach (var varIdRef in codesysList)
            {
                // References missing either address are left out of the device lists and the path
                // counts.
                if (varIdRef.CodesysAddress1 == null || varIdRef.CodesysAddress2 == null)
                {
                    continue;
                }
                // A reference is assigned to the first device whose target address equals
                // CodesysAddress1.
                foreach (var dev in codesysDevs)
                {
                    if (((PrjDevCodesys)dev).CommPropertys.TargetDeviceAddress == varIdRef.CodesysAddress1)
                    {
                        // The element count is added to both the device total and the total for
                        // the reference's path (CodesysAddress2).
                        int count = this.CalcCodesysCount(prj.GetVarInfo(varIdRef));
                        if (!codesysCountDic.ContainsKey(dev))
                        {
                            codesysCountDic.Add(dev, 0);
                        }
                        codesysCountDic[dev] += count;
                        if (!codesysSamePathCount.ContainsKey(varIdRef.CodesysAddress2))
                        {
                            codesysSamePathCount.Add(varIdRef.CodesysAddress2, 0);
                        }
                        codesysSamePathCount[varIdRef.CodesysAddress2] += count;

                        if (!devDic.ContainsKey(dev.Description))
                        {
                            devDic.Add(dev.Description, new List<DataVarIdRef>());
                        }
                        devDic[dev.Description].Add(varIdRef);
                        break;
                    }
                }
            }

            // 超过元素个数限制
            if (codesysCountDic.Any(t => t.Value > 8192))
            {
                // More than 8192 elements on any one device fails the compile through OutPutEvent.
                this.OutPutEvent(this, new BuildEventLog(BuiderType.PrjBuilder) { ErrorType = ResultMessageType.Error, Message = Language.Instance["L_BuildProgressBar_CodesysNumOutLimit"] });
                return false;
            }

            this.CombineCodesys(prj, codesysDevs);

            foreach (var dev in codesysDevs)
            {
                if (devDic.TryGetValue(dev.Description, out var varList))
                {
                    // Devices get their addresses sorted in ascending CPU data address order, with
                    // the count set to match.
                    varList.Sort((x, y) => x.LinearAddress.CPUDataAddress - y.LinearAddress.CPUDataAddress);
                    ((PrjDevCodesys)dev).CommPropertys.TargetOperateDataNum = (UInt16)varList.Count;
                    ((PrjDevCodesys)dev).CommPropertys.TargetOperateDataAryAddr.Clear();
                    foreach (var varIdRef in varList)
                    {
                        ((PrjDevCodesys)dev).CommPropertys.TargetOperateDataAryAddr.Add(varIdRef.LinearAddress.CPUDataAddress);
                    }
                }
            }

            foreach (var item in codesysList)
            {
                var info = (CodeSysVarInfo)prj.GetVarInfo(item);
                var pathGroup = info.GetPathGroup();

                // When the node name holds "$" and the path totals fewer than 256 elements, the
                // original name moves to LabelName and the node name becomes "$$$".
                if (pathGroup.NodeName.Contains("$") && item.CodesysAddress2 != null && codesysSamePathCount.TryGetValue(item.CodesysAddress2, out var count) && count < 256)
                {
                    info.LabelName = (string)pathGroup.NodeName.Clone();
                    pathGroup.NodeName = "$$$";
                }
            }

            foreach (var dev in codesysDevs)
            {
                if (devDic.TryGetValue(dev.Description, out var varList))
                {
                    // Each device's array table is built from the path group of its first listed
                    // variable.
                    this.AddCodesysArrayStruct((PrjDevCodesys)dev, prj.GetVarInfo(varList[0]).GetPathGroup(), codesysSamePathCount);
                }
            }
            return true;
        }

        /// <summary>
        /// 还运算
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private int CalcCodesysCount(DataVarInfo info)
        {
            // Follows only the first child at each level. Each node named "$N" multiplies the
            // count by N. Example: "$10" over a leaf "$4" gives 40. int.Parse throws if the text
            // after "$" is not a number.
            var pg = info.GetPathGroup();

            var count = 1;
            while (true)
            {
                if (pg.ChildrenLabel.Count == 0)
                {
                    if (pg.NodeName.StartsWith("$"))
                    {
                        count *= int.Parse(pg.NodeName.Substring(1));
                    }
                    return count;
                }
                if (pg.NodeName.StartsWith("$"))
                {
                    count *= int.Parse(pg.NodeName.Substring(1));
                }
                pg = pg.ChildrenLabel[0];
            }
        }

        /// <summary>
        /// Replaces both manager lists with one entry per CodeSys device, in enumeration order.
        /// </summary>
        private void CombineCodesys(HMIProject prj, IEnumerable<PrjDev> codesysDevs)
        {
            //Codesys【截止到目前已测协议】
            var commPropertysCodesysCompiles = new List<CommPropertyCodesysCompile>();
            foreach (var codesysDev in codesysDevs)
            {
                var commProperty = new CommPropertyCodesysCompile(((PrjDevCodesys)codesysDev).CommPropertys);
                commPropertysCodesysCompiles.Add(commProperty);
            }
            prj.CommPropertyCodesysCompilesManager.Data = commPropertysCodesysCompiles;

            //应用逻辑
            var commPropertyCodesysRWFactorys = new List<CommPropertyCodesysRWFactory>();
            foreach (var codesysDev in codesysDevs)
            {
                commPropertyCodesysRWFactorys.Add(((PrjDevCodesys)codesysDev).CommPropertyCodesysRWFactory);
            }
            prj.CommPropertyCodesysRWFactoryManager.Data = commPropertyCodesysRWFactorys;
        }

        private void AddCodesysArrayStruct(PrjDev dev, CodeSysVarLabel root, Dictionary<string, int> codesysSamePathCount)
        {
            var list = new List<CodesysUnitAryStruct>();

            // The root is renamed "$$$" when its first child is an array node.
            if (root.ChildrenLabel.Count != 0)
            {
                if (root.ChildrenLabel[0].NodeName.StartsWith("$"))
                {
                    root.NodeName = "$$$";
                }
            }

            void AddArr(CodeSysVarLabel label)
            {
                // The address length is at least 1, even when both the in and out data lengths are
                // 0.
                CodesysUnitAryStruct stru = new CodesysUnitAryStruct(label.CPUDataAddress)
                {
                    AddrLen = (UInt32)Math.Max(1, label.InDataLength + label.OutDataLength)
                };
                // Only "$" nodes whose path totals fewer than 256 elements can take a pulse setup.
                bool canPulse = label.NodeName.StartsWith("$") && codesysSamePathCount.TryGetValue(label.ValueAttrs?["RuntimeAddress2"], out var count) && count < 256;
                if (canPulse)
                {
                    if (label.ValueAttrs != null && label.ValueAttrs.TryGetValue("Dly", out var value))
                    {
                        label.LabelName = (string)label.NodeName.Clone();
                        label.NodeName = "$$$";
                        // A "Dly" attribute turns the entry into a pulse entry. Its pulse id is
                        // the index the entry gets in list. Its period is the last '|' segment of
                        // Dly, so "x|200" gives 200.
                        stru.BitOrNum = (UInt16)(label.ValueAttrs.TryGetValue("SingleBlockBit", out var value2) ? int.Parse(value2) : 0);
                        stru.ElementSize = (UInt16)label.DataType.GetClearArrayTypeByteSize("K");
                        stru.CodesysEnableFlag = false;
                        stru.VarPulseCfgStru = new VarPulseCfgStru
                        {
                            VarPulseId = (ushort)list.Count,
                            VarPulsePeriod = Convert.ToUInt16(value.Split('|').Last())
                        };
                        list.Add(stru);
                        return;
                    }
                }
                list.Add(stru);
            }

            void RecursionAdd(CodeSysVarLabel label, ref int offset)
            {
                // A leaf adds Factor[0] identical entries. With an alias, each repeat moves offset
                // by Factor[1] instead of 1.
                if (label.ChildrenLabel.Count == 0)
                {
                    for (int i = 0; i < 1 * label.Factor[0]; i++)
                    {
                        AddArr(label);
                        if (label.AliasName != null)
                        {
                            for (int j = 0; j < label.Factor[1]; j++)
                            {
                                offset++;
                            }
                        }
                        else
                        {
                            offset++;
                        }
                    }
                }
                else
                {
                    // A branch visits all its children Factor[0] times. Example: Factor[0] 2 with
                    // two single leaves adds 4 entries.
                    for (int i = 0; i < 1 * label.Factor[0]; i++)
                    {
                        foreach (var glovelabel in label.ChildrenLabel)
                        {
                            RecursionAdd(glovelabel, ref offset);
                        }
                        if (label.AliasName == null)
                        {
                            offset++;
                        }
                    }
                }
            }
            list.Clear();
            var startOffset = 0;
            // The device's total count and hold list are replaced with the entries collected here.
            RecursionAdd(root, ref startOffset);

            ((PrjDevCodesys)dev).CommPropertys.TargetOperateDataTotalNum = (UInt16)list.Count;
            ((PrjDevCodesys)dev).CommPropertys.TargetOperateDataAryHold.Clear();
            foreach (var item in list)
            {
                ((PrjDevCodesys)dev).CommPropertys.TargetOperateDataAryHold.Add(item);
            }
        }

        /// <summary>
        /// Builds each Omron reference's array tag path, bit mask and packed address, then groups
        /// the references by device and enforces a 1024-byte limit per device. Returns false on a
        /// missing EIP label or an oversized device.
        /// </summary>
        private bool FillOmron(HMIProject prj, IEnumerable<DataVarIdRef> omronList)
        {
            if (omronList == null)
            {
                return true;
            }

            // All Omron devices are matched, without a style or mode filter.
            var omronDevs = prj.GetPrjDevices(true, (t) => t is PrjDevOmron, null, null);

            var devDic = new Dictionary<string, List<DataVarIdRef>>();
            var outflist = new ushort[] { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768 };
            foreach (var varIdRef in omronList)
            {
                Int32 arrayindex = this.CalcOmronCount(prj.GetVarInfo(varIdRef));
                if (varIdRef.OmronEIPLabel == null)
                {
                    prj.CompileResultLog(ResultMessageType.Error, varIdRef, string.Format(Language.Instance["L_BuildProgressBar_OmronEIPProtocolCannotBeData"], prj.GetVarInfo(varIdRef)?.VarRefPath()));
                    return false;
                }

                // With arrayindex 0 the format comes from IndexToTagAll(0). Otherwise the path is
                // followed by the IndexToTag values, each padded to six digits, so 2 and 5 give
                // path[000002,000005].
                varIdRef.OmronEIPLabel.LinearPath = string.Format((arrayindex == 0 ? this.IndexToTagAll(0) : "{0}[{1}]"), varIdRef.OmronEIPLabel.LinearPath, string.Join(",", this.IndexToTag(arrayindex, 1).Select(s => s.ToString("D6")).ToArray()));

                var addr = varIdRef.LinearAddress.CPUDataAddress;
                int omronindex = 0;
                omronindex.BitsInBytes(addr, out int outindex, out ushort offset2, outflist, ref outflist);
                omronindex.ToBytesIndex(offset2, 16, 16, out int startindex, out ushort startoffset2, outflist, ref outflist);

                // The mask starts with outindex entries of 0xffff, then adds one entry for each
                // further 16-bit word the value covers.
                var lst = new List<ushort>();
                for (var i = 0; i < outindex; i++)
                {
                    lst.Add(0xffff);
                }
                // cnt is the value's size in bits plus the start bit offset. For example, a 4-byte
                // type at offset 3 gives 35 bits and endIndex 2.
                var cnt = (int)(varIdRef.OmronEIPLabel?.DataTypeEIP.GetTypeByteSize() << 3);
                cnt += startoffset2;
                var endIndex = (cnt - 1) / 16;
                for (var i = startindex + 1; i <= endIndex; i++)
                {
                    var next = 8 + (i << 4);
                    if (cnt < next)
                    {
                        var _v = next - cnt;
                        outflist[i] -= --_v > 0 ? outflist[_v] : (ushort)0;
                        lst.Add(outflist[i]);
                        break;
                    }
                    lst.Add(0);
                }
                varIdRef.OmronEIPLabel.BuildMask = lst;
                // Packs the word index into the high 16 bits and the bit offset into the low 16
                // bits. Example: index 5 and offset 3 give 0x00050003.
                varIdRef.LinearAddress.CPUDataAddress = ((startindex & 0xffff) << 16) | startoffset2;
                

                // A reference is assigned to the first device whose remote address equals its EIP
                // target address.
                foreach (var dev in omronDevs)
                {
                    if (((PrjDevOmron)dev).CommPropertys.RemoteAddress == varIdRef.OmronEIPLabel.TargetDeviceAddressEIP)
                    {
                        if (!devDic.ContainsKey(dev.Description))
                        {
                            devDic.Add(dev.Description, new List<DataVarIdRef>());
                        }
                        devDic[dev.Description].Add(varIdRef);
                        break;
                    }
                }
            }
            var omronCountDic = new Dictionary<PrjDev, int>();
            foreach (var dev in omronDevs)
            {
                if (devDic.TryGetValue(dev.Description, out var varList))
                {
                    varList.Sort((x, y) => ((int)x.OmronEIPLabel.DataType | ((int)x.OmronEIPLabel.ArrayType << 30)) - ((int)y.OmronEIPLabel.DataType | ((int)y.OmronEIPLabel.ArrayType << 30)));
                    // The second sort sets the final order, by packed CPU data address.
                    varList.Sort((x, y) => x.LinearAddress.CPUDataAddress - y.LinearAddress.CPUDataAddress);
                    ((PrjDevOmron)dev).CommPropertys.TargetOperateDataAryNum = (UInt16)varList.Count;
                    ((PrjDevOmron)dev).CommPropertys.TargetOperateDataAryHold.Clear();
                    int byteSize = 0;
                    foreach (var varIdRef in varList)
                    {
                        ((PrjDevOmron)dev).CommPropertys.TargetOperateDataAryHold.Add(varIdRef.OmronEIPLabel);
                        // Each entry counts 1 byte for Ary, 2 for A2D and 3 otherwise, plus its
                        // type size. Example: A2D with a 4-byte type counts 6.
                        byteSize += varIdRef.OmronEIPLabel.ArrayType switch { CodesysOmronArrayType.Ary => 1, CodesysOmronArrayType.A2D => 2, _ => 3 } + varIdRef.OmronEIPLabel.DataTypeEIP.GetTypeByteSize();
                    }
                    omronCountDic.Add(dev, byteSize);
                }
            }
            // 超过字节个数限制
            if (omronCountDic.Any(t => t.Value > 1024))
            {
                // More than 1024 bytes on any one device fails the compile. The message key is
                // shared with the CodeSys limit.
                this.OutPutEvent(this, new BuildEventLog(BuiderType.PrjBuilder) { ErrorType = ResultMessageType.Error, Message = Language.Instance["L_BuildProgressBar_CodesysNumOutLimit"] });
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除目录，删除失败时延迟后重试
        /// </summary>
        /// <param name="gifTempPath">路径</param>
        public void SafeDeleteDirectory(string gifTempPath, int maxRetries = 4, int delayMs = 300)
        {
            // Makes up to maxRetries attempts, 300 ms apart by default. A missing path ends the
            // loop on the first check. After the last failed attempt it still sleeps once, then
            // returns without throwing.
            for (int retries = 0; retries < maxRetries; retries++)
            {
                try
                {
                    if (Directory.Exists(gifTempPath))
                    {
                        Directory.Delete(gifTempPath, true);
                        // The collection runs only after a successful Delete call.
                        GC.Collect(); // 请求垃圾回收
                        GC.WaitForPendingFinalizers(); // 等待终结器运行完成
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed. The existence check below decides
                    // whether to retry.
                    LogNet.Error(ex.Message);
                }
                // 检查删除是否成功
                if (!Directory.Exists(gifTempPath))
                {
                    break; // 删除成功，跳出循环
                }
                // 延迟一段时间后再次尝试
                Thread.Sleep(delayMs);
            }
        }

        /// <summary>
        /// 工程用户管理添加
        /// </summary>
        private void UpdateUsers()
        {
            // Merges the users and groups from every ApplogicDevApp module, then adds each user to
            // the project under the group with the mapped id.
            var users = ModulesManager.Prj.UserInfoMgrUnit.UserInfoMgr.Users;
            var tempUsers = new UserInfoMgr();

            foreach (var module in ModulesManager.Prj.Modules)
            {
                if (module is ApplogicDevApp app)
                {
                    tempUsers.AddUserInfo(app.UserInfoMgr);
                    tempUsers.AddGroupInfo(app.UserInfoMgr);
                }
            }

            foreach (var item in tempUsers.UserToGroupMap)
            {
                var userId = item.Key;

                if (tempUsers.UserInfoDic.TryGetValue(userId, out var userInfo))
                {
                    var groupId = item.Value;

                    foreach (var group in tempUsers.GroupInfoDic.Values)
                    {
                        if (group.GroupId == groupId)
                        {
                            // An existing user id logs a warning and continues with the next
                            // group, not the next user.
                            if (users.Exists((t) => t.UserId == userId))
                            {
                                LogNet.Warning($"已经存在当前用户{userInfo.UserName}的记录");
                                continue;
                            }
                            users.Add(ModulesManager.Prj.UserInfoMgrUnit.UserInfoMgr.NewUser(userInfo.UserName, group.GroupName, userInfo.Password, userInfo.StartUsing));
                            break;
                        }
                    }
                }
            }
            ModulesManager.Prj.UserInfoMgrUnit.UserInfoMgr.Users = users;
        }

        /// <summary>
        /// Builds the handler chain that Compile passes to CompileCheck.Check.
        /// </summary>
        private CompileCheckHandlers.Ihandler CreatChecker()
        {
            var builder = new CompileCheckHandlers.ZalvanoHandlerBuilder();
            return builder.Creat();
        }

        /// <summary>
        /// Unlike Compile, this neither resets compileMessages nor runs DoBeforeCompile or
        /// FillProject. A failure in image resource processing returns FAIL here, where Compile
        /// only logs it.
        /// </summary>
        public CompileResultCode CompileSub(PathSearchHandling path)
        {
            var resourceCompiler = new ResourceCompiler();
            resourceCompiler.OutPutEvent += this.OutPutEvent;
            resourceCompiler.CompileResultEvent += this.CompileResultEvent;
            #region 判断项目是否可编译（横竖屏、工程名非法字符）
            var isCanCompile = resourceCompiler.IsCanComplieSub(path);
            if (isCanCompile == CompileResultCode.FAIL)
            {
                return CompileResultCode.FAIL;
            }
            #endregion

            var builder = new SubBuilderMgr();
            var result = builder.Build(path);

            #region 图片资源处理
            try
            {
                // Exceptions during image processing are caught and also return FAIL.
                if (path.hmiProject.PlatFormSetUnit.HasNandFlash)
                {
                    //处理图片资源
                    if (!resourceCompiler.ProcessResourceStore(path.hmiProject))
                    {
                        LogNet.Error("图片资源处理失败！");
                        return CompileResultCode.FAIL;
                    }
                }
            }
            catch (Exception ex)
            {
                LogNet.Error("图片资源处理时发生异常：" + ex.ToString());
                return CompileResultCode.FAIL;
            }
            #endregion

            #region 创建工程文件版本管理，基于MD5
            // An MD5 failure only clears result. Collected messages still take priority below.
            if (!ProjectPath.Instance.CreationMD5InfoFiles(path))
            {
                result = false;
            }
            #endregion

            if (this.compileMessages.Count != 0)
            {
                return CompileResultCode.CompileFailedHaveBug;
            }
            else
            {
                return result ? CompileResultCode.OK : CompileResultCode.FAIL;
            }
        }
    }
}
