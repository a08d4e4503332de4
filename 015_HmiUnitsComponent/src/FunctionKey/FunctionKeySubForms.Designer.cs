namespace Hmi.Units.Component.FunctionKey
{
    partial class ArithmeticKeyForm
    {
        private ArithmeticKeyFunc func;
        private string ogMacro => func.FunctionList;
        private string listenerPath => func.listenerPath;

        private void InitializeComponent()
        {
            this.TxtPath = new System.Windows.Forms.TextBox { Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(280, 21), Name = "TxtPath" };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "路径", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.TxtPath);
            this.panel = new ArithmeticPanel { Location = new System.Drawing.Point(0, 40) };
            this.Controls.Add(this.panel);
            this.ClientSize = new System.Drawing.Size(520, 466);
            this.Name = "ArithmeticKeyForm";
            this.Text = "四则运算";
            this.Load += new System.EventHandler(this.ArithmeticKeyForm_Load);
        }

        private System.Windows.Forms.TextBox TxtPath;
        private ArithmeticPanel panel;
    }

    partial class CloseWinKeyForm
    {
        private CloseWinKeyFunc func;
        private string ogMacro => func.FunctionList;
        private string listenerPath => func.listenerPath;

        private void InitializeComponent()
        {
            this.TxtPath = new System.Windows.Forms.TextBox { Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(280, 21), Name = "TxtPath" };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "路径", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.TxtPath);
            this.ClientSize = new System.Drawing.Size(374, 90);
            this.Name = "CloseWinKeyForm";
            this.Text = "关闭窗口";
            this.Load += new System.EventHandler(this.CloseWinKeyForm_Load);
        }

        private System.Windows.Forms.TextBox TxtPath;
    }

    partial class RecipeEditKeyForm
    {
        private RecipeEditKeyFunc unit;
        private string ogMacro => unit.FunctionList;

        private void InitializeComponent()
        {
            this.ClientSize = new System.Drawing.Size(374, 60);
            this.Name = "RecipeEditKeyForm";
            this.Text = "配方编辑";
            this.Load += new System.EventHandler(this.RecipeEditKeyForm_Load);
        }
    }

    partial class UpLoadRecipeKeyForm
    {
        private UpLoadRecipeKeyFunc func;
        private string ogMacro => func.FunctionList;
        private string listenerPath => func.listenerPath;
        private string sourcePath => func.dataPath;

        private void InitializeComponent()
        {
            this.TxtPath = new System.Windows.Forms.TextBox { Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(280, 21), Name = "TxtPath" };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "路径", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.TxtPath);
            this.TxtDataPath = new System.Windows.Forms.TextBox { Location = new System.Drawing.Point(80, 42), Size = new System.Drawing.Size(280, 21), Name = "TxtDataPath" };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "数据路径", Location = new System.Drawing.Point(6, 45), AutoSize = true });
            this.Controls.Add(this.TxtDataPath);
            this.ClientSize = new System.Drawing.Size(374, 120);
            this.Name = "UpLoadRecipeKeyForm";
            this.Text = "上传配方";
            this.Load += new System.EventHandler(this.UpLoadRecipeKeyForm_Load);
        }

        private System.Windows.Forms.TextBox TxtPath;
        private System.Windows.Forms.TextBox TxtDataPath;
    }

    partial class ExportCSVKeyForm
    {
        private ExportCSVKeyFunc func;
        private string ogMacro => func.FunctionList;
        private string listenerPath => func.listenerPath;

        private void InitializeComponent()
        {
            this.TxtPath = new System.Windows.Forms.TextBox { Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(280, 21), Name = "TxtPath" };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "路径", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.TxtPath);
            this.ClientSize = new System.Drawing.Size(374, 90);
            this.Name = "ExportCSVKeyForm";
            this.Text = "导出CSV";
            this.Load += new System.EventHandler(this.ExportCSVKeyForm_Load);
        }

        private System.Windows.Forms.TextBox TxtPath;
    }

    partial class FunctionCallKeyForm
    {
        private FunctionCallKeyFunc func;
        private string ogMacro => func.FunctionList;
        private string listenerPath => func.listenerPath;

        private void InitializeComponent()
        {
            this.TxtPath = new System.Windows.Forms.TextBox { Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(280, 21), Name = "TxtPath" };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "路径", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.TxtPath);
            this.ClientSize = new System.Drawing.Size(374, 90);
            this.Name = "FunctionCallKeyForm";
            this.Text = "函数调用";
            this.Load += new System.EventHandler(this.FunctionCallKeyForm_Load);
        }

        private System.Windows.Forms.TextBox TxtPath;
    }

    partial class ImportCSVKeyForm
    {
        private ImportCSVKeyFunc func;
        private string ogMacro => func.FunctionList;
        private string listenerPath => func.listenerPath;

        private void InitializeComponent()
        {
            this.TxtPath = new System.Windows.Forms.TextBox { Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(280, 21), Name = "TxtPath" };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "路径", Location = new System.Drawing.Point(6, 15), AutoSize = true });
            this.Controls.Add(this.TxtPath);
            this.ClientSize = new System.Drawing.Size(374, 90);
            this.Name = "ImportCSVKeyForm";
            this.Text = "导入CSV";
            this.Load += new System.EventHandler(this.ImportCSVKeyForm_Load);
        }

        private System.Windows.Forms.TextBox TxtPath;
    }

    partial class OpenWinKeyForm
    {
        private OpenWinKeyFunc func;
        private string ogMacro => func.FunctionList;
        private string listenerPath => func.listenerPath;

        private void InitializeComponent()
        {
            this.TxtPath = new System.Windows.Forms.TextBox { Location = new System.Drawing.Point(110, 96), Size = new System.Drawing.Size(250, 21), Name = "TxtPath" };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "路径", Location = new System.Drawing.Point(6, 99), AutoSize = true });
            this.Controls.Add(this.TxtPath);
            this.ClientSize = new System.Drawing.Size(374, 172);
            this.Name = "OpenWinKeyForm";
            this.Text = "调用窗口";
            this.Load += new System.EventHandler(this.OpenWinKeyForm_Load);
        }

        private System.Windows.Forms.TextBox TxtPath;
    }
}
