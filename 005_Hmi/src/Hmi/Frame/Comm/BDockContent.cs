/*
 * Base for docked windows. Names and titles come from the form's Name and Text, and a change flag
 * adds a trailing "*" to the shown title. CompareText and the DockContentHandler extension compare
 * titles without that star.
 */
using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Core.UI.Win;
using Hmi.OBVITEC.View;
using WeifenLuo.WinFormsUI.Docking;

namespace Hmi.Frame.Comm
{
    public class BDockContent : DockContent, IWin
    {
        public BDockContent()
        {

        }

        public string GetName()
        {
            return Name;
        }

        public string GetTitle()
        {
            return Text;
        }

        public virtual ObvitecView ObvitecView { get; set; }

        bool _changeFlag;
        public bool ChangeFlag
        {
            get
            {
                return _changeFlag;
            }
            set
            {
                _changeFlag = value;
                // Raises TextChanged through BeginInvoke on the main form. The star update
                // therefore runs on that form's UI thread, even when the flag is set from another
                // thread, and only after the setter returns.
                HMICore.Ins.Frame.IMainForm.MForm.BeginInvoke(new Action(() =>
                {
                    OnTextChanged(EventArgs.Empty);
                }));
            }
        }

        public override string Text
        {
            get
            {
                if (ChangeFlag)
                {
                    return base.Text + "*";
                }
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        public int WinId { get; set; }

        /// <summary>
        /// The title without the change star.
        /// </summary>
        public string CompareText { get { return base.Text; } }
        public bool IsDoc
        {
            get
            {
                return false;
            }
        }

        public void OnProjectClose()
        {
            
        }

        public void OnProjectOpen()
        {
            
        }

        public void OutPutWinLog(string msg)
        {

        }

        public void OnClose()
        {

        }

        public void OnOpen()
        {

        }
    }

    public static class DockContentHandlerExtend
    {
        /// <summary>
        /// Strips one trailing "*" before comparing, so a tab showing "Main*" matches "Main"; the
        /// comparison is ordinal and case-sensitive.
        /// </summary>
        public static bool CompareText(this DockContentHandler dock,string compare)
        {
            string compareValue = dock.TabText;

            if (dock != null && !string.IsNullOrWhiteSpace(dock.TabText))
            {
                if (dock.TabText.EndsWith("*"))
                {
                    compareValue = dock.TabText.Substring(0, dock.TabText.Length - 1);
                }
            }

            return compareValue.Equals(compare);
        }
    }
}
