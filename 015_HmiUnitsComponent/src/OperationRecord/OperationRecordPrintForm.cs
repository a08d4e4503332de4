/*
 * Edits an OperationRecordSetPrint settings object in a two-tab dialog. The constructor builds the
 * controls, localizes them, fetches the settings from the project pages control, fills the combo
 * boxes, wires the handlers and then runs SetForm, which copies every setting into a control.
 * While the dialog is open, the handlers keep dependent controls consistent: they enable or
 * disable groups, switch the range panels, hold the end date at or after the start date and
 * reorder the print-item grid. OnOk runs GetForm, which writes every control back into the held
 * settings object before the base form finishes the OK action.
 */
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.OperationRecord;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.CustomControls;
using Hmi.UI.Forms;
using Hmi.UI.UserControls;
using Hmi.BaseTool;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.OperationRecord
{
    /// <summary>
    /// Settings dialog for operation-record printing; the grid rows hold three cells per item:
    /// checked flag (0), item name (1) and description (2).
    /// </summary>
    public class OperationRecordPrintForm : HMIBaseForm
    {
        /// <summary>
        /// Settings object that SetForm reads from and GetForm writes into; the constructor assigns
        /// it before any control is filled.
        /// </summary>
        OperationRecordSetPrint operationRecordSetPrint;
        /// <summary>
        /// Replacing the object after construction does not refill the controls, because SetForm
        /// only runs in the constructor; a later OK still writes the current control values into
        /// whatever object is held here.
        /// </summary>
        public OperationRecordSetPrint OperationRecordSetPrint
        {
            get { return operationRecordSetPrint; }
            set { operationRecordSetPrint = value; }
        }

        public OperationRecordPrintForm()
            : base()
        {
            this.InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Must be fetched before SetForm, which reads every value from this object.
            this.operationRecordSetPrint = ProjectControl.Instance.ProjectPagesControl.GetOperationRecordSetPrint();
            ((System.Windows.Forms.NumericUpDown)(this.xjInputPrintRangeCount.InputBox)).Maximum = new decimal(10000);
            // The combo boxes need their item lists before SetForm sets SelectedIndex on them,
            // because a stored index past the end of an empty list is rejected.
            this.SetDataSource();
            // Handlers are attached before SetForm, so the Checked and Value assignments there
            // fire them and bring enabled states, panel visibility and the end date minimum in
            // line with the loaded settings.
            this.BindingControlEvent();
            this.SetForm();
        }
        private void SetDataSource()
        {
            (xjInputDateFormate.InputBox as ComboBox).DataSource = DataSources.DateFormat;
            (xjInputTimeFormate.InputBox as ComboBox).DataSource = DataSources.TimeFormat;
            (xjInputPrintItemDateFormate.InputBox as ComboBox).DataSource = DataSources.DateFormat;
            (xjInputPrintItemTimeFormate.InputBox as ComboBox).DataSource = DataSources.TimeFormat;
            (xjInputTrigMode.InputBox as ComboBox).DataSource = LanguageHelper.Ins.GetValuesFromStringList(new List<string>() { "上升沿", "下降沿" });
            // Item names cannot be edited because RowComparer uses them to find each row's default
            // position.
            this.dgvPrintItem.Columns[1].ReadOnly = true;
        }
        private void BindingControlEvent()
        {
            // The custom group box raises its own delegate type, so its handler is attached
            // through that delegate rather than EventHandler.
            this.xjGroupBoxEnablePrint.CheckedChanged += new XJGroupBox.CheckChangedDelegate(this.XjGroupBoxEnablePrint_CheckedChanged);
            // Both range radio buttons share one handler, which tells them apart by control name.
            this.rdbPrintRangeTime.CheckedChanged += new EventHandler(this.RdbPrintRange_CheckedChanged);
            this.rdbPrintRangeCount.CheckedChanged += new EventHandler(this.RdbPrintRange_CheckedChanged);
            this.xjGroupBoxIsDisplayDate.CheckedChanged += new XJGroupBox.CheckChangedDelegate(this.XjGroupBoxIsDisplayDate_CheckedChanged);
            this.btnPrintItemUp.Click += new EventHandler(this.BtnPrintItemUp_Click);
            this.btnPrintItemDown.Click += new EventHandler(this.BtnPrintItemDown_Click);
            this.btnPrintItemDefult.Click += new EventHandler(this.BtnPrintItemDefult_Click);
            this.dtpPrintRangeStartTime.ValueChanged += new EventHandler(this.DtpPrintRangeStartTime_ValueChanged);
        }

        /// <summary>
        /// Keeps the end picker from going before the start picker: raising MinDate above the
        /// current end value also moves the end value up to it.
        /// </summary>
        private void DtpPrintRangeStartTime_ValueChanged(object sender, EventArgs e)
        {
            this.dtpPrintRangeEndTime.MinDate = this.dtpPrintRangeStartTime.Value;
        }

        //恢复默认排序
        private void BtnPrintItemDefult_Click(object sender, EventArgs e)
        {
            // Sorts whole rows by each name's position in allSaveItemList, so the check flags and
            // descriptions move with their names.
            this.dgvPrintItem.Sort(new RowComparer());
        }

        //下移
        private void BtnPrintItemDown_Click(object sender, EventArgs e)
        {
            // With nothing selected there is no row to move.
            if (this.dgvPrintItem.SelectedCells.Count == 0)
            {
                return;
            }
            // Only the first selected cell counts; its column is remembered so the selection can
            // follow the moved item.
            int currentRow = dgvPrintItem.SelectedCells[0].RowIndex;
            int currentColumn = dgvPrintItem.SelectedCells[0].ColumnIndex;
            // The last row has no row below it to swap with.
            if (currentRow == dgvPrintItem.Rows.Count - 1)
            {
                return;
            }
            // Swaps the values of the three cells with the next row instead of moving the row
            // objects; the current row's values are saved first because the next three lines
            // overwrite them.
            bool isCheck = Convert.ToBoolean(dgvPrintItem.Rows[currentRow].Cells[0].Value);
            string printItemName = dgvPrintItem.Rows[currentRow].Cells[1].Value.ToString();
            string printItemDescript = dgvPrintItem.Rows[currentRow].Cells[2].Value.ToString();
            dgvPrintItem.Rows[currentRow].Cells[0].Value = dgvPrintItem.Rows[currentRow + 1].Cells[0].Value;
            dgvPrintItem.Rows[currentRow].Cells[1].Value = dgvPrintItem.Rows[currentRow + 1].Cells[1].Value;
            dgvPrintItem.Rows[currentRow].Cells[2].Value = dgvPrintItem.Rows[currentRow + 1].Cells[2].Value;
            dgvPrintItem.Rows[currentRow + 1].Cells[0].Value = isCheck;
            dgvPrintItem.Rows[currentRow + 1].Cells[1].Value = printItemName;
            dgvPrintItem.Rows[currentRow + 1].Cells[2].Value = printItemDescript;
            // Moving the current cell onto the swapped row lets repeated clicks keep pushing the
            // same item down.
            this.dgvPrintItem.CurrentCell = this.dgvPrintItem.Rows[currentRow + 1].Cells[currentColumn];
        }

        //上移
        private void BtnPrintItemUp_Click(object sender, EventArgs e)
        {
            // With nothing selected there is no row to move.
            if (this.dgvPrintItem.SelectedCells.Count == 0)
            {
                return;
            }
            // Mirror of the move-down handler: the first selected cell picks the row, and its
            // column is kept for the new selection.
            int currentRow = dgvPrintItem.SelectedCells[0].RowIndex;
            int currentColumn = dgvPrintItem.SelectedCells[0].ColumnIndex;
            // The first row has no row above it to swap with.
            if (currentRow == 0)
            {
                return;
            }
            // Saves the current row's three values before they are overwritten by the row above,
            // then writes them into that row.
            bool isCheck = Convert.ToBoolean(dgvPrintItem.Rows[currentRow].Cells[0].Value);
            string printItemName = dgvPrintItem.Rows[currentRow].Cells[1].Value.ToString();
            string printItemDescript = dgvPrintItem.Rows[currentRow].Cells[2].Value.ToString();
            dgvPrintItem.Rows[currentRow].Cells[0].Value = dgvPrintItem.Rows[currentRow - 1].Cells[0].Value;
            dgvPrintItem.Rows[currentRow].Cells[1].Value = dgvPrintItem.Rows[currentRow - 1].Cells[1].Value;
            dgvPrintItem.Rows[currentRow].Cells[2].Value = dgvPrintItem.Rows[currentRow - 1].Cells[2].Value;
            dgvPrintItem.Rows[currentRow - 1].Cells[0].Value = isCheck;
            dgvPrintItem.Rows[currentRow - 1].Cells[1].Value = printItemName;
            dgvPrintItem.Rows[currentRow - 1].Cells[2].Value = printItemDescript;
            // Moving the current cell onto the swapped row lets repeated clicks keep pushing the
            // same item up.
            this.dgvPrintItem.CurrentCell = this.dgvPrintItem.Rows[currentRow - 1].Cells[currentColumn];
        }

        /// <summary>
        /// Date format, time format and scaling are editable only while the display-date box is
        /// checked.
        /// </summary>
        private void XjGroupBoxIsDisplayDate_CheckedChanged(object sender, EventArgs e)
        {
            this.xjInputDateFormate.Enabled = this.xjGroupBoxIsDisplayDate.Checked;
            this.xjInputTimeFormate.Enabled = this.xjGroupBoxIsDisplayDate.Checked;
            this.xjInputScaling.Enabled = this.xjGroupBoxIsDisplayDate.Checked;
        }

        private void RdbPrintRange_CheckedChanged(object sender, EventArgs e)
        {
            // This handler fires for the button being unchecked as well as for the one being
            // checked; only the checked one acts, so the panels switch once per change.
            RadioButton rdb = sender as RadioButton;
            if (rdb.Checked)
            {
                // The case labels must match the designer-assigned control names exactly, or
                // neither panel changes.
                switch (rdb.Name)
                {
                    case "rdbPrintRangeTime":
                        // Both panels sit at the same spot in the range group, so exactly one of
                        // them is shown at a time.
                        this.panelPrintRangeTime.Visible = true;
                        this.panelPrintRangeCount.Visible = false;
                        break;
                    case "rdbPrintRangeCount":
                        this.panelPrintRangeTime.Visible = false;
                        this.panelPrintRangeCount.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Every settings group follows the enable-print box; the display-date box only becomes
        /// enabled here, and its own inputs still follow its separate Checked state.
        /// </summary>
        private void XjGroupBoxEnablePrint_CheckedChanged(object sender, EventArgs e)
        {
            this.panelPrintDirection.Enabled = this.xjGroupBoxEnablePrint.Checked;
            this.groupBoxPrintFontStyle.Enabled = this.xjGroupBoxEnablePrint.Checked;
            this.groupBoxPrintRange.Enabled = this.xjGroupBoxEnablePrint.Checked;
            this.groupBoxControlAddress.Enabled = this.xjGroupBoxEnablePrint.Checked;
            this.xjGroupBoxIsDisplayDate.Enabled = this.xjGroupBoxEnablePrint.Checked;
            this.groupBoxPrintItem.Enabled = this.xjGroupBoxEnablePrint.Checked;
            this.groupBoxSortMode.Enabled = this.xjGroupBoxEnablePrint.Checked;
            this.groupBoxPrintItemFormate.Enabled = this.xjGroupBoxEnablePrint.Checked;
        }

        /// <summary>
        /// Copies the settings into the controls; the order matters because several assignments
        /// fire the handlers wired earlier.
        /// </summary>
        private void SetForm()
        {
            this.xjGroupBoxEnablePrint.Checked = this.OperationRecordSetPrint.IsEnableRecordSetPrint;

            // 0 selects horizontal and 1 vertical; any other stored value falls back to
            // horizontal.
            switch (this.operationRecordSetPrint.PrintDirection)
            {
                case 0:
                    this.rdbPrintDirectionHorizon.Checked = true;
                    break;
                case 1:
                    this.rdbPrintDirectionVerictal.Checked = true;
                    break;
                default:
                    this.rdbPrintDirectionHorizon.Checked = true;
                    break;
            }

            this.stringStylePanelPrintFontStyle.SetFontProperty(this.operationRecordSetPrint.PrintFontStyle);

            // 0 selects the time range and 1 the count range; any other value falls back to time.
            // Checking the button fires RdbPrintRange_CheckedChanged, which shows the matching
            // panel.
            switch (this.operationRecordSetPrint.PrintRange)
            {
                case 0:
                    this.rdbPrintRangeTime.Checked = true;
                    break;
                case 1:
                    this.rdbPrintRangeCount.Checked = true;
                    break;
                default:
                    this.rdbPrintRangeTime.Checked = true;
                    break;
            }

            // Stored start and end times are timestamps turned back into dates by
            // ConvertHelper.GetTime.
            this.dtpPrintRangeStartTime.Value = ConvertHelper.GetTime(this.operationRecordSetPrint.PrintStartTime);
            // Called directly because ValueChanged does not fire when the new value equals the old
            // one; the end picker's minimum must be set before the end value is assigned next.
            this.DtpPrintRangeStartTime_ValueChanged(this.dtpPrintRangeStartTime, new EventArgs());

            // The stored end date must not fall before the start date, since the end picker now
            // has the start date as its minimum.
            this.dtpPrintRangeEndTime.Value = ConvertHelper.GetTime(this.operationRecordSetPrint.PrintEndTime);
            ((NumericUpDown)(this.xjInputPrintRangeCount.InputBox)).Value = this.operationRecordSetPrint.PrintCount;

            // The address is loaded only when the address panel reports a successful
            // initialization.
            if (this.generalAddrPanelControlAddress.InitialAddrPanel())
            {
                this.generalAddrPanelControlAddress.SetAddr(this.OperationRecordSetPrint.ControlAddress, GeneralAddrPanelInitData.CreatNew(this.isOpenFirst, this.OperationRecordSetPrint.GetType()), 0);
            }

            (this.xjInputTrigMode.InputBox as ComboBox).SelectedIndex = this.operationRecordSetPrint.BitTrigCondition;
            // Setting Checked fires XjGroupBoxIsDisplayDate_CheckedChanged when the value changes,
            // which enables or disables the format and scaling inputs.
            this.xjGroupBoxIsDisplayDate.Checked = this.operationRecordSetPrint.IsDisplayPrintDate;
            (this.xjInputDateFormate.InputBox as ComboBox).SelectedIndex = this.operationRecordSetPrint.PrintDateFormate;
            (this.xjInputTimeFormate.InputBox as ComboBox).SelectedIndex = this.operationRecordSetPrint.PrintTimeFormate;
            (this.xjInputScaling.InputBox as NumericUpDown).Value = Convert.ToInt32(OperationRecordSetPrint.Scaling * 100);

            // Fills the item grid before the sort-mode and item-format controls are set.
            this.SetPrintItem();

            //设置排序方式
            switch (this.operationRecordSetPrint.PrintSortMode)
            {
                // 0 means time order and 1 reverse time order; any other value falls back to time
                // order.
                case 0:
                    this.rdbSortModeByOrder.Checked = true;
                    break;
                case 1:
                    this.rdbSortModeByReserveOrder.Checked = true;
                    break;
                default :
                    this.rdbSortModeByOrder.Checked = true;
                    break;
            }

            (this.xjInputPrintItemDateFormate.InputBox as ComboBox).SelectedIndex = this.operationRecordSetPrint.PrintItemDateFormate;
            (this.xjInputPrintItemTimeFormate.InputBox as ComboBox).SelectedIndex = this.operationRecordSetPrint.PrintItemTimeFormate;
        }

        /// <summary>
        /// An empty saved list yields one unchecked row with an empty description for each name in
        /// allSaveItemList, in that list's order; otherwise the saved items are shown in their
        /// saved order.
        /// </summary>
        private void SetPrintItem()
        {
            if (this.OperationRecordSetPrint.PrintItems.Count == 0)
            {
                List<RecordPrintItem> printItemList = new List<RecordPrintItem>();
                for (int i = 0; i < OperationStaticValue.allSaveItemList.Count; i++)
                {
                    RecordPrintItem recordPrintItem = new RecordPrintItem()
                    {
                        Ischecked = false,
                        ItemName = OperationStaticValue.allSaveItemList[i],
                        ItemDescription = string.Empty,
                    };
                    printItemList.Add(recordPrintItem);
                }
                this.AddPrintItem(printItemList);
            }
            else
            {
                this.AddPrintItem(this.OperationRecordSetPrint.PrintItems);
            }
        }
        /// <summary>
        /// Appends one grid row per item without clearing the grid first, so it is meant to run
        /// only once, from SetForm.
        /// </summary>
        private void AddPrintItem( List<RecordPrintItem> recordPrintItems)
        {
            foreach (RecordPrintItem recordPrintItem in recordPrintItems)
            {
                int index = this.dgvPrintItem.Rows.Add();
                DataGridViewRow row = this.dgvPrintItem.Rows[index];
                row.Cells[0].Value = recordPrintItem.Ischecked;
                row.Cells[1].Value = recordPrintItem.ItemName;
                row.Cells[2].Value = recordPrintItem.ItemDescription;
            }
        }

        /// <summary>
        /// Orders grid rows by where their item name sits in allSaveItemList.
        /// </summary>
        private class RowComparer : IComparer
        {
            public RowComparer()
            {
            }
            /// <summary>
            /// Both arguments must be DataGridViewRow objects whose name cell is not null.
            /// </summary>
            public int Compare(object x, object y)
            {
                DataGridViewRow xrow = (DataGridViewRow)x;
                DataGridViewRow yrow = (DataGridViewRow)y;
                // With list [A, B, C] and rows C, A, B, the indexes are 2, 0, 1, so the rows sort
                // to A, B, C; a name missing from the list gets index -1 and sorts first.
                return OperationStaticValue.allSaveItemList.IndexOf(xrow.Cells[1].Value.ToString()).CompareTo(OperationStaticValue.allSaveItemList.IndexOf(yrow.Cells[1].Value.ToString()));
            }
        }

        /// <summary>
        /// The settings are written back before the base OK handling runs.
        /// </summary>
        protected override void OnOk()
        {
            this.GetForm();
            base.OnOk();
        }

        /// <summary>
        /// Mirror of SetForm: each control value is written back into the same property it was
        /// loaded from.
        /// </summary>
        private void GetForm()
        {
            this.OperationRecordSetPrint.IsEnableRecordSetPrint = this.xjGroupBoxEnablePrint.Checked;

            // Any state other than horizontal is stored as 1 (vertical).
            if (this.rdbPrintDirectionHorizon.Checked)
            {
                this.OperationRecordSetPrint.PrintDirection = 0;
            }
            else
            {
                this.OperationRecordSetPrint.PrintDirection = 1;
            }

            this.OperationRecordSetPrint.PrintFontStyle = this.stringStylePanelPrintFontStyle.GetFontProperty();

            // Any state other than the time range is stored as 1 (count).
            if (this.rdbPrintRangeTime.Checked)
            {
                this.OperationRecordSetPrint.PrintRange = 0;
            }
            else
            {
                this.OperationRecordSetPrint.PrintRange = 1;
            }

            var dateStart = this.dtpPrintRangeStartTime.Value;
            // Subtracting the time of day leaves midnight of the same day, so 14:30 on a given
            // date is stored as 00:00 on that date.
            var dateStartOnly = dateStart.Subtract(dateStart.TimeOfDay);//只有年月日没有时间
            this.operationRecordSetPrint.PrintStartTime = ConvertHelper.GetTimeStamp(dateStartOnly);

            var dateEnd = this.dtpPrintRangeEndTime.Value;
            var dateEndOnly = dateEnd.Subtract(dateEnd.TimeOfDay);
            this.OperationRecordSetPrint.PrintEndTime = ConvertHelper.GetTimeStamp(dateEndOnly);

            // The decimal box value is truncated to an int; its maximum was set to 10000 in the
            // constructor.
            this.OperationRecordSetPrint.PrintCount = Convert.ToInt32((this.xjInputPrintRangeCount.InputBox as NumericUpDown).Value);

            // The address is saved only when printing is enabled and the panel's OnOK returns
            // true; otherwise ControlAddress keeps its previous value.
            if (this.OperationRecordSetPrint.IsEnableRecordSetPrint)
            {
                if (this.generalAddrPanelControlAddress.OnOK(OperationRecordSetPrint.OperationRecordSetPrintDatavarName, 0))
                {
                    this.OperationRecordSetPrint.ControlAddress = this.generalAddrPanelControlAddress.GetAddr();
                }
            }

            this.OperationRecordSetPrint.BitTrigCondition = (this.xjInputTrigMode.InputBox as ComboBox).SelectedIndex;
            this.OperationRecordSetPrint.IsDisplayPrintDate = this.xjGroupBoxIsDisplayDate.Checked;
            this.OperationRecordSetPrint.PrintDateFormate = (this.xjInputDateFormate.InputBox as ComboBox).SelectedIndex;
            this.OperationRecordSetPrint.PrintTimeFormate = (this.xjInputTimeFormate.InputBox as ComboBox).SelectedIndex;
            // The box shows a percentage and the setting stores a fraction: 150 becomes 1.5, and
            // SetForm multiplies by 100 to reverse it.
            this.OperationRecordSetPrint.Scaling = (double)Convert.ToDouble(((NumericUpDown)(this.xjInputScaling.InputBox)).Value) / 100;
            // Saves the grid in its current on-screen order, including any up, down or
            // default-order moves.
            this.GetPrintItem();
            if (this.rdbSortModeByOrder.Checked)
            {
                this.OperationRecordSetPrint.PrintSortMode = 0;
            }
            else
            {
                this.OperationRecordSetPrint.PrintSortMode = 1;
            }

            this.OperationRecordSetPrint.PrintItemDateFormate = (this.xjInputPrintItemDateFormate.InputBox as ComboBox).SelectedIndex;
            this.OperationRecordSetPrint.PrintItemTimeFormate = (this.xjInputPrintItemTimeFormate.InputBox as ComboBox).SelectedIndex;
        }

        /// <summary>
        /// Rebuilds PrintItems from the grid rows in display order; the list is cleared first so
        /// saving twice does not duplicate entries.
        /// </summary>
        private void GetPrintItem()
        {
            this.OperationRecordSetPrint.PrintItems.Clear();
            foreach (DataGridViewRow row in this.dgvPrintItem.Rows)
            {
                RecordPrintItem recordPrintItem = new RecordPrintItem();
                // Convert.ToBoolean returns false for a null cell value, so a checkbox that was
                // never set is saved as unchecked.
                recordPrintItem.Ischecked = Convert.ToBoolean(row.Cells[0].Value);
                recordPrintItem.ItemName = row.Cells[1].Value.ToString();
                recordPrintItem.ItemDescription = row.Cells[2].Value.ToString();
                this.OperationRecordSetPrint.PrintItems.Add(recordPrintItem);
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only on explicit disposal, then defers to
            // the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxControlAddress = new System.Windows.Forms.GroupBox();
            this.xjInputTrigMode = new Hmi.UI.UserControls.XJInput();
            this.generalAddrPanelControlAddress = new Hmi.UI.GeneralAddrPanel();
            this.groupBoxPrintRange = new System.Windows.Forms.GroupBox();
            this.rdbPrintRangeCount = new System.Windows.Forms.RadioButton();
            this.rdbPrintRangeTime = new System.Windows.Forms.RadioButton();
            this.panelPrintRangeTime = new System.Windows.Forms.Panel();
            this.dtpPrintRangeEndTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpPrintRangeStartTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.panelPrintRangeCount = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.xjInputPrintRangeCount = new Hmi.UI.UserControls.XJInput();
            this.groupBoxPrintFontStyle = new System.Windows.Forms.GroupBox();
            this.stringStylePanelPrintFontStyle = new Hmi.UI.StringStylePanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.xjGroupBoxIsDisplayDate = new Hmi.UI.CustomControls.XJGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.xjInputScaling = new Hmi.UI.UserControls.XJInput();
            this.xjInputTimeFormate = new Hmi.UI.UserControls.XJInput();
            this.xjInputDateFormate = new Hmi.UI.UserControls.XJInput();
            this.xjGroupBoxEnablePrint = new Hmi.UI.CustomControls.XJGroupBox();
            this.panelPrintDirection = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.rdbPrintDirectionVerictal = new System.Windows.Forms.RadioButton();
            this.rdbPrintDirectionHorizon = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxPrintItem = new System.Windows.Forms.GroupBox();
            this.btnPrintItemDefult = new System.Windows.Forms.Button();
            this.btnPrintItemDown = new System.Windows.Forms.Button();
            this.btnPrintItemUp = new System.Windows.Forms.Button();
            this.dgvPrintItem = new System.Windows.Forms.DataGridView();
            this.ColumnCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTitleDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxSortMode = new System.Windows.Forms.GroupBox();
            this.rdbSortModeByReserveOrder = new System.Windows.Forms.RadioButton();
            this.rdbSortModeByOrder = new System.Windows.Forms.RadioButton();
            this.groupBoxPrintItemFormate = new System.Windows.Forms.GroupBox();
            this.xjInputPrintItemTimeFormate = new Hmi.UI.UserControls.XJInput();
            this.xjInputPrintItemDateFormate = new Hmi.UI.UserControls.XJInput();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxControlAddress.SuspendLayout();
            this.groupBoxPrintRange.SuspendLayout();
            this.panelPrintRangeTime.SuspendLayout();
            this.panelPrintRangeCount.SuspendLayout();
            this.groupBoxPrintFontStyle.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xjGroupBoxIsDisplayDate.SuspendLayout();
            this.xjGroupBoxEnablePrint.SuspendLayout();
            this.panelPrintDirection.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxPrintItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrintItem)).BeginInit();
            this.groupBoxSortMode.SuspendLayout();
            this.groupBoxPrintItemFormate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(90, 30);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(519, 617);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(511, 579);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBoxControlAddress, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxPrintRange, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxPrintFontStyle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.xjGroupBoxEnablePrint, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(505, 573);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBoxControlAddress
            // 
            this.groupBoxControlAddress.Controls.Add(this.xjInputTrigMode);
            this.groupBoxControlAddress.Controls.Add(this.generalAddrPanelControlAddress);
            this.groupBoxControlAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxControlAddress.Enabled = false;
            this.groupBoxControlAddress.Location = new System.Drawing.Point(3, 334);
            this.groupBoxControlAddress.Name = "groupBoxControlAddress";
            this.groupBoxControlAddress.Size = new System.Drawing.Size(499, 134);
            this.groupBoxControlAddress.TabIndex = 3;
            this.groupBoxControlAddress.TabStop = false;
            this.groupBoxControlAddress.Text = "控制地址";
            // 
            // xjInputTrigMode
            // 
            this.xjInputTrigMode.CustomSize = "43";
            this.xjInputTrigMode.Location = new System.Drawing.Point(27, 101);
            this.xjInputTrigMode.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputTrigMode.Name = "xjInputTrigMode";
            this.xjInputTrigMode.Size = new System.Drawing.Size(134, 27);
            this.xjInputTrigMode.TabIndex = 8;
            this.xjInputTrigMode.XJAllowEmpty = true;
            this.xjInputTrigMode.XJColor = System.Drawing.Color.Black;
            this.xjInputTrigMode.XJDataSource = "";
            this.xjInputTrigMode.XJDecimalPlaces = 0;
            this.xjInputTrigMode.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjInputTrigMode.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBoxInput;
            this.xjInputTrigMode.XJInputValue = "";
            this.xjInputTrigMode.XJlbDescribe = "触发方式";
            this.xjInputTrigMode.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputTrigMode.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputTrigMode.XJVerfityMode = Hmi.UI.Verfity.NullVerfity;
            this.xjInputTrigMode.XJVerifyMax = false;
            // 
            // generalAddrPanelControlAddress
            // 
            this.generalAddrPanelControlAddress.AllowBit = true;
            this.generalAddrPanelControlAddress.DataTypeAttributes = "Bit";
            this.generalAddrPanelControlAddress.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.generalAddrPanelControlAddress.IsAllowIndirect = true;
            this.generalAddrPanelControlAddress.IsAllowUseLabel = true;
            this.generalAddrPanelControlAddress.LabelUsed = Hmi.Project.Var.LabelUsedType.NoUsedLabel;
            this.generalAddrPanelControlAddress.Location = new System.Drawing.Point(27, 20);
            this.generalAddrPanelControlAddress.Name = "generalAddrPanelControlAddress";
            this.generalAddrPanelControlAddress.OffsetVarInfo = null;
            this.generalAddrPanelControlAddress.PlcDevice = "";
            this.generalAddrPanelControlAddress.Size = new System.Drawing.Size(430, 80);
            this.generalAddrPanelControlAddress.TabIndex = 0;
            // 
            // groupBoxPrintRange
            // 
            this.groupBoxPrintRange.Controls.Add(this.rdbPrintRangeCount);
            this.groupBoxPrintRange.Controls.Add(this.rdbPrintRangeTime);
            this.groupBoxPrintRange.Controls.Add(this.panelPrintRangeCount);
            this.groupBoxPrintRange.Controls.Add(this.panelPrintRangeTime);
            this.groupBoxPrintRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPrintRange.Enabled = false;
            this.groupBoxPrintRange.Location = new System.Drawing.Point(3, 226);
            this.groupBoxPrintRange.Name = "groupBoxPrintRange";
            this.groupBoxPrintRange.Size = new System.Drawing.Size(499, 102);
            this.groupBoxPrintRange.TabIndex = 2;
            this.groupBoxPrintRange.TabStop = false;
            this.groupBoxPrintRange.Text = "打印范围";
            // 
            // rdbPrintRangeCount
            // 
            this.rdbPrintRangeCount.AutoSize = true;
            this.rdbPrintRangeCount.Location = new System.Drawing.Point(262, 20);
            this.rdbPrintRangeCount.Name = "rdbPrintRangeCount";
            this.rdbPrintRangeCount.Size = new System.Drawing.Size(47, 16);
            this.rdbPrintRangeCount.TabIndex = 2;
            this.rdbPrintRangeCount.TabStop = true;
            this.rdbPrintRangeCount.Text = "笔数";
            this.rdbPrintRangeCount.UseVisualStyleBackColor = true;
            // 
            // rdbPrintRangeTime
            // 
            this.rdbPrintRangeTime.AutoSize = true;
            this.rdbPrintRangeTime.Location = new System.Drawing.Point(70, 20);
            this.rdbPrintRangeTime.Name = "rdbPrintRangeTime";
            this.rdbPrintRangeTime.Size = new System.Drawing.Size(47, 16);
            this.rdbPrintRangeTime.TabIndex = 1;
            this.rdbPrintRangeTime.TabStop = true;
            this.rdbPrintRangeTime.Text = "时间";
            this.rdbPrintRangeTime.UseVisualStyleBackColor = true;
            // 
            // panelPrintRangeTime
            // 
            this.panelPrintRangeTime.Controls.Add(this.dtpPrintRangeEndTime);
            this.panelPrintRangeTime.Controls.Add(this.label3);
            this.panelPrintRangeTime.Controls.Add(this.dtpPrintRangeStartTime);
            this.panelPrintRangeTime.Controls.Add(this.label2);
            this.panelPrintRangeTime.Location = new System.Drawing.Point(6, 42);
            this.panelPrintRangeTime.Name = "panelPrintRangeTime";
            this.panelPrintRangeTime.Size = new System.Drawing.Size(487, 52);
            this.panelPrintRangeTime.TabIndex = 5;
            // 
            // dtpPrintRangeEndTime
            // 
            this.dtpPrintRangeEndTime.Location = new System.Drawing.Point(305, 16);
            this.dtpPrintRangeEndTime.Name = "dtpPrintRangeEndTime";
            this.dtpPrintRangeEndTime.Size = new System.Drawing.Size(125, 21);
            this.dtpPrintRangeEndTime.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(246, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "结束时间";
            // 
            // dtpPrintRangeStartTime
            // 
            this.dtpPrintRangeStartTime.Location = new System.Drawing.Point(87, 16);
            this.dtpPrintRangeStartTime.Name = "dtpPrintRangeStartTime";
            this.dtpPrintRangeStartTime.Size = new System.Drawing.Size(125, 21);
            this.dtpPrintRangeStartTime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "开始时间";
            // 
            // panelPrintRangeCount
            // 
            this.panelPrintRangeCount.Controls.Add(this.label1);
            this.panelPrintRangeCount.Controls.Add(this.xjInputPrintRangeCount);
            this.panelPrintRangeCount.Location = new System.Drawing.Point(6, 42);
            this.panelPrintRangeCount.Name = "panelPrintRangeCount";
            this.panelPrintRangeCount.Size = new System.Drawing.Size(487, 52);
            this.panelPrintRangeCount.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(256, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "记录";
            // 
            // xjInputPrintRangeCount
            // 
            this.xjInputPrintRangeCount.CustomSize = "43";
            this.xjInputPrintRangeCount.Location = new System.Drawing.Point(116, 13);
            this.xjInputPrintRangeCount.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputPrintRangeCount.Name = "xjInputPrintRangeCount";
            this.xjInputPrintRangeCount.Size = new System.Drawing.Size(134, 27);
            this.xjInputPrintRangeCount.TabIndex = 0;
            this.xjInputPrintRangeCount.XJAllowEmpty = true;
            this.xjInputPrintRangeCount.XJColor = System.Drawing.Color.Black;
            this.xjInputPrintRangeCount.XJDataSource = "";
            this.xjInputPrintRangeCount.XJDecimalPlaces = 0;
            this.xjInputPrintRangeCount.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xjInputPrintRangeCount.XJInputBoxStyle = Hmi.UI.InputBoxStyle.NumericUpDown;
            this.xjInputPrintRangeCount.XJInputValue = "";
            this.xjInputPrintRangeCount.XJlbDescribe = "条数:";
            this.xjInputPrintRangeCount.XJMaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.xjInputPrintRangeCount.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputPrintRangeCount.XJVerfityMode = Hmi.UI.Verfity.NullVerfity;
            this.xjInputPrintRangeCount.XJVerifyMax = false;
            // 
            // groupBoxPrintFontStyle
            // 
            this.groupBoxPrintFontStyle.Controls.Add(this.stringStylePanelPrintFontStyle);
            this.groupBoxPrintFontStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPrintFontStyle.Enabled = false;
            this.groupBoxPrintFontStyle.Location = new System.Drawing.Point(3, 116);
            this.groupBoxPrintFontStyle.Name = "groupBoxPrintFontStyle";
            this.groupBoxPrintFontStyle.Size = new System.Drawing.Size(499, 104);
            this.groupBoxPrintFontStyle.TabIndex = 1;
            this.groupBoxPrintFontStyle.TabStop = false;
            this.groupBoxPrintFontStyle.Text = "打印字体";
            // 
            // stringStylePanelPrintFontStyle
            // 
            this.stringStylePanelPrintFontStyle.AutoSizeVisible = false;
            this.stringStylePanelPrintFontStyle.Customer = false;
            this.stringStylePanelPrintFontStyle.CustomSize = "35, 145, 96, 150";
            this.stringStylePanelPrintFontStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringStylePanelPrintFontStyle.IsFontFixed = false;
            this.stringStylePanelPrintFontStyle.ForeColorVisible = true;
            this.stringStylePanelPrintFontStyle.Location = new System.Drawing.Point(3, 17);
            this.stringStylePanelPrintFontStyle.Name = "stringStylePanelPrintFontStyle";
            this.stringStylePanelPrintFontStyle.Size = new System.Drawing.Size(493, 84);
            this.stringStylePanelPrintFontStyle.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.xjGroupBoxIsDisplayDate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 474);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(499, 96);
            this.panel2.TabIndex = 4;
            // 
            // xjGroupBoxIsDisplayDate
            // 
            this.xjGroupBoxIsDisplayDate.Checked = false;
            this.xjGroupBoxIsDisplayDate.Controls.Add(this.label4);
            this.xjGroupBoxIsDisplayDate.Controls.Add(this.xjInputScaling);
            this.xjGroupBoxIsDisplayDate.Controls.Add(this.xjInputTimeFormate);
            this.xjGroupBoxIsDisplayDate.Controls.Add(this.xjInputDateFormate);
            this.xjGroupBoxIsDisplayDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xjGroupBoxIsDisplayDate.Enabled = false;
            this.xjGroupBoxIsDisplayDate.FColor = System.Drawing.Color.Black;
            this.xjGroupBoxIsDisplayDate.LineColor = System.Drawing.Color.Silver;
            this.xjGroupBoxIsDisplayDate.Location = new System.Drawing.Point(0, 0);
            this.xjGroupBoxIsDisplayDate.Name = "xjGroupBoxIsDisplayDate";
            this.xjGroupBoxIsDisplayDate.Padding = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.xjGroupBoxIsDisplayDate.Size = new System.Drawing.Size(499, 96);
            this.xjGroupBoxIsDisplayDate.TabIndex = 7;
            this.xjGroupBoxIsDisplayDate.Text = "显示打印时间";
            this.xjGroupBoxIsDisplayDate.XJtext = "打印日期格式";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(252, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "%";
            // 
            // xjInputScaling
            // 
            this.xjInputScaling.CustomSize = "43";
            this.xjInputScaling.Location = new System.Drawing.Point(73, 51);
            this.xjInputScaling.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputScaling.Name = "xjInputScaling";
            this.xjInputScaling.Size = new System.Drawing.Size(173, 27);
            this.xjInputScaling.TabIndex = 9;
            this.xjInputScaling.XJAllowEmpty = true;
            this.xjInputScaling.XJColor = System.Drawing.Color.Black;
            this.xjInputScaling.XJDataSource = "";
            this.xjInputScaling.XJDecimalPlaces = 0;
            this.xjInputScaling.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjInputScaling.XJInputBoxStyle = Hmi.UI.InputBoxStyle.NumericUpDown;
            this.xjInputScaling.XJInputValue = "";
            this.xjInputScaling.XJlbDescribe = "画面缩放比例";
            this.xjInputScaling.XJMaxValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.xjInputScaling.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputScaling.XJVerfityMode = Hmi.UI.Verfity.NullVerfity;
            this.xjInputScaling.XJVerifyMax = false;
            // 
            // xjInputTimeFormate
            // 
            this.xjInputTimeFormate.CustomSize = "43";
            this.xjInputTimeFormate.Location = new System.Drawing.Point(291, 18);
            this.xjInputTimeFormate.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputTimeFormate.Name = "xjInputTimeFormate";
            this.xjInputTimeFormate.Size = new System.Drawing.Size(134, 27);
            this.xjInputTimeFormate.TabIndex = 8;
            this.xjInputTimeFormate.XJAllowEmpty = true;
            this.xjInputTimeFormate.XJColor = System.Drawing.Color.Black;
            this.xjInputTimeFormate.XJDataSource = "";
            this.xjInputTimeFormate.XJDecimalPlaces = 0;
            this.xjInputTimeFormate.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjInputTimeFormate.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBoxInput;
            this.xjInputTimeFormate.XJInputValue = "";
            this.xjInputTimeFormate.XJlbDescribe = "时间格式";
            this.xjInputTimeFormate.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputTimeFormate.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputTimeFormate.XJVerfityMode = Hmi.UI.Verfity.NullVerfity;
            this.xjInputTimeFormate.XJVerifyMax = false;
            // 
            // xjInputDateFormate
            // 
            this.xjInputDateFormate.CustomSize = "43";
            this.xjInputDateFormate.Location = new System.Drawing.Point(73, 18);
            this.xjInputDateFormate.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputDateFormate.Name = "xjInputDateFormate";
            this.xjInputDateFormate.Size = new System.Drawing.Size(134, 27);
            this.xjInputDateFormate.TabIndex = 7;
            this.xjInputDateFormate.XJAllowEmpty = true;
            this.xjInputDateFormate.XJColor = System.Drawing.Color.Black;
            this.xjInputDateFormate.XJDataSource = "";
            this.xjInputDateFormate.XJDecimalPlaces = 0;
            this.xjInputDateFormate.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjInputDateFormate.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBoxInput;
            this.xjInputDateFormate.XJInputValue = "";
            this.xjInputDateFormate.XJlbDescribe = "日期格式";
            this.xjInputDateFormate.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputDateFormate.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputDateFormate.XJVerfityMode = Hmi.UI.Verfity.NullVerfity;
            this.xjInputDateFormate.XJVerifyMax = false;
            // 
            // xjGroupBoxEnablePrint
            // 
            this.xjGroupBoxEnablePrint.Checked = false;
            this.xjGroupBoxEnablePrint.Controls.Add(this.panelPrintDirection);
            this.xjGroupBoxEnablePrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xjGroupBoxEnablePrint.FColor = System.Drawing.Color.Black;
            this.xjGroupBoxEnablePrint.LineColor = System.Drawing.Color.Silver;
            this.xjGroupBoxEnablePrint.Location = new System.Drawing.Point(3, 3);
            this.xjGroupBoxEnablePrint.Name = "xjGroupBoxEnablePrint";
            this.xjGroupBoxEnablePrint.Padding = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.xjGroupBoxEnablePrint.Size = new System.Drawing.Size(499, 107);
            this.xjGroupBoxEnablePrint.TabIndex = 5;
            this.xjGroupBoxEnablePrint.Text = "启用操作记录";
            this.xjGroupBoxEnablePrint.XJtext = "启用操作记录打印";
            // 
            // panelPrintDirection
            // 
            this.panelPrintDirection.Controls.Add(this.label5);
            this.panelPrintDirection.Controls.Add(this.rdbPrintDirectionVerictal);
            this.panelPrintDirection.Controls.Add(this.rdbPrintDirectionHorizon);
            this.panelPrintDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrintDirection.Enabled = false;
            this.panelPrintDirection.Location = new System.Drawing.Point(5, 15);
            this.panelPrintDirection.Name = "panelPrintDirection";
            this.panelPrintDirection.Size = new System.Drawing.Size(489, 87);
            this.panelPrintDirection.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "打印方向";
            // 
            // rdbPrintDirectionVerictal
            // 
            this.rdbPrintDirectionVerictal.AutoSize = true;
            this.rdbPrintDirectionVerictal.Location = new System.Drawing.Point(232, 26);
            this.rdbPrintDirectionVerictal.Name = "rdbPrintDirectionVerictal";
            this.rdbPrintDirectionVerictal.Size = new System.Drawing.Size(47, 16);
            this.rdbPrintDirectionVerictal.TabIndex = 1;
            this.rdbPrintDirectionVerictal.TabStop = true;
            this.rdbPrintDirectionVerictal.Text = "垂直";
            this.rdbPrintDirectionVerictal.UseVisualStyleBackColor = true;
            // 
            // rdbPrintDirectionHorizon
            // 
            this.rdbPrintDirectionHorizon.AutoSize = true;
            this.rdbPrintDirectionHorizon.Location = new System.Drawing.Point(90, 26);
            this.rdbPrintDirectionHorizon.Name = "rdbPrintDirectionHorizon";
            this.rdbPrintDirectionHorizon.Size = new System.Drawing.Size(47, 16);
            this.rdbPrintDirectionHorizon.TabIndex = 0;
            this.rdbPrintDirectionHorizon.TabStop = true;
            this.rdbPrintDirectionHorizon.Text = "水平";
            this.rdbPrintDirectionHorizon.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(511, 579);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "打印内容";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.groupBoxPrintItem, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxSortMode, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxPrintItemFormate, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 77.71085F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.28916F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(505, 573);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBoxPrintItem
            // 
            this.groupBoxPrintItem.Controls.Add(this.btnPrintItemDefult);
            this.groupBoxPrintItem.Controls.Add(this.btnPrintItemDown);
            this.groupBoxPrintItem.Controls.Add(this.btnPrintItemUp);
            this.groupBoxPrintItem.Controls.Add(this.dgvPrintItem);
            this.groupBoxPrintItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPrintItem.Enabled = false;
            this.groupBoxPrintItem.Location = new System.Drawing.Point(3, 3);
            this.groupBoxPrintItem.Name = "groupBoxPrintItem";
            this.groupBoxPrintItem.Size = new System.Drawing.Size(499, 287);
            this.groupBoxPrintItem.TabIndex = 0;
            this.groupBoxPrintItem.TabStop = false;
            this.groupBoxPrintItem.Text = "打印项目";
            // 
            // btnPrintItemDefult
            // 
            this.btnPrintItemDefult.Location = new System.Drawing.Point(361, 219);
            this.btnPrintItemDefult.Name = "btnPrintItemDefult";
            this.btnPrintItemDefult.Size = new System.Drawing.Size(96, 23);
            this.btnPrintItemDefult.TabIndex = 3;
            this.btnPrintItemDefult.Text = "恢复默认排序";
            this.btnPrintItemDefult.UseVisualStyleBackColor = true;
            // 
            // btnPrintItemDown
            // 
            this.btnPrintItemDown.Location = new System.Drawing.Point(203, 219);
            this.btnPrintItemDown.Name = "btnPrintItemDown";
            this.btnPrintItemDown.Size = new System.Drawing.Size(75, 23);
            this.btnPrintItemDown.TabIndex = 2;
            this.btnPrintItemDown.Text = "下移";
            this.btnPrintItemDown.UseVisualStyleBackColor = true;
            // 
            // btnPrintItemUp
            // 
            this.btnPrintItemUp.Location = new System.Drawing.Point(62, 219);
            this.btnPrintItemUp.Name = "btnPrintItemUp";
            this.btnPrintItemUp.Size = new System.Drawing.Size(75, 23);
            this.btnPrintItemUp.TabIndex = 1;
            this.btnPrintItemUp.Text = "上移";
            this.btnPrintItemUp.UseVisualStyleBackColor = true;
            // 
            // dgvPrintItem
            // 
            this.dgvPrintItem.AllowUserToAddRows = false;
            this.dgvPrintItem.AllowUserToDeleteRows = false;
            this.dgvPrintItem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPrintItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrintItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCheck,
            this.ColumnItemName,
            this.ColumnTitleDescription});
            this.dgvPrintItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvPrintItem.Location = new System.Drawing.Point(3, 17);
            this.dgvPrintItem.Name = "dgvPrintItem";
            this.dgvPrintItem.RowTemplate.Height = 23;
            this.dgvPrintItem.Size = new System.Drawing.Size(493, 196);
            this.dgvPrintItem.TabIndex = 0;
            // 
            // ColumnCheck
            // 
            this.ColumnCheck.HeaderText = "选择";
            this.ColumnCheck.Name = "ColumnCheck";
            // 
            // ColumnItemName
            // 
            this.ColumnItemName.HeaderText = "项目";
            this.ColumnItemName.Name = "ColumnItemName";
            // 
            // ColumnTitleDescription
            // 
            this.ColumnTitleDescription.HeaderText = "标题描述";
            this.ColumnTitleDescription.Name = "ColumnTitleDescription";
            // 
            // groupBoxSortMode
            // 
            this.groupBoxSortMode.Controls.Add(this.rdbSortModeByReserveOrder);
            this.groupBoxSortMode.Controls.Add(this.rdbSortModeByOrder);
            this.groupBoxSortMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSortMode.Enabled = false;
            this.groupBoxSortMode.Location = new System.Drawing.Point(3, 296);
            this.groupBoxSortMode.Name = "groupBoxSortMode";
            this.groupBoxSortMode.Size = new System.Drawing.Size(499, 78);
            this.groupBoxSortMode.TabIndex = 1;
            this.groupBoxSortMode.TabStop = false;
            this.groupBoxSortMode.Text = "时间排序";
            // 
            // rdbSortModeByReserveOrder
            // 
            this.rdbSortModeByReserveOrder.AutoSize = true;
            this.rdbSortModeByReserveOrder.Location = new System.Drawing.Point(291, 31);
            this.rdbSortModeByReserveOrder.Name = "rdbSortModeByReserveOrder";
            this.rdbSortModeByReserveOrder.Size = new System.Drawing.Size(71, 16);
            this.rdbSortModeByReserveOrder.TabIndex = 1;
            this.rdbSortModeByReserveOrder.TabStop = true;
            this.rdbSortModeByReserveOrder.Text = "时间逆序";
            this.rdbSortModeByReserveOrder.UseVisualStyleBackColor = true;
            // 
            // rdbSortModeByOrder
            // 
            this.rdbSortModeByOrder.AutoSize = true;
            this.rdbSortModeByOrder.Location = new System.Drawing.Point(102, 31);
            this.rdbSortModeByOrder.Name = "rdbSortModeByOrder";
            this.rdbSortModeByOrder.Size = new System.Drawing.Size(71, 16);
            this.rdbSortModeByOrder.TabIndex = 0;
            this.rdbSortModeByOrder.TabStop = true;
            this.rdbSortModeByOrder.Text = "时间顺序";
            this.rdbSortModeByOrder.UseVisualStyleBackColor = true;
            // 
            // groupBoxPrintItemFormate
            // 
            this.groupBoxPrintItemFormate.Controls.Add(this.xjInputPrintItemTimeFormate);
            this.groupBoxPrintItemFormate.Controls.Add(this.xjInputPrintItemDateFormate);
            this.groupBoxPrintItemFormate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPrintItemFormate.Enabled = false;
            this.groupBoxPrintItemFormate.Location = new System.Drawing.Point(3, 380);
            this.groupBoxPrintItemFormate.Name = "groupBoxPrintItemFormate";
            this.groupBoxPrintItemFormate.Size = new System.Drawing.Size(499, 190);
            this.groupBoxPrintItemFormate.TabIndex = 2;
            this.groupBoxPrintItemFormate.TabStop = false;
            this.groupBoxPrintItemFormate.Text = "日期时间格式";
            // 
            // xjInputPrintItemTimeFormate
            // 
            this.xjInputPrintItemTimeFormate.CustomSize = "43";
            this.xjInputPrintItemTimeFormate.Location = new System.Drawing.Point(252, 38);
            this.xjInputPrintItemTimeFormate.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputPrintItemTimeFormate.Name = "xjInputPrintItemTimeFormate";
            this.xjInputPrintItemTimeFormate.Size = new System.Drawing.Size(177, 27);
            this.xjInputPrintItemTimeFormate.TabIndex = 7;
            this.xjInputPrintItemTimeFormate.XJAllowEmpty = true;
            this.xjInputPrintItemTimeFormate.XJColor = System.Drawing.Color.Black;
            this.xjInputPrintItemTimeFormate.XJDataSource = "";
            this.xjInputPrintItemTimeFormate.XJDecimalPlaces = 0;
            this.xjInputPrintItemTimeFormate.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjInputPrintItemTimeFormate.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBoxInput;
            this.xjInputPrintItemTimeFormate.XJInputValue = "";
            this.xjInputPrintItemTimeFormate.XJlbDescribe = "时间打印格式";
            this.xjInputPrintItemTimeFormate.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputPrintItemTimeFormate.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputPrintItemTimeFormate.XJVerfityMode = Hmi.UI.Verfity.NullVerfity;
            this.xjInputPrintItemTimeFormate.XJVerifyMax = false;
            // 
            // xjInputPrintItemDateFormate
            // 
            this.xjInputPrintItemDateFormate.CustomSize = "43";
            this.xjInputPrintItemDateFormate.Location = new System.Drawing.Point(22, 38);
            this.xjInputPrintItemDateFormate.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputPrintItemDateFormate.Name = "xjInputPrintItemDateFormate";
            this.xjInputPrintItemDateFormate.Size = new System.Drawing.Size(184, 27);
            this.xjInputPrintItemDateFormate.TabIndex = 6;
            this.xjInputPrintItemDateFormate.XJAllowEmpty = true;
            this.xjInputPrintItemDateFormate.XJColor = System.Drawing.Color.Black;
            this.xjInputPrintItemDateFormate.XJDataSource = "";
            this.xjInputPrintItemDateFormate.XJDecimalPlaces = 0;
            this.xjInputPrintItemDateFormate.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjInputPrintItemDateFormate.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBoxInput;
            this.xjInputPrintItemDateFormate.XJInputValue = "";
            this.xjInputPrintItemDateFormate.XJlbDescribe = "日期打印格式";
            this.xjInputPrintItemDateFormate.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputPrintItemDateFormate.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputPrintItemDateFormate.XJVerfityMode = Hmi.UI.Verfity.NullVerfity;
            this.xjInputPrintItemDateFormate.XJVerifyMax = false;
            // 
            // OperationRecordPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 657);
            this.Controls.Add(this.tabControl1);
            this.Name = "OperationRecordPrintForm";
            this.Text = "操作记录打印";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxControlAddress.ResumeLayout(false);
            this.groupBoxPrintRange.ResumeLayout(false);
            this.groupBoxPrintRange.PerformLayout();
            this.panelPrintRangeTime.ResumeLayout(false);
            this.panelPrintRangeTime.PerformLayout();
            this.panelPrintRangeCount.ResumeLayout(false);
            this.panelPrintRangeCount.PerformLayout();
            this.groupBoxPrintFontStyle.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.xjGroupBoxIsDisplayDate.ResumeLayout(false);
            this.xjGroupBoxIsDisplayDate.PerformLayout();
            this.xjGroupBoxEnablePrint.ResumeLayout(false);
            this.panelPrintDirection.ResumeLayout(false);
            this.panelPrintDirection.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBoxPrintItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrintItem)).EndInit();
            this.groupBoxSortMode.ResumeLayout(false);
            this.groupBoxSortMode.PerformLayout();
            this.groupBoxPrintItemFormate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Designer-created controls, assigned in InitializeComponent, which the constructor runs
        /// first.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TableLayoutPanel tableLayoutPanel1;
        private TabPage tabPage2;
        private GroupBox groupBoxControlAddress;
        private GeneralAddrPanel generalAddrPanelControlAddress;
        private GroupBox groupBoxPrintRange;
        private RadioButton rdbPrintRangeCount;
        private RadioButton rdbPrintRangeTime;
        private GroupBox groupBoxPrintFontStyle;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBoxPrintItem;
        private Button btnPrintItemDefult;
        private Button btnPrintItemDown;
        private Button btnPrintItemUp;
        /// <summary>
        /// Code elsewhere in this form reads and writes this grid's cells by index 0, 1 and 2, so
        /// the column order set in the designer must stay as it is.
        /// </summary>
        private DataGridView dgvPrintItem;
        private DataGridViewCheckBoxColumn ColumnCheck;
        private DataGridViewTextBoxColumn ColumnItemName;
        private DataGridViewTextBoxColumn ColumnTitleDescription;
        private GroupBox groupBoxSortMode;
        private GroupBox groupBoxPrintItemFormate;
        private RadioButton rdbSortModeByReserveOrder;
        private RadioButton rdbSortModeByOrder;
        private XJInput xjInputPrintItemTimeFormate;
        private XJInput xjInputPrintItemDateFormate;
        private StringStylePanel stringStylePanelPrintFontStyle;
        /// <summary>
        /// Shares its location with panelPrintRangeTime; RdbPrintRange_CheckedChanged keeps only
        /// one of them visible.
        /// </summary>
        private Panel panelPrintRangeCount;
        private Label label1;
        /// <summary>
        /// Its InputBox is cast to NumericUpDown wherever the count is read or written.
        /// </summary>
        private XJInput xjInputPrintRangeCount;
        private Panel panelPrintRangeTime;
        private XJGroupBox xjGroupBoxIsDisplayDate;
        /// <summary>
        /// Holds a percentage from 0 to 200 that GetForm divides by 100 into Scaling.
        /// </summary>
        private XJInput xjInputScaling;
        private XJInput xjInputTimeFormate;
        private XJInput xjInputDateFormate;
        /// <summary>
        /// Its MinDate tracks the start picker through DtpPrintRangeStartTime_ValueChanged.
        /// </summary>
        private DateTimePicker dtpPrintRangeEndTime;
        private Label label3;
        private DateTimePicker dtpPrintRangeStartTime;
        private Label label2;
        private Label label4;
        private XJGroupBox xjGroupBoxEnablePrint;
        private Panel panelPrintDirection;
        private Label label5;
        private RadioButton rdbPrintDirectionVerictal;
        private RadioButton rdbPrintDirectionHorizon;
        /// <summary>
        /// Its two localized entries map by index to BitTrigCondition, 0 for the first and 1 for
        /// the second.
        /// </summary>
        private XJInput xjInputTrigMode;
        #endregion




    }
}
