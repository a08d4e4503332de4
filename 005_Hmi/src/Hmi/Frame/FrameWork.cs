/*
 * Builds the application frame from one AppEvents instance and a MainForm that receives it. The
 * frame exposes the WinForms window, its IMainForm wrapper and the shared events. Name reads the
 * window's title text, and GetService throws NotSupportedException for any type.
 */
using Hmi.API;
using System;

namespace Hmi.Frame
{
    public class FrameWork : IFrame
    {
        #region 构造和成员
        /// <summary>
        /// 主窗口
        /// </summary>
        IMainForm form;
        /// <summary>
        /// 事件集合
        /// </summary>
        AppEvents events;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造框架
        /// </summary>
        public FrameWork()
        {
            // Events is created first because the MainForm constructor is handed this same
            // instance, so the form and Events refer to one object.
            events = new AppEvents();
            form = new MainForm(events);
        }
        #endregion

        #region 属性

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return this.MainForm.Text; }
        }

        public System.Windows.Forms.Form MainForm
        {
            get { return form.MForm; }
        }

        public IMainForm IMainForm
        {
            get { return form; }
        }

        /// <summary>
        /// 框架的事件集合
        /// </summary>
        public AppEvents Events
        {
            get { return events; }
        }

        #endregion

        #region Service

        public T GetService<T>()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
