/*
 * Turns one row of a label export into the HMI's DataVarLabel. The row's columns arrive in the
 * string properties. ConvertModelToDatavarLabel accepts only VAR and VAR_GLOBAL rows and picks a
 * bit or word base variable from the data type text. It then splits the device address with
 * ParseUsedRegNameAndAddrNumber and checks the number against that protocol's register table.
 * Register tables come from a shared ProjectDataBase and are cached per protocol name in a static
 * dictionary, so every call sees the same cache; a rejected row gives null and a Debug message,
 * while an exception is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Var;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi
{
    internal class MitsubishiGX2LabelModel
    {
        /// <summary>
        /// Shared by every call; used only to load register tables into RegInfoBuff.
        /// </summary>
        static ProjectDataBase projectDataBase = new ProjectDataBase();
        /// <summary>
        /// Cache from protocol name to its register list, created on the first conversion, so each
        /// protocol's table is loaded from the database once.
        /// </summary>
        static Dictionary<string, List<OuterDeviceRegInfo>> RegInfoBuff;

        /// <summary>
        /// Compared by name through ToString against LabelType; VAR_GLOBAL_CONSTANT is not in the
        /// accepted pair, so such rows end in the unsupported label branch.
        /// </summary>
        enum GXWork2LabelModel
        {
            VAR,
            VAR_GLOBAL,
            VAR_GLOBAL_CONSTANT
        }

        /// <summary>
        /// Enum.TryParse here is case-sensitive, so DataType text must match these names exactly;
        /// "STRING[32]" is rewritten to STRING32 before parsing because brackets cannot be part of
        /// an enum name.
        /// </summary>
        enum GXWork2LabelDataType
        {
            BOOL,
            INT,
            DINT,
            WORD,
            DWORD,
            TIME,
            REAL,
            STRING32,
            POINTER //暂不支持
        }
        /// <summary>
        /// One property per export column; the conversion reads only LabelType, LabelName,
        /// DataType, SoftRegisterAddr and Notes.
        /// </summary>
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


        /// <summary>
        /// Returns a filled label, or null when the label type, data type, register name or address
        /// is rejected. SoftRegisterAddr must not be null, and the device ID and DbID must fit in a
        /// short; otherwise the exception is logged and rethrown.
        /// </summary>
        public static DataVarLabel ConvertModelToDatavarLabel(MitsubishiGX2LabelModel gX2LabelModel,string ProtocoName, PrjDev selecteddev)
        {
            try
            {
                if (RegInfoBuff == null)
                {
                    RegInfoBuff = new Dictionary<string, List<OuterDeviceRegInfo>>();
                }

                // A miss loads the protocol's register list once; later calls with the same name
                // reuse it.
                if (!RegInfoBuff.ContainsKey(ProtocoName))
                {
                    var info = projectDataBase.GetOuterDeviceRegInfosByProtocalId(ProtocoName);
                    RegInfoBuff.Add(ProtocoName,info);
                }


                var label = new DataVarLabel();
                //判定制表类型
                if (gX2LabelModel.LabelType == GXWork2LabelModel.VAR.ToString() ||
                    gX2LabelModel.LabelType == GXWork2LabelModel.VAR_GLOBAL.ToString())
                {
                    label.LabelName = gX2LabelModel.LabelName;
                    //判定数据类型并赋值
                    if (gX2LabelModel.DataType == "STRING[32]")
                    {
                        // This writes back into the caller's model, so its DataType reads STRING32
                        // after the call; STRING32 then returns null in the switch below.
                        gX2LabelModel.DataType = "STRING32";
                    }

                    GXWork2LabelDataType datatype;
                    // Besides names, a numeric text such as "2" also parses and selects the enum
                    // member with that value.
                    if (Enum.TryParse(gX2LabelModel.DataType, out datatype))
                    {
                        DataVarInfo basevar ;
                        // First pass only picks a bit or word base variable; STRING32 and any
                        // other type return null before the address is parsed.
                        switch (datatype)
                        {
                            case GXWork2LabelDataType.BOOL:

                                basevar = DataVarInfo.BitVar(0,0);
                                break;

                            case GXWork2LabelDataType.INT:
                            case GXWork2LabelDataType.WORD:
                            case GXWork2LabelDataType.TIME:
                            case GXWork2LabelDataType.REAL:

                                basevar = DataVarInfo.WordVar(0);
                                break;
                            case GXWork2LabelDataType.DINT:
                            case GXWork2LabelDataType.DWORD:
                                // DINT and DWORD also start as word variables; their 4-byte width
                                // is set in the second switch.
                                basevar = DataVarInfo.WordVar(0);
                                break;

                            case GXWork2LabelDataType.STRING32:

                                return null;
                            default:
                                return null;      //不支持的变量类型

                        }
                        //设定软元件类型和数值
                        string[] regnameandnumber = ParseUsedRegNameAndAddrNumber(gX2LabelModel.SoftRegisterAddr);
                        // Example: "D100" splits into "D" and "100", and "M0" into "M" and "0".
                        string usedregname = regnameandnumber[0];

                        // The register must match RegName exactly; Find returns null when no entry
                        // matches.
                        OuterDeviceRegInfo regInfo = RegInfoBuff[ProtocoName].Find((x) => x.RegName == usedregname);
                        if (regInfo != null)
                        {
                            int addr;
                            // Example: "D" alone leaves an empty number part, TryParse fails and
                            // the row is rejected.
                            if (int.TryParse(regnameandnumber[1], out addr))
                            {
                                // Both bounds are inclusive: MinAddr <= addr <= GetAddrMax().
                                if (addr <= regInfo.GetAddrMax() && (addr >= regInfo.MinAddr))
                                {
                                    // Convert.ToInt16 throws OverflowException for values outside
                                    // the short range; the catch below logs and rethrows it.
                                    basevar.DevId = Convert.ToInt16(selecteddev.ID);
                                    basevar.DBId = Convert.ToInt16(selecteddev.DbID);
                                    basevar.RegType = Convert.ToInt16(regInfo.Rid);
                                    basevar.Addr = addr;

                                    // Count is 2 for one-word types and 4 for two-word types; BOOL
                                    // keeps what BitVar(0,0) set, and WORD and DWORD keep the
                                    // default DataFmt.
                                    switch (datatype)
                                    {
                                        case GXWork2LabelDataType.BOOL:
                                            break;
                                        case GXWork2LabelDataType.WORD:     //后续确定数据类型
                                            basevar.Count = 2;
                                            basevar.DataType = (short)VarDataTypes.Word;
                                            break;
                                        case GXWork2LabelDataType.INT:
                                            basevar.Count = 2;
                                            basevar.DataFmt = (short)DigitalFmts.Signed;
                                            basevar.DataType = (short)VarDataTypes.Word;
                                            break;
                                        case GXWork2LabelDataType.DINT:
                                        case GXWork2LabelDataType.TIME:
                                            basevar.Count = 4;
                                            basevar.DataFmt = (short) DigitalFmts.Signed;
                                            basevar.DataType = (short) VarDataTypes.DWord;
                                            break;
                                        case GXWork2LabelDataType.REAL:
                                            basevar.Count = 4;
                                            basevar.DataFmt = (short) DigitalFmts.Float;
                                            basevar.DataType = (short) VarDataTypes.DWord;
                                            break;
                                        case GXWork2LabelDataType.DWORD:
                                            basevar.Count = 4;
                                            basevar.DataType = (short) VarDataTypes.DWord;
                                            break;
                                    }

                                    label.DataVar = basevar;
                                    // Notes becomes the description; Remarks and the remaining
                                    // columns are not used.
                                    label.Description = gX2LabelModel.Notes;

                                    return label;
                                }
                                //addr超出上下限
                                Debug.WriteLine($"addr超出上下限:addr:{addr},上限{regInfo.GetAddrMax()},下限{regInfo.MinAddr}");
                                return null;
                            }
                            //addr转换失败
                            Debug.WriteLine("addr转换失败:" + regnameandnumber[1]);
                            return null;
                        }
                        //无法找到寄存器信息
                        Debug.WriteLine("无法找到寄存器信息"+ usedregname);
                        return null;
                    }
                    //DataType转换失败
                    Debug.WriteLine("DataType转换失败" + gX2LabelModel.DataType);
                    return null;
                }
                Debug.WriteLine("不是支持的Label类型");
                return null;
            }
            catch (Exception e)
            {
                // The whole exception text goes to the debug output before the same exception
                // object is thrown again.
                Debug.WriteLine(e.ToString());
                throw e;
            }
        }

        /// <summary>
        /// 解析引用的软元件名字和引用的数字型地址
        /// </summary>
        /// <param name="softRegisterAddr"></param>
        /// <returns></returns>
        private static string[] ParseUsedRegNameAndAddrNumber(string softRegisterAddr)
        {
            // The name part is every character before the first digit, and the number part is
            // everything from that digit to the end, so "D10A" gives "D" and "10A". An empty
            // string gives two empty parts. char.IsNumber also counts non-ASCII digits.
            string[] usedregname = new string[2];
            StringBuilder sBuilder = new StringBuilder();
            var regname = softRegisterAddr.TakeWhile((x) => !char.IsNumber(x));
            var regaddr = softRegisterAddr.SkipWhile((x) => !char.IsNumber(x));
            foreach (char ch in regname)
            {
                sBuilder.Append(ch);
            }
            usedregname[0] = sBuilder.ToString();

            // The builder is reused for the number part after being cleared.
            sBuilder.Clear();
            foreach (char ch in regaddr)
            {
                sBuilder.Append(ch);
            }
            usedregname[1] = sBuilder.ToString();

            return usedregname;
        }
   }
}
