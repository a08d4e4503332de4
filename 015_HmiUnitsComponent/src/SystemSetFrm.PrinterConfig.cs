/*
 * Loads and saves the printer settings held by the project's global window through the printer
 * controls. InitPrinterConfig fills the port list from the HMI's non-empty serial ports, loads the
 * printer catalogue from the project database, hooks the handlers and then copies the stored
 * config into the controls; GetPrinterConfig writes the controls back into config. The printer
 * type decides which printers are offered and whether the serial fields show, and the chosen model
 * decides whether paper size and direction show. UpdatePortType rebuilds the port list from a new
 * HMI description while keeping the selection where it still fits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Hmi.BaseTool;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Modules.Units.NewPrjModel;
using Hmi.Project.Units;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General.NewProject.Prj;

namespace Hmi.Units.Component
{
    public partial class SystemSetFrm : HMIBaseForm
    {
        /// <summary>
        /// 初始化打印机配置
        /// </summary>
        private void InitPrinterConfig()
        {
            // config keeps the printer settings that GetPrinterConfig later updates.
            config = Project.Control.ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().Printer;
            HMIDesc desc = Project.Control.ProjectControl.Instance.ProjectSettingControl.GetDesc();
            List<string> ports = new List<string>();
            // Only ports whose description is not empty are offered, by name; the stored PortType
            // is an index into this list.
            foreach (var item in desc.HmiPortDesc.ComDesc)
            {
                if (!item.Value.IsEmpty)
                {
                    ports.Add(item.Key);
                }
            }
            cmbPortType.DataSource = ports;


            printers = prjDB.GetPrinters();
            // Offers data bits 5 to 8 and stop bits 1 to 2, each drawn with a Bit suffix.
            cmbDataBit.DataSource = Enumerable.Range(5, 4).ToList();
            cmbStopBit.DataSource = Enumerable.Range(1, 2).ToList();
            // Handlers are hooked before the values are set so the visibility rules run as values
            // load.
            BindingEvent();

            chkPrintUsed.Checked = config.PrinterUsed;
            cmbPrinterType.SelectedIndex = config.Type;
            // Called directly because setting SelectedIndex to its current value raises no event,
            // and the model list must be filled before config.Model is selected.
            CmbPrinterType_SelectedIndexChanged(this, EventArgs.Empty);
            cmbPrinterModel.SelectedIndex = config.Model;
            // An index past the current port count leaves the port combo's default selection.
            if (config.UartParam.PortType < ports.Count)
            {
                cmbPortType.SelectedIndex = config.UartParam.PortType;
            }
            cmbBaud.Text = config.UartParam.Baud.ToString();
            cmbParityBit.SelectedIndex = config.UartParam.Parity;
            cmbDataBit.Text = config.UartParam.DataBits.ToString();
            cmbStopBit.Text = config.UartParam.StopBits.ToString();
            cmbPaperSize.SelectedIndex = config.PaperSize;
            cmbPaperDir.SelectedIndex = config.PaperDir;


            // DoubleBuffered is protected, so it is set through reflection to reduce flicker when
            // the layout panel redraws.
            tlpPrinterSet.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tlpPrinterSet, true, null);
        }

        public void GetPrinterConfig()
        {
            config.PrinterUsed = chkPrintUsed.Checked;
            config.Type = cmbPrinterType.SelectedIndex;
            config.Model = cmbPrinterModel.SelectedIndex;
            config.UartParam.PortType = cmbPortType.SelectedIndex;
            // Text that does not parse keeps the stored baud, data bits or stop bits.
            if (int.TryParse(cmbBaud.Text, out int baud))
            {
                config.UartParam.Baud = baud;
            }
            config.UartParam.Parity = cmbParityBit.SelectedIndex;
            if (int.TryParse(cmbDataBit.Text, out int dataBit))
            {
                config.UartParam.DataBits = dataBit;
            }
            if (int.TryParse(cmbStopBit.Text, out int stopBit))
            {
                config.UartParam.StopBits = stopBit;
            }
            // USB ids come from the chosen catalogue entry; with no entry selected they keep their
            // old values.
            if (cmbPrinterModel.SelectedItem is OuterPrinter model)
            {
                config.USBParam.DeviceId = model.DeviceId;
                config.USBParam.ProductId = model.ProductId;
            }
            config.PaperSize = cmbPaperSize.SelectedIndex;
            config.PaperDir = cmbPaperDir.SelectedIndex;
        }


        public void UpdatePortType(HMIDesc desc)
        {
            
            // The old index is restored only if it still fits the new list, e.g. index 2 survives
            // when three or more ports remain.
            int idx = cmbPortType.SelectedIndex;
            List<string> ports = new List<string>();
            foreach (var item in desc.HmiPortDesc.ComDesc)
            {
                if (!item.Value.IsEmpty)
                {
                    ports.Add(item.Key);
                }
            }
            cmbPortType.DataSource = ports;
            if (idx >= 0 && idx < ports.Count)
            {
                cmbPortType.SelectedIndex = idx;
            }
        }
        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindingEvent()
        {
            chkPrintUsed.CheckedChanged += ChkPrintUsed_CheckedChanged;
            cmbPrinterType.SelectedIndexChanged += CmbPrinterType_SelectedIndexChanged;
            cmbPrinterModel.SelectedIndexChanged += CmbPrinterModel_SelectedIndexChanged;
            cmbDataBit.DrawItem += (sender, e) =>
            {
                DrawItems(sender, e);
            };
            cmbStopBit.DrawItem += (sender, e) =>
            {
                DrawItems(sender, e);
            };
        }

        /// <summary>
        /// 是否使用打印机选项组件状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkPrintUsed_CheckedChanged(object sender, EventArgs e)
        {
            grpPrinter.Visible = chkPrintUsed.Checked;
        }

        private void CmbPrinterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPrinterType.SelectedIndex < 0 || cmbPrinterType.SelectedIndex >= cmbPrinterType.Items.Count)
            {
                return;
            }

            // Printertype is a bit mask with one bit per type index: a value of 3 is listed for
            // indexes 0 and 1, and a value of 2 only for index 1.
            cmbPrinterModel.DataSource = printers.FindAll(t => ((t.Printertype >> cmbPrinterType.SelectedIndex) & 1) == 1);
            cmbPrinterModel.DisplayMember = "DisplayModuleName";

            // Serial settings and the taller group are shown only for type index 0; other types
            // use a 150 pixel group.
            lblPortType.Visible = cmbPrinterType.SelectedIndex == 0;
            cmbPortType.Visible = cmbPrinterType.SelectedIndex == 0;
            lblBaud.Visible = cmbPrinterType.SelectedIndex == 0;
            cmbBaud.Visible = cmbPrinterType.SelectedIndex == 0;
            lblParityBit.Visible = cmbPrinterType.SelectedIndex == 0;
            cmbParityBit.Visible = cmbPrinterType.SelectedIndex == 0;
            lblDataBit.Visible = cmbPrinterType.SelectedIndex == 0;
            cmbDataBit.Visible = cmbPrinterType.SelectedIndex == 0;
            lblStopBit.Visible = cmbPrinterType.SelectedIndex == 0;
            cmbStopBit.Visible = cmbPrinterType.SelectedIndex == 0;
            grpPrinter.Height = cmbPrinterType.SelectedIndex == 0 ? 245 : 150;
        }

        /// <summary>
        /// 打印机型号选定序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbPrinterModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPrinterModel.SelectedIndex < 0 || cmbPrinterModel.SelectedIndex >= cmbPrinterModel.Items.Count)
            {
                return;
            }
            OuterPrinter model = cmbPrinterModel.SelectedItem as OuterPrinter;
            // Paper size and direction show only for type index 1, and only if the model supports
            // them.
            lblPaperSize.Visible = cmbPrinterType.SelectedIndex == 1 && model.SupportSize;
            cmbPaperSize.Visible = cmbPrinterType.SelectedIndex == 1 && model.SupportSize;
            lblPaperDir.Visible = cmbPrinterType.SelectedIndex == 1 && model.SupportDir;
            cmbPaperDir.Visible = cmbPrinterType.SelectedIndex == 1 && model.SupportDir;
        }

        /// <summary>
        /// 自绘制Item背景色，文字颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrawItems(object sender, DrawItemEventArgs e)
        {
            // Index -1 means there is no item to draw.
            if (e.Index == -1)
            {
                return;
            }
            Brush brush = SystemBrushes.WindowText;
            Brush bgBrush = SystemBrushes.Window;
            // A selected item uses the highlight background with window-coloured text.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                brush = SystemBrushes.Window;
                bgBrush = SystemBrushes.Highlight;
            }

            e.Graphics.FillRectangle(bgBrush, e.Bounds);
            StringFormat centerFormat = new StringFormat
            {
                LineAlignment = StringAlignment.Center
            };
            ComboBox disItem = sender as ComboBox;
            // Each item is drawn as its value plus Bit, e.g. 8 Bit, vertically centred in its
            // bounds.
            e.Graphics.DrawString($"{disItem.Items[e.Index]} Bit", new Font("微软雅黑", 9), brush, e.Bounds, centerFormat);
        }
    }
}
