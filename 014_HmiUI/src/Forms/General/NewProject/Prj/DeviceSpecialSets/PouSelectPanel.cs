using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.UI.Forms;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets
{
    /// <summary>
    /// Picks a label of an XD POU device from its label tree. Only leaves of the kinds in the
    /// LabelVarType flags (bit, byte, string) are listed; OK takes the selected leaf.
    /// </summary>
    public class PouSelectPanel : HMIBaseForm
    {
        private readonly LabelVarType labelType;
        private readonly TreeView tvLabels;

        /// <summary>The label chosen, or null.</summary>
        public PouLabel SelectedValue { get; private set; }

        public PouSelectPanel(List<PouLabel> labels, LabelVarType labelType, string selectedText)
        {
            this.labelType = labelType;
            Text = "POU标签";
            Size = new Size(480, 520);
            btnHelp.Visible = false;
            btnApply.Visible = false;
            tvLabels = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            Controls.Add(tvLabels);
            tvLabels.BringToFront();
            LanguageHelper.Ins.SetControlLaunguage(this);

            foreach (var label in labels ?? new List<PouLabel>())
                AddNode(tvLabels.Nodes, label, selectedText);
            tvLabels.NodeMouseDoubleClick += (s, e) => { if (e.Node.Tag is PouLabel) btnOk.PerformClick(); };
        }

        /// <summary>Adds the label when it, or a label under it, fits; selects the one named selectedText.</summary>
        private bool AddNode(TreeNodeCollection nodes, PouLabel label, string selectedText)
        {
            var node = new TreeNode(label.NodeName);
            if (label.SubLabels.Count == 0)
            {
                if (!Fits(label)) return false;
                node.Tag = label;
                nodes.Add(node);
                if (!string.IsNullOrEmpty(selectedText) && (label.NodePath == selectedText || label.DataVarInfo?.UsedLabelName == selectedText))
                    tvLabels.SelectedNode = node;
                return true;
            }
            bool any = false;
            foreach (var sub in label.SubLabels)
                any |= AddNode(node.Nodes, sub, selectedText);
            if (any) nodes.Add(node);
            return any;
        }

        private bool Fits(PouLabel label)
        {
            return ((labelType & LabelVarType.Bit) != 0 && label.IsBit)
                || ((labelType & LabelVarType.Byte) != 0 && label.IsByte)
                || ((labelType & LabelVarType.String) != 0 && label.IsString);
        }

        protected override void OnOk()
        {
            SelectedValue = tvLabels.SelectedNode?.Tag as PouLabel;
            if (SelectedValue == null)
                DialogResult = DialogResult.None;
        }
    }
}
