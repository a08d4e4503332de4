/*
 * Builds the data-sample configuration form's runtime behaviour. It places controls for the
 * current UI language, subscribes handlers to the radio buttons, check boxes, buttons, grids, text
 * box, address panel and combo boxes, and fills the channel grid, save-content grid and address
 * panel from dataSimpleUnit. On OK it writes the controls back into the unit. Several methods
 * share state: dataSimpleUnit holds the edited settings, wordOrBitVarInfo[1] decides whether
 * decimal places apply, and channelDisPlayers keeps a list copy of the channels. SimpleFrmInit and
 * OnOk each call their helpers in a fixed order that later steps rely on.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.Units.Component;

namespace Hmi.Units.Component.DataHandle
{
    public partial class DataSimpleConfigFrm : HMIBaseForm
    {
        #region 多语言
        /// <summary>
        /// Sets fixed pixel positions and sizes for the language-dependent controls, with one
        /// branch per language. The en-US and ru-RU branches differ only in where the sampling-mode
        /// radio buttons, the file radio buttons and btnDynamicFile sit. Every other layout value
        /// in those two branches is the same, so a layout change meant for both needs to be made in
        /// both.
        /// </summary>
        private void  ResetUIByLanguager()
        {
            // The switch compares strings exactly and is case-sensitive, so a value such as
            // "en-us" or an empty string falls through to the default layout.
            string country = LanguageHelper.Ins.GetLanguage();
            switch (country)
            {
                case "en-US":
                    txtDescribe.Location = new Point(300, 3);
                    txtDescribe.Size = new Size(227, 23);
                    btnSamplectrl.Location = new Point(125, 32);
                    lbSimpleCondition.Location = new Point(220, 34);
                    cmbStyle.Location = new Point(406, 30);
                    rdoCycleSimple.Location = new Point(106, 6);
                    rdoTrrigerSimple.Location = new Point(230, 4);
                    rdoFixMode.Location = new Point(363, 4);
                    label17.Location = new Point(3, 12);
                    cmbCycle.Location = new Point(133, 8);
                    cmbCycle.Size = new Size(67, 23);
                    cmbCycleUnit.Location = new Point(204, 7);
                    chkSimpleCycle.Location = new Point(4, 39);
                    btnSimpleCycle.Location = new Point(133, 35);
                    label7.Location = new Point(3, 8);
                    cmbHourFrom.Location = new Point(75, 7);
                    cmbHourFrom.Size = new Size(44, 23);
                    label8.Location = new Point(120, 10);
                    cmbMinFrom.Location = new Point(160, 7);
                    cmbMinFrom.Size = new Size(44, 23);
                    label9.Location = new Point(205, 10);
                    label10.Location = new Point(260, 10);
                    cmbHourTo.Location = new Point(295, 7);
                    cmbHourTo.Size = new Size(44, 23);
                    label11.Location = new Point(340, 10);
                    cmbMinTo.Location = new Point(380, 7);
                    cmbMinTo.Size = new Size(44, 23);
                    label13.Location = new Point(425, 10);
                    label12.Location = new Point(3, 40);
                    cmbSimpleFrequency.Location = new Point(160, 36);
                    cmbFrequencyUnit.Location = new Point(229, 36);
                    chkSimpleFrequency.Location = new Point(336, 38);
                    btnRegSimpleFrequency.Location = new Point(451, 36);
                    palNotice.Size = new Size(338, 29);
                    btnExportControl.Location = new Point(128, 4);
                    labExportControl.Location = new Point(207, 7);
                    txtFileName.Location = new Point(75, 16);
                    rdoFileFixed.Location = new Point(6, 43);
                    rdoDataFile.Location = new Point(130, 43);
                    rdoDynamicFile.Location = new Point(288, 43);
                    btnDynamicFile.Location = new Point(464, 42);
                    rdoStopSimple.Location = new Point(109, 18);
                    btnFullNotice.Location = new Point(101, 1);
                    pnlClearData.Location = new Point(98, 25);
                    pnlClearData.Size = new Size(350, 28);
                    btnClearData.Location = new Point(3, 3);
                    label2.Location = new Point(106, 5);
                    cmbClearData.Location = new Point(148, 2);
                    pnlFilesaveLimit.Location = new Point(200, 54);
                    pnlFilesaveLimit.Size = new Size(280, 25);
                    label22.Location = new Point(6, 4);
                    txtSaveDays.Location = new Point(106, 1);
                    label23.Location = new Point(186, 5);
                    // The five channel buttons are 61 wide with a 63-pixel step from x=275: 275,
                    // 338, 401, 464 and 527. The last one ends at 527+61=588, which is the same
                    // right edge the default layout reaches with its narrower buttons.
                    btnAddChanel.Location = new Point(275, 4);
                    btnAddChanel.Size = new Size(61, 31);
                    btnInsertChanel.Location = new Point(338, 4);
                    btnInsertChanel.Size = new Size(61, 31);
                    btnDelChannel.Location = new Point(401, 4);
                    btnDelChannel.Size = new Size(61, 31);
                    btnUpChanel.Location = new Point(464, 4);
                    btnUpChanel.Size = new Size(61, 31);
                    btnDownChanel.Location = new Point(527, 4);
                    btnDownChanel.Size = new Size(61, 31);
                    break;
                // Russian uses the English geometry except for the radio buttons, which are spread
                // further apart. For example, rdoTrrigerSimple sits at x=293 instead of 230, and
                // btnDynamicFile at 504 instead of 464.
                case "ru-RU":
                    txtDescribe.Location = new Point(300, 3);
                    txtDescribe.Size = new Size(227, 23);
                    btnSamplectrl.Location = new Point(125, 32);
                    lbSimpleCondition.Location = new Point(220, 34);
                    cmbStyle.Location = new Point(406, 30);
                    rdoCycleSimple.Location = new Point(75, 6);
                    rdoTrrigerSimple.Location = new Point(293, 4);
                    rdoFixMode.Location = new Point(433, 4);
                    label17.Location = new Point(3, 12);
                    cmbCycle.Location = new Point(133, 8);
                    cmbCycle.Size = new Size(67, 23);
                    cmbCycleUnit.Location = new Point(204, 7);
                    chkSimpleCycle.Location = new Point(4, 39);
                    btnSimpleCycle.Location = new Point(133, 35);
                    label7.Location = new Point(3, 8);
                    cmbHourFrom.Location = new Point(75, 7);
                    cmbHourFrom.Size = new Size(44, 23);
                    label8.Location = new Point(120, 10);
                    cmbMinFrom.Location = new Point(160, 7);
                    cmbMinFrom.Size = new Size(44, 23);
                    label9.Location = new Point(205, 10);
                    label10.Location = new Point(260, 10);
                    cmbHourTo.Location = new Point(295, 7);
                    cmbHourTo.Size = new Size(44, 23);
                    label11.Location = new Point(340, 10);
                    cmbMinTo.Location = new Point(380, 7);
                    cmbMinTo.Size = new Size(44, 23);
                    label13.Location = new Point(425, 10);
                    label12.Location = new Point(3, 40);
                    cmbSimpleFrequency.Location = new Point(160, 36);
                    cmbFrequencyUnit.Location = new Point(229, 36);
                    chkSimpleFrequency.Location = new Point(336, 38);
                    btnRegSimpleFrequency.Location = new Point(451, 36);
                    palNotice.Size = new Size(338, 29);
                    btnExportControl.Location = new Point(128, 4);
                    labExportControl.Location = new Point(207, 7);
                    txtFileName.Location = new Point(75, 16);
                    rdoFileFixed.Location = new Point(0, 43);
                    rdoDataFile.Location = new Point(150, 43);
                    rdoDynamicFile.Location = new Point(308, 43);
                    btnDynamicFile.Location = new Point(504, 42);
                    rdoStopSimple.Location = new Point(109, 18);
                    btnFullNotice.Location = new Point(101, 1);
                    pnlClearData.Location = new Point(98, 25);
                    pnlClearData.Size = new Size(350, 28);
                    btnClearData.Location = new Point(3, 3);
                    label2.Location = new Point(106, 5);
                    cmbClearData.Location = new Point(148, 2);
                    pnlFilesaveLimit.Location = new Point(200, 54);
                    pnlFilesaveLimit.Size = new Size(280, 25);
                    label22.Location = new Point(6, 4);
                    txtSaveDays.Location = new Point(106, 1);
                    label23.Location = new Point(186, 5);
                    btnAddChanel.Location = new Point(275, 4);
                    btnAddChanel.Size = new Size(61, 31);
                    btnInsertChanel.Location = new Point(338, 4);
                    btnInsertChanel.Size = new Size(61, 31);
                    btnDelChannel.Location = new Point(401, 4);
                    btnDelChannel.Size = new Size(61, 31);
                    btnUpChanel.Location = new Point(464, 4);
                    btnUpChanel.Size = new Size(61, 31);
                    btnDownChanel.Location = new Point(527, 4);
                    btnDownChanel.Size = new Size(61, 31);
                    break;
                // Used for any language other than the two above. Most controls sit further left,
                // while the hour and minute combos are 64 wide instead of 44.
                default:
                    txtDescribe.Location = new Point(260, 3);
                    txtDescribe.Size = new Size(267, 23);
                    btnSamplectrl.Location = new Point(75, 32);
                    lbSimpleCondition.Location = new Point(201, 34);
                    cmbStyle.Location = new Point(260, 30);
                    rdoCycleSimple.Location = new Point(76, 6);
                    rdoTrrigerSimple.Location = new Point(200, 4);
                    rdoFixMode.Location = new Point(333, 4);
                    label17.Location = new Point(3, 12);
                    cmbCycle.Location = new Point(62, 8);
                    cmbCycle.Size = new Size(67, 23);
                    cmbCycleUnit.Location = new Point(143, 5);
                    chkSimpleCycle.Location = new Point(4, 39);
                    btnSimpleCycle.Location = new Point(143, 35);
                    label7.Location = new Point(7, 8);
                    cmbHourFrom.Size = new Size(64, 23);
                    cmbHourFrom.Location = new Point(72, 7);
                    label8.Location = new Point(142, 10);
                    cmbMinFrom.Location = new Point(161, 7);
                    cmbMinFrom.Size = new Size(64, 23);
                    label9.Location = new Point(231, 10);
                    label10.Location = new Point(250, 10);
                    cmbHourTo.Location = new Point(270, 7);
                    cmbHourTo.Size = new Size(64, 23);
                    label11.Location = new Point(340, 10);
                    cmbMinTo.Location = new Point(363, 7);
                    cmbMinTo.Size = new Size(64, 23);
                    label13.Location = new Point(431, 10);
                    label12.Location = new Point(7, 40);
                    cmbSimpleFrequency.Location = new Point(72, 36);
                    cmbFrequencyUnit.Location = new Point(161, 36);
                    chkSimpleFrequency.Location = new Point(248, 38);
                    btnRegSimpleFrequency.Location = new Point(363, 38);
                    palNotice.Size = new Size(238, 29);
                    btnExportControl.Location = new Point(78, 4);
                    labExportControl.Location = new Point(157, 7);
                    txtFileName.Location = new Point(55, 16);
                    rdoFileFixed.Location = new Point(6, 43);
                    rdoDataFile.Location = new Point(110, 43);
                    rdoDynamicFile.Location = new Point(238, 43);
                    btnDynamicFile.Location = new Point(354, 42);
                    rdoStopSimple.Location = new Point(89, 18);
                    btnFullNotice.Location = new Point(81, 1);
                    pnlClearData.Location = new Point(78, 25);
                    pnlClearData.Size = new Size(277, 28);
                    btnClearData.Location = new Point(3, 3);
                    label2.Location = new Point(96, 5);
                    cmbClearData.Location = new Point(128, 2);
                    pnlFilesaveLimit.Location = new Point(160, 54);
                    pnlFilesaveLimit.Size = new Size(226, 25);
                    label22.Location = new Point(6, 4);
                    txtSaveDays.Location = new Point(66, 1);
                    label23.Location = new Point(146, 5);
                    // The channel buttons here are 41 wide with a 44-pixel step from x=371: 371,
                    // 415, 459, 503 and 547. The last one ends at 547+41=588, so the button row
                    // keeps the same right edge as in the other layouts.
                    btnAddChanel.Location = new Point(371, 4);
                    btnAddChanel.Size = new Size(41, 31);
                    btnInsertChanel.Location = new Point(415, 4);
                    btnInsertChanel.Size = new Size(41, 31);
                    btnDelChannel.Location = new Point(459, 4);
                    btnDelChannel.Size = new Size(41, 31);
                    btnUpChanel.Location = new Point(503, 4);
                    btnUpChanel.Size = new Size(41, 31);
                    btnDownChanel.Location = new Point(547, 4);
                    btnDownChanel.Size = new Size(41, 31);
                    break;
            }
        }
        #endregion
        #region Begining
        /// <summary>
        /// Sorts the channel numbers first, then reads the current address description from
        /// gapReadAddr. If that address uses a CodeSys label, the method looks the label up by its
        /// name and device id. When the lookup has no VarInfo, the method reinitialises the address
        /// panel so the panel does not keep showing a label that no longer resolves.
        /// </summary>
        private void Frm_Load(object sender, EventArgs e)
        {
            SortChannelNumber();
            DataVarInfo info = gapReadAddr.GetAddrInfo(false);
            if (info.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
            {
                CodeSysVarLabel codeSys = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(info.UsedLabelName, info.DevId);
                if (codeSys.VarInfo == null)
                    gapReadAddr.InitialAddrPanel();
            }
        }

        /// <summary>
        /// Gives the clear-data combo its own BindingSource. Controls bound directly to the same
        /// list share one currency position through the form's BindingContext, so without the
        /// wrapper, choosing an item in one combo would move the selection in the other.
        /// </summary>
        private void BandDataSource()
        {
            cmbClearData.DataSource = new BindingSource(DataSources.SampleBitTriCondition, null);
            cmbTrigerCondition.DataSource = DataSources.TriWordCondition;
            // This assignment replaces the one on the line above, so cmbTrigerCondition ends up
            // bound to SampleBitTriCondition.
            cmbTrigerCondition.DataSource = DataSources.SampleBitTriCondition;
        }
        #endregion End Beginning
        #region WholeEvent
        /// <summary>
        /// Subscribes every control handler. Each call adds delegates with +=, so calling this
        /// method a second time would make every handler run twice per event.
        /// </summary>
        private void WholeEventRegisterGate()
        {
            RadioButtonEventRegister();
            CheckBoxEventRegister();
            ButtonEventRegister();
            DataGridViewEventRegister();
            TextBoxEventRegister();
            GeneralAddrPanelEventRegister();
            ComboBoxEventRegister();
        }

        private void RadioButtonEventRegister()
        {
            rdoCycleSimple.CheckedChanged += new EventHandler(CycleSimple_Check);
            rdoTrrigerSimple.CheckedChanged += new EventHandler(TrrigerCollect_Check);
            rdoFixMode.CheckedChanged += new EventHandler(FixSimple_Check);
            // Reacts to the storage-position panel. A check value of 1 shows the dynamic-file
            // option and the save-content panel, and fills default save contents if there are none
            // yet. Any other value hides them again.
            generalStoragePosPanel.ValueChangedEvent += delegate(object sender, EventArgs e)
            {
                if (generalStoragePosPanel.GetCheckValue() == 1)
                {
                    // The notice panel follows the Checked state of the radio button that raised
                    // the event, not the panel's value.
                    palNotice.Visible = (sender as RadioButton).Checked;
                    rdoDynamicFile.Visible = true;
                    pnlSaveContext.Visible = true;
                    if (dataSimpleUnit.SimpleSaveInfoLst.Count == 0)
                    {
                        LoadSaveContentDataSource();
                    }
                }
                else
                {
                    palNotice.Visible = false;
                    rdoDynamicFile.Visible = false;
                    pnlSaveContext.Visible = false;
                    // When the dynamic-file option is hidden while still selected, the selection
                    // moves to rdoDataFile so that no hidden radio button stays chosen. That
                    // change also runs rdoDataFile's handler, which disables txtFileName.
                    if (rdoDynamicFile.Checked)
                    {
                        rdoDataFile.Checked = true;
                    }
                }
            };

            rdoDynamicFile.CheckedChanged += new EventHandler(rdoDynamicFile_Check);
            rdoBit.CheckedChanged += new EventHandler(rdoBit_Check);
            rdoWord.CheckedChanged += new EventHandler(WordBit_Check);
            // This handler only disables the file name box and never enables it. It is enabled
            // again through rdoFileFixed's handler below.
            rdoDataFile.CheckedChanged += new EventHandler(delegate(object sender, EventArgs e)
            {
                if ((sender as RadioButton).Checked)
                {
                    txtFileName.Enabled = false;
                }

            });
            rdoFileFixed.CheckedChanged += new EventHandler(delegate(object sender, EventArgs e)
            {
                // The file name box is editable exactly while the fixed-file option is checked.
                // Unchecking rdoFileFixed disables the box again.
                txtFileName.Enabled = (sender as RadioButton).Checked;
            });
        }


        /// <summary>
        /// Connects each option check box to its handler. These handlers run on both checking and
        /// unchecking.
        /// </summary>
        private void CheckBoxEventRegister()
        {
            chkSimpleCtrl.CheckedChanged += new EventHandler(chkSimpleCtrl_Check);
            chkFullNotice.CheckedChanged += new EventHandler(chkFullNotice_Check);
            chkClearData.CheckedChanged += new EventHandler(chkClearData_Check);
            chkExportControl.CheckedChanged += new EventHandler(chkExportControl_Check);
            chkSimpleFrequency.CheckedChanged += new EventHandler(chkSimpleFrequency_Check);
            chkSimpleCycle.CheckedChanged += new EventHandler(chkSimpleCycle_Check);
            chkContinueAddr.CheckedChanged += new EventHandler(chkContinueAddr_Check);
            chkSetValue.CheckedChanged += new EventHandler(chkSetValue_Check);
            chkSaveTimeLimit.CheckedChanged += new EventHandler(chkSaveTimeLimit_Check);
        }

        /// <summary>
        /// Most buttons are wired to named handlers. The two move buttons instead pass the
        /// save-content grid to PartHelper, which reorders its rows.
        /// </summary>
        private void ButtonEventRegister()
        {
            btnChannelSet.Click += new EventHandler(SwitchChannelSetPage);
            btnSamplectrl.Click += new EventHandler(SimpleCtrl_Click);
            btnRegSimpleFrequency.Click += new EventHandler(SimpleFrequency_Click);
            btnSimpleCycle.Click += new EventHandler(SimpleCycle_Click);
            btnTrrigerReadAddr.Click += new EventHandler(btnReadAddr_Click);
            btnFullNotice.Click += new EventHandler(btnFullNotice_Click);
            btnClearData.Click += new EventHandler(btnClearData_Click);
            btnExportControl.Click += new EventHandler(btnExportControl_Click);
            btnDynamicFile.Click += new EventHandler(btnDynamicFile_Click);
            btnRegValue.Click += new EventHandler(btnRegValue_Click);
            btnUpMove.Click += delegate(object sender, EventArgs e)
            {
                // PartHelper performs the move directly on SimpleSaveInfodgv.
                PartHelper.btnUpMove_Click(SimpleSaveInfodgv);
            };
            btnDownMove.Click += delegate(object sender, EventArgs e)
            {
                PartHelper.btnDownMove_Click(SimpleSaveInfodgv);

            };
            DefaultSort.Click += new EventHandler(btnDefaultSort_Click);
            btnAddChanel.Click += new EventHandler(AddChanel_Click);
            btnDelChannel.Click += new EventHandler(DelChannel_Click);
            btnInsertChanel.Click += new EventHandler(InsertChannel_Click);
            btnUpChanel.Click += new EventHandler(UpChannel_Click);
            btnDownChanel.Click += new EventHandler(DownChannel_Click);
            labExportControl.Click += new EventHandler(LabExportControl_Click);
        }

        /// <summary>
        /// Wires the channel grid's editing, painting, scrolling and focus events. Several of these
        /// keep buttons that are hosted inside the grid in line with the cells.
        /// </summary>
        private void DataGridViewEventRegister()
        {
            SimpleChanelSetdgv.CellValidating += new DataGridViewCellValidatingEventHandler(DgvSampleChannel_CellValidating);
            SimpleChanelSetdgv.CellValueChanged += new DataGridViewCellEventHandler(SimpleChanelSetdgv_CellValueChanged);
            SimpleChanelSetdgv.DataError += new DataGridViewDataErrorEventHandler(SimpleChanelSetdgv_DataError);
            SimpleChanelSetdgv.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(SimpleChanelSetdgv_EditingControlShowing);
            SimpleChanelSetdgv.CellClick += new DataGridViewCellEventHandler(SimpleChanelSetdgv_CellClick);
            SimpleChanelSetdgv.CellEnter += new DataGridViewCellEventHandler(SimpleChanelSetdgv_CellEnter);
            SimpleChanelSetdgv.ColumnWidthChanged += new DataGridViewColumnEventHandler(SimpleChanelSetdgv_ColumnWidthChanged);
            SimpleChanelSetdgv.RowHeightChanged += new DataGridViewRowEventHandler(SimpleChanelSetdgv_RowHeightChanged);
            SimpleChanelSetdgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(SimpleChanelSetdgv_RowPostPaint);
            SimpleChanelSetdgv.Scroll += new ScrollEventHandler(SimpleChanelSetdgv_Scroll);
            SimpleChanelSetdgv.LostFocus += new EventHandler(SimpleChanelSetdgv_LostFocus);
            SimpleChanelSetdgv.BindingContextChanged += SimpleChanelSetdgv_BindingContextChanged;
            SimpleChanelSetdgv.CellEndEdit += new DataGridViewCellEventHandler(SimpleChanelSetdgv_CellEndEdit);
            // DoubleBuffered is a protected property on Control, so it can only be switched on
            // from outside through reflection with BindingFlags.NonPublic. Double buffering cuts
            // flicker when the grid repaints rows and moves its hosted buttons.
            Type dgvType = SimpleChanelSetdgv.GetType();
            PropertyInfo dgvPropertyInfo = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            dgvPropertyInfo.SetValue(SimpleChanelSetdgv, true, null);
            SimpleChanelSetdgv.CellFormatting += new DataGridViewCellFormattingEventHandler(DgvText_CellFormatting);
            SimpleChanelSetdgv.CellParsing += new DataGridViewCellParsingEventHandler(DgvText_CellParsing);
        }

        /// <summary>
        /// Removes Button controls that have been placed into the grid's Controls collection once
        /// the grid loses focus.
        /// </summary>
        private void SimpleChanelSetdgv_LostFocus(object sender, EventArgs e)
        {
            // In continue-address mode every hosted button is removed.
            if (chkContinueAddr.Checked)
            {
                for (int i = 0; i < SimpleChanelSetdgv.Controls.Count; i++)
                {
                    if (SimpleChanelSetdgv.Controls[i] is Button)
                    {
                        SimpleChanelSetdgv.Controls.RemoveAt(i);
                    }
                }
            }
            else
            {
                // In the other mode, a button that has just received focus is kept, so a click
                // that moved focus from the grid to the button can still reach it.
                for (int i = 0; i < SimpleChanelSetdgv.Controls.Count; i++)
                {
                    if (SimpleChanelSetdgv.Controls[i] is Button && !SimpleChanelSetdgv.Controls[i].Focused)
                    {
                        SimpleChanelSetdgv.Controls.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Shifts the buttons hosted in the grid by the scroll distance so they stay over their
        /// cells.
        /// </summary>
        private void SimpleChanelSetdgv_Scroll(object sender, ScrollEventArgs e)
        {
            foreach (Control c in SimpleChanelSetdgv.Controls)
            {
                if (c is Button)
                {
                    Button btn = c as Button;
                    if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) //左右滚动
                    {
                        // Horizontal values are pixel offsets. Scrolling right from 0 to 30 gives
                        // 0-30, which moves each button 30 pixels left.
                        btn.Left += (e.OldValue - e.NewValue);
                    }
                    else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) //上下滚动
                    {
                        // Vertical values are treated as row counts and converted to pixels with
                        // the template row height. For example, scrolling down two rows with
                        // 22-pixel rows moves each button up 44 pixels, which assumes every row
                        // has the template height.
                        btn.Top += SimpleChanelSetdgv.RowTemplate.Height * (e.OldValue - e.NewValue);
                    }
                }
            }
        }
        /// <summary>
        /// Input checks run on every change to the file name, so each keystroke is validated at
        /// once.
        /// </summary>
        private void TextBoxEventRegister()
        {
            txtFileName.TextChanged += delegate(object sender, EventArgs e)
            {
                CheckAbnormalInputs();
            };
        }


        /// <summary>
        /// Unit changes for sampling frequency and cycle, and changes of trigger condition, each go
        /// to their own handler.
        /// </summary>
        private void ComboBoxEventRegister()
        {
            cmbFrequencyUnit.SelectedIndexChanged += new EventHandler(cmbFrequencyUnit_IndexChanged);
            cmbCycleUnit.SelectedIndexChanged += new EventHandler(cmbCycleUnit_IndexChanged);
            cmbTrigerCondition.SelectedIndexChanged += CmbTrigerCondition_SelectedIndexChanged;
        }
        /// <summary>
        /// Handles channels marked as continuous. If any two of them share the same Addr, the
        /// channel list is rebuilt; otherwise only the register addresses are refreshed. When no
        /// channel is continuous, nothing happens.
        /// </summary>
        private void LoadCotinueChannelDisplay()
        {
            // ToList makes a List copy so that FindAll can be used. The channel objects in the
            // copy are the same instances as in the unit.
            var lstChanel = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue);
            if (lstChanel.Count > 0)
            {
                // For example, continuous channels with Addr values 10, 10 and 12 form a group of
                // two at 10, so ReUpdataChannel runs.
                if (lstChanel.GroupBy(i => i.Addr).Where(g => g.Count() > 1).Count() > 0)
                {
                    ReUpdataChannel();
                }
                else
                {
                    UpdataRegAddr(); ;
                }
            }
        }
        /// <summary>
        /// Loads the form from dataSimpleUnit in a set order. Column data sources and each
        /// channel's VarInfo are set before the channel list is loaded, and ReUpdataChannel runs
        /// last, on the loaded channels.
        /// </summary>
        private void SimpleFrmInit()
        {
            LoadChannelSetDataTypeDataSource();
            LoadAllChannelVarInfo();
            LoadSaveContentDataSource();
            GetVarInfoInitialValue();
            GetRadioButtonState();
            LoadReadAddrPanel();
            GetCheckBoxState();
            LoadDataSampleUnitFrmInfo();
            LoadChannelLst();
            PartHelper.AddEvent(tabControl1.Controls);
            ReUpdataChannel();
            #region 智能小数
            // Guarantees an object in wordOrBitVarInfo[1]. The DataFmt reads below and in OnOk
            // depend on it, and the default is a word variable.
            if (wordOrBitVarInfo[1] == null)
            {
                wordOrBitVarInfo[1] = DataVarInfo.WordVar(0);
            }
            DigitalTypes digitalType = GetDigitalType(wordOrBitVarInfo[1]);
            // The DigitalTypes member name must contain an underscore, otherwise strs[1] does not
            // exist. The two parts are then passed in reverse order, with the text after the
            // underscore first.
            string[] strs = digitalType.ToString().Split('_');
            // Sets the decimal-places control from the unit's saved DecimalNum and attaches
            // NudDecimal_ValueChanged to it.
            PartHelper.InitNudIntDec(strs[1], strs[0], null, nudDecimal, -1, dataSimpleUnit.DecimalNum, null, new System.EventHandler(NudDecimal_ValueChanged));
            // Sets the limits of the trigger value box for the same data type and fills it with
            // the saved TrigerValue.
            PartHelper.InitDibMaxAndMin(strs[1], strs[0], txtalarmValue, null, dataSimpleUnit.TrigerValue, 0, -1, dataSimpleUnit.DecimalNum, null, null);
            // Decimal places apply only to trigger sampling on a word variable stored as float.
            // OnOk tests the same condition, so changes to either test need to be matched in the
            // other.
            if (rdoTrrigerSimple.Checked && rdoWord.Checked
                && wordOrBitVarInfo[1].DataFmt == (short)DigitalFmts.Float)
            {
                lblDecimal.Visible = true;
                nudDecimal.Visible = true;
            }
            else
            {
                lblDecimal.Visible = false;
                nudDecimal.Visible = false;
            }
            #endregion
        }
        /// <summary>
        /// Resolves each channel's variable description from its ChannelVarId through the project's
        /// port variable control. Any VarInfo already held by the channel is overwritten.
        /// </summary>
        private void LoadAllChannelVarInfo()
        {
            for (int i = 0; i < dataSimpleUnit.ChannelSetLst.Count; i++)
            {
                dataSimpleUnit.ChannelSetLst[i].VarInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(dataSimpleUnit.ChannelSetLst[i].ChannelVarId);

            }
        }
        /// <summary>
        /// Sets up the two combo box columns of the channel grid with fixed item lists. Each is
        /// bound to a property of the channel object through DataPropertyName.
        /// </summary>
        private void LoadChannelSetDataTypeDataSource()
        {
            BindingList<string> dataStyleSource = new BindingList<string> { "Byte", "Word", "DWord", "DDWord", "String" };
            BindingList<string> CFormatSource = new BindingList<string> { "BCD ", "Hex", "Signed", "Unsigned", "Float" };
            // Turning column generation off keeps the grid to the designer columns, even though
            // the bound objects may have more properties.
            SimpleChanelSetdgv.AutoGenerateColumns = false;
            // Keeps a List copy of the channel set for display. The channel objects are the same
            // instances as in the unit.
            channelDisPlayers = dataSimpleUnit.ChannelSetLst.ToList();
            // The value bound to a cell must match one of these items exactly, otherwise the grid
            // raises DataError, which goes to SimpleChanelSetdgv_DataError.
            Ctype.DataSource = dataStyleSource;
            Ctype.DataPropertyName = "DataStyle";
            Ctype.Name = "Ctype";
            CFormat.DataSource = CFormatSource;
            CFormat.DataPropertyName = "DataFormat";
            CFormat.Name = "CFormat";
        }

        /// <summary>
        /// Binds the save-content grid to the unit's SimpleSaveInfoLst through a BindingSource. An
        /// empty list is filled with defaults, and a list that already has entries is cleaned of
        /// one item kind.
        /// </summary>
        private void LoadSaveContentDataSource()
        {
            BindingSource bin = new BindingSource();
            bin.DataSource = dataSimpleUnit.SimpleSaveInfoLst;
            SimpleSaveInfodgv.AutoGenerateColumns = false;
            SimpleSaveInfodgv.DataSource = bin;
            if (dataSimpleUnit.SimpleSaveInfoLst.Count == 0)
            {
                // Four default entries are added, each already selected, with its Project text
                // taken from this list.
                List<string> lst = new List<string> { "序号", "日期", "时间", "采集数据" };
                for (int i = 0; i < lst.Count; i++)
                {
                    SimpleSaveInfo saveInfo = new SimpleSaveInfo();
                    saveInfo.IsSelect = true;
                    saveInfo.Project = lst[i];
                    dataSimpleUnit.SimpleSaveInfoLst.Add(saveInfo);
                }
            }
            else
            {
                // Matching entries are collected first and removed in a second pass, so the list
                // is not changed while the index loop is still walking it. Null entries are
                // skipped.
                List<SimpleSaveInfo> handleAddress = new List<SimpleSaveInfo>();
                for (int i = 0; i < dataSimpleUnit.SimpleSaveInfoLst.Count; i++)
                {
                    if (dataSimpleUnit.SimpleSaveInfoLst[i] != null)
                    {
                        if (string.Equals(dataSimpleUnit.SimpleSaveInfoLst[i].Project, "地址"))
                        {
                            handleAddress.Add(dataSimpleUnit.SimpleSaveInfoLst[i]);
                        }
                    }
                }


                //移除老版本 “地址”项
                foreach (SimpleSaveInfo item in handleAddress)
                {
                    dataSimpleUnit.SimpleSaveInfoLst.Remove(item);
                }
            }
        }

        /// <summary>
        /// Configures the read-address panel before it is initialised: bit addresses are off,
        /// indirect addresses and label arrays are allowed, and characters are supported.
        /// </summary>
        private void LoadReadAddrPanel()
        {
            gapReadAddr.AllowBit = false;
            gapReadAddr.IsAllowIndirect = true;
            // Indirect addressing is shown only when the unit is not in continue-address mode.
            gapReadAddr.IsDisplayIndirect = !dataSimpleUnit.IsContinueAddr;
            gapReadAddr.IsLabelArray = true;
            gapReadAddr.IsSupportChar = true;
            // The saved read address is loaded only when the panel reports that initialisation
            // succeeded.
            if (gapReadAddr.InitialAddrPanel())
            {
                gapReadAddr.SetAddr(dataSimpleUnit.ReadAddrVarId, GeneralAddrPanelInitData.CreatNew(isOpenFirst, dataSimpleUnit.GetType(), null), 0);
            }
        }
        #endregion End WholeEvent
        #region Event Handlers
        /// <summary>
        /// Applies the form to the unit when OK is pressed. If OkClickCondition fails, the method
        /// returns before anything is written.
        /// </summary>
        protected override void OnOk()
        {
            if (!OkClickCondition()) return;
            // The setters run in a fixed order: variable ids, radio options, read address, unit
            // properties, then the sample table. Only after that is simpleConfig published as
            // SampleCfg.
            SetDataVarId();
            SetRadioProperty();
            SetReadAddr();
            SetDataSampleUnitProperty();
            SetSimpleTableValue();
            SampleCfg = simpleConfig;
            // Uses the same test as the visibility of the decimal controls in SimpleFrmInit. This
            // assignment comes last, so this DecimalNum is the value left in the unit.
            if (rdoTrrigerSimple.Checked && rdoWord.Checked
                && wordOrBitVarInfo[1].DataFmt == (short)DigitalFmts.Float)
            {
                dataSimpleUnit.DecimalNum = (int)nudDecimal.Value;
            }
            else
            {
                // -1 is stored whenever decimal places do not apply. SimpleFrmInit passes this
                // value back when it initialises the decimal control and the trigger value box.
                dataSimpleUnit.DecimalNum = -1;
            }
        }
        #endregion
    }
}
