using Hmi.Builder.Compile.Enums;
using Hmi.Builder.Compile.Interface;
using Hmi.Core;
using Hmi.Core.Comm;
using Hmi.Project;
using Hmi.Project.Modules;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Hmi.Builder.Compile
{
    public static partial class CompileCaller
    {

        static object lockobj = new object();
        static CompileCaller()
        {
            CompileMain = new CompileMain();
            // Compile raises OutPutEvent with no null check; the checkers' messages come through OutputLog.
            CompileMain.OutPutEvent += (s, e) => OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                e.ErrorType == ResultMessageType.Error ? BuildMessageType.ERROR_MESSAGE : BuildMessageType.ITEM_MESSAGE, e.Message, e.FileName, null, true));
            Event.OutputLog.CompileResultEvent += (s, e) => CompileMain.CompileMessages?.Add(e.Result);
        }

        /// <summary>
        /// get CompileMain instance for Macro comppile 
        /// </summary>
        public static ICompileMain CompileMain;

        /// <summary>
        ///  按原来的方式呼叫编译。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CompileResultCode CallCompile()
        {
            DateTime currenttime = DateTime.Now;

            Strings strs = Strings.Instance;
            string cmsg = strs.Find("Compiling");
            var logname = Hmi.Core.Storage.ProjectManager.Instance.CurrentProject.ProjectName + "_";

            //清除信息框中原有数据
            OutputHelper.Clear();
            var cprefix = Path.GetFileNameWithoutExtension(Hmi.Core.Storage.ProjectManager.Instance.CurrentProject.CreateFilePath);
            var msg = string.Format(cmsg, "["+ cprefix + logname);            

            //paint green
            OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                              BuildMessageType.ITEM_COMPILING, msg, "", null, true));

            //0.检查工程并生成输出文件
            var code = CompileMain.Compile(Hmi.Core.Storage.ProjectManager.Instance.CurrentProject);
            DisplayCompileMessageCount(CompileMain.CompileMessages);
            if (code == CompileResultCode.FAIL || CompileMain.CompileMessages.Any(m => m.ResultMessageType == ResultMessageType.Error))
                return CompileResultCode.FAIL;

            //1.通知PFW开始编译项目
            Pub.PFWShellObject.EndProgram();
            //pwf中保存当前 工程下所有 实时趋势的数据，每个pfw工程中的实时趋势坐标点数据都不一样。
            Pub.CompileMsg = Pub.PFWShellObject.ComplieProject();

            int repeatCount = 0;
            while (Pub.CompileMsg.Contains("NoFile")) //编译没成功
            {
                repeatCount++;  //编译失败重复编译 5次  
                if (repeatCount >= 5)
                    break;
                //这里不管有没有编译成功都是返回字符串碰到换行符都是加 “<Br>" 如果重加载工程都会丢失此标志位   要想实时趋势的更改显示 必须重加载工程 
                Pub.CompileMsg = Pub.PFWShellObject.ComplieProject();
            }
            Pub.NumMaps = new int[65];
            Pub.CompileMsg = Pub.CompileMsg.Replace(":", "").Replace(" ", "").Replace("<Br>", "<BR>");
            if (Pub.CompileMsg != "")
            {
                string CompileErrs = "";
                string[] strs1 = Pub.CompileMsg.Split(new string[] { "<BR>" }, StringSplitOptions.RemoveEmptyEntries);
                int ErrsNum = 0;
                for (int i = 0; i < strs1.Length; i++)
                {
                    string[] strs2 = strs1[i].Split(new string[] { "Map", "=" }, StringSplitOptions.RemoveEmptyEntries);
                    if (strs2.Length >= 3)
                    {
                        if (strs2[1].ToInt() != i)
                        {
                            ErrsNum++;
                            CompileErrs += "第\"" + (i + 1).ToString() + "\"条记录：Map\"" + strs2[1] + "\"=\"" + strs2[2] + "\";<BR>";
                        }
                        else
                        {
                            Pub.NumMaps[i + 1] = strs2[2].ToInt();
                        }
                    }
                    else
                    {
                        ErrsNum++;
                        CompileErrs += "第\"" + (i + 1).ToString() + "\"条记录：\"" + strs1[i] + "\"这条记录有问题;<BR>";
                    }
                }

                if (ErrsNum != 0)
                {
                    string serr = strs.Find("CompileEventError");
                    msg = string.Format(serr, ErrsNum);

                    OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                        BuildMessageType.ERROR_MESSAGE, msg, " ", null, true));

                    return CompileResultCode.FAIL;
                }
            }
            else
            {
                string serr = strs.Find("CompileEventError");
                msg = string.Format(serr, 0);

                OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                    BuildMessageType.ERROR_MESSAGE, msg, " ", null, true));
            }

            #region Splash dlg compiling info
            TimeSpan timespan = DateTime.Now - currenttime;
            TimeSpan tspan = Hmi.Core.CompileTime.Instance.GetTotalTime(timespan);
            string time = tspan.Minutes + "M" + tspan.Seconds + "." + tspan.Milliseconds + "S";
            OutputHelper.Write(BuildMessageType.BLANKLINE);

            cmsg = strs.Find("CompiledTime");
            msg = string.Format(cmsg, time);

            OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                BuildMessageType.ITEM_MESSAGE, msg, "", null, true));
            #endregion
            //调运行接口
#if Multilingual
                        Hmi.Core.Multilingual.Sync.Do();
#endif
            return CompileResultCode.OK;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CompileResultCode CallSubBuilder(PathSearchHandling path)
        {

            var prj = Hmi.Core.Storage.ProjectManager.Instance.CurrentProject;

            Strings strs = Strings.Instance;
            string cmsg = strs.Find("Compiling");
            var logname = prj.ProjectName + "_";         
            var cprefix = Path.GetFileNameWithoutExtension(prj.CreateFilePath);
            var lmsg = "[" + cprefix + logname;

            //清除信息框中原有数据
            OutputHelper.Clear();

            ConcurrentBag<SubFileSizeMessage> subfilesize = BuildHelper.CallSubBuilder(path);
            
            var logfolder = Hmi.Core.Log.Helper.GetProjectLogFolder(Hmi.Core.Log.Helper.LogTargetCompileError);
            var logFileName = Hmi.Core.Log.Helper.GetProjectLogFileName(lmsg, ".log");

            string logstr;
            string errstr;  
            //写入本次编译相关日志信息
            DumpCompileMessage(subfilesize, out logstr, out errstr);
            Utility.DumpFile(logfolder, logFileName, logstr);

            var msg = lmsg+"]";
            OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                BuildMessageType.ITEM_COMPILING, msg+errstr, " ", null, true));

            //计算信息条数
            int errnum = 0;
            int warnnum = 0;
            foreach (var item in subfilesize)
            {    
                    
                errnum += item.Data.CompileErr.Count();
                warnnum += item.Data.CompileWarning.Count();
            }

            if (errnum > 0)
            {
                string serr = strs.Find("CompileEventError");
                msg = string.Format(serr, " ");
                
                 OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                        BuildMessageType.ERROR_MESSAGE, errnum+msg, " ", null, true));

                string sError;
                string sWarn;
                OutputHelper.GetBuildInformation(out sError, out sWarn);
                logstr = string.Join(Environment.NewLine, sError, sWarn);
                string spre = strs.Find("CompileEventError");
                spre = string.Format(spre, errnum);
                ErrorBox.Show("", spre+Environment.NewLine+logstr);
                return CompileResultCode.FAIL;
            }
            else
            {
                if (warnnum > 0)
                {
                    string sname = strs.Find("compileProcessWarn");
                    msg = string.Format(sname, " ");

                    OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                                       BuildMessageType.WARN_MESSAGE, warnnum + msg, " ", null, true));

                    string sWarn;
                    string sError;
                    OutputHelper.GetBuildInformation(out sError, out sWarn);
                    logstr = string.Join(Environment.NewLine,  sWarn);
                    string spre = strs.Find("compileProcessWarn");
                    spre = string.Format(spre, warnnum);
                    WarnBox.Show("", spre + Environment.NewLine + logstr);
                }

                string sname0 = strs.Find("CompileEventSuccess0");
                sname0 = string.Format(sname0, " ");

                OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                               BuildMessageType.SUCCESS_MESSAGE, sname0, " ", null, true));
            }

            #region Splash dg
            //显示编译耗时
            DateTime CurrentTime = Hmi.Core.Storage.ProjectManager.Instance.CompileTBegin;
            DateTime CurrentTimeE = DateTime.Now;
            Hmi.Core.Storage.ProjectManager.Instance.CompileTEnd = CurrentTimeE;
            TimeSpan timespan = CurrentTimeE - CurrentTime;
            TimeSpan tspan = Hmi.Core.CompileTime.Instance.GetTotalTime(timespan);
            string time = tspan.Minutes + "M" + tspan.Seconds + "." + tspan.Milliseconds + "S";
            OutputHelper.Write(BuildMessageType.BLANKLINE);
            cmsg = strs.Find("CompiledTime");
            msg = string.Format(cmsg, time);

            OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                BuildMessageType.ITEM_MESSAGE, msg, "", null, true));
            #endregion

            //调运行接口
#if Multilingual
                        Hmi.Core.Multilingual.Sync.Do();
#endif
            return CompileResultCode.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DisplayCompileMessageCount(ConcurrentBag<Hmi.Core.Comm.CompileResultMessage> compileResultMessages)
        {
            HMICore.Ins.Frame.Events.DisplayCompileResultsEvent?.Invoke(compileResultMessages.ToList());
            int errors = compileResultMessages.Count(m => m.ResultMessageType == ResultMessageType.Error);
            if (errors > 0)
                OutputHelper.Write(new Tuple<BuildMessageType, string, string, string, bool>(
                    BuildMessageType.ERROR_MESSAGE, string.Format(Strings.Instance.Find("CompileEventError"), errors), " ", null, true));

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async void CallCompileAsync(object SourceButton)
        {
            var compile = await Task.Run<CompileResultCode>(CompileCaller.CallCompile);
          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool SavePrjBeforeComplie()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ClearCompileItem(HMIProject prj)
        {
            CreateReadWriteFileExtensions cf = new CreateReadWriteFileExtensions();
            string path = prj.Compile.GetCompileItemDirectory();

            cf.DeleteFileCmp(path, "*.cmp");

        }


    }
}
