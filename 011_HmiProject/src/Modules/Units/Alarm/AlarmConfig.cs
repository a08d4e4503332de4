/*
 * Defines the alarm settings model that is serialized with Newtonsoft.Json. AlarmConfig holds
 * storage, file-name and export settings plus a list of alarm entries; each entry is a ConfigInfo,
 * and each ConfigInfo keeps a list of AlarmInsertContext items that wrap a MonitorAddrUnit.
 * Members marked JsonIgnore carry editor state or derived display text and are not written out.
 * Several display properties are computed on every read through ProjectControl.Instance, so the
 * project's device and resource controls must exist whenever a bound grid reads them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

using Hmi.Project.Control;
using Hmi.Project.Var;
using Hmi.Project.Units;
using Hmi.Project.Units.Basic;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units.Resource;
using Hmi.BaseTool.Json;
using Newtonsoft.Json;



namespace Hmi.Project.Modules.Units.Alarm
{
    /// 配置报警参数
    /// 
    [Serializable]
    public partial class AlarmConfig
    {

        /// <summary>
        /// Static, so it is shared by all instances and is not part of any instance's data.
        /// </summary>
        [JsonIgnoreAttribute]
        public static readonly string AlarmConfigCtrlName = "AlarmConfig";

        /// <summary>
        /// A two-slot array is created with each instance and kept out of JSON.
        /// </summary>
        private DataVarInfo[] switchdatavar = new DataVarInfo[2];
        [JsonIgnoreAttribute]
        public DataVarInfo[] Switchdatavar
        {
            get { return switchdatavar; }
            set { switchdatavar = value; }
        }

        /// <summary>
        ///  报警编辑启动配置标志
        /// </summary>
        [JsonIgnoreAttribute]
        public int AlarmLstIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 插入报警标志
        /// </summary>
        [JsonIgnoreAttribute]
        public bool InsertFlag
        {
            get;
            set;
        }

        /// <summary>
        /// 修改报警标志
        /// </summary>
        [JsonIgnoreAttribute]
        public bool ModifyFlag
        {
            get;
            set;
        }

        /// <summary>
        /// 报警序列号
        /// </summary>
        public int AlarmSerialNo
        {
            get;
            set;
        }

        /// <summary>
        /// 编辑窗口组名称
        /// </summary>
        public string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// 组名
        /// </summary>
        private List<string> _EditAlarmGroup = new List<string>();
        
        /// <summary>
        /// 组名
        /// </summary>
        public List<string> EditAlarmGroup
        {
            get { return _EditAlarmGroup; }
            set { _EditAlarmGroup = value; }
        }


        /// <summary>
        /// 报警历史信息，存盘模式下的存储配置
        /// </summary>
        private BindingList<HisInfo> hisInfos = new BindingList<HisInfo>();
        /// <summary>
        /// Starts as an empty BindingList, which raises change notifications to controls bound to
        /// it.
        /// </summary>
        public BindingList<HisInfo> HisInfoLst
        {
            get
            {
                return hisInfos;
            }
            set
            {
                hisInfos = value;
            }
        }

        /// <summary>
        /// Defaults to 1.
        /// </summary>
        private int storeSite = 1;
        public int StoreSite
        {
            get { return this.storeSite; }
            // An assigned 4 is stored as 1, and every other value is kept as given. Example:
            // setting 4 and reading back gives 1, while setting 3 gives 3.
            set { this.storeSite = value == 4 ? 1 : value; }
        }

       
        private DataVarIdRef storePosVarId = new DataVarIdRef();

        /// <summary>
        /// 报警存储器件文件位置的系统变量地址
        /// </summary>
        public DataVarIdRef StorePosVarId
        {
            get { return this.storePosVarId; }
            set { this.storePosVarId = value; }
        }

        /// <summary>
        /// Starts with the three references that DataVarIdRef.NewRefs(3) returns.
        /// </summary>
        private DataVarIdRef[] hmiExportVar = DataVarIdRef.NewRefs(3);
        /// <summary>
        /// 上位机操控报警监控系统变量
        /// </summary>
        public DataVarIdRef[] HmiExportVar
        {
            get { return this.hmiExportVar; }
            set { this.hmiExportVar = value; }
        }

        private string fileName = "alarmEdit";
        /// <summary>
        /// 报警存储文件名
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        private int fileNameMode = 1;
        /// <summary>
        /// 文件名模式
        /// </summary>
        public int FileNameMode
        {
            get { return this.fileNameMode; }
            set { this.fileNameMode = value; }
        }

      

        private DataVarIdRef fileNameVarId = new DataVarIdRef();
        /// <summary>
        /// 文件名系统变量
        /// </summary>
        public DataVarIdRef FileNameVarId
        {
            get { return this.fileNameVarId; }
            set { this.fileNameVarId = value; }
        }

        /// <summary>
        /// The capacity defaults to 65535 and is paired with StorageUnit, which defaults to 0.
        /// </summary>
        private int storageCapacity = 65535;
        /// <summary>
        /// 报警存储容量
        /// </summary>
        public int StorageCapacity
        {
            get { return this.storageCapacity; }
            set { this.storageCapacity = value; }
        }

        private int storageUnit = 0;
        /// <summary>
        /// 报警存储容量的单位
        /// </summary>
        public int StorageUnit
        {
            get { return this.storageUnit; }
            set { this.storageUnit = value; }
        }


        private int lackLocationMode = 1;
        /// <summary>
        /// 当文件存储空间不够时覆盖原有文件方式
        /// </summary>
        public int LackLocationMode
        {
            get { return this.lackLocationMode; }
            set { this.lackLocationMode = value; }
        }


        private bool isFileSaveLimit = true;
        /// <summary>
        /// 历史文件按天数保存
        /// </summary>
        public bool IsFileSaveLimit
        {
            get { return this.isFileSaveLimit; }
            set { this.isFileSaveLimit = value; }
        }


        /// <summary>
        /// Defaults to 1; IsFileSaveLimit above starts true.
        /// </summary>
        private int saveDays = 1;
        /// <summary>
        /// 文件保存天数
        /// </summary>
        public int SaveDays
        {
            get { return this.saveDays; }
            set { this.saveDays = value; }
        }


        private BindingList<ConfigInfo> configInfoLst = new BindingList<ConfigInfo>();

        /// <summary>
        /// Each ConfigInfo in this BindingList is one alarm entry; the list starts empty.
        /// </summary>
        public BindingList<ConfigInfo> ConfigInfoLst
        {
            get { return this.configInfoLst; }
            set { this.configInfoLst = value; }
        }

        public bool IsAllSelect
        {
            get;
            set;
        }

        /// <summary>
        /// Has no initializer, so unlike the other DataVarIdRef members it is null until assigned.
        /// </summary>
        public DataVarIdRef ClearAlarmVarIdRef { get; set; }
    }


    /// <summary>
    /// 报警组配置信息
    /// </summary>
    [Serializable]
    public partial class ConfigInfo
    {
        /// <summary>
        /// These initializers make the reference members non-null on a new instance, so
        /// TrigerCondition and SoundPath can read IsEmpty directly.
        /// </summary>
        private DataVarIdRef readAddress = new DataVarIdRef();
        private DataVarIdRef conditionVarId = new DataVarIdRef();
        private int decimalNum = -1;
        private StringRes res = new StringRes();
        private ResIdRef soundRes = new ResIdRef();
        /// <summary>
        /// The switch time starts at 1000.
        /// </summary>
        private int popTime = 1000;
        // 报警插入变量列表
        private BindingList<AlarmInsertContext> contexts = new BindingList<AlarmInsertContext>();
        private List<string> alarmVariableContent = new List<string>();

        /// <summary>
        /// These three start at 0; a registerType of 0 makes TrigerCondition use the bit condition
        /// list.
        /// </summary>
        private int registerType;
        private int trrigerBeeper;
        private int popMode;


        /// <summary>
        /// 选中标志位
        /// </summary>
        public bool IsSelect { get; set; }

        /// <summary>
        /// 报警组名(报警组名称)
        /// </summary>
        public int GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// 报警组名称(报警组名称)
        /// </summary>
        public string AlarmGroupName
        {
            get;
            set;
        }

        /// <summary>
        /// 报警组号
        /// </summary>
        public int AlarmGroupNo
        {
            get;
            set;
        }

        /// <summary>
        /// 报警组子名称(报警类别)
        /// </summary>
        public string AlarmGroupSubName
        {
            get;
            set;
        }

       

        /// <summary>
        /// 报警级别
        /// </summary>
        public int Grade
        {
            get;
            set;
        }

      

       

        /// <summary>
        /// 寄存器类型
        /// </summary>
        public int RegisterType
        {
            get { return this.registerType; }
            set { this.registerType = value; }
        }

        /// <summary>
        /// 读取地址
        /// </summary>
        public DataVarIdRef ReadAddress
        {
            get { return this.readAddress; }
            set { this.readAddress = value; }
        }

        /// <summary>
        /// 触发条件
        /// </summary>
        public int TriCondition
        {
            get;
            set;
        }

        /// <summary>
        /// 触发条件数值
        /// </summary>
        public double ConditionValue
        {
            // TrigerCondition shows this value as the literal right operand only when
            // ConditionVarId is empty.
            get;
            set;
        }

        /// <summary>
        /// 触发条件数值（精度控制）
        /// </summary>
        [JsonIgnoreAttribute]
        public NumBuffer ConditionValueBuf
        {
            get;
            set;
        }

        /// <summary>
        /// 触发条件变量
        /// </summary>
        public DataVarIdRef ConditionVarId
        {
            get { return this.conditionVarId; }
            set { this.conditionVarId = value; }
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalNum
        {
            get { return this.decimalNum; }
            set { this.decimalNum = value; }
        }
        
        /// <summary>
        /// 多国语言资源库
        /// </summary>
        public StringRes Res
        {
            get { return this.res; }
            set { this.res = value; }
        }

        /// <summary>
        /// 是否触发蜂鸣器
        /// </summary>
        public int TrrigerBeeper
        {
            get { return this.trrigerBeeper; }
            set { this.trrigerBeeper = value; }
        }

        /// <summary>
        /// 蜂鸣超时时间
        /// </summary>
        public int BeepTimeOut
        {
            get;
            set;
        }

        /// <summary>
        /// 报警声音资源ID
        /// </summary>
        public ResIdRef SoundRes
        {
            get { return this.soundRes; }
            set { this.soundRes = value; }
        }


        /// <summary>
        /// 报警声音文件路径
        /// </summary>
        public string SoundPath
        {
            get
            {
                // Asks the resource control for the stored path of the sound resource and returns
                // only the part after the last backslash. Example: res\a1.wav gives "a1.wav". An
                // empty resource, an empty path, a path with no backslash or one ending in a
                // backslash all give an empty string.
                if (!this.soundRes.IsEmpty)
                {
                    string path = ProjectControl.Instance.ProjectResourceControl.GetResHashPath(this.soundRes);
                    if (!string.IsNullOrEmpty(path))
                    {
                        int lastslash = path.LastIndexOf('\\');
                        if (lastslash >= 0 && lastslash < path.Length - 1)
                        {
                            return path.Substring(lastslash + 1);
                        }
                    }
                }

                return string.Empty;
            }
        }


        /// <summary>
        /// 是否弹窗
        /// </summary>
        public bool IsPopwin
        {
            get;
            set;
        }

        /// <summary>
        /// 弹出窗口序号
        /// </summary>
        public int PopWinNo
        {
            get;
            set;
        }

        /// <summary>
        /// 弹窗方式
        /// </summary>
        public int PopMode
        {
            get { return this.popMode; }
            set { this.popMode = value; }
        }


        /// <summary>
        /// 切屏时间
        /// </summary>
        public int PopTime
        {
            get { return this.popTime; }
            set { this.popTime = value; }
        }


        /// <summary>
        /// 时间格式
        /// </summary>
        public int TimeFormat
        {
            get;
            set;
        }

        /// <summary>
        /// 允许离线期间未消除的报警信息在MMI上开机后再恢复消除
        /// </summary>
        public bool OffwinAlarmFinished { get; set; }

        /// <summary>
        /// 插入的变量信息
        /// </summary>
        public BindingList<AlarmInsertContext> Contexts
        {
            get { return contexts; }
            set { contexts = value; }
        }

       
        /// <summary>
        /// 报警变量内容 将插入的变量转化后的字符串
        /// </summary>
        public List<string> AlarmVariableContent
        {
            get { return alarmVariableContent; }
            set { alarmVariableContent = value; }
        }

        #region 动态生成属性，用于UI显示
        /// <summary>
        /// 触发条件
        /// </summary>
        [JsonIgnoreAttribute]
        public string TrigerCondition
        {
            get
            {
                // With no read address set, empty text is returned before any variable lookup.
                if (readAddress.IsEmpty)
                    return string.Empty;

                // Starts with the name of the read variable, and registerType decides what is
                // appended.
                StringBuilder sb = new StringBuilder(ProjectControl.Instance.ProjectDeviceControl.GetVarName(readAddress.VarInfo));
                // A registerType of 0 appends a bit condition and 1 appends an operator and
                // operand; any other value leaves just the variable name.
                if (registerType == 0)
                {
                    // TriCondition is a list index, so it must be 0 to 3 here; 3 appends "
                    // OFF->ON".
                    sb.AppendFormat(" {0}", DataSources.BitTriCondition[TriCondition]);
                }
                else if (registerType == 1)
                {
                    // TriCondition must be 0 to 5. The operand is the formatted ConditionValue
                    // when ConditionVarId is empty, otherwise that variable's name. Example:
                    // TriCondition 1, value 10 and the Signed format give "<name> > 10".
                    sb.AppendFormat(" {0} {1}", DataSources.TriWordCondition[TriCondition], conditionVarId.IsEmpty ? ConditionValueConvert(ConditionValue) : ProjectControl.Instance.ProjectDeviceControl.GetVarName(conditionVarId.VarInfo));
                }

                return sb.ToString();
            }
        }
        /// <summary>
        /// ConditionValue进制取值
        /// </summary>
        /// <param name="ConditionValue"></param>
        /// <returns></returns>
        private string ConditionValueConvert(double ConditionValue)
        {
            // Formats the value by the read address's data format; any format other than the five
            // listed yields an empty string.
            switch (readAddress.VarInfo.DataFmt)
            {
                case (short)DigitalFmts.BCD:
                    // The value is truncated to long and written in base 16. In BCD a digit from a
                    // to f is not a valid decimal digit, so the whole text becomes asterisks of
                    // the same length: 18 gives "12", but 26 gives "1a" and therefore "**".
                    if (System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString((long)ConditionValue, 16), "[abcdef]"))
                    {//转换出来的数值包含abcdef
                        return "*".PadLeft(Convert.ToString((long)ConditionValue, 16).Length, '*');
                    }
                    else//转换出来的数值不包含abcdef
                    {
                        return Convert.ToString((long)ConditionValue, 16);
                    }
                case (short)DigitalFmts.Hex:
                    // Example: 255 gives "ff"; the cast drops the fraction, so 15.9 gives "f".
                    return Convert.ToString((long)ConditionValue, 16);
                case (short)DigitalFmts.Signed:
                    // Signed, unsigned and float values all use double.ToString with the current
                    // culture.
                    return ConditionValue.ToString();
                case (short)DigitalFmts.Unsigned:
                    return ConditionValue.ToString();
                case (short)DigitalFmts.Float:
                    return ConditionValue.ToString();
                default:
                    return "";
            }
        }

        /// <summary>
        /// 标签名
        /// </summary>
        [JsonIgnoreAttribute]
        public string LableName { get; set; }
        /// <summary>
        /// 表编号
        /// </summary>
        [JsonIgnoreAttribute]
        public string TableNo { get; set; }
        /// <summary>
        /// 行编号
        /// </summary>
        [JsonIgnoreAttribute]
        public string RowNo { get; set; }

        /// <summary>
        /// 表名
        /// </summary>
        [JsonIgnoreAttribute]
        public string TableName { get; set; }
        /// <summary>
        /// 分类
        /// </summary>
        [JsonIgnoreAttribute]
        public string Category
        {
            get
            {
                // Finds the name of the EmergencyEnum member whose value equals Grade and passes
                // it through the language helper on every read.
                return Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(Enum.GetName(typeof(Hmi.Project.Enums.EmergencyEnum), this.Grade));
            }
            // Assignments are discarded; the value always comes from Grade.
            set { }
        }
        /// <summary>
        /// 声音 禁用/使能
        /// </summary>
        [JsonIgnoreAttribute]
        public string Voice
        {
            get
            {
                // Only 0 shows the disabled text; any other TrrigerBeeper value shows the enabled
                // text.
                if (this.TrrigerBeeper == 0)
                    return Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("禁用");
                else
                    return Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("启用");
            }
            set { }
        }
        /// <summary>
        /// 报警内容
        /// </summary>
        public string AlarmContent
        {
            // Returns the first default text of Res, so Res.DefaultText needs at least one
            // element. The empty setter discards assignments, so the value, which is not
            // JsonIgnore, is written to JSON and ignored when read back.
            get { return Res.DefaultText[0]; }
            set { }
        }

        /// <summary>
        /// Kept apart from readAddress; nothing here copies one into the other.
        /// </summary>
        DataVarInfo readAddressInfo = new DataVarInfo();
        /// <summary>
        /// 监控变量信息
        /// </summary>
        [JsonIgnoreAttribute]
        public DataVarInfo ReadAddressInfo
        {
            get { return this.readAddressInfo; }
            set { this.readAddressInfo = value; }
        }
        #endregion
    }


    /// <summary>
    /// 变量选择信息
    /// </summary>
    [Serializable]
    public class MonitorAddrUnit
    {
        /// <summary>
        /// Starts non-null, so AlarmInsertContext.Addr can read MonitorAddrRef.VarInfo on a new
        /// unit.
        /// </summary>
        private DataVarIdRef monitorAddrRef = new DataVarIdRef();
        /// <summary>
        /// 监控地址
        /// </summary>
        public DataVarIdRef MonitorAddrRef
        {
            get { return this.monitorAddrRef; }
            set { this.monitorAddrRef = value; }
        }

        /// <summary>
        /// 变量名称
        /// </summary>
        public string VariableName
        {
            get;
            set;
        }

        /// <summary>
        /// 变量类型
        /// </summary>
        private int addrType = 0;

        public int AddrType
        {
            get { return this.addrType; }
            set { this.addrType = value; }
        }

        /// <summary>
        /// New units default to 4 integer digits, 0 decimal digits and encode mode 0.
        /// </summary>
        private int intgerdigits = 4;
        /// <summary>
        /// 整数位数
        /// </summary>
        public int Intgerdigits
        {
            get { return this.intgerdigits; }
            set { this.intgerdigits = value; }
        }

        private int decimaldigits = 0;
        /// <summary>
        /// 小数位数
        /// </summary>
        public int Decimaldigits
        {
            get { return this.decimaldigits; }
            set { this.decimaldigits = value; }
        }

        /// <summary>
        /// 是否前置 0则不显示 1补0 
        /// </summary>
        public bool IsPreLead
        {
            get;
            set;
        }

        private int encodeMode = 0;
        /// <summary>
        /// 显示方式
        /// </summary>
        public int EncodeMode
        {
            get { return this.encodeMode; }
            set { this.encodeMode = value; }
        }
    }


    /// <summary>
    /// 插入内容
    /// </summary>
    [Serializable]
    public class AlarmInsertContext
    {
        /// <summary>
        /// 报警变量
        /// </summary>
        public MonitorAddrUnit monitorAddrUnit = new MonitorAddrUnit();

        /// <summary>
        /// Has no initializer, so Varstring is null until set.
        /// </summary>
        VarStringUnit varstring;
        /// <summary>
        /// 报警字符串
        /// </summary>
        public VarStringUnit Varstring
        {
            get { return varstring; }
            set { varstring = value; }
        }

        /// <summary>
        /// 变量名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// HMI地址
        /// </summary>
        public string Addr
        {
            // Computed on each read from the device control's name for the monitor variable; there
            // is no setter.
            get { return ProjectControl.Instance.ProjectDeviceControl.GetVarName(monitorAddrUnit.MonitorAddrRef.VarInfo); }
        }
    }
}
