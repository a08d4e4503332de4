// The form's files were lost: this designer holds just the controls OperationRecordSetForm uses, in a plain layout.
namespace Hmi.Units.Component.OperationRecord
{
    partial class OperationRecordSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowMain;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.Label lblStorage;
        private System.Windows.Forms.ComboBox cmbStorage;
        private System.Windows.Forms.FlowLayoutPanel flowFileName;
        private System.Windows.Forms.RadioButton rdoFixed;
        private System.Windows.Forms.RadioButton rdoDate;
        private System.Windows.Forms.RadioButton rdoDynamic;
        private System.Windows.Forms.Button btnDynamicFile;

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
            this.flowMain = new System.Windows.Forms.FlowLayoutPanel();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.lblStorage = new System.Windows.Forms.Label();
            this.cmbStorage = new System.Windows.Forms.ComboBox();
            this.flowFileName = new System.Windows.Forms.FlowLayoutPanel();
            this.rdoFixed = new System.Windows.Forms.RadioButton();
            this.rdoDate = new System.Windows.Forms.RadioButton();
            this.rdoDynamic = new System.Windows.Forms.RadioButton();
            this.btnDynamicFile = new System.Windows.Forms.Button();
            this.flowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowMain.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkEnable, this.lblStorage, this.cmbStorage, this.flowFileName });
            this.flowMain.SetFlowBreak(this.chkEnable, true);
            this.flowMain.SetFlowBreak(this.cmbStorage, true);
            this.chkEnable.AutoSize = true;
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Text = "启用操作记录";
            this.lblStorage.AutoSize = true;
            this.lblStorage.Name = "lblStorage";
            this.lblStorage.Text = "存储位置";
            this.cmbStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStorage.Items.AddRange(new object[] { "HMI", "SD卡", "U盘" });
            this.cmbStorage.Name = "cmbStorage";
            this.flowFileName.AutoSize = true;
            this.flowFileName.Controls.AddRange(new System.Windows.Forms.Control[] { this.rdoFixed, this.rdoDate, this.rdoDynamic, this.btnDynamicFile });
            this.rdoFixed.AutoSize = true;
            this.rdoFixed.Name = "rdoFixed";
            this.rdoFixed.Text = "固定文件名";
            this.rdoDate.AutoSize = true;
            this.rdoDate.Name = "rdoDate";
            this.rdoDate.Text = "按日期";
            this.rdoDynamic.AutoSize = true;
            this.rdoDynamic.Name = "rdoDynamic";
            this.rdoDynamic.Text = "动态文件名";
            this.btnDynamicFile.AutoSize = true;
            this.btnDynamicFile.Name = "btnDynamicFile";
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.flowMain);
            this.Name = "OperationRecordSetForm";
            this.Text = "操作记录设置";
        }
    }
}
