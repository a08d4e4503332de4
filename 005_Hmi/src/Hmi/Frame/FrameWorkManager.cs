/*
 * Defines the application-wide hooks as public delegate fields on AppEvents, plus the argument
 * types for opening, closing and saving a project. Because these are fields and not C# events, any
 * holder of the instance can invoke them, or replace them with =, which drops earlier handlers.
 * Invoking one that is still null throws NullReferenceException, so callers must check first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hmi.Frame
{
    public class AppEvents
    {
        public delegate void LoadProjectHandler(string path);

        public delegate void ProjectSavingEventHandler(object source, SaveProjectEventArgs args);

        public delegate void PrjMenuStateHnadler();

        public delegate void ProjectEventHandler(object o, AppEvents.ProjectEventArgs args);

        public delegate void AddOutputWinLog(string msg);


        public delegate void ClearOutputWinLog();

        public delegate void DisplayCompileResultDel(List<Core.Comm.CompileResultMessage> compileResultMessages);

        //主窗口开始
        public EventHandler OnMainFormStarted;

        public EventHandler OnMainFormClosed;
        public EventHandler OnMainFormClosing;
        public ProjectEventHandler OnProjectOpen;
        public ProjectEventHandler OnProjectClose;
        public ProjectSavingEventHandler BeforeProjectSaving;
        public ProjectSavingEventHandler AfterProjectSaving;
        public EventHandler OnDocAdd;
        public EventHandler OnDocChange;
        /// <summary>
        /// Takes one text line, while ClearOutputWinLogEvent takes nothing and
        /// DisplayCompileResultsEvent takes the whole list of compile messages at once.
        /// </summary>
        public AddOutputWinLog AddOutputWinLogEvent;
        public DisplayCompileResultDel DisplayCompileResultsEvent;
        public ClearOutputWinLog ClearOutputWinLogEvent;

        public class ProjectEventArgs : EventArgs
        {
            public object Project;
            public bool IsEncryptPrj;//如果是加密工程 编译时不需要后台配置
            public bool IsInformation;//是否是 解密信息提示

            /// <summary>
            /// Leaves IsInformation false; the three-argument constructor sets it explicitly.
            /// </summary>
            public ProjectEventArgs(object project, bool isEncryptPrj)
            {
                this.Project = project;
                this.IsEncryptPrj = isEncryptPrj;
                this.IsInformation = false;
            }

            public ProjectEventArgs(object project, bool isEncrypPrj, bool isInformation)
            {
                this.Project = project;
                this.IsEncryptPrj = isEncrypPrj;
                this.IsInformation = isInformation;
            }
        }
    }

    public class SaveProjectEventArgs : EventArgs
    {
        /// <summary>
        /// Reads false until IsEncrypt is set.
        /// </summary>
        bool _isEncrypt = false;

        public bool IsEncrypt
        {
            get { return _isEncrypt; }
            set { _isEncrypt = value; }
        }
    }
}
