/*
 * Runs the property dialog for a drop-down menu unit. On load the Set* methods copy the unit's
 * position, object, display, notice and security settings into the controls. OnOk validates,
 * writes them back through the matching Get* methods, and recomputes the unit's minimum size.
 * OnApply does the same, then hands a deep copy to the update delegate and repaints the canvas
 * around the unit. The menu-mode combo switches the image and colour controls between the two menu
 * styles, and the content radio buttons choose between a user-edited item grid and a fixed
 * three-item command menu.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules.Units.DropDownMenu;
using Hmi.Project.Modules;
using Hmi.Project.Res;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Service.Database;
using Hmi.UI.UserControls;
using Hmi.OBVITEC.Core.Tool;
using OfficePickers.ColorPicker;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.DropDownMenu
{
    public partial class DropDownMenuForm : HMIBaseForm
    {
        private DropDownMenuUnit dropDownMenu;
        /// <summary>
        /// Binding list shown in dgvMenuInfo; SetObject refills it from the unit's MenuInfo, and
        /// GetObject turns it back into an array when content mode is 0.
        /// </summary>
        private BindingList<MenuContontLst> tempInfo = new BindingList<MenuContontLst>();
        private List<StringStyle> tempStyle = new List<StringStyle>();

        private List<PrjDev> pointDevices;
        private ResIdRef[] picKey = new ResIdRef[3];
        private ResIdRef[] picKeyDefault = new ResIdRef[3];
        private ResIdRef picKeyQ;
        private ResIdRef picKeyQDefault;
        private List<ResImageConfig> resImgCfgs = new List<ResImageConfig>();
        /// <summary>
        /// Numeric type used to format item values in the grid. SetObject resets it to Float_32Bit
        /// and then replaces it only if the read address's type-and-format text parses as a
        /// DigitalTypes name.
        /// </summary>
        private DigitalTypes digitalType = DigitalTypes.Float_32Bit;
        private int increaseValue = 1;
        private bool isOnValidating = false;
        bool alreadyLimit = false;
        bool alreadyAllow = false;
        string lastText = string.Empty;

        Dictionary<Button, int[]> btnInfo = new Dictionary<Button, int[]>() { };
        public DropDownMenuUnit DropDownMenu
        {
            get { return dropDownMenu; }
            set { dropDownMenu = value; }
        }

        public DropDownMenuControl ctrl;

        private TableLayoutPanel tlpBack;
        private TableLayoutPanel tlpSecurity;
        private TableLayoutPanel tlpNotify;
        private TableLayoutPanel tlpObject;
        private TableLayoutPanel tlpBase;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private GroupBox groupBox7;
        private GroupBox gpContentEdit;
        private Button rtbDown;
        private Button rtbUp;
        private DataGridView dgvMenuInfo;
        private CheckBox chkMultiLangs;
        private ComboBox cmbPopMode;
        private Label label4;
        private ComboBox cmbMenuNum;
        private Label label3;
        private GroupBox groupBox2;
        private GeneralAddrPanel dvRead;
        private GroupBox groupBox5;
        private GroupBox groupBox4;
        private ComboBoxColorPicker cbcpFrameColor;
        private Label labFrameColor;
        private ComboBoxColorPicker cbcpBgColor;
        private Label labBgColor;
        private ComboBoxColorPicker cbcpSelectColor;
        private Label label7;
        private ComboBox cmbIndexMark;
        private Label label10;
        private Button rtbCopy;
        private ComboBox cmbMenuMode;
        private Label label11;
        private Panel panelFont;
        private SecurityPanel securityPanel;
        private LocationPanel localPanel;
        private ControlDescPanel ctrlDescPanel;
        private RadioButton rbContentEdit;
        private RadioButton rbCmd;
        private ComboBox cmbDevice;
        private Label label1;
        private Panel panelCmd;
        private Label label2;
        private ComboBox cmbCmd;
        private Panel panel1;
        private Panel panelIndex;
        private Panel panel3;
        private Panel panel2;
        private Panel panel4;
        private StringStylePanel sspMarkStyle;
        private NoticePanel npErrorNotify;
        private Button btnBg0;
        private Button btnBg1;
        private Button btnAStatus1;
        private Button btnAStatus0;
        private Panel panelMenuMode0;
        private Panel panelMenuMode1;
        private Panel panel5;
        private TextBox txtSize;
        private TextBox txtType;
        private TextBox txtName;
        private Label lblSize;
        private Label lblType;
        private Label lblName;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        private Label lblDecimal;
        private NumericUpDown nudDecimal;
        private DataGridViewTextBoxColumn Index;
        private DataGridViewTextBoxColumn Value;
        private DataGridViewTextBoxColumn Content;
        private IContainer components = null;

        /// <summary>
        /// When isoncreat is false, PartHelper.UpdateEvent is run on the form. The three group
        /// boxes get a paint handler that draws them in the title group style.
        /// </summary>
        public DropDownMenuForm(DropDownMenuUnit dropDownMenu, UpdatePropertyDel del, bool isoncreat)
        {
            this.dropDownMenu = dropDownMenu;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.Load += Form_load;
            this.updatePropertyDel = del;
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }

            groupBox2.Paint += new PaintEventHandler((s, e) => { GrpHelper.Paint(groupBox2, GroupStyle.Title); });
            groupBox4.Paint += new PaintEventHandler((s, e) => { GrpHelper.Paint(groupBox4, GroupStyle.Title); });
            groupBox5.Paint += new PaintEventHandler((s, e) => { GrpHelper.Paint(groupBox5, GroupStyle.Title); });
        }

        /// <summary>
        /// Fills the controls in a fixed order on load. OnOk reads them back through the matching
        /// Get methods.
        /// </summary>
        private void Form_load(object sender, EventArgs e)
        {
            SetPosition();
            SetObject();
            SetDisplay();
            SetNotice();
            SetSecurity();
        }

        /// <summary>
        /// Validates multi-language content, commits every page to the unit, then derives the
        /// minimum size before the base handler closes the dialog.
        /// </summary>
        protected override void OnOk()
        {
            // In multi-language content mode, every row must point at a string table entry. A
            // TableNo or RowNo of -1 shows a message and sets DialogResult to None, which keeps
            // the dialog open. It returns before any Get call, so the unit is left unchanged.
            if (this.chkMultiLangs.Checked && rbContentEdit.Checked)
            {
                for (int i = 0; i < this.tempInfo.Count; i++)
                {
                    StringRes str = this.tempInfo[i].Content;
                    if (str.TableNo == -1 || str.RowNo == -1)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("有多语言设置没有选择"));
                        base.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }
            }
            GetObject();
            GetDisplay();
            GetNotice();
            GetSecurity();
            GetPosition();

            // The minimum width is at least 0.8 times the minimum height (0.6 plus 0.2). For a
            // limit of 40 × 25, temp is 5 and minWidth is 20, so the width stays 40. For 15 × 25
            // it becomes Ceiling(20) = 20. The height is copied as is and also becomes
            // ContentHeight.
            Size minSize = GetLimitWH();
            double temp = minSize.Height * 0.2;
            double minWidth = minSize.Height * 0.6 + temp;
            if (minSize.Width < minWidth)
            {
                this.dropDownMenu.MinSize.Width = (int)Math.Ceiling(minWidth);
            }
            else
            {
                this.dropDownMenu.MinSize.Width = minSize.Width;
            }
            this.dropDownMenu.MinSize.Height = minSize.Height;
            dropDownMenu.ContentHeight = minSize.Height;

            // Stops at the shorter of MenuInfo and MenuStyle, so each content is checked only
            // against a style at the same index.
            for (int i = 0; i < dropDownMenu.MenuInfo.Length && i < dropDownMenu.MenuStyle.Length; i++)
            {
                FontHelper.VerifyFont(dropDownMenu.MenuInfo[i].Content, dropDownMenu.MenuStyle[i]);
            }
            base.OnOk();
        }

        /// <summary>
        /// Invalidates the old bounds padded by 10 pixels on each side, so a shape shrunk by the
        /// edit is also redrawn. OnOk then commits the edits, and the new exact bounds are
        /// invalidated after the delegate and control have been updated.
        /// </summary>
        protected override void OnApply()
        {
            base.OnApply();
            Rectangle invalidateRangle = new Rectangle(this.DropDownMenu.X - 10, this.DropDownMenu.Y - 10, this.DropDownMenu.Width + 20, this.DropDownMenu.Height + 20);
            Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(invalidateRangle);
            this.OnOk();
            // A deep copy is passed to updatePropertyDel: the menu grid keeps working on this
            // unit's entries, so later edits do not change the instance passed on.
            DropDownMenuUnit applied = ObjectClone.DeepClone<DropDownMenuUnit>(this.DropDownMenu);
            this.updatePropertyDel(applied, 0);
            if (this.ctrl != null)
            {
                // The control, when set, recomputes its drawing data from the same copy passed to
                // the delegate.
                this.ctrl.CalculateDrawInfo(applied);
            }
            invalidateRangle = new Rectangle(this.DropDownMenu.X, this.DropDownMenu.Y, this.DropDownMenu.Width, this.DropDownMenu.Height);
            Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(invalidateRangle);
        }

        /// <summary>
        /// Loads the object page. It covers the description, menu mode, read address, decimal
        /// places, content mode, the item grid, and the device and command lists used by command
        /// mode.
        /// </summary>
        private void SetObject()
        {
            this.digitalType = DigitalTypes.Float_32Bit;
            ctrlDescPanel.SetCtrlIdAndDesc(dropDownMenu);
            cmbMenuMode.SelectedIndex = dropDownMenu.MenuMode;
            if (cmbMenuMode.SelectedIndex == 1)
            {
                cmbPopMode.Enabled = false;
            }
            else
            {
                cmbPopMode.Enabled = true;
            }

            // The handler is removed first so it is never attached twice. It is added back only
            // when the address panel initialises, and before SetAddr, so the address load can
            // raise it.
            dvRead.DataTypeChanged -= DvRead_DataTypeChanged;
            if (dvRead.InitialAddrPanel())
            {
                dvRead.DataTypeChanged += DvRead_DataTypeChanged;
                dvRead.SetAddr(dropDownMenu.ReadVar, Hmi.UI.GeneralAddrPanelInitData.CreatNew(isOpenFirst, this.DropDownMenu.GetType(), null), 0);
            }
            // Decimal places are shown only for a non-empty Float-format read address. The maximum
            // is set and the stored value clamped only for DWord data. For a minimum of 0 and
            // maximum of 6, a stored 9 shows as 6 and a stored -1 shows as 0.
            if (!dropDownMenu.ReadVar.IsEmpty
                        && dropDownMenu.ReadVar.VarInfo.DataFmt == (short)DigitalFmts.Float)
            {
                if (dropDownMenu.ReadVar.VarInfo.DataType == (short)VarDataTypes.DWord)
                {
                    nudDecimal.Maximum = ConvertHelper.DecimalLen("Float", "DWord", false);
                    if (dropDownMenu.DecimalNum < nudDecimal.Minimum)
                    {
                        nudDecimal.Value = nudDecimal.Minimum;
                    }
                    else if (dropDownMenu.DecimalNum > nudDecimal.Maximum)
                    {
                        nudDecimal.Value = nudDecimal.Maximum;
                    }
                    else
                    {
                        nudDecimal.Value = dropDownMenu.DecimalNum;
                    }
                }
                lblDecimal.Visible = true;
                nudDecimal.Visible = true;
            }
            else
            {
                lblDecimal.Visible = false;
                nudDecimal.Visible = false;
            }

            //切换类型显示内容
            if (cmbMenuMode.SelectedIndex == 0)
            {
                rbContentEdit.Checked = dropDownMenu.ContentMode == 0;
                rbCmd.Checked = dropDownMenu.ContentMode == 1;
            }
            else
            {
                rbContentEdit.Checked = true;
                rbCmd.Checked = false;
            }

            //内容编辑状态发生变化
            if (rbContentEdit.Checked)
            {
                gpContentEdit.Show();
                panelCmd.Hide();
                groupBox2.Enabled = true;
                panelIndex.Enabled = true;
                sspMarkStyle.RefreshFontFixed(false);
            }
            else
            {
                gpContentEdit.Hide();
                panelCmd.Show();
                groupBox2.Enabled = false;
                panelIndex.Enabled = false;
                sspMarkStyle.RefreshFontFixed(true);
            }

            // The item-count combo offers 1 to 255, and SelectedItem is matched against the stored
            // MenuNum as an int.
            List<int> lst = new List<int>();
            for (int i = 1; i <= 255; i++)
            {
                lst.Add(i);
            }
            cmbMenuNum.DataSource = lst;
            cmbMenuNum.SelectedItem = dropDownMenu.MenuNum;
            cmbPopMode.SelectedIndex = dropDownMenu.PopMode;
            chkMultiLangs.Checked = dropDownMenu.IsUseMultiLanguage;
            tempInfo.Clear();

            string dataTypeFormat = dvRead.GetTypeAndFormat();
            DigitalTypes digitalType;
            if (Enum.TryParse<DigitalTypes>(dataTypeFormat, out digitalType))
            {
                this.digitalType = digitalType;
            }

            // Every row except the last has its raw Value formatted for display with the current
            // digital type. The last row keeps its Value unformatted, and its Value cell is then
            // made read-only, which fixes it as the catch-all entry. This assumes MenuInfo has at
            // least one entry.
            for (int i = 0; i < dropDownMenu.MenuInfo.Length; i++)
            {
                if (i != dropDownMenu.MenuInfo.Length - 1)
                    dropDownMenu.MenuInfo[i].ValueDisplay = PartHelper.ConvertValue(dropDownMenu.MenuInfo[i].Value, this.digitalType, -1);
                else
                    dropDownMenu.MenuInfo[i].ValueDisplay = dropDownMenu.MenuInfo[i].Value;
                tempInfo.Add(dropDownMenu.MenuInfo[i]);
            }
            dgvMenuInfo.AutoGenerateColumns = false;
            dgvMenuInfo.DataSource = tempInfo;
            dgvMenuInfo.Rows[dgvMenuInfo.Rows.Count - 1].Cells["Value"].ReadOnly = true;
            // Only devices with ID 0 and DbID 0 are listed. A stored device is reselected by ID,
            // DevName and DbID, and the first entry is used when there is no match.
            pointDevices = new List<PrjDev>();
            pointDevices = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();
            cmbDevice.ValueMember = "Id";
            pointDevices = pointDevices.FindAll(t => t.ID == 0 && t.DbID == 0);
            cmbDevice.DataSource = pointDevices;
            cmbDevice.DisplayMember = "DevNameCE";
            if (cmbDevice.Items != null && cmbDevice.Items.Count > 0)
            {
                if (dropDownMenu.Device == null)
                {
                    cmbDevice.SelectedIndex = 0;
                }
                else
                {
                    int index = pointDevices.FindIndex(t => t.ID == dropDownMenu.Device.ID && t.DevName == dropDownMenu.Device.DevName && t.DbID == dropDownMenu.Device.DbID);
                    cmbDevice.SelectedIndex = index > 0 ? index : 0;
                }
            }

            // The command list is read from the database service. The stored command is matched on
            // Name and Cmd, with the first entry as the fallback.
            DataBaseServiceImpl db = new DataBaseServiceImpl();
            List<HMICommandItem> list = db.GetHMICommandList(0);
            cmbCmd.ValueMember = "cmd";
            cmbCmd.DisplayMember = "name";
            cmbCmd.DataSource = list;
            if (cmbCmd.Items != null && cmbCmd.Items.Count > 0)
            {
                if (dropDownMenu.HMICommandItem == null)
                {
                    cmbCmd.SelectedIndex = 0;
                }
                else
                {
                    int index = list.FindIndex(t => t.Name == dropDownMenu.HMICommandItem.Name && t.Cmd == dropDownMenu.HMICommandItem.Cmd);
                    cmbCmd.SelectedIndex = index > 0 ? index : 0;
                }
            }
        }

        /// <summary>
        /// Writes the object page back into the unit. ReadVar must be fetched after dvRead.OnOK,
        /// and DecimalNum depends on its format: it is the spinner value for Float data and -1
        /// otherwise.
        /// </summary>
        private void GetObject()
        {
            dropDownMenu.CtrlDescription = ctrlDescPanel.CtrlDesc;
            dropDownMenu.MenuMode = cmbMenuMode.SelectedIndex;
            dvRead.OnOK(dropDownMenu.CtrlName, -10);
            dropDownMenu.ReadVar = dvRead.GetAddr();
            if (!dropDownMenu.ReadVar.IsEmpty && dropDownMenu.ReadVar.VarInfo.DataFmt == (short)DigitalFmts.Float)
            {
                dropDownMenu.DecimalNum = (int)nudDecimal.Value;
            }
            else
            {
                dropDownMenu.DecimalNum = -1;
            }

            dropDownMenu.ContentMode = rbContentEdit.Checked ? 0 : 1;

            // In edit mode the grid rows become MenuInfo. Their string resources are registered
            // under the control name and window number, and any device or command selection is
            // cleared.
            if (dropDownMenu.ContentMode == 0)
            {
                dropDownMenu.MenuNum = Convert.ToInt32(cmbMenuNum.SelectedItem);
                dropDownMenu.PopMode = cmbPopMode.SelectedIndex;
                dropDownMenu.IsUseMultiLanguage = chkMultiLangs.Checked;
                MenuContontLst[] menu = tempInfo.ToArray();
                List<StringRes> lstRes = new List<StringRes>();
                for (int i = 0; i < tempInfo.Count; i++)
                {
                    lstRes.Add(tempInfo[i].Content);
                }
                PartHelper.UpdateReses(lstRes, dropDownMenu.CtrlName, dropDownMenu.WinNo);
                dropDownMenu.MenuInfo = menu;
                dropDownMenu.Device = null;
                dropDownMenu.HMICommandItem = null;
            }
            else if (dropDownMenu.ContentMode == 1)
            {
                dropDownMenu.Device = cmbDevice.SelectedItem as PrjDev;
                dropDownMenu.HMICommandItem = cmbCmd.SelectedItem as HMICommandItem;
                dropDownMenu.MenuNum = 3;
                dropDownMenu.PopMode = 0;
                dropDownMenu.IsUseMultiLanguage = false;
                dropDownMenu.MenuInfo = new MenuContontLst[dropDownMenu.MenuNum + 1];
                List<StringRes> lstRes = new List<StringRes>();
                for (int i = 0; i < dropDownMenu.MenuNum; i++)
                {
                    StringRes str = new StringRes();
                    str.DefaultText[0] = Convert.ToString(i);
                    dropDownMenu.MenuInfo[i] = new MenuContontLst(i, i, str);
                    lstRes.Add(dropDownMenu.MenuInfo[i].Content);
                }
                PartHelper.UpdateReses(lstRes, dropDownMenu.CtrlName, dropDownMenu.WinNo);
                StringRes res = new StringRes();
                res.DefaultText[0] = Convert.ToString("");
                dropDownMenu.MenuInfo[3] = new MenuContontLst(dropDownMenu.MenuNum.ToString() + "(error)", "其他", res);
                dropDownMenu.MenuStyle = new StringStyle[4];
                for (int i = 0; i < dropDownMenu.MenuNum; i++)
                {
                    dropDownMenu.MenuStyle[i] = new StringStyle();
                }
                dropDownMenu.MenuStyle[3] = new StringStyle();
            }
        }

        /// <summary>
        /// Switches the dialog between menu styles. Mode 1 disables the pop mode, shows the mode-1
        /// image panel, forces content editing, and hides the command option and background and
        /// frame colours. Mode 0 restores them.
        /// </summary>
        private void CmbMenuMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbMenuMode.SelectedIndex == 1)
            {
                cmbPopMode.Enabled = false;
                // The image keys fall back to their defaults only when the chosen mode differs
                // from the one stored on the unit. Switching back to the stored mode keeps
                // whatever keys are current.
                if (cmbMenuMode.SelectedIndex != dropDownMenu.MenuMode)
                {
                    picKeyQ = picKeyQDefault;
                }
                panelMenuMode0.Visible = false;
                panelMenuMode1.Visible = true;

                if (rbContentEdit.Checked == false)
                {
                    rbContentEdit.Checked = true;
                }
                rbCmd.Visible = false;
                labBgColor.Visible = false;
                cbcpBgColor.Visible = false;
                labFrameColor.Visible = false;
                cbcpFrameColor.Visible = false;
            }
            else
            {
                cmbPopMode.Enabled = true;
                if (cmbMenuMode.SelectedIndex != dropDownMenu.MenuMode)
                {
                    picKey = picKeyDefault;
                }
                panelMenuMode1.Visible = false;
                panelMenuMode0.Visible = true;
                rbCmd.Visible = true;
                labBgColor.Visible = true;
                cbcpBgColor.Visible = true;
                labFrameColor.Visible = true;
                cbcpFrameColor.Visible = true;
            }

            // After ProcessImg, the info boxes describe the first image config if its file exists.
            // For a path ending in "arrow.up.png" the name is "arrow" (text before the first dot),
            // the type is "png", and the size reads like "32 × 32". Otherwise all three boxes are
            // cleared.
            ProcessImg();
            if (this.resImgCfgs != null && this.resImgCfgs.Count > 0 && this.resImgCfgs[0] != null && File.Exists(this.resImgCfgs[0].Path))
            {
                FileInfo fileInfo = new FileInfo(this.resImgCfgs[0].Path);
                this.txtName.Text = fileInfo.Name.Split('.')[0];
                this.txtType.Text = fileInfo.Extension.Substring(1);
                this.txtSize.Text = resImgCfgs[0].Size.Width.ToString() + " × " + resImgCfgs[0].Size.Height.ToString();
            }
            else
            {
                this.txtName.Text = string.Empty;
                this.txtType.Text = string.Empty;
                this.txtSize.Text = string.Empty;
            }
        }
    }
}
