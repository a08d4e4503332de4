/*
 * Exports the current project as a standalone PC runtime. The user picks a path, and its directory
 * part becomes the output folder. Export copies Run.exe, an optional font file, the driver folders
 * of devices with communication type 1 and the System folder there, then compiles screenbundle.bin
 * into it through SimulatorPublish. Six check boxes feed the publish options. When chkHirepurchase
 * is checked, an S7_200 driver copy is also patched afterwards. Every step reads txtFolder.Text,
 * so the browse step or manual entry must fill it before export.
 */
using Hmi.Frame.Comm;
using Hmi.Builder.Compile;
using Hmi.Builder.Compile.Base;
using Hmi.Builder.Compile.Enums;
using Hmi.Project.Configuration;
using Hmi.Project.Modules;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Hmi.Simulator
{
    public partial class ExportScadaWin: Form
    {
        private IContainer components;
        private FolderBrowserDialog folderBrowserSelectDialog;
        private Label label1;
        private TextBox txtExeName;
        private Label label2;
        private TextBox txtFolder;
        private Button btnSelectFolder;
        private Button btnExport;

        /// <summary>
        /// Builds the designer layout; the default text is applied later by the Load handler.
        /// </summary>
        public ExportScadaWin()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the runtime executable name when the window loads.
        /// </summary>
        private void ExportScadaWin_Load(object sender, EventArgs e)
        {
            this.txtExeName.Text = "Run.exe";
        }

        /// <summary>
        /// The chosen file path's directory becomes the export folder; for example, choosing
        /// C:\Export\Run puts the output in C:\Export. The project's workPath is saved first and
        /// written back afterwards, so it keeps its earlier value whether the dialog is confirmed
        /// or cancelled; cancelling leaves txtFolder unchanged.
        /// </summary>
        private void BtnSelectedFolder_Click(object sender, EventArgs e)
        {
            string oldPath = Frame.Comm.Core.GetPrjSet().workPath;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "Run";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtFolder.Text = saveFileDialog.FileName;
            }
            Frame.Comm.Core.GetPrjSet().workPath = oldPath;
        }

        /// <summary>
        /// Export order matters: the target folder is created if missing, then the runtime, device
        /// drivers and System folder are copied before the screen bundle is compiled into it.
        /// </summary>
        private async void BtnExport_Click(object sender, EventArgs e)
        {
            // Only a blank or whitespace path is rejected here; the path is not otherwise
            // validated.
            if (string.IsNullOrWhiteSpace(txtFolder.Text))
            {
                MessageBox.Show(@"请选择运行目录！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                return;
            }
            // Export is refused if any configured device uses the HmiQntSim.dll driver.
            if (Frame.Comm.Core.GetPrjSet().devices.Any(com => com.driverDllname == "HmiQntSim.dll"))
            {
                MessageBox.Show("仿真工程中不能存在仿真驱动");
                return;
            }
            // The output folder is the directory part of the chosen path: C:\Export\Run gives
            // C:\Export.
            string runs = Path.GetDirectoryName(this.txtFolder.Text);
            if (Directory.Exists(runs))
            {
                DialogResult result = MessageBox.Show("Run目录已存在，是否覆盖", "提示",
MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // Declining the overwrite leaves the existing folder untouched; accepting
                    // removes only the previous screen bundle; other contents stay.
                    string oldBundle = Path.Combine(runs, "screenbundle.bin");
                    if (File.Exists(oldBundle)) File.Delete(oldBundle);
                }
                else
                {
                    return;
                }
            }
            // Reached only when the folder was missing or the overwrite was accepted.
            if (!Directory.Exists(runs)) Directory.CreateDirectory(runs);
            // A false result means Run.exe was missing or a copy threw; the user has already seen
            // a message, so export stops. The two copy steps that follow return nothing to check.
            if (!CopyRunDirectory()) return;
            this.AddDeviceDll();
            this.AddSystem();
            string runFolderPath = this.txtFolder.Text;
            // The chosen path itself is also made a folder, so C:\Export\Run exists beside the
            // files written to C:\Export.
            if (!Directory.Exists(runFolderPath))
                Directory.CreateDirectory(runFolderPath);
            // Disabled across the awaited compile so a second click cannot start an overlapping
            // export; it is re-enabled after ToFile returns, whatever the result.
            this.btnExport.Enabled = false;
            string path = Path.Combine(runs, "screenbundle.bin");
            // Simulator publish settings: PL, SCADA and PC output on, no server upload,
            // multithreaded screen compile.
            ProPublish ps = new ProPublish();
            ps.WithPl = true;
            ps.WithScada = true;
            ps.WithPC = true;
            ps.SaveToServer = false;
            ps.ScreenOptimize = CompileOptimize.MultiThread;

            // Check box values map straight onto publish flags; SD font download and menu control
            // have no box in this window and are always off.
            PublishInfo pi = new PublishInfo();
            pi.ChooseRecipe = chkCoverRecipe.Checked;
            pi.ChooseAlarm = chkClearAlarm.Checked;
            pi.AccuChoose = chkClearSample.Checked;
            pi.ClearOperationData = chkClearOpt.Checked;
            pi.PFWUploadChecked = chkClearPFW.Checked;
            pi.LeaseTime = chkHirepurchase.Checked;
            pi.SDFontDownload = false; ;
            pi.MenuControlAvailable = false;

            Ipublish publish = new Builder.Compile.SimulatorPublish(ps, pi);
            // Solve receives the bundle path before ToFile writes it; ToFile's result code decides
            // the final message.
            publish.Solve(path);
            Printer.Signal(null, "Start Add screenfile");
            CompileResultCode res= await publish.ToFile(path);
            Printer.Signal(null, $"End Add screenfile res:{res}");
            this.btnExport.Enabled = true;
            // Runs before the compile result is checked, so it also happens when export fails.
            // Only the first device whose driver is S7_200.dll is handled: its driver folder is
            // copied into the output folder's Library subfolder, and its AutoReconnect.xml, if
            // present, gets a monitorAgain="false" attribute on its root element.
            if (chkHirepurchase.Checked)
            {
                // Devices come from a freshly renewed project setting instance, not from the
                // GetPrjSet object checked at the start.
                var driverList = ProjectSetting.RenewInstance().GetCurrentPrj().Devices;
                foreach (var device in driverList)
                {
                    if (device.driverDllname == "S7_200.dll")
                    {
                        var prjpath = Path.GetDirectoryName(this.txtFolder.Text);
                        string rootPath = ProjectSetting.ProjectPath;
                        string objPath = prjpath + "/Library/";
                        UtilFunction.DirectoryCopy(Path.Combine(rootPath, ProjectDirectory.Drivers + "/S7_200.PLC"), objPath + "S7_200.PLC");
                        string autoReconnectXmlPath = Path.Combine(objPath + "S7_200.PLC", "AutoReconnect.xml");
                        if (File.Exists(autoReconnectXmlPath))
                        {
                            // Resetting attributes to Normal clears read-only so Save can
                            // overwrite the file.
                            File.SetAttributes(autoReconnectXmlPath, FileAttributes.Normal);
                            XElement element = XElement.Load(autoReconnectXmlPath);
                            XAttribute xAttribute = new XAttribute("monitorAgain", false);
                            element.Add(xAttribute);
                            element.Save(autoReconnectXmlPath);
                        }
                        break;
                    }
                }

            }
            // Only OK counts as success; on any other code the window stays open so the user can
            // compile and try again.
            if (res != CompileResultCode.OK)
            {
                MessageBox.Show(@"导出失败！请先编译工程。", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            MessageBox.Show(@"导出成功！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            // Setting DialogResult lets the ShowDialog caller see the export succeeded.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Warns each time the box becomes checked; unchecking shows nothing.
        /// </summary>
        private void ChkHirepurchase_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHirepurchase.Checked)
            {
                MessageBox.Show("由于配置租赁期是要用到寄存器地址 W55419 不建议使用该功能", "提示");
            }
        }

        /// <summary>
        /// Run.exe is looked up relative to the process working directory under
        /// ..\Assemblies\Publish\Simulator. It and the font file beside it, when present, are
        /// copied into the output folder with overwrite on. A missing Run.exe or any thrown
        /// exception is shown to the user and yields false.
        /// </summary>
        private bool CopyRunDirectory()
        {
            string runExePath = Path.Combine("..", "Assemblies", "Publish", "Simulator", "Run.exe");
            string exportPath = this.txtFolder.Text;
            try
            {
                if (!File.Exists(runExePath))
                {
                    MessageBox.Show("下载工具打包失败！未找到" + runExePath, "提示");
                    return false;
                }
                File.Copy(runExePath, Path.Combine(Path.GetDirectoryName(exportPath), "Run.exe"), true);
                string fontPath = Path.Combine(Path.GetDirectoryName(runExePath), GlobalVariable.ChineseFontFile);
                if (File.Exists(fontPath))
                {
                    File.Copy(fontPath, Path.Combine(Path.GetDirectoryName(exportPath), GlobalVariable.ChineseFontFile), true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the System folder under Configs.INTERNALPATH in the project path's parent into
        /// the output folder's System subfolder.
        /// </summary>
        private void AddSystem()
        {
            string sourcePath = Path.Combine(Directory.GetParent(ProjectSetting.ProjectPath).FullName, Configs.INTERNALPATH, "System");
            string destinationPath = Path.Combine(Path.GetDirectoryName(this.txtFolder.Text), "System");
            UtilFunction.DirectoryCopy(sourcePath, destinationPath);
        }

        /// <summary>
        /// For each device with communication type 1, the driver folder name is its DLL name with
        /// ".dll" replaced by ".PLC", so S7_200.dll becomes S7_200.PLC. That folder is copied from
        /// the project's driver folder into the output folder and then passed to
        /// ChangeCurrentAdrToInput.
        /// </summary>
        private void AddDeviceDll()
        {
            string rootPath = ProjectSetting.ProjectPath;
            string objPath = Path.GetDirectoryName(this.txtFolder.Text);
            IEnumerable<PrjDev> enumerable = from com in ProjectSetting.RenewInstance().GetCurrentPrj().Devices
                                             where com.communicationType == 1
                                             select com;
            foreach (PrjDev prjDev in enumerable)
            {
                UtilFunction.DirectoryCopy(Path.Combine(rootPath, Configs.DRIVERFOLDER, prjDev.driverDllname.Replace(".dll", ".PLC")), Path.Combine(objPath, prjDev.driverDllname.Replace(".dll", ".PLC")));
                this.ChangeCurrentAdrToInput(Path.Combine(objPath, prjDev.driverDllname.Replace(".dll", ".PLC")));
            }
        }



        /// <summary>
        /// The component container is disposed only on explicit disposal; the controls are released
        /// by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tlpBase's top 70-pixel row holds nothing, and the group box in its
        /// second row holds the path and name boxes, both buttons and the six option boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.folderBrowserSelectDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.txtExeName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.grpScada = new System.Windows.Forms.GroupBox();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tlpScada = new System.Windows.Forms.TableLayoutPanel();
            this.chkCoverRecipe = new System.Windows.Forms.CheckBox();
            this.chkClearOpt = new System.Windows.Forms.CheckBox();
            this.chkClearAlarm = new System.Windows.Forms.CheckBox();
            this.chkClearSample = new System.Windows.Forms.CheckBox();
            this.chkClearPFW = new System.Windows.Forms.CheckBox();
            this.chkHirepurchase = new System.Windows.Forms.CheckBox();
            this.grpScada.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.tlpScada.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(95, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "运行程序：";
            // 
            // txtExeName
            // 
            this.txtExeName.Location = new System.Drawing.Point(158, 41);
            this.txtExeName.Name = "txtExeName";
            this.txtExeName.Size = new System.Drawing.Size(317, 25);
            this.txtExeName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(95, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "存储位置：";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(158, 7);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(317, 25);
            this.txtFolder.TabIndex = 2;
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(499, 7);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(97, 25);
            this.btnSelectFolder.TabIndex = 3;
            this.btnSelectFolder.Text = "浏览";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.BtnSelectedFolder_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(502, 39);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(99, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // grpScada
            // 
            this.grpScada.Controls.Add(this.label2);
            this.grpScada.Controls.Add(this.label1);
            this.grpScada.Controls.Add(this.txtFolder);
            this.grpScada.Controls.Add(this.txtExeName);
            this.grpScada.Controls.Add(this.btnSelectFolder);
            this.grpScada.Controls.Add(this.btnExport);
            this.grpScada.Controls.Add(this.tlpScada);
            this.grpScada.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpScada.Location = new System.Drawing.Point(3, 73);
            this.grpScada.Name = "grpScada";
            this.grpScada.Padding = new System.Windows.Forms.Padding(6);
            this.grpScada.Size = new System.Drawing.Size(689, 146);
            this.grpScada.TabIndex = 14;
            this.grpScada.TabStop = false;
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 1;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.grpScada, 0, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(695, 222);
            this.tlpBase.TabIndex = 1;
            // 
            // tlpScada
            // 
            this.tlpScada.ColumnCount = 3;
            this.tlpScada.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpScada.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpScada.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpScada.Controls.Add(this.chkCoverRecipe, 0, 0);
            this.tlpScada.Controls.Add(this.chkClearOpt, 0, 1);
            this.tlpScada.Controls.Add(this.chkClearAlarm, 1, 0);
            this.tlpScada.Controls.Add(this.chkClearSample, 1, 1);
            this.tlpScada.Controls.Add(this.chkClearPFW, 2, 0);
            this.tlpScada.Controls.Add(this.chkHirepurchase, 2, 1);
            this.tlpScada.Location = new System.Drawing.Point(12, 76);
            this.tlpScada.Name = "tlpScada";
            this.tlpScada.RowCount = 2;
            this.tlpScada.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpScada.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpScada.Size = new System.Drawing.Size(654, 50);
            this.tlpScada.TabIndex = 0;
            // 
            // chkCoverRecipe
            // 
            this.chkCoverRecipe.AutoSize = true;
            this.chkCoverRecipe.Checked = true;
            this.chkCoverRecipe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCoverRecipe.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCoverRecipe.Location = new System.Drawing.Point(3, 3);
            this.chkCoverRecipe.Name = "chkCoverRecipe";
            this.chkCoverRecipe.Size = new System.Drawing.Size(105, 19);
            this.chkCoverRecipe.TabIndex = 0;
            this.chkCoverRecipe.Text = "覆盖配方数据";
            this.chkCoverRecipe.UseVisualStyleBackColor = true;
            // 
            // chkClearOpt
            // 
            this.chkClearOpt.AutoSize = true;
            this.chkClearOpt.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkClearOpt.Location = new System.Drawing.Point(3, 22);
            this.chkClearOpt.Name = "chkClearOpt";
            this.chkClearOpt.Size = new System.Drawing.Size(105, 19);
            this.chkClearOpt.TabIndex = 1;
            this.chkClearOpt.Text = "下载始清除数据";
            this.chkClearOpt.UseVisualStyleBackColor = true;
            // 
            // chkClearAlarm
            // 
            this.chkClearAlarm.AutoSize = true;
            this.chkClearAlarm.Checked = true;
            this.chkClearAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkClearAlarm.Location = new System.Drawing.Point(221, 3);
            this.chkClearAlarm.Name = "chkClearAlarm";
            this.chkClearAlarm.Size = new System.Drawing.Size(97, 19);
            this.chkClearAlarm.TabIndex = 2;
            this.chkClearAlarm.Text = "清除报警数据";
            this.chkClearAlarm.UseVisualStyleBackColor = true;
            // 
            // chkClearSample
            // 
            this.chkClearSample.AutoSize = true;
            this.chkClearSample.Location = new System.Drawing.Point(221, 22);
            this.chkClearSample.Name = "chkClearSample";
            this.chkClearSample.Size = new System.Drawing.Size(105, 19);
            this.chkClearSample.TabIndex = 3;
            this.chkClearSample.Text = "清除采样数据";
            this.chkClearSample.UseVisualStyleBackColor = true;
            // 
            // chkClearPFW
            // 
            this.chkClearPFW.AutoSize = true;
            this.chkClearPFW.Location = new System.Drawing.Point(439, 3);
            this.chkClearPFW.Name = "chkClearPFW";
            this.chkClearPFW.Size = new System.Drawing.Size(97, 19);
            this.chkClearPFW.TabIndex = 4;
            this.chkClearPFW.Text = "清除PFW记录";
            this.chkClearPFW.UseVisualStyleBackColor = true;
            // 
            // chkHirepurchase
            // 
            this.chkHirepurchase.AutoSize = true;
            this.chkHirepurchase.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkHirepurchase.Location = new System.Drawing.Point(439, 22);
            this.chkHirepurchase.Name = "chkHirepurchase";
            this.chkHirepurchase.Size = new System.Drawing.Size(89, 19);
            this.chkHirepurchase.TabIndex = 5;
            this.chkHirepurchase.Text = "租赁期检查";
            this.chkHirepurchase.UseVisualStyleBackColor = true;
            this.chkHirepurchase.CheckedChanged += new System.EventHandler(this.ChkHirepurchase_CheckedChanged);
            // 
            // ExportScadaWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 222);
            this.Controls.Add(this.tlpBase);
            this.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportScadaWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出现场导出程序";
            this.Load += new System.EventHandler(this.ExportScadaWin_Load);
            this.grpScada.ResumeLayout(false);
            this.grpScada.PerformLayout();
            this.tlpBase.ResumeLayout(false);
            this.tlpScada.ResumeLayout(false);
            this.tlpScada.PerformLayout();
            this.ResumeLayout(false);

        }

        private TableLayoutPanel tlpBase;
        private GroupBox grpScada;
        private TableLayoutPanel tlpScada;
        /// <summary>
        /// chkCoverRecipe and chkClearAlarm start checked; the other four start cleared.
        /// </summary>
        private CheckBox chkCoverRecipe;
        private CheckBox chkClearOpt;
        private CheckBox chkClearAlarm;
        private CheckBox chkClearSample;
        private CheckBox chkClearPFW;
        private CheckBox chkHirepurchase;

    }
}
