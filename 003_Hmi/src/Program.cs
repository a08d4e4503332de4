/*
 * Starts the HMI. Main hooks the exception handlers, then RunMain shows a splash modally while a
 * BackgroundWorker runs DoWork's set-up off the UI thread. DoWork initializes the environment,
 * services, resources, config and menus, then subscribes the frame's project and main-form events.
 * RunWorkerCompleted stores any set-up exception and closes the splash, which ends ShowDialog.
 * RunMain then rethrows that exception into Main's catch blocks or, if there is none, runs the
 * main form's message loop. GetExceptionMsg formats the exceptions for every message box and log
 * entry here.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Manager;
using Hmi.Core.UI.Menu;
using Hmi.UI;
using Hmi.Update;
using Newtonsoft.Json;

namespace Hmi
{
    static class Program
    {
        //已经退出
        //构建项目时使用
        private static bool applicationExit = false;
        // A fault of the start's set-up, raised again once the splash has closed
        private static Exception startError;

        [STAThread]
        [MethodImpl(MethodImplOptions.NoInlining)]//避免方法内联
        static void Main(string[] args)
        {

            try
            {
                // CatchException sends UI-thread exceptions to Application.ThreadException instead
                // of ending the app. Windows Forms accepts this only before the first window is
                // created, so it must stay ahead of the splash.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                #region 当发生异常,处理代码
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                Application.ThreadExit += new EventHandler(Application_ApplicationExit);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                #endregion
                RunMain(args);
            }
            catch (UnauthorizedAccessException ex)
            {
                // When access is denied during start, the user gets a translated hint to run as
                // administrator in place of the raw details, which go only to the log.
                string errorStr = GetExceptionMsg(ex, "");
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("可能您是通过解压直接运行HMI,请右键管理员运行HMI"),
                    LanguageHelper.Ins.GetValueFromText("访问权限"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                HMIService.Logging.Error(errorStr);

            }
            catch (Exception ex)
            {
                // Any other start failure also lands here, including the set-up exception that
                // RunMain rethrows; its formatted details are shown and then logged.
                string errorStr = GetExceptionMsg(ex, "");
                MessageBox.Show(errorStr, LanguageHelper.Ins.GetValueFromText("异常"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                HMIService.Logging.Error(errorStr);
            }
        }

        /// <summary>
        /// 是否已更新
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]//避免方法内联
        public static bool CheckUpdateLoad(ref UpdateParam param)
        {

            // Returns true without reading or changing param.
            return true;
        }
        /// <summary>
        /// 系统退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]//避免方法内联
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]//避免方法内联
        static void RunMain(string[] args)
        {
            // Creating the splash before RunWorkerAsync gives this thread a Windows Forms
            // synchronization context. The completed event is therefore posted back here and
            // handled only once ShowDialog pumps messages, so the splash can be closed even if the
            // work finishes first.
            SplashForm splash = new SplashForm();

            using (BackgroundWorker worker = new BackgroundWorker())
            {
                worker.DoWork += DoWork;

                worker.RunWorkerCompleted += RunWorkerCompleted;

                // DoWork runs on a thread-pool thread. The worker catches any exception it throws
                // and hands it to RunWorkerCompleted as e.Error, so it never reaches the handlers
                // hooked in Main.
                worker.RunWorkerAsync(splash);

                splash?.ShowDialog();
                if (startError != null)
                {
                    // Capture keeps the original stack trace of the set-up exception, so Main
                    // reports where DoWork failed rather than this line.
                    ExceptionDispatchInfo.Capture(startError).Throw();
                }
                Application.Run(HMICore.Ins.Frame.IMainForm.MForm);

                applicationExit = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]//避免方法内联
        private static void DoWork(object sender, DoWorkEventArgs e)
        {
            // The environment must come first, because later steps read its paths, such as
            // AppUnitsXMLPath below.
            HMIBaseTool.Ins.Env.Init();
            // The new provider is given the current one and replaces it for every later HMIService
            // lookup.
            HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
            HMIService.Resource.Init();
            HMICore.Ins.Config.Init();
            new Hmi.UI.Service.Sqlite.ScreenSeriesHelper(); // points the panel-model readers at HMI\hmi.db
            MenuParser.Ins.Init();
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);

            // These handlers are attached before Application.Run, so they are in place when the
            // main form starts and closes.
            var events = HMICore.Ins.Frame.Events;
            events.OnDocAdd += PrjMgr.Ins.PrjHdl.AddDocHandler;
            events.OnDocChange += PrjMgr.Ins.PrjHdl.DocChangeHandler;
            events.OnProjectOpen += PrjMgr.Ins.PrjHdl.ProjectOpenHandler;
            events.OnProjectClose += PrjMgr.Ins.PrjHdl.ProjectCloseHandler;
            // Once the main window shows, the six tool windows dock, then UIKit's start work runs.
            events.OnMainFormStarted += (sender, e) => UIKit.Ins.LoadDockFrms();
            // No project is open yet: its menus, tool strips and the tool box start disabled.
            events.OnMainFormStarted += (sender, e) => MenuMgr.MenuPrjClose();
            events.OnMainFormStarted += UIKit.Ins.MainFormStartedHandler;
            events.OnMainFormClosed += UIKit.Ins.MainFormClosedHandler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]//避免方法内联
        private static void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is null on success. A non-null value makes RunMain rethrow it once ShowDialog
            // returns.
            startError = e.Error;
            // ToList takes a snapshot, so closing forms cannot change the collection while it is
            // being enumerated.
            foreach (var splash in Application.OpenForms.OfType<SplashForm>().ToList())
            {
                splash.Close();
            }
        }
        /// <summary>
        /// 系统异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]//避免方法内联
        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // 提示错误
            string errorStr = GetExceptionMsg(e.Exception, "");
            ShowMessage(errorStr, LanguageHelper.Ins.GetValueFromText("系统异常"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            HMIService.Logging.Error(errorStr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]//避免方法内联
        private static void ShowMessage(string msg, string title, MessageBoxButtons btns = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Error)
        {
            MessageBox.Show(msg, title, btns, icon);
        }
        /// <summary>
        /// 异常处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]//避免方法内联
        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // 提示错误
            Exception ex = default;
            // ExceptionObject need not be an Exception. In that case ex stays null,
            // GetExceptionMsg returns an empty string, and both the box and the log entry are
            // empty.
            if (e.ExceptionObject is Exception exception)
            {
                ex = exception;

            }

            string errorStr = GetExceptionMsg(ex, "");
            ShowMessage(errorStr, LanguageHelper.Ins.GetValueFromText("系统异常"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            HMIService.Logging.Error(errorStr);
        }

        /// <summary>
        /// 异常内容,拼接字符串
        /// </summary>
        /// <param name="except">异常</param>
        /// <param name="errstr">错误字符串</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]//避免方法内联
        public static string GetExceptionMsg(Exception except, string errstr)
        {
            // Builds one block per exception: translated labels for the message, the full type
            // name and the stack trace, each ending in CRLF. A null exception gives an empty
            // string and is returned without the separator.
            errstr = except == null ? string.Empty : $"{LanguageHelper.Ins.GetValueFromText("异常信息")}:{except.Message}\r\n{LanguageHelper.Ins.GetValueFromText("异常类型")}:{except.GetType().FullName}\r\n" +
             $"{LanguageHelper.Ins.GetValueFromText("异常调用")}:{except.StackTrace}\r\n";
            if (except?.InnerException != null)
            {
                // Inner exceptions are appended recursively, and each level adds its own
                // separator. For example, an exception with one inner exception gives the outer
                // block, then the inner block, then two separator lines.
                errstr += GetExceptionMsg(except.InnerException, errstr);
            }
            if (errstr == "")
            {
                return "";
            }

            return errstr + "\n-----------------------------";
        }
    }
    /// <summary>
    /// Carrier that CheckUpdateLoad takes by reference; Result holds the details.
    /// </summary>
    public class UpdateParam
    {
        private int code;
        private ResultParam result;

        public int Code { get => code; set => code = value; }
        public ResultParam Result { get => result; set => result = value; }
    }

    /// <summary>
    /// The UpdateFrm constructor shows Message in its text box.
    /// </summary>
    public class ResultParam
    {
        private int mode;
        private string ver;
        private string message;
        private string url;

        public int Mode { get => mode; set => mode = value; }
        public string Ver { get => ver; set => ver = value; }
        public string Message { get => message; set => message = value; }
        public string Url { get => url; set => url = value; }
    }
}
