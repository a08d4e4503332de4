namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets
{
    partial class OMRONEIP
    {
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewNode = new System.Windows.Forms.DataGridView();
            this.NodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNode)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewNode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSearch, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtLabel, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(715, 366);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // dataGridViewNode
            //
            this.dataGridViewNode.AllowUserToAddRows = false;
            this.dataGridViewNode.AllowUserToDeleteRows = false;
            this.dataGridViewNode.AllowUserToResizeColumns = false;
            this.dataGridViewNode.AllowUserToResizeRows = false;
            this.dataGridViewNode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewNode.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewNode.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewNode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NodeName,
            this.TypeClass,
            this.Comment});
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewNode, 2);
            this.dataGridViewNode.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewNode.Location = new System.Drawing.Point(3, 39);
            this.dataGridViewNode.Name = "dataGridViewNode";
            this.dataGridViewNode.ReadOnly = true;
            this.dataGridViewNode.RowTemplate.Height = 23;
            this.dataGridViewNode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNode.Size = new System.Drawing.Size(709, 324);
            this.dataGridViewNode.TabIndex = 2;
            this.dataGridViewNode.VirtualMode = true;
            this.dataGridViewNode.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewNode_CellValueNeeded);
            // 
            // NodeName
            // 
            this.NodeName.FillWeight = 45F;
            this.NodeName.HeaderText = "标签名称";
            this.NodeName.Name = "NodeName";
            this.NodeName.ReadOnly = true;
            // 
            // TypeClass
            //
            this.TypeClass.FillWeight = 20F;
            this.TypeClass.HeaderText = "数据类型";
            this.TypeClass.Name = "TypeClass";
            this.TypeClass.ReadOnly = true;
            //
            // Comment
            //
            this.Comment.FillWeight = 35F;
            this.Comment.HeaderText = "注释";
            this.Comment.Name = "Comment";
            this.Comment.ReadOnly = true;
            //
            // txtSearch
            //
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtSearch.Location = new System.Drawing.Point(467, 7);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(244, 21);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.Search_TextChanged);
            //
            // txtLabel
            //
            this.txtLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtLabel.Location = new System.Drawing.Point(3, 7);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.ReadOnly = true;
            this.txtLabel.Size = new System.Drawing.Size(457, 21);
            this.txtLabel.TabIndex = 3;
            // 
            // OMRONEIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 424);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OMRONEIP";
            this.Load += new System.EventHandler(this.OMRONEIP_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.DataGridView dataGridViewNode;
        private System.Windows.Forms.DataGridViewTextBoxColumn NodeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comment;
        private System.Windows.Forms.TextBox txtLabel;


    }
}
