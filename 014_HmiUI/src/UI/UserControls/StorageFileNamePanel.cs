/*
 * Lets the user pick how a storage file is named: a fixed name typed in the text box, a date-based
 * name, or a name taken from a register variable chosen through a dialog. NameStyle reports the
 * choice as 1, 2 or 3. LoadStorageFilePanel fills the controls from saved settings, and
 * GetNameVarIdRef reads the variable reference back. The radio handlers keep the text box and
 * variable button in step with the selection, and Validating rejects bad names by restoring the
 * last accepted one.
 */
using Hmi.BaseTool;
using Hmi.Project.Var;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Hmi.Project.Control;
using Hmi.Units.CommUI.SettingForms.SetAddress;
using System.IO;

namespace Hmi.UI.UI.UserControls
{
    public partial class StorageFileNamePanel : UserControl
    {
        /// <summary>
        /// Last accepted file name. Validation restores this value when the user's input is
        /// rejected.
        /// </summary>
        private string originFileName;

        public string FileName { get => txtFileName.Text; }
        public int NameStyle { get { return rdoFileFix.Checked ? 1 : (rdoFileDate.Checked ? 2 : 3); } }

        /// <summary>
        /// Variable for the register-named mode. It is kept between loads, so an empty reference
        /// passed to LoadStorageFilePanel leaves the earlier value in place.
        /// </summary>
        private DataVarInfo nameVarInfo = null;

        public StorageFileNamePanel()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);

            txtFileName.Validating += TxtFileName_Validating;
            rdoFileFix.CheckedChanged += RdoFile_CheckedChanged;
            rdoFileDate.CheckedChanged += RdoFile_CheckedChanged;
            rdoFileVar.CheckedChanged += RdoFile_CheckedChanged;
            btnFileVar.Click += BtnFileVar_Click;
            btnFileVar.AutoEllipsis = true;
        }

        public void LoadStorageFilePanel(int style, string name, DataVarIdRef nameVarIdRef)
        {
            // Any style other than 2 or 3, such as 0, falls back to the fixed-name option.
            if (style == 1) rdoFileFix.Checked = true;
            else if (style == 2) rdoFileDate.Checked = true;
            else if (style == 3) rdoFileVar.Checked = true;
            else rdoFileFix.Checked = true;

            txtFileName.Text = name;
            originFileName = name;

            if (!nameVarIdRef.IsEmpty) nameVarInfo = nameVarIdRef.VarInfo;
            // With no variable yet, the button shows the name of the DataVarInfo.StringVar(0)
            // default.
            if (nameVarInfo == null) nameVarInfo = DataVarInfo.StringVar(0);
            btnFileVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(nameVarInfo);
        }

        public DataVarIdRef GetNameVarIdRef(string ctrlName, int winNo)
        {
            var idRef = new DataVarIdRef();

            // In the other two modes the returned reference stays empty.
            if (rdoFileVar.Checked)
            {
                idRef.VarInfo = nameVarInfo;
                // Stamps the owning control name and window number onto the variable and any
                // offset variable.
                idRef.VarInfo.CtrlName = ctrlName;
                idRef.VarInfo.WinNo = (ushort)winNo;
                if(idRef.VarInfo.OffsetDataVar != null)
                {
                    idRef.VarInfo.OffsetDataVar.CtrlName = ctrlName;
                    idRef.VarInfo.OffsetDataVar.WinNo = (ushort)winNo;
                }
            }

            return idRef;
        }

        /// <summary>
        /// 更新是否是U盘
        /// </summary>
        public void UpdatePanel(bool isUDisk)
        {
            // Moves the selection off the register option before hiding it, so no hidden option
            // stays selected.
            if(isUDisk && rdoFileVar.Checked)
            {
                rdoFileFix.Checked = true;
            }

            rdoFileVar.Visible = !isUDisk;
        }

        private void TxtFileName_Validating(object sender, CancelEventArgs e)
        {

            if (string.IsNullOrEmpty(txtFileName.Text))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("文件名不可以为空，请重新输入"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtFileName.Text = originFileName;
            }
            else if (txtFileName.Text.Length > 200)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("文件名长度不可超过200，请重新输入"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtFileName.Text = originFileName;
            }
            else
            {
                // For example, "a/b" finds '/' at index 1 and reports [/].
                var i = txtFileName.Text.IndexOfAny(Path.GetInvalidFileNameChars());
                if (i > -1 && i < txtFileName.Text.Length)
                {
                    MessageBox.Show(string.Format("{0} [{1}]", LanguageHelper.Ins.GetValueFromText("检测到非法字符"), txtFileName.Text[i]),
                        LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtFileName.Text = originFileName;
                }
                else
                {
                    originFileName = txtFileName.Text;
                }
            }
        }

        private void RdoFile_CheckedChanged(object sender, EventArgs e)
        {
            // Handles both the checked and unchecked radio and recomputes from all options, so
            // event order does not matter.
            txtFileName.Enabled = rdoFileFix.Checked;
            btnFileVar.Visible = rdoFileVar.Checked;
        }

        private void BtnFileVar_Click(object sender, EventArgs e)
        {
            using (var setForm = new IndirectAddrInfo(nameVarInfo, 2))
            {
                // A cancelled dialog leaves the current variable and button text unchanged.
                if (setForm.ShowDialog() == DialogResult.OK)
                {
                    nameVarInfo = setForm.IndirectVarInfo;
                    btnFileVar.Text = setForm.BtnName;
                }
            }
        }
    }
}
