/*
 * Dialog for creating, editing or copying a user address label made of a name, a description and
 * an address chosen in the embedded address panel. Each constructor picks a working label and a
 * mode (1 new, 2 edit, 3 copy). SetRadioButton then maps the label's data type to one of three
 * radio buttons, and SetAddrPanel loads the panel with the type list for the checked button.
 * Switching buttons reloads the panel. It keeps the label's address when its register type suits
 * the new mode and resets it otherwise. On OK the name is required, and SaveDataVarLabel either
 * adds the label through the project's port variable control (new and copy) or rewrites the stored
 * label's name, description and address (edit); a failure sets DialogResult to None so the dialog
 * stays open.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using System;
using System.Windows.Forms;

namespace Hmi.Informationize.MQTT
{
    /// <summary>
    /// 此窗体已经废弃，改用AddPublishlabelDialog
    /// </summary>
    [Obsolete("此窗体已经废弃，改用AddPublishlabelDialog")]
    public partial class AddLabelDialog : HMIBaseForm
    {
        #region 封装变量
        /// <summary>
        ///当前状态
        /// </summary>
        private int formmode;

        /// <summary>
        /// 当前标签对象
        /// </summary>
        private DataVarLabel currentLabel;
        /// <summary>
        /// Working label: in edit mode it is the caller's own object, in copy mode a deep copy, and
        /// in new mode a fresh label with a default address.
        /// </summary>
        public DataVarLabel CurrentLabel
        {
            get
            {
                return currentLabel;
            }
            set
            {
                currentLabel = value;
            }
        }
        /// <summary>
        /// Used only by GetDatatyeps to look up a register's data type from its database id and
        /// register type.
        /// </summary>
        private ProjectDataBase ProjectDataBase;
        #endregion
        #region 构造函数
        /// <summary>
        /// 新增模式
        /// </summary>
        public AddLabelDialog()
        {
            InitializeComponent();

            // Only this constructor disables the apply button.
            btnApply.Enabled = false;

            this.ProjectDataBase = new ProjectDataBase();

            // The starting address is register type 0, address 0, with no offset variable.
            DataVarInfo dv = new DataVarInfo { RegType = 0, Addr = 0, OffsetVarID = DataVarId.NullID }; ;
            // Only new mode turns off label use in the address panel; the designer enables it and
            // the other constructor leaves it as set there.
            this.generalAddrPanel.IsAllowUseLabel = false;
            this.CurrentLabel = new DataVarLabel(string.Empty, dv);

            // Order matters: SetAddrPanel reads which button is checked to choose the type list.
            // Setting Checked may also fire a CheckedChanged handler that loads the panel;
            // SetAddrPanel then clears and reloads it.
            this.SetRadioButton();
            this.SetAddrPanel();
            this.formmode = 1;//新增模式
        }
        /// <summary>
        /// 编辑模式
        /// </summary>
        /// <param name="dataVarlabel">复制或者修改状态下传入原标签</param>
        public AddLabelDialog(DataVarLabel dataVarlabel, bool iscopymode)
        {
            InitializeComponent();

            this.ProjectDataBase = new ProjectDataBase();

            // A null label falls back to new mode with the same default address as the
            // parameterless constructor.
            if (dataVarlabel == null)
            {
                DataVarInfo dv = new DataVarInfo { RegType = 0, Addr = 0, OffsetVarID = DataVarId.NullID }; ;
                this.CurrentLabel = new DataVarLabel(string.Empty, dv);
                this.formmode = 1;//新增模式
            }
            else
            {
                if (iscopymode == false)
                {
                    // Edit mode keeps the caller's object, so its LabelName is the key
                    // SaveDataVarLabel uses to find the stored label.
                    this.CurrentLabel = dataVarlabel;
                    this.txtLabelName.Text = dataVarlabel.LabelName;
                    this.txtDescription.Text = dataVarlabel.Description;
                    this.formmode = 2;//编辑模式
                }
                else
                {
                    // Copy mode deep-copies the label by binary serialization, so edits go to the
                    // copy, which is later added as a new label.
                    this.CurrentLabel = SerializableHelper.DeepCopyByBinary<DataVarLabel>(dataVarlabel);
                    this.txtLabelName.Text = dataVarlabel.LabelName;
                    this.txtDescription.Text = dataVarlabel.Description;
                    this.formmode = 3;//复制模式
                }
            }

            this.SetRadioButton();
            this.SetAddrPanel();
        }
        #endregion
        /// <summary>
        /// Maps DataType to a button: Bit to bit; Byte, Word, DWord and DDWord to word; String and
        /// Bytes to string; a null address to bit; any other type to word. The string button is
        /// hidden in the designer, so a string label checks a button the user cannot see.
        /// </summary>
        private void SetRadioButton()
        {
            DataVarInfo dv = CurrentLabel.DataVar;
            if (dv == null)
            {
                this.rdbBitMode.Checked = true;
                return;
            }
            //位类型
            if (dv.DataType == (int)VarDataTypes.Bit)
            {
                this.rdbBitMode.Checked = true;
            }
            else if (dv.DataType == (int)VarDataTypes.Byte)
            {
                this.rdbWordMode.Checked = true;
            }
            else if (dv.DataType == (int)VarDataTypes.Word)
            {
                this.rdbWordMode.Checked = true;
            }
            else if (dv.DataType == (int)VarDataTypes.DWord)
            {
                this.rdbWordMode.Checked = true;
            }
            else if (dv.DataType == (int)VarDataTypes.DDWord)
            {
                this.rdbWordMode.Checked = true;
            }
            else if (dv.DataType == (int)VarDataTypes.String)
            {
                this.rdbString.Checked = true;
            }
            else if (dv.DataType == (int)VarDataTypes.Bytes)
            {
                this.rdbString.Checked = true;
            }
            else

                this.rdbWordMode.Checked = true;
        }

        /// <summary>
        /// 填充地址设置面板
        /// </summary>
        private void SetAddrPanel()
        {
            //设置基本属性
            this.txtLabelName.Text = this.CurrentLabel.LabelName;
            this.txtDescription.Text = this.CurrentLabel.Description;
            // The panel is cleared before its type list changes; InitialAddrPanel rebuilds it for
            // the new list, then SetAddrPanel fills in the label's address. If no button is
            // checked, the previous type list stays.
            this.generalAddrPanel.Clear();
            DataVarInfo dv = CurrentLabel.DataVar;

            if (rdbBitMode.Checked)
            {
                //bit
                this.generalAddrPanel.DataTypeAttributes = "Bit";
            }
            else if (rdbWordMode.Checked)
            {
                this.generalAddrPanel.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            }
            else if (rdbString.Checked)
            {
                this.generalAddrPanel.DataTypeAttributes = "String,Word,DWord,DDWord";
            }
            this.generalAddrPanel.InitialAddrPanel();
            this.generalAddrPanel.SetAddrPanel(this.CurrentLabel.DataVar, null, null);
        }

        /// <summary>
        /// An empty name shows a message, and DialogResult None keeps the dialog open instead of
        /// closing it.
        /// </summary>
        protected override void OnOk()
        {
            if (string.IsNullOrEmpty(txtLabelName.Text))
            {
                MessageBox.Show("标签名称不能为空");
                this.DialogResult = DialogResult.None;
                return;
            }
            SaveDataVarLabel();
        }
        //保存标签
        private void SaveDataVarLabel()
        {
            //对标签本身进行添加
            if (this.formmode == 1)
            {
                //重新命名
                this.CurrentLabel.LabelName = this.txtLabelName.Text;
                this.CurrentLabel.Description = this.txtDescription.Text;
                this.CurrentLabel.DataVar = this.generalAddrPanel.GetAddrInfo(false);
                //发起新增请求
                string ErrInfo;
                // AddNewUserLabel reports failure through its return value, with the message in
                // ErrInfo; on failure the dialog stays open so the name or address can be
                // corrected.
                bool result = ProjectControl.Instance.ProjectPortVarControl.AddNewUserLabel(out ErrInfo, this.CurrentLabel);
                if (!result)
                {
                    MessageBox.Show(ErrInfo);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            //修改标签属性
            else if (this.formmode == 2)
            {
                //名称改变了就修改
                if (this.txtLabelName.Text != this.CurrentLabel.LabelName)
                {
                    // The last argument tells ChangeLabelAttribute which attribute the text
                    // replaces: 0 for the name, 1 for the description.
                    ProjectControl.Instance.ProjectPortVarControl.ChangeLabelAttribute(CurrentLabel.LabelName, this.txtLabelName.Text, out _, 0);
                }
                //修改描述符
                if (this.txtDescription.Text != this.CurrentLabel.Description)
                {
                    ProjectControl.Instance.ProjectPortVarControl.ChangeLabelAttribute(CurrentLabel.LabelName, this.txtDescription.Text, out _, 1);
                }
                // The address is written back on every edit, changed or not, for the label found
                // by CurrentLabel.LabelName.
                ProjectControl.Instance.ProjectPortVarControl.ChangeLabelAttribute(CurrentLabel.LabelName, this.generalAddrPanel.GetAddrInfo(false));

            }
            else if (this.formmode == 3)
            {
                //重新命名
                this.CurrentLabel.LabelName = this.txtLabelName.Text;
                this.CurrentLabel.Description = this.txtDescription.Text;
                // From here, copy mode saves exactly as new mode does, working on the deep copy.
                this.CurrentLabel.DataVar = this.generalAddrPanel.GetAddrInfo(false);
                //发起新增请求
                string ErrInfo;
                if (!ProjectControl.Instance.ProjectPortVarControl.AddNewUserLabel(out ErrInfo,this.CurrentLabel))
                {
                    MessageBox.Show(ErrInfo);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs only when the word button becomes checked. The label's address is kept when dv is
        /// null or its register type lies from Word up to, but not including, String in the enum's
        /// order. Otherwise the panel is reset to an empty address through SetAddr with a new
        /// DataVarIdRef.
        /// </summary>
        private void rdbWordMode_CheckedChanged(object sender, EventArgs e)
        {
            //编辑模式下自动进行类型转换
            if (rdbWordMode.Checked)
            {
                DataVarInfo dv = this.CurrentLabel.DataVar;
                //曾经是字类型：
                if (dv == null || GetDatatyeps(dv.DBId, dv.RegType) >= VarDataTypes.Word &&
                    GetDatatyeps(dv.DBId, dv.RegType) < VarDataTypes.String)
                {
                    this.generalAddrPanel.Clear();
                    this.generalAddrPanel.DataTypeAttributes = "Byte,Word,DWord,DDWord";
                    this.generalAddrPanel.InitialAddrPanel();
                    this.generalAddrPanel.SetAddrPanel(this.CurrentLabel.DataVar, null, null);
                }
                else
                {
                    this.generalAddrPanel.Clear();
                    this.generalAddrPanel.DataTypeAttributes = "Byte,Word,DWord,DDWord";
                    this.generalAddrPanel.InitialAddrPanel();
                    this.generalAddrPanel.SetAddr(new DataVarIdRef(), null, 0);
                }
            }
        }

        /// <summary>
        /// Same pattern for bit mode: the address is kept only when dv is null or its register type
        /// equals Bit. Otherwise the panel starts from an empty address with only Bit allowed.
        /// </summary>
        private void rdbBitMode_CheckedChanged(object sender, EventArgs e)
        {
            //编辑模式下自动进行类型转换
            if (rdbBitMode.Checked)
            {
                DataVarInfo dv = this.CurrentLabel.DataVar;
                //曾经是位类型：
                if (dv == null || GetDatatyeps(dv.DBId, dv.RegType) == VarDataTypes.Bit)
                {
                    this.generalAddrPanel.Clear();
                    this.generalAddrPanel.DataTypeAttributes = "Bit";
                    this.generalAddrPanel.InitialAddrPanel();
                    this.generalAddrPanel.SetAddrPanel(this.CurrentLabel.DataVar, null, null);
                }
                else
                {
                    this.generalAddrPanel.Clear();
                    this.generalAddrPanel.DataTypeAttributes = "Bit";
                    this.generalAddrPanel.InitialAddrPanel();
                    this.generalAddrPanel.SetAddr(new DataVarIdRef(), null, 0);
                }
            }
        }

        /// <summary>
        /// Same pattern for string mode: the address is kept only when dv is null or its register
        /// type is String, even though Word, DWord and DDWord are also offered.
        /// </summary>
        private void rdbString_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbString.Checked)
            {
                DataVarInfo dv = this.CurrentLabel.DataVar;
                //曾经是字符串类型：
                if (dv == null || GetDatatyeps(dv.DBId, dv.RegType) == VarDataTypes.String)
                {
                    this.generalAddrPanel.Clear();
                    this.generalAddrPanel.DataTypeAttributes = "String,Word,DWord,DDWord";
                    this.generalAddrPanel.InitialAddrPanel();
                    this.generalAddrPanel.SetAddrPanel(this.CurrentLabel.DataVar, null, null);
                }
                else
                {
                    this.generalAddrPanel.Clear();
                    this.generalAddrPanel.DataTypeAttributes = "String,Word,DWord,DDWord";
                    this.generalAddrPanel.InitialAddrPanel();
                    this.generalAddrPanel.SetAddr(new DataVarIdRef(), null, 0);
                }
            }
        }

        /// <summary>
        /// Returns the type of the register itself, not the label's DataType that SetRadioButton
        /// reads, so the two checks can disagree for one label.
        /// </summary>
        private VarDataTypes GetDatatyeps(int dbid, int regtype)
        {
            return this.ProjectDataBase.GetRegDataTypeEnum(dbid, regtype);
        }
    }
}
