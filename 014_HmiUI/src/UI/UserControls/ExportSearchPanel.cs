/*
 * Edits a PNGExportUnit: LoadExportPanel copies a unit into a check box, two lists and an address
 * panel, and GetExportUnit builds a new unit from them. The check box enables or disables the
 * other three. The lists' selected indexes are stored as ExportCondition and ExportType, so the
 * order of their items is the stored meaning.
 */
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Modules.Units.Basic;

namespace Hmi.UI.UI.UserControls
{
    /// <summary>
    /// Export of a control's picture (PNG) when a bit changes: whether it is used, the bit that
    /// triggers it (GeneralAddrPanel), on which edge, and to which storage.
    /// </summary>
    public class ExportSearchPanel : UserControl
    {
        private readonly CheckBox chkUseExport;
        private readonly ComboBox cmbCondition;
        private readonly ComboBox cmbType;
        private readonly GeneralAddrPanel dvCtrl;

        public ExportSearchPanel()
        {
            // Fixed 80-pixel label columns alternate with two columns that share the remaining
            // width; row 0 holds the check box, row 1 the two lists, row 2 the address panel.
            var tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 3 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            chkUseExport = new CheckBox { Text = "使用导出", AutoSize = true };
            cmbCondition = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            cmbCondition.Items.AddRange(new object[] { "上升沿", "下降沿" });
            cmbType = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            cmbType.Items.AddRange(new object[] { "U盘", "SD卡" });
            // The trigger must be a single bit address, given directly or as a label; indirect
            // addressing is turned off.
            dvCtrl = new GeneralAddrPanel { Dock = DockStyle.Fill, DataTypeAttributes = "Bit", IsAllowIndirect = false, IsAllowUseLabel = true };
            tlp.Controls.Add(chkUseExport, 0, 0);
            tlp.SetColumnSpan(chkUseExport, 4);
            tlp.Controls.Add(new Label { Text = "触发条件", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 1);
            tlp.Controls.Add(cmbCondition, 1, 1);
            tlp.Controls.Add(new Label { Text = "导出位置", Anchor = AnchorStyles.Left, AutoSize = true }, 2, 1);
            tlp.Controls.Add(cmbType, 3, 1);
            tlp.Controls.Add(dvCtrl, 0, 2);
            tlp.SetColumnSpan(dvCtrl, 4);
            Controls.Add(tlp);
            Size = new Size(460, 150);
            LanguageHelper.Ins.SetControlLaunguage(this);
            chkUseExport.CheckedChanged += (s, e) => cmbCondition.Enabled = cmbType.Enabled = dvCtrl.Enabled = chkUseExport.Checked;
        }

        public void LoadExportPanel(PNGExportUnit unit)
        {
            // A null unit loads as a new PNGExportUnit, so the controls are still reset.
            unit = unit ?? new PNGExportUnit();
            chkUseExport.Checked = unit.UseExport;
            // Set directly as well, since assigning Checked raises CheckedChanged only when the
            // value actually changes.
            cmbCondition.Enabled = cmbType.Enabled = dvCtrl.Enabled = unit.UseExport;
            // An out-of-range stored index, e.g. 5 with two items, falls back to 0 (上升沿) instead
            // of throwing.
            cmbCondition.SelectedIndex = unit.ExportCondition >= 0 && unit.ExportCondition < cmbCondition.Items.Count ? unit.ExportCondition : 0;
            cmbType.SelectedIndex = unit.ExportType >= 0 && unit.ExportType < cmbType.Items.Count ? unit.ExportType : 0;
            if (dvCtrl.InitialAddrPanel())
                dvCtrl.SetAddr(unit.ExportCtrlVid);
        }

        /// <summary>The settings shown; the trigger bit is stamped with the control using it.</summary>
        public PNGExportUnit GetExportUnit(string ctrlName, int winNo)
        {
            var unit = new PNGExportUnit
            {
                UseExport = chkUseExport.Checked,
                ExportCondition = cmbCondition.SelectedIndex,
                ExportType = cmbType.SelectedIndex,
            };
            // The trigger address is read only when export is on and OnOK accepts it for this
            // control and window; otherwise ExportCtrlVid keeps the default of a new unit.
            if (unit.UseExport && dvCtrl.OnOK(ctrlName, winNo))
                unit.ExportCtrlVid = dvCtrl.GetAddr();
            return unit;
        }
    }
}
