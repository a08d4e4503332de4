/*
 * Lays out a two-column table of captions and text boxes, fills the boxes from a TableUnit's hash
 * and label, and writes the edited text back into that same unit when OK runs.
 */
using System;
using System.Windows.Forms;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.Test
{
    /// <summary>
    /// 测试窗口：显示并编辑测试控件的哈希与标签；无控件时为空白
    /// </summary>
    public class TestFrm : HMIBaseForm
    {
        private readonly TableUnit unit;
        private readonly TableLayoutPanel tlpBase = new TableLayoutPanel();
        private readonly TextBox txtHash = new TextBox();
        private readonly TextBox txtLabel = new TextBox();

        /// <summary>
        /// Without a unit the form edits a new empty one, so both boxes start blank.
        /// </summary>
        public TestFrm() : this(new TableUnit())
        {
        }

        public TestFrm(TableUnit unit)
        {
            this.unit = unit;
            tlpBase.ColumnCount = 2;
            tlpBase.Dock = DockStyle.Fill;
            tlpBase.Controls.Add(new Label { Text = "hash", AutoSize = true }, 0, 0);
            tlpBase.Controls.Add(txtHash, 1, 0);
            tlpBase.Controls.Add(new Label { Text = "label", AutoSize = true }, 0, 1);
            tlpBase.Controls.Add(txtLabel, 1, 1);
            txtHash.Dock = txtLabel.Dock = DockStyle.Fill;
            txtHash.Text = unit.hash;
            txtLabel.Text = unit.label;
            Controls.Add(tlpBase);
            // Index 0 puts the table at the front, so its Fill docking takes only the space left
            // by controls the base form docks.
            Controls.SetChildIndex(tlpBase, 0);
            Text = "Test";
        }

        protected override void OnOk()
        {
            unit.hash = txtHash.Text;
            unit.label = txtLabel.Text;
            base.OnOk();
        }
    }
}
