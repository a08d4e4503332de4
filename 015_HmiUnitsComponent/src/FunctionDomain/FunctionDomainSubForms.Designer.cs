namespace Hmi.Units.Component.FunctionDomain
{
    partial class ArithmeticForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.radMath = new System.Windows.Forms.RadioButton { Name = "radMath", Text = "四则运算", Location = new System.Drawing.Point(6, 12), AutoSize = true };
            this.Controls.Add(this.radMath);
            this.radCalc = new System.Windows.Forms.RadioButton { Name = "radCalc", Text = "公式", Location = new System.Drawing.Point(6, 40), AutoSize = true };
            this.Controls.Add(this.radCalc);
            this.tbDestPar = new System.Windows.Forms.TextBox { Name = "tbDestPar", Location = new System.Drawing.Point(110, 68), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "目标", Location = new System.Drawing.Point(6, 71), AutoSize = true });
            this.Controls.Add(this.tbDestPar);
            this.tbSourcePar1 = new System.Windows.Forms.TextBox { Name = "tbSourcePar1", Location = new System.Drawing.Point(110, 96), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "源数1", Location = new System.Drawing.Point(6, 99), AutoSize = true });
            this.Controls.Add(this.tbSourcePar1);
            this.tbCalcGenHao = new System.Windows.Forms.TextBox { Name = "tbCalcGenHao", Location = new System.Drawing.Point(110, 124), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "运算符", Location = new System.Drawing.Point(6, 127), AutoSize = true });
            this.Controls.Add(this.tbCalcGenHao);
            this.tbSourcePar2 = new System.Windows.Forms.TextBox { Name = "tbSourcePar2", Location = new System.Drawing.Point(110, 152), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "源数2", Location = new System.Drawing.Point(6, 155), AutoSize = true });
            this.Controls.Add(this.tbSourcePar2);
            this.tbCalcFormula = new System.Windows.Forms.TextBox { Name = "tbCalcFormula", Location = new System.Drawing.Point(110, 180), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "公式", Location = new System.Drawing.Point(6, 183), AutoSize = true });
            this.Controls.Add(this.tbCalcFormula);
            this.ClientSize = new System.Drawing.Size(374, 256);
            this.Name = "ArithmeticForm";
            this.Text = "四则运算";
            this.Load += new System.EventHandler(this.ArithmeticForm_Load);
        }

        private System.Windows.Forms.RadioButton radMath;
        private System.Windows.Forms.RadioButton radCalc;
        private System.Windows.Forms.TextBox tbDestPar;
        private System.Windows.Forms.TextBox tbSourcePar1;
        private System.Windows.Forms.TextBox tbCalcGenHao;
        private System.Windows.Forms.TextBox tbSourcePar2;
        private System.Windows.Forms.TextBox tbCalcFormula;
    }

    partial class CloseScreenForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbWindow = new System.Windows.Forms.TextBox { Name = "tbWindow", Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "画面", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.tbWindow);
            this.ClientSize = new System.Drawing.Size(374, 88);
            this.Name = "CloseScreenForm";
            this.Text = "关闭窗口";
            this.Load += new System.EventHandler(this.CloseWinForm_Load);
        }

        private System.Windows.Forms.TextBox tbWindow;
    }

    partial class ExportCSVForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbCSVPath = new System.Windows.Forms.TextBox { Name = "tbCSVPath", Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "CSV路径", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.tbCSVPath);
            this.tbDataBlock = new System.Windows.Forms.TextBox { Name = "tbDataBlock", Location = new System.Drawing.Point(110, 40), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "数据块", Location = new System.Drawing.Point(6, 43), AutoSize = true });
            this.Controls.Add(this.tbDataBlock);
            this.ClientSize = new System.Drawing.Size(374, 116);
            this.Name = "ExportCSVForm";
            this.Text = "导出CSV";
            this.Load += new System.EventHandler(this.ExportCSVForm_Load);
        }

        private System.Windows.Forms.TextBox tbCSVPath;
        private System.Windows.Forms.TextBox tbDataBlock;
    }

    partial class ImportCSVForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbCSVPath = new System.Windows.Forms.TextBox { Name = "tbCSVPath", Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "CSV路径", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.tbCSVPath);
            this.tbDataBlock = new System.Windows.Forms.TextBox { Name = "tbDataBlock", Location = new System.Drawing.Point(110, 40), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "数据块", Location = new System.Drawing.Point(6, 43), AutoSize = true });
            this.Controls.Add(this.tbDataBlock);
            this.ClientSize = new System.Drawing.Size(374, 116);
            this.Name = "ImportCSVForm";
            this.Text = "导入CSV";
            this.Load += new System.EventHandler(this.ImportCSVForm_Load);
        }

        private System.Windows.Forms.TextBox tbCSVPath;
        private System.Windows.Forms.TextBox tbDataBlock;
    }

    partial class OpenWinForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbWindow = new System.Windows.Forms.TextBox { Name = "tbWindow", Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "画面", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.tbWindow);
            this.ClientSize = new System.Drawing.Size(374, 88);
            this.Name = "OpenWinForm";
            this.Text = "调用窗口";
            this.Load += new System.EventHandler(this.OpenWinForm_Load);
        }

        private System.Windows.Forms.TextBox tbWindow;
    }

    partial class PrintScreenForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox chkReportForm;
        private System.Windows.Forms.TextBox tbReportFormNo;
        private System.Windows.Forms.TextBox tbReportForm;
        private System.Windows.Forms.CheckBox chkRecipe;
        private System.Windows.Forms.TextBox tbRecipeForm;
        private System.Windows.Forms.CheckBox chkScreen;
        private System.Windows.Forms.TextBox tbWindow;
    }

    partial class SendDataForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbDataBlock = new System.Windows.Forms.TextBox { Name = "tbDataBlock", Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "数据块", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.tbDataBlock);
            this.ClientSize = new System.Drawing.Size(374, 88);
            this.Name = "SendDataForm";
            this.Text = "数据传输";
            this.Load += new System.EventHandler(this.SendDataForm_Load);
        }

        private System.Windows.Forms.TextBox tbDataBlock;
    }

    partial class SetCoilForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbAddress = new System.Windows.Forms.TextBox { Name = "tbAddress", Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "地址", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.tbAddress);
            this.tbVal = new System.Windows.Forms.TextBox { Name = "tbVal", Location = new System.Drawing.Point(110, 40), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "值", Location = new System.Drawing.Point(6, 43), AutoSize = true });
            this.Controls.Add(this.tbVal);
            this.ClientSize = new System.Drawing.Size(374, 116);
            this.Name = "SetCoilForm";
            this.Text = "设置线圈";
            this.Load += new System.EventHandler(this.CoilSetForm_Load);
        }

        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.TextBox tbVal;
    }

    partial class SwitchScreenForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.ClientSize = new System.Drawing.Size(374, 60);
            this.Name = "SwitchScreenForm";
            this.Text = "画面切换";
            this.Load += new System.EventHandler(this.SwitchScreenForm_Load);
        }
    }

    partial class UpLoadRecipeForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbRecipeCode = new System.Windows.Forms.TextBox { Name = "tbRecipeCode", Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "配方登录地址", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.tbRecipeCode);
            this.ClientSize = new System.Drawing.Size(374, 88);
            this.Name = "UpLoadRecipeForm";
            this.Text = "上传配方";
            this.Load += new System.EventHandler(this.upLoadRecipeForm_Load);
        }

        private System.Windows.Forms.TextBox tbRecipeCode;
    }
}
