namespace Hmi.Units.Component.Alarm
{
    partial class AlarmLoginFrm
    {
        // Names of the grid columns the code reads: the bound ConfigInfo properties and the check column.
        private const string NUMID = "NumID";
        private const string GRPDES = "AlarmGroupName";
        private const string OPVAR = "checkcolumn";
        private int COLUMNCHECK;
        private int AlarmGroupPostion;

        private System.Windows.Forms.Panel left_dgv;
        private System.Windows.Forms.DataGridView Alarmdgv;
        private System.Windows.Forms.FlowLayoutPanel pnlRight;
        private System.Windows.Forms.ComboBox cmbAlarmGroup;
        private System.Windows.Forms.ContextMenuStrip cmstAlarmGrp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnUpMove;
        private System.Windows.Forms.Button btnDownMove;
        private System.Windows.Forms.Button btnExportAlarminfos;
        private System.Windows.Forms.Button btnImportAlarminfos;
        private System.Windows.Forms.Button btnDelAllAlarminfos;
        private System.Windows.Forms.Button btnDefaultSoet;
        private System.Windows.Forms.CheckBox chkhisEventSave;
        private System.Windows.Forms.CheckBox chkSavelimit;
        private System.Windows.Forms.CheckBox StoragePosPanel;
        private System.Windows.Forms.TextBox StoragePos_TB;
        private System.Windows.Forms.Button btnStoragePos;
        private System.Windows.Forms.Panel pnlEventArea;

        private void InitializeComponent()
        {
            this.left_dgv = new System.Windows.Forms.Panel();
            this.Alarmdgv = new System.Windows.Forms.DataGridView();
            this.pnlRight = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbAlarmGroup = new System.Windows.Forms.ComboBox();
            this.cmstAlarmGrp = new System.Windows.Forms.ContextMenuStrip();
            this.label3 = new System.Windows.Forms.Label();
            this.btnUpMove = new System.Windows.Forms.Button();
            this.btnDownMove = new System.Windows.Forms.Button();
            this.btnExportAlarminfos = new System.Windows.Forms.Button();
            this.btnImportAlarminfos = new System.Windows.Forms.Button();
            this.btnDelAllAlarminfos = new System.Windows.Forms.Button();
            this.btnDefaultSoet = new System.Windows.Forms.Button();
            this.chkhisEventSave = new System.Windows.Forms.CheckBox();
            this.chkSavelimit = new System.Windows.Forms.CheckBox();
            this.StoragePosPanel = new System.Windows.Forms.CheckBox();
            this.StoragePos_TB = new System.Windows.Forms.TextBox();
            this.btnStoragePos = new System.Windows.Forms.Button();
            this.pnlEventArea = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.Alarmdgv)).BeginInit();
            this.SuspendLayout();
            this.Alarmdgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Alarmdgv.Name = "Alarmdgv";
            this.Alarmdgv.ContextMenuStrip = this.cmstAlarmGrp;
            this.Alarmdgv.AllowUserToAddRows = false;
            this.left_dgv.Controls.Add(this.Alarmdgv);
            this.left_dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.left_dgv.Name = "left_dgv";
            this.cmbAlarmGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlarmGroup.ContextMenuStrip = this.cmstAlarmGrp;
            this.cmbAlarmGroup.Name = "cmbAlarmGroup";
            this.cmbAlarmGroup.Width = 220;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Text = "编辑报警组";
            this.btnUpMove.Text = "上移";
            this.btnDownMove.Text = "下移";
            this.btnExportAlarminfos.Text = "导出";
            this.btnImportAlarminfos.Text = "导入";
            this.btnDelAllAlarminfos.Text = "删除";
            this.btnDefaultSoet.Text = "默认设置";
            this.chkhisEventSave.AutoSize = true;
            this.chkhisEventSave.Name = "chkhisEventSave";
            this.chkhisEventSave.Text = "历史事件存储";
            this.chkhisEventSave.CheckedChanged += new System.EventHandler(this.chkhisEventSave_CheckedChanged);
            this.chkSavelimit.AutoSize = true;
            this.chkSavelimit.Name = "chkSavelimit";
            this.chkSavelimit.Text = "按天数保存";
            this.chkSavelimit.CheckedChanged += new System.EventHandler(this.chkSavelimit_CheckedChanged);
            this.StoragePosPanel.AutoSize = true;
            this.StoragePosPanel.Name = "StoragePosPanel";
            this.StoragePosPanel.Text = "默认存储位置";
            this.StoragePos_TB.Name = "StoragePos_TB";
            this.StoragePos_TB.Width = 220;
            this.btnStoragePos.Name = "btnStoragePos";
            this.pnlEventArea.Name = "pnlEventArea";
            this.pnlEventArea.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlEventArea_Paint);
            this.pnlRight.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbAlarmGroup, this.label3,
                this.btnUpMove, this.btnDownMove, this.btnExportAlarminfos, this.btnImportAlarminfos, this.btnDelAllAlarminfos,
                this.btnDefaultSoet, this.chkhisEventSave, this.chkSavelimit, this.StoragePosPanel, this.StoragePos_TB,
                this.btnStoragePos, this.pnlEventArea });
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Width = 240;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.left_dgv);
            this.left_dgv.BringToFront();
            this.Name = "AlarmLoginFrm";
            this.Text = "报警登录";
            ((System.ComponentModel.ISupportInitialize)(this.Alarmdgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
