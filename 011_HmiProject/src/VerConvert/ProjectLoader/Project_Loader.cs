/*
 * Versioned loaders for HMI project files, exported to MEF so that Project_Loader can find them by
 * Version. Project_Loader_V1 reads one file, decoded through EncryptionStruct, that holds every
 * section of the project, and rebuilds the screens from separate window files. Project_Loader_V2
 * keeps the context, the page settings and each window in separate plain UTF-8 JSON files, and
 * upgrades a V1 project by copying its sections. Both read window files under
 * HMIBaseTool.Ins.Env.TemporaryPrjPath, and V2 also writes them there, so that directory must hold
 * the project's files before a load or save. ProjectTypeBinder limits which types V2's typed JSON
 * may name.
 */
using DotNet.Utilities;
using FileModule;
using Hmi.BaseTool;
using Hmi.BaseTool.Encryption;
using Hmi.BaseTool.Log;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Units;
using Hmi.Project.Units;
using Hmi.Project.Units.Resource;
using Hmi.Tool.Tool;
using Hmi.Tool.Tool.Messenger;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hmi.Project.VerConvert.ProjectLoader
{
    /// <summary>
    /// Both loaders export under the "Project_Loader" contract name that Project_Loader imports.
    /// </summary>
    [Export("Project_Loader", typeof(IProjectLoader))]
    public class Project_Loader_V1 : IProjectLoader
    {

        public int Version
        {
            get { return 1; }
        }

        public object Load(string path)
        {
            try
            {
                var project = new HMIProject_V1();
                String ContextJsonStr = "";
                // The whole file is decoded into one JSON string; an empty result means there is
                // no project.
                GetJsonStr(ref ContextJsonStr, path + "\\" + ConstConfig.TemporyPrjName);
                if (ContextJsonStr == string.Empty) return null;
                // Each section is read by its key into the matching field through ref.
                ConvertJson.GetJosn<ProjectInfo>(ref project.Info, ContextJsonStr, "Info");
                ConvertJson.GetJosn<ProjectDataTables>(ref project.DataTables, ContextJsonStr, "DataTables");
                ConvertJson.GetJosn<ProjectMacros>(ref project.Macros, ContextJsonStr, "Macros");
                ConvertJson.GetJosn<ProjectSetting>(ref project.Setting, ContextJsonStr, "Setting");
                ConvertJson.GetJosn<ProjectPortVarsInfo>(ref project.PortVarsInfo, ContextJsonStr, "PortVarsInfo");
                ConvertJson.GetJosn<ProjectPages>(ref project.Pages, ContextJsonStr, "Pages");
                ConvertJson.GetJosn<ProjectResources>(ref project.Resources, ContextJsonStr, "Resources");
                ConvertJson.GetJosn<ProjectDevice>(ref project.projectDevice, ContextJsonStr, "projectDevice");
                ConvertJson.GetJosn<ProjectSystemSet>(ref project.SystemSet, ContextJsonStr, "SystemSet");
                // Screens come from the separate window files only in JSON serialization mode. A
                // null Setting throws here, and the catch below reports it.
                if (project.Setting.Verison == ConstConfig.JsonSerializeMode)//加入判断，防止前面打开工程时出错，而调用下面保存操作导致工程被清空
                {
                    DeSerializeScreen(project);
                }
                // A missing Pages section is shown to the user and gives null. In JSON mode,
                // DeSerializeScreen would already have thrown, and the catch reports that instead.
                if (project.Pages == null)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("无法打开工程")+path +" \r\n  " + LanguageHelper.Ins.GetValueFromText("原因可能是密码错误或文件损坏"), LanguageHelper.Ins.GetValueFromText("温馨提示"));
                    return null;
                }
                return project;
            }
            catch (Exception ex)
            {
                // Every exception is shown in a message box and turned into null, so Load does not
                // throw back to ProjectManager.Load.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        public bool Save(object obj, string path)
        {
            return true;
        }

        /// <summary>
        /// Returns null for anything that is not an HMIProject_V1.
        /// </summary>
        public object Convert(object lastverobj)
        {
            return lastverobj as HMIProject_V1;
        }

        public virtual object NewProject()
        {
            return new HMIProject_V1();
        }

        #region 内部方法

        /// <summary>
        /// Screens holds six lists, one for each window type, indexed by the type number.
        /// </summary>
        public void DeSerializeScreen(HMIProject_V1 prj)//反序列化类要做处理
        {
            if (prj.Pages.Screens == null)
            {
                prj.Pages.Screens = new List<SortedList<int, HMIWindow>>(6);
                for (int i = 0; i < prj.Pages.Screens.Capacity; i++)
                {
                    prj.Pages.Screens.Add(new SortedList<int, HMIWindow>());
                }
            }
            // The index file is read from the working directory, not from the path given to Load.
            string fileID = HMIBaseTool.Ins.Env.TemporaryPrjPath + "\\"
                            + ConstConfig.SerializeConfigFileName;
            var info = new ManualSeializeInfo();
            SerializableHelper.DeserializeFromFile(ref info, fileID);
            // Each group's windows go into a SortedList keyed by WinId. A repeated id within one
            // type throws from SortedList.Add, and a type of 6 or more is outside Screens.
            foreach (var group in info.HmiWindowCollection.GroupBy(t => t.Wintype))
            {
                var list = new SortedList<int, HMIWindow>();
                int type = 0;
                foreach (var winInfo in group)
                {

                    string winFile = HMIBaseTool.Ins.Env.TemporaryPrjPath + "\\SubSerialize\\"
                                     + winInfo.WinId;

                    var window = new HMIWindow();
                    LoadByJsonUseVersionConverter(ref window, winFile);
                    list.Add(winInfo.WinId, window);
                    type = winInfo.Wintype;
                }
                // Types that have no window record keep the list they already had.
                prj.Pages.Screens[type] = list;
            }
        }

        /// <summary>
        /// Reads the whole file (its length cast to int), decodes the bytes through
        /// EncryptionStruct and deserializes with TypeNameHandling.Auto, so "$type" entries choose
        /// the concrete types.
        /// </summary>
        public static void LoadByJson<T>(ref T obj, String file)
        {
            using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                {
                    FileInfo info = new FileInfo(file);
                    int lens = (int)info.Length;
                    byte[] fileBytes = new byte[lens];
                    fileBytes = binaryReader.ReadBytes(lens);
                    string json = EncryptionStruct.ins.ReadBinaryFile(fileBytes, lens);

                    obj = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json, new Newtonsoft.Json.JsonSerializerSettings
                    {
                        TypeNameHandling = TypeNameHandling.Auto
                    });
                }
            }
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static void LoadByJsonUseVersionConverter<T>(ref T obj, String file)
        {
            // Decodes the file the same way as LoadByJson, but deserializes through
            // VersionJsonConvertrer instead of type-name handling.
            using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                {
                    FileInfo info = new FileInfo(file);
                    int lens = (int)info.Length;
                    byte[] fileBytes = new byte[lens];
                    fileBytes = binaryReader.ReadBytes(lens);
                    string json = EncryptionStruct.ins.ReadBinaryFile(fileBytes, lens);

                    BaseTool.Json.VersionJsonConvertrer converter = new BaseTool.Json.VersionJsonConvertrer();

                    obj = (T)JsonConvert.DeserializeObject(json, typeof(T), converter);
                }
            }
        }
        
        /// <summary>
        /// Returns only the decoded text and leaves parsing to the caller.
        /// </summary>
        public static void GetJsonStr(ref String jsonStr, String file)
        {
            using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                {
                    FileInfo info = new FileInfo(file);
                    int lens = (int)info.Length;
                    byte[] fileBytes = new byte[lens];
                    fileBytes = binaryReader.ReadBytes(lens);
                    jsonStr = EncryptionStruct.ins.ReadBinaryFile(fileBytes, lens);
                }
            }
        }
        #endregion


        public HMIProject LoadContext(string path)
        {
            return null;
        }
    }

    [Export("Project_Loader", typeof(IProjectLoader))]
    public class Project_Loader_V2 : IProjectLoader
    {

        public int Version
        {
            get { return 2; }
        }

        /// <summary>
        /// The context and pages files are read from path, but the window files from
        /// TemporaryPrjPath\PageScreens.
        /// </summary>
        public object Load(string path)
        {
            try
            {
                var project = NewProject() as HMIProject_V2;
                var context = new ContextGroup(project);
                // LoadByJson replaces context with the deserialized object, so the values the
                // constructor copied from project are overwritten.
                Project_Loader_V2.LoadByJson<ContextGroup>(ref context, path + "\\ContextGroup\\Context");
                project.Info = context.Info;
                project.DataTables = context.DataTables;
                project.Macros = context.Macros;
                project.Setting = context.Setting;
                project.PortVarsInfo = context.PortVarsInfo;
                project.projectDevice = context.projectDevice;
                project.SystemSet = context.SystemSet;
                project.Resources = context.Resources;

                // The pages file holds no screens, because Save writes it with Screens set to
                // null; the screens are read next from the window files.
                var pagesgrp = new PagesGroup(project);
                Project_Loader_V2.LoadByJson<PagesGroup>(ref pagesgrp, path + "\\PagesGroup\\Pages");
                project.Pages = pagesgrp.Pages;
                var screens = project.Pages.Screens;
                // Passed by ref: when Screens is null, DeSerializePageScreens creates the six
                // lists, and the result is stored back.
                DeSerializePageScreens(ref screens, "PageScreens");
                project.Pages.Screens = screens;
                return project;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes every file under TemporaryPrjPath; ProjectManager.Save then passes path to the
        /// file module.
        /// </summary>
        public bool Save(object obj, string path)
        {
            var project = obj as HMIProject_V2;
            var context = new ContextGroup(project);
            SerializeSingeFile<ContextGroup>("ContextGroup", "Context", context);

            // Windows are written first, one file each. Screens is then detached so the pages file
            // holds only the page settings, and it is restored afterwards.
            SerializePageScreens(project.Pages.Screens, "PageScreens");
            var screens = project.Pages.Screens;
            project.Pages.Screens = null;
            var page = new PagesGroup(project);
            SerializeSingeFile<PagesGroup>("PagesGroup", "Pages", page);
            project.Pages.Screens = screens;
            return true;
        }

        /// <summary>
        /// Expects an HMIProject_V1 and moves each of its sections, including CacheResource, into
        /// the new project.
        /// </summary>
        public object Convert(object lastverobj)
        {
            var project = NewProject() as HMIProject_V2;
            var lastproj = lastverobj as HMIProject_V1;
            project.Info = lastproj.Info;
            project.DataTables = lastproj.DataTables;
            project.Macros = lastproj.Macros;
            project.Setting = lastproj.Setting;
            project.PortVarsInfo = lastproj.PortVarsInfo;
            project.Pages = lastproj.Pages;
            project.projectDevice = lastproj.projectDevice;
            project.SystemSet = lastproj.SystemSet;
            project.Resources = lastproj.Resources;
            project.CacheResource = lastproj.CacheResource;
            return project;
        }

        public object NewProject()
        {
            return new HMIProject();
        }

        #region 序列化
        /// <summary>
        /// FileMode.Create truncates any existing file. The JSON is indented, records "$type" where
        /// the runtime type differs from the declared one, and is written as UTF-8 without a
        /// byte-order mark. Returns true or throws.
        /// </summary>
        public static Boolean SaveByJson<T>(T _description, String file, string pwd = "")
        {
            using (FileStream fileStream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
                {
                    string _SChemeJson = JsonConvert.SerializeObject(_description, Formatting.Indented, new JsonSerializerSettings()
                    {
                        TypeNameHandling = TypeNameHandling.Auto
                    });
                    var result = Encoding.UTF8.GetBytes(_SChemeJson);
                    binaryWriter.Write(result);
                    binaryWriter.Flush();
                    return true;
                }
            }
        }
        /// <summary>
        /// Reads what SaveByJson writes. ProjectTypeBinder rejects any "$type" outside its allowed
        /// set with a JsonSerializationException.
        /// </summary>
        public static void LoadByJson<T>(ref T obj, String file)
        {
            using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                {
                    FileInfo info = new FileInfo(file);
                    int lens = (int)info.Length;
                    byte[] fileBytes = new byte[lens];
                    fileBytes = binaryReader.ReadBytes(lens);
                    string json = Encoding.UTF8.GetString(fileBytes);

                    obj = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json, new Newtonsoft.Json.JsonSerializerSettings
                    {
                        TypeNameHandling = TypeNameHandling.Auto,
                        SerializationBinder = new ProjectTypeBinder()
                    });
                }
            }
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static void LoadByJsonUseVersionConverter<T>(ref T obj, String file)
        {
            // Plain UTF-8 counterpart of V1's converter-based reader, used for the window files.
            using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                {
                    FileInfo info = new FileInfo(file);
                    int lens = (int)info.Length;
                    byte[] fileBytes = new byte[lens];
                    fileBytes = binaryReader.ReadBytes(lens);
                    string json = Encoding.UTF8.GetString(fileBytes);

                    BaseTool.Json.VersionJsonConvertrer converter = new BaseTool.Json.VersionJsonConvertrer();

                    obj = (T)JsonConvert.DeserializeObject(json, typeof(T), converter);
                }
            }
        }

        /// <summary>
        /// Every file in the folder is read as a window, whatever its name. A missing folder throws
        /// DirectoryNotFoundException, which Load reports.
        /// </summary>
        public void DeSerializePageScreens(ref List<SortedList<int, HMIWindow>> Screens, string screenPath)//反序列化类要做处理
        {
            if (Screens == null)
            {
                Screens = new List<SortedList<int, HMIWindow>>(6);
                for (int i = 0; i < Screens.Capacity; i++)
                {
                    Screens.Add(new SortedList<int, HMIWindow>());
                }
            }
            DirectoryInfo screenDir = new DirectoryInfo(HMIBaseTool.Ins.Env.TemporaryPrjPath + "\\"
                            + screenPath);
            var files = screenDir.GetFiles();
            var winlist = new List<HMIWindow>();
            foreach (var item in files)
            {
                //新建立一个页面串化类的对象
                var objTemp = new HMIWindow();
                LoadByJsonUseVersionConverter(ref objTemp, item.FullName);
                winlist.Add(objTemp);
            }

            // Windows are grouped by their own WinType. A type with windows gets a fresh
            // SortedList keyed by WinId, and types with no files keep their list.
            foreach (var group in winlist.GroupBy(t => t.WinType))
            {
                var list = new SortedList<int, HMIWindow>();
                int type = 0;
                foreach (var window in group)
                {
                    list.Add(window.WinId, window);
                    type = (int)window.WinType;
                }
                Screens[type] = list;
            }
        }

        /// <summary>
        /// Creates the directory if needed and deletes the previous file before writing;
        /// File.Delete does nothing when the file is absent.
        /// </summary>
        public void SerializeSingeFile<T>(string diectoryName, string fileName, T obj)
        {
            string contextDir = HMIBaseTool.Ins.Env.TemporaryPrjPath + "\\"
                   + diectoryName;
            if (!Directory.Exists(contextDir))
            { Directory.CreateDirectory(contextDir); }
            var fileName1 = contextDir + "\\" + fileName;
            File.Delete(fileName1);
            SaveByJson<T>(obj, fileName1);

        }

        /// <summary>
        /// Writes every window of every type to a file named by its WinId alone;
        /// DeSerializePageScreens gets the type back from the window itself.
        /// </summary>
        public void SerializePageScreens(List<SortedList<int, HMIWindow>> Screens, string FilePath)
        {
            string Dir = HMIBaseTool.Ins.Env.TemporaryPrjPath + "\\"
                   + FilePath;
            if (!Directory.Exists(Dir))
            { Directory.CreateDirectory(Dir); }
            foreach (var item in Screens)
            {
                foreach (HMIWindow window in item.Values)
                {
                    var fileName = Dir + "\\" + window.WinId;
                    File.Delete(fileName);
                    SaveByJson<HMIWindow>(window, fileName);
                }
            }

        }

        #endregion

        public HMIProject LoadContext(string path)
        {
            return null;
        }

        /// <summary>
        /// Used by V2's LoadByJson to check each type named in "$type".
        /// </summary>
        internal sealed class ProjectTypeBinder : Newtonsoft.Json.Serialization.DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The base binder resolves the name first, and the check then runs on the resolved
                // type.
                Type type = base.BindToType(assemblyName, typeName);
                if (!IsAllowed(type))
                    throw new JsonSerializationException("Type not allowed: " + typeName);
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays and generic arguments are checked recursively. List<ProjectInfo> passes
                // because List is in System.Collections.Generic and ProjectInfo comes from a
                // project assembly, while an array of a non-collection framework class fails.
                if (type.IsArray) return IsAllowed(type.GetElementType());
                if (type.IsGenericType && !type.GetGenericArguments().All(IsAllowed)) return false;
                // The project's own types, and the framework's values, strings and generic collections
                // of allowed types (the pages hold a BindingList of WriteInPlcDevice).
                bool framework = type.Assembly.GlobalAssemblyCache || type.Assembly == typeof(object).Assembly;
                return !framework || type.IsValueType || type == typeof(string)
                    || type.Namespace == "System.Collections.Generic"
                    || type.Namespace == "System.Collections.ObjectModel"
                    || type.IsGenericType && typeof(System.Collections.IEnumerable).IsAssignableFrom(type);
            }
        }

        /// <summary>
        /// Layout of the context file: every project section except the pages.
        /// </summary>
        [Serializable]
        public class ContextGroup : BaseProjectGroup
        {
            /// <summary>
            /// A field of its own, separate from the base Ver, which the constructors set to
            /// HMIProject_V3.Version.
            /// </summary>
            public int Ver = 2;

            public ProjectInfo Info { get; set; }
            public ProjectDataTables DataTables { get; set; }
            public ProjectMacros Macros { get; set; }
            public ProjectSetting Setting { get; set; }
            public ProjectPortVarsInfo PortVarsInfo { get; set; }
            public ProjectDevice projectDevice { get; set; }
            public ProjectSystemSet SystemSet { get; set; }
            public ProjectResources Resources;

            /// <summary>
            /// Parameterless constructor, so Json.NET can create the object when reading.
            /// </summary>
            public ContextGroup(): base(HMIProject_V3.Version)
            {
                
            }

            public ContextGroup(HMIProject_V2 prj): base(HMIProject_V3.Version)
            {
                Info = prj.Info;
                DataTables = prj.DataTables;
                Macros = prj.Macros;
                Setting = prj.Setting;
                PortVarsInfo = prj.PortVarsInfo;
                projectDevice = prj.projectDevice;
                SystemSet = prj.SystemSet;
                Resources = prj.Resources;
            }
        }

        /// <summary>
        /// Holds only Resources, taken from a V2 project like the other groups.
        /// </summary>
        [Serializable]
        public class ResourceGroup : BaseProjectGroup
        {
            public int Ver = 2;
            public ProjectResources Resources { get; set; }

            public ResourceGroup(): base(HMIProject_V3.Version)
            {
                
            }
            public ResourceGroup(HMIProject_V2 prj):base(HMIProject_V3.Version)
            {
                Resources = prj.Resources;
            }
        }

        /// <summary>
        /// Layout of the pages file; V2's Save writes it while Pages.Screens is null.
        /// </summary>
        [Serializable]
        public class PagesGroup : BaseProjectGroup
        {
            public int Ver = 2;
            public ProjectPages Pages { get; set; }

            public PagesGroup():base(HMIProject_V3.Version)
            {

            }
            public PagesGroup(HMIProject_V2 prj) : base(HMIProject_V3.Version)
            {
                Pages = prj.Pages;
            }
        }

    }

}
