/*
 * Turns exported PLC label definitions into DataVarLabel entries bound to device registers.
 * InportGXLabelCsv reads CSV rows into a model type through a CsvHelper class map.
 * InportGX3LabelXML builds MitsubishiGX3LabelModel objects from XML variable nodes. Both pass the
 * models, with the protocol name and the device, to Convert2DatavarLabel and append the results to
 * the caller's list. Each model's ConvertModelToDatavarLabel splits its soft register address into
 * a prefix and an index, and looks up the device's registers through a static cache per model
 * class. It then links the register entries that fit the label as RelyVar entries, or returns null
 * to reject the label.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Hmi.LabelImport.Interface;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Hmi.BaseTool;
using LanguageService;
using Hmi.Core.DataEntity;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Modules.FormDisplayUnit;

namespace Hmi.LabelImport.Mitsubishi
{
    /// <summary>
    /// Row model for the older export format; CsvHelper can fill it when it is used as T1 in
    /// InportGXLabelCsv.
    /// </summary>
    class MitsubishiGX2LabelModel : IMitsubishiGXLabelModel
    {
        #region 序列化/反序列化

        public string LabelType { get; set; }

        public string LabelName { get; set; }

        public string DataType { get; set; }

        public string ConstValue { get; set; }

        public string SoftRegisterAddr { get; set; }

        public string Address { get; set; }

        public string Notes { get; set; }

        public string Remarks { get; set; }

        public string SystemLabelRelation { get; set; }

        public string SystemLabelName { get; set; }

        public string Property { get; set; }

        #endregion 序列化/反序列化


        #region 转化Hmi标签

        /// <summary>
        /// Builds a label only when SoftRegisterAddr names a prefix with a positive index that has
        /// registers on the selected device; otherwise returns null. A register entry is linked
        /// only when its trailing %RW number equals the label's index. If no entry matches, the
        /// label is still returned, with no dependencies added.
        /// </summary>
        public DataVarLabel ConvertModelToDatavarLabel(string ProtocoName, PrjDev selecteddev)
        {
            var Label = new DataVarLabel();

            Label.Name = GlobalConst.MitsubishiLabelPreName + LabelName;

            Label.IsArray = false;
            Label.ArrayLength = 0;
            Label.Comment = Notes;
            // STRING32 labels get protocol type POINTER; any other type string passes through
            // unchanged, including ones not in GXWork2LabelDataType.
            Label.ProtocolDataType = DataType == "STRING32" ? "POINTER" : DataType;

            //解析所使用的寄存器，示例 Address："Y$(1518)"
            var softRegisterAddrnum = MitsubishiGX2LabelModel.ParseUsedRegNameAndAddrNumber(SoftRegisterAddr);
            // A null or blank SoftRegisterAddr rejects the label.
            if (softRegisterAddrnum == null)
            {
                return null;
            }
            string usedregname = softRegisterAddrnum[0];
            // The digit run may be empty, and Convert.ToInt32 throws on an empty string instead of
            // returning zero, so an empty run is taken as zero here.
            int registerIndex = softRegisterAddrnum[1].Length == 0 ? 0 : Convert.ToInt32(softRegisterAddrnum[1]);
            // A missing prefix or a zero index rejects the label. Example: D0 parses to index 0
            // and returns null, and an address made only of digits has an empty prefix and returns
            // null too.
            if (usedregname.Length == 0 || registerIndex <= 0)
            {
                return null;
            }

            Label.RegisterIndex = registerIndex;

            //缓存已经查询的结果
            List<Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo> source;
            //如果缓存中包含
            string cacheKey = selecteddev.Guid.ToString() + "|" + usedregname;
            if (RegInfoBuff.ContainsKey(cacheKey))
            {
                // The cache is static and keyed by device and register name, so each device keeps
                // its own list for the same name.
                source = RegInfoBuff[cacheKey];
            }
            else
            {
                //否则查询对应设备，并存入
                source = projectDataBase.GetOuterDeviceRegInfo(selecteddev.Guid.ToString(), usedregname);
                // The second ContainsKey inside the lock stops Dictionary.Add from throwing
                // ArgumentException when another caller stored the key after the unlocked check. A
                // null or empty query result is cached as well, so later labels on that prefix are
                // rejected without querying again.
                lock (RegInfoBuff)
                {
                    if (!RegInfoBuff.ContainsKey(cacheKey))
                    {
                        RegInfoBuff.Add(cacheKey, source);
                    }
                }
            }


            // A device with no registers for this prefix rejects the label.
            if (source == null || source.Count == 0)
            {
                return null;
            }

            // Takes the RegName of the first entry, which exists because of the count check above;
            // only entries with that same name are scanned below.
            var softregname = source.Where((x) => { return true; }).FirstOrDefault().RegName;
            var allRegAddrInfo = source.Where(t => t.RegName == softregname).ToList();
            // Captures the digit run that ends the address and directly follows %RW. Example:
            // %RW4096 gives 4096; addresses with any other prefix fail IsMatch and are skipped.
            var regex_find = new System.Text.RegularExpressions.Regex(@"(?<=%RW)\d{1,}$");

            foreach (var reg in allRegAddrInfo)
            {
                if (!regex_find.IsMatch(reg.RegAddr))
                {
                    continue;
                }
                var regAddr = regex_find.Match(reg.RegAddr).Value;

                if (!string.IsNullOrEmpty(regAddr))
                {
                    int nRegAddr = int.Parse(regAddr);
                    // Together the two conditions mean nRegAddr equals registerIndex, so
                    // RegisterBit below is always 0 and only entries at exactly that address are
                    // linked.
                    if (nRegAddr >= registerIndex && nRegAddr - registerIndex == 0)//=0 指定注册位
                    {
                        // The register's own data type is used only for the GX3 and Omron EIP
                        // protocol names; under any other protocol every linked register counts as
                        // BOOL, which also makes RegisterDataType BOOL.
                        var regDataType = (ProtocoName == GlobalConst.Mitsubishi_GX3_Protocol_Prex || ProtocoName == GlobalConst.OMRON_EIP_Prex) ? reg.RegDataType : ETagDataType.BOOL;

                        Label.RegisterIndex = registerIndex;
                        Label.RegisterBit = nRegAddr - registerIndex;
                        Label.BelongRegisterRelIdx = reg.RegisterIndex;
                        Label.BelongRegisterDeviceName = reg.DeviceName;
                        Label.BelongRegisterName = softregname;
                        Label.BelongRegisterBit = reg.RegBit;
                        // A BelongRegisterBit of -1 marks a whole-register entry, which keeps the
                        // label's protocol type; a bit entry makes the project tag BOOL.
                        Label.PrjTagDataType = Label.BelongRegisterBit == -1 ? Label.ProtocolDataType : "BOOL";

                        // Folds register types into width classes. WORD, SHORT and USHORT become
                        // SHORT; DWORD, INT and UINT become INT; LONG and ULONG become LONG. FLOAT
                        // and STRING stay as they are, and anything else becomes BOOL.
                        var regDataType2 = ETagDataType.BOOL;
                        if (regDataType == ETagDataType.WORD || regDataType == ETagDataType.SHORT || regDataType == ETagDataType.USHORT)
                        {
                            regDataType2 = ETagDataType.SHORT;
                        }
                        else if ((regDataType == ETagDataType.DWORD || regDataType == ETagDataType.INT || regDataType == ETagDataType.UINT))
                        {
                            regDataType2 = ETagDataType.INT;
                        }
                        else if ((regDataType == ETagDataType.LONG || regDataType == ETagDataType.ULONG))
                        {
                            regDataType2 = ETagDataType.LONG;
                        }
                        else if ((regDataType == ETagDataType.FLOAT))
                        {
                            regDataType2 = ETagDataType.FLOAT;
                        }
                        else if ((regDataType == ETagDataType.STRING))
                        {
                            regDataType2 = ETagDataType.STRING;
                        }
                        Label.RegisterDataType = regDataType2;

                        // Each matching register entry adds its own dependency variable, with the
                        // register's raw type as ProtocolDataType and its absolute address as
                        // RegisterIndex.
                        var Relyvar = new Hmi.Project.Var.DataVarLabel();

                        Relyvar.ProtocolDataType = regDataType.ToString();
                        // Unlike the label, the dependency keeps the original DataType string, so
                        // a STRING32 label gets a STRING32 tag here rather than POINTER.
                        Relyvar.PrjTagDataType = Label.BelongRegisterBit == -1 ? DataType : "BOOL";

                        Relyvar.Address = "";
                        Relyvar.RegisterIndex = nRegAddr;
                        Relyvar.RegisterDataType = regDataType2;
                        Relyvar.BelongRegisterRelIdx = reg.RegisterIndex;
                        Relyvar.BelongRegisterDeviceName = reg.DeviceName;
                        Relyvar.BelongRegisterName = softregname;
                        Relyvar.BelongRegisterBit = reg.RegBit;

                        Label.RelyVar.Add(Relyvar);
                    }

                }
            }

            return Label;
        }

        #endregion 转化Hmi标签

        #region 帮助方法

        /// <summary>
        /// Static, so every instance shares it; a register list queried once for a device and
        /// prefix is reused by later labels.
        /// </summary>
        private static Dictionary<string, List<Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo>> RegInfoBuff = new Dictionary<string, List<Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo>>();
        /// <summary>
        /// One static ProjectDataBase instance serves the register queries of all labels of this
        /// class.
        /// </summary>
        static ProjectDataBase projectDataBase = new ProjectDataBase();
        private enum GXWork2LabelModel
        {
            VAR,
            VAR_GLOBAL,
            VAR_GLOBAL_CONSTANT
        }

        private enum GXWork2LabelDataType
        {
            BOOL,
            INT,
            DINT,
            WORD,
            DWORD,
            TIME,
            REAL,
            STRING32,
            POINTER
        }



        /// <summary>
        /// Splits an address into the characters before the first digit and the digit run that
        /// follows, stopping at the next non-digit. Examples: X10001 gives X and 10001; %IX1.0.1
        /// gives %IX and 1. An address with no digits gives the whole string and an empty run, and
        /// null or whitespace input returns null.
        /// </summary>
        static string[] ParseUsedRegNameAndAddrNumber(string softRegisterAddr)
        {
            if (string.IsNullOrWhiteSpace(softRegisterAddr))
            {
                return null;
            }

            string[] result = new string[2];
            //过滤寄存器，获取到的格式为X10001或者％IX1.0.1
            string usedregname = string.Concat(softRegisterAddr.TakeWhile((c) => { return !Char.IsDigit(c); }));
            var addrString = string.Concat(softRegisterAddr.Skip(usedregname.Length).TakeWhile(h => { return Char.IsDigit(h); }));

            result[0] = usedregname;
            result[1] = addrString;

            return result;
        }



        #endregion
    }

    /// <summary>
    /// Row model for the newer export format; it is filled either by CSV deserialization or by
    /// DeserializeToGX3Model from XML nodes.
    /// </summary>
    class MitsubishiGX3LabelModel : IMitsubishiGXLabelModel
    {
        #region 序列化/反序列化


        public string LabelType { get; set; }

        public string LabelName { get; set; }

        public string DataType { get; set; }

        public string ConstValue { get; set; }

        public string InitData { get; set; }

        public string SoftRegisterAddr { get; set; }

        public string Address { get; set; }

        public string Notes1 { get; set; }

        public string Notes2 { get; set; }

        public string Notes3 { get; set; }

        public string Notes4 { get; set; }

        public string Notes5 { get; set; }

        public string Remarks { get; set; }

        public string SystemLabelRelation { get; set; }

        public string SystemLabelName { get; set; }

        public string Property { get; set; }

        #endregion 序列化/反序列化


        #region 转化Hmi标签
        /// <summary>
        /// Follows the older model's register-binding flow, with four differences. The data type
        /// must parse into GXWork3LabelDataType. MatchReg chooses the register entry, and several
        /// address prefixes are accepted. A label may also cover a window of consecutive addresses
        /// sized by its type, with one RelyVar linked per address found in that window.
        /// </summary>
        public DataVarLabel ConvertModelToDatavarLabel(string ProtocoName, PrjDev selecteddev)
        {
            var Label = new DataVarLabel();
            if (LabelName.StartsWith("_sys"))
            {
                //_sys开头的系统标签，保留原名
                Label.Name = LabelName;
            }
            else {
                Label.Name = GlobalConst.MitsubishiLabelPreName + LabelName;
            }

            Label.IsArray = false;
            Label.ArrayLength = 0;
            // Joins the non-blank notes in order with semicolons. Example: Notes1 a, Notes2 blank
            // and Notes3 b give a;b; if all five are blank the comment is empty.
            Label.Comment = String.Join(";", new string[] { Notes1, Notes2, Notes3, Notes4, Notes5 }.Where(x => !string.IsNullOrWhiteSpace(x)));
            // String types map to POINTER and the four timer and counter types to DWORD; every
            // other type name is kept as written.
            Label.ProtocolDataType = (DataType == "STRING32" || DataType == "WSTRING32") ? "POINTER" : DataType == "TIMER" ? "DWORD" : DataType == "COUNTER" ? "DWORD" : DataType == "LCOUNTER" ? "DWORD" : DataType == "RETENTIVETIMER" ? "DWORD" : DataType;

            //解析所使用的寄存器，示例 Address："%RW4096"
            var softRegisterAddrnum = MitsubishiGX3LabelModel.ParseUsedRegNameAndAddrNumber(SoftRegisterAddr);
            if (softRegisterAddrnum == null)
            {
                return null;
            }
            string usedregname = softRegisterAddrnum[0];
            // An empty digit run counts as index 0, which the check further down rejects.
            int registerIndex = softRegisterAddrnum[1].Length == 0 ? 0 : Convert.ToInt32(softRegisterAddrnum[1]);
            // A type name not in GXWork3LabelDataType skips the label, and this happens
            // before the register checks below.
            GXWork3LabelDataType GX3LabelDataType;
            // This overload is case-sensitive, so lowercase bool is rejected, and it also accepts
            // a string of digits as an integer value.
            if (!Enum.TryParse(DataType, out GX3LabelDataType))
            {
                return null;
            }

            if (usedregname.Length == 0 || registerIndex <= 0)
            {
                return null;
            }

            Label.RegisterIndex = registerIndex;

            //缓存已经查询的结果
            List<Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo> source;
            //如果缓存中包含
            string cacheKey = selecteddev.Guid.ToString() + "|" + usedregname;
            // Same per-device, per-prefix cache lookup as the older model, but using this class's
            // own dictionary.
            if (RegInfoBuff.ContainsKey(cacheKey))
            {
                source = RegInfoBuff[cacheKey];
            }
            else
            {
                //否则查询对应设备，并存入
                source = projectDataBase.GetOuterDeviceRegInfo(selecteddev.Guid.ToString(), usedregname);
                lock (RegInfoBuff)
                {
                    if (!RegInfoBuff.ContainsKey(cacheKey))
                    {
                        RegInfoBuff.Add(cacheKey, source);
                    }
                }
            }

            if (source == null || source.Count == 0)
            {
                return null;
            }

            // Takes the RegName of the first entry that MatchReg accepts for this type; when none
            // qualifies, the null-conditional gives null and the label is rejected.
            var softregname = source.Where((x) => { return MatchReg(x, usedregname, GX3LabelDataType); }).FirstOrDefault()?.RegName;
            if (softregname == null || string.IsNullOrEmpty(softregname))
            {
                return null;
            }

            var allRegAddrInfo = source.Where(t => t.RegName == softregname).ToList();
            System.Text.RegularExpressions.Regex regex_find;
            // For this agreement and port, any trailing digit run is accepted, whatever characters
            // come before it.
            if (selecteddev.Agreement == "MitsubishiFX" && selecteddev.CacheDev.SelectedProt.Value == "Melsec_FX3A_232")
            {
                //特殊化适应 FX 编程口协议
                regex_find = new System.Text.RegularExpressions.Regex(@"\d{1,}$");
            }
            else
            {
                // The lookbehind lists the accepted prefixes, including "%RT" for timer
                // registers.
                regex_find = new System.Text.RegularExpressions.Regex(@"(?<=%RW|%RX|%RD|%RB|%RC|%RAT|%RS|%RT)\d{1,}$");
            }

            // skipNum is how many consecutive addresses a value of the label's type spans, and
            // dtlength widens that window. The accepted offset from registerIndex runs from 0 to
            // (skipNum - 1) * dtlength. BOOL, WORD and INT accept only offset 0; DWORD, DINT, TIME
            // and REAL accept 0 to 1. POINTER accepts 0 to 3 and the timer and counter types 0 to
            // 2. STRING32 accepts 0 to 7680 and WSTRING32 0 to 31744.
            var skipNum = 1;
            var dtlength = 1;
            switch (GX3LabelDataType)
            {
                case GXWork3LabelDataType.BOOL:
                    break;
                case GXWork3LabelDataType.WORD:
                    break;
                case GXWork3LabelDataType.DWORD:
                    skipNum = 2;
                    break;
                case GXWork3LabelDataType.INT:
                    break;
                case GXWork3LabelDataType.DINT:
                    skipNum = 2;
                    break;
                case GXWork3LabelDataType.TIME:
                    skipNum = 2;
                    break;
                case GXWork3LabelDataType.REAL:
                    skipNum = 2;
                    break;
                case GXWork3LabelDataType.STRING32:
                    skipNum = 16;
                    dtlength = 512; //32Byte对应256个寄存器的BYTE位
                    break;
                case GXWork3LabelDataType.WSTRING32:
                    skipNum = 32;
                    dtlength = 1024; //32Byte对应256个寄存器的WORD位
                    break;
                case GXWork3LabelDataType.POINTER:
                    skipNum = 4;
                    break;
                case GXWork3LabelDataType.TIMER:
                    skipNum = 3;
                    break;
                case GXWork3LabelDataType.COUNTER:
                    skipNum = 3;
                    break;
                case GXWork3LabelDataType.LCOUNTER:
                    skipNum = 3;
                    break;
                case GXWork3LabelDataType.RETENTIVETIMER:
                    skipNum = 3;
                    break;
                default:
                    break;
            }

            foreach (var reg in allRegAddrInfo)
            {
                if (!regex_find.IsMatch(reg.RegAddr))
                {
                    continue;
                }
                var regAddr = regex_find.Match(reg.RegAddr).Value;

                if (!string.IsNullOrEmpty(regAddr))
                {
                    int nRegAddr = int.Parse(regAddr);
                    // Worked example: a DINT at registerIndex 100 links the entries at 100 and 101
                    // and skips 102. Each linked entry adds a RelyVar. The label's RegisterBit and
                    // BelongRegister fields end up with the values of the last linked entry in
                    // list order.
                    if (nRegAddr >= registerIndex && nRegAddr - registerIndex <= (skipNum - 1) * dtlength)//=0 指定注册位
                    {
                        // Here the register type choice keys on the device's Agreement rather than
                        // on the ProtocoName argument; any other agreement makes every linked
                        // register BOOL.
                        var regDataType = (selecteddev.Agreement == GlobalConst.Mitsubishi_GX3_Protocol_Prex || selecteddev.Agreement == GlobalConst.OMRON_EIP_Prex) ?
                                    reg.RegDataType 
                                    : ETagDataType.BOOL;

                        Label.RegisterIndex = registerIndex;
                        Label.RegisterBit = nRegAddr - registerIndex;
                        Label.BelongRegisterRelIdx = reg.RegisterIndex;
                        Label.BelongRegisterDeviceName = reg.DeviceName;
                        Label.BelongRegisterName = softregname;
                        Label.BelongRegisterBit = reg.RegBit;
                        Label.PrjTagDataType = Label.BelongRegisterBit == -1 ? Label.ProtocolDataType : "BOOL";


                        var regDataType2 = ETagDataType.BOOL;
                        if (regDataType == ETagDataType.WORD || regDataType == ETagDataType.SHORT || regDataType == ETagDataType.USHORT)
                        {
                            regDataType2 = ETagDataType.SHORT;
                        }
                        else if ((regDataType == ETagDataType.DWORD || regDataType == ETagDataType.INT || regDataType == ETagDataType.UINT))
                        {
                            regDataType2 = ETagDataType.INT;
                        }
                        else if ((regDataType == ETagDataType.LONG || regDataType == ETagDataType.ULONG))
                        {
                            regDataType2 = ETagDataType.LONG;
                        }
                        else if ((regDataType == ETagDataType.FLOAT))
                        {
                            regDataType2 = ETagDataType.FLOAT;
                        }
                        else if ((regDataType == ETagDataType.STRING))
                        {
                            regDataType2 = ETagDataType.STRING;
                        }
                        Label.RegisterDataType = regDataType2;

                        var Relyvar = new Hmi.Project.Var.DataVarLabel();

                        Relyvar.RegisterIndex = nRegAddr;
                        Relyvar.RegisterDataType = regDataType2;
                        // Dependencies always sit at bit 0; their absolute address is carried by
                        // RegisterIndex instead.
                        Relyvar.RegisterBit = default(int);

                        Relyvar.ProtocolDataType = regDataType.ToString();
                        // The dependency keeps the raw DataType, so a TIMER label's dependency tag
                        // is TIMER rather than DWORD.
                        Relyvar.PrjTagDataType = Label.BelongRegisterBit == -1 ? DataType : "BOOL";

                        Relyvar.Address = "";
                        Relyvar.BelongRegisterRelIdx = reg.RegisterIndex;
                        Relyvar.BelongRegisterDeviceName = reg.DeviceName;
                        Relyvar.BelongRegisterName = softregname;
                        Relyvar.BelongRegisterBit = reg.RegBit;

                        Label.RelyVar.Add(Relyvar);
                    }

                }
            }

            // A label that passed the earlier checks is returned even when no register entry fell
            // inside its window, in which case this call adds nothing to RelyVar.
            return Label;
        }
        #endregion

        #region 帮助方法
        /// <summary>
        /// Kept apart from the older model's cache, so the two models query and store their
        /// register lists independently.
        /// </summary>
        private static Dictionary<string, List<Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo>> RegInfoBuff = new Dictionary<string, List<Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo>>();
        static ProjectDataBase projectDataBase = new ProjectDataBase();
        private enum GXWork3LabelModel
        {
            VAR,
            VAR_GLOBAL,
            VAR_GLOBAL_CONSTANT,
            VAR_GLOBAL_RETAIN,
            VAR_RETAIN
        }

        /// <summary>
        /// Its member names are the DataType strings accepted by Enum.TryParse in
        /// ConvertModelToDatavarLabel, and they pick the address window in the skipNum switch.
        /// </summary>
        private enum GXWork3LabelDataType
        {
            BOOL,
            WORD,
            DWORD,
            INT,
            DINT,
            TIME,
            REAL,
            STRING32,
            WSTRING32,
            POINTER,
            TIMER,
            COUNTER,
            LCOUNTER,
            RETENTIVETIMER
        }

        /// <summary>
        /// Decides from the non-digit prefix of RegAddr whether a register entry can back a label
        /// of the given type. POINTER also accepts %RS and TIMER also accepts %RT. For every type,
        /// any prefix other than %RS and %RT is accepted. Examples: %RT5 is true for TIMER and
        /// false for DINT or COUNTER; %RS5 is true for POINTER; %RW5 is true for every type.
        /// </summary>
        static bool MatchReg(Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo reginfo, string usedregname, GXWork3LabelDataType labelDataType)
        {
            var regaddrcharacter = string.Concat(reginfo.RegAddr.TakeWhile((x) => { return !Char.IsDigit(x); }));

            switch (labelDataType)
            {
                case GXWork3LabelDataType.POINTER:
                    if (regaddrcharacter == "%RS"){
                        return true;
                    }
                    break;
                case GXWork3LabelDataType.TIMER:
                    if (regaddrcharacter == "%RT")
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }

            if ((regaddrcharacter != "%RS") && (regaddrcharacter != "%RT")) {
                return true;  
            }
            return false;
        }

        /// <summary>
        /// Same split as in the older model. Example: %RW4096 gives %RW and 4096, and D12A gives D
        /// and 12; blank input returns null.
        /// </summary>
        static string[] ParseUsedRegNameAndAddrNumber(string softRegisterAddr)
        {
            if (string.IsNullOrWhiteSpace(softRegisterAddr))
            {
                return null;
            }

            string[] result = new string[2];
            //过滤寄存器，获取到的格式为％IX1.0.1
            string usedregname = string.Concat(softRegisterAddr.TakeWhile((c) => { return !Char.IsDigit(c); }));
            var addrString = string.Concat(softRegisterAddr.Skip(usedregname.Length).TakeWhile(h => { return Char.IsDigit(h); }));

            result[0] = usedregname;
            result[1] = addrString;

            return result;
        }


        #endregion
    }

    /// <summary>
    /// Entry points that read an exported label file and append the converted labels to the
    /// caller's list.
    /// </summary>
    internal static class MItsubishiImportHelper
    {
        #region 导入CSV
        /// <summary>
        /// 导入CSV文件
        /// </summary>
        public static void InportGXLabelCsv<T, T1>(List<Hmi.Project.Var.DataVarLabel> treeVar, Hmi.Project.Modules.PrjDev prjdev, CsvHelper.CsvReader csvReader, InportConfigData inportConfigData)
            where T : CsvHelper.Configuration.ClassMap  //继承CsvHelper.Configuration.ClassMap的类型（自动化反射）
            where T1 : Hmi.LabelImport.Interface.IMitsubishiGXLabelModel //具有基础反序列化能力的标签定义
        {
            //1.读取CSV类型
            var config = csvReader.Configuration;
            // A reader with no configuration returns at once, with nothing read or added.
            if (config == null)
            {
                return;
            }
            if (inportConfigData != null)
            {
                // The import's delimiter replaces the one the reader was built with; without
                // inportConfigData the reader keeps its own setting.
                config.Delimiter = inportConfigData.Delimiter;
            }
            // Registers the class map T, which CsvHelper uses when GetRecord builds the T1 records
            // below.
            config.RegisterClassMap<T>();

            //2.读取CSV文件
            if (csvReader != null)
            {
                List<T1> Labels = new List<T1>();

                // Every remaining row becomes one record, and all rows are read before any
                // conversion starts.
                while (csvReader.Read())
                {
                    //3.反序列化，创建hmi数据交互标签
                    T1 record = csvReader.GetRecord<T1>();
                    Labels.Add(record);
                }

                //4.反序列化语句块
                GC.SuppressFinalize(csvReader);
                // The reader is disposed here only when the configuration expects a header record,
                // and any exception from Dispose is swallowed; callers must not read from it
                // afterwards.
                if (config.HasHeaderRecord)
                {
                    try
                    {
                        csvReader.Dispose();
                    }
                    catch { }
                }

                if (inportConfigData != null)
                {
                    // Casting to the interface lets one extension call convert any T1 model, using
                    // the protocol name and the device of prjdev.
                    treeVar.AddRange(Labels.Cast<IMitsubishiGXLabelModel>().ToList().Convert2DatavarLabel(inportConfigData.ProtocolName, prjdev.Device).ToList());
                }
                else
                {
                    // Without a configuration the rows read above are discarded; the user sees an
                    // error box, and the log records the delimiter in use.
                    MessageBox.Show(StringResources.Label_Fail_Config, StringResources.Warning,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Logger.Log.Instance.WirteLog(StringResources.Label_Fail_Config + "CSV Delimiter： " + config.Delimiter);
                }
            }
        }

        #endregion

        /// <summary>
        /// Reads variable nodes from an XML export, builds one MitsubishiGX3LabelModel per node and
        /// appends the converted labels to treeVar; when inportConfigData is null, nothing is added
        /// and no message is shown.
        /// </summary>
        public static void InportGX3LabelXML(List<DataVarLabel> treeVar, PrjDev prjdev, XmlDocument xmlContent, InportConfigData inportConfigData)
        {
            List<XmlVariableHelpStruct> variableNodes = new List<XmlVariableHelpStruct>();

            //解析标签设计器的导出标签格式
            PluginImpl.GXWork.GXWorkV.WalkVariableXmlNode(xmlContent, variableNodes);

            var nsmgr = new XmlNamespaceManager(xmlContent.NameTable);
            // The namespace comes from the first node, so at least one variable node is required;
            // an empty list makes this index throw ArgumentOutOfRangeException.
            nsmgr.AddNamespace("ns", variableNodes[0].Schmema);

            //XML文件反序列化
            var labelList = DeserializeToGX3Model(variableNodes, nsmgr);

            if (inportConfigData != null)
            {
                treeVar.AddRange(labelList.Convert2DatavarLabel(inportConfigData.ProtocolName, prjdev.Device).ToList());
            }
        }

        #region XML反序列化

        /// <summary>
        /// 反序列化GX标签格式
        /// </summary>
        static List<MitsubishiGX3LabelModel> DeserializeToGX3Model(List<XmlVariableHelpStruct> variableNodes, XmlNamespaceManager namespaceManager)
        {
            List<MitsubishiGX3LabelModel> retlist = new List<MitsubishiGX3LabelModel>();
            // One model per node, in node order, so the setpoint nodes paired below also become
            // models of their own.
            foreach (var varinfo in variableNodes)
            {
                var vr = new MitsubishiGX3LabelModel();
                vr.LabelName = varinfo.Name;
                vr.DataType = varinfo.DataType;
                vr.ConstValue = varinfo.ConstValue;
                vr.InitData = varinfo.InitData;
                vr.SoftRegisterAddr = varinfo.SoftRegisterAddr;
                vr.Address = varinfo.Address;

                //计数标签，先获取设置地址
                var notes1convert = string.IsNullOrWhiteSpace(varinfo.Notes1) ? "" : varinfo.Notes1;
                // Each timer or counter label is paired with the node that has the same LabelModel
                // and the name prefixed with S, so T1 pairs with ST1. When that node is found, its
                // SoftRegisterAddr is appended to Notes1 after an @S marker.
                if (vr.DataType == "TIMER" || vr.DataType == "COUNTER" || vr.DataType == "LCOUNTER" || vr.DataType == "RETENTIVETIMER")
                {
                    var varinfoSetvalue = variableNodes.Find(((x) => { return (x.LabelModel == varinfo.LabelModel) && (x.Name == ("S" + varinfo.Name)); }));
                    if (varinfoSetvalue != null)
                    {
                        notes1convert = notes1convert + "@S 阈值寄存器：" + varinfoSetvalue.SoftRegisterAddr;
                    }
                }

                vr.Notes1 = notes1convert;
                vr.Notes2 = string.IsNullOrWhiteSpace(varinfo.Notes2) ? "" : varinfo.Notes2;
                vr.Notes3 = string.IsNullOrWhiteSpace(varinfo.Notes3) ? "" : varinfo.Notes3;
                vr.Notes4 = string.IsNullOrWhiteSpace(varinfo.Notes4) ? "" : varinfo.Notes4;
                vr.Notes5 = string.IsNullOrWhiteSpace(varinfo.Notes5) ? "" : varinfo.Notes5;
                // LabelType takes the node's LabelModel, the same value used above to pair
                // setpoint nodes.
                vr.LabelType = varinfo.LabelModel;

                retlist.Add(vr);
            }

            return retlist;
        }

        #endregion

    }
}
