/*
 * Supplies the tool strips for the main form. The designer builds toolStrip1 with two buttons, and
 * GetToolStrip hands it out followed by any strips in toolUnitStrips.
 */
using Hmi.BaseTool;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class ToolStripView : UserControl
    {
        List<ToolStrip> toolStrips;
        List<ToolStrip> toolUnitStrips;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;

        public ToolStripView()
        {
            InitializeComponent();

            InitToolMenuStrip();
        }

        /// <summary>
        /// Returns a new list on each call, always with toolStrip1 first. The constructor creates
        /// toolUnitStrips empty, so by default the list holds only that one strip.
        /// </summary>
        public List<ToolStrip> GetToolStrip()
        {
            List<ToolStrip> list = new List<ToolStrip>
            {
                toolStrip1
            };

            // A null toolUnitStrips is replaced by an empty list and adds nothing.
            int count = 0;
            if (toolUnitStrips != null)
            {
                count = toolUnitStrips.Count;
            }
            else
            {
                toolUnitStrips = new List<ToolStrip>();
            }
            for (int i = 0; i < count; i++)
            {
                list.Add(toolUnitStrips[i]);
            }
            return list;
        }


        /// <summary>
        /// Creates both strip lists if they are null; the constructor calls this after
        /// InitializeComponent.
        /// </summary>
        private void InitToolMenuStrip()
        {
            int count = 0;
            if (toolStrips != null)
            {
                count = toolStrips.Count;
            }
            else
            {
                toolStrips = new List<ToolStrip>();
            }
            if (toolUnitStrips != null)
            {
                count += toolUnitStrips.Count;
            }
            else
            {
                toolUnitStrips = new List<ToolStrip>();
            }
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // ToolStripView
            // 
            this.Controls.Add(this.toolStrip1);
            this.Name = "ToolStripView";
            this.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
