/*
 * Builds the page in code: a button row, the list of published labels and, below it, the imported
 * thing model. The add, edit and copy buttons each open an AddPublishlabelDialog from a factory,
 * and an OK answer reloads the label list from the open project. Import fills the model list from
 * AliModelInput's ModelInfos. The window refreshes the labels through Init and Shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Google.Protobuf;
using Hmi.Project.Control;
using Hmi.Project.Var;
using Hmi.UI;

namespace Hmi.Informationize.MQTT
{
    /// <summary>
    /// The informationize window's MQTT page: the project's labels that the panel publishes, added,
    /// edited and copied through AddPublishlabelDialog, and the cloud thing model imported through
    /// AliModelInput.
    /// </summary>
    public class MqttPublishPage : UserControl, IFunctionPage
    {
        private readonly ListBox lstLabels = new ListBox { Name = "lstLabels", Dock = DockStyle.Fill, DisplayMember = "LabelName" };

        private readonly ListBox lstModel = new ListBox { Name = "lstModel", Dock = DockStyle.Bottom, Height = 150 };

        public MqttPublishPage()
        {
            Name = "MqttPublishPage";
            ForeColor = System.Drawing.SystemColors.ControlText;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            // Edit and copy need a selected label; with none, the factory gives null and the click
            // does nothing.
            AddButton(buttons, "btnAdd", "添加", () => new AddPublishlabelDialog());
            AddButton(buttons, "btnEdit", "编辑", () => Selected == null ? null : new AddPublishlabelDialog(Selected, false));
            AddButton(buttons, "btnCopy", "复制", () => Selected == null ? null : new AddPublishlabelDialog(Selected, true));
            Button import = new Button { Name = "btnImportModel", Text = "导入物模型", AutoSize = true };
            import.Click += (s, e) => ImportModel();
            buttons.Controls.Add(import);
            Controls.Add(lstLabels);
            Controls.Add(lstModel);
            // Dock layout starts from the last-added control, so the button row and lstModel take
            // their edges before lstLabels fills the rest. Adding lstLabels last would let it
            // cover them.
            Controls.Add(buttons);
        }

        private DataVarLabel Selected => lstLabels.SelectedItem as DataVarLabel;

        private void AddButton(Control buttons, string name, string text, Func<AddPublishlabelDialog> open)
        {
            Button button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += (s, e) =>
            {
                // A null dialog is allowed here, and using then disposes nothing.
                using (AddPublishlabelDialog dialog = open())
                {
                    // Only OK reloads the list, so a cancelled dialog leaves it as it was.
                    if (dialog != null && dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        RefreshLabels();
                    }
                }
            };
            buttons.Controls.Add(button);
        }

        /// <summary>
        /// Lists the open project's published labels (none while no project is open).
        /// </summary>
        private void RefreshLabels()
        {
            // Without an open project the DataSource becomes null, which empties the list.
            lstLabels.DataSource = UIHelper.Ins.Project == null ? null : ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabel(true);
            // Set again after each DataSource change so items keep showing LabelName.
            lstLabels.DisplayMember = "LabelName";
        }

        private void ImportModel()
        {
            using (AliModelInput input = new AliModelInput())
            {
                if (input.ShowDialog(this) == DialogResult.OK)
                {
                    lstModel.Items.Clear();
                    // Replaces any earlier import; each model becomes one line, "Identifier  Name
                    // DataType", separated by two spaces.
                    lstModel.Items.AddRange(input.ModelInfos.Select(m => (object)(m.Identifier + "  " + m.Name + "  " + m.DataType)).ToArray());
                }
            }
        }

        // The informationize window's calls (IFunctionPage), as on its other pages.
        public void TableHistory_Init() { if (IsHandleCreated) BeginInvoke(new Action(RefreshLabels)); else Load += (s, e) => RefreshLabels(); }

        /// <summary>
        /// Reloads on every showing, so labels changed elsewhere appear.
        /// </summary>
        public void TableHistory_Shown() => RefreshLabels();

        public void TableHistory_Hide() { }

        /// <summary>
        /// Puts nothing into the message and lets the publish go on.
        /// </summary>
        public bool OnDownloadAllClick(IMessage message) => true;
    }
}
