/*
 * Lists the controls whose font replacement did not take effect, each with a reason, by binding
 * WarnMessage objects to a read-only grid. The form's height grows with the message count.
 */
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Windows.Forms.VisualStyles;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using Hmi.BaseTool;

namespace Hmi.Units.Component.SpecialCtrl.SearchAndReplaceFonts
{
    public partial class FontWarnForm : Form
    {
        /// <summary>
        /// A BindingList is used so the grid can bind directly to the name and reason properties
        /// through a BindingSource.
        /// </summary>
        BindingList<WarnMessage> messages = null;

        public FontWarnForm(List<WarnMessage> msgs)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // The caller's list is wrapped, not copied.
            this.messages = new BindingList<WarnMessage>(msgs);
            btnEnsure.Click += (sender, e) =>
            {
                this.Close();
            };
            btnCancel.Click += (sender, e) =>
            {
                this.Close();
            };
            // The grid columns use DataPropertyName Name and Reason, so they show WarnMessage.Name
            // and WarnMessage.Reason.
            dgvWarn.DataSource = new BindingSource() { DataSource = messages };
            // Each message adds 23 pixels, the grid row height, so 5 messages add 115; from 20
            // messages on, the growth is capped at 460, which is 20 rows.
            if (messages.Count < 20)
            {
                this.Height += messages.Count * 23;
            }
            else
            {
                this.Height += 460;
            }
        }
    }

    public class WarnMessage
    {
        public WarnMessage(string name, string reason)
        {
            this.Name = name;
            this.Reason = reason;
        }
        /// <summary>
        /// The object overload stores name.ToString(), so a null name throws
        /// NullReferenceException.
        /// </summary>
        public WarnMessage(object name, string reason)
        {
            this.Name = name.ToString();
            this.Reason = reason;
        }
        public string Name { get; set; }
        public string Reason { get; set; }
    }

}
