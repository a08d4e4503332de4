/*
 * Holds one row of a GX Works3 label export as plain strings and turns it into an HMI
 * DataVarLabel. ConvertModelToDatavarLabel accepts only local, global and retain label classes. It
 * maps the label's data type to a bit or word variable and splits the device address into a
 * register name and a number. It then finds the matching register in the protocol's register list,
 * checks the number against that register's range, and fills in device, register, address, size
 * and format. Register lists are cached per protocol name in static state shared by every call.
 * Each rejected row logs a Debug line and yields null.
 */
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi
{
    class MitsubishiGX3LabelModel
    {
        /// <summary>
        /// 标签类型
        /// </summary>
        public string LabelType { get; set; }

        /// <summary>
        /// 标签名
        /// </summary>
        public string LabelName { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// 常量
        /// </summary>
        public string ConstValue { get; set; }

        /// <summary>
        /// 初始化值
        /// </summary>
        public string InitData { get; set; }

        /// <summary>
        /// 绑定的软元件
        /// </summary>
        public string SoftRegisterAddr { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 注释
        /// </summary>
        public string Notes1 { get; set; }
        
        public string Notes2 { get; set; }
        public string Notes3 { get; set; }
        public string Notes4 { get; set; }
        public string Notes5 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 系统标签的关联
        /// </summary>
        public string SystemLabelRelation { get; set; }

        /// <summary>
        /// 系统标签名
        /// </summary>
        public string SystemLabelName { get; set; }

        /// <summary>
        /// 属性
        /// </summary>
        public string Property { get; set; }

        /// <summary>
        /// Shared by every call; it is used only to load a protocol's register list the first time
        /// that protocol name is converted.
        /// </summary>
        static ProjectDataBase projectDataBase = new ProjectDataBase();
        /// <summary>
        /// Cache from protocol name to that protocol's register list, created on first use and
        /// never cleared by this class, so later calls reuse the list loaded first.
        /// </summary>
        static  Dictionary<string, List<OuterDeviceRegInfo>> RegInfoBuff;
        /// <summary>
        /// 将GX3的Label转换为HMI的Label
        /// </summary>
        /// <param name="labelModel">.net对象</param>
        /// <param name="ProtocoName">协议名</param>
        /// <param name="selecteddev">选择的设备</param>
        /// <returns></returns>
        public static DataVarLabel ConvertModelToDatavarLabel(MitsubishiGX3LabelModel labelModel, string ProtocoName, PrjDev selecteddev)
        {
            // Every rejection below logs and returns null, which callers treat as "skip this row";
            // only exceptions leave the method, and they are logged and rethrown.
            try
            {
                if (RegInfoBuff == null)
                {
                    RegInfoBuff = new Dictionary<string, List<OuterDeviceRegInfo>>();
                }
                // The first conversion for a protocol loads its register list from the database;
                // later rows of the same import reuse the cached list.
                if (!RegInfoBuff.ContainsKey(ProtocoName))
                {
                    var reginfos = projectDataBase.GetOuterDeviceRegInfosByProtocalId(ProtocoName);
                    RegInfoBuff.Add(ProtocoName, reginfos);
                }
                DataVarLabel varLabel = new DataVarLabel();

                // Label classes are compared as case-sensitive enum names, so VAR_GLOBAL_CONSTANT
                // and any other class text are rejected here.
                if (labelModel.LabelType == MitsubishiGX3LabelModel.GXWork3LabelModel.VAR.ToString()
                    || labelModel.LabelType == MitsubishiGX3LabelModel.GXWork3LabelModel.VAR_GLOBAL.ToString()
                    || labelModel.LabelType == MitsubishiGX3LabelModel.GXWork3LabelModel.VAR_GLOBAL_RETAIN.ToString()
                    || labelModel.LabelType == MitsubishiGX3LabelModel.GXWork3LabelModel.VAR_RETAIN.ToString())//只支持局部、全局及保持变量
                {
                    varLabel.LabelName = labelModel.LabelName;
                    // Bracketed string types are renamed because brackets cannot appear in enum
                    // names; this changes the caller's model object, and both renamed types are
                    // then rejected at the STRING32/WSTRING32 case.
                    if (labelModel.DataType== "STRING[32]")
                    {
                        labelModel.DataType = "STRING32";
                    }
                    else if (labelModel.DataType == "WSTRING[32]")
                    {
                        labelModel.DataType = "WSTRING32";
                    }
                    MitsubishiGX3LabelModel.GXWork3LabelDataType GX3LabelDataType;
                    // This TryParse overload is case-sensitive and also accepts numeric text: "3"
                    // parses to INT, while "99" parses to an undefined value that falls to the
                    // default case and returns null.
                    if (Enum.TryParse(labelModel.DataType, out GX3LabelDataType))
                    {
                        DataVarInfo hmiVar;
                        // Only the base variable kind is chosen here. BOOL becomes a bit variable
                        // and every numeric kind starts as WordVar(0). Size and format are set by
                        // the second switch once the register has been found.
                        switch (GX3LabelDataType)
                        {
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.BOOL:
                                hmiVar = DataVarInfo.BitVar();
                                break;
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.WORD:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.DWORD:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.INT:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.DINT:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.TIME:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.REAL:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.POINTER:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.TIMER:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.COUNTER:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.LCOUNTER:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.RETENTIVETIMER://Word型==0
                                hmiVar = DataVarInfo.WordVar(0);
                                break;
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.STRING32:
                            case MitsubishiGX3LabelModel.GXWork3LabelDataType.WSTRING32:
                                return null;
                            default:
                                return null;
                        }
                        // Splits the device text at its first digit, for example "D100" gives
                        // register "D" and number "100".
                        string [] usedregnamewithnumber = ParseUsedRegNameAndAddrNumber( labelModel.SoftRegisterAddr);
                        string usedregname = usedregnamewithnumber[0];
                        
                        // Find returns the first entry that MatchReg accepts, or null, which leads
                        // to the "register not found" rejection.
                        var reginfo = RegInfoBuff[ProtocoName].Find(
                            (reginfo1) =>
                            {
                                return MatchReg(reginfo1, usedregname, GX3LabelDataType);
                            });
                        if (reginfo != null)
                        {
                            int addr;
                            // The number part is everything after the first digit, so "D100.5"
                            // gives "100.5" and "M" gives an empty string, and both fail to parse
                            // here.
                            if (int.TryParse(usedregnamewithnumber[1], out addr))
                            {
                                // The range check is inclusive at both ends: with MinAddr 0 and
                                // GetAddrMax() 7999, address 7999 is accepted and 8000 is
                                // rejected.
                                if (!(addr > reginfo.GetAddrMax() || addr < reginfo.MinAddr))
                                {
                                    // Convert.ToInt16 throws OverflowException for IDs above
                                    // 32767; that exception is caught below and rethrown.
                                    hmiVar.DevId = Convert.ToInt16(selecteddev.ID);
                                    hmiVar.DBId = Convert.ToInt16(selecteddev.DbID);
                                    hmiVar.RegType = Convert.ToInt16(reginfo.Rid);
                                    hmiVar.Addr = addr;
                                    // Count is a size in bytes and DataType is the HMI type code:
                                    // 16-bit kinds get 2/4 and 32-bit kinds get 4/8. DataFmt is
                                    // set to Signed (2) only for INT, DINT and TIME, and to Float
                                    // for REAL. BOOL keeps what BitVar() gives it.
                                    switch (GX3LabelDataType)
                                    {
                                        case GXWork3LabelDataType.BOOL:
                                            break;
                                        case GXWork3LabelDataType.WORD:
                                        case GXWork3LabelDataType.POINTER:
                                        case GXWork3LabelDataType.TIMER:
                                        case GXWork3LabelDataType.COUNTER:
                                        case GXWork3LabelDataType.RETENTIVETIMER:
                                            hmiVar.Count = 2;
                                            hmiVar.DataType = (short)VarDataTypes.Word;
                                            break;
                                        case GXWork3LabelDataType.INT:
                                            hmiVar.Count = 2;
                                            hmiVar.DataFmt = (short)DigitalFmts.Signed;
                                            hmiVar.DataType = (short)VarDataTypes.Word;
                                            break;
                                        case GXWork3LabelDataType.DINT:
                                        case GXWork3LabelDataType.TIME:
                                            hmiVar.Count = 4;
                                            hmiVar.DataFmt = (short)DigitalFmts.Signed;
                                            hmiVar.DataType = (short)VarDataTypes.DWord;
                                            break;
                                        case GXWork3LabelDataType.REAL:
                                            hmiVar.Count = 4;
                                            hmiVar.DataFmt = (short)DigitalFmts.Float;
                                            hmiVar.DataType = (short)VarDataTypes.DWord;
                                            break;
                                        case GXWork3LabelDataType.DWORD:
                                        case GXWork3LabelDataType.LCOUNTER:
                                            hmiVar.Count = 4;
                                            hmiVar.DataType = (short)VarDataTypes.DWord;
                                            break;
                                    }
                                    varLabel.DataVar=hmiVar;
                                    // Only the first comment column becomes the HMI label's
                                    // description.
                                    varLabel.Description = labelModel.Notes1;
                                    return varLabel;
                                }
                                else
                                {
                                    Debug.WriteLine(string.Format("addr超出上下限:addr:{0},上限{1},下限{2}", addr, reginfo.GetAddrMax(), reginfo.MinAddr));
                                    return null;
                                }
                            }
                            else
                            {
                                Debug.WriteLine("addr转换失败:"+ usedregnamewithnumber[1]);
                                return null;
                            }
                        }
                        else
                        {
                            Debug.WriteLine("无法找到寄存器信息"+ usedregname);
                            return null;
                        }
                    }
                    else
                    {
                        Debug.WriteLine("DataType转换失败"+labelModel.DataType);
                        return null;
                    }
                }
                else
                {
                    Debug.WriteLine("不是支持的Label类型");
                    return null;
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// The device names T, ST, C and LC each appear as two entries in the protocol register
        /// list, so the entry is chosen by data type. For T, ST and C, a WORD or INT label matches
        /// the entry ending in N and a BOOL label matches the entry ending in S; LC uses DWORD or
        /// DINT in place of WORD or INT. Any other type matches nothing. For example, a TIMER label
        /// on "T5" finds no register and is rejected.
        /// </summary>
        private static bool MatchReg(OuterDeviceRegInfo reginfo, string usedregname, GXWork3LabelDataType labelDataType)
        {
            bool result = false;
            if (usedregname== "T")
            {
                switch (labelDataType)
                {
                    case GXWork3LabelDataType.WORD:
                    case GXWork3LabelDataType.INT:
                        result = reginfo.RegName == "TN";
                        break;
                    case GXWork3LabelDataType.BOOL:
                        result = reginfo.RegName == "TS";
                        break;
                    default:
                        result = false;
                        break;
                }

            }
            else if(usedregname== "ST")
            {
                switch (labelDataType)
                {
                    case GXWork3LabelDataType.WORD:
                    case GXWork3LabelDataType.INT:
                        result = reginfo.RegName == "SN";
                        break;
                    case GXWork3LabelDataType.BOOL:
                        result = reginfo.RegName == "SS";
                        break;
                    default:
                        result = false;
                        break;
                }
            }
            else if(usedregname== "C")
            {
                switch (labelDataType)
                {
                    case GXWork3LabelDataType.WORD:
                    case GXWork3LabelDataType.INT:
                        result = reginfo.RegName == "CN";
                        break;
                    case GXWork3LabelDataType.BOOL:
                        result = reginfo.RegName == "CS";
                        break;
                    default:
                        result = false;
                        break;
                }
            }
            else if(usedregname== "LC")
            {
                switch (labelDataType)
                {
                    case GXWork3LabelDataType.DWORD:
                    case GXWork3LabelDataType.DINT:
                        result = reginfo.RegName == "LCN";
                        break;
                    case GXWork3LabelDataType.BOOL:
                        result = reginfo.RegName == "LCS";
                        break;
                    default:
                        result = false;
                        break;
                }
            }
            else
            {
                // All other device names must equal a register name exactly, including case.
                result = reginfo.RegName == usedregname;
            }
            return result;
        }

        /// <summary>
        /// Returns two strings: the characters before the first digit (using char.IsNumber), then
        /// everything from that digit on. For example, "D100" gives ["D","100"], "100" gives
        /// ["","100"], and "D10A" gives ["D","10A"]. A null input throws, and that exception is
        /// rethrown by the caller's catch.
        /// </summary>
        private static string [] ParseUsedRegNameAndAddrNumber(string softRegisterAddr)
        {
            string[] regnamewithnumber = new string[2];
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            var regname = softRegisterAddr.TakeWhile(x => !char.IsNumber(x));
            var number = softRegisterAddr.SkipWhile(x => !char.IsNumber(x));
            foreach (var item in regname)
            {
                stringBuilder.Append(item);
            }
            regnamewithnumber[0] = stringBuilder.ToString();
            stringBuilder.Clear();
            foreach (var item in number)
            {
                stringBuilder.Append(item);
            }
            regnamewithnumber[1] = stringBuilder.ToString();
            return regnamewithnumber;
        }

        /// <summary>
        /// Member names must equal the label's data type text exactly, after the bracket rewrite,
        /// because that text is parsed with Enum.TryParse.
        /// </summary>
        private enum GXWork3LabelDataType
        {
            BOOL,
            WORD,
            DWORD,
            //int16
            INT,

            //int32
            DINT,
            TIME,
            REAL,
            STRING32,
            WSTRING32,
            POINTER,
            TIMER,
            COUNTER,
            LCOUNTER,
            RETENTIVETIMER,
        }


        /// <summary>
        /// Names are compared by ToString() against the label class column, so renaming a member
        /// changes which rows are accepted.
        /// </summary>
        private enum GXWork3LabelModel
        {
            VAR,//局部变量
            VAR_GLOBAL,//全局变量
            VAR_GLOBAL_CONSTANT,//全局常量
            VAR_GLOBAL_RETAIN,//全局保持
            VAR_RETAIN//保持
        }
    }
}
