namespace Hmi.Units.Component.ScrollingText
{
	partial class ScrollingTextForm
	{
		/// <summary>
		/// The designer file was lost; it is written with just the controls the item list
		/// (ScrollTextList) needs: the items, their display control, logic and control variable.
		/// </summary>
		private void InitializeComponent()
		{
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.dgvScrollText = new System.Windows.Forms.DataGridView();
			this.colDisPlay = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDisplayCtrl = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colLogic = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.lblCtrlVar = new System.Windows.Forms.Label();
			this.btnCtrlVar = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvScrollText)).BeginInit();
			this.tlpMain.SuspendLayout();
			this.flpButtons.SuspendLayout();
			this.SuspendLayout();
			this.tlpMain.ColumnCount = 1;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 2;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tlpMain.Controls.Add(this.dgvScrollText, 0, 0);
			this.tlpMain.Controls.Add(this.flpButtons, 0, 1);
			this.dgvScrollText.AllowUserToAddRows = false;
			this.dgvScrollText.AllowUserToDeleteRows = false;
			this.dgvScrollText.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colDisPlay, this.colDisplayCtrl, this.colLogic });
			this.dgvScrollText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvScrollText.Name = "dgvScrollText";
			this.dgvScrollText.RowHeadersVisible = false;
			this.dgvScrollText.CurrentCellChanged += new System.EventHandler(this.dgvScrollText_CurrentCellChanged);
			this.colDisPlay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colDisPlay.DataPropertyName = "DisPlay";
			this.colDisPlay.HeaderText = "文字";
			this.colDisPlay.Name = "colDisPlay";
			this.colDisPlay.ReadOnly = true;
			this.colDisplayCtrl.DataPropertyName = "DisplayCtrlEX";
			this.colDisplayCtrl.HeaderText = "显示控制";
			this.colDisplayCtrl.Name = "colDisplayCtrl";
			this.colDisplayCtrl.Width = 120;
			this.colLogic.DataPropertyName = "Logic";
			this.colLogic.HeaderText = "逻辑";
			this.colLogic.Name = "colLogic";
			this.colLogic.Width = 60;
			this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flpButtons.Name = "flpButtons";
			this.flpButtons.Controls.Add(this.btnAdd);
			this.flpButtons.Controls.Add(this.btnDel);
			this.flpButtons.Controls.Add(this.lblCtrlVar);
			this.flpButtons.Controls.Add(this.btnCtrlVar);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "添加";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnDel.Name = "btnDel";
			this.btnDel.Text = "删除";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			this.lblCtrlVar.AutoSize = true;
			this.lblCtrlVar.Margin = new System.Windows.Forms.Padding(12, 8, 3, 0);
			this.lblCtrlVar.Name = "lblCtrlVar";
			this.lblCtrlVar.Text = "控制变量";
			this.btnCtrlVar.Name = "btnCtrlVar";
			this.btnCtrlVar.Enabled = false;
			this.btnCtrlVar.Size = new System.Drawing.Size(200, 25);
			this.btnCtrlVar.Click += new System.EventHandler(this.btnCtrlVar_Click);
			this.ClientSize = new System.Drawing.Size(520, 360);
			this.Controls.Add(this.tlpMain);
			this.Controls.SetChildIndex(this.tlpMain, 0);
			this.Name = "ScrollingTextForm";
			this.Text = "滚动文字";
			this.Load += new System.EventHandler(this.ScrollingTextForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvScrollText)).EndInit();
			this.flpButtons.ResumeLayout(false);
			this.flpButtons.PerformLayout();
			this.tlpMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.DataGridView dgvScrollText;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDisPlay;
		private System.Windows.Forms.DataGridViewComboBoxColumn colDisplayCtrl;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLogic;
		private System.Windows.Forms.FlowLayoutPanel flpButtons;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Label lblCtrlVar;
		private System.Windows.Forms.Button btnCtrlVar;
	}
}
