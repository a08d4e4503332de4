/*
 * Holds the design-time settings of a table that shows operation records: which record items are
 * shown and how, the title, text styles, colors, border and grid, and the search conditions, each
 * given either as a constant or as data variables. The constructor fills each reference-type
 * setting with a fresh empty object, so readers can use them without null checks. The
 * UseMultiLanguage setter walks the display items and repairs or resets their descriptions, so the
 * item list has to exist before that flag is changed. Each RecordDisplayItem stores a
 * language-independent item name and translates it through LanguageHelper only for display.
 * Newtonsoft attributes keep the translated name and the row spacing out of JSON.
 */
namespace Hmi.Units.Component.OperationRecord
{
    using Hmi.BaseTool;
    using Hmi.BaseTool.Json;
    using Hmi.Project.Modules.Units.Basic;
    using Hmi.Project.Res;
    using Hmi.Project.Units.Comm;
    using Hmi.Project.Units.Style;
    using Hmi.Project.Var;
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// 操作録情報を表示するユニットクラス。
    /// </summary>
    [Serializable]
    public class OperationRecordDisplayUnit: MoveableDisplayUnit
    {
        /// <summary>
        /// 新放置的控件：空的项目、样式与地址（日期 3 个、时间段与寄存器各 12 个地址）
        /// </summary>
        public OperationRecordDisplayUnit()
        {
            // The list starts empty rather than null because the UseMultiLanguage setter
            // enumerates it without a null check.
            displayItems = new List<RecordDisplayItem>();
            recordvarid = new DataVarIdRef();
            titleStringRes = new StringRes();
            titleStringStyle = new StringStyle();
            colTitleStringStyle = new StringStyle();
            recordItemStringStyle = new StringStyle();
            borderStyle = new BorderStyles();
            gridStyle = new BorderStyles();
            searchModeVarId = new DataVarIdRef();
            searchCtrlVarId = new DataVarIdRef();
            // The date references get 3 slots and the time-period and register references 12 each.
            // IsSearchDateUseVar and IsSearchTimePeriodUseVar look only at slot 0, so with these
            // fresh empty references a new unit searches by the constant SearchDate and
            // time-period values.
            SearchDateVarId = NewVarIdRefs(3);
            SearchTimePeriodVarId = NewVarIdRefs(12);
            Searchreg = NewVarIdRefs(12);
            // An empty string rather than null keeps the operator search text usable without a
            // null check.
            SearchUserName = string.Empty;
            SearchUserNameDataVar = new DataVarIdRef();
            PngExportUnit = new PNGExportUnit();
        }

        /// <summary>
        /// Builds an array of count separate DataVarIdRef instances. A bare new DataVarIdRef[count]
        /// would hold nulls, and the IsEmpty check on slot 0 would then throw. For count 0 it
        /// returns an empty array, which the Length &gt; 0 guards treat as "no variable used".
        /// </summary>
        private static DataVarIdRef[] NewVarIdRefs(int count)
        {
            DataVarIdRef[] refs = new DataVarIdRef[count];
            for (int i = 0; i < count; i++) refs[i] = new DataVarIdRef();
            return refs;
        }

        /// <summary>表示項目。</summary>
        private List<RecordDisplayItem> displayItems;

        /// <summary>記録ID。</summary>
        private DataVarIdRef recordvarid;

        /// <summary>使用多語言</summary>
        private bool useMultiLanguage;

        /// <summary>表示のソート方法</summary>
        private int sortMode;

        /// <summary>日付表示のフォーマット</summary>
        private int dateFormate;

        /// <summary>時間表示のフォーマット</summary>
        private int timeFormate;

        /// <summary>行の高さ</summary>
        private int rowHeight;

        /// <summary>使用タイトル</summary>
        private bool usedTitle;

        /// <summary>タイトルの高さ</summary>
        private int titleHeight;

        /// <summary>タイトルのStringRes</summary>
        private StringRes titleStringRes;

        /// <summary>是否表头左对齐同样式和右侧内容一样</summary>      
        private bool _isTitleRecordItemUseSameStyle;

        /// <summary>タイトルのスタイル。</summary>
        private StringStyle titleStringStyle;
        
        /// <summary>ヘッダのスタイル</summary>
        private StringStyle colTitleStringStyle;

        /// <summary>列のスタイル。</summary>
        private StringStyle recordItemStringStyle;

        /// <summary>グリッド背景色</summary>
        private int gridBackgroundColor;

        /// <summary>タイトル背景色</summary>
        private int titleBackgroundColor;

        /// <summary>是否可显示边框</summary>
        private bool isDisplayBorder;

        /// <summary>边框的样式</summary>
        private BorderStyles borderStyle;

        /// <summary>是否可显示网格。</summary>
        private bool isDisplayGrid;

        /// <summary> 网格的线条类型 </summary>
        private BorderStyles gridStyle;

        /// <summary>検索機能 可否使用。</summary>
        private bool isEnableSearch;

        /// <summary>查询模式</summary>
        private int searchMode;

        /// <summary>查询模式 变量。</summary>
        private DataVarIdRef searchModeVarId;

        /// <summary>查询指令变量。</summary>
        private DataVarIdRef searchCtrlVarId;

        /// <summary>输出内容列接近</summary>
        private bool isAutoColumnSpacing = false;

        /// <summary>
        /// 设置记录显示的项目
        /// </summary>
        public List<RecordDisplayItem> DisplayItems
        {
            // The setter accepts any list, including null, but the UseMultiLanguage setter
            // enumerates whatever is stored here.
            get => this.displayItems;
            set => this.displayItems = value;
        }

        /// <summary>
        /// 操作记录ID(变量)
        /// </summary>
        public DataVarIdRef RecordVarId
        {
            get => this.recordvarid;
            set => this.recordvarid = value;
        }

        /// <summary>
        /// 显示结果的多语言设置
        /// </summary>
        public bool UseMultiLanguage
        {
            get => this.useMultiLanguage;
            // The flag is stored first, then each item is visited. Turning multi-language on only
            // replaces null descriptions. Turning it off also resets descriptions that point into
            // a table or row.
            set
            {
                this.useMultiLanguage = value;
                // DisplayItems must be non-null here, or the foreach throws.
                foreach (var informationItem in this.displayItems)
                {
                    // An item whose description is null gets a new StringRes and is skipped by the
                    // continue, so the reset check never sees a null.
                    if (informationItem.DescriptionRes == null)
                    {
                        informationItem.DescriptionRes = new StringRes();
                        continue;
                    }

                    // 非多语言，并且是用户自定义的文字(行号>=0)
                    if (!this.useMultiLanguage && (informationItem.DescriptionRes.TableNo >= 0 || informationItem.DescriptionRes.RowNo >= 0))
                    {
                        // Example: with the flag set to false, a description with TableNo -1 and
                        // RowNo 3 passes the check and is reset. One with both values at -1 is
                        // left unchanged. The check uses OR, so a non-negative TableNo alone also
                        // triggers the reset.
                        informationItem.DescriptionRes.ResetDefultValue();
                    }
                }
            }
        }

        /// <summary>
        /// 显示操作记录表的排序
        /// </summary>
        public int SortMode
        {
            get => this.sortMode;
            set => this.sortMode = value;
        }

        /// <summary>
        /// 日期格式
        /// </summary>
        public int DateFormate
        {
            get => this.dateFormate;
            set => this.dateFormate = value;
        }

        /// <summary>
        /// 时间格式
        /// </summary>
        public int TimeFormate
        {
            get => this.timeFormate;
            set => this.timeFormate = value;
        }

        /// <summary>
        /// 行高度
        /// </summary>
        public int RowHeight
        {
            get => this.rowHeight;
            set => this.rowHeight = value;
        }

        /// <summary>
        /// 标题高度
        /// </summary>
        public int TitleHeight
        {
            get => this.titleHeight;
            set => this.titleHeight = value;
        }

        /// <summary>
        /// 使用标题
        /// </summary>
        public bool UsedTitle
        {
            get => this.usedTitle;
            set => this.usedTitle = value;
        }

        /// <summary>
        /// 标题内容（包括多语言和用户自定义的文字）
        /// </summary>
        public StringRes TitleStringRes
        {
            // The constructor supplies an empty StringRes, but this setter stores whatever it is
            // given, null included.
            get => this.titleStringRes;
            set => this.titleStringRes = value;
        }

        /// <summary>是否表头左对齐同样式和右侧内容一样</summary>
        public bool IsTitleRecordItemUseSameStyle
        {
            get => this._isTitleRecordItemUseSameStyle;
            set => this._isTitleRecordItemUseSameStyle = value;
        }

        /// <summary>
        /// 标题文字的样式
        /// </summary>
        public StringStyle TitleStringStyle
        {
            get => this.titleStringStyle;
            set => this.titleStringStyle = value;
        }

        /// <summary>
        /// 表头列文字的样式
        /// </summary>
        public StringStyle ColTitleStringStyle
        {
            get => this.colTitleStringStyle;
            set => this.colTitleStringStyle = value;
        }

        /// <summary>
        /// 操作记录表的文字样式
        /// </summary>
        public StringStyle RecordItemStringStyle
        {
            get => this.recordItemStringStyle;
            set => this.recordItemStringStyle = value;
        }

        /// <summary>
        /// 网格背景
        /// </summary>
        public int GridBackgroundColor
        {
            get => this.gridBackgroundColor;
            set => this.gridBackgroundColor = value;
        }

        /// <summary>
        /// 标题背景
        /// </summary>
        public int TitleBackgroundColor
        {
            get => this.titleBackgroundColor;
            set => this.titleBackgroundColor = value;
        }

        /// <summary>
        /// 设置是否有边框
        /// </summary>
        public bool IsDisplayBorder
        {
            get => this.isDisplayBorder;
            set => this.isDisplayBorder = value;
        }

        /// <summary>
        /// 边线的样式
        /// </summary>
        public BorderStyles BorderStyle
        {
            get => this.borderStyle;
            set => this.borderStyle = value;
        }

        /// <summary>
        /// 设置是否可以显示网格
        /// </summary>
        public bool IsDisplayGrid
        {
            get => this.isDisplayGrid;
            set => this.isDisplayGrid = value;
        }

        /// <summary>
        /// 网格线的类型
        /// </summary>
        public BorderStyles GridStyle
        {
            get => this.gridStyle;
            set => this.gridStyle = value;
        }

        /// <summary>
        /// 设置是否有搜索功能
        /// </summary>
        public bool IsEnableSearch
        {
            get => this.isEnableSearch;
            set => this.isEnableSearch = value;
        }

        /// <summary>
        /// 搜索模式
        /// </summary>
        public int SearchMode
        {
            // Stored as a bare int. Nothing in this class limits its range or ties it to
            // SearchModeVarId.
            get => this.searchMode;
            set => this.searchMode = value;
        }

        /// <summary>
        /// 搜索模式变量
        /// </summary>
        public DataVarIdRef SearchModeVarId
        {
            get => this.searchModeVarId;
            set => this.searchModeVarId = value;
        }

        /// <summary>
        /// 搜索指令变量
        /// </summary>
        public DataVarIdRef SearchCtrlVarId
        {
            get => this.searchCtrlVarId;
            set => this.searchCtrlVarId = value;
        }

        /// <summary>
        /// 搜索条件->日期
        /// </summary>
        public long SearchDate { get; set; }

        /// <summary>
        /// 搜索条件->是否使用了日期变量
        /// </summary>
        public bool IsSearchDateUseVar => this.SearchDateVarId.Length > 0 && !this.SearchDateVarId[0].IsEmpty;

        /// <summary>
        /// 搜索条件->日期变量
        /// </summary>
        public DataVarIdRef[] SearchDateVarId { get; set; }

        /// <summary>
        /// 搜索条件->时间段
        /// </summary>
        public long SearchFromTimePeriod { get; set; }

        /// <summary>
        /// 搜索条件->时间段
        /// </summary>
        public long SearchToTimePeriod { get; set; }

        /// <summary>
        /// 搜索条件->时间段变量
        /// </summary>
        public bool IsSearchTimePeriodUseVar =>
            this.SearchTimePeriodVarId.Length > 0 && !this.SearchTimePeriodVarId[0].IsEmpty;

        /// <summary>
        /// 搜索条件->时间段变量
        /// </summary>
        public DataVarIdRef[] SearchTimePeriodVarId { get; set; }
        
        /// <summary>
        /// 搜索条件->操作内容变量
        /// </summary>
        public DataVarIdRef[] Searchreg { get; set; }

        /// <summary>
        /// 搜索条件->操作者
        /// </summary>
        public string SearchUserName { get; set; }

        /// <summary>
        /// 搜索条件->操作者变量
        /// </summary>
        public bool IsSearchUserNameUseVar { get; set; }

        /// <summary>
        /// 搜索条件->操作者变量
        /// </summary>
        public DataVarIdRef SearchUserNameDataVar { get; set; }

        /// <summary>PNG导出Unit</summary>
        public PNGExportUnit PngExportUnit { get; set; }
        
        /// <summary>
        /// 输出内容列接近
        /// </summary>
        [JsonConverter(typeof(DllJsonIgnore))]
        public bool IsAutoColumnSpacing
        {
            // The backing field starts as false from its initializer, since the constructor never
            // sets it. The property carries the DllJsonIgnore converter rather than JsonIgnore.
            get => this.isAutoColumnSpacing;
            set => this.isAutoColumnSpacing = value;
        }
    }


    /// <summary>操作録情報表示項目クラス</summary>
    [Serializable]
    public class RecordDisplayItem
    {
        /// <summary>文字字符串</summary>
        private string itemName = string.Empty;

        /// <summary>行间距</summary>
        private int rowSpacing = 10;

        /// <summary>列间距</summary>
        private int columnSpacing = 10;

        /// <summary>是否选中</summary>
        private bool ischecked = true;

        /// <summary>描述</summary>
        private StringRes descriptionRes = new StringRes();

        /// <summary>
        /// 文字字符串
        /// </summary>
        public string ItemName
        {
            get => this.itemName;
            set => this.itemName = value;
        }

        /// <summary>
        /// 文字字符显示
        /// </summary>
        [JsonIgnore]
        public string ItemNameDisPlay
        {
            get
            {
                // Translates the stored key on every read. ItemName, not this property, is what
                // gets persisted, because this property is JsonIgnore.
                return LanguageHelper.Ins.GetValueFromText(this.ItemName);
            }

            // Reverse lookup: scans OperationStaticValue.allSaveItemList in order, translates each
            // entry, and on an exact ordinal match stores the untranslated entry. Example: if
            // entry "K" translates to "Login", assigning "Login" stores "K", and the getter shows
            // "Login" again.
            set
            {
                for (var i = 0; i < OperationStaticValue.allSaveItemList.Count; i++)
                {
                    if (string.Equals(LanguageHelper.Ins.GetValueFromText(OperationStaticValue.allSaveItemList[i]), value))
                    {
                        // The first match wins, so if two list entries translate to the same text,
                        // the earlier entry is stored.
                        this.ItemName = OperationStaticValue.allSaveItemList[i];
                        return;
                    }
                }

                // With no match, the text itself becomes the key, so a name outside the list is
                // kept. The getter still passes it through GetValueFromText on read.
                this.ItemName = value;
            }
        }

        /// <summary>
        /// 行间距
        /// </summary>
        [JsonIgnore]
        public int RowSpacing
        {
            // JsonIgnore keeps this value out of JSON output. The field initializer gives a new
            // item a spacing of 10.
            get => this.rowSpacing;
            set => this.rowSpacing = value;
        }

        /// <summary>
        /// 列间距
        /// </summary>
        public int ColumnSpacing
        {
            // Starts at 10 like RowSpacing, but is written to JSON.
            get => this.columnSpacing;
            set => this.columnSpacing = value;
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Ischecked
        {
            // Starts as true, so a newly created item is selected.
            get => this.ischecked;
            set => this.ischecked = value;
        }

        /// <summary>
        /// 描述
        /// </summary>
        public StringRes DescriptionRes
        {
            // The initializer supplies an empty StringRes, but this setter accepts null. The
            // UseMultiLanguage setter replaces such a null with a new StringRes.
            get => this.descriptionRes;
            set => this.descriptionRes = value;
        }
    }
}
