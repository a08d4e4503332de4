/*
 * Holds the shared state that the compile step passes around. DataVarInfoHelper keeps a registered
 * list of data variables, looks them up by position or by DataVarId, and logs the list through
 * OutputLog. DllLoader caches CompilerLoader objects per database id; each CompilerLoader bundles
 * a module id, a DLL name, entry point handles and the delegates bound to them. ParameterFunckey
 * carries one function key's element, shape, unit, screen number and output StringBuilder to the
 * SetFuncElement handlers. The helper needs a registered list before lookups by id, and the
 * loader's indexer hands an unknown id to LoadCompileDLL before it reads the cache.
 */
namespace Hmi.Builder.Compile.Compiler
{
    using Hmi.Builder.Compile.Event;
    using Hmi.Builder.Compile.SubBuilder;
    using Hmi.Project.Var;
    using System.Collections.Generic;

    /// <summary>
    /// 统一了制作二维码生成器和工程生成器 , 减少用户学习难度和维护难度
    /// </summary>
    internal class DataVarInfoHelper
    {
        /// <summary>
        /// Shared by reference with the caller of RegisterDatavarinfos or of the DataVarInfos
        /// setter; it is null until one of them runs.
        /// </summary>
        private List<DataVarInfo> InDataVarInfos;
        public List<DataVarInfo> DataVarInfos
        {
            get => this.InDataVarInfos;
            set => this.InDataVarInfos = value;
        }

        /// <summary>
        /// 将所有的数据变量列表放到另一个对象中保存一份
        /// </summary>
        /// <param name="Infos">数据变量列表</param>
        public void RegisterDatavarinfos(List<DataVarInfo> Infos)
        {
            // The helper keeps the caller's list itself rather than a copy, so later additions or
            // removals in that list show up in every lookup and log.
            this.InDataVarInfos = Infos;
        }

        /// <summary>
        /// 输出数据变量列表
        /// </summary>
        public void LogOutDatavarinfos()
        {
            // Nothing is logged before a list is registered.
            if (this.InDataVarInfos == null)
            {
                return;
            }

            OutputLog.RaiseEvent("所有的数据变量输出结果为:");
            // Raises one log event per variable, in list order, formatted as Position-Name; for
            // example, Position 3 and Name Speed give 3-Speed.
            this.InDataVarInfos.ForEach((t) => { OutputLog.RaiseEvent(t.Position + "-" + t.Name); });
        }

        /// <summary>
        /// 按索引位置获得数据变量
        /// </summary>
        /// <param name="index">单例数据变量定义列表所在集合的索引值</param>
        /// <returns></returns>
        public DataVarInfo GetDataVar(int index)
        {
            // Returns null while no list is registered; an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException from the list indexer.
            if (this.InDataVarInfos == null)
            {
                return null;
            }
            return this.InDataVarInfos[index];
        }

        /// <summary>
        /// 按ID决定数据变量属性信息 ,   ID定义规则   index_Name_funname_position_loadStyle
        /// </summary>
        /// <param name="dataVarId"></param>
        /// <returns></returns>
        public DataVarInfo GetDataVar(DataVarId dataVarId)
        {
            // Stays null if no entry's DataVarId equals the given one. The list is not checked for
            // null here, so a list must be registered before this overload is called.
            DataVarInfo resultInfo = null;
            this.InDataVarInfos.ForEach((info) =>
            {
                if (info.DataVarId.Equals(dataVarId))
                {
                    resultInfo = info;
                    // This return only ends the current lambda call and ForEach keeps going, so
                    // when several entries share the id the last one is returned.
                    return;
                }
            });
            return resultInfo;
        }

        public DataVarInfoHelper()
        {
        }
    }
}
namespace Hmi.Builder.Compile.Compiler
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 编译器插件操作
    /// </summary>
    public class DllLoader
    {
        /// <summary>
        /// 配置软件加载的过程中,需要知道相关的DLL的名称,否则会因为名称不对而无法启用相关功能,这一点
        /// 应该是键值对类型
        /// int:ID : string:DLL Name
        /// 分别对应CompileDLL : (1,"libCompiler102x64.dll")
        /// 对应CompileDLL : (2,"libCompiler102xExtendFun64.dll")
        /// </summary>
        private Dictionary<int, string> dllnameDic;

        /// <summary>
        /// 用于配置lib的获取的dic对象提供线程锁
        /// </summary>
        private static readonly object _lockDic = new object();

        /// <summary>
        /// Cache of loaders keyed by database id; the indexer setter adds an entry or replaces an
        /// existing one.
        /// </summary>
        private Dictionary<int, CompilerLoader> Compilers;

        #region Windows API

        [DllImport("kernel32.dll")]
        private static extern int LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string lpLibFileName);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(int hModule, [MarshalAs(UnmanagedType.LPStr)] string lpProcName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(int hModule);

        #endregion Windows API

        /// <summary>
        /// Looks up the loader for dbId and calls LoadCompileDLL with dbId and extend only when the
        /// cache has no entry for it, so extend matters only on that first lookup.
        /// </summary>
        internal CompilerLoader this[int dbId, bool extend = false]
        {
            get
            {
                if (!this.Compilers.ContainsKey(dbId))
                    this.LoadCompileDLL(dbId, extend);
                return this.Compilers[dbId];
            }
            set { this.Compilers[dbId] = value; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public DllLoader()
        {
            this.Compilers = new Dictionary<int, CompilerLoader>();
        }

        /// <summary>
        /// 导入编译DLL插件 ,    读入不同的插件版本分别对应的编译器不相同
        /// </summary>
        /// <returns>返回是否成功导入编译插件</returns>
        private bool LoadCompileDLL(int dbid, bool extend = false)
        {
            return true;
        }

        /// <summary>
        /// 释放编译DLL插件
        /// </summary>
        /// <returns>释放DLL插件结果</returns>
        public bool FreeDll()
        {
            return true;
        }
    }

    /// <summary>
    /// Bundles what one compiler module provides: its module id and DLL name, the handles of the
    /// CombineBaseVar, BaseVarFilter and BaseVarInit entry points, and the delegates for them.
    /// </summary>
    internal class CompilerLoader
    {
        private IntPtr hProcAddressCombine;//CombineBaseVar调用句柄
        private IntPtr hProcAddressFilter;//BaseVarFilter调用句柄

        private IntPtr hProcBaseVarInit;//BaseVarInit调用句柄
        private int hModuleID;//模块ID
        private string dllName; //名称
        private CombineBaseVar combineBaseVar;//组合函数
        private BaseVarFilter baseVarFilter;//过滤函数
        private BaseVarInit baseVarInit;//初始化函数

        /// <summary>
        /// CombineBaseVar调用句柄
        /// </summary>
        internal IntPtr ProcAddressCombine { get => hProcAddressCombine; set => hProcAddressCombine = value; }

        /// <summary>
        ///BaseVarFilter调用句柄
        /// </summary>
        internal IntPtr ProcAddressFilter { get => hProcAddressFilter; set => hProcAddressFilter = value; }

        /// <summary>
        ///BaseVarInit调用句柄
        /// </summary>
        internal IntPtr ProcBaseVarInit { get => hProcBaseVarInit; set => hProcBaseVarInit = value; }

        /// <summary>
        ///模块ID
        /// </summary>
        internal int HModuleID { get => hModuleID; set => hModuleID = value; }

        /// <summary>
        ///模块名称
        /// </summary>
        internal string DllName { get => dllName; set => dllName = value; }

        /// <summary>
        /// 组合函数
        /// </summary>
        internal CombineBaseVar CombineBaseVarDel { get => combineBaseVar; set => combineBaseVar = value; }

        /// <summary>
        /// 过滤函数
        /// </summary>
        internal BaseVarFilter BaseVarFilterDel { get => baseVarFilter; set => baseVarFilter = value; }

        /// <summary>
        ///初始化函数
        /// </summary>
        internal BaseVarInit BaseVarInitDel { get => baseVarInit; set => baseVarInit = value; }
    
        /// <summary>
        ///构造函数
        /// </summary>
        /// <param name="id">模块ID</param>
        /// <param name="name">模块名称</param>
        /// <param name="combineDel">组合函数</param>
        /// <param name="filterDel">过滤函数</param>
        internal CompilerLoader(int id,IntPtr ptrCombile,IntPtr ptrFilter, string name,CombineBaseVar combineDel, BaseVarFilter filterDel)
        {
            // The init handle and BaseVarInitDel are not set here; they stay IntPtr.Zero and null
            // until they are assigned through their properties.
            HModuleID = id;
            DllName = name;
            CombineBaseVarDel = combineDel;
            BaseVarFilterDel = filterDel;
            ProcAddressCombine = ptrCombile;
            ProcAddressFilter = ptrFilter;
        }

        /// <summary>
        ///构造函数
        /// </summary>
        internal CompilerLoader()
        {
        }
    }
}
namespace Hmi.Builder.Compile.SubBuilder.FuncKeyUnit
{
    using Hmi.OBVITEC.Core.Shape;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// MoveDataKeyFunc类的功能参数类
    /// </summary>
    public class ParameterFunckey : System.IDisposable
    {
        /// <summary>
        /// 元素对象
        /// </summary>
        private FuncKeyElement element;
        public FuncKeyElement Element { get => element; set => element = value; }

        /// <summary>
        /// 元素参数键值对
        /// </summary>
        private Dictionary<string, Dictionary<int, string>> elementParas;
        public Dictionary<string, Dictionary<int, string>> ElementParas { get => elementParas; set => elementParas = value; }
        /// <summary>
        /// 基础图像对象
        /// </summary>
        private BaseShape baseShape;
        public BaseShape BaseShape { get => baseShape; set => baseShape = value; }
        /// <summary>
        /// 功能元素对象
        /// </summary>
        private Hmi.Units.Component.FunctionKey.BaseFuncRes unit;
        /// <summary>
        /// Handlers such as UploadRecipeHandler test this with a type pattern to pick what to
        /// generate; a null Unit makes that handler write nothing.
        /// </summary>
        public Hmi.Units.Component.FunctionKey.BaseFuncRes Unit { get => unit; set => unit = value; }
        /// <summary>
        /// 画面图像编号
        /// </summary>
        private int winNo;
        public int WinNo { get => winNo; set => winNo = value; }
        /// <summary>
        /// 预备生成的字符串
        /// </summary>
        private StringBuilder sb;
        /// <summary>
        /// Output buffer for the generated code; handlers append their filled-in macro text here,
        /// so it must be non-null before a handler that writes is run.
        /// </summary>
        public StringBuilder SB { get => sb; set => sb = value; }
        /// <summary>
        /// 按键状态
        /// </summary>
        private string btnState;
        public string BtnState { get => btnState; set => btnState = value; }

        /// <summary>
        /// 顺序
        /// </summary>
        private int order;
        public int Order { get => order; set => order = value; }

        /// <summary>
        /// 是否为功能按键
        /// </summary>
        private bool isFuncKey = true;
        /// <summary>
        /// Starts as true for every new instance.
        /// </summary>
        public bool IsFuncKey { get => isFuncKey; set => isFuncKey = value; }

        public void Dispose()
        {
        }
    }
}
