namespace Hmi.UI.General.Permission
{
    partial class UserPermissionFrm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this._btnAddPms = new System.Windows.Forms.Button();
            this._btnRmvPms = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this._btnSave2SQL = new System.Windows.Forms.Button();
            this._btnCoverFromSql = new System.Windows.Forms.Button();
            this.colPmsIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usrName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPwd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pms1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms13 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms14 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms15 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms16 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms17 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms18 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms19 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms20 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms21 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms22 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms23 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms24 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms25 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms26 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms27 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms28 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms29 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms30 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms31 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pms32 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPmsIndex,
            this.usrName,
            this.colStatus,
            this.colPwd,
            this.pms1,
            this.pms2,
            this.pms3,
            this.pms4,
            this.pms5,
            this.pms6,
            this.pms7,
            this.pms8,
            this.pms9,
            this.pms10,
            this.pms11,
            this.pms12,
            this.pms13,
            this.pms14,
            this.pms15,
            this.pms16,
            this.pms17,
            this.pms18,
            this.pms19,
            this.pms20,
            this.pms21,
            this.pms22,
            this.pms23,
            this.pms24,
            this.pms25,
            this.pms26,
            this.pms27,
            this.pms28,
            this.pms29,
            this.pms30,
            this.pms31,
            this.pms32});
            this.tableLayoutPanel3.SetColumnSpan(this.dataGridView1, 3);
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(442, 294);
            this.dataGridView1.TabIndex = 0;
            // 
            // _btnAddPms
            // 
            this._btnAddPms.Dock = System.Windows.Forms.DockStyle.Left;
            this._btnAddPms.Location = new System.Drawing.Point(211, 303);
            this._btnAddPms.Name = "_btnAddPms";
            this._btnAddPms.Size = new System.Drawing.Size(75, 21);
            this._btnAddPms.TabIndex = 1;
            this._btnAddPms.Text = "添加";
            this._btnAddPms.UseVisualStyleBackColor = true;
            this._btnAddPms.Click += new System.EventHandler(this._btnAddPms_Click);
            // 
            // _btnRmvPms
            // 
            this._btnRmvPms.Dock = System.Windows.Forms.DockStyle.Left;
            this._btnRmvPms.Location = new System.Drawing.Point(211, 330);
            this._btnRmvPms.Name = "_btnRmvPms";
            this._btnRmvPms.Size = new System.Drawing.Size(75, 21);
            this._btnRmvPms.TabIndex = 2;
            this._btnRmvPms.Text = "删除";
            this._btnRmvPms.UseVisualStyleBackColor = true;
            this._btnRmvPms.Click += new System.EventHandler(this._btnRmvPms_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel3.Controls.Add(this._btnSave2SQL, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this._btnCoverFromSql, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this._btnAddPms, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.dataGridView1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this._btnRmvPms, 1, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 31);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(448, 354);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // _btnSave2SQL
            // 
            this._btnSave2SQL.Dock = System.Windows.Forms.DockStyle.Left;
            this._btnSave2SQL.Location = new System.Drawing.Point(331, 303);
            this._btnSave2SQL.Name = "_btnSave2SQL";
            this._btnSave2SQL.Size = new System.Drawing.Size(85, 21);
            this._btnSave2SQL.TabIndex = 4;
            this._btnSave2SQL.Text = "保存到数据库";
            this._btnSave2SQL.UseVisualStyleBackColor = true;
            this._btnSave2SQL.Click += new System.EventHandler(this._btnSave2SQL_Click);
            // 
            // _btnCoverFromSql
            // 
            this._btnCoverFromSql.Dock = System.Windows.Forms.DockStyle.Left;
            this._btnCoverFromSql.Location = new System.Drawing.Point(331, 330);
            this._btnCoverFromSql.Name = "_btnCoverFromSql";
            this._btnCoverFromSql.Size = new System.Drawing.Size(85, 21);
            this._btnCoverFromSql.TabIndex = 3;
            this._btnCoverFromSql.Text = "从数据库还原";
            this._btnCoverFromSql.UseVisualStyleBackColor = true;
            this._btnCoverFromSql.Click += new System.EventHandler(this._btnCoverFromSql_Click);
            // 
            // colPmsIndex
            // 
            this.colPmsIndex.HeaderText = "序号";
            this.colPmsIndex.Name = "colPmsIndex";
            this.colPmsIndex.ReadOnly = true;
            this.colPmsIndex.Width = 60;
            // 
            // usrName
            // 
            this.usrName.HeaderText = "用户名";
            this.usrName.Name = "usrName";
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "状态";
            this.colStatus.Name = "colStatus";
            // 
            // colPwd
            // 
            this.colPwd.HeaderText = "密码";
            this.colPwd.Name = "colPwd";
            this.colPwd.Width = 120;
            // 
            // pms1
            // 
            this.pms1.HeaderText = "权限1";
            this.pms1.Name = "pms1";
            this.pms1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.pms1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.pms1.Width = 70;
            // 
            // pms2
            // 
            this.pms2.HeaderText = "权限2";
            this.pms2.Name = "pms2";
            this.pms2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.pms2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.pms2.Width = 70;
            // 
            // pms3
            // 
            this.pms3.HeaderText = "权限3";
            this.pms3.Name = "pms3";
            this.pms3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.pms3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.pms3.Width = 70;
            // 
            // pms4
            // 
            this.pms4.HeaderText = "权限4";
            this.pms4.Name = "pms4";
            this.pms4.Width = 70;
            // 
            // pms5
            // 
            this.pms5.HeaderText = "权限5";
            this.pms5.Name = "pms5";
            this.pms5.Width = 70;
            // 
            // pms6
            // 
            this.pms6.HeaderText = "权限6";
            this.pms6.Name = "pms6";
            this.pms6.Width = 70;
            // 
            // pms7
            // 
            this.pms7.HeaderText = "权限7";
            this.pms7.Name = "pms7";
            this.pms7.Width = 70;
            // 
            // pms8
            // 
            this.pms8.HeaderText = "权限8";
            this.pms8.Name = "pms8";
            this.pms8.Width = 70;
            // 
            // pms9
            // 
            this.pms9.HeaderText = "权限9";
            this.pms9.Name = "pms9";
            this.pms9.Width = 70;
            // 
            // pms10
            // 
            this.pms10.HeaderText = "权限10";
            this.pms10.Name = "pms10";
            this.pms10.Width = 70;
            // 
            // pms11
            // 
            this.pms11.HeaderText = "权限11";
            this.pms11.Name = "pms11";
            this.pms11.Width = 70;
            // 
            // pms12
            // 
            this.pms12.HeaderText = "权限12";
            this.pms12.Name = "pms12";
            this.pms12.Width = 70;
            // 
            // pms13
            // 
            this.pms13.HeaderText = "权限13";
            this.pms13.Name = "pms13";
            this.pms13.Width = 70;
            // 
            // pms14
            // 
            this.pms14.HeaderText = "权限14";
            this.pms14.Name = "pms14";
            this.pms14.Width = 70;
            // 
            // pms15
            // 
            this.pms15.HeaderText = "权限15";
            this.pms15.Name = "pms15";
            this.pms15.Width = 70;
            // 
            // pms16
            // 
            this.pms16.HeaderText = "权限16";
            this.pms16.Name = "pms16";
            this.pms16.Width = 70;
            // 
            // pms17
            // 
            this.pms17.HeaderText = "权限17";
            this.pms17.Name = "pms17";
            this.pms17.Width = 70;
            // 
            // pms18
            // 
            this.pms18.HeaderText = "权限18";
            this.pms18.Name = "pms18";
            this.pms18.Width = 70;
            // 
            // pms19
            // 
            this.pms19.HeaderText = "权限19";
            this.pms19.Name = "pms19";
            this.pms19.Width = 70;
            // 
            // pms20
            // 
            this.pms20.HeaderText = "权限20";
            this.pms20.Name = "pms20";
            this.pms20.Width = 70;
            // 
            // pms21
            // 
            this.pms21.HeaderText = "权限21";
            this.pms21.Name = "pms21";
            this.pms21.Width = 70;
            // 
            // pms22
            // 
            this.pms22.HeaderText = "权限22";
            this.pms22.Name = "pms22";
            this.pms22.Width = 70;
            // 
            // pms23
            // 
            this.pms23.HeaderText = "权限23";
            this.pms23.Name = "pms23";
            this.pms23.Width = 70;
            // 
            // pms24
            // 
            this.pms24.HeaderText = "权限24";
            this.pms24.Name = "pms24";
            this.pms24.Width = 70;
            // 
            // pms25
            // 
            this.pms25.HeaderText = "权限25";
            this.pms25.Name = "pms25";
            this.pms25.Width = 70;
            // 
            // pms26
            // 
            this.pms26.HeaderText = "权限26";
            this.pms26.Name = "pms26";
            this.pms26.Width = 70;
            // 
            // pms27
            // 
            this.pms27.HeaderText = "权限27";
            this.pms27.Name = "pms27";
            this.pms27.Width = 70;
            // 
            // pms28
            // 
            this.pms28.HeaderText = "权限28";
            this.pms28.Name = "pms28";
            this.pms28.Width = 70;
            // 
            // pms29
            // 
            this.pms29.HeaderText = "权限29";
            this.pms29.Name = "pms29";
            this.pms29.Width = 70;
            // 
            // pms30
            // 
            this.pms30.HeaderText = "权限30";
            this.pms30.Name = "pms30";
            this.pms30.Width = 70;
            // 
            // pms31
            // 
            this.pms31.HeaderText = "权限31";
            this.pms31.Name = "pms31";
            this.pms31.Width = 70;
            // 
            // pms32
            // 
            this.pms32.HeaderText = "权限32";
            this.pms32.Name = "pms32";
            this.pms32.Width = 70;
            // 
            // UserPermissionFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 423);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "UserPermissionFrm";
            this.Text = "UserPermissionFrm";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button _btnAddPms;
        private System.Windows.Forms.Button _btnRmvPms;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button _btnSave2SQL;
        private System.Windows.Forms.Button _btnCoverFromSql;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPmsIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn usrName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPwd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms14;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms15;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms16;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms17;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms18;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms19;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms20;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms21;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms22;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms23;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms24;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms25;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms26;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms27;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms28;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms29;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms30;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms31;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pms32;
    }
}
