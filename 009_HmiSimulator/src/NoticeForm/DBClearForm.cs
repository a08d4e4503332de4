/*
 * A dialog whose check boxes pick which stored data to remove; Clear then acts on every checked
 * box, deleting whole files for the PFW and payment options and emptying the record nodes of the
 * alarm, sample and operation XML files. Two of the boxes are also read back through IsCoverRecipe
 * and IsHirepurchaseUsed. The Closing handler keeps OK only when BtnOK_Click set it, so callers
 * see either OK or Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hmi.BaseTool;
using FileModule;
using Hmi.UI.Forms;

namespace Hmi.Simulator.NoticeForm
{
    public class DBClearForm : Form
    {
        /// <summary>
        /// File locations used by Clear: each is handed straight to File.Exists and File.Delete, or
        /// to Lib_FileOpera.ClearXmlNode, with no check of its own.
        /// </summary>
        private String alarmPath;
        private String samplePath;
        private String operationPath;
        private String pfwPath;
        private String pfwBinPath;
        private String spfwBinPath;
        private String pfwsnapBinPath;
        private String recipeDbPath;
        private String paymentPath;

        private bool alreadyVerified = false;


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox chkCleanAlarm;
        private System.Windows.Forms.CheckBox chkCleanSample;
        private System.Windows.Forms.CheckBox chkCleanOperation;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkCoverRecipe;
        private System.Windows.Forms.CheckBox chkClearPfw;
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that DBClearForm_Closing finds OK and keeps it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private System.Windows.Forms.CheckBox chkPayment;

        public bool IsCoverRecipe
        {
            get
            {
                return this.chkCoverRecipe.Checked;
            }
        }
        public bool IsHirepurchaseUsed
        {
            get
            {
                return this.chkPayment.Checked;
            }
        }

        public DBClearForm()
        {
            InitializeComponent();
            this.Closing += DBClearForm_Closing;
        }
        /// <summary>
        /// Any result other than OK, including None from a plain close, is turned into Cancel.
        /// </summary>
        void DBClearForm_Closing(object sender, EventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returns false only when no box is checked and nothing was touched. Otherwise it returns
        /// true, even after an exception. The exception is shown in a message box and stops the
        /// remaining steps, and steps that ran before it stay done.
        /// </summary>
        public bool Clear()
        {
            if ((this.chkClearPfw.Checked == false) &&
                (this.chkCleanAlarm.Checked == false) &&
                (this.chkCleanOperation.Checked == false) &&
                (this.chkCleanSample.Checked == false) &&
                (this.chkCoverRecipe.Checked == false) &&
                (this.chkPayment.Checked == false))
            {
                return false;
            }

            try
            {
                // The PFW option deletes four files, each only if it exists, so a file that is
                // already gone is not an error.
                if (this.chkClearPfw.Checked)
                {
                    if(File.Exists(this.pfwBinPath))
                        File.Delete(this.pfwBinPath);
                    if (File.Exists(this.spfwBinPath))
                        File.Delete(this.spfwBinPath);
                    if(File.Exists(this.pfwsnapBinPath))
                        File.Delete(this.pfwsnapBinPath);
                    if (File.Exists(this.recipeDbPath))
                        File.Delete(this.recipeDbPath);
                }

                if (this.chkCleanAlarm.Checked)
                {
                    // The three log options differ only in the file and in the XPath root element
                    // (alarm, sample or opr) whose data/record nodes are cleared.
                    Lib_FileOpera.ClearXmlNode(this.alarmPath, "/alarm/data/record");
                }

                if (this.chkCleanSample.Checked)
                {
                    Lib_FileOpera.ClearXmlNode(this.samplePath, "/sample/data/record");
                }

                if (this.chkCleanOperation.Checked)
                {
                    Lib_FileOpera.ClearXmlNode(this.operationPath, "/opr/data/record");
                }

                if (this.chkPayment.Checked)
                {
                    // The payment data is removed as a whole file, like the PFW files, not node by
                    // node.
                    if (File.Exists(this.paymentPath)) File.Delete(this.paymentPath);
                }

                return true;
            }

            catch (System.Exception e)
            {
                MessageForm.Show(e.Message);
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkCleanAlarm = new System.Windows.Forms.CheckBox();
            this.chkCleanSample = new System.Windows.Forms.CheckBox();
            this.chkCleanOperation = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkCoverRecipe = new System.Windows.Forms.CheckBox();
            this.chkClearPfw = new System.Windows.Forms.CheckBox();
            this.chkPayment = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkCleanAlarm, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkCleanSample, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkCleanOperation, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkPayment, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(341, 385);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // btnOK
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnOK, 2);
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Location = new System.Drawing.Point(3, 353);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(335, 29);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "button1";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // chkCleanAlarm
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chkCleanAlarm, 2);
            this.chkCleanAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCleanAlarm.Location = new System.Drawing.Point(3, 3);
            this.chkCleanAlarm.Name = "chkCleanAlarm";
            this.chkCleanAlarm.Size = new System.Drawing.Size(335, 24);
            this.chkCleanAlarm.TabIndex = 3;
            this.chkCleanAlarm.Text = "删除报警信息";
            this.chkCleanAlarm.UseVisualStyleBackColor = true;
            // 
            // chkCleanSample
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chkCleanSample, 2);
            this.chkCleanSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCleanSample.Location = new System.Drawing.Point(3, 33);
            this.chkCleanSample.Name = "chkCleanSample";
            this.chkCleanSample.Size = new System.Drawing.Size(335, 24);
            this.chkCleanSample.TabIndex = 4;
            this.chkCleanSample.Text = "删除采样信息";
            this.chkCleanSample.UseVisualStyleBackColor = true;
            // 
            // chkCleanOperation
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chkCleanOperation, 2);
            this.chkCleanOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCleanOperation.Location = new System.Drawing.Point(3, 63);
            this.chkCleanOperation.Name = "chkCleanOperation";
            this.chkCleanOperation.Size = new System.Drawing.Size(335, 24);
            this.chkCleanOperation.TabIndex = 5;
            this.chkCleanOperation.Text = "删除流水账";
            this.chkCleanOperation.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 93);
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox1, 2);
            this.groupBox1.Size = new System.Drawing.Size(335, 144);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "配方";
            // 
            // chkCoverRecipe
            // 
            this.chkCoverRecipe.AutoSize = true;
            this.chkCoverRecipe.Location = new System.Drawing.Point(18, 126);
            this.chkCoverRecipe.Name = "chkCoverRecipe";
            this.chkCoverRecipe.Size = new System.Drawing.Size(96, 16);
            this.chkCoverRecipe.TabIndex = 6;
            this.chkCoverRecipe.Text = "覆盖当前配方";
            this.chkCoverRecipe.UseVisualStyleBackColor = true;
            this.chkCoverRecipe.Visible = false;
            // 
            // chkClearPfw
            // 
            this.chkClearPfw.AutoSize = true;
            this.chkClearPfw.Location = new System.Drawing.Point(18, 148);
            this.chkClearPfw.Name = "chkClearPfw";
            this.chkClearPfw.Size = new System.Drawing.Size(48, 16);
            this.chkClearPfw.TabIndex = 7;
            this.chkClearPfw.Text = "PFW";
            this.chkClearPfw.UseVisualStyleBackColor = true;
            this.chkClearPfw.Visible = false;
            // 
            // chkPayment
            // 
            this.chkPayment.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkPayment, 2);
            this.chkPayment.Location = new System.Drawing.Point(3, 121);
            this.chkPayment.Name = "chkPayment";
            this.chkPayment.Size = new System.Drawing.Size(80, 20);
            this.chkPayment.TabIndex = 9;
            this.chkPayment.Text = "分期付款";
            this.chkPayment.UseVisualStyleBackColor = true;
            // 
            // DBClearForm
            // 
            this.ClientSize = new System.Drawing.Size(341, 385);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = global::Hmi.Simulator.Properties.Resources.HMIcon;
            this.Name = "DBClearForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "清数据库...";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
