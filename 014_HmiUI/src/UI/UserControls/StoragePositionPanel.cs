/*
 * Lets the user choose where data is stored (HMI, SD card, U disk or a register-given location)
 * and, for HMI, set up three export-control variables. A caller first runs a LoadStoragePosPanel
 * overload, which hides the SD card and register options, selects a radio button and fills the
 * stored variable infos. Later it reads StoragePos, GetExportVarIdRefs and GetStorePosVarIdRef to
 * save the result. Checked-changed handlers show or hide the related controls and raise
 * StoreTypeChanged when an option becomes selected. The buttons edit addresses through
 * IndirectAddrInfo dialogs, and the label shows the export variables in a TipsForm.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Var;
using Hmi.Units.CommUI.SettingForms.SetAddress;
using Hmi.UI.Forms.General;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI.UI.UserControls
{
    public partial class StoragePositionPanel : UserControl
    {
        #region 定义变量
        /// <summary>
        /// 存储位置选择改变
        /// </summary>
        public EventHandler StoreTypeChanged;

        //存储位置
        private DataVarInfo storePosVarInfo = null;
        //导出控制变量
        private DataVarInfo[] exportVarInfos = new DataVarInfo[3];
        //用来显示4种存储位置选项
        public int StoragePos {
            get {
                // && binds tighter than ?:, so this yields 1 for HMI, 2 only for a visible and
                // checked SD card, 3 for U disk, and 4 otherwise, which covers the register option
                // and a checked but hidden SD card.
                return rdoHMI.Checked ? 1 : rdoSDCard.Checked && rdoSDCard.Visible ? 2 : rdoUDisk.Checked ? 3 : 4;
            }
        }

        /// <summary>
        /// Set by the LoadStoragePosPanel overloads and passed on to TipsForm when the export label
        /// is clicked.
        /// </summary>
        private int type = 0;
        #endregion 定义变量  

        public StoragePositionPanel()
        {
            InitializeComponent();
            ResetUIByLanguager();

            LanguageHelper.Ins.SetControlLaunguage(this);
            // Handlers are attached after InitializeComponent, so the designer's rdoHMI.Checked =
            // true raises no event. Later loads that set Checked do raise StoreTypeChanged.
            rdoHMI.CheckedChanged += RdoHMI_CheckedChanged;
            // The radio buttons share one TableLayoutPanel and uncheck each other, so each switch
            // fires CheckedChanged twice; checking Checked lets the event fire once, for the newly
            // selected option.
            rdoUDisk.CheckedChanged += (sender, e) =>
            {
                if (rdoUDisk.Checked)
                {
                    StoreTypeChanged?.Invoke(sender, e);
                }
            };
            rdoStorageReg.CheckedChanged += RdoStorageReg_CheckedChanged;

            btnStorageReg.Click += BtnStorageReg_Click;
            chkHMIExport.CheckedChanged += ChkHMIExport_CheckedChanged;
            btnHMIExport.Click += BtnHMIExport_Click;

            lblHMIExport.MouseClick += LblHmiExport_MouseClick;
            btnStorageReg.AutoEllipsis = true;
            btnHMIExport.AutoEllipsis = true;
        }

        #region UI

        /// <summary>
        /// For en-US and ru-RU the export button and label move 30 px right (84 to 114, 190 to
        /// 220); any other language keeps the designer positions.
        /// </summary>
        private void ResetUIByLanguager()
        {
            var language = LanguageHelper.Ins.GetLanguage();
            switch (language) {
                case "en-US":
                    btnHMIExport.Location = new Point(114, 1);
                    lblHMIExport.Location = new Point(220, 6);
                    break;
                case "ru-RU":
                    btnHMIExport.Location = new Point(114, 1);
                    lblHMIExport.Location = new Point(220, 6);
                    break;
                default:
                    btnHMIExport.Location = new Point(84, 1);
                    lblHMIExport.Location = new Point(190, 6);
                    break;
            }
        }

        #endregion

        #region 对外接口
        /// <summary>
        /// Any pos other than 1 selects U disk. This overload leaves storePosVarInfo and
        /// btnStorageReg untouched.
        /// </summary>
        public void LoadStoragePosPanel(int pos, DataVarIdRef[] exportVars, int type)
        {
            InitStoragePanel();

            if (pos == 1)
                rdoHMI.Checked = true;
            else
                rdoUDisk.Checked = true;

            // exportVars must be non-null with a non-null first element. Export control starts
            // ticked only when HMI is selected and the first variable is set.
            chkHMIExport.Checked = rdoHMI.Checked && !exportVars[0].IsEmpty;
            // At most three entries are copied. An empty entry keeps the info from an earlier
            // load, or falls back to WordVar(i) if there is none.
            for (int i = 0; i < exportVars.Length; i++) {
                if (i == 3) {
                    break;
                }
                if (!exportVars[i].IsEmpty)
                    exportVarInfos[i] = exportVars[i].VarInfo;
                if (exportVarInfos[i] == null)
                    exportVarInfos[i] = DataVarInfo.WordVar(i);
            }

            btnHMIExport.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(exportVarInfos[0]);
            this.type = type;
        }

        public void LoadStoragePosPanel(int pos, DataVarIdRef storageVar, DataVarIdRef[] exportVars, int type = 0)
        {
            InitStoragePanel();

            // InitStoragePanel has just hidden rdoSDCard, so pos 2 fails the Visible test and,
            // like 0 or 4, ends in the last branch.
            if (pos == 1)
                rdoHMI.Checked = true;
            else if (pos == 2 && rdoSDCard.Visible)
                rdoSDCard.Checked = true;
            else if (pos == 3)
                rdoUDisk.Checked = true;
            else rdoStorageReg.Checked = true;

            // A null or empty storageVar keeps the previous storePosVarInfo. Only when none exists
            // does the WordVar(0) default apply.
            if (storageVar != null && !storageVar.IsEmpty)
                storePosVarInfo = storageVar.VarInfo;
            if (storePosVarInfo == null)
                storePosVarInfo = DataVarInfo.WordVar(0);
            btnStorageReg.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(storePosVarInfo);

            chkHMIExport.Checked = rdoHMI.Checked && !exportVars[0].IsEmpty;
            for (int i = 0; i < exportVars.Length; i++) {
                if (i == 3) {
                    break;
                }
                if (!exportVars[i].IsEmpty)
                    exportVarInfos[i] = exportVars[i].VarInfo;
                if (exportVarInfos[i] == null)
                    exportVarInfos[i] = DataVarInfo.WordVar(i);
            }

            btnHMIExport.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(exportVarInfos[0]);
            this.type = type;
        }

        /// <summary>
        /// Always returns three refs; they are filled only when HMI and export control are both
        /// checked. The control name and window number are written into the panel's own
        /// exportVarInfos objects, so they stay on them after the call.
        /// </summary>
        public DataVarIdRef[] GetExportVarIdRefs(string ctrlName, int winNo)
        {
            DataVarIdRef[] exportVarIdRefs = DataVarIdRef.NewRefs(3);

            if (rdoHMI.Checked && chkHMIExport.Checked) {
                for (int i = 0; i < exportVarInfos.Length; i++) {
                    exportVarInfos[i].CtrlName = ctrlName;
                    exportVarInfos[i].WinNo = (ushort)winNo;
                    exportVarIdRefs[i].VarInfo = exportVarInfos[i];
                    if (exportVarIdRefs[i].VarInfo.OffsetDataVar != null) {
                        exportVarIdRefs[i].VarInfo.OffsetDataVar.CtrlName = ctrlName;
                        exportVarIdRefs[i].VarInfo.OffsetDataVar.WinNo = (ushort)winNo;
                    }
                }
            }

            return exportVarIdRefs;
        }

        /// <summary>
        /// 获取存储位置寄存器
        /// </summary>
        /// <returns></returns>
        public DataVarIdRef GetStorePosVarIdRef(string ctrlName, int winNo)
        {
            // A blank ref is returned unless the register option is checked.
            DataVarIdRef storePosVarIdRef = new DataVarIdRef();
            if (rdoStorageReg.Checked) {
                storePosVarIdRef.VarInfo = storePosVarInfo;
                storePosVarIdRef.VarInfo.CtrlName = ctrlName;
                storePosVarIdRef.VarInfo.WinNo = (ushort)winNo;
                if (storePosVarIdRef.VarInfo.OffsetDataVar != null) {
                    storePosVarIdRef.VarInfo.OffsetDataVar.CtrlName = ctrlName;
                    storePosVarIdRef.VarInfo.OffsetDataVar.WinNo = (ushort)winNo;
                }
            }
            return storePosVarIdRef;
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// Runs at the start of every load, so only HMI and U disk remain visible. The description
        /// text is swapped for the translated two-option form.
        /// </summary>
        private void InitStoragePanel()
        {
            rdoSDCard.Visible = false;
            rdoStorageReg.Visible = false;

            lblStorageDesc.Text = LanguageHelper.Ins.GetValueFromText("1: HMI 3: U盘");
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// The export panel needs HMI selected; the button and label also need the checkbox ticked.
        /// ChkHMIExport_CheckedChanged repeats this rule.
        /// </summary>
        private void RdoHMI_CheckedChanged(object sender, EventArgs e)
        {
            pnlHMIExport.Visible = rdoHMI.Checked;
            btnHMIExport.Visible = rdoHMI.Checked && chkHMIExport.Checked;
            lblHMIExport.Visible = rdoHMI.Checked && chkHMIExport.Checked;
            if (rdoHMI.Checked) {
                StoreTypeChanged?.Invoke(sender, e);
            }
        }

        private void RdoStorageReg_CheckedChanged(object sender, EventArgs e)
        {
            btnStorageReg.Visible = rdoStorageReg.Checked;
            lblStorageDesc.Visible = rdoStorageReg.Checked;
            if (rdoStorageReg.Checked) {
                StoreTypeChanged?.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Type and format are locked in the dialog. Only OK replaces storePosVarInfo and the
        /// button text; cancel keeps both.
        /// </summary>
        private void BtnStorageReg_Click(object sender, EventArgs e)
        {
            using (var frm = new IndirectAddrInfo(storePosVarInfo, 0)) {
                frm.TypeEnabled = false;
                frm.FormatEnabled = false;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    storePosVarInfo = frm.IndirectVarInfo;
                    btnStorageReg.Text = frm.BtnName;
                }
            }
        }

        private void ChkHMIExport_CheckedChanged(object sender, EventArgs e)
        {
            btnHMIExport.Visible = rdoHMI.Checked && chkHMIExport.Checked;
            lblHMIExport.Visible = rdoHMI.Checked && chkHMIExport.Checked;
        }

        /// <summary>
        /// On OK, GetDataVars builds exportVarInfos.Length (three) variables from the chosen start
        /// address. The button shows the label name when the first one uses a user or system label,
        /// and the dialog's BtnName otherwise.
        /// </summary>
        private void BtnHMIExport_Click(object sender, EventArgs e)
        {
            using (var frm = new IndirectAddrInfo(exportVarInfos[0], 0)) {
                frm.IsLabelArray = true;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {

                    exportVarInfos = ProjectControl.Instance.ProjectPortVarControl.GetDataVars(exportVarInfos.Length, frm.IndirectVarInfo, true);

                    if (exportVarInfos[0].UsedLabelType == LabelUsedType.UsedUserLabel || exportVarInfos[0].UsedLabelType == LabelUsedType.UsedSystemLabel)
                        btnHMIExport.Text = exportVarInfos[0].UsedLabelName;
                    else
                        btnHMIExport.Text = frm.BtnName;
                }
            }
        }

        /// <summary>
        /// The form opens modally at the label's top-right corner, converted to screen coordinates.
        /// It gets the current export variables and the type from the last load.
        /// </summary>
        private void LblHmiExport_MouseClick(object sender, MouseEventArgs e)
        {
            using (var frm = new TipsForm(exportVarInfos, type)) {
                var pos = new Point(lblHMIExport.Right, lblHMIExport.Top);
                frm.Location = this.PointToScreen(pos);
                frm.ShowDialog();
            }
        }

        #endregion
    }
}
