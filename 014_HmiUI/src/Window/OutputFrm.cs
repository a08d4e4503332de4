/*
 * Shows log lines and compile results in one ListBox, fed by frame events it subscribes to at
 * construction. Every update goes through RunOnUi, so events raised on other threads are posted to
 * the window's thread. Log strings and CompileResultMessage objects share the list, and the Format
 * handler gives results their translated type prefix. Double-clicking a result dispatches on its
 * content type to LocationHelper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Comm;
using Hmi.Core.Comm.BuildContent;
using Hmi.UI.MainWin;

namespace Hmi.UI.Window
{
    /// <summary>
    /// The output window ("输出窗口"): the log the frame's AddOutputWinLogEvent writes to and the
    /// compile results of DisplayCompileResultsEvent; double-clicking a result that names a
    /// control, a global setting or a macro jumps there (LocationHelper).
    /// </summary>
    public class OutputFrm : BToolWindow, IWinOutput
    {
        private readonly ListBox lstLog = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true, FormattingEnabled = true };

        public OutputFrm()
        {
            Name = "输出窗口";
            Text = LanguageHelper.Ins.GetValueFromText("输出窗口");
            ClientSize = new Size(600, 160);
            Controls.Add(lstLog);
            lstLog.DoubleClick += LstLog_DoubleClick;
            // Plain log strings pass through unchanged; only result objects are reformatted.
            lstLog.Format += (s, e) =>
            {
                if (e.ListItem is CompileResultMessage m)
                    e.Value = LanguageHelper.Ins.GetValueFromText(m.ResultMessageType.ToString()) + ": " + m.MessageContext;
            };
            var events = HMICore.Ins.Frame.Events;
            events.AddOutputWinLogEvent += AddDescLog;
            events.ClearOutputWinLogEvent += Clear;
            events.DisplayCompileResultsEvent += DisplayCompileResults;
        }

        public void AddDescLog(string msg)
        {
            // Add returns the new item's index, and making it TopIndex scrolls the newest line
            // into view. Lines read like "14:05:09 " followed by the message.
            RunOnUi(() => lstLog.TopIndex = lstLog.Items.Add(DateTime.Now.ToString("HH:mm:ss ") + msg));
        }

        public void Clear()
        {
            RunOnUi(() => lstLog.Items.Clear());
        }

        public void DisplayCompileResults(List<CompileResultMessage> messages)
        {
            RunOnUi(() =>
            {
                foreach (var m in messages)
                    lstLog.Items.Add(m);
                if (lstLog.Items.Count > 0) lstLog.TopIndex = lstLog.Items.Count - 1;
            });
        }

        private void RunOnUi(Action action)
        {
            // BeginInvoke cannot be used before the handle exists, so in that case the action runs
            // on the calling thread.
            if (IsHandleCreated && InvokeRequired) BeginInvoke(action);
            else action();
        }

        private void LstLog_DoubleClick(object sender, EventArgs e)
        {
            // Timestamped log strings are ignored, and a result whose content is of any other type
            // does nothing.
            if (!(lstLog.SelectedItem is CompileResultMessage m)) return;
            var location = new LocationHelper();
            switch (m.Content)
            {
                case ShapeContent sc:
                    location.LocationShape(sc.WindowNumber, sc.ControlName);
                    break;
                case GolobalSetContent gc:
                    location.LocationSystemSet(gc.SetType);
                    break;
                case MacroContent mc:
                    location.LocateMacro(mc.MacroName);
                    break;
            }
        }
    }
}
