using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    partial class ArithmeticForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.panel = new Hmi.Units.Component.FunctionKey.ArithmeticPanel { Dock = DockStyle.Fill };
            this.Controls.Add(this.panel);
            this.ClientSize = new System.Drawing.Size(475, 424);
            this.Name = "ArithmeticForm";
            this.Text = "四则运算";
            this.Load += new System.EventHandler(this.ArithmeticForm_Load);
        }

        private Hmi.Units.Component.FunctionKey.ArithmeticPanel panel;
    }

    partial class CloseScreenForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.cmbAction = PartHelper.AddRow(this, "动作", new ComboBox { Name = "cmbAction", DropDownStyle = ComboBoxStyle.DropDownList }, 0);
            this.cmbAction.Items.AddRange(new object[] { "关闭窗口", "关闭所有窗口" });
            this.tbWindow = PartHelper.AddRow(this, "画面", new NumericUpDown { Name = "tbWindow", Maximum = 65535 }, 1);
            this.ClientSize = new System.Drawing.Size(374, 116);
            this.Name = "CloseScreenForm";
            this.Text = "关闭窗口";
            this.Load += new System.EventHandler(this.CloseWinForm_Load);
        }

        private ComboBox cmbAction;
        private NumericUpDown tbWindow;
    }

    partial class ExportCSVForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbCSVPath = PartHelper.AddRow(this, "CSV路径", new TextBox { Name = "tbCSVPath" }, 0);
            this.tbDataBlock = PartHelper.AddRow(this, "数据块", new Button { Name = "tbDataBlock" }, 1);
            this.tbDataBlock.Click += PartHelper.AddrButton_Click;
            this.txtDataSize = PartHelper.AddRow(this, "数量", new NumericUpDown { Name = "txtDataSize", Maximum = 65535 }, 2);
            this.ClientSize = new System.Drawing.Size(374, 144);
            this.Name = "ExportCSVForm";
            this.Text = "导出CSV";
            this.Load += new System.EventHandler(this.ExportCSVForm_Load);
        }

        private TextBox tbCSVPath;
        private Button tbDataBlock;
        private NumericUpDown txtDataSize;
    }

    partial class ImportCSVForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbCSVPath = PartHelper.AddRow(this, "CSV路径", new TextBox { Name = "tbCSVPath" }, 0);
            this.tbDataBlock = PartHelper.AddRow(this, "数据块", new Button { Name = "tbDataBlock" }, 1);
            this.tbDataBlock.Click += PartHelper.AddrButton_Click;
            this.txtDataSize = PartHelper.AddRow(this, "数量", new NumericUpDown { Name = "txtDataSize", Maximum = 65535 }, 2);
            this.ClientSize = new System.Drawing.Size(374, 144);
            this.Name = "ImportCSVForm";
            this.Text = "导入CSV";
            this.Load += new System.EventHandler(this.ImportCSVForm_Load);
        }

        private TextBox tbCSVPath;
        private Button tbDataBlock;
        private NumericUpDown txtDataSize;
    }

    partial class OpenWinForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.cmbAction = PartHelper.AddRow(this, "动作", new ComboBox { Name = "cmbAction", DropDownStyle = ComboBoxStyle.DropDownList }, 0);
            this.cmbAction.Items.AddRange(new object[] { "切换窗口", "弹出窗口", "返回上一窗口" });
            this.tbWindow = PartHelper.AddRow(this, "画面", new NumericUpDown { Name = "tbWindow", Maximum = 65535 }, 1);
            this.chkPsw = PartHelper.AddRow(this, null, new CheckBox { Name = "chkPsw", Text = "使用密码" }, 2);
            this.ClientSize = new System.Drawing.Size(374, 144);
            this.Name = "OpenWinForm";
            this.Text = "调用窗口";
            this.Load += new System.EventHandler(this.OpenWinForm_Load);
        }

        private ComboBox cmbAction;
        private NumericUpDown tbWindow;
        private CheckBox chkPsw;
    }

    partial class PrintScreenForm
    {
        private System.ComponentModel.IContainer components = null;

        private CheckBox chkScreen;
        private NumericUpDown tbWindow;
        private Button btnScreenVar;
    }

    partial class SendDataForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.cmbSendType = PartHelper.AddRow(this, "数据类型", new ComboBox { Name = "cmbSendType", DropDownStyle = ComboBoxStyle.DropDownList }, 0);
            this.cmbSendType.Items.AddRange(new object[] { "字", "位" });
            this.tbDataBlock = PartHelper.AddRow(this, "数据块", new Button { Name = "tbDataBlock" }, 1);
            this.tbDataBlock.Click += PartHelper.AddrButton_Click;
            this.btnDst = PartHelper.AddRow(this, "目标地址", new Button { Name = "btnDst" }, 2);
            this.btnDst.Click += PartHelper.AddrButton_Click;
            this.txtRegNum = PartHelper.AddRow(this, "数量", new NumericUpDown { Name = "txtRegNum", Maximum = 65535 }, 3);
            this.ClientSize = new System.Drawing.Size(374, 172);
            this.Name = "SendDataForm";
            this.Text = "数据传输";
            this.Load += new System.EventHandler(this.SendDataForm_Load);
        }

        private ComboBox cmbSendType;
        private Button tbDataBlock;
        private Button btnDst;
        private NumericUpDown txtRegNum;
    }

    partial class SetCoilForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbAddress = PartHelper.AddRow(this, "地址", new Button { Name = "tbAddress" }, 0);
            this.tbAddress.Click += PartHelper.AddrButton_Click;
            this.tbVal = PartHelper.AddRow(this, "值", new ComboBox { Name = "tbVal", DropDownStyle = ComboBoxStyle.DropDownList }, 1);
            this.tbVal.Items.AddRange(new object[] { "置ON", "置OFF", "取反" });
            this.ClientSize = new System.Drawing.Size(374, 116);
            this.Name = "SetCoilForm";
            this.Text = "设置线圈";
            this.Load += new System.EventHandler(this.CoilSetForm_Load);
        }

        private Button tbAddress;
        private ComboBox tbVal;
    }

    partial class SwitchScreenForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.cmbAction = PartHelper.AddRow(this, "动作", new ComboBox { Name = "cmbAction", DropDownStyle = ComboBoxStyle.DropDownList }, 0);
            this.cmbAction.Items.AddRange(new object[] { "起始画面", "前幅画面", "指定画面" });
            this.tbWindow = PartHelper.AddRow(this, "画面", new NumericUpDown { Name = "tbWindow", Maximum = 65535 }, 1);
            this.chkPsw = PartHelper.AddRow(this, null, new CheckBox { Name = "chkPsw", Text = "使用密码" }, 2);
            this.ClientSize = new System.Drawing.Size(374, 144);
            this.Name = "SwitchScreenForm";
            this.Text = "画面切换";
            this.Load += new System.EventHandler(this.SwitchScreenForm_Load);
        }

        private ComboBox cmbAction;
        private NumericUpDown tbWindow;
        private CheckBox chkPsw;
    }

    partial class UpLoadRecipeForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbRecipeName = PartHelper.AddRow(this, "配方名称", new TextBox { Name = "tbRecipeName" }, 0);
            this.tbRecipeCode = PartHelper.AddRow(this, "配方登录地址", new Button { Name = "tbRecipeCode" }, 1);
            this.tbRecipeCode.Click += PartHelper.AddrButton_Click;
            this.ClientSize = new System.Drawing.Size(374, 116);
            this.Name = "UpLoadRecipeForm";
            this.Text = "上传配方";
            this.Load += new System.EventHandler(this.upLoadRecipeForm_Load);
        }

        private TextBox tbRecipeName;
        private Button tbRecipeCode;
    }
}
