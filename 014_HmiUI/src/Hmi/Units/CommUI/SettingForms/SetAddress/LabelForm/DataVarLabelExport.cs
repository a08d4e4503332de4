/*
 * Moves address labels between the project and an Excel sheet: the export writes one row per
 * label, and the import reads such rows back into new labels. Both sides use the same sheet name,
 * the same 19 column positions and the same text forms, so a file written by the export can be
 * read back by the import. Device name/type in CE form, enum names as text and the usage kind in
 * column 19 are that shared form. Both sides look devices up in the point-device list from the
 * project device control. Results and problems are shown to the user in message boxes, and
 * failures are logged.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hmi.Units.CommUI.SettingForms.SetAddress.LabelForm
{
    /// <summary>
    /// Stateless holder of the two static conversions and the helpers that fix a variable's count
    /// from its data type.
    /// </summary>
    public  class DataVarLabelExport
    {
        /// <summary>
        /// Writes the labels to a new workbook at path and replaces any existing file there. Errors
        /// are logged and shown, not thrown, so the caller gets no result value.
        /// </summary>
        public static void ExportDatavarLabel(List<DataVarLabel> dataVarLabels, string path)
        {
            // An empty list never reaches the file, so an existing file at path is left untouched.
            if (dataVarLabels.Count == 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前并没有建立标签"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // The occupied check runs before the workbook is built, so a locked target is
                // reported without doing the work.
                if (FileHelper.IsFileOccupied(path, true))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该文件已被占用，请先解除文件占用后再导出"));
                    return;
                }
                // 创建一个新的Excel包
                using (ExcelPackage package = new ExcelPackage())
                {
                    // 添加一个新的工作表
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(LanguageHelper.Ins.GetValueFromText("地址标签"));
                    // 设置列标题
                    worksheet.Cells[1, 1].Value = LanguageHelper.Ins.GetValueFromText("标签名称");
                    worksheet.Cells[1, 2].Value = LanguageHelper.Ins.GetValueFromText("描述");
                    worksheet.Cells[1, 3].Value = LanguageHelper.Ins.GetValueFromText("设备名称");
                    worksheet.Cells[1, 4].Value = LanguageHelper.Ins.GetValueFromText("设备类型");
                    worksheet.Cells[1, 5].Value = LanguageHelper.Ins.GetValueFromText("寄存器名");
                    worksheet.Cells[1, 6].Value = LanguageHelper.Ins.GetValueFromText("寄存器地址");
                    worksheet.Cells[1, 7].Value = LanguageHelper.Ins.GetValueFromText("偏移量");
                    worksheet.Cells[1, 8].Value = LanguageHelper.Ins.GetValueFromText("字节数");
                    worksheet.Cells[1, 9].Value = LanguageHelper.Ins.GetValueFromText("数据类型");
                    worksheet.Cells[1, 10].Value = LanguageHelper.Ins.GetValueFromText("数据格式");
                    worksheet.Cells[1, 11].Value = LanguageHelper.Ins.GetValueFromText("间接地址设备名称");
                    worksheet.Cells[1, 12].Value = LanguageHelper.Ins.GetValueFromText("间接地址设备类型");
                    worksheet.Cells[1, 13].Value = LanguageHelper.Ins.GetValueFromText("间接地址寄存器名");
                    worksheet.Cells[1, 14].Value = LanguageHelper.Ins.GetValueFromText("间接地址寄存器地址");
                    worksheet.Cells[1, 15].Value = LanguageHelper.Ins.GetValueFromText("间接地址偏移量");
                    worksheet.Cells[1, 16].Value = LanguageHelper.Ins.GetValueFromText("间接地址字节数");
                    worksheet.Cells[1, 17].Value = LanguageHelper.Ins.GetValueFromText("间接地址数据类型");
                    worksheet.Cells[1, 18].Value = LanguageHelper.Ins.GetValueFromText("间接地址数据格式");
                    worksheet.Cells[1, 19].Value = LanguageHelper.Ins.GetValueFromText("间接地址寄存器类型");

                    //使用工程库中保存的信息代替界面上的信息
                    ProjectDataBase projectDataBase = new ProjectDataBase();
                    // Devices are matched by ID from the project's stored device list, not from
                    // anything shown on the form.
                    List<PrjDev> prjPointDevices = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();

                    // Each row is fixed at i + 2 rather than a running counter, so labels without a
                    // named device are removed first to leave no empty row. The import stops
                    // reading at the first row whose first cell is empty.
                    dataVarLabels = dataVarLabels.Where(l => prjPointDevices.Find(x => x.ID == l.DataVar.DevId) is PrjDev d && !string.IsNullOrEmpty(d.DevName)).ToList();
                    for (int i = 0; i < dataVarLabels.Count; i++)
                    {
                        // The filter above already dropped labels without a named device, so this
                        // lookup finds the device again for its CE name and type.
                        PrjDev prjDev = prjPointDevices.Find(x => x.ID == dataVarLabels[i].DataVar.DevId);
                        if (prjDev == null || string.IsNullOrEmpty(prjDev.DevName)) continue;
                        //只出现设备点设备
                        worksheet.Cells[i + 2, 1].Value = dataVarLabels[i].LabelName;
                        worksheet.Cells[i + 2, 2].Value = dataVarLabels[i].Description;
                        // The CE forms of the device name and type are written, and these are the
                        // forms the import first matches on.
                        worksheet.Cells[i + 2, 3].Value = prjDev.DevNameCE;
                        worksheet.Cells[i + 2, 4].Value = prjDev.DevTypeCE;
                        
                        // Column 5 holds the register name resolved from the database ID and
                        // register type, and the import turns this name back into a register
                        // through GetReg.
                        string regnames = ProjectControl.Instance.ProjectDeviceControl.GetRegName(dataVarLabels[i].DataVar.DBId, dataVarLabels[i].DataVar.RegType);
                        worksheet.Cells[i + 2, 5].Value = regnames;
                        worksheet.Cells[i + 2, 6].Value = dataVarLabels[i].DataVar.Addr;
                        worksheet.Cells[i + 2, 7].Value = dataVarLabels[i].DataVar.Addr2;
                        worksheet.Cells[i + 2, 8].Value = dataVarLabels[i].DataVar.Count;
                        // Data type and format are written as enum names, because the import reads
                        // them back with Enum.Parse.
                        worksheet.Cells[i + 2, 9].Value = ((VarDataTypes)dataVarLabels[i].DataVar.DataType).ToString();
                        worksheet.Cells[i + 2, 10].Value = ((DigitalFmts)dataVarLabels[i].DataVar.DataFmt).ToString();

                        // Columns 11 to 19 are filled only for labels with an indirect (offset)
                        // variable, and are left blank otherwise.
                        if (dataVarLabels[i].DataVar.OffsetDataVar != null)
                        {
                        prjDev = prjPointDevices.Find(x => x.ID == dataVarLabels[i].DataVar.OffsetDataVar.DevId);
                            // When the offset device is missing or unnamed, the row keeps columns
                            // 1 to 10 and loses 11 to 19, so on import it reads as a label without
                            // an indirect address.
                            if (prjDev == null || string.IsNullOrEmpty(prjDev.DevName)) continue;
                            worksheet.Cells[i + 2, 11].Value = prjDev.DevNameCE;
                            worksheet.Cells[i + 2, 12].Value = prjDev.DevTypeCE;
                            // This mirrors the import: for usage kind None the column holds the
                            // offset variable's register name, otherwise it holds the name of the
                            // label it uses, which the import looks up by that kind.
                            regnames = dataVarLabels[i].DataVar.OffsetDataVar.UsedLabelType == LabelUsedType.None ? ProjectControl.Instance.ProjectDeviceControl.GetRegName(dataVarLabels[i].DataVar.OffsetDataVar.DBId, dataVarLabels[i].DataVar.OffsetDataVar.RegType) : dataVarLabels[i].DataVar.OffsetDataVar.UsedLabelName;
                            worksheet.Cells[i + 2, 13].Value = regnames;
                            worksheet.Cells[i + 2, 14].Value = dataVarLabels[i].DataVar.OffsetDataVar.Addr;
                            worksheet.Cells[i + 2, 15].Value = dataVarLabels[i].DataVar.OffsetDataVar.Addr2;
                            worksheet.Cells[i + 2, 16].Value = dataVarLabels[i].DataVar.OffsetDataVar.Count;
                            worksheet.Cells[i + 2, 17].Value = ((VarDataTypes)dataVarLabels[i].DataVar.OffsetDataVar.DataType).ToString();
                            worksheet.Cells[i + 2, 18].Value = ((DigitalFmts)dataVarLabels[i].DataVar.OffsetDataVar.DataFmt).ToString();
                            // Column 19 is what tells the import that an indirect address exists,
                            // because the import parses it with Enum.TryParse and skips columns 11
                            // to 18 when that fails.
                            worksheet.Cells[i + 2, 19].Value = dataVarLabels[i].DataVar.OffsetDataVar.UsedLabelType.ToString();
                        }
                    }

                    // 标题行样式 
                    using (ExcelRange headerCells = worksheet.Cells[1, 1, 1, 19])
                    {
                        headerCells.Style.Font.Bold = true; // 设置表头文字加粗
                    }

                    // 保存Excel文件
                    FileInfo fileInfo = new FileInfo(path);
                    // Any existing file is deleted before SaveAs, so the new workbook replaces it
                    // rather than merging into it.
                    if (fileInfo.Exists)
                    {
                        fileInfo.Delete();
                    }
                    package.SaveAs(fileInfo);
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("导出成功"));
                }
            }
            catch (Exception ex)
            {
                // The exception message and stack trace are only logged, and the user sees a
                // generic failure message.
                LoggingService.Info("自定义标签导出失败:" + ex.Message + ex.StackTrace);
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("导出失败"));
            }
        }

        /// <summary>
        /// Reads labels from the address-label sheet of the workbook at path. It returns the list
        /// of rows that could be built, or null when the sheet is missing, no data row is found, or
        /// any exception occurs. Rows that fail a check are skipped one by one, but an exception
        /// ends the whole import.
        /// </summary>
        public static List<DataVarLabel> ImportDatavarLabelFromExcel(string path)
        {
            FileInfo fileInfo = new FileInfo(path);
            List<DataVarLabel> dataVarLabels = new List<DataVarLabel>();
            // Device names that match no project device go here. A SortedSet keeps each name once
            // and sorts them for the final message.
            SortedSet<string> errDeviceType = new SortedSet<string>();
            try
            {
                using (ExcelPackage package = new ExcelPackage(fileInfo))
                {
                    // The sheet is looked up by its translated name first and then by the
                    // untranslated literal, so workbooks saved under either name are found.
                    var worksheet = package.Workbook.Worksheets[LanguageHelper.Ins.GetValueFromText("地址标签")];
                    if (worksheet is null)
                    {
                        //以前没有使用多语言
                        worksheet = package.Workbook.Worksheets["地址标签"];
                    }
                    
                    if (worksheet is null)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("无法找到工作表：地址标签,excel格式请参考帮助手册。"));
                        return null;
                    }
                    int rowCount = 0;
                    // Scans column 1 from row 2 up to the Excel row limit. rowCount ends as the
                    // last row before the first blank label name. Example: rows 2 to 5 filled and
                    // row 6 blank gives rowCount 5, and the loop below reads rows 2 to 5.
                    for (int i = 2; i <= 1048576; i++)
                    {
                        if (worksheet.Cells[i, 1].Value == null || string.IsNullOrEmpty(worksheet.Cells[i, 1].Value.ToString()))
                        {
                            rowCount = i - 1; break;
                        }
                    }
                    if (rowCount == 0)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("表格数据为空"));
                        return null;
                    }
                    ProjectDataBase projectDataBase = new ProjectDataBase();
                    List<PrjDev> prjPointDevices = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();

                    // Keyed by column number, this collects the rows where that required column is
                    // blank, for example "3,7," for column 5. The text is trimmed and reported
                    // after all rows are read.
                    Dictionary<int, string> NotNullColumnEmptyRows = new Dictionary<int, string>();
                    // 遍历行，从第二行开始
                    for (int row = 2; row <= rowCount; row++)
                    {
                        // Logs each row number before it is parsed.
                        LoggingService.Info(row);
                        DataVarLabel dataVarLabel = new DataVarLabel();
                        bool dataNotGood = false;
                        // Checks columns 1 to 10 for blank cells. All blank cells are recorded
                        // before the row is skipped, so one pass lists every missing column of the
                        // row.
                        for (int c = 1; c < 11; c++)
                        {
                            if (worksheet.Cells[row, c].Value == null)
                            {
                                // A blank cell is accepted only when its header text is exactly
                                // this literal. It is set to an empty string so later reads of the
                                // cell do not meet null.
                                if (worksheet.Cells[1, c].Value != null && worksheet.Cells[1, c].Value.ToString() == "描述")
                                {
                                    worksheet.Cells[row, c].Value = "";
                                    continue;
                                }
                                else
                                {
                                    // The row number and a comma are appended to what the helper
                                    // returns for this column key.
                                    NotNullColumnEmptyRows[c] = NotNullColumnEmptyRows.CreateNewOrUpdateExisting(c, "") + row.ToString() + ",";
                                    dataNotGood = true;
                                }
                            }
                        }
                        if (dataNotGood)
                        {
                            continue;
                        }
                        dataVarLabel.LabelName = worksheet.Cells[row, 1].Value.ToString();
                        if (worksheet.Cells[row, 2].Value != null)
                        {
                            dataVarLabel.Description = worksheet.Cells[row, 2].Value.ToString();
                        }
                        var devicename = worksheet.Cells[row, 3].Value.ToString().Trim();
                        var deviceType = worksheet.Cells[row, 4].Value.ToString().Trim();

                        // The main device must match on both the CE name and the CE type, as
                        // written by the export.
                        PrjDev prjDev = prjPointDevices.Find(x => x.DevNameCE.Equals(devicename) && x.DevTypeCE.Equals(deviceType));
                        if (prjDev == null)
                        {
                            if (!errDeviceType.Contains(devicename)) errDeviceType.Add(devicename);
                            continue;
                        }
                        var regname = worksheet.Cells[row, 5].Value.ToString();
                        var reg = ProjectControl.Instance.ProjectDeviceControl.GetReg(prjDev.DevName, regname);

                        // A register name that the device does not know drops the row without any
                        // message.
                        if (reg is null) continue;
                        // Device ID and database ID are stored as short, so the target fields are
                        // 16-bit.
                        dataVarLabel.DataVar.DevId = (short)prjDev.ID;
                        dataVarLabel.DataVar.DBId = (short)prjDev.DbID;
                        dataVarLabel.DataVar.StaNo = prjDev.StaNo;
                        dataVarLabel.DataVar.RegType = (short)reg.Rid;

                        // The ?. turns a null cell into a failed parse. A non-numeric address,
                        // offset or count drops the row without any message.
                        if (!int.TryParse(worksheet.Cells[row, 6].Value?.ToString(), out int addr)) continue;

                        if (!int.TryParse(worksheet.Cells[row, 7].Value?.ToString(), out int addr2)) continue;

                        if (!int.TryParse(worksheet.Cells[row, 8].Value?.ToString(), out int count)) continue;

                        // Enum.Parse throws on text that names no member, and the outer catch then
                        // ends the whole import and returns null. Valid names and numeric strings
                        // are both accepted.
                        VarDataTypes datatype = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), worksheet.Cells[row, 9].Value.ToString());
                        DigitalFmts datafmt = (DigitalFmts)Enum.Parse(typeof(DigitalFmts), worksheet.Cells[row, 10].Value.ToString());

                        dataVarLabel.DataVar.Addr = addr;
                        dataVarLabel.DataVar.Addr2 = addr2;
                        dataVarLabel.DataVar.Count = count;
                        dataVarLabel.DataVar.DataType = (short)datatype;
                        dataVarLabel.DataVar.DataFmt = (short)datafmt;
                        // Count is set first from the sheet, then SetCount replaces it for
                        // fixed-size types. Example: a Word row with 5 in column 8 ends with Count
                        // 2.
                        SetCount(dataVarLabel.DataVar, datatype);




                        // A blank or unknown column 19 makes TryParse fail, so the label is added
                        // with no indirect address.
                        if (Enum.TryParse<LabelUsedType>(worksheet.Cells[row, 19].Value?.ToString(), out var useLabelType))
                        {
                            //有间接地址
                            DataVarInfo dataVarInfo = new DataVarInfo();
                            dataVarInfo.UsedLabelType = useLabelType;
                            //偏移寄存器
                            devicename = worksheet.Cells[row, 11].Value.ToString().Trim();
                            deviceType = worksheet.Cells[row, 12].Value.ToString().Trim();

                            // The offset device is matched on the CE forms written by the export,
                            // or on DevName and DevType.
                            prjDev = prjPointDevices.Find(x => (x.DevNameCE.Equals(devicename) && x.DevTypeCE.Equals(deviceType)) || (x.DevName.Equals(devicename) && x.DevType.Equals(deviceType)));
                            // A missing offset device drops the whole label, not only its indirect
                            // part.
                            if (prjDev == null)
                            {
                                if (!errDeviceType.Contains(devicename)) errDeviceType.Add(devicename);
                                continue;
                            }

                            dataVarInfo.DevId = (short)prjDev.ID;
                            dataVarInfo.DBId = (short)prjDev.DbID;
                            dataVarInfo.StaNo = prjDev.StaNo;


                            regname = worksheet.Cells[row, 13].Value.ToString();

                            if (!int.TryParse(worksheet.Cells[row, 14].Value.ToString(), out addr)) continue;

                            if (!int.TryParse(worksheet.Cells[row, 15].Value.ToString(), out addr2)) continue;

                            if (!int.TryParse(worksheet.Cells[row, 16].Value.ToString(), out count)) continue;

                            datatype = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), worksheet.Cells[row, 17].Value.ToString());
                            datafmt = (DigitalFmts)Enum.Parse(typeof(DigitalFmts), worksheet.Cells[row, 18].Value.ToString());

                            // For kind None, column 13 is a register name on the offset device.
                            // For any other kind it is the name of a label that must already exist
                            // in the project.
                            if (useLabelType == LabelUsedType.None)
                            {
                                reg = ProjectControl.Instance.ProjectDeviceControl.GetReg(prjDev.DevName, regname);
                                if (reg is null) continue;
                                dataVarInfo.RegType = (short)reg.Rid;
                            }
                            else
                            {
                                DataVarLabel usedLabel = null;
                                if (useLabelType == LabelUsedType.UsedCodeSysLabel)
                                {
                                    // CodeSys labels are found by node name within the offset
                                    // device's ID. The other kinds are found by name alone.
                                    CodeSysVarLabel codeSysVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(regname, prjDev.ID);
                                    if (codeSysVarLabel is null) continue;
                                    usedLabel = codeSysVarLabel.VarInfo;
                                }
                                else if (useLabelType == LabelUsedType.UsedSystemLabel)
                                {
                                    usedLabel = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(regname);
                                }
                                else if (useLabelType == LabelUsedType.UsedUserLabel)
                                {
                                    usedLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(regname);
                                }
                                else if (useLabelType == LabelUsedType.UsedPouLabel)
                                {
                                    DataVarLabel scriptLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(regname);
                                    if (scriptLabel is null) continue;
                                    usedLabel = scriptLabel;
                                }
                                // This also catches the kind branches that do not check for null
                                // themselves.
                                if (usedLabel is null || usedLabel.DataVar is null) continue;
                                dataVarInfo.UsedLabelName = usedLabel.LabelName;
                                dataVarInfo.RegType = usedLabel.DataVar.RegType;
                                // The referenced label must agree with the sheet on address,
                                // count, data type and format. Addr2 is not compared. Count is
                                // compared before SetCount, so the raw sheet value must match.
                                if (!(usedLabel.DataVar.Addr == addr && usedLabel.DataVar.Count == count && usedLabel.DataVar.DataType == (short)datatype && usedLabel.DataVar.DataFmt == (short)datafmt))
                                {
                                    // A mismatch throws instead of skipping the row. The general
                                    // catch then shows the failure message, and all rows read so
                                    // far are discarded.
                                    throw new Exception(LanguageHelper.Ins.GetValueFromText("导入标签与当前工程中标签数据不符"));
                                }
                            }


                            dataVarInfo.Addr = addr;
                            dataVarInfo.Addr2 = addr2;
                            dataVarInfo.Count = count;
                            dataVarInfo.DataType = (short)datatype;
                            dataVarInfo.DataFmt = (short)datafmt;
                            // The same count normalisation is applied to the indirect variable as
                            // to the main one.
                            SetCount(dataVarInfo, datatype);
                            dataVarLabel.DataVar.OffsetDataVar = dataVarInfo;
                        }

                        dataVarLabels.Add(dataVarLabel);
                    }
                    if (errDeviceType.Count > 0)
                    {
                        // Each unmatched device name is listed once, in sorted order.
                        MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("该工程中没有类型为{0}的设备,此设备的标签未能导入"), string.Join(",", errDeviceType).TrimEnd(',')), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (NotNullColumnEmptyRows.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (var item in NotNullColumnEmptyRows)
                        {
                            // One line per column, listing its rows and naming the column by its
                            // translated header from row 1.
                            sb.Append(LanguageHelper.Ins.GetValueFromText("第") + item.Value.TrimEnd(',') + LanguageHelper.Ins.GetValueFromText("行数据未填写") + LanguageHelper.Ins.GetValueFromText(worksheet.Cells[1, item.Key].Value.ToString()) + "\n");
                        }
                        MessageBox.Show(sb.ToString());
                    }
                    return dataVarLabels;
                }
            }
            catch (InvalidDataException ex)
            {
                LoggingService.Error("excel InvalidData 导入错误", ex);
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("读取表格数据错误，请检查表格数据，并确保表格没有被其他软件破坏。"));
            }
            catch (Exception ex)
            {
                LoggingService.Error("excel导入错误", ex);
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("导入失败。"));
            }
            return null;
        }

        /// <summary>
        /// Sets Count to the byte length for Byte, Word, DWord and DDWord (1, 2, 4 and 8), and to 1
        /// for Bit. Every other type keeps the count it already has.
        /// </summary>
        static void SetCount(DataVarInfo dvInfo, VarDataTypes datatype)
        {
            if (datatype == VarDataTypes.Bit)
            {
                dvInfo.Count = 1;
                return;
            }
            if (datatype == VarDataTypes.Word || datatype == VarDataTypes.DWord || datatype == VarDataTypes.DDWord || datatype == VarDataTypes.Byte)
            {
                // Bit widths are divided by the Byte width of 8. Example: DWord gives 32 / 8 = 4.
                dvInfo.Count = GetTypeLens(datatype) / GetTypeLens(VarDataTypes.Byte);
            }
        }

        /// <summary>
        /// Returns the width in bits of the five fixed-size types, or -1 for any other type.
        /// SetCount only calls it with fixed-size types, so -1 never reaches its division.
        /// </summary>
        static int GetTypeLens(VarDataTypes type)
        {
            int typeBit = -1;
            switch (type)
            {
                case VarDataTypes.Bit:
                    {
                        typeBit = 1;
                    }
                    break;
                case VarDataTypes.Byte:
                    typeBit = 8;
                    break;
                case VarDataTypes.Word:
                    typeBit = 16;
                    break;
                case VarDataTypes.DWord:
                    typeBit = 32;
                    break;
                case VarDataTypes.DDWord:
                    typeBit = 64;
                    break;
            }
            return typeBit;
        }

    }
}
