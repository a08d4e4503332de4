using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.BaseTool.Attribute;
using Hmi.BaseTool.Converters;
using Hmi.Project.Attribute;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Components.Units.Comm;
using Hmi.Project.Modules.Scheme;
using Hmi.Project.Modules.Units;
using Hmi.Project.Modules.Units.DropDownMenu;
using Hmi.Project.Modules.Unvisualized;
using Hmi.Project.Res;
using Hmi.Project.Tool;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.Property.Tool;
using Hmi.UI.Alg;
using Hmi.UI.Base;
using Hmi.UI.Common;
using Hmi.UI.Service.Database;

namespace Hmi.Units.Component.DropDownMenu
{
    /// <summary>
    ///<para>DropDownMenu是一个下拉选择菜单。</para>
    /// </summary>
    [Serializable]
    [VisualizedUnitMetaData(ChineseName = "Dd菜单", ResImageName = "Hmi.Units.Component.DropDownMenu.DropDownMenu.png",
        Group = "下拉菜单_DropDownMenu")]
    public class DropDownMenuUnit : MoveableDisplayUnit
    {
        /// <summary>
        /// 菜单模式
        /// </summary>
        private int menuMode = 0;

        public int MenuMode
        {
            get { return menuMode; }
            set { menuMode = value; }
        }

        /// <summary>
        /// 菜单总数目
        /// </summary>
        private int menuNum = 3;

        /// <summary>
        /// The editor limits MenuNum to 1..32767. The setter itself does not check the range and
        /// does not resize the menu arrays.
        /// </summary>
        [DisplayName("总菜单数目")]
        [Description("菜单总数目")]
        [DefaultValue(3)]
        [ShowInDevProp]
        [Category("菜单数目设置")]
        [TypeConverter(typeof(HMIIntConverter))]
        [PopWndNumberSelectorEditor(1, 32767), PopWndStepInc(1), PopWndShift6Mul(1), PopWndCtrlShift6Mul(1)]
        public int MenuNum
        {
            get { return menuNum; }
            set { menuNum = value; }
        }


        /// <summary>
        /// 弹窗页面
        /// </summary>
        private int popMode = 0;

        /// <summary>
        /// The editor limits PopMode to 0..2. The description gives 0 as opening the target screen,
        /// 1 as a popup, and 2 as a popup that stays open.
        /// </summary>
        [DisplayName("弹窗选择")]
        [Description("弹窗选择,0为弹开到目标画面,1为弹窗,2为弹窗常开")]
        [DefaultValue(0)]
        [ShowInDevProp]
        [TypeConverter(typeof(HMIIntConverter))]
        [HMIStaticEditor(typeof(Hmi.Project.Modules.Units.DropDownMenu.PopMode))]
        [PopWndNumberSelectorEditor(0, 2), PopWndStepInc(1), PopWndShift6Mul(1), PopWndCtrlShift6Mul(1)]
        public int PopMode
        {
            get { return popMode; }
            set { popMode = value; }
        }

        /// <summary>
        /// 是否使用多语言
        /// </summary>
        private bool isUseMultiLanguage = false;

        [DisplayName("多语言使能")]
        [Description("(是否使用多语言)")]
        [DefaultValue(false)]
        [Category("菜单样式设置")]
        [TypeConverter(typeof(TrueFalse))]
        [ShowInDevProp(row: "DD菜单项目", idx: 14, spacing: 0)]
        public bool IsUseMultiLanguage
        {
            get { return isUseMultiLanguage; }
            // Every assignment, in either direction, walks all menu entries. A null Content is
            // replaced by a new StringRes. When multi-language is off, any entry whose text is in
            // use is reset to its default value, so turning the switch off discards per-language
            // item text. This needs MenuInfo to be non-null, which the constructor guarantees for
            // a new unit.
            set
            {
                isUseMultiLanguage = value;
                // The loop runs even when the value is unchanged, so assigning false again repeats
                // the reset.
                foreach (var mLst in MenuInfo)
                {
                    if (mLst.Content == null)
                        mLst.Content = new StringRes();
                    else if (!isUseMultiLanguage && mLst.Content.IsStringUsed)
                        mLst.Content.ResetDefultValue();
                }
            }
        }

        /// <summary>
        /// The field starts from Color.Black converted to an int. The DefaultValue attribute
        /// declares 13840086. So the designer may treat the initial value as changed from the
        /// default.
        /// </summary>
        private int styleColor = ConvertHelper.ColorToInt(Color.Black);

        /// <summary>
        /// DropDownMenu风格色彩编码。
        /// </summary>
        [DisplayName("风格色彩")]
        [Description("DropDownMenu风格色彩编码。")]
        [DefaultValue(13840086)]
        [ShowInDevProp]
        [PopWndColorSelectorEditor]
        public int StyleColor
        {
            get { return styleColor; }
            set { styleColor = value; }
        }

        /// <summary>
        /// 选中菜单时背景色彩编码。
        /// </summary>
        private int selectColor = 14060554;

        [DisplayName("选中菜单背景色彩")]
        [Description("选中菜单时背景色彩编码。")]
        [DefaultValue(14060554)]
        [ShowInDevProp]
        [PopWndColorSelectorEditor]
        public int SelectColor
        {
            get { return selectColor; }
            set { selectColor = value; }
        }

        /// <summary>
        /// 菜单背景色彩编码。
        /// </summary>
        private int bgColor = 16382971;

        [DisplayName("菜单背景色彩")]
        [Description("菜单背景色彩编码。")]
        [DefaultValue(16382971)]
        [ShowInDevProp]
        [PopWndColorSelectorEditor]
        public int BgColor
        {
            get { return bgColor; }
            set { bgColor = value; }
        }

        /// <summary>
        /// 选中菜单的边框色彩编码。
        /// </summary>
        private int frameColor = 13860106;

        [DisplayName("选中菜单边框色彩")]
        [Description("选中菜单的边框色彩编码。")]
        [DefaultValue(13860106)]
        [ShowInDevProp]
        [PopWndColorSelectorEditor]
        public int FrameColor
        {
            get { return frameColor; }
            set { frameColor = value; }
        }

        /// <summary>
        /// 内容模式
        /// </summary>
        private int contentMode = 0;

        /// <summary>
        /// The editor limits ContentMode to 0..2, in the order numeric string, picture, text
        /// string.
        /// </summary>
        [DisplayName("内容模式")]
        [Description("内容模式:数字字符串,图,文本字符串")]
        [DefaultValue(0)]
        [ShowInDevProp]
        [TypeConverter(typeof(HMIIntConverter))]
        [HMIStaticEditor(typeof(ContentMode))]
        [PopWndNumberSelectorEditor(0, 2), PopWndStepInc(1), PopWndShift6Mul(1), PopWndCtrlShift6Mul(1)]
        public int ContentMode
        {
            get { return contentMode; }
            set { contentMode = value; }
        }

       private MenuContontLst[] menuInfo;

        [DisplayName("菜单内容列表")]
        [Description("菜单内容列表")]
        [Category("菜单构成")]
        [TypeConverter(typeof(Combine))]
        [HMIEditor(typeof(Hmi.UI.Base.ContentEditor), typeof(Hmi.UI.Base.ContentEditor))]
        public MenuContontLst[] MenuInfo
        {
            get
            {
                return menuInfo;
            }
            set { menuInfo = value; }
        }
        /// <summary>
        /// 内容高度
        /// </summary>
        private int contentHeight = 15;

        /// <summary>
        /// The editor limits ContentHeight to 0..65535. Its default is 15.
        /// </summary>
        [DisplayName("内容高度")]
        [Description("内容高度")]
        [DefaultValue(15)]
        [ShowInDevProp]
        [TypeConverter(typeof(HMIIntConverter))]
        [PopWndNumberSelectorEditor(0, 65535), PopWndStepInc(1), PopWndShift6Mul(1), PopWndCtrlShift6Mul(1)]
        public int ContentHeight
        {
            get { return contentHeight; }
            set { contentHeight = value; }
        }

        /// <summary>
        /// ReadVar
        /// </summary>
        private DataVarIdRef readVar = new DataVarIdRef();

        [DisplayName("读取变量")]
        [Description("读取变量")]
        [DefaultValue(typeof(DataVarIdRef), "")]
        [HMILayoutUndefined()]
        [Category("变量设置")]
        [TypeConverter(typeof(Combine))]
        [HMIEditor(typeof(RefGenerator), typeof(RefGenerator))]
        public DataVarIdRef ReadVar
        {
            get { return readVar; }
            set { readVar = value; }
        }

        /// <summary>
        /// DecimalNum
        /// </summary>
        private int decimalNum = -1;

        /// <summary>
        /// The default of -1 is one of the values offered by EnumDecimalNum.
        /// </summary>
        [DisplayName("小数点位数")]
        [Description("保留小数位数")]
        [DefaultValue(-1)]
        [ShowInDevProp]
        [Category("菜单功能设置")]
        [TypeConverter(typeof(HMIIntConverter))]
        [HMIStaticEditor(typeof(Hmi.Units.Component.DropDownMenu.EnumDecimalNum))]
        public int DecimalNum
        {
            get { return decimalNum; }
            set { decimalNum = value; }
        }

        private PrjDev device;

        [DisplayName("变量存储设备")]
        [Description("变量存储区长度字节数。")]
        [DefaultValue(typeof(PrjDev), "")]
        [HMILayoutUndefined()]
        [Category("变量设置")]
        [TypeConverter(typeof(Combine))]
        [HMIEditor(typeof(DevGenerator), typeof(DevGenerator))]
        public PrjDev Device
        {
            get { return device; }
            set { device = value; }
        }

        /// <summary>
        /// ResErrorNotify
        /// </summary>
        private NoticeRes resErrorNotify = new NoticeRes();

        [DisplayName("错误日志记录")]
        [Description("错误日志记录")]
        [Category("错误日志记录")]
        [HMILayoutUndefined()]
        [DefaultValue(null)]
        [TypeConverter(typeof(Combine))]
        [ShowInDevProp(row: "界面控件属性", idx: 1, spacing: 1)]
        [HMIEditor(typeof(ResResGenerator), typeof(ResResGenerator))]
        [ResPropertyId((int)ProRefId.Desc)]
        public NoticeRes ResErrorNotify
        {
            get { return resErrorNotify; }
            set { resErrorNotify = value; }
        }

        /// <summary>
        /// 具体命令集。
        /// </summary>
        private HMICommandItem hMICommandItem;

        [DisplayName("具体命令集")]
        [Description("具体命令集。")]
        [Category("(设置)")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ShowInDevProp()]
        public HMICommandItem HMICommandItem
        {
            get { return hMICommandItem; }
            set { hMICommandItem = value; }
        }

        /// <summary>
        /// 图片关键字。
        /// </summary>
        private ResIdRef[] picKey;

        /// <summary>
        /// The declared default is a single ResIdRef of "0". The property itself is an array that
        /// starts with three entries.
        /// </summary>
        [DisplayName("图片关键字")]
        [Description("图片关键字。")]
        [DefaultValue(typeof(ResIdRef), "0")]
        [HMILayoutUndefined()]
        [Category("菜单样式设置")]
        [ShowInDevProp(modify: false)]
        [TypeConverter(typeof(ResKeyIdRefListTypeConvert))]
        [HMIEditor(typeof(ResKeyIdRefGenerator), typeof(ResKeyIdRefGenerator))]
        public ResIdRef[] PicKey
        {
            // PicKey is created lazily with three references on first read, so callers never see
            // null here. The count of three does not follow MenuNum.
            get
            {
                if (picKey == null)
                    picKey = ResIdRef.New(3);
                return picKey;
            }
            set { picKey = value; }
        }
        /// <summary>
        /// DropDownMenu数目样式编码。
        /// </summary>
        private Hmi.Project.Units.Style.StringStyle[] menuStyle;

        [DisplayName("菜单数目样式编码")]
        [Description("DropDownMenu数目样式编码。")]
        [HMILayoutUndefined()]
        [Category("菜单样式设置")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Hmi.Project.Units.Style.StringStyle[] MenuStyle
        {
            get
            {
                return menuStyle;
            }
            set { menuStyle = value; }
        }

        private DMDrawPosition drawPosition = new DMDrawPosition();

        [DisplayName("菜单位置")]
        [Description("")]
        [Category("菜单起始坐标")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ShowInDevProp]
        [PropertyStyleAttribute(PropertyAppearEnv.PageEdit, PropertyAppearEnv.PrjVisualized)]
        [PopWndGroupAttribute("菜单周边设置1")]
        public DMDrawPosition DrawPosition
        {
            get { return drawPosition; }
            set { drawPosition = value; }
        }

        /// <summary>
        /// Builds MenuNum + 1 entries so the last slot is a catch-all. With the default MenuNum of
        /// 3, slots 0..2 get the item texts "0", "1", "2" and slot 3 is the "其他" entry. Both arrays
        /// are sized from MenuNum at construction only, so a later change to MenuNum does not
        /// resize MenuInfo or MenuStyle.
        /// </summary>
        public DropDownMenuUnit()
        {
            if (MenuInfo == null)
            {
                // The array is one longer than the loop below fills. Index MenuNum is left for the
                // catch-all entry set after the loop.
                MenuInfo = new MenuContontLst[MenuNum + 1];
                for (int i = 0; i < MenuNum; i++)
                {
                    Hmi.Project.Res.StringRes tempString = new StringRes();
                    // Only the first DefaultText slot is set, to the item's own index as text, so
                    // a fresh menu shows its numbers until edited.
                    tempString.DefaultText[0] = Convert.ToString(i);
                    MenuInfo[i] = new MenuContontLst(i, i, tempString);
                }

                Hmi.Project.Res.StringRes otherString = new StringRes();
                otherString.DefaultText[0] = Convert.ToString("");
                // The catch-all entry is keyed by MenuNum followed by "(error)" and is labelled
                // with the localized text for "其他". With MenuNum 3 its key is "3(error)".
                MenuInfo[MenuNum] = new MenuContontLst(MenuNum + "(error)", LanguageHelper.Ins.GetValueFromText("其他"), otherString);
            }
            // MenuStyle keeps the same MenuNum + 1 layout as MenuInfo, so each item, including the
            // catch-all, has a StringStyle at the same index.
            if (MenuStyle == null)
            {
                MenuStyle = new StringStyle[MenuNum + 1];
                for (int i = 0; i < MenuNum; i++)
                {
                    MenuStyle[i] = new StringStyle();
                }
                // Fills the catch-all style slot that the loop stops short of.
                MenuStyle[MenuNum] = new StringStyle();
            }
        }
    }
}
