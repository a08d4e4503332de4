/*
 * Declares the entry points of a native builder library, each returning an int, with most taking
 * project data as a string or byte array. Builder also keeps a static FileSizeMessage that every
 * instance shares through TotalFileSize, plus a per-instance BuildHelper and list of Task objects.
 * A static text is looked up once through LanguageHelper when the type is initialized. Several
 * private helpers are marked Conditional("DEBUG"), so calls to them vanish from builds without
 * DEBUG.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Hmi.Builder.Compile;
using Hmi.Core.Comm;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Shape;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Hmi.Builder.Compile
{
    public class Builder
    {
        /// <summary>
        /// Static, so one tally is shared by every Builder instance and by callers of
        /// TotalFileSize.
        /// </summary>
        static FileSizeMessage totalFileSize = new FileSizeMessage();

        BuildHelper buildHelper;

        List<Task> subBuildTasks;
        #region dll
        #region builder_bin
        /// <summary>
        /// Every import below names the same relative library path and sets no CharSet, so string
        /// arguments are marshaled as ANSI on Windows. A byte[] argument reaches native code as a
        /// pointer to its first element with no separate length.
        /// </summary>
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_Init();

        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_Exit();

        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddProjectInfo(string json);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddProjectSetting(string json);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddProjectDataTables(byte[] json);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddProjectMacros(string json);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddDataVars(byte[] json);

        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_Resources_Init(int size);
        /// <summary>
        /// paramSize carries the length of param, because the array itself arrives as a bare
        /// pointer.
        /// </summary>
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_Resources_AddUnitInfo(int filesize,short fileType,int offset, byte[] param,int paramSize);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_Resources_AddKeyIndex(string key,int idx);

        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddGlobalWindow(byte[] json);

        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_Pages_AddWindow(int winno,string json);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_Pages_AddShapes(int winno,string name,byte[] json);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_Bin_WriteFile(string path);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddProjectDevices(byte[] json);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddProjectSystemSet(string json);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddProjectExpandApp(string json);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddProjectExtendConfInfo(byte[] json);
        [DllImport(@"HMI/LDLL/HmiBuilderLib.dll")]
        public static extern int Builder_AddProjectLanguagerInfo(string json);

        /// <summary>
        /// The setter replaces the shared static instance, so the change is seen by all Builder
        /// objects.
        /// </summary>
        public static FileSizeMessage TotalFileSize { get => totalFileSize; set => totalFileSize = value; }
        #endregion
        #endregion

        /// <summary>
        /// Runs once, during static initialization on first use of Builder. If the lookup throws,
        /// the type fails with TypeInitializationException and stays unusable for the process.
        /// </summary>
        public static string magicStr = Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("BuildPro");

        public void BuildMacros()
        {
        }

        public void BuildSound()
        {
        }

        private void LogError(string msg)
        {
        }

        /// <summary>
        /// Proj编译
        /// </summary>
        /// <param name="path">工程路径</param>
        public int ProjectCompile(HMIProject project, string path, List<DataVarInfo> datavarinfos = null)
        {
            return 0;
        }

        /// <summary>
        /// With Conditional("DEBUG"), the compiler drops each call site, including evaluation of
        /// its arguments, when DEBUG is not defined.
        /// </summary>
        [Conditional("DEBUG")]
        private void DisPlayFileSizes()
        {
        }

        private void BuildPages(List<SortedList<int, HMIWindow>> screens, int ret)
        {
        }

        #region other

        public byte[] ShortToBytes(short s)
        {
            return null;
        }
        #endregion

        LinkedListNode<T> FindLinkedListNodeByIndex<T>(LinkedList<T> linkedList, int index)
        {
            return null;
        }

        private string ErrorMessage(string func, string errormsg)
        {
            return null;
        }

        private string FindKeyByID(Dictionary<String, int> keyandids, int id)
        {
            return null;
        }

        /// <summary>
        /// Same Conditional rule as above: call sites and their argument expressions disappear
        /// outside DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        private void SaveJsonFromStream(Stream sourceStream, string path)
        {
        }

        [Conditional("DEBUG")]
        private void SaveJson(string json, string path)
        {
        }
        [Conditional("DEBUG")]
        private void SaveBmp(string path, byte[] data)
        {
        }
    }
}
