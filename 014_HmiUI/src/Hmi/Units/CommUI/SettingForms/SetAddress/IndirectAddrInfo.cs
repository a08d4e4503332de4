/*
 * Edits a copy of a data variable's address in a GeneralAddrPanel, starting from either a
 * DataVarInfo or a DataVarIdRef whose VarInfo is cloned. Each constructor picks the panel's
 * allowed data types from a fixed table, records scale factors from the form's size, and wires the
 * Load and Paint handlers. On Load the panel is initialized and filled, from the reference if one
 * was given and otherwise from the copy. When IsIndirect is true, nested indirection and labels
 * are blocked, and the data group is shown in a taller window. OnOk replaces the copy with the
 * panel's result, which callers read through IndirectVarInfo and BtnName.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.Core.Tool;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Project.Control;
using Hmi.BaseTool;

namespace Hmi.Units.CommUI.SettingForms.SetAddress
{
    public partial class IndirectAddrInfo : HMIBaseForm
    {
        #region 属性

        /// <summary>
        /// Must be set before the form loads, because the Load handler reads it to set the panel
        /// options, the group visibility and the height.
        /// </summary>
        [Browsable(false)]
        public bool IsIndirect { get; set; } = false;

        [Browsable(false)]
        public string BtnName
        {
            get
            {
                // Computed from the current copy on each read, so after OK it names the edited
                // address.
                return ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
            }
        }

        [Browsable(false)]
        public Hmi.Project.Enums.DigitalTypes DigitalType => GetDigitalType();

        /// <summary>
        /// 获取间接寄存器变量
        /// </summary>
        [Browsable(false)]
        public DataVarInfo IndirectVarInfo => varInfo;

        #endregion

        #region 成员变量

        /// <summary>
        /// The constructor's type argument indexes this table, and any out-of-range value falls
        /// back to index 0; index 1 allows only Bit.
        /// </summary>
        private string[] dataTypeAttrs = new string[] { "Byte, Word, DWord, DDWord", "Bit", "String, Word, DWord, DDWord" };
        private DataVarInfo varInfo;
        private DataVarIdRef varIdRef;

        /// <summary>
        /// Reference size that the layout was tuned to; the scale factors divide the form's actual
        /// size by it.
        /// </summary>
        private const int referenceW = 501;
        private const int referenceH = 250;
        private double scaleW = 1.0;
        private double scaleH = 1.0;

        #endregion

        #region 构造函数

        public IndirectAddrInfo(DataVarInfo varInfo, int type = 0)
        {
            InitializeComponent();

            scaleH = this.Height * 1.0 / referenceH;
            scaleW = this.Width * 1.0 / referenceW;
            LanguageHelper.Ins.SetControlLaunguage(this);

            BindingControlEvent();

            // All edits work on this clone, and the caller's object is never assigned to in this
            // class.
            this.varInfo = varInfo.Clone();

            // 初始化数据类型
            if (type < 0 || type >= dataTypeAttrs.Length)
            {
                dvIndirect.DataTypeAttributes = dataTypeAttrs[0];
            }
            else
            {
                dvIndirect.DataTypeAttributes = dataTypeAttrs[type];
            }
        }

        public IndirectAddrInfo(DataVarIdRef varIdRef, int type = 0)
        {
            InitializeComponent();

            scaleH = this.Height * 1.0 / referenceH;
            scaleW = this.Width * 1.0 / referenceW;
            LanguageHelper.Ins.SetControlLaunguage(this);

            BindingControlEvent();

            this.varIdRef = varIdRef;
            // The reference is kept as given, and Load prefers it over the cloned VarInfo when
            // filling the panel.
            this.varInfo = varIdRef.VarInfo.Clone();

            // 初始化数据类型
            if (type < 0 || type >= dataTypeAttrs.Length)
            {
                dvIndirect.DataTypeAttributes = dataTypeAttrs[0];
            }
            else
            {
                dvIndirect.DataTypeAttributes = dataTypeAttrs[type];
            }
        }

        #endregion

        #region 比例方法

        private int GetHInt(double h)
        {
            // Rounds up, so a fractional result never shrinks the form: 193 at scaleH 1.1 gives
            // 212.3, which becomes 213.
            return (int)Math.Ceiling(h * scaleH);
        }

        private int GetWInt(double w)
        {
            return (int)Math.Ceiling(w * scaleW);
        }

        #endregion

        #region 方法

        private void BindingControlEvent()
        {
            this.Load += IndirectAddrInfo_Load;

            this.grpAddress.Paint += (sender, e) =>
            {
                GrpHelper.Paint(this.grpAddress, GroupStyle.Title);
            };

            this.grpDataType.Paint += (sender, e) =>
            {
                GrpHelper.Paint(this.grpDataType, GroupStyle.Title);
            };
        }

        private DigitalTypes GetDigitalType()
        {
            // Maps the byte-width type names to bit-width suffixes, then prefixes the format name,
            // so a Word in format F becomes "F_16Bit". Any combination that does not parse as a
            // DigitalTypes member returns Default.
            string typeName = Enum.GetName(typeof(VarDataTypes), varInfo.DataType);
            if (typeName == "Byte") typeName = "_8Bit";
            else if (typeName == "Word") typeName = "_16Bit";
            else if (typeName == "DWord") typeName = "_32Bit";
            else if (typeName == "DDWord") typeName = "_64Bit";

            typeName = Enum.GetName(typeof(DigitalFmts), varInfo.DataFmt) + typeName;

            DigitalTypes digitalType;
            if (Enum.TryParse<DigitalTypes>(typeName, out digitalType))
            {
                return digitalType;
            }
            return DigitalTypes.Default;
        }

        #endregion

        #region 事件

        private void IndirectAddrInfo_Load(object sender, EventArgs e)
        {
            // 间接立即数不可再创建间接立即数
            dvIndirect.IsAllowIndirect = !IsIndirect;
            dvIndirect.IsAllowUseLabel = !IsIndirect;

            // 先初始化设备列表、类型和格式
            if (dvIndirect.InitialAddrPanel())
            {
                if (varIdRef != null)
                {
                    dvIndirect.SetAddr(varIdRef, null, 0);
                }
                else if (varInfo != null)
                {
                    dvIndirect.SetAddrPanel(varInfo, null, null, 0);
                }
            }

            // 调整显示
            grpDataType.Visible = IsIndirect;
            // Without the data group the form is 57 reference units shorter: 193 rather than 250,
            // each scaled by scaleH.
            this.Height = IsIndirect ? GetHInt(referenceH) : GetHInt(referenceH - 57.0);
        }

        protected override void OnOk()
        {
            // The panel's result replaces the copy, and WinNo is then set to the id of the current
            // window.
            varInfo = dvIndirect.GetAddrInfo(false);
            varInfo.WinNo = (ushort)HMIApp.Ins.CurObvitec.ObvitecId;
        }

        #endregion

        #region 属性方法

        [Browsable(false)]
        public bool TypeEnabled
        {
            // Pass-through to the panel; setting it before Load affects what the panel allows.
            get => dvIndirect.TypeEnabled;
            set => dvIndirect.TypeEnabled = value;
        }

        [Browsable(false)]
        public bool FormatEnabled
        {
            get => dvIndirect.FormatEnabled;
            set => dvIndirect.FormatEnabled = value;
        }

        public bool IsLabelArray
        {
            get => this.dvIndirect.IsLabelArray;
            set => this.dvIndirect.IsLabelArray = value;
        }

        #endregion
    }
}
