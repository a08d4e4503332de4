/*
 * Edits the project's print settings in a two-tab dialog. The constructor fetches the
 * PrintSetUnit, fills the combo boxes from fixed lists, enums and project libraries, hooks the
 * change handlers and then copies the unit's stored values into the controls. Choosing a printer
 * type reloads the brand list, choosing a brand reloads the model list, and choosing a model
 * reloads the cut-style or paper-size list, so each step depends on the one before it. On OK the
 * controls are read back and written through SetPrintSettingAttribute, while the print source and
 * window number are set directly on PrintSetUnit. Many stored integers are combo indexes, so list
 * order matters.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Modules.Units.NewPrjModel;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.PrintSetting
{
    public partial class PrintSettingForm : HMIBaseForm
    {
        public PrintSettingForm()
        {
            InitializeComponent();
            Hmi.BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);
            // PrintSetUnit must be fetched before SetForm, which reads every stored value from it.
            PrintSetUnit = ProjectControl.Instance.ProjectPagesControl.GetPrintSetUnit();
            // InitControl runs before SetForm because the port counts it records decide which
            // printer-type radios stay visible and which panels the Show*Panel methods may reveal.
            InitControl();
            InitFormData();
            // Handlers are bound before SetForm, so the Checked and SelectedIndex assignments made
            // there raise them and cascade the brand, model and cut-style lists. Binding them
            // later would leave the model list unloaded and would skip the handler that enables
            // panelPrinter.
            BandingControlEvent();
            SetForm();

        }
        /// <summary>
        /// 组态库单元
        /// </summary>
        public PrintSetUnit PrintSetUnit { get; set; }
        /// <summary>
        /// 串口端口数
        /// </summary>
        private int serialportnumber;
        /// <summary>
        /// USB端口数
        /// </summary>
        private int usbnumber;
        /// <summary>
        /// 网口个数
        /// </summary>
        private int netportnumber;
        #region 串口
        /// <summary>
        /// 通讯口
        /// </summary>
        private readonly List<string> comName = new List<string> { "COM1", "COM2" };

        /// <summary>
        /// 通讯类型
        /// </summary>
        private readonly List<string> comType = new List<string> { "RS232" ,"RS485","RS422"};

        /// <summary>
        /// 波特率
        /// </summary>
        private readonly List<int> comBaudrate = new List<int> { 4800,9600,19200,38400,57600,115200};
        /// <summary>
        /// 数据位
        /// </summary>
        private readonly List<int> comDataBit = new List<int> { 7, 8 };
        #endregion
        /// <summary>
        /// 打印机厂商库
        /// </summary>
        private List<string> brands;
        /// <summary>
        /// 打印机型号库数据
        /// </summary>
        private List<OuterPrinter> outerPrinters;
        /// <summary>
        /// 画面编号库
        /// </summary>
        private List<WindowsMessage> windowsMessages;

        /// <summary>
        /// 控件初始化
        /// </summary>
        private void InitControl()
        {
            (xjTxtNetPort.InputBox as NumericUpDown).Maximum = 65535;
            // The port counts come from the HMI description; a count of zero means that connection
            // type is not offered in this dialog.
            HMIDesc hmiDesc = ProjectControl.Instance.ProjectSettingControl.GetDesc();
            serialportnumber = hmiDesc.HmiPortDesc.ComDesc.Count;
            usbnumber = hmiDesc.HmiPortDesc.USB_A;
            netportnumber = hmiDesc.HmiPortDesc.NetDesc.Count;
            // A radio with no matching port is hidden, but its Checked state can still be set
            // later, as the default branch in SetPrinterPage does.
            if (serialportnumber == 0)
            {
                rdbUseSerialPrinter.Hide();
            }
            if (usbnumber == 0)
            {
                rdbUsedUSBPrinter.Hide();
            }
            if (netportnumber == 0)
            {
                rdbUsedNetPrinter.Hide();
            }
        }
        /// <summary>
        /// 绑定触发事件
        /// </summary>
        private void BandingControlEvent()
        {
            // Toggling the group box check enables or disables the whole printer panel.
            xjGroupBoxUsedPrinter.CheckedChanged += XjGroupBoxUsedPrinter_CheckedChanged;
            // All three printer-type radios share one handler, which tells them apart by control
            // Name.
            rdbUseSerialPrinter.CheckedChanged += rdbUsedPrinterType_CheckedChanged;
            rdbUsedUSBPrinter.CheckedChanged += rdbUsedPrinterType_CheckedChanged;
            rdbUsedNetPrinter.CheckedChanged += rdbUsedPrinterType_CheckedChanged;
            (xjcboPrinterBrand.InputBox as ComboBox).SelectedIndexChanged += xjcboPrinterBrand_SelectedIndexChanged;
            (xjcboPrinterModule.InputBox as ComboBox).SelectedIndexChanged += xjcboPrinterModule_SelectedIndexChanged;
            // The three print-source radios likewise share one handler, which swaps the source
            // panels.
            rdbPrintSourceCurrent.CheckedChanged += rdbPrintSource_CheckedChange;
            rdbPrintSourceVar.CheckedChanged += rdbPrintSource_CheckedChange;
            rdbPrintSourceAppoint.CheckedChanged += rdbPrintSource_CheckedChange;
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitFormData()
        {
            (xjcboUSBPaperSize.InputBox as ComboBox).DataSource = Enum.GetNames(typeof(PaperSize));
            (xjcboNetPaperSize.InputBox as ComboBox).DataSource = Enum.GetNames(typeof(PaperSize));
            (xjcboComNumber.InputBox as ComboBox).DataSource = comName;
            (xjcboComType.InputBox as ComboBox).DataSource = comType;
            (xjcboBaudrate.InputBox as ComboBox).DataSource = comBaudrate;
            (xjcboParity.InputBox as ComboBox).DataSource = Enum.GetNames(typeof(Parity));
            (xjcboDataBit.InputBox as ComboBox).DataSource = comDataBit;
            (xjcboStopBit.InputBox as ComboBox).DataSource = Enum.GetNames(typeof(StopBits));
            // The window list is kept in a field so SetPrinterSettingPage can map a stored window
            // number to a combo index. The combo shows DisplayMessage and returns WindowNumber as
            // its SelectedValue.
            windowsMessages = ProjectControl.Instance.ProjectPagesControl.GetWindowsMessages();
            (xjcboSourceWinNo.InputBox as ComboBox).DataSource = windowsMessages;
            (xjcboSourceWinNo.InputBox as ComboBox).DisplayMember = "DisplayMessage";
            (xjcboSourceWinNo.InputBox as ComboBox).ValueMember = "WindowNumber";
            // The translated trigger list keeps its order, so index 0 is the first entry and index
            // 1 the second. BitTrigCondition is stored and restored as that index.
            CboTrigMode.DataSource = LanguageHelper.Ins.GetValuesFromStringList(new List<string>(){ "上升沿", "下降沿" });
        }
        /// <summary>
        /// 设置Form
        /// </summary>
        private void SetForm()
        {
            SetPrinterPage();
            SetPrinterSettingPage();
        }

        /// <summary>
        /// 设置打印机页面
        /// </summary>
        private void SetPrinterPage()
        {
            // Assigning Checked raises the group box handler, which makes panelPrinter.Enabled
            // follow PrintEnable.
            xjGroupBoxUsedPrinter.Checked = PrintSetUnit.PrintEnable;
            // PrinterType 0, 1 and 2 select serial, USB and network; GetSelectedPrinterType
            // returns the same codes.
            switch (PrintSetUnit.PrinterType)
            {
                case 0:
                    // If the HMI has no serial port the radio stays unchecked, and the call below
                    // then does nothing because the handler ignores unchecked senders.
                    rdbUseSerialPrinter.Checked = serialportnumber != 0;
                    // Setting Checked to true has already raised the handler. This call runs it
                    // again for the same sender, loading the brands for the type and showing the
                    // matching panel.
                    rdbUsedPrinterType_CheckedChanged(rdbUseSerialPrinter, new EventArgs());
                    break;
                case 1:
                    rdbUsedUSBPrinter.Checked = usbnumber != 0;
                    rdbUsedPrinterType_CheckedChanged(rdbUsedUSBPrinter, new EventArgs());
                    break;
                case 2:
                    rdbUsedNetPrinter.Checked = netportnumber != 0;
                    rdbUsedPrinterType_CheckedChanged(rdbUsedNetPrinter, new EventArgs());
                    break;
                default:
                    // Any unknown PrinterType falls back to serial. Here the radio is checked even
                    // when no serial port exists; in that case ShowSerialPanel leaves the panels
                    // as they are.
                    rdbUseSerialPrinter.Checked = true;
                    rdbUsedPrinterType_CheckedChanged(rdbUseSerialPrinter, new EventArgs());
                    break;
            }
            (xjcboPrinterBrand.InputBox as ComboBox).SelectedIndex = brands?.FindIndex(x => x == PrintSetUnit.PrinterBrand) ?? -1;
            (xjcboPrinterModule.InputBox as ComboBox).SelectedIndex = outerPrinters?.FindIndex(x => x.ModuleName == PrintSetUnit.PrinterModule) ?? -1;
            (xjcboUSBPaperSize.InputBox as ComboBox).SelectedIndex = (xjcboUSBPaperSize.InputBox as ComboBox).FindStringExact(PrintSetUnit.PaperSize.ToString());
            (xjcboNetPaperSize.InputBox as ComboBox).SelectedIndex = (xjcboNetPaperSize.InputBox as ComboBox).FindStringExact(PrintSetUnit.PaperSize.ToString());
            // From here on, stored values map to controls. IP and port are set directly. Serial
            // settings are found by position in comName, comType, comBaudrate and comDataBit,
            // giving -1 when absent. Parity and stop bits use the enum value itself as the index,
            // which works because Enum.GetNames lists names in value order; ComParity 2, for
            // example, selects index 2, Even.
            ipInput.SetIpValue(PrintSetUnit.IpAddress);
            (xjTxtNetPort.InputBox as NumericUpDown).Value = PrintSetUnit.NetPort;
            (xjcboComNumber.InputBox as ComboBox).SelectedIndex = comName.FindIndex(x => x == PrintSetUnit.ComName);
            (xjcboComType.InputBox as ComboBox).SelectedIndex = comType.FindIndex(x => x == PrintSetUnit.ComType);
            (xjcboBaudrate.InputBox as ComboBox).SelectedIndex = comBaudrate.FindIndex(x => x == PrintSetUnit.ComBaudreate);
            (xjcboParity.InputBox as ComboBox).SelectedIndex = PrintSetUnit.ComParity;
            (xjcboDataBit.InputBox as ComboBox).SelectedIndex = comDataBit.FindIndex(x => x == PrintSetUnit.ComDataBit);
            (xjcboStopBit.InputBox as ComboBox).SelectedIndex = PrintSetUnit.ComStopBit;
            // The cut style can only be restored once a model is selected, since the model handler
            // binds the cut list from that model's SupportedCutpapersytle.
            if ((xjcboPrinterModule.InputBox as ComboBox).SelectedItem != null )
            {
                var p = (xjcboPrinterModule.InputBox as ComboBox).SelectedItem as OuterPrinter;
                // Only models with Printertype 0 carry cut styles. If the stored CutPaperConfig
                // name is not in the model's list, FindIndex gives -1 and no cut style is
                // selected.
                if (p != null && p.Printertype == 0)
                {
                    int index = p.SupportedCutpapersytle.FindIndex(x => x == PrintSetUnit.CutPaperConfig.ToString());
                    (xjcboCutPaper.InputBox as ComboBox).SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// 设置打印设置页面
        /// </summary>
        private void SetPrinterSettingPage()
        {
            // PrintDirection 0 is horizontal and 1 is vertical. Any other value shows horizontal,
            // so the next save writes 0.
            switch (PrintSetUnit.PrintDirection)
            {
                case 0:
                    rdbHorizion.Checked = true;
                    break;
                case 1:
                    rdbVertical.Checked = true;
                    break;
                default:
                    rdbHorizion.Checked = true;
                    break;

            }
            // Each address panel is initialised before SetAddr loads the stored variable into it.
            generalAddrPanelPrintTrig.InitialAddrPanel();
            generalAddrPanelPrintTrig.SetAddr(PrintSetUnit.PrintTrigVar);
            // The stored trigger condition is used directly as the combo index.
            CboTrigMode.SelectedIndex = PrintSetUnit.BitTrigCondition;
            generalAddrPanelPrintSourceVar.InitialAddrPanel();
            generalAddrPanelPrintSourceVar.SetAddr(PrintSetUnit.PrintSourceVar);

            // PrintSource 0 is the current screen, 1 a register-supplied window and 2 a fixed
            // window. Checking a radio raises rdbPrintSource_CheckedChange, which shows only the
            // panel for that source; unknown values fall back to the current screen.
            switch (PrintSetUnit.PrintSource)
            {
                case 0:
                    rdbPrintSourceCurrent.Checked = true;
                    break;
                case 1:
                    rdbPrintSourceVar.Checked = true;
                    break;
                case 2:
                    rdbPrintSourceAppoint.Checked = true;
                    break;
                default:
                    rdbPrintSourceCurrent.Checked = true;
                    break;
            }
            (xjcboSourceWinNo.InputBox as ComboBox).SelectedIndex = windowsMessages.FindIndex(x => x.WindowNumber == PrintSetUnit.PrintSourceWinNo);
            (xjnudZoom.InputBox as NumericUpDown).Value = Convert.ToInt32(PrintSetUnit.PrintZoom * 100);
        }


        /// <summary>
        /// 重写OK事件
        /// </summary>
        protected override void OnOk()
        {
            // GetForm writes values into the project before base.OnOk is called. When
            // GetPrinterSettingPage stops on a missing window it sets DialogResult to None, and
            // base.OnOk is still called afterwards.
            GetForm();
            base.OnOk();
        }
        /// <summary>
        /// 获取表单
        /// </summary>
        private void GetForm()
        {
            // The printer page is written first, so an early return in the settings page still
            // leaves the printer values stored.
            GetPrinterPage();
            GetPrinterSettingPage();
        }


        /// <summary>
        /// 获取打印机页面
        /// </summary>
        private void GetPrinterPage()
        {
            // Each setting is written by attribute name through SetPrintSettingAttribute. The
            // names match the PrintSetUnit properties that SetPrinterPage reads back.
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("PrintEnable", xjGroupBoxUsedPrinter.Checked);
            // The type code comes from the radios rather than from the stored value: 0 serial, 1
            // USB, 2 network.
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("PrinterType", GetSelectedPrinterType());
            string selectBrand = (xjcboPrinterBrand.InputBox as ComboBox).SelectedItem.ToString();
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("PrinterBrand", selectBrand);

            // SelectedValue is the model's ModuleName because the brand handler sets ValueMember
            // to that property.
            string selectModule = (xjcboPrinterModule.InputBox as ComboBox).SelectedValue.ToString();
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("PrinterModule", selectModule);
            string com = (xjcboComNumber.InputBox as ComboBox).SelectedItem.ToString();
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("ComName", com);
            string comtype = (xjcboComType.InputBox as ComboBox).SelectedItem.ToString();
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("ComType", comtype);
            // The baud-rate and data-bit combos are bound to int lists, so SelectedItem converts
            // straight to the number, for example 9600.
            int baud = Convert.ToInt32((xjcboBaudrate.InputBox as ComboBox).SelectedItem);
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("ComBaudreate", baud);
            // Parity and stop bits are stored as the enum's integer value, parsed back from the
            // displayed name; "Odd", for example, becomes 1.
            int parity = (int)Enum.Parse(typeof(Parity), (xjcboParity.InputBox as ComboBox).SelectedItem.ToString());
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("ComParity", parity);
            int databit = Convert.ToInt32((xjcboDataBit.InputBox as ComboBox).SelectedItem);
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("ComDataBit", databit);
            int stopbit = (int)Enum.Parse(typeof(StopBits), (xjcboStopBit.InputBox as ComboBox).SelectedItem.ToString());
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("ComStopBit", stopbit);
            // The cut style is written only when the cut combo has a selection; otherwise the unit
            // keeps its previous CutPaperConfig.
            if((xjcboCutPaper.InputBox as ComboBox).SelectedItem != null)
            {
                string cut = (xjcboCutPaper.InputBox as ComboBox).SelectedItem.ToString();
                CutPaperStyle cutStyle = (CutPaperStyle)Enum.Parse(typeof(CutPaperStyle), cut);
                ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("CutPaperConfig", cutStyle);
            }
            // Paper size is read from the network or USB combo according to the checked radio.
            // With the serial printer it stays at PaperSize value 0.
            PaperSize paperSize = 0;
            if (rdbUsedNetPrinter.Checked)
            {
               paperSize = (PaperSize)Enum.Parse(typeof(PaperSize), (xjcboNetPaperSize.InputBox as ComboBox).SelectedItem.ToString());
                
            }
            else if (rdbUsedUSBPrinter.Checked)
            { 
                
                paperSize = (PaperSize)Enum.Parse(typeof(PaperSize), (xjcboUSBPaperSize.InputBox as ComboBox).SelectedItem.ToString());
            }
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("PaperSize", paperSize);

            // IP address and port are saved whichever printer type is chosen.
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("IpAddress", ipInput.GetIpValue());
            int netport = Convert.ToInt32((xjTxtNetPort.InputBox as NumericUpDown).Value);
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("NetPort", netport);
        }
        /// <summary>
        /// 获取打印机选项页面
        /// </summary>
        private void GetPrinterSettingPage()
        {
            // Direction stays 0 when neither radio is checked.
            int printDirection = 0;
            if (rdbHorizion.Checked)
            {
                printDirection = 0;
            }
            else if (rdbVertical.Checked)
            {
                printDirection = 1;
            }
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("PrintDirection", printDirection);
            // OnOK is called on the trigger panel with "Printer" before GetAddr reads its address,
            // the same order used for the source panel below.
            generalAddrPanelPrintTrig.OnOK("Printer");
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("PrintTrigVar", generalAddrPanelPrintTrig.GetAddr());
            // The trigger mode index is saved as is, matching how SetPrinterSettingPage restores
            // it.
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("BitTrigCondition", CboTrigMode.SelectedIndex);
            //是否自定义打印源
            if (rdbPrintSourceCurrent.Checked)
            {
                // Unlike the other settings, PrintSource and PrintSourceWinNo are assigned
                // directly on PrintSetUnit.
                PrintSetUnit.PrintSource = 0;
                // For the current-screen and fixed-window sources, a previously stored source
                // variable is cleared by nulling its VarInfo.
                if (!PrintSetUnit.PrintSourceVar.IsEmpty)
                {
                    PrintSetUnit.PrintSourceVar.VarInfo = null;
                }
                // -1 is written as the window number whenever the source is not a fixed window.
                PrintSetUnit.PrintSourceWinNo = -1;
            }
            else if (rdbPrintSourceVar.Checked)
            {
                PrintSetUnit.PrintSource = 1;
                // Only the register source commits and stores the source-variable panel.
                generalAddrPanelPrintSourceVar.OnOK("Printer");
                ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("PrintSourceVar", generalAddrPanelPrintSourceVar.GetAddr());

                PrintSetUnit.PrintSourceWinNo = -1;
            }
            else if (rdbPrintSourceAppoint.Checked)
            {
                PrintSetUnit.PrintSource = 2;
                if (!PrintSetUnit.PrintSourceVar.IsEmpty)
                {
                    PrintSetUnit.PrintSourceVar.VarInfo = null;
                }
                // With no window chosen, the user is told to pick one, DialogResult is set to
                // None, and the method returns before the zoom is saved. PrintSource has already
                // been set to 2 by then.
                if ((xjcboSourceWinNo.InputBox as ComboBox).SelectedValue == null)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择一个窗口"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    // SelectedValue is the WindowNumber because that is the combo's ValueMember.
                    PrintSetUnit.PrintSourceWinNo = Convert.ToInt32((xjcboSourceWinNo.InputBox as ComboBox).SelectedValue);
                }
            }

            // The spinner holds a percentage and the unit holds a fraction. A value of 75 becomes
            // 0.75 here, and SetPrinterSettingPage multiplies by 100 to show 75 again.
            double zoom = Convert.ToDouble((xjnudZoom.InputBox as NumericUpDown).Value) / 100.0;
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("PrintZoom", zoom);
        }


        #region 事件
        /// <summary>
        /// 使用打印复选框触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XjGroupBoxUsedPrinter_CheckedChanged(object sender, EventArgs e)
        {
            // panelPrinter holds every printer control, so unchecking the box disables them all at
            // once.
            panelPrinter.Enabled = xjGroupBoxUsedPrinter.Checked;
        }
        /// <summary>
        /// 打印机类型触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbUsedPrinterType_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdb = sender as RadioButton;
            // CheckedChanged also fires for the radio losing its check; only the newly checked one
            // reloads brands and panels.
            if (rdb.Checked)
            {
                // Binding a new brand list raises the brand combo's SelectedIndexChanged, which
                // reloads the model list for the new type.
                brands = ProjectControl.Instance.ProjectPagesControl.GetPrinterBrand(GetSelectedPrinterType());
                (xjcboPrinterBrand.InputBox as ComboBox).DataSource = brands;
                switch (rdb.Name)
                {
                    case "rdbUseSerialPrinter":
                        ShowSerialPanel();
                        break;
                    case "rdbUsedUSBPrinter":
                        ShowUSBPanel();
                        break;
                    case "rdbUsedNetPrinter":
                        ShowNetPanel();
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 显示串口控件
        /// </summary>
        private void ShowSerialPanel()
        {
            // The three printer panels share one location and size, so one is shown and the other
            // two hidden. With no port of this kind, nothing changes.
            if (serialportnumber != 0)
            {
                panelSerialPrinter.Show();
                panelNetPrinter.Hide();
                panelUSBPrinter.Hide();
            }
        }
        /// <summary>
        /// 显示USB控件
        /// </summary>
        private void ShowUSBPanel()
        {
            if (usbnumber != 0)
            {
                panelSerialPrinter.Hide();
                panelNetPrinter.Hide();
                panelUSBPrinter.Show();
            }
        }
        /// <summary>
        /// 显示网口控件
        /// </summary>
        private void ShowNetPanel()
        {
            if (netportnumber != 0)
            {
                panelSerialPrinter.Hide();
                panelNetPrinter.Show();
                panelUSBPrinter.Hide();
            }
        }
        /// <summary>
        /// 选择打印机厂商改变后更改打印机型号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xjcboPrinterBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1, from an empty list or a cleared selection, leaves the model list as
            // it was.
            if ((xjcboPrinterBrand.InputBox as ComboBox).SelectedIndex != -1)
            {
                string selectedBrand = (xjcboPrinterBrand.InputBox as ComboBox).SelectedItem.ToString();
                // Models are filtered by both the brand and the currently checked printer type.
                // Binding them raises the model handler.
                outerPrinters = ProjectControl.Instance.ProjectPagesControl.GetPrinterModuleByBrandAndType(selectedBrand, GetSelectedPrinterType());
                (xjcboPrinterModule.InputBox as ComboBox).DataSource = outerPrinters;
                (xjcboPrinterModule.InputBox as ComboBox).DisplayMember = "ModuleName";
                (xjcboPrinterModule.InputBox as ComboBox).ValueMember = "ModuleName";
            }
        }
        /// <summary>
        /// 选择打印机模式后更改支持的切刀样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xjcboPrinterModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the list is empty or nothing is selected, and then no
            // dependent list is rebound.
            OuterPrinter current = (xjcboPrinterModule.InputBox as ComboBox).SelectedItem as OuterPrinter;
            if (current == null)
            {
                return;
            }
            // A model's Printertype decides which list it feeds: cut styles for serial (0), or
            // paper names for USB (1) or network (2). Other values are ignored.
            switch (current.Printertype)
            {
                case 0:
                    (xjcboCutPaper.InputBox as ComboBox).DataSource = current.SupportedCutpapersytle;
                    break;
                case 1:
                    (xjcboUSBPaperSize.InputBox as ComboBox).DataSource = current.Supportedpapername;
                    break;
                case 2:
                    (xjcboNetPaperSize.InputBox as ComboBox).DataSource = current.Supportedpapername;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 获取选中的打印机类型
        /// </summary>
        /// <returns></returns>
        public int GetSelectedPrinterType()
        {
            // When no radio is checked the type defaults to 0, the serial code.
            int printertype = 0;
            if (rdbUseSerialPrinter.Checked)
            {
                printertype = 0;
            }
            else if (rdbUsedUSBPrinter.Checked)
            {
                printertype = 1;
            }
            else if (rdbUsedNetPrinter.Checked)
            {
                printertype = 2;
            }
            return printertype;
        }

        /// <summary>
        /// 选择打印源变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbPrintSource_CheckedChange(object sender, EventArgs e)
        {
            RadioButton rdb = sender as RadioButton;
            if (rdb.Checked)
            {
                // The two source panels overlap in the group box; the current-screen source hides
                // both.
                switch (rdb.Name)
                {
                    case "rdbPrintSourceCurrent":
                        panelPrintSourceAppointWinNo.Hide();
                        panelPrintSourceVar.Hide();
                        break;
                    case "rdbPrintSourceVar":
                        panelPrintSourceAppointWinNo.Hide();
                        panelPrintSourceVar.Show();
                        break;
                    case "rdbPrintSourceAppoint":
                        panelPrintSourceAppointWinNo.Show();
                        panelPrintSourceVar.Hide();
                        break;
                    default:
                        break;
                }
            }

        }

        #endregion

    }
}
