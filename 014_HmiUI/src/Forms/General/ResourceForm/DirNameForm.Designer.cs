using Hmi.BaseTool;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Hmi.UI.Forms.General.ResourceForm
{
    public class DirNameForm : Form
    {
        private string name;

        /// <summary>
        /// 文件夹名称
        /// </summary>
        public string DirName { get { return txtName.Text; }}
        private DirectoryInfo sourceDir = null;//选中的文件夹路径
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DirNameForm(string folder, string name,bool isRename = false)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);

            sourceDir = new DirectoryInfo(folder);//路径
            if (!isRename)
                this.name = GetDirectoryName(name);
            else
                this.name = name;
            txtName.Text = this.name;//默认显示

            btnOk.Click += BtnOk_Click;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {

            #region 检验文件夹格式是否正确
            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("文件名称不能为空,请重新输入"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (!txtName.Text.Equals(name))
            {

                if (!VerifyFolderName(txtName.Text))
                {
                    MessageBox.Show(txtName.Text + LanguageHelper.Ins.GetValueFromText(" 已存在,请重新输入"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.DialogResult = DialogResult.None;
                }
            }
            if (!FileHelper.CanAsFileName(txtName.Text))
            {
                MessageBox.Show(txtName.Text + LanguageHelper.Ins.GetValueFromText(" 不符合文件或文件夹命名规则,请重新输入"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.None;
            }

            #endregion


        }

        /// <summary>
        /// 获取新建图片所在文件夹不重复文件夹名称
        /// </summary>
        private string GetDirectoryName(string name)
        {
            if (string.IsNullOrEmpty(name))
                name = LanguageHelper.Ins.GetValueFromText("默认文件夹");

            StringBuilder sb = new StringBuilder();

            #region 当前文件夹下没有对应的文件夹
            int j = 0;
            while(true)
            {
                sb.AppendFormat("{0}", name);
                if (j > 0)
                {
                    sb.AppendFormat("({0})", j);
                }

                if (VerifyFolderName(sb.ToString()))
                {
                    return sb.ToString();
                }
                sb.Clear();
                j++;
            }

            #endregion

        }

        /// <summary>
        /// 验证文件夹名称是否存在(是否可以使用)
        /// </summary>
        /// <param name="folderName">文件夹名称</param>
        private bool VerifyFolderName(string folderName)
        {
            if (string.IsNullOrEmpty(folderName))
                return false;

            if (Directory.Exists(sourceDir.FullName + @"\" + folderName))//当前文件夹下已有相同的文件夹
                return false;
            else
            {//如果目录内容比在当前文件夹下存在则不可用(指定有当前目录下一个同名文件夹)
                string path = sourceDir.FullName.Replace(HMIEnv.Ins.AppRootDir, "");

                if (path == @"Resource\Pic\")
                {
                    return ResourceParse.Reses.FindIndex(t => LanguageHelper.Ins.GetLanguage().Equals("en-US") ? t.Name == folderName : LanguageHelper.Ins.GetValueFromText(t.CNName) == folderName) == -1;
                }

                StringBuilder sb = new StringBuilder();
                foreach (DirectoryInfo di in sourceDir.GetDirectories())
                {
                    sb.AppendFormat(@"{0}\{1}\", path, di.Name);

                    ResourceItem ri = ResourceParse.Reses.Find(t => t.Path == sb.ToString());
                    if (ri != null)
                    {
                        string name = LanguageHelper.Ins.GetLanguage().Equals("en-US") ? ri.Name : LanguageHelper.Ins.GetValueFromText(ri.CNName);
                        int index = name.LastIndexOf('\\');//文件夹命名中是不允许有反斜杠的，所以获取到最有一个反斜杠
                        if (index > -1 && index < name.Length)
                        {
                            name = name.Substring(++index);
                        }
                        if (name == folderName)
                        {
                            return false;
                        }
                    }

                    sb.Clear();
                }

                return true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpReName = new System.Windows.Forms.TableLayoutPanel();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.tlpReName.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpReName
            // 
            this.tlpReName.ColumnCount = 2;
            this.tlpReName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tlpReName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpReName.Controls.Add(this.txtName, 0, 0);
            this.tlpReName.Controls.Add(this.btnOk, 1, 0);
            this.tlpReName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReName.Location = new System.Drawing.Point(0, 0);
            this.tlpReName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tlpReName.Name = "tlpReName";
            this.tlpReName.RowCount = 1;
            this.tlpReName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReName.Size = new System.Drawing.Size(284, 41);
            this.tlpReName.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(3, 9);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(207, 23);
            this.txtName.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(216, 8);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // DirNameForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 41);
            this.Controls.Add(this.tlpReName);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DirNameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加文件";
            this.tlpReName.ResumeLayout(false);
            this.tlpReName.PerformLayout();
            this.ResumeLayout(false);

        }

        private TableLayoutPanel tlpReName;
        private TextBox txtName;
        private Button btnOk;

        #endregion
    }
}
