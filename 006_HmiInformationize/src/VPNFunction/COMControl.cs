/*
 * A two-sided serial transfer page. The left panel picks the local COM1 settings and the right
 * panel the COM2 port and settings. The Transmission button hands COM1's settings plus COM2's port
 * name to a PortTransmissionHelper, which owns every port and socket. DisPlayView loads a saved
 * TransConfig into the combos and GetSerialTransParamter reads them back, with "*" marking an
 * unused side. The two SelectedIndexChanged handlers keep COM1's port out of COM2's list. Errors
 * from the helper's background tasks come back through its exception event and are marshalled to
 * the UI thread before a message is shown and the device link is stopped.
 */
using Hmi.Link.V2.Beans;
using Hmi.OBVITEC;
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Hmi.Informationize.VPNFunction
{
	public class COMControl : BaseTransControl
	{
		/// <summary>
		/// Created in Init with the same InformationizeHelper. DisposeTraWithMsg sets it to null,
		/// which CheckPortIsClose and DisposeTra guard against.
		/// </summary>
		private PortTransmissionHelper transmissionHelper;

		private bool _btnState;

		private string traIp;

		/// <summary>
		/// BtnPort_Click starts a transfer only while this is null; Init and DisposeTraWithMsg set
		/// it to null.
		/// </summary>
		private Task traTask;

		private PortConfig portCOM1Config;

		private PortConfig portCOM2Config;

		/// <summary>
		/// One source shared by every transfer this page starts; its token goes to the helper's
		/// background tasks.
		/// </summary>
		private System.Threading.CancellationTokenSource CancellationTokenSource;

		/// <summary>
		/// Each read builds a fresh list. InitializeComponent copies it into both baud-rate combos,
		/// and the chosen text must parse as an int in GetLocalPortConfig.
		/// </summary>
		private static List<string> Baudrates => new List<string>
		{
			Integrity.FileContainer.DecryptResourceText(6692),
			Integrity.FileContainer.DecryptResourceText(5060),
			Integrity.FileContainer.DecryptResourceText(6704),
			Integrity.FileContainer.DecryptResourceText(6718),
			Integrity.FileContainer.DecryptResourceText(6732)
		};

		/// <summary>
		/// Fresh list on each read, copied into both data-bit combos; GetLocalPortConfig parses the
		/// chosen text as an int.
		/// </summary>
		private static List<string> Databits => new List<string>
		{
			Integrity.FileContainer.DecryptResourceText(6748),
			Integrity.FileContainer.DecryptResourceText(5074)
		};

		private System.ComponentModel.IContainer components = null;

		private GroupBox groupBox2;

		private CheckBox chkUseCOM2;

		private Label label16;

		private Label label15;

		private ComboBox CboCOM2PortName;

		private ComboBox CboCOM2StopBit;

		private ComboBox CboCOM2Baudrate;

		private Label label11;

		private Label label14;

		private ComboBox CboCOM2Parity;

		private Label label13;

		private Label label12;

		private ComboBox CboCOM2Databit;

		private Label label6;

		private CheckBox chkUseCOM1;

		internal ComboBox CboCOM1StopBit;

		private Label label10;

		internal ComboBox CboCOM1Parity;

		internal Label label9;

		internal ComboBox CboCOM1Databit;

		private Label label8;

		internal ComboBox CboCOM1Baudrate;

		private Label label5;

		internal ComboBox CboCOM1PortName;

		private Label label7;

		private Label label20;

		private Label label19;

		private Button btnClear;

		private Button BtnPort;

		private Label label1;

		internal Panel panelCom1;

		private Panel panelCom2;

		private Label labTip;

		/// <summary>
		/// Write-only switch for the button face: true shows the running text and false restores
		/// "Transmission", which BtnPort_Click tests to choose between starting and stopping. The
		/// Clear button stays hidden in both states.
		/// </summary>
		private bool BtnState
		{
			set
			{
				if (value)
				{
					btnClear.Visible = false;
					BtnPort.Text = "Clear";
				}
				else
				{
					btnClear.Visible = false;
					BtnPort.Text = "Transmission";
				}
			}
		}

		/// <summary>
		/// infoHelper is set before Init because Init hands it to the new PortTransmissionHelper.
		/// </summary>
		public COMControl(InformationizeHelper informationizeHelper)
		{
			base.infoHelper = informationizeHelper;
			InitializeComponent();
			ResetUIByLanguager();
			Init();
		}

		private void ResetUIByLanguager()
		{
		}

		private void Init()
		{
			traTask = null;
			CancellationTokenSource = new System.Threading.CancellationTokenSource();
			transmissionHelper = new PortTransmissionHelper(base.infoHelper);
			// The handler can be raised on a worker thread, which is why it checks InvokeRequired.
			transmissionHelper.TransmissionHasExceptionEvent += TransmissionHelper_TransmissionHasExceptionEvent;
		}

		public void ResetDisplayUI()
		{
			BindingControlData();
		}

		/// <summary>
		/// Resets every combo to its first entry. COM1's port is selected first so that
		/// GetPortNames can exclude it when COM2's list is rebuilt. COM2 then gets its first
		/// remaining port, if there is one. Setting SelectedIndex to 0 on an empty COM1 list
		/// throws, so at least one system port is expected.
		/// </summary>
		private void BindingControlData()
		{
			CboCOM1PortName.SelectedIndex = 0;
			CboCOM1Databit.SelectedIndex = 0;
			CboCOM1Parity.SelectedIndex = 0;
			CboCOM1StopBit.SelectedIndex = 0;
			CboCOM1Baudrate.SelectedIndex = 0;
			CboCOM2PortName.Items.Clear();
			List<string> portNames = GetPortNames();
			for (int i = 0; i < portNames.Count; i++)
			{
				CboCOM2PortName.Items.Add(portNames[i].Trim());
			}
			if (CboCOM2PortName.Items.Count > 0)
			{
				CboCOM2PortName.SelectedIndex = 0;
			}
			CboCOM2Databit.SelectedIndex = 0;
			CboCOM2Parity.SelectedIndex = 0;
			CboCOM2StopBit.SelectedIndex = 0;
			CboCOM2Baudrate.SelectedIndex = 0;
		}

		/// <summary>
		/// Returns the system port names minus the one chosen for COM1. For example, with COM1,
		/// COM3 and COM4 present and COM3 chosen, the result is COM1, COM4. COM1's combo must have
		/// a selection, since its SelectedItem is read without a null check.
		/// </summary>
		private List<string> GetPortNames()
		{
			List<string> list = new List<string>();
			string[] portNames = SerialPort.GetPortNames();
			foreach (string portName in portNames)
			{
				if (!portName.Equals(CboCOM1PortName.SelectedItem.ToString()))
				{
					list.Add(portName);
				}
			}
			return list;
		}

		/// <summary>
		/// A port name of "*" marks a side as unused: its checkbox is cleared and each combo falls
		/// back to its first item, or to a placeholder text when the list is empty. For example,
		/// Com1Info.PortName "COM3" checks chkUseCOM1 and selects COM3, while "*" unchecks it and
		/// selects the first listed port.
		/// </summary>
		internal void DisPlayView(TransConfig result)
		{
            chkUseCOM1.Checked = !result.SerialTrans.Com1Info.PortName.Equals("*");
            chkUseCOM2.Checked = !result.SerialTrans.Com2Info.PortName.Equals("*");

            CboCOM1PortName.SelectedItem = ((!result.SerialTrans.Com1Info.PortName.Equals("*")) ? result.SerialTrans.Com1Info.PortName : ((CboCOM1PortName.Items.Count > 0) ? CboCOM1PortName.Items[0].ToString() : "COMcc"));

            CboCOM1Databit.SelectedItem = ((!result.SerialTrans.Com1Info.DataBits.Equals("*")) ? result.SerialTrans.Com1Info.DataBits : ((CboCOM1Databit.Items.Count > 0) ? CboCOM1Databit.Items[0].ToString() : "NoneData"));
			CboCOM1Baudrate.SelectedItem = ((!result.SerialTrans.Com1Info.BaudRate.Equals("*")) ? result.SerialTrans.Com1Info.BaudRate : ((CboCOM1Baudrate.Items.Count > 0) ? CboCOM1Baudrate.Items[0].ToString() : "None"));
			CboCOM1Parity.SelectedItem = ((!result.SerialTrans.Com1Info.Parity.Equals("*")) ? result.SerialTrans.Com1Info.Parity : ((CboCOM1Parity.Items.Count > 0) ? CboCOM1Parity.Items[0].ToString() : "None"));
            CboCOM1StopBit.SelectedItem = ((!result.SerialTrans.Com1Info.StopBits.Equals("*")) ? result.SerialTrans.Com1Info.StopBits : ((CboCOM1StopBit.Items.Count > 0) ? CboCOM1StopBit.Items[0].ToString() : "NoneStopBit"));
            CboCOM2PortName.SelectedItem = ((!result.SerialTrans.Com2Info.PortName.Equals("*")) ? result.SerialTrans.Com2Info.PortName : ((CboCOM2PortName.Items.Count > 0) ? CboCOM2PortName.Items[0].ToString() : "COMlm"));
            CboCOM2Databit.SelectedItem = ((!result.SerialTrans.Com2Info.DataBits.Equals("*")) ? result.SerialTrans.Com2Info.DataBits : ((CboCOM2Databit.Items.Count > 0) ? CboCOM2Databit.Items[0].ToString() : "NoneData"));
            CboCOM2Baudrate.SelectedItem = ((!result.SerialTrans.Com2Info.BaudRate.Equals("*")) ? result.SerialTrans.Com2Info.BaudRate : ((CboCOM2Baudrate.Items.Count > 0) ? CboCOM2Baudrate.Items[0].ToString() : "None"));
            CboCOM2Parity.SelectedItem = ((!result.SerialTrans.Com2Info.Parity.Equals("*")) ? result.SerialTrans.Com2Info.Parity : ((CboCOM2Parity.Items.Count > 0) ? CboCOM2Parity.Items[0].ToString() : "None"));
            CboCOM2StopBit.SelectedItem = ((!result.SerialTrans.Com2Info.StopBits.Equals("*")) ? result.SerialTrans.Com2Info.StopBits : ((CboCOM2StopBit.Items.Count > 0) ? CboCOM2StopBit.Items[0].ToString() : "NoneStopBit"));
            
            // traOn 0 shows the idle button; any other value shows the running one.
            if (result.traOn == 0)
			{
				BtnState = false;
			}
			else
			{
				BtnState = true;
			}
		}

		/// <summary>
		/// Inverse of DisPlayView. A checked side copies its trimmed selections, an unchecked side
		/// writes "*" into all five fields, and SerialTransEnableFlag is always 1. Every combo on a
		/// checked side needs a selection.
		/// </summary>
		internal SerialTransParamter GetSerialTransParamter()
		{
            return new SerialTransParamter
			{
                Com1Info = new SerialTransConfig
                {
                    PortName = chkUseCOM1.Checked ? CboCOM1PortName.SelectedItem.ToString().Trim() : "*",
					DataBits = chkUseCOM1.Checked ? CboCOM1Databit.SelectedItem.ToString().Trim() : "*",
					BaudRate = chkUseCOM1.Checked ? CboCOM1Baudrate.SelectedItem.ToString().Trim() : "*",
					Parity = chkUseCOM1.Checked ? CboCOM1Parity.SelectedItem.ToString().Trim() : "*",
					StopBits = chkUseCOM1.Checked ? CboCOM1StopBit.SelectedItem.ToString().Trim() : "*"
                },
                Com2Info = new SerialTransConfig
                {
                    PortName = chkUseCOM2.Checked ? CboCOM2PortName.SelectedItem.ToString().Trim() : "*",
					DataBits = chkUseCOM2.Checked ? CboCOM2Databit.SelectedItem.ToString().Trim() : "*",
					BaudRate = chkUseCOM2.Checked ? CboCOM2Baudrate.SelectedItem.ToString().Trim() : "*",
					Parity = chkUseCOM2.Checked ? CboCOM2Parity.SelectedItem.ToString().Trim() : "*",
					StopBits = chkUseCOM2.Checked ? CboCOM2StopBit.SelectedItem.ToString().Trim() : "*"
                },
                SerialTransEnableFlag = 1
			};
		}

		/// <summary>
		/// Name, baud rate, data bits, parity and stop bits are copied from the COM1 selections.
		/// </summary>
		internal PortConfig GetLocalPortConfig()
		{
			// int.Parse and Enum.Parse throw on a missing or non-matching selection. The parity
			// and stop-bit items are spelled as Parity and StopBits member names, so
			// "OnePointFive", for example, becomes StopBits.OnePointFive.
			PortConfig result = new PortConfig
			{
				PortName = CboCOM1PortName.SelectedItem.ToString().Trim(),
				BaudRate = int.Parse(CboCOM1Baudrate.SelectedItem.ToString().Trim()),
				DataBits = int.Parse(CboCOM1Databit.SelectedItem.ToString().Trim()),
				Parity = (Parity)Enum.Parse(typeof(Parity), CboCOM1Parity.SelectedItem.ToString().Trim()),
				StopBits = (StopBits)Enum.Parse(typeof(StopBits), CboCOM1StopBit.SelectedItem.ToString().Trim())
			};
			return result;
		}

		public bool CheckTransmissionSet()
		{
            return true;
		}

		/// <summary>
		/// The button text carries the state. "Transmission" means idle, so a click starts a
		/// transfer when traTask is null. Any other text means running, so the click closes every
		/// channel and resets the face.
		/// </summary>
		private void BtnPort_Click(object sender, EventArgs e)
		{
			if (BtnPort.Text == "Transmission")
			{
				if (traTask == null)
				{
					OpenPort();
				}
				return;
			}
			ClosePort();
			BtnState = false;
		}

		/// <summary>
		/// Forwards COM1's settings to the connected panel; the COM2 selection must not be null.
		/// </summary>
		private void OpenPort()
		{
			portCOM1Config = GetLocalPortConfig();
			traIp = infoHelper.Ip;
			// Set before the start call, because StartPortTrans raises it through CloseTip when it
			// replaces a process already on the channel.
			transmissionHelper.StatusTipChange = TransmissionHelper_StatusTipChange;
			// ConnectPortNum is used as the channel index and must be 0 to 3. The return value is
			// not checked; a failure reaches the user through the exception event.
			transmissionHelper.StartPortTrans(portCOM1Config, CboCOM2PortName.SelectedItem.ToString().Trim(), traIp, infoHelper.ConnectPortNum, CancellationTokenSource);
			BtnState = true;
		}

		private void ClosePort()
		{
			// Closes all four channels of the helper, not only the one this page opened.
			transmissionHelper.CloseTransmission();
		}

		public void CloseFunction()
		{
			ClosePort();
		}

		/// <summary>
		/// Stops the transfer (the page's switch to VPN or a disconnect).
		/// </summary>
		public void DisConnect(object sender, EventArgs e)
		{
			DisposeTra();
		}

		/// <summary>
		/// Shows the button as stopped once the transfer has ended.
		/// </summary>
		public void CheckPortIsClose()
		{
			// Connected is one flag for all channels of the helper.
			if (transmissionHelper == null || !transmissionHelper.Connected)
			{
				BtnState = false;
			}
		}

		/// <summary>
		/// True when COM1 has a port, baud rate and stop bits chosen.
		/// </summary>
		public bool CheckInput()
		{
			return CboCOM1PortName.SelectedItem != null && CboCOM1Baudrate.SelectedItem != null && CboCOM1StopBit.SelectedItem != null;
		}

		public void DisposeTra()
		{
			if (transmissionHelper != null)
			{
				transmissionHelper.CloseTransmission();
			}
			BtnState = false;
		}

		/// <summary>
		/// Besides closing every channel, this drops the helper, infoHelper, the stored configs and
		/// the cancellation source.
		/// </summary>
		private void DisposeTraWithMsg()
		{
			if (transmissionHelper != null)
			{
				transmissionHelper.CloseTransmission();
			}
			transmissionHelper = null;
			BtnState = false;
			base.infoHelper = null;
			traIp = "0.0.0.0";
			traTask = null;
			portCOM1Config = null;
			portCOM2Config = null;
			CancellationTokenSource = null;
		}

		/// <summary>
		/// A tip closes the tip and stops the link; CloseTip(null) raises this same callback again
		/// with null, which returns at once.
		/// </summary>
		private void TransmissionHelper_StatusTipChange(string tip)
		{
			if (tip == null)
			{
				return;
			}
			transmissionHelper.CloseTip(null);
			base.LinkDevInfo.stopLink();
		}

		/// <summary>
		/// Keeps COM2 off COM1's port. On a clash it takes the first system port with another name,
		/// and any re-entry this causes returns early because the names now differ. If no other
		/// port exists, a message is shown and COM2 is set back to COM1's port.
		/// </summary>
		private void CboCOM2PortName_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CboCOM1PortName.SelectedItem == null || CboCOM2PortName.SelectedItem == null)
			{
				return;
			}
			if (!CboCOM1PortName.SelectedItem.ToString().Trim().Equals(CboCOM2PortName.SelectedItem.ToString().Trim()))
			{
				return;
			}

            var portNames = SerialPort.GetPortNames();
            for (int i = 0; i < portNames.Length; i++)
            {
                if (!portNames[i].Equals(CboCOM2PortName.SelectedItem.ToString().Trim()))
                {
                    CboCOM2PortName.SelectedItem = portNames[i];
                    return;
                }
            }
            MessageBox.Show("无可用串口设置为验证口和目的端验证口");
            CboCOM2PortName.SelectedItem = CboCOM1PortName.SelectedItem;
		}

		/// <summary>
		/// When COM1 moves onto COM2's port, COM2 first moves to its first item, then COM2's list
		/// is rebuilt without COM1's port. Items.Clear leaves COM2 with no selection until one is
		/// chosen.
		/// </summary>
		private void CboCOM1PortName_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (CboCOM1PortName.SelectedItem == null)
            {
                return;
            }
            if (CboCOM2PortName.SelectedItem != null && CboCOM1PortName.SelectedItem.ToString().Trim().Equals(CboCOM2PortName.SelectedItem.ToString().Trim()))
			{
				CboCOM2PortName.SelectedItem = CboCOM2PortName.Items[0].ToString().Trim();
			}
			List<string> portNames = GetPortNames();
			CboCOM2PortName.Items.Clear();
            for (int i = 0; i < portNames.Count; i++)
            {
                CboCOM2PortName.Items.Add(portNames[i].Trim());
            }
		}

		/// <summary>
		/// Raised from the helper's worker tasks, so the call re-enters itself on the UI thread
		/// through Invoke before the message box is shown.
		/// </summary>
		private void TransmissionHelper_TransmissionHasExceptionEvent(object sender, TransmissionExceptionEventArgs e)
		{
			if (base.InvokeRequired)
			{
				Invoke((MethodInvoker)delegate
				{
					TransmissionHelper_TransmissionHasExceptionEvent(sender, e);
				});
			}
			else
			{
				MessageBox.Show(e.exception.Message);
				if (base.LinkDevInfo.HasLink())
				{
					base.LinkDevInfo.stopLink();
				}
			}
		}

		private void BtnClear_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Disposes only designer components; the helper's ports and sockets are closed through
		/// DisposeTra or CloseFunction.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// COM1's port list is filled with the system ports at construction, while COM2's stays
		/// empty until BindingControlData or a COM1 change fills it. Every combo is a DropDownList,
		/// so only listed values can be chosen.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panelCom1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.CboCOM1PortName = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.CboCOM1Baudrate = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.CboCOM1Databit = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.CboCOM1Parity = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.CboCOM1StopBit = new System.Windows.Forms.ComboBox();
			this.panelCom2 = new System.Windows.Forms.Panel();
			this.label16 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.CboCOM2PortName = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.CboCOM2Baudrate = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.CboCOM2Databit = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.CboCOM2Parity = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.CboCOM2StopBit = new System.Windows.Forms.ComboBox();
			this.chkUseCOM1 = new System.Windows.Forms.CheckBox();
			this.chkUseCOM2 = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labTip = new System.Windows.Forms.Label();
			this.BtnPort = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.panelCom1.SuspendLayout();
			this.panelCom2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.chkUseCOM1);
			this.groupBox2.Controls.Add(this.chkUseCOM2);
			this.groupBox2.Controls.Add(this.panelCom1);
			this.groupBox2.Controls.Add(this.panelCom2);
			this.groupBox2.Location = new System.Drawing.Point(10, 35);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(560, 250);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Serial Port";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(10, 22);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(65, 12);
			this.label19.TabIndex = 0;
			this.label19.Text = "Local side";
			// 
			// chkUseCOM1
			// 
			this.chkUseCOM1.AutoSize = true;
			this.chkUseCOM1.Location = new System.Drawing.Point(100, 20);
			this.chkUseCOM1.Name = "chkUseCOM1";
			this.chkUseCOM1.Size = new System.Drawing.Size(90, 16);
			this.chkUseCOM1.TabIndex = 1;
			this.chkUseCOM1.Text = "Enable COM1";
			this.chkUseCOM1.UseVisualStyleBackColor = true;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(285, 22);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(71, 12);
			this.label20.TabIndex = 2;
			this.label20.Text = "Remote side";
			// 
			// chkUseCOM2
			// 
			this.chkUseCOM2.AutoSize = true;
			this.chkUseCOM2.Location = new System.Drawing.Point(375, 20);
			this.chkUseCOM2.Name = "chkUseCOM2";
			this.chkUseCOM2.Size = new System.Drawing.Size(90, 16);
			this.chkUseCOM2.TabIndex = 3;
			this.chkUseCOM2.Text = "Enable COM2";
			this.chkUseCOM2.UseVisualStyleBackColor = true;
			// 
			// panelCom1
			// 
			this.panelCom1.Controls.Add(this.label6);
			this.panelCom1.Controls.Add(this.label7);
			this.panelCom1.Controls.Add(this.CboCOM1PortName);
			this.panelCom1.Controls.Add(this.label5);
			this.panelCom1.Controls.Add(this.CboCOM1Baudrate);
			this.panelCom1.Controls.Add(this.label8);
			this.panelCom1.Controls.Add(this.CboCOM1Databit);
			this.panelCom1.Controls.Add(this.label9);
			this.panelCom1.Controls.Add(this.CboCOM1Parity);
			this.panelCom1.Controls.Add(this.label10);
			this.panelCom1.Controls.Add(this.CboCOM1StopBit);
			this.panelCom1.Location = new System.Drawing.Point(10, 45);
			this.panelCom1.Name = "panelCom1";
			this.panelCom1.Size = new System.Drawing.Size(260, 190);
			this.panelCom1.TabIndex = 4;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(5, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(83, 12);
			this.label6.TabIndex = 0;
			this.label6.Text = "Port settings";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(5, 38);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(59, 12);
			this.label7.TabIndex = 1;
			this.label7.Text = "Port name";
			// 
			// CboCOM1PortName
			// 
			this.CboCOM1PortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboCOM1PortName.FormattingEnabled = true;
			this.CboCOM1PortName.Items.AddRange(SerialPort.GetPortNames());
			this.CboCOM1PortName.Location = new System.Drawing.Point(95, 34);
			this.CboCOM1PortName.Name = "CboCOM1PortName";
			this.CboCOM1PortName.Size = new System.Drawing.Size(150, 20);
			this.CboCOM1PortName.TabIndex = 2;
			this.CboCOM1PortName.SelectedIndexChanged += new System.EventHandler(this.CboCOM1PortName_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 68);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 12);
			this.label5.TabIndex = 3;
			this.label5.Text = "Baud rate";
			// 
			// CboCOM1Baudrate
			// 
			this.CboCOM1Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboCOM1Baudrate.FormattingEnabled = true;
			this.CboCOM1Baudrate.Items.AddRange(Baudrates.ToArray());
			this.CboCOM1Baudrate.Location = new System.Drawing.Point(95, 64);
			this.CboCOM1Baudrate.Name = "CboCOM1Baudrate";
			this.CboCOM1Baudrate.Size = new System.Drawing.Size(150, 20);
			this.CboCOM1Baudrate.TabIndex = 4;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(5, 98);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(59, 12);
			this.label8.TabIndex = 5;
			this.label8.Text = "Data bits";
			// 
			// CboCOM1Databit
			// 
			this.CboCOM1Databit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboCOM1Databit.FormattingEnabled = true;
			this.CboCOM1Databit.Items.AddRange(Databits.ToArray());
			this.CboCOM1Databit.Location = new System.Drawing.Point(95, 94);
			this.CboCOM1Databit.Name = "CboCOM1Databit";
			this.CboCOM1Databit.Size = new System.Drawing.Size(150, 20);
			this.CboCOM1Databit.TabIndex = 6;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(5, 128);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(41, 12);
			this.label9.TabIndex = 7;
			this.label9.Text = "Parity";
			// 
			// CboCOM1Parity
			// 
			this.CboCOM1Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboCOM1Parity.FormattingEnabled = true;
			this.CboCOM1Parity.Items.AddRange(new object[] {
			"None",
			"Odd",
			"Even",
			"Mark",
			"Space"});
			this.CboCOM1Parity.Location = new System.Drawing.Point(95, 124);
			this.CboCOM1Parity.Name = "CboCOM1Parity";
			this.CboCOM1Parity.Size = new System.Drawing.Size(150, 20);
			this.CboCOM1Parity.TabIndex = 8;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(5, 158);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(59, 12);
			this.label10.TabIndex = 9;
			this.label10.Text = "Stop bits";
			// 
			// CboCOM1StopBit
			// 
			this.CboCOM1StopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboCOM1StopBit.FormattingEnabled = true;
			this.CboCOM1StopBit.Items.AddRange(new object[] {
			"One",
			"Two",
			"OnePointFive"});
			this.CboCOM1StopBit.Location = new System.Drawing.Point(95, 154);
			this.CboCOM1StopBit.Name = "CboCOM1StopBit";
			this.CboCOM1StopBit.Size = new System.Drawing.Size(150, 20);
			this.CboCOM1StopBit.TabIndex = 10;
			// 
			// panelCom2
			// 
			this.panelCom2.Controls.Add(this.label16);
			this.panelCom2.Controls.Add(this.label11);
			this.panelCom2.Controls.Add(this.CboCOM2PortName);
			this.panelCom2.Controls.Add(this.label12);
			this.panelCom2.Controls.Add(this.CboCOM2Baudrate);
			this.panelCom2.Controls.Add(this.label13);
			this.panelCom2.Controls.Add(this.CboCOM2Databit);
			this.panelCom2.Controls.Add(this.label14);
			this.panelCom2.Controls.Add(this.CboCOM2Parity);
			this.panelCom2.Controls.Add(this.label15);
			this.panelCom2.Controls.Add(this.CboCOM2StopBit);
			this.panelCom2.Location = new System.Drawing.Point(285, 45);
			this.panelCom2.Name = "panelCom2";
			this.panelCom2.Size = new System.Drawing.Size(260, 190);
			this.panelCom2.TabIndex = 5;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(5, 8);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(83, 12);
			this.label16.TabIndex = 0;
			this.label16.Text = "Port settings";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(5, 38);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 12);
			this.label11.TabIndex = 1;
			this.label11.Text = "Port name";
			// 
			// CboCOM2PortName
			// 
			this.CboCOM2PortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboCOM2PortName.FormattingEnabled = true;
			this.CboCOM2PortName.Location = new System.Drawing.Point(95, 34);
			this.CboCOM2PortName.Name = "CboCOM2PortName";
			this.CboCOM2PortName.Size = new System.Drawing.Size(150, 20);
			this.CboCOM2PortName.TabIndex = 2;
			this.CboCOM2PortName.SelectedIndexChanged += new System.EventHandler(this.CboCOM2PortName_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(5, 68);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(59, 12);
			this.label12.TabIndex = 3;
			this.label12.Text = "Baud rate";
			// 
			// CboCOM2Baudrate
			// 
			this.CboCOM2Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboCOM2Baudrate.FormattingEnabled = true;
			this.CboCOM2Baudrate.Items.AddRange(Baudrates.ToArray());
			this.CboCOM2Baudrate.Location = new System.Drawing.Point(95, 64);
			this.CboCOM2Baudrate.Name = "CboCOM2Baudrate";
			this.CboCOM2Baudrate.Size = new System.Drawing.Size(150, 20);
			this.CboCOM2Baudrate.TabIndex = 4;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(5, 98);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(59, 12);
			this.label13.TabIndex = 5;
			this.label13.Text = "Data bits";
			// 
			// CboCOM2Databit
			// 
			this.CboCOM2Databit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboCOM2Databit.FormattingEnabled = true;
			this.CboCOM2Databit.Items.AddRange(Databits.ToArray());
			this.CboCOM2Databit.Location = new System.Drawing.Point(95, 94);
			this.CboCOM2Databit.Name = "CboCOM2Databit";
			this.CboCOM2Databit.Size = new System.Drawing.Size(150, 20);
			this.CboCOM2Databit.TabIndex = 6;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(5, 128);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(41, 12);
			this.label14.TabIndex = 7;
			this.label14.Text = "Parity";
			// 
			// CboCOM2Parity
			// 
			this.CboCOM2Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboCOM2Parity.FormattingEnabled = true;
			this.CboCOM2Parity.Items.AddRange(new object[] {
			"None",
			"Odd",
			"Even",
			"Mark",
			"Space"});
			this.CboCOM2Parity.Location = new System.Drawing.Point(95, 124);
			this.CboCOM2Parity.Name = "CboCOM2Parity";
			this.CboCOM2Parity.Size = new System.Drawing.Size(150, 20);
			this.CboCOM2Parity.TabIndex = 8;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(5, 158);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(59, 12);
			this.label15.TabIndex = 9;
			this.label15.Text = "Stop bits";
			// 
			// CboCOM2StopBit
			// 
			this.CboCOM2StopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboCOM2StopBit.FormattingEnabled = true;
			this.CboCOM2StopBit.Items.AddRange(new object[] {
			"One",
			"Two",
			"OnePointFive"});
			this.CboCOM2StopBit.Location = new System.Drawing.Point(95, 154);
			this.CboCOM2StopBit.Name = "CboCOM2StopBit";
			this.CboCOM2StopBit.Size = new System.Drawing.Size(150, 20);
			this.CboCOM2StopBit.TabIndex = 10;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(203, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Serial port transmission settings";
			// 
			// labTip
			// 
			this.labTip.AutoSize = true;
			this.labTip.ForeColor = System.Drawing.Color.Red;
			this.labTip.Location = new System.Drawing.Point(10, 300);
			this.labTip.Name = "labTip";
			this.labTip.Size = new System.Drawing.Size(0, 12);
			this.labTip.TabIndex = 2;
			// 
			// BtnPort
			// 
			this.BtnPort.Location = new System.Drawing.Point(470, 295);
			this.BtnPort.Name = "BtnPort";
			this.BtnPort.Size = new System.Drawing.Size(100, 25);
			this.BtnPort.TabIndex = 3;
			this.BtnPort.Text = "Transmission";
			this.BtnPort.UseVisualStyleBackColor = true;
			this.BtnPort.Click += new System.EventHandler(this.BtnPort_Click);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(360, 295);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(100, 25);
			this.btnClear.TabIndex = 4;
			this.btnClear.Text = "Clear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Visible = false;
			this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
			// 
			// COMControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.labTip);
			this.Controls.Add(this.BtnPort);
			this.Controls.Add(this.btnClear);
			this.Name = "COMControl";
			this.Size = new System.Drawing.Size(580, 330);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panelCom1.ResumeLayout(false);
			this.panelCom1.PerformLayout();
			this.panelCom2.ResumeLayout(false);
			this.panelCom2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
