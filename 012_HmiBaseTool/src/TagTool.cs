/*
 * Keeps editor-wide state in two lazily created shared instances: HMIBaseTool holds the open
 * project, its path and load and clone flags, and HMIEnv derives install-relative folders from the
 * executing assembly's location, caching most of them after the first read. GlobalTypeGetter
 * resolves full type names against an assembly list that callers must fill through Assemblies
 * before any lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using log4net;
using Hmi.BaseTool;
using Hmi.BaseTool.EventArg;

namespace Hmi.BaseTool
{
    public class HMIBaseTool
    {
        private static readonly object _lockObj = new object();

        /// <summary>
        /// Taken from HMIEnv.Ins when the singleton is constructed, so it refers to the shared
        /// HMIEnv instance unless reassigned.
        /// </summary>
        public HMIEnv Env = HMIEnv.Ins;

        /// <summary>
        /// 判断保存工程是需不需要重新编译
        /// </summary>
        public bool SaveComplieFlag;

        public object Project = null;
        /// <summary>
        /// 当前打开的工程，通过deepclone得到的工程
        /// </summary>
        public object RecentOpenPrj = null;
        /// <summary>
        /// 工程路径  包含了文件全名+扩展名
        /// </summary>
        public string ProjectPath;
        /// <summary>
        /// 判断是否在加载项目 是否打开项目
        /// </summary>
        public bool IsLoadingPrj = false;
        /// <summary>
        /// 是否深拷贝项目  导入工程时或切换PLC驱动时需要深拷贝
        /// </summary>
        public bool IsDeepClone = false;

        /// <summary>
        /// 切换画面
        /// </summary>
        public EventHandler<IntEventArgs> RaisePropertyChanged;

        static HMIBaseTool _ins;
        private HMIBaseTool()
        {
        }
        private static T GetService<T>()
        {
            return (T)HMIService.ServiceProvider.GetService(typeof(T));
        }

        /// <summary>
        /// Double-checked creation: the outer null test skips the lock once an instance exists, and
        /// the inner test inside the lock stops two racing first callers from building two
        /// instances.
        /// </summary>
        public static HMIBaseTool Ins
        {
            get
            {
                if (_ins == null)
                {
                    lock (_lockObj)
                    {
                        if (_ins == null)
                        {
                            _ins = new HMIBaseTool();
                        }
                    }
                }
                return _ins;
            }
        }

        public void RaisePageChange(int winNo)
        {
        }

        public bool IsAutomaticBackup { get; set; }

        /// <summary>
        /// deepClone确认是否导入工程
        /// </summary>
        public bool ConvertOPCUA = false;
    }

    public class HMIEnv
    {
        private string Verison
        {
            get { return version; }
            set { version = value; }
        }
        private string rootPath = string.Empty;

        //log4net的配置文件
        public string LogConfig = System.AppDomain.CurrentDomain.BaseDirectory + "app.config";

        /// <summary>
        /// Computed only while the backing field is null; assigning an empty string keeps it empty,
        /// whereas FilePath and AppPath fall back to their defaults on both null and empty.
        /// </summary>
        public string TemporaryPrjPath
        {
            get
            {
                if (temporaryPrjPath == null)
                {
                    temporaryPrjPath = Path.Combine(rootPath, @"files\Projects");
                }
                return temporaryPrjPath;
            }
            set
            {
                temporaryPrjPath = value;
            }
        }

        private string appPath = string.Empty;

        private string configPath = string.Empty;
        
        private string unitsXmlPath = string.Empty;
        
        //系统宏路径
        private string filePath = string.Empty;
        private string hmiPortConfigPath=string.Empty;
        private string temporaryPrjPath;
        private string version;

        public string FilePath
        {
            get { if (string.IsNullOrEmpty(filePath)) filePath = Path.Combine(rootPath, "Config/SystemMacro.xml"); return filePath; }
            set { filePath = value; }
        }

        public string AppRootDir
        {
            get { return rootPath; }
        }

        public string AppDllDir { get { return Path.Combine(AppRootDir, @"Dll"); } }

        public string AppPath
        {
            get
            {
                if (appPath == null || appPath == "")
                {
                    appPath = System.String.Concat(Path.Combine(rootPath, @"Temp/"));
                }
                return appPath;
            }
            set
            {
                appPath = value;
            }
        }

        /// <summary>
        /// Creates AppPath\complie on each read if it does not exist, so reading the property can
        /// fail with directory-creation errors.
        /// </summary>
        public string CompilePath
        {
            get
            {
                var dir=Path.Combine(AppPath, "complie");
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        public string AppConfigPath
        {
            get
            {
                if (string.IsNullOrEmpty(configPath))
                {
                    configPath = Path.Combine(rootPath, @"Config/config.xml");
                }
                return configPath;
            }
        }

        public string AppUnitsXMLPath
        {
            get
            {
                if (string.IsNullOrEmpty(unitsXmlPath))
                {
                    unitsXmlPath = Path.Combine(rootPath, @"UnitsConvert.xml");
                }
                return unitsXmlPath;
            }
        }

        private static HMIEnv env;
        /// <summary>
        /// Created on first read without a lock; the constructor is public, so separately
        /// constructed HMIEnv objects do not share these cached paths.
        /// </summary>
        public static HMIEnv Ins
        {
            get
            {
                if (env == null)
                {
                    env = new HMIEnv();
                }
                return env;
            }
            
        }

        public string HmiPortConfigPath { get => hmiPortConfigPath;
            set => hmiPortConfigPath = value; }

        public void Init()
        {
           
        }
        public HMIEnv()
        {
            // Uses the directory of the assembly that holds HMIEnv, which need not be the process
            // executable; the appended "/" makes rootPath end in a separator, so Path.Combine
            // appends subpaths such as "Temp/" without adding another.
            string currentExePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            rootPath = Path.GetDirectoryName(currentExePath) + "/";//应用程序的路径
        }

    }




    /// <summary>
    /// 类型获取器
    /// </summary>
    public class GlobalTypeGetter
    {
        //程序集集合，存储所有可能用到的程序集
        static List<System.Reflection.Assembly> assemblyList;
        public static List<System.Reflection.Assembly> Assemblies
        {
            get { return GlobalTypeGetter.assemblyList; }
            set { GlobalTypeGetter.assemblyList = value; }
        }

        //加载程序集
        public static void LoadAssemblies()
        {
        }


        //根据类型的完整名称查出它的类型对象
        public static Type GetTypeByFullName(string typename)
        {
            // Searches assemblies in list order and returns the first match; Assembly.GetType
            // returns null when the name is absent, so null here means no listed assembly defines
            // it, and a null Assemblies list makes the loop throw NullReferenceException.
            foreach (var item in assemblyList)
            {
                Type type = item.GetType(typename);

                //获取到类型后退出
                if (type != null)
                    return type;
            }
            return null;
        }
        //判断文件名是否是程序集
        static bool CheckFileName(string filename)
        {
            // A case-sensitive substring test anywhere in the name: "a.dll.bak" passes, "A.DLL"
            // does not.
            if (filename.IndexOf(".dll") != -1 || filename.IndexOf(".exe") != -1)
                return true;
            return false;
        }
    }
}
