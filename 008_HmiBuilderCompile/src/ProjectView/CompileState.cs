/*
 * Keeps one project's compile-only objects, most created once with the state and then changed in
 * place by the compiler. A few members instead read the project itself on every access: the screen
 * unit, the device holder, the alarm data and the system settings. Data put into the objects those
 * members return is not kept between reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.Project.Units;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The compile-only parts of a project (the compile-side view of one HMIProject keeps them here).
    /// </summary>
    public class CompileState
    {
        readonly HMIProject prj;
        public CompileState(HMIProject prj) { this.prj = prj; }
        public GSysSet GSysSetUnit => prj.Pages.GlobalWindow.GSysSet;
        /// <summary>
        /// Builds a new ScreenUnit from every screen in every page dictionary on each read, so it
        /// reflects the current pages but keeps nothing set on it.
        /// </summary>
        public ScreenUnit ScreenUnit => new ScreenUnit(prj.Pages.Screens.SelectMany(s => s.Values));
        public ScreenUnit SubScreenUnit { get; } = new ScreenUnit();
        public ScreenUnit CommonScreenUnit { get; } = new ScreenUnit();
        public ScreenUnit ScreenBottomUnit { get; } = new ScreenUnit();
        public CompileConfig Config { get; } = new CompileConfig();
        public PrjComHolder PrjComHolder { get; } = new PrjComHolder();
        /// <summary>
        /// Also new on each read.
        /// </summary>
        public CommDevsHolder CommDevsHolder => new CommDevsHolder(prj);
        public VarUnit VarUnit { get; } = new VarUnit();
        public ModulesDevs ModulesDevs { get; } = new ModulesDevs();
        public ModulesConfig ModulesConfig { get; } = new ModulesConfig();
        public PlatFormSetUnit PlatFormSetUnit { get; } = new PlatFormSetUnit();
        public PrjFont PrjFont { get; } = new PrjFont();
        public ProjectReportFormUnit ProjectReportFormUnit { get; } = new ProjectReportFormUnit();
        public ProjectLogicData TheProjectLogicData { get; } = new ProjectLogicData();
        public List<EnumableInfo> EnumableInfos { get; } = new List<EnumableInfo>();
        public Communications Communications { get; } = new Communications();
        public DataHolder<List<CommPropertyCodesysCompile>> CommPropertyCodesysCompilesManager { get; } = new DataHolder<List<CommPropertyCodesysCompile>>();
        public DataHolder<List<CommPropertyCodesysRWFactory>> CommPropertyCodesysRWFactoryManager { get; } = new DataHolder<List<CommPropertyCodesysRWFactory>>();
        public OperateDeviceTable OperateDeviceTable { get; } = new OperateDeviceTable();
        /// <summary>
        /// Settable, unlike the other lists, so a caller may swap in a whole new list.
        /// </summary>
        public List<string> NeedCompileFileDirsOnMCU { get; set; } = new List<string>();
        public SystemConfig SystemConfig { get; } = new SystemConfig();
        public DevUnit DevUnit { get; } = new DevUnit();
        public ImageHolder ImageHolder { get; } = new ImageHolder();
        public GifSave2Nandflash GifSave2Nandflash { get; } = new GifSave2Nandflash();
        public int FontCorlLib { get; set; }
        public UserInfoMgrUnit UserInfoMgrUnit { get; } = new UserInfoMgrUnit();
        public List<object> Modules { get; } = new List<object>();
        /// <summary>
        /// Wraps the project's XJEventDT in a new holder each read; setting Value on it does not
        /// change the project.
        /// </summary>
        public DataHolder<Hmi.Project.DataTables.EventDT> AlarmInfo => new DataHolder<Hmi.Project.DataTables.EventDT> { Value = prj.DataTables.XJEventDT };
        /// <summary>
        /// Writes the global window's DataSimple to the shared sample JSON path, replacing what is
        /// there.
        /// </summary>
        public void WriteToJsonFile() => JsonDataHelp.SaveDataToJsonFile(ProjectPath.Instance.SampleCommonJsonFile, prj.Pages.GlobalWindow.DataSimple);
        public string GetCompileItemDirectory() => ProjectPath.Instance.GeneratedFolder;
    }
}
