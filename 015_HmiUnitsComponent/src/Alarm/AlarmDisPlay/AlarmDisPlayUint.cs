/*
 * Stores the settings of an alarm display control as a serializable object derived from
 * SearchUnit. The settings cover the alarm group range, title and list text styles, alarm and page
 * counts, per-language columns, trigger, confirm and restore colours, border and grid styles, row
 * heights and bound data variables. Each setting is a private field with a default, exposed
 * through a get/set property whose setter stores the value without any check. The getters for the
 * style properties and for Res build their object on first read when the field is null, so those
 * getters never return null.
 */
using Hmi.Project.Modules.Units.Basic;
using System;
using Newtonsoft.Json;
using System.Drawing.Design;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using System.ComponentModel;
using System.Drawing;
using Hmi.BaseTool;

namespace Hmi.Units.Component.Alarm.AlarmDisPlay
{
	[Serializable]
	public class AlarmDisPlayUint:SearchUnit
	{
		/// <summary>
		/// 取值起始组
		/// </summary>
		int groupScopeFrom = 0;
		/// <summary>
		/// 取值结束组
		/// </summary>
		int groupScopeTo = 254;
		/// <summary>
		/// Left null until Res is first read; that getter then creates an empty StringRes and keeps
		/// it.
		/// </summary>
		private StringRes _Res;
		/// <summary>
		/// 是否使用标题
		/// </summary>
		bool isUseTitle = true;
		
		/// <summary>
		/// These three style fields and sameStyle start null and are created on demand by their
		/// property getters.
		/// </summary>
		StringStyle titleStyle;
		StringStyle listStyle;
		StringStyle listTitleStyle;
		StringStyle sameStyle;
		/// <summary>
		/// Both IsSameStringStyle and SameStyleUsed write this flag, but only SameStyleUsed can
		/// read it back.
		/// </summary>
		bool sameStyleUsed = false;
		
		int fontSwitch=0;
		int alarmMode =0;
		int alarmCount = 100;
		int alarmPageCount = 10;
		
		bool isUseMultiLanguage = false;
		/// <summary>
		/// Starts empty and is never null at construction; as a BindingList it raises change events
		/// that a bound list view can follow.
		/// </summary>
		BindingList<MultiLanConfig> multiLanConfigLst = new BindingList<MultiLanConfig>();
		int sortMode = 0;
		
		/// <summary>
		/// 是否有报警确认报警
		/// </summary>
		bool isEnableConfirm = true;
		/// <summary>
		/// This is a public field, so code can change it directly as well as through ConfirmMode;
		/// both reach the same value.
		/// </summary>
		public int confirmMode = 0;
		
		/// <summary>
		/// 远程消音、确认控制
		/// </summary>
		bool isInfoHideCtrl = true;
		DataVarIdRef infoHideVarId = new DataVarIdRef();
		
		/// <summary>
		/// Colours are held as ints. The defaults that call ConvertHelper.ColorToInt are computed
		/// from Color.Black each time an instance is constructed.
		/// </summary>
		int tableBgcolor = 0xFFFFFF;
		int titleBgcolor=0xFFFFFF;
		bool isBorder=true;
		/// <summary>
		/// Both style objects are created with the instance. The BorderStyle and GridStyle setters
		/// accept any reference, so a null assigned later is returned as null.
		/// </summary>
		BorderStyles _BorderStyles=new BorderStyles();
		bool isGrid=true;
		BorderStyles _GridStyles=new BorderStyles();
		
		int triggerStrBgColor = ConvertHelper.ColorToInt(Color.Black);
		int triggerBgColor = 0xFFFFFF;
		
		bool isAlarmConfirm = true;
		int alarmConfirmStrBgColor = ConvertHelper.ColorToInt(Color.Black);
		int alarmConfirmBgColor = 0xFFFFFF;
		
		bool isAlarmRestore = true;
		int alarmRestoreStrBgColor = ConvertHelper.ColorToInt(Color.Black);
		int alarmRestoreBgColor =0xFFFFFF;
		
		int titleHeight = 30;
		int subTitleHeight=20;
		int textHeight=20;
		
		DataVarIdRef alarmVarId=new DataVarIdRef();
		
		/// <summary>
		/// 自适应列宽
		/// </summary>
		bool isAdaptColWidth = true;

		/// <summary>
		/// Initialised inline, so a new instance always has its own PNGExportUnit until the setter
		/// replaces it.
		/// </summary>
		public PNGExportUnit PngExportUnit{get;set;} = new PNGExportUnit();

		public int GroupScopeFrom
		{
			get { return groupScopeFrom; }
			set { groupScopeFrom = value; }
		}
		/// <summary>
		/// With the defaults the range covers groups 0 through 254; neither setter compares the two
		/// bounds.
		/// </summary>
		public int GroupScopeTo
		{
			get { return groupScopeTo; }
			set { groupScopeTo = value; }
		}

		public bool IsUseTitle {
			get { return isUseTitle; }
			set { isUseTitle = value; }
		}
		
		public StringRes Res {
			get {
				if(_Res==null){
					_Res=new StringRes();
				}
				return _Res;
			}
			set { _Res = value; }
		}
		
		public StringStyle TitleStringStyle {
			get { if(titleStyle==null) titleStyle=new StringStyle(); return titleStyle; }
			set { titleStyle = value; }
		}

		public StringStyle ListStringStyle {
			// Unlike the other styles, a newly created list style gets an XJFont with IsFontFixed
			// set to true.
			get { if(listStyle==null) listStyle=new StringStyle{Fonts = new XJFont{IsFontFixed = true}}; return listStyle; }
			set { listStyle = value; }
		}
		
		public StringStyle ListTitleStyle {
			get { if(listTitleStyle==null) listTitleStyle=new StringStyle(); return listTitleStyle; }
			set { listTitleStyle = value; }
		}
		
		
		
		//辅助反算控件
		[JsonIgnore]
		public StringStyle SameStringStyle{
			// Marked JsonIgnore, so an instance read back from JSON has this field null and the
			// getter hands out a fresh default StringStyle.
			get{if(sameStyle==null) sameStyle=new StringStyle(); return sameStyle;}
			set{sameStyle=value;}
		}
		public bool IsSameStringStyle{
			// This property is write-only, and setting it has the same effect as setting
			// SameStyleUsed.
			set{
				sameStyleUsed=value;
			}
		}
		public bool SameStyleUsed {
			get { return sameStyleUsed; }
			set { sameStyleUsed = value; }
		}

		public int FontSwitch {
			get { return fontSwitch; }
			set { fontSwitch = value; }
		}

		public int AlarmMode {
			get { return alarmMode; }
			set { alarmMode = value; }
		}

		public int AlarmCount {
			get { return alarmCount; }
			set { alarmCount = value; }
		}
		

		
		/// <summary>
		/// The default of 10 per page sits alongside AlarmCount's default of 100; the two values
		/// are stored independently of each other.
		/// </summary>
		public int AlarmPageCount {
			get { return alarmPageCount; }
			set { alarmPageCount = value; }
		}

		public bool IsUseMultiLanguage {
			get { return isUseMultiLanguage; }
			set { isUseMultiLanguage = value; }
		}

		public BindingList<MultiLanConfig> MultiLanConfigLst {
			get { return multiLanConfigLst; }
			set { multiLanConfigLst = value; }
		}
		

		public int SortMode {
			get { return sortMode; }
			set { sortMode = value; }
		}

		
		public bool IsEnableConfirm {
			get { return isEnableConfirm; }
			set { isEnableConfirm = value; }
		}

				public int ConfirmMode {
			get { return confirmMode; }
			set { confirmMode = value; }
		}

		public bool IsInfoHideCtrl {
			get { return isInfoHideCtrl; }
			set { isInfoHideCtrl = value; }
		}

		/// <summary>
		/// Like AlarmVarId, this starts as a new DataVarIdRef, and the setter replaces it with
		/// whatever reference is given, including null.
		/// </summary>
		public DataVarIdRef InfoHideVarId {
			get { return infoHideVarId; }
			set { infoHideVarId = value; }
		}
		

		public int TableBgcolor {
			get { return tableBgcolor; }
			set { tableBgcolor = value; }
		}
		
		public int TitleBgcolor {
			get { return titleBgcolor; }
			set { titleBgcolor = value; }
		}
		
		public bool IsBorder {
			get { return isBorder; }
			set { isBorder = value; }
		}

		
		public BorderStyles BorderStyle {
			get { return _BorderStyles; }
			set {
				_BorderStyles = value;
			}
		}
		
		public bool IsGrid {
			get { return isGrid; }
			set { isGrid = value; }
		}

		
		public BorderStyles GridStyle {
			get { return _GridStyles; }
			set {
				_GridStyles = value;
			}
		}
		
		public int TriggerStrBgColor {
			get { return triggerStrBgColor; }
			set { triggerStrBgColor = value; }
		}

		public int TriggerBgColor {
			get { return triggerBgColor; }
			set { triggerBgColor = value; }
		}
		
		public bool IsAlarmConfirm {
			get { return isAlarmConfirm; }
			set { isAlarmConfirm = value; }
		}

		public int AlarmConfirmStrBgColor {
			get { return alarmConfirmStrBgColor; }
			set { alarmConfirmStrBgColor = value; }
		}

		public int AlarmConfirmBgColor {
			get { return alarmConfirmBgColor; }
			set { alarmConfirmBgColor = value; }
		}
		

		public bool IsAlarmRestore {
			get { return isAlarmRestore; }
			set { isAlarmRestore = value; }
		}
		
		public int AlarmRestoreStrBgColor {
			get { return alarmRestoreStrBgColor; }
			set { alarmRestoreStrBgColor = value; }
		}

		public int AlarmRestoreBgColor {
			get { return alarmRestoreBgColor; }
			set { alarmRestoreBgColor = value; }
		}

		public int TitleHeight {
			get { return titleHeight; }
			set { titleHeight = value; }
		}

		public int SubTitleHeight {
			get { return subTitleHeight; }
			set { subTitleHeight = value; }
		}

		public int TextHeight {
			get { return textHeight; }
			set { textHeight = value; }
		}

		public DataVarIdRef AlarmVarId {
			get { return alarmVarId; }
			set { alarmVarId = value; }
		}
		
		public bool IsAdaptColWidth {
			get { return isAdaptColWidth; }
			set { isAdaptColWidth = value; }
		}
	}
}
