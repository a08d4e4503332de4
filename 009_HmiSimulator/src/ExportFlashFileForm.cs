/*
 * Dialog layout for exporting a flash project file: a save-path text box with a browse button, a
 * hardware-version combo box, nine option check boxes in a three-by-three grid and an export
 * button, wired to click, text-changed, check-changed and load handlers. The project settings are
 * fetched once per form instance.
 */
using Hmi.Builder.Compile;
using Hmi.Builder.Compile.Enums;
using Hmi.Project.Configuration;
using Hmi.Project.Modules;
using Hmi.Tool.Service;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Simulator
{
    public partial class ExportFlashFileForm : Form
    {
        /// <summary>
        /// Assigned by a field initializer, so it is fetched before any constructor body and before
        /// InitializeComponent runs.
        /// </summary>
        Project.ProjectSetting prjSet = Frame.Comm.Core.GetPrjSet();      

        private IContainer components = null;
        /// <summary>
        /// The designer container is disposed only when disposing is true, meaning an explicit
        /// Dispose call rather than finalization; the controls themselves are released by the base
        /// Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportFlashFileForm));
            this.btnExport = new System.Windows.Forms.Button();
            this.btnChoosePath = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbHardVersion = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkClearOpt = new System.Windows.Forms.CheckBox();
            this.chkDownloadFont = new System.Windows.Forms.CheckBox();
            this.chkHideMenu = new System.Windows.Forms.CheckBox();
            this.chkCoverRecipe = new System.Windows.Forms.CheckBox();
            this.chkClearSample = new System.Windows.Forms.CheckBox();
            this.chkHirepurchase = new System.Windows.Forms.CheckBox();
            this.chkClearAlarm = new System.Windows.Forms.CheckBox();
            this.chkSyncTime = new System.Windows.Forms.CheckBox();
            this.chkClearPFW = new System.Windows.Forms.CheckBox();
            this.tlpBase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // btnExport
            //
            this.btnExport.Location = new System.Drawing.Point(595, 158);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 8;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            //
            // btnChoosePath
            //
            this.btnChoosePath.Location = new System.Drawing.Point(582, 36);
            this.btnChoosePath.Name = "btnChoosePath";
            this.btnChoosePath.Size = new System.Drawing.Size(85, 25);
            this.btnChoosePath.TabIndex = 2;
            this.btnChoosePath.Text = "浏览";
            this.btnChoosePath.UseVisualStyleBackColor = true;
            this.btnChoosePath.Click += new System.EventHandler(this.BtnChoosePath_Click);
            //
            // txtPath
            //
            this.txtPath.Location = new System.Drawing.Point(105, 36);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(460, 25);
            this.txtPath.TabIndex = 1;
            this.txtPath.TextChanged += new System.EventHandler(this.TxtPath_TextChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "存储位置：";
            //
            // saveFileDialog
            //
            this.saveFileDialog.FileName = "flashdowntext";
            this.saveFileDialog.Filter = "所有文件|*.*";
            this.saveFileDialog.Title = "请选择存储位置";
            //
            // tlpBase
            //
            this.tlpBase.ColumnCount = 1;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.btnChoosePath, 0, 0);
            this.tlpBase.Controls.Add(this.groupBox1, 0, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(689, 222);
            this.tlpBase.TabIndex = 13;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.cmbHardVersion);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPath);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox1.Size = new System.Drawing.Size(683, 146);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            //
            // cmbHardVersion
            //
            this.cmbHardVersion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHardVersion.FormattingEnabled = true;
            this.cmbHardVersion.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbHardVersion.Location = new System.Drawing.Point(106, 158);
            this.cmbHardVersion.Name = "cmbHardVersion";
            this.cmbHardVersion.Size = new System.Drawing.Size(123, 23);
            this.cmbHardVersion.TabIndex = 10;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.chkClearOpt, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkDownloadFont, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkHideMenu, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkCoverRecipe, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkClearSample, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkHirepurchase, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkClearAlarm, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkSyncTime, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkClearPFW, 2, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 80);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(654, 72);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // chkClearOpt
            //
            this.chkClearOpt.AutoSize = true;
            this.chkClearOpt.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkClearOpt.Location = new System.Drawing.Point(3, 3);
            this.chkClearOpt.Name = "chkClearOpt";
            this.chkClearOpt.Size = new System.Drawing.Size(105, 19);
            this.chkClearOpt.TabIndex = 3;
            this.chkClearOpt.Text = "下载始清除数据";
            this.chkClearOpt.UseVisualStyleBackColor = true;
            //
            // chkDownloadFont
            //
            this.chkDownloadFont.AutoSize = true;
            this.chkDownloadFont.Checked = true;
            this.chkDownloadFont.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownloadFont.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkDownloadFont.Location = new System.Drawing.Point(3, 22);
            this.chkDownloadFont.Name = "chkDownloadFont";
            this.chkDownloadFont.Size = new System.Drawing.Size(97, 19);
            this.chkDownloadFont.TabIndex = 4;
            this.chkDownloadFont.Text = "下载SD字库";
            this.chkDownloadFont.UseVisualStyleBackColor = true;
            //
            // chkHideMenu
            //
            this.chkHideMenu.AutoSize = true;
            this.chkHideMenu.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkHideMenu.Location = new System.Drawing.Point(3, 41);
            this.chkHideMenu.Name = "chkHideMenu";
            this.chkHideMenu.Size = new System.Drawing.Size(105, 19);
            this.chkHideMenu.TabIndex = 5;
            this.chkHideMenu.Text = "操作员菜单隐藏";
            this.chkHideMenu.UseVisualStyleBackColor = true;
            //
            // chkCoverRecipe
            //
            this.chkCoverRecipe.AutoSize = true;
            this.chkCoverRecipe.Checked = true;
            this.chkCoverRecipe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCoverRecipe.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkCoverRecipe.Location = new System.Drawing.Point(221, 3);
            this.chkCoverRecipe.Name = "chkCoverRecipe";
            this.chkCoverRecipe.Size = new System.Drawing.Size(105, 19);
            this.chkCoverRecipe.TabIndex = 0;
            this.chkCoverRecipe.Text = "覆盖配方数据";
            this.chkCoverRecipe.UseVisualStyleBackColor = true;
            //
            // chkClearSample
            //
            this.chkClearSample.AutoSize = true;
            this.chkClearSample.Location = new System.Drawing.Point(221, 22);
            this.chkClearSample.Name = "chkClearSample";
            this.chkClearSample.Size = new System.Drawing.Size(105, 19);
            this.chkClearSample.TabIndex = 1;
            this.chkClearSample.Text = "清除采样数据";
            this.chkClearSample.UseVisualStyleBackColor = true;
            //
            // chkHirepurchase
            //
            this.chkHirepurchase.AutoSize = true;
            this.chkHirepurchase.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkHirepurchase.Location = new System.Drawing.Point(221, 41);
            this.chkHirepurchase.Name = "chkHirepurchase";
            this.chkHirepurchase.Size = new System.Drawing.Size(89, 19);
            this.chkHirepurchase.TabIndex = 6;
            this.chkHirepurchase.Text = "租赁期检查";
            this.chkHirepurchase.UseVisualStyleBackColor = true;
            this.chkHirepurchase.CheckedChanged += new System.EventHandler(this.ChkHirepurchase_CheckedChanged);
            //
            // chkClearAlarm
            //
            this.chkClearAlarm.AutoSize = true;
            this.chkClearAlarm.Checked = true;
            this.chkClearAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkClearAlarm.Location = new System.Drawing.Point(439, 3);
            this.chkClearAlarm.Name = "chkClearAlarm";
            this.chkClearAlarm.Size = new System.Drawing.Size(97, 19);
            this.chkClearAlarm.TabIndex = 2;
            this.chkClearAlarm.Text = "清除报警数据";
            this.chkClearAlarm.UseVisualStyleBackColor = true;
            //
            // chkSyncTime
            //
            this.chkSyncTime.AutoSize = true;
            this.chkSyncTime.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkSyncTime.Location = new System.Drawing.Point(439, 22);
            this.chkSyncTime.Name = "chkSyncTime";
            this.chkSyncTime.Size = new System.Drawing.Size(89, 19);
            this.chkSyncTime.TabIndex = 7;
            this.chkSyncTime.Text = "同步电脑时间";
            this.chkSyncTime.UseVisualStyleBackColor = true;
            //
            // chkClearPFW
            //
            this.chkClearPFW.AutoSize = true;
            this.chkClearPFW.Location = new System.Drawing.Point(439, 41);
            this.chkClearPFW.Name = "chkClearPFW";
            this.chkClearPFW.Size = new System.Drawing.Size(97, 19);
            this.chkClearPFW.TabIndex = 8;
            this.chkClearPFW.Text = "清除PFW记录";
            this.chkClearPFW.UseVisualStyleBackColor = true;
            //
            // ExportFlashFileForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ClientSize = new System.Drawing.Size(689, 270);
            this.Controls.Add(this.tlpBase);
            this.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportFlashFileForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出工程文件";
            this.Load += new System.EventHandler(this.ExportFlashFileForm_Load);
            this.tlpBase.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnChoosePath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbHardVersion;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Of the nine option boxes, download-font, cover-recipe and clear-alarm start checked; the
        /// other six start cleared.
        /// </summary>
        private System.Windows.Forms.CheckBox chkClearOpt;
        private System.Windows.Forms.CheckBox chkDownloadFont;
        private System.Windows.Forms.CheckBox chkHideMenu;
        private System.Windows.Forms.CheckBox chkCoverRecipe;
        private System.Windows.Forms.CheckBox chkClearSample;
        private System.Windows.Forms.CheckBox chkHirepurchase;
        private System.Windows.Forms.CheckBox chkClearAlarm;
        private System.Windows.Forms.CheckBox chkSyncTime;
        private System.Windows.Forms.CheckBox chkClearPFW;
    }
}
