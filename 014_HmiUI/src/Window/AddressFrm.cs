/*
 * Keeps the list rows for each control's referenced variables and shows all of them in one
 * ListView. UpdateDataVars collects each shape's references and passes them to UpdateVarIdRefs,
 * which replaces that control's rows and rebuilds the whole list in key order. Unloading a project
 * empties both the rows and the list.
 */
using Hmi.BaseTool;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.Core.UI.Win;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Project.Control;
using Hmi.Project.ControlInterface;
using Hmi.Project.Var;
using Hmi.UI.MainWin;

namespace Hmi.UI.Window
{
    /// <summary>
    /// The address preview window ("地址预览"): one line per variable that a control or a setting
    /// uses, with the control and its page; a control's lines are renewed when its variables change.
    /// </summary>
    public class AddressFrm : BToolWindow, IWinAddress, IBaseWin
    {
        private readonly ListView lvAddr = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
        /// <summary>
        /// Keyed by a five-digit page number, a slash and the control name, so page 2 ("00002/...")
        /// sorts before page 10 ("00010/...").
        /// </summary>
        private readonly SortedDictionary<string, List<ListViewItem>> lines = new SortedDictionary<string, List<ListViewItem>>();

        public AddressFrm()
        {
            Name = "地址预览";
            Text = LanguageHelper.Ins.GetValueFromText("地址预览");
            ClientSize = new Size(360, 300);
            lvAddr.Columns.Add("地址", 140);
            lvAddr.Columns.Add("控件", 120);
            lvAddr.Columns.Add("画面", 60);
            Controls.Add(lvAddr);
        }

        public void UpdateDataVars(List<BaseShape> shapes)
        {
            foreach (var shape in shapes)
            {
                // A shape that reports no references still gets an empty list, which clears its
                // old rows.
                var refs = (shape as IGetAllDatavarIdRefs)?.GetAllDatavarIdRefs() ?? new List<DataVarIdRef>();
                UpdateVarIdRefs(refs, shape.CtrlName, shape.WinNo);
            }
        }

        public void UpdateVarIdRefs(List<DataVarIdRef> varIdRefs, string ctrlName, int winNo)
        {
            // Null and empty references are skipped.
            var items = varIdRefs.Where(r => r != null && !r.IsEmpty)
                .Select(r => new ListViewItem(new[] { ProjectControl.Instance.ProjectDeviceControl.GetVarName(r.VarInfo), ctrlName, winNo.ToString() }))
                .ToList();
            lines[winNo.ToString("D5") + "/" + ctrlName] = items;
            // BeginUpdate and EndUpdate stop the list from redrawing for each of the re-added
            // rows.
            lvAddr.BeginUpdate();
            lvAddr.Items.Clear();
            foreach (var list in lines.Values)
                lvAddr.Items.AddRange(list.ToArray());
            lvAddr.EndUpdate();
        }

        public void OnProjectLoaded(object prj)
        {
        }

        public void OnProjectUnLoaded()
        {
            lines.Clear();
            lvAddr.Items.Clear();
        }
    }
}
