/*
 * Base user control for the transfer pages. It holds the linked device, a shared
 * InformationizeHelper and a LogEvent that subclasses raise through LogEventArg with a text
 * message. The helper can be passed to the constructor or set later. The parameterless constructor
 * only builds the empty component container.
 */
using Hmi.BaseTool.EventArg;
using Hmi.Link.V2.Beans;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Informationize.VPNFunction
{
    public class BaseTransControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        internal LinkDevInfo LinkDevInfo { get; set; }
        internal event EventHandler<StringEventArgs> LogEvent;
        /// <summary>
        /// Does nothing when no handler is attached, so raising a log message never requires a
        /// subscriber.
        /// </summary>
        internal void LogEventArg(string info)
        {
            if (LogEvent != null)
            {
                LogEvent(this, new StringEventArgs(info));
            }
        }
        internal InformationizeHelper infoHelper { get; set; }
        public BaseTransControl()
        {
            InitializeComponent();
        }

        public BaseTransControl(InformationizeHelper informationizeHelper) : this()
        {
            infoHelper = informationizeHelper;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
