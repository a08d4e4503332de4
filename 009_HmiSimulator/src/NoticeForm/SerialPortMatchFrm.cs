/*
 * A dialog that pairs local serial ports with device ports and saves the pairs to
 * PortConfiguration.xml. GetPortNames lists the local ports as "int  N", and GetDevsPort lists
 * project devices as "PortID  DevName". btnConfig_Click joins the two selected rows through
 * StartConfig into a "local,device" entry in the table. BtnOk_Click accepts the table only when
 * every entry's local number is among the listed local ports, then serializes the entries as a
 * list of strings. The context menu deletes one entry or clears the table without touching the
 * file.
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
    public class SerialPortMatchFrm : HMIBaseForm
    {
        /// <summary>
        /// Set by the constructor, replaced by LoadConfig from the file, and replaced again by
        /// BtnOk_Click with the saved entries. Because it is reassigned rather than filled, the
        /// list the caller passed in is not changed.
        /// </summary>
        private List<string> Configinfo;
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

        public SerialPortMatchFrm(List<string> Configinfo)
        {
            InitializeComponent();
            this.Configinfo = Configinfo;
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
                // Setting any value, even an empty one, re-enables the Configure button.
                btnConfig.Enabled = true;
            }
        }


        private void GetPortNames()
        {
            this.lsbLocalPort.Items.Clear();

            int[] ports = MyIoService.GetSerialPorts();
            for (int i = 0; i < ports.Length; i++)
            {
                // The "int" prefix and two spaces form the shape that StartConfig and BtnOk_Click
                // parse; port 3 gives "int  3".
                this.lsbLocalPort.Items.Add("int" + "  " + ports[i]);
            }
        }
        private void LoadConfig()
        {
            this.Configinfo = Tools.Deserialization(FileHelper.FileRead("PortConfiguration.xml"));
        }


        private void GetDevsPort()
        {
            this.lsbDevPort.Items.Clear();
            // Only devices on port IDs 1 to 4 are offered. Each row starts with the ID so
            // StartConfig can split it off at the first space.
            foreach (PrjDev prjDev in ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices(false).Where(d => d.PortID >= 1 && d.PortID <= 4))
            {
                this.lsbDevPort.Items.Add(prjDev.PortID + "  " + prjDev.DevName);
            }
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            this.PortConfig = this.StartConfig();
            // An empty string from StartConfig means one of the two lists had no selection, so
            // nothing is added to the table.
            if (this.PortConfig == "")
            {
                return;
            }


            this.lstConfig.Items.Add(this.PortConfig);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.lstConfig.SelectedIndex >= 0)
            {
                this.lstConfig.Items.RemoveAt(this.lstConfig.SelectedIndex);
                this.lstConfig.SelectedIndex = -1;
            }

        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.lstConfig.Items.Clear();
        }

        /// <summary>
        /// Builds "local,device" from the two selections, or returns "" if either is missing.
        /// Example: "int  3" loses its spaces to become "int3", and Substring(3) leaves "3". The
        /// device row "2  X" splits on the first space to "2". The result is "3,2".
        /// </summary>
        private string StartConfig()
        {
            if (this.lsbLocalPort.SelectedItem == null)
            {
                return "";
            }
            if (this.lsbDevPort.SelectedItem == null)
            {
                return "";
            }
            string localPort = this.lsbLocalPort.SelectedItem.ToString().Replace(" ", "");
            localPort = localPort.Substring(3, localPort.Length - 3);
            string devPort = this.lsbDevPort.SelectedItem.ToString().Split(' ')[0];
            return (localPort + "," + devPort);
        }

        protected override void OnOk()
        {

        }

        protected override void OnCancel()
        {
            // OnCancel and the Cancel Config button only hide the form; the table and Configinfo
            // keep their contents.
            this.Visible = false;
        }

        /// <summary>
        /// Does nothing unless DialogResult is already OK. An empty table shows a message, and
        /// nothing is written.
        /// </summary>
        protected override void BtnOk_Click(object sender, EventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (this.lstConfig.Items.Count == 0)
                {
                    MessageForm.Show("配置表不能为空.");
                    return;
                }
                else
                {
                    List<short> exsitCom = new List<short>();
                    for (int i = 0; i < this.lsbLocalPort.Items.Count; i++)
                    {
                        // Takes the number after "int". Empty elements between the two spaces
                        // are dropped by the split, so index 1 holds the number.
                        string item = this.lsbLocalPort.Items[i].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
                        exsitCom.Add(System.Convert.ToInt16(item));
                    }
                    if ((this.lstConfig.Items != null) && (this.lstConfig.Items.Count > 0))
                    {
                        // Counts entries whose part before the comma is a listed local port. With
                        // local ports 1 and 3 and entries "3,2" and "5,1", the count is 1, not 2,
                        // so the mismatch message is shown and the file is left as it was.
                        int count = 0;
                        foreach (object item in this.lstConfig.Items)
                        {
                            String[] spl = item.ToString().Split(',');
                            Int16 portNum = Convert.ToInt16(spl[0]);
                            if (exsitCom.Contains(portNum))
                                count++;
                        }
                        if (count != this.lstConfig.Items.Count)
                        {
                            MessageForm.Show("配置表与当前工程不匹配,请重新配置.");
                            return;
                        }
                    }

                    // The checked table is what is saved.
                    Configinfo = this.lstConfig.Items.Cast<object>().Select(item => item.ToString()).ToList();
                    if (Configinfo.Count > 0)
                    {
                        FileHelper.FileWrite("PortConfiguration.xml", Tools.Serialization<List<string>>(Configinfo));
                    }
                    else
                    {
                        FileHelper.FileWrite("PortConfiguration.xml", "");
                    }
                }
            }
        }

        private void btnCancelConfig_Click(object sender, EventArgs e)
        {
            this.Visible = false;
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
            // SerialPortMatchFrm
            // 
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.tlpBase);
            this.Name = "SerialPortMatchFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "串口匹配";
            this.tlpBase.ResumeLayout(false);
            this.lstMenuStrip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
