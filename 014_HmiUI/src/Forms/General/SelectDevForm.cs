/*
 * Shows a list of project devices in a grid with a checkbox column and lets the user tick at most
 * one of them. The constructor binds the list. A checkbox click is committed right away, so the
 * value-changed handler can clear every other row's tick. Index then reports the ticked row. Cell
 * formatting turns each device's communication parameters into a readable serial-settings string.
 * The two buttons close the dialog with OK or Yes, so the caller can tell which one was pressed.
 */
using Hmi.BaseTool;
using Hmi.Project.Modules;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

namespace Hmi.UI.Forms.General
{
    public class SelectDevForm : Form
    {
        private TableLayoutPanel tlpDevice;
        private Button btnOK;
        private DataGridView dgvDev;
        private DataGridViewCheckBoxColumn ID;
        private DataGridViewTextBoxColumn DeviceName;
        private DataGridViewTextBoxColumn DeviceType;
        private DataGridViewTextBoxColumn portid;
        private DataGridViewTextBoxColumn ComType;
        private DataGridViewTextBoxColumn Protocol;
        private DataGridViewTextBoxColumn StationId;
        private Button button1;

        private IContainer components = null;

        /// <summary>
        /// 获取选择的设备的索引
        /// </summary>
        public int Index
        {
            get
            {
                // Returns the first ticked row, or -1 when nothing is ticked or the grid is empty.
                // Rows follow the order of the bound list, so the result indexes that list.
                for (int i = 0; i < dgvDev.RowCount; i++)
                {
                    bool selected = Convert.ToBoolean(this.dgvDev[0, i].Value);
                    if (selected)
                    {
                        return i;
                    }
                }
                return -1;
            }
        }

        public SelectDevForm(List<PrjDev> devs)
        {
            InitializeComponent();
            Hmi.BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);

            this.dgvDev.CurrentCellDirtyStateChanged += DgvDev_CurrentCellDirtyStateChanged;
            this.dgvDev.CellValueChanged += DgvDev_CellValueChanged;
            dgvDev.CellFormatting += DgvDev_CellFormatting;
            dgvDev.DataError += DgvDev_DataError;
            // Must be set before binding; otherwise the grid would add its own column for every
            // public property of PrjDev next to the designed ones.
            dgvDev.AutoGenerateColumns = false;

            BindingDevs(devs);
        }

        /// <summary>
        /// 绑定设备
        /// </summary>
        /// <param name="devs"></param>
        private void BindingDevs(List<PrjDev> devs)
        {
            // Clearing the source first makes the grid rebuild its rows when a new list is bound.
            this.dgvDev.DataSource = null;
            this.dgvDev.DataSource = new BindingSource()
            {
                DataSource = devs
            };
        }

        #region DataGridView事件

        private void DgvDev_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //由于checkbox是DataGridViewCheckBoxCell类型，所以需要在CurrentCellDirtyStateChanged事件中对CheckBoxCell的编辑和数据更新进行管理

            //确保check box的click事件发生，这个时候可以进行数据的双向绑定
            if (dgvDev.IsCurrentCellDirty && dgvDev.CurrentCell.ColumnIndex == 0)
            {
                // Without this commit, a checkbox change stays pending until the cell loses focus,
                // and CellValueChanged would not fire on the click itself.
                dgvDev.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void DgvDev_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0) return;
            if (e.RowIndex < 0) return;

            // Unticking a row leaves the others as they are, so zero ticked rows is a valid state.
            bool selected = (bool)dgvDev[0, e.RowIndex].EditedFormattedValue;
            if (selected)
            {
                for (int i = 0; i < dgvDev.RowCount; i++)
                {
                    if (i == e.RowIndex) continue;
                    // Writing false into other rows raises CellValueChanged again, but those calls
                    // see false and do nothing.
                    dgvDev[0, i].Value = false;
                }
            }
        }

        private void DgvDev_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            // Column 5 is Protocol, bound to CommParam. For example, baud 9600, 8 data bits,
            // parity 1 and 1 stop bit shows as "9600,8,<odd-parity text>,1". Parity 0 maps to
            // none, 1 to odd, and any other value to even.
            if (e.ColumnIndex == 5)
            {
                var commParam = e.Value as PrjCommParam;
                if (commParam != null)
                {
                    StringBuilder stb = new StringBuilder();
                    stb.AppendFormat("{0},{1},{2},{3}",
                        commParam.UartParam.Baud,
                        commParam.UartParam.DataBits,
                        commParam.UartParam.Parity == 0 ? LanguageHelper.Ins.GetValueFromText("无") : commParam.UartParam.Parity == 1 ? LanguageHelper.Ins.GetValueFromText("奇校验") : LanguageHelper.Ins.GetValueFromText("偶校验"),
                        commParam.UartParam.StopBits);
                    e.Value = stb.ToString();
                }
            }
        }

        #endregion

        private void DgvDev_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Having a handler attached keeps the grid from showing its default error dialog on a
            // data error.
            e.Cancel = false;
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
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.tlpDevice = new TableLayoutPanel();
            this.dgvDev = new DataGridView();
            this.btnOK = new Button();
            this.ID = new DataGridViewCheckBoxColumn();
            this.DeviceName = new DataGridViewTextBoxColumn();
            this.DeviceType = new DataGridViewTextBoxColumn();
            this.portid = new DataGridViewTextBoxColumn();
            this.ComType = new DataGridViewTextBoxColumn();
            this.Protocol = new DataGridViewTextBoxColumn();
            this.StationId = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            this.tlpDevice.SuspendLayout();
            ((ISupportInitialize)(this.dgvDev)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpDevice
            // 
            this.tlpDevice.ColumnCount = 2;
            this.tlpDevice.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpDevice.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 91F));
            this.tlpDevice.Controls.Add(this.button1, 0, 1);
            this.tlpDevice.Controls.Add(this.dgvDev, 0, 0);
            this.tlpDevice.Controls.Add(this.btnOK, 0, 1);
            this.tlpDevice.Dock = DockStyle.Fill;
            this.tlpDevice.Location = new Point(0, 0);
            this.tlpDevice.Name = "tlpDevice";
            this.tlpDevice.RowCount = 2;
            this.tlpDevice.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpDevice.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpDevice.Size = new Size(579, 162);
            this.tlpDevice.TabIndex = 0;
            // 
            // dgvDev
            // 
            this.dgvDev.AllowUserToAddRows = false;
            this.dgvDev.AllowUserToDeleteRows = false;
            this.dgvDev.AllowUserToResizeColumns = false;
            this.dgvDev.AllowUserToResizeRows = false;
            this.dgvDev.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDev.BackgroundColor = SystemColors.Control;
            this.dgvDev.BorderStyle = BorderStyle.None;
            this.dgvDev.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("微软雅黑", 8.5F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvDev.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvDev.ColumnHeadersHeight = 26;
            this.dgvDev.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDev.Columns.AddRange(new DataGridViewColumn[] {
                this.ID,
                this.DeviceName,
                this.DeviceType,
                this.portid,
                this.ComType,
                this.Protocol,
                this.StationId});
            this.tlpDevice.SetColumnSpan(this.dgvDev, 2);
            this.dgvDev.Dock = DockStyle.Fill;
            this.dgvDev.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvDev.EnableHeadersVisualStyles = false;
            this.dgvDev.Location = new Point(3, 3);
            this.dgvDev.MultiSelect = false;
            this.dgvDev.Name = "dgvDev";
            this.dgvDev.RowHeadersVisible = false;
            this.dgvDev.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvDev.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvDev.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dgvDev.RowTemplate.Height = 24;
            this.dgvDev.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDev.Size = new Size(573, 124);
            this.dgvDev.TabIndex = 16;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.btnOK.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new Point(400, 133);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "应用";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // ID
            // 
            this.ID.FillWeight = 15F;
            this.ID.HeaderText = "选择";
            this.ID.Name = "ID";
            this.ID.Resizable = DataGridViewTriState.True;
            // 
            // DeviceName
            // 
            this.DeviceName.DataPropertyName = "DevName";
            this.DeviceName.FillWeight = 35F;
            this.DeviceName.HeaderText = "设备名称";
            this.DeviceName.Name = "DeviceName";
            this.DeviceName.ReadOnly = true;
            this.DeviceName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DeviceType
            // 
            this.DeviceType.DataPropertyName = "DevType";
            this.DeviceType.FillWeight = 30F;
            this.DeviceType.HeaderText = "设备类型";
            this.DeviceType.Name = "DeviceType";
            this.DeviceType.ReadOnly = true;
            this.DeviceType.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // portid
            // 
            this.portid.DataPropertyName = "CommName";
            this.portid.FillWeight = 15F;
            this.portid.HeaderText = "端口ID";
            this.portid.Name = "portid";
            this.portid.ReadOnly = true;
            this.portid.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ComType
            // 
            this.ComType.DataPropertyName = "PointStyle";
            this.ComType.FillWeight = 20F;
            this.ComType.HeaderText = "端口类型";
            this.ComType.Name = "ComType";
            this.ComType.ReadOnly = true;
            this.ComType.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Protocol
            // 
            this.Protocol.DataPropertyName = "CommParam";
            this.Protocol.FillWeight = 35F;
            this.Protocol.HeaderText = "通信协议";
            this.Protocol.Name = "Protocol";
            this.Protocol.ReadOnly = true;
            this.Protocol.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // StationId
            // 
            this.StationId.DataPropertyName = "StaNo";
            this.StationId.FillWeight = 15F;
            this.StationId.HeaderText = "站号";
            this.StationId.Name = "StationId";
            this.StationId.ReadOnly = true;
            this.StationId.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.button1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new Point(491, 133);
            this.button1.Name = "button1";
            this.button1.Size = new Size(85, 26);
            this.button1.TabIndex = 17;
            this.button1.Text = "全部应用";
            this.button1.DialogResult = DialogResult.Yes;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // SelectDevForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(579, 162);
            this.Controls.Add(this.tlpDevice);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDevForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择协议";
            this.tlpDevice.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvDev)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
