/*
 * Converts alarm configurations to and from an Excel workbook with a single alarm sheet of 47
 * columns, using the EPPlus ExcelPackage API. Export writes a header row, then one row per
 * ConfigInfo. Each row resolves the read address, the condition variable and their optional offset
 * variables through ProjectControl to get device names, register names and label names. Import
 * reads the same column layout back into new ConfigInfo objects, rebuilding variables by device
 * and register name in ParseDataVarInfo, or by label name in ParseLabel. Column 46 joins four
 * label-usage kinds with '|', and import uses it to choose which of the two parsers handles each
 * variable block.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Res;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Tool;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hmi.Units.Component.Alarm.AlrmLogin
{
    /// <summary>
    /// Stateless helper; both public methods work only on the passed list or path and on the shared
    /// ProjectControl.Instance project model.
    /// </summary>
    public class AlarmExportExcel
    {
        /// <summary>
        /// 报警信息的导出
        /// </summary>
        /// <param name="configs"></param>
        /// <param name="path"></param>
        public static void ExportAlarmInfo(List<ConfigInfo> configs, string path)
        {
            // The package lives only inside this using block, so the workbook is built and saved
            // to disk before the package is disposed.
            using (ExcelPackage package = new ExcelPackage())
            {
                // The sheet name is passed through LanguageHelper, so it depends on the current UI
                // language; ImportAlarmConfig looks for the translated name first and then for the
                // untranslated one.
                var s = package.Workbook.Worksheets.Add(LanguageHelper.Ins.GetValueFromText("报警"));
                // Headers fill row 1. A variable block is device, register name, address, offset,
                // byte count, data type and format, sometimes followed by a station number. The
                // four blocks start at columns 5, 13, 22 and 30, and ParseDataVarInfo reads them
                // by the same relative positions.
                s.Cells[1, 1].Value = LanguageHelper.Ins.GetValueFromText("报警组序号");
                s.Cells[1, 2].Value = LanguageHelper.Ins.GetValueFromText("名称");
                s.Cells[1, 3].Value = LanguageHelper.Ins.GetValueFromText("紧急级别");
                s.Cells[1, 4].Value = LanguageHelper.Ins.GetValueFromText("触发条件");
                s.Cells[1, 5].Value = LanguageHelper.Ins.GetValueFromText("设备");
                s.Cells[1, 6].Value = LanguageHelper.Ins.GetValueFromText("寄存器名称");
                s.Cells[1, 7].Value = LanguageHelper.Ins.GetValueFromText("寄存器地址");
                s.Cells[1, 8].Value = LanguageHelper.Ins.GetValueFromText("偏移量");
                s.Cells[1, 9].Value = LanguageHelper.Ins.GetValueFromText("字节数");
                s.Cells[1, 10].Value = LanguageHelper.Ins.GetValueFromText("数据类型");
                s.Cells[1, 11].Value = LanguageHelper.Ins.GetValueFromText("数据格式");
                s.Cells[1, 12].Value = LanguageHelper.Ins.GetValueFromText("读地址站号");
                s.Cells[1, 13].Value = LanguageHelper.Ins.GetValueFromText("设备");
                s.Cells[1, 14].Value = LanguageHelper.Ins.GetValueFromText("寄存器名称");
                s.Cells[1, 15].Value = LanguageHelper.Ins.GetValueFromText("寄存器地址");
                s.Cells[1, 16].Value = LanguageHelper.Ins.GetValueFromText("偏移量");
                s.Cells[1, 17].Value = LanguageHelper.Ins.GetValueFromText("字节数");
                s.Cells[1, 18].Value = LanguageHelper.Ins.GetValueFromText("数据类型");
                s.Cells[1, 19].Value = LanguageHelper.Ins.GetValueFromText("数据格式");
                s.Cells[1, 20].Value = LanguageHelper.Ins.GetValueFromText("报警触发条件");
                s.Cells[1, 21].Value = LanguageHelper.Ins.GetValueFromText("报警条件值");
                s.Cells[1, 22].Value = LanguageHelper.Ins.GetValueFromText("设备");
                s.Cells[1, 23].Value = LanguageHelper.Ins.GetValueFromText("寄存器名称");
                s.Cells[1, 24].Value = LanguageHelper.Ins.GetValueFromText("寄存器地址");
                s.Cells[1, 25].Value = LanguageHelper.Ins.GetValueFromText("偏移量");
                s.Cells[1, 26].Value = LanguageHelper.Ins.GetValueFromText("字节数");
                s.Cells[1, 27].Value = LanguageHelper.Ins.GetValueFromText("数据类型");
                s.Cells[1, 28].Value = LanguageHelper.Ins.GetValueFromText("数据格式");
                s.Cells[1, 29].Value = LanguageHelper.Ins.GetValueFromText("触发报警寄存器站号");
                s.Cells[1, 30].Value = LanguageHelper.Ins.GetValueFromText("设备");
                s.Cells[1, 31].Value = LanguageHelper.Ins.GetValueFromText("寄存器名称");
                s.Cells[1, 32].Value = LanguageHelper.Ins.GetValueFromText("寄存器地址");
                s.Cells[1, 33].Value = LanguageHelper.Ins.GetValueFromText("偏移量");
                s.Cells[1, 34].Value = LanguageHelper.Ins.GetValueFromText("字节数");
                s.Cells[1, 35].Value = LanguageHelper.Ins.GetValueFromText("数据类型");
                s.Cells[1, 36].Value = LanguageHelper.Ins.GetValueFromText("数据格式");
                s.Cells[1, 37].Value = LanguageHelper.Ins.GetValueFromText("报警内容");
                s.Cells[1, 38].Value = LanguageHelper.Ins.GetValueFromText("触发蜂鸣器");
                s.Cells[1, 39].Value = LanguageHelper.Ins.GetValueFromText("蜂鸣器超时");
                s.Cells[1, 40].Value = LanguageHelper.Ins.GetValueFromText("报警弹窗");
                s.Cells[1, 41].Value = LanguageHelper.Ins.GetValueFromText("弹出窗口");
                s.Cells[1, 42].Value = LanguageHelper.Ins.GetValueFromText("弹出模式");
                s.Cells[1, 43].Value = LanguageHelper.Ins.GetValueFromText("弹出周期");
                s.Cells[1, 44].Value = LanguageHelper.Ins.GetValueFromText("报警结束后关闭窗体");
                s.Cells[1, 45].Value = LanguageHelper.Ins.GetValueFromText("启用蜂鸣器");
                s.Cells[1, 46].Value = LanguageHelper.Ins.GetValueFromText("触发寄存器类型");
                s.Cells[1, 47].Value = LanguageHelper.Ins.GetValueFromText("弹出周期单位");

                // Data starts at row 2, so config i lands on row i + 2; for example, the first
                // config is written to row 2.
                for (int i = 0; i < configs.Count; i++)
                {
                    s.Cells[i + 2, 1].Value = configs[i].AlarmGroupNo;
                    s.Cells[i + 2, 2].Value = configs[i].AlarmGroupName;
                    s.Cells[i + 2, 3].Value = configs[i].Category;
                    // The register type goes under the trigger-condition header. On import this
                    // column sets RegisterType, which chooses a bit or a word variable for the
                    // read address.
                    s.Cells[i + 2, 4].Value = configs[i].RegisterType;
                    // Collects the label-usage kind of each of the four variable blocks, or "null"
                    // for an absent one. It is written to column 46 so import can tell label-bound
                    // variables from plain registers.
                    StringBuilder strList = new StringBuilder();
                    string regName0 = ProjectControl.Instance.ProjectDeviceControl.GetRegName(configs[i].ReadAddress.VarInfo);
                    DataVarInfo infoVar0 = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(configs[i].ReadAddress);
                    var dev0 = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(infoVar0.DevId);
                    // Column 5 holds the device name; import resolves it back with
                    // GetPrjDevByName.
                    s.Cells[i + 2, 5].Value = dev0.DevName;//设备
                    strList.Append(infoVar0 == null ? "null" : infoVar0.UsedLabelType.ToString());
                    if (infoVar0 != null && infoVar0.UsedLabelType != LabelUsedType.NoUsedLabel)
                    {
                        // A variable bound to a label exports the label name in the register-name
                        // column; otherwise it exports the register name from GetRegName.
                        s.Cells[i + 2, 6].Value = infoVar0.UsedLabelName;
                    }
                    else
                    {
                        s.Cells[i + 2, 6].Value = regName0;
                    }
                    s.Cells[i + 2, 7].Value = infoVar0.Addr;
                    s.Cells[i + 2, 8].Value = infoVar0.Addr2;
                    s.Cells[i + 2, 9].Value = infoVar0.Count;
                    // Data type and format are written as enum names, not numbers, so that
                    // ParseDataVarInfo can read them back with Enum.TryParse.
                    s.Cells[i + 2, 10].Value = ((VarDataTypes)infoVar0.DataType).ToString();
                    s.Cells[i + 2, 11].Value = ((DigitalFmts)infoVar0.DataFmt).ToString();
                    // Column 12 gets the read variable's station number. Import takes the station
                    // number from the matching project device instead of this cell.
                    s.Cells[i + 2, 12].Value = infoVar0.StaNo;
                    // An offset variable fills columns 13 to 19, which have no station column. If
                    // there is none, those cells stay empty, which makes import skip this block.
                    if (infoVar0.OffsetDataVar != null)
                    {
                        string regName = ProjectControl.Instance.ProjectDeviceControl.GetRegName(infoVar0.OffsetDataVar);
                        DataVarInfo infoVar1 = infoVar0.OffsetDataVar;
                        strList.Append("|" + (infoVar1 == null ? "null" : infoVar1.UsedLabelType.ToString()));
                        var dev1 = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(infoVar1.DevId);
                        s.Cells[i + 2, 13].Value = dev1.DevName;
                        if (infoVar1 != null && infoVar1.UsedLabelType != LabelUsedType.NoUsedLabel)
                        {
                            s.Cells[i + 2, 14].Value = infoVar1.UsedLabelName;
                        }
                        else
                        {
                            s.Cells[i + 2, 14].Value = regName;
                        }
                        s.Cells[i + 2, 15].Value = infoVar1.Addr;
                        s.Cells[i + 2, 16].Value = infoVar1.Addr2;
                        s.Cells[i + 2, 17].Value = infoVar1.Count;
                        s.Cells[i + 2, 18].Value = ((VarDataTypes)infoVar1.DataType).ToString();
                        s.Cells[i + 2, 19].Value = ((DigitalFmts)infoVar1.DataFmt).ToString();
                    }
                    else
                    {
                        // Keeps a placeholder so column 46 still has exactly the two parts the
                        // read address owns.
                        strList.Append("|null");
                    }
                    s.Cells[i + 2, 20].Value = configs[i].TriCondition.ToString();
                    s.Cells[i + 2, 21].Value = configs[i].ConditionValue;
                    // When no condition variable is set, columns 22 to 36 are left blank, and two
                    // "null" parts keep column 46 at four parts in total.
                    if (!configs[i].ConditionVarId.IsEmpty)
                    {
						string regName2 = ProjectControl.Instance.ProjectDeviceControl.GetRegName(configs[i].ConditionVarId.VarInfo);
						DataVarInfo infoVar2 = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(configs[i].ConditionVarId);
						strList.Append("|" + (infoVar2 == null ? "null" : infoVar2.UsedLabelType.ToString()));
                        var dev2 = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(infoVar2.DevId);
                        s.Cells[i + 2, 22].Value = dev2.DevName;
                        if (infoVar2 != null && infoVar2.UsedLabelType != LabelUsedType.NoUsedLabel)
                        {
                            s.Cells[i + 2, 23].Value = infoVar2.UsedLabelName;
                        }
                        else
                        {
                            s.Cells[i + 2, 23].Value = regName2;
                        }
                        s.Cells[i + 2, 24].Value = infoVar2.Addr;
                        s.Cells[i + 2, 25].Value = infoVar2.Addr2;
                        s.Cells[i + 2, 26].Value = infoVar2.Count;
                        s.Cells[i + 2, 27].Value = ((VarDataTypes)infoVar2.DataType).ToString();
                        s.Cells[i + 2, 28].Value = ((DigitalFmts)infoVar2.DataFmt).ToString();
                        s.Cells[i + 2, 29].Value = infoVar2.StaNo;
                        // The condition variable's offset variable fills columns 30 to 36,
                        // mirroring the read address's offset block.
                        if (infoVar2.OffsetDataVar != null)
                        {
                            string regName = ProjectControl.Instance.ProjectDeviceControl.GetRegName(infoVar2.OffsetDataVar);
                            DataVarInfo infoVar1 = infoVar2.OffsetDataVar;
                            strList.Append("|" + (infoVar1 == null ? "null" : infoVar1.UsedLabelType.ToString()));
                            var dev1 = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(infoVar1.DevId);
                            s.Cells[i + 2, 30].Value = dev1.DevName;
                            if (infoVar1 != null && infoVar1.UsedLabelType != LabelUsedType.NoUsedLabel)
                            {
                                s.Cells[i + 2, 31].Value = infoVar1.UsedLabelName;
                            }
                            else
                            {
                                s.Cells[i + 2, 31].Value = regName;
                            }
                            s.Cells[i + 2, 32].Value = infoVar1.Addr;
                            s.Cells[i + 2, 33].Value = infoVar1.Addr2;
                            s.Cells[i + 2, 34].Value = infoVar1.Count;
                            s.Cells[i + 2, 35].Value = ((VarDataTypes)infoVar1.DataType).ToString();
                            s.Cells[i + 2, 36].Value = ((DigitalFmts)infoVar1.DataFmt).ToString();
                        }
                        else
                        {
                            strList.Append("|null");
                        }
                    }
                    else
                    {
                        // Adds the parts for both the condition variable and its offset variable,
                        // so the string still splits into four pieces on import.
                        strList.Append("|null" + "|null");
                    }
                    s.Cells[i + 2, 37].Value = configs[i].AlarmContent;

                    // TrrigerBeeper uses 0 for yes and any other value for no; import maps the
                    // translated yes back to 0 and anything else to 1.
                    s.Cells[i + 2, 38].Value = configs[i].TrrigerBeeper == 0 ? LanguageHelper.Ins.GetValueFromText("是") : LanguageHelper.Ins.GetValueFromText("否");
                    s.Cells[i + 2, 39].Value = configs[i].BeepTimeOut;
                    s.Cells[i + 2, 40].Value = configs[i].IsPopwin ? LanguageHelper.Ins.GetValueFromText("是") : LanguageHelper.Ins.GetValueFromText("否");
                    s.Cells[i + 2, 41].Value = configs[i].PopWinNo.ToString();
                    // PopMode 0 is written as popping up once and any other value as periodic.
                    // Import turns "once" into 0 and everything else into 1.
                    s.Cells[i + 2, 42].Value = configs[i].PopMode == 0 ? LanguageHelper.Ins.GetValueFromText("弹出一次") : LanguageHelper.Ins.GetValueFromText("弹出周期");
                    s.Cells[i + 2, 43].Value = configs[i].PopTime;
                    s.Cells[i + 2, 44].Value = configs[i].OffwinAlarmFinished ? LanguageHelper.Ins.GetValueFromText("是") : LanguageHelper.Ins.GetValueFromText("否");
                    s.Cells[i + 2, 45].Value = configs[i].Voice;
                    // For example, "NoUsedLabel|null|UsedUserLabel|null" describes a plain read
                    // register with no offset and a condition variable bound to a user label with
                    // no offset.
                    s.Cells[i + 2, 46].Value = strList.ToString();
                    // TimeFormat is written as its CycleUnit name, untranslated, because import
                    // parses it back with Enum.TryParse.
                    s.Cells[i + 2, 47].Value = ((GeneralEnum.CycleUnit)configs[i].TimeFormat).ToString();
                }
                //使标题行的字体加粗
                using (var range = s.Cells[1, 1, 1, 47])
                {
                    // Only the 47 header cells of row 1 are bolded; data rows keep default
                    // styling.
                    range.Style.Font.Bold = true;
                }

                // An existing file at the path is deleted first, so the export replaces it rather
                // than merging with it.
                var newFile = new System.IO.FileInfo(path);
                if (newFile.Exists)
                {
                    newFile.Delete();
                }
                package.SaveAs(newFile);
                // The confirmation box is shown only after SaveAs returns, so an exception while
                // saving skips it and passes to the caller.
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("导出成功"),LanguageHelper.Ins.GetValueFromText("警告"),MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds a new ConfigInfo for each data row of the alarm sheet. Returns null when no sheet
        /// matches either name, and throws when a group name and number pair repeats. Row number i
        /// is 1-based, and row 1 is treated as the header.
        /// </summary>
        public static List<ConfigInfo> ImportAlarmConfig(string path)
        {
            List<ConfigInfo> lstInfo = new List<ConfigInfo>();
            FileInfo excelFile = new System.IO.FileInfo(path);
            using (ExcelPackage package = new ExcelPackage(excelFile))
            {
                // Tries the sheet name in the current language first and then the untranslated
                // name, so files whose sheet still has the untranslated name can be found under
                // other language settings.
                var excelSheet = package.Workbook.Worksheets[LanguageHelper.Ins.GetValueFromText("报警")];
                if (excelSheet == null)
                {
                    excelSheet = package.Workbook.Worksheets["报警"];
                }
                if (excelSheet == null)
                {
                    return null;
                }
                for (int i = 2; i <= excelSheet.Dimension.Rows; i++)
                {
                    // Rows whose first cell is empty are skipped instead of being read as blank
                    // configs.
                    if (excelSheet.Cells[i, 1].Value == null)
                    {
                        continue;
                    }
                    ConfigInfo info = new ConfigInfo();
                    if (int.TryParse(excelSheet.Cells[i, 1].Value.ToString(), out int v0))
                    {
                        info.AlarmGroupNo = v0;
                    }
                    info.AlarmGroupName = excelSheet.Cells[i, 2].Value.ToString();
                    // Passes the text before the first ':' in the group name to
                    // StringHelper.GetInteger. For example, "3:Pump" passes "3".
                    info.GroupName = StringHelper.GetInteger(info.AlarmGroupName.Split(':')[0]);
                    // Duplicates are detected on the name and number together, so two rows with
                    // the same number but different names are both accepted.
                    if (lstInfo.Exists(p => p.AlarmGroupName == info.AlarmGroupName && p.AlarmGroupNo == info.AlarmGroupNo))
                    {
                        throw new Exception(string.Format(LanguageHelper.Ins.GetValueFromText("Excel第{0}行，报警组名称：{1}，报警组序号：{2}，序号重复"), i, info.AlarmGroupName, info.AlarmGroupNo));
                    }
                    // The emergency text is mapped back to its source text before parsing, so
                    // translated level names can match EmergencyEnum. Text that still fails to
                    // parse becomes the low level.
                    if (Enum.TryParse(LanguageHelper.Ins.GetOriTextFromEnumValueText<EmergencyEnum>(excelSheet.Cells[i, 3].Value.ToString()), out EmergencyEnum emergencyEnum))
                    {
                        info.Grade = (int)emergencyEnum;
                        info.Category = LanguageHelper.Ins.GetValueFromText(emergencyEnum.ToString());
                    }
                    else
                    {
                        info.Grade = (int)EmergencyEnum.低;
                        info.Category = LanguageHelper.Ins.GetValueFromText("低");
                    }
                    if (int.TryParse(excelSheet.Cells[i, 4].Value.ToString(), out int v1))
                    {
                        info.RegisterType = v1;
                    }
                    // Column 46 is split into its label-usage parts. Every branch below trusts it
                    // only when it has exactly four parts, and otherwise falls back to plain
                    // register parsing.
                    var labelTypes = excelSheet.Cells[i, 46].Value != null && !string.IsNullOrEmpty(excelSheet.Cells[i, 46].Value.ToString()) ? excelSheet.Cells[i, 46].Value.ToString().Split('|') : null;

                    // Part 0 describes the read address. A parsed kind other than NoUsedLabel
                    // sends the block to ParseLabel, and anything else, including "null", sends it
                    // to ParseDataVarInfo.
                    if (labelTypes != null && labelTypes.Length == 4 && Enum.TryParse(labelTypes[0], out LabelUsedType readUsedType) && readUsedType != LabelUsedType.NoUsedLabel)
                    {
                        // RegisterType from column 4 is passed as the type argument, where 0
                        // builds a bit variable and any other value a word variable.
                        info.ReadAddress.VarInfo = ParseLabel(excelSheet.Cells, i, 5, info.RegisterType, readUsedType);
                    }
                    else
                    {
                        info.ReadAddress.VarInfo = ParseDataVarInfo(excelSheet.Cells, i, 5, info.RegisterType);
                    }

                    // The read address's offset variable is rebuilt only when column 13 holds a
                    // value; its part 1 in column 46 selects the parser.
                    if (excelSheet.Cells[i, 13].Value != null && !excelSheet.Cells[i, 13].Equals(""))
                    {
                        DataVarInfo info2;
                        if (labelTypes != null && labelTypes.Length == 4 && Enum.TryParse(labelTypes[1], out LabelUsedType readSetUsedType) && readSetUsedType != LabelUsedType.NoUsedLabel)
                        {
                            // Offset variables are always parsed with type 1, so they come back as
                            // word variables.
                            info2 = ParseLabel(excelSheet.Cells, i, 13, 1, readSetUsedType);
                        }
                        else
                        {
                            info2 = ParseDataVarInfo(excelSheet.Cells, i, 13, 1);
                        }
                        info.ReadAddress.VarInfo.RawAddr = info.ReadAddressInfo.Addr;
                        info.ReadAddress.VarInfo.OffsetDataVar = info2;
                    }
                    // Columns 20, 21, 37, 38, 39, 40, 42 and 44 are dereferenced and parsed
                    // without guards, so the row must carry values there for the import to
                    // continue.
                    info.TriCondition = int.Parse(excelSheet.Cells[i, 20].Value.ToString());
                    info.ConditionValue = double.Parse(excelSheet.Cells[i, 21].Value.ToString());

                    // The condition block is read only when column 22 names a device; otherwise
                    // ConditionVarId keeps whatever new ConfigInfo gives it.
                    if (excelSheet.Cells[i, 22].Value != null && !excelSheet.Cells[i, 22].Value.Equals(""))
                    {
                        if (labelTypes != null && labelTypes.Length == 4 && Enum.TryParse(labelTypes[2], out LabelUsedType conditionUsedType) && conditionUsedType != LabelUsedType.NoUsedLabel)
                        {
                            // With label parsing, the condition variable's type comes from
                            // TriCondition; the plain-register path always builds a word variable.
                            info.ConditionVarId.VarInfo = ParseLabel(excelSheet.Cells, i, 22, info.TriCondition, conditionUsedType);
                        }
                        else
                        {
                            info.ConditionVarId.VarInfo = ParseDataVarInfo(excelSheet.Cells, i, 22, 1);
                        }
                        // The condition variable's offset variable comes from columns 30 to 36,
                        // and part 3 of column 46 selects its parser.
                        if (excelSheet.Cells[i, 30].Value != null && !excelSheet.Cells[i, 30].Value.Equals(""))
                        {
                            DataVarInfo info2;
                            if (labelTypes != null && labelTypes.Length == 4 && Enum.TryParse(labelTypes[3], out LabelUsedType conditionSetUsedType) && conditionSetUsedType != LabelUsedType.NoUsedLabel)
                            {
                                info2 = ParseLabel(excelSheet.Cells, i, 30, 1, conditionSetUsedType);
                            }
                            else
                            {
                                info2 = ParseDataVarInfo(excelSheet.Cells, i, 30, 1);
                            }
                            // Before the offset variable is attached, the condition variable's
                            // RawAddr is set to its own Addr.
                            info.ConditionVarId.VarInfo.RawAddr = info.ConditionVarId.VarInfo.Addr;
                            info.ConditionVarId.VarInfo.OffsetDataVar = info2;
                        }
                    }

                    info.Res = new StringRes(excelSheet.Cells[i, 37].Value.ToString());
                    var t1 = excelSheet.Cells[i, 38].Value.ToString();
                    // LanguageHelper is given the cell text together with the source words "yes"
                    // and "no", so it can adjust the text before the comparison with the
                    // translated yes below.
                    LanguageHelper.Ins.MatchLanguager(ref t1, new List<string> { "是", "否" });
                    info.TrrigerBeeper = t1 == LanguageHelper.Ins.GetValueFromText("是") ? 0 : 1;
                    info.BeepTimeOut = int.Parse(excelSheet.Cells[i, 39].Value.ToString());
                    t1 = excelSheet.Cells[i, 40].Value.ToString();
                    LanguageHelper.Ins.MatchLanguager(ref t1, new List<string> { "是", "否" });
                    info.IsPopwin = t1 == LanguageHelper.Ins.GetValueFromText("是");
                    // The popup window number becomes -1 when the cell is not an integer, when no
                    // window has that number, or when PartHelper reports that the window holds a
                    // camera or video part.
                    if (!int.TryParse(excelSheet.Cells[i, 41].Value.ToString(), out int v2) || ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(v2) == null || PartHelper.IsContainCameraOrVideo(v2))
                    {
                        v2 = -1;
                    }
                    // With popups disabled, the window number is forced to -1 whatever the cell
                    // holds.
                    info.PopWinNo = info.IsPopwin ? v2 : -1;
                    t1 = excelSheet.Cells[i, 42].Value.ToString();
                    LanguageHelper.Ins.MatchLanguager(ref t1, new List<string> { "弹出一次", "弹出周期" });
                    info.PopMode = t1 == LanguageHelper.Ins.GetValueFromText("弹出一次") ? 0 : 1;
                    // The null-conditional call lets an empty period cell fall through, leaving
                    // PopTime unchanged. Parsed values are clamped to between 1 and 999999; for
                    // example, 0 becomes 1 and 1500000 becomes 999999.
                    if (int.TryParse(excelSheet.Cells[i, 43].Value?.ToString(), out int v3))
                    {
                        if (v3 < 1)
                        {
                            v3 = 1;
                        }
                        else if (v3 > 999999)
                        {
                            v3 = 999999;
                        }
                        info.PopTime = v3;
                    }
                    t1 = excelSheet.Cells[i, 44].Value.ToString();
                    LanguageHelper.Ins.MatchLanguager(ref t1, new List<string> { "是", "否" });
                    info.OffwinAlarmFinished = t1 == LanguageHelper.Ins.GetValueFromText("是");
                    // The cycle unit must be an untranslated CycleUnit name, as written by the
                    // export; otherwise TimeFormat is left as it is.
                    if (Enum.TryParse(excelSheet.Cells[i, 47].Value.ToString(), out GeneralEnum.CycleUnit cycleUnit))
                    {
                        info.TimeFormat = (int)cycleUnit;
                    }
                    lstInfo.Add(info);
                }
                return lstInfo;
            }
        }

        /// <summary>
        /// Rebuilds a plain register variable from a block that starts at col: device name, then
        /// register name at col+1, address at col+2, bit offset at col+3, byte count at col+4, data
        /// type at col+5 and format at col+6. If the device name matches no project device, only
        /// the blank bit or word variable with control name and window number is returned.
        /// </summary>
        private static DataVarInfo ParseDataVarInfo(ExcelRange cells, int row, int col, int type)
        {
            //类型0为布尔，1为字
            var dataVarInfo = type == 0 ? DataVarInfo.BitVar() : DataVarInfo.WordVar();
            // Variables created here are tagged with the alarm configuration's control name and
            // window 0.
            dataVarInfo.CtrlName = AlarmConfig.AlarmConfigCtrlName;
            dataVarInfo.WinNo = 0;
            var prjDev = ProjectControl.Instance.ProjectDeviceControl.GetPrjDevByName(cells[row, col].Value.ToString());
            if (prjDev != null)
            {
                dataVarInfo.DevId = (short)prjDev.ID;
                dataVarInfo.DBId = (short)prjDev.DbID;
                // Device ID, database ID and station number come from the project device found by
                // name, not from the cells.
                dataVarInfo.StaNo = prjDev.StaNo;
                var temp = cells[row, col + 1].Value.ToString();
                // The register type is found from the register name in the device's database, so a
                // name that database doesn't know is passed to GetRegType as it stands.
                dataVarInfo.RegType = ProjectControl.Instance.ProjectDeviceControl.GetRegType((short)prjDev.DbID, temp);
                if (int.TryParse(cells[row, col + 2].Value.ToString(), out int v0))
                    dataVarInfo.Addr = v0;
                // A bit variable reads only the bit offset and is fixed at count 1, Bytes and
                // Unsigned. A word variable reads count, type and format instead and leaves Addr2
                // as WordVar set it.
                if (type == 0)
                {
                    if (int.TryParse(cells[row, col + 3].Value.ToString(), out int v1))
                        dataVarInfo.Addr2 = v1;
                    dataVarInfo.Count = 1;
                    dataVarInfo.DataType = (short)VarDataTypes.Bytes;
                    dataVarInfo.DataFmt = (short)DigitalFmts.Unsigned;
                }
                else
                {
                    if (int.TryParse(cells[row, col + 4].Value.ToString(), out int v2))
                        dataVarInfo.Count = v2;
                    if (Enum.TryParse(cells[row, col + 5].Value.ToString(), out VarDataTypes type0))
                        dataVarInfo.DataType = (short)type0;
                    if (Enum.TryParse(cells[row, col + 6].Value.ToString(), out DigitalFmts type1))
                        dataVarInfo.DataFmt = (short)type1;
                }
            }
            return dataVarInfo;
        }

        /// <summary>
        /// 解析外部变量和表达式
        /// </summary>
        /// <returns></returns>
        private static DataVarInfo ParseLabel(ExcelRange cells, int row, int col, int type, LabelUsedType labelUsedType)
        {
            //类型0为布尔，1为字
            var dataVarInfo = type == 0 ? DataVarInfo.BitVar() : DataVarInfo.WordVar();
            // Reads the label name from col+1 and the device name from col. A missing device, an
            // unknown kind, or a lookup that finds nothing each return the blank bit or word
            // variable chosen above.
            var name = cells[row, col + 1].Value.ToString();
            var prjDev = ProjectControl.Instance.ProjectDeviceControl.GetPrjDevByName(cells[row, col].Value.ToString());
            if (prjDev != null)
            {
                DataVarLabel dataVarLabel;
                switch (labelUsedType)
                {
                    case LabelUsedType.UsedUserLabel:
                        dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(name);
                        break;
                    case LabelUsedType.UsedSystemLabel:
                        dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(name);
                        break;
                    case LabelUsedType.UsedCodeSysLabel:
                        // CodeSys and Omron EIP lookups are scoped to the device's ID, while user,
                        // system and POU lookups use the name alone.
                        var codelabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(name, prjDev.ID);
                        if (codelabel == null) return dataVarInfo;
                        dataVarLabel = codelabel.VarInfo;
                        break;
                    case LabelUsedType.UsedPouLabel:
                        // The POU kind is resolved with the same user-label lookup as
                        // UsedUserLabel.
                        var exprLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(name);
                        if (exprLabel == null) return dataVarInfo;
                        dataVarLabel = exprLabel;
                        break;
                    case LabelUsedType.OmronEIPLabel:
                        dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(name, prjDev.ID);
                        break;
                    default:
                        return dataVarInfo;
                }
                if (dataVarLabel == null)
                {
                    return dataVarInfo;
                }
                dataVarInfo.UsedLabelType = labelUsedType;
                dataVarInfo.UsedLabelName = dataVarLabel.LabelName;
                dataVarInfo.CtrlName = AlarmConfig.AlarmConfigCtrlName;
                dataVarInfo.WinNo = 0;
                // The returned variable is a deep copy of the label's own DataVar, so later
                // changes to it don't reach the label's variable. The label name and kind are
                // stamped onto the copy after cloning.
                dataVarInfo = dataVarLabel.DataVar.DeepClone();
                dataVarInfo.UsedLabelName = dataVarLabel.LabelName;
                dataVarInfo.UsedLabelType = labelUsedType;
                // Only the bit offset at col+3 is taken from the sheet for a label-bound variable;
                // every other field comes from the label.
                if (int.TryParse(cells[row, col + 3].Value.ToString(), out int v1))
                    dataVarInfo.Addr2 = v1;
            }
            return dataVarInfo;
        }
    }
}
