/*
 * A serial port pairing dialog that keeps Configinfo in step with the table and rewrites
 * PortConfiguration.xml through SaveConfigInfo after every add, delete or clear and every change
 * of the save-last-page box. Besides the "local,device" entries, the file holds one
 * "SaveLastPage=true" or "SaveLastPage=false" entry, which LoadConfig reads back into the check
 * box. CheckAndLoadConfigFile decides whether the table matches: the number of entries whose local
 * port is in the caller's exsitCom list must equal the size of that list. The OK button only
 * validates and shows messages, and both cancel buttons hide the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Hmi.UI.Forms;
using System.IO.Ports;
using Hmi.Project.Modules;
using Hmi.Project.Control;
using System.Linq;
using Hmi.Core;
using Hmi.BaseTool;

namespace Hmi.Simulator.NoticeForm
{
    public class SerialPortMatchFrmForExportScada : Form
    {
        /// <summary>
        /// Relative file name, the same one SerialPortMatchFrm writes.
        /// </summary>
        private static readonly string ConfigFilePath = "PortConfiguration.xml";

        private List<string> Configinfo = new List<string>();
        /// <summary>
        /// Port numbers from the constructor that CheckAndLoadConfigFile expects the table to
        /// cover.
        /// </summary>
        public List<int> exsitCom = null;
        private string portConfig;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lsbDevPort;
        private System.Windows.Forms.ListBox lsbLocalPort;
        private System.Windows.Forms.ListBox lstConfig;
        private System.Windows.Forms.ContextMenuStrip lstMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem btndel;
        private System.Windows.Forms.ToolStripMenuItem btnClear;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancelConfig;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkSavePage;

        public SerialPortMatchFrmForExportScada(List<int> com)
        {
            InitializeComponent();
            exsitCom = com;
        }

        public string PortConfig
        {
            get
            {
                return this.portConfig;
            }
            set
            {
                this.portConfig = value;
                btnConfig.Enabled = true;
                // OK follows the save-last-page box whenever a new entry is set.
                btnOK.Enabled = chkSavePage.Checked;
            }
        }
        //获取本地串口
        private void GetPortNames()
        {
            this.lsbLocalPort.Items.Clear();

            int[] ports = MyIoService.GetSerialPorts();
            for (int i = 0; i < ports.Length; i++)
            {
                this.lsbLocalPort.Items.Add("int" + "  " + ports[i]);
            }
        }
        //重新加载配置
        private void LoadConfig()
        {
            this.Configinfo = Tools.Deserialization(FileHelper.FileRead(ConfigFilePath));
            if(this.Configinfo == null) { this.Configinfo = new List<string>(); return; }
            // Setting Checked raises CheckedChanged when the value changes, and that handler calls
            // SaveConfigInfo, so loading can rewrite the file at once. A null result instead
            // starts an empty list and leaves the box as it was.
            if(this.Configinfo.Exists(t => (!String.IsNullOrEmpty(t) && t.Contains("SaveLastPage=") && t.Split('=')[1] == "true")))
                this.chkSavePage.Checked = true;
            else
                this.chkSavePage.Checked = false;
        }

        //获取设备
        private void GetDevsPort()
        {
            this.lsbDevPort.Items.Clear();
            foreach (PrjDev prjDev in ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices(false).Where(d => d.PortID >= 1 && d.PortID <= 4))
            {
                this.lsbDevPort.Items.Add(prjDev.PortID + "  " + prjDev.DevName);
            }
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            PortConfig = StartConfig();
            if (PortConfig == null || PortConfig == "")
            {
                return;
            }

            this.lstConfig.Items.Add(PortConfig);
            // The entry goes into both the table and Configinfo so that the file written below
            // matches what is shown.
            this.Configinfo.Add(PortConfig);
            // Here the box follows the match check, not the user's earlier choice. If its value
            // changes, chkSavePage_CheckedChanged saves once, and the call below saves again.
            if (CheckAndLoadConfigFile())
            {
                this.chkSavePage.Checked = true;
            }
            else
            {
                this.chkSavePage.Checked = false;
            }
            btnOK.Enabled = chkSavePage.Checked;
            SaveConfigInfo(Configinfo);
        }
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.lstConfig.SelectedIndex >= 0)
            {
                string item = this.lstConfig.Items[this.lstConfig.SelectedIndex].ToString();
                this.lstConfig.Items.RemoveAt(this.lstConfig.SelectedIndex);
                // Removes every Configinfo entry that starts with the deleted text, so a repeated
                // pair leaves the file in one step while only the selected row leaves the table.
                Configinfo.RemoveAll(t=>t.StartsWith(item));
                this.lstConfig.SelectedIndex = -1;
                SaveConfigInfo(Configinfo);
            }

        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.lstConfig.Items.Clear();
            // After the clear, SaveConfigInfo adds the SaveLastPage entry back, so the file then
            // holds that entry alone.
            Configinfo.Clear();
            SaveConfigInfo(Configinfo);
        }

        /// <summary>
        /// Uses the same parsing as SerialPortMatchFrm.StartConfig ("int  3" and "2  X" give
        /// "3,2"), but a missing selection yields null.
        /// </summary>
        private string StartConfig()
        {
            if (this.lsbLocalPort.SelectedItem == null)
            {
                return null;
            }
            if (this.lsbDevPort.SelectedItem == null)
            {
                return null;
            }
            string localPort = this.lsbLocalPort.SelectedItem.ToString().Replace(" ", "");
            localPort = localPort.Substring(3, localPort.Length - 3);
            string devPort = this.lsbDevPort.SelectedItem.ToString().Split(' ')[0];
            return (localPort + "," + devPort);
        }



        protected void OnCancel()
        {
            this.Visible = false;
        }

        /// <summary>
        /// Only checks: an empty table or a failed match shows a message, and on success nothing
        /// more happens here.
        /// </summary>
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            if (this.lstConfig.Items.Count == 0)
            {
                MessageForm.Show("配置表不能为空.");
                return;
            }
            else
            {
                if (!this.CheckAndLoadConfigFile())
                {
                    MessageForm.Show("配置表与当前工程不匹配,请重新配置.");
                    return;
                }
            }
        }
        /// <summary>
        /// Keeps exactly one SaveLastPage entry. Before the new one is added, empty entries and any
        /// earlier SaveLastPage entry are removed.
        /// </summary>
        private void SaveConfigInfo(List<string> configinfo)
        {
            // Callers pass Configinfo itself, so the assignment keeps the same list and the
            // removals act on it. Example: ["3,2", "SaveLastPage=false"] with the box checked
            // becomes ["3,2", "SaveLastPage=true"].
            this.Configinfo = configinfo;
            if (this.chkSavePage.Checked)
            {
                // Every earlier SaveLastPage entry is removed, whatever its value.
                this.Configinfo.RemoveAll(t=>String.IsNullOrEmpty(t) || t.Contains("SaveLastPage="));
                this.Configinfo.Add("SaveLastPage=true");
            }
            else
            {                
                this.Configinfo.RemoveAll(t => String.IsNullOrEmpty(t) || t.Contains("SaveLastPage="));
                this.Configinfo.Add("SaveLastPage=false");
            }
            if (this.Configinfo.Count > 0)
            {
                FileHelper.FileWrite(ConfigFilePath, Tools.Serialization<List<string>>(Configinfo));
            }
            else
            {
                FileHelper.FileWrite(ConfigFilePath, "");
            }

        }

        /// <summary>
        /// Entries holding "=" are skipped, as are pairs with an empty side. Each remaining entry
        /// whose local port is in exsitCom adds one to the count. With exsitCom {1, 3} and entries
        /// "1,2" and "3,4", the count is 2 and the result is true; with "1,2" alone, the count is 1
        /// and the result is false. An empty table returns false.
        /// </summary>
        public bool CheckAndLoadConfigFile() 
        {
            if ((this.lstConfig.Items != null) && (this.lstConfig.Items.Count > 0))
            {
                int count = 0;
                foreach (object item in this.lstConfig.Items)
                {
                    if (item.ToString().Contains("="))
                    {
                        continue;
                    }
                    String[] spl = item.ToString().Split(',');
                    if(string.IsNullOrEmpty(spl[0]) || string.IsNullOrEmpty(spl[1])) continue;
                    Int32 portNum = Convert.ToInt32(spl[0]);
                    if (exsitCom.Contains(portNum))
                        count++;
                    
                }
                if (count == exsitCom.Count)
                    return true;
            }
            return false;
        }

        private void btnCancelConfig_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// OK is enabled only when the box is checked and the table matches, while Configure stays
        /// enabled either way. The new box state is then written as the SaveLastPage entry.
        /// </summary>
        private void chkSavePage_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSavePage.Checked && CheckAndLoadConfigFile())
           {
               btnOK.Enabled =  btnConfig.Enabled = true;
           }
            else
            {
                btnOK.Enabled = false;
                btnConfig.Enabled = true;
            }
            SaveConfigInfo(Configinfo);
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lsbLocalPort = new System.Windows.Forms.ListBox();
            this.lsbDevPort = new System.Windows.Forms.ListBox();
            this.lstConfig = new System.Windows.Forms.ListBox();
            this.lstMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btndel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnCancelConfig = new System.Windows.Forms.Button();
            this.chkSavePage = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tlpBase.SuspendLayout();
            this.lstMenuStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tlpBase.Controls.Add(this.label1, 0, 0);
            this.tlpBase.Controls.Add(this.label2, 1, 0);
            this.tlpBase.Controls.Add(this.label3, 2, 0);
            this.tlpBase.Controls.Add(this.lsbLocalPort, 0, 1);
            this.tlpBase.Controls.Add(this.lsbDevPort, 1, 1);
            this.tlpBase.Controls.Add(this.lstConfig, 2, 1);
            this.tlpBase.Controls.Add(this.panel1, 0, 2);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 3;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBase.Size = new System.Drawing.Size(480, 300);
            this.tlpBase.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "本地串口";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "设备串口";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "配置表";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lsbLocalPort
            // 
            this.lsbLocalPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsbLocalPort.FormattingEnabled = true;
            this.lsbLocalPort.ItemHeight = 12;
            this.lsbLocalPort.Name = "lsbLocalPort";
            this.lsbLocalPort.TabIndex = 3;
            // 
            // lsbDevPort
            // 
            this.lsbDevPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsbDevPort.FormattingEnabled = true;
            this.lsbDevPort.ItemHeight = 12;
            this.lsbDevPort.Name = "lsbDevPort";
            this.lsbDevPort.TabIndex = 4;
            // 
            // lstConfig
            // 
            this.lstConfig.ContextMenuStrip = this.lstMenuStrip;
            this.lstConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstConfig.FormattingEnabled = true;
            this.lstConfig.ItemHeight = 12;
            this.lstConfig.Name = "lstConfig";
            this.lstConfig.TabIndex = 5;
            // 
            // lstMenuStrip
            // 
            this.lstMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btndel,
            this.btnClear});
            this.lstMenuStrip.Name = "lstMenuStrip";
            // 
            // btndel
            // 
            this.btndel.Name = "btndel";
            this.btndel.Text = "删除";
            this.btndel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnClear
            // 
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // panel1
            // 
            this.tlpBase.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.btnConfig);
            this.panel1.Controls.Add(this.btnCancelConfig);
            this.panel1.Controls.Add(this.chkSavePage);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 6;
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(3, 6);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(75, 23);
            this.btnConfig.TabIndex = 0;
            this.btnConfig.Text = "配置";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnCancelConfig
            // 
            this.btnCancelConfig.Location = new System.Drawing.Point(84, 6);
            this.btnCancelConfig.Name = "btnCancelConfig";
            this.btnCancelConfig.Size = new System.Drawing.Size(75, 23);
            this.btnCancelConfig.TabIndex = 1;
            this.btnCancelConfig.Text = "取消配置";
            this.btnCancelConfig.UseVisualStyleBackColor = true;
            this.btnCancelConfig.Click += new System.EventHandler(this.btnCancelConfig_Click);
            // 
            // chkSavePage
            // 
            this.chkSavePage.AutoSize = true;
            this.chkSavePage.Location = new System.Drawing.Point(168, 10);
            this.chkSavePage.Name = "chkSavePage";
            this.chkSavePage.TabIndex = 2;
            this.chkSavePage.Text = "保存最后页面";
            this.chkSavePage.UseVisualStyleBackColor = true;
            this.chkSavePage.CheckedChanged += new System.EventHandler(this.chkSavePage_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(315, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(396, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SerialPortMatchFrmForExportScada
            // 
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.tlpBase);
            this.Name = "SerialPortMatchFrmForExportScada";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "串口匹配";
            this.tlpBase.ResumeLayout(false);
            this.lstMenuStrip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
