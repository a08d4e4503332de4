/*
 * Holds the design-time settings of a serializable drop-down menu display unit: menu count and
 * mode, popup behaviour, colours, content mode, the variable it reads, its device, error notice,
 * command set, picture keys, per-item styles and draw position. Most properties are plain field
 * wrappers, and their DisplayName, Description, Category and DefaultValue attributes shape how a
 * property grid shows them. Logic lives in two places. The constructor builds MenuInfo and
 * MenuStyle as parallel arrays of MenuNum + 1 entries, the last being a fallback "other" entry.
 * The IsUseMultiLanguage setter walks MenuInfo to keep each item's string resource consistent with
 * the flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Units;
using Hmi.Project.Modules.Units.DropDownMenu;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI.Service.Database;

namespace Hmi.Units.Component.DropDownMenu
{
    /// <summary>
    ///<para>DropDownMenu是一个下拉选择菜单。</para>
    /// </summary>
    [Serializable]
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
        /// The setter does not check the range and does not resize the menu arrays.
        /// </summary>
        [DisplayName("总菜单数目")]
        [Description("菜单总数目")]
        [DefaultValue(3)]
        [Category("菜单数目设置")]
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
        /// The description gives 0 as opening the target screen, 1 as a popup, and 2 as a popup
        /// that stays open.
        /// </summary>
        [DisplayName("弹窗选择")]
        [Description("弹窗选择,0为弹开到目标画面,1为弹窗,2为弹窗常开")]
        [DefaultValue(0)]
        public int PopMode
        {
            get { return popMode; }
            set { popMode = value; }
        }

        /// <summary>
        /// 是否使用多语言
        /// </summary>
        private bool isUseMultiLanguage = false;

        /// <summary>
        /// Switching the flag on only gives null Content entries a fresh StringRes and leaves
        /// filled entries as they are. Switching it off also calls ResetDefultValue on each entry
        /// whose IsStringUsed is set. The loop needs MenuInfo to be non-null, which the constructor
        /// ensures unless the property is later assigned null.
        /// </summary>
        [DisplayName("多语言使能")]
        [Description("(是否使用多语言)")]
        [DefaultValue(false)]
        [Category("菜单样式设置")]
        public bool IsUseMultiLanguage
        {
            get { return isUseMultiLanguage; }
            set
            {
                isUseMultiLanguage = value;
                // The field is stored before the loop because the loop tests isUseMultiLanguage,
                // so the new value decides which entries are reset.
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
        /// The initial value is black run through ConvertHelper.ColorToInt, the same integer colour
        /// encoding the other colour fields hold.
        /// </summary>
        private int styleColor = ConvertHelper.ColorToInt(Color.Black);

        /// <summary>
        /// DropDownMenu风格色彩编码。
        /// </summary>
        [DisplayName("风格色彩")]
        [Description("DropDownMenu风格色彩编码。")]
        [DefaultValue(13840086)]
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
        /// 0..2, in the order numeric string, picture, text string.
        /// </summary>
        [DisplayName("内容模式")]
        [Description("内容模式:数字字符串,图,文本字符串")]
        [DefaultValue(0)]
        public int ContentMode
        {
            get { return contentMode; }
            set { contentMode = value; }
        }

       /// <summary>
       /// There is no initializer, so the array is null until the constructor fills it. The
       /// constructor gives it MenuNum + 1 entries, and the last index holds the fallback entry.
       /// </summary>
       private MenuContontLst[] menuInfo;

        [DisplayName("菜单内容列表")]
        [Description("菜单内容列表")]
        [Category("菜单构成")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MenuContontLst[] MenuInfo
        {
            // Unlike PicKey, nothing is created lazily here, so the getter returns whatever array
            // was last assigned, null included.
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
        /// Its default is 15.
        /// </summary>
        [DisplayName("内容高度")]
        [Description("内容高度")]
        [DefaultValue(15)]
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
        [Category("变量设置")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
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
        /// The default of -1 means that no decimal places apply to the read variable.
        /// </summary>
        [DisplayName("小数点位数")]
        [Description("保留小数位数")]
        [DefaultValue(-1)]
        [Category("菜单功能设置")]
        public int DecimalNum
        {
            get { return decimalNum; }
            set { decimalNum = value; }
        }

        private PrjDev device;

        [DisplayName("变量存储设备")]
        [Description("变量存储区长度字节数。")]
        [DefaultValue(typeof(PrjDev), "")]
        [Category("变量设置")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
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
        [DefaultValue(null)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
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
        public HMICommandItem HMICommandItem
        {
            get { return hMICommandItem; }
            set { hMICommandItem = value; }
        }

        /// <summary>
        /// 图片关键字。
        /// </summary>
        private ResIdRef[] picKey;

        [DisplayName("图片关键字")]
        [Description("图片关键字。")]
        [DefaultValue(typeof(ResIdRef), "0")]
        [Category("菜单样式设置")]
        public ResIdRef[] PicKey
        {
            get
            {
                // The first read of a null array creates three references, and later reads return
                // that same array. The count is fixed at 3 and does not follow MenuNum.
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

        /// <summary>
        /// The object is created up front, so DrawPosition is never null unless it is assigned
        /// null.
        /// </summary>
        private DMDrawPosition drawPosition = new DMDrawPosition();

        [DisplayName("菜单位置")]
        [Description("")]
        [Category("菜单起始坐标")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DMDrawPosition DrawPosition
        {
            get { return drawPosition; }
            set { drawPosition = value; }
        }

        /// <summary>
        /// Builds MenuInfo and MenuStyle with the MenuNum value that holds at construction. With
        /// the default of 3, each array gets 4 entries.
        /// </summary>
        public DropDownMenuUnit()
        {
            // menuInfo has no field initializer, so this branch runs unless something assigned the
            // property before this point.
            if (MenuInfo == null)
            {
                // The array has one more slot than MenuNum. The extra last slot is filled after
                // the loop, so indices 0..MenuNum-1 are ordinary items.
                MenuInfo = new MenuContontLst[MenuNum + 1];
                for (int i = 0; i < MenuNum; i++)
                {
                    Hmi.Project.Res.StringRes tempString = new StringRes();
                    // Sets the first DefaultText entry to the index as text, so item 0 shows "0",
                    // item 1 shows "1", and so on.
                    tempString.DefaultText[0] = Convert.ToString(i);
                    // The index is passed as both of the first two arguments, so with the default
                    // count the items are (0,0), (1,1) and (2,2).
                    MenuInfo[i] = new MenuContontLst(i, i, tempString);
                }

                Hmi.Project.Res.StringRes otherString = new StringRes();
                // Convert.ToString on an empty string returns an empty string, so the fallback
                // entry's default text is blank.
                otherString.DefaultText[0] = Convert.ToString("");
                // The fallback entry's first argument is the count followed by "(error)", for
                // example "3(error)" when MenuNum is 3. Its second argument is the text
                // LanguageHelper returns for "其他".
                MenuInfo[MenuNum] = new MenuContontLst(MenuNum + "(error)", LanguageHelper.Ins.GetValueFromText("其他"), otherString);
            }
            if (MenuStyle == null)
            {
                // Uses the same MenuNum + 1 length as MenuInfo, so style i belongs to menu item i
                // and the last style belongs to the fallback entry.
                MenuStyle = new StringStyle[MenuNum + 1];
                for (int i = 0; i < MenuNum; i++)
                {
                    MenuStyle[i] = new StringStyle();
                }
                // The loop stops before the last index, so the fallback style is created here.
                // After this line every slot holds its own StringStyle instance.
                MenuStyle[MenuNum] = new StringStyle();
            }
        }
    }
}
