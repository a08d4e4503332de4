/*
 * Holds the serializable settings of a report table element, built on the alarm search element:
 * its column lists, display flags, sizes, colours, styles, paging variable references and trigger
 * modes. Field initializers supply the defaults of a new instance. The text and style getters
 * create an empty object the first time they are read, so callers can use them without a null
 * check. Switching multi-language off walks the column list and resets any titles taken from the
 * string table. The two delegate fields are static, so all report instances share them.
 */
using System;
using System.Collections.Generic;
using Hmi.Project.Var;
using Hmi.Project.Res;
using Hmi.BaseTool;
using ConvertHelper = Hmi.BaseTool.ConvertHelper;
using Hmi.Project.Modules.Units.Basic;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;

namespace Hmi.Units.Component.ReportForm
{
    [Serializable]
    public class ReportUnit : Alarm.AlarmDisPlay.SearchUnit
    {
        public int SimpleGroupName { get; set; }
        public int SimpleGroupNo { get; set; }

        private List<ReportChannel> reportChannels = new List<ReportChannel>();
        public List<ReportChannel> ReportChannelLst
        {
            get { return reportChannels; }
            set { reportChannels = value; }
        }


        /// <summary>
        /// This is the column list that the IsUseMultiLan setter walks. Assigning a new list
        /// afterwards does not re-run that walk, so titles in the new list keep whatever state they
        /// arrive with.
        /// </summary>
        private List<TableAttribute> allSimplechanel = new List<TableAttribute>();
        public List<TableAttribute> AllSimplechanel
        {
            get { return allSimplechanel; }
            set { allSimplechanel = value; }
        }
        private List<TableAttribute> tableAttributes = new List<TableAttribute>();
        public List<TableAttribute> TableAttributes
        {
            get { return tableAttributes; }
            set { tableAttributes = value; }
        }


        private bool isViewSerialNo = true;
        public bool IsViewSerialNo { get => isViewSerialNo; set => isViewSerialNo = value; }
        /// <summary>
        /// The default of 3 comes from the initializer. The setter accepts any value unchecked.
        /// </summary>
        private int serialNum = 3;
        public int SerialNum { get => serialNum; set => serialNum = value; }
        public int SerialColor { get; set; }

        private bool isViewDate = true;
        public bool IsViewDate { get => isViewDate; set => isViewDate = value; }
        public int DateColor { get; set; }

        private bool isViewTime = true;
        public bool IsViewTime { get => isViewTime; set => isViewTime = value; }
        public int TimeColor { get; set; }

        /// <summary>
        /// Neither row setter validates its value. Zero or negative values are stored as given, and
        /// PerPageRows is not compared with MaxRows.
        /// </summary>
        private int maxRows = 100;
        public int MaxRows
        {
            get => maxRows;
            set => maxRows = value;
        }
        private int perPageRows = 10;
        public int PerPageRows
        {
            get => perPageRows;
            set => perPageRows = value;
        }
        public int ViewSort { get; set; }

        private bool isViewTitle = true;
        public bool IsViewTitle { get => isViewTitle; set => isViewTitle = value; }

        //此报表组件的描述
        private StringRes _Res;
        /// <summary>
        /// Assigning null is accepted, but the next read creates a fresh empty StringRes. Readers
        /// therefore never get null, though earlier text is lost.
        /// </summary>
        public StringRes Res
        {
            get
            {
                if (_Res == null)
                    _Res = new StringRes();
                return _Res;
            }
            set
            {
                _Res = value;
            }
        }
        private StringStyle elementTitleStyle;
        public StringStyle ElementTitleStyle
        {
            get
            {
                if (elementTitleStyle == null)
                    elementTitleStyle = new StringStyle();
                return elementTitleStyle;
            }
            set => elementTitleStyle = value;
        }

        private bool isViewEachColTitle = true;
        public bool IsViewEachColTitle { get => isViewEachColTitle; set => isViewEachColTitle = value; }
        /// <summary>
        /// 是否启用多语言功能
        /// </summary>
        private bool isUseMultiLan = false;
        public bool IsUseMultiLan
        {
            get => isUseMultiLan;
            // The field is assigned before the loop so that the reset check below reads the new
            // value. Only turning the flag off changes existing titles. Turning it on leaves every
            // title as it is.
            set
            {
                isUseMultiLan = value;
                // Any column whose title is missing gets an empty StringRes, whatever the new flag
                // value.
                foreach( TableAttribute attr in this.AllSimplechanel )
                {
                    if ( attr.TitleDescribe == null )
                    {
                        attr.TitleDescribe = new StringRes();
                    }
                    else if ( !isUseMultiLan && attr.TitleDescribe.IsStringUsed )
                    {
                        attr.TitleDescribe.ResetDefultValue();
                    }
                }
            }
        }

        public bool IsAutoRowColWidth { get; set; }
        private StringStyle titleBarStyle;
        public StringStyle TitleBarStyle
        {
            get
            {
                if (titleBarStyle == null)
                    titleBarStyle = new StringStyle();
                return titleBarStyle;
            }
            set => titleBarStyle = value;
        }

        private StringStyle listFontStyle;
        public StringStyle ListFontStyle
        {
            get
            {
                if (listFontStyle == null)
                    listFontStyle = new StringStyle();
                return listFontStyle;
            }
            set => listFontStyle = value;
        }
        private int titleHeight = 15;
        public int TitleHeight { get => titleHeight; set => titleHeight = value; }
        private int subTitleHeight = 15;
        public int SubTitleHeight { get => subTitleHeight; set => subTitleHeight = value; }
        private int appearance = 1;
        public int Appearance { get => appearance; set => appearance = value; }
        private ResIdRef key = new ResIdRef();
        public ResIdRef Key { get => key; set => key = value; }


        public int StyleColor { get; set; }

        /// <summary>
        /// Colours are stored as ints converted through ConvertHelper.ColorToInt rather than as
        /// Color values. The table and title backgrounds both start as LightSkyBlue.
        /// </summary>
        private int tableBgColor = ConvertHelper.ColorToInt(System.Drawing.Color.LightSkyBlue);
        public int TableBgColor { get => tableBgColor; set => tableBgColor = value; }
        private int titleBgColor = ConvertHelper.ColorToInt(System.Drawing.Color.LightSkyBlue);
        public int TitleBgColor { get => titleBgColor; set => titleBgColor = value; }


        private bool isUseBorder = true;
        public bool IsUseBorder { get => isUseBorder; set => isUseBorder = value; }
        /// <summary>
        /// Unlike the lazily created style getters, both border style getters return whatever was
        /// last assigned, including null.
        /// </summary>
        private BorderStyles _BorderStyles = new BorderStyles();
        public BorderStyles TableBorderStyle
        {
            get => _BorderStyles;
            set
            {
                _BorderStyles = value;
            }
        }
        private BorderStyles _GridStyles = new BorderStyles();
        public BorderStyles GridBorderStyle
        {
            get => _GridStyles;
            set
            {
                _GridStyles = value;
            }
        }
        private bool isRowDividLine = true;
        public bool IsRowDividLine { get => isRowDividLine; set => isRowDividLine = value; }
        private bool isColDividLine = true;
        public bool IsColDividLine { get => isColDividLine; set => isColDividLine = value; }

        /// <summary>
        /// Created on first read, like the style objects, so callers can add entries directly. A
        /// null assignment is replaced on the next read.
        /// </summary>
        private Dictionary<string, StringRes> viewResDic;
        public Dictionary<string, StringRes> ViewResDic
        {
            get
            {
                if (viewResDic == null)
                {
                    viewResDic = new Dictionary<string, StringRes>();
                }
                return viewResDic;
            }
            set
            {
                viewResDic = value;
            }
        }

        /// <summary>
        /// Created by its initializer. The setter does not replace null with a new reference the
        /// way the lazy getters do.
        /// </summary>
        DataVarIdRef sampleVarId = new DataVarIdRef();
        public DataVarIdRef SampleVarId
        {
            get => sampleVarId;
            set => sampleVarId = value;
        }
        /// <summary>
        /// png文件导出(加载pdf文件中使用)
        /// </summary>
        public PNGExportUnit PngExportUnit { get; set; } = new PNGExportUnit();
        /// <summary>
        /// Does no work of its own; every default comes from a field or property initializer.
        /// </summary>
        public ReportUnit()
        {
        }

        private bool flippingPages = false;
        public bool FlippingPages { get => flippingPages; set => flippingPages = value; }

        private DataVarIdRef lastPageVarId = new DataVarIdRef();
        public DataVarIdRef LastPageVarId { get => lastPageVarId; set => lastPageVarId = value; }
        /// <summary>
        /// These delegates take plain ints, with the channel version adding a third value. Being
        /// static fields, they are shared by every ReportUnit and are not per-instance state.
        /// Assigning with = replaces any handler set by other code.
        /// </summary>
        public delegate void DelChannel(int name, int no, int ch);
        public delegate void DelSimpleGroupNo(int name, int no);
        public static DelChannel DelChannelEvent;

        public static DelSimpleGroupNo DelSimpleGroupNoEvent;

        /// <summary>
        /// All four trigger modes start at 0 because they have no initializer, while their variable
        /// references start as new DataVarIdRef objects.
        /// </summary>
        private int lastPageTrigMode;
        public int LastPageTrigMode { get => lastPageTrigMode; set => lastPageTrigMode = value; }

        /// <summary>
        /// The next, first and tail page settings repeat the last-page pattern: a variable
        /// reference paired with an int trigger mode.
        /// </summary>
        private DataVarIdRef nextPageVarId = new DataVarIdRef();
        public DataVarIdRef NextPageVarId { get => nextPageVarId; set => nextPageVarId = value; }

        private int nextPageTrigMode;
        public int NextPageTrigMode { get => nextPageTrigMode; set => nextPageTrigMode = value; }

        private DataVarIdRef firstPageVarId = new DataVarIdRef();
        public DataVarIdRef FirstPageVarId { get => firstPageVarId; set => firstPageVarId = value; }

        private int firstPageTrigMode;
        public int FirstPageTrigMode { get => firstPageTrigMode; set => firstPageTrigMode = value; }

        private DataVarIdRef tailPageVarId = new DataVarIdRef();
        public DataVarIdRef TailPageVarId { get => tailPageVarId; set => tailPageVarId = value; }

        private int tailPageTrigMode;
        public int TailPageTrigMode { get => tailPageTrigMode; set => tailPageTrigMode = value; }


    }
}
