/*
 * Converts an OPC UA server node tree to and from files: a CSV table with a fixed 23-column
 * header, and an XML node set built from a template. CSV export fills an in-memory EPPlus
 * worksheet with one row per node and then writes that sheet out as comma-separated text. CSV
 * import goes the other way: CsvHelper loads the file into a worksheet, each row is validated, and
 * group and data nodes are rebuilt in a dictionary keyed by group flag, depth and full path.
 * Register columns are parsed by ParseLabel or ParseDataVarInfo, which report failure through a
 * shared ResultMsg filled by GetFailResult. XML export first renumbers node ids depth-first, then
 * appends UAObject and UAVariable elements under the template's UANodeSet element.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Modules.Var;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Tool;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace Hmi.UI.Forms.General.NewProject.Prj.OPCUAServer
{
    public class OpcuaServerExport
    {
        /// <summary>
        /// Column layout shared by export and import. Columns 1 and 2 hold the root name and group
        /// path, 3 and 4 the data point name and register type. Columns 5 to 12 describe the first
        /// register and 13 to 20 the second (offset) register, each as data spec, device, register
        /// name, address, offset, station number, byte count and data format. Column 21 holds the
        /// label-type pair and 22 and 23 the read and write flags. CsvToExcel compares the file
        /// header to this array position by position, so the text and order must stay in step with
        /// the column indexes used below.
        /// </summary>
        public static string[] TableHeader = new string[]{ "根节点","群组节点", "数据点名称", "寄存器类型", "数据规格","设备", "寄存器名称", "寄存器地址", "偏移量","读地址站号","字节数","数据格式", "数据规格", "设备","寄存器名称", "寄存器地址", "偏移量","读地址站号","字节数", "数据格式","触发寄存器类型","数据读取","数据写入"};

        /// <summary>
        /// Writes one row per entry of nodes, in list order, below the header. Entries that are not
        /// OpcuaServerTreeNode get only the root and group path columns. Any exception is caught
        /// and returned as a failed ResultMsg whose message is the exception message followed by
        /// its stack trace, so callers only need to check Success.
        /// </summary>
        public static ResultMsg ExportCSV(List<OpcuaServerTreeNodeBase> nodes, string path)
        {
            ResultMsg result = new ResultMsg();
          
            try
            {
                using (ExcelPackage package = new ExcelPackage())
                {
                    var worksheet = package.Workbook.Worksheets.Add("labels");
                    // EPPlus cells are 1-based, so sheet column i takes TableHeader[i - 1].
                    for(int i = 1; i <= TableHeader.Length; i++)
                    {
                        worksheet.Cells[1, i].Value = TableHeader[i - 1];
                    }

                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // Row 1 holds the header, so node 0 goes to row 2, node 1 to row 3, and so
                        // on.
                        worksheet.Cells[i+2, 1].Value = ConstConfig.OSRootNodeName;
                        worksheet.Cells[i + 2, 2].Value = nodes[i].NodeGroupPath;

                        // Group nodes stop after the path columns, which leaves columns 3 to 23
                        // empty. ImportCSV reads such a row back as a group row for that reason.
                        if (!(nodes[i] is OpcuaServerTreeNode))
                            continue;

                        OpcuaServerTreeNode node = nodes[i] as OpcuaServerTreeNode;
                        worksheet.Cells[i + 2, 3].Value = node.NodeName;
                        worksheet.Cells[i + 2, 4].Value = node.RegisterType;
                        //触发寄存器
                        DataVarInfo triggerInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(node.DataVarRef);
                        // The enum name written here is the same text the import parsers read back
                        // with Enum.TryParse against VarDataTypes.
                        worksheet.Cells[i + 2, 5].Value = ((VarDataTypes)triggerInfo.DataType).ToString();
                        // Collects the label type of the first register and, after a '|', that of
                        // the offset register. Written to column 21, the result might be
                        // "UsedUserLabel|null" when there is no offset register. ImportCSV
                        // requires exactly two '|'-separated parts.
                        StringBuilder typeStr = new StringBuilder();

                        string regNameTrigger = ProjectControl.Instance.ProjectDeviceControl.GetRegName(node.DataVarRef.VarInfo);
                        // The device is found by the register's DevId, and its name goes into
                        // column 6, where the import resolves it again with GetPrjDevByName.
                        var dev1 = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(triggerInfo.DevId);
                        worksheet.Cells[i + 2, 6].Value = dev1.DevName;
                        typeStr.Append(triggerInfo != null ? triggerInfo.UsedLabelType.ToString() : "null");
                        // A register bound to a label exports the label name in column 7;
                        // otherwise the register name from GetRegName is used. On import, the
                        // label type in column 21 decides which of these two readings is applied.
                        if (triggerInfo != null && triggerInfo.UsedLabelType != LabelUsedType.None)
                        {
                            worksheet.Cells[i + 2, 7].Value = triggerInfo.UsedLabelName;
                        }
                        else
                        {
                            worksheet.Cells[i + 2, 7].Value = regNameTrigger;
                        }

                        // Addr2 is the bit offset column. The import expects -1 here whenever no
                        // bit offset applies.
                        worksheet.Cells[i + 2, 8].Value = triggerInfo.Addr;
                        worksheet.Cells[i + 2, 9].Value = triggerInfo.Addr2;
                        worksheet.Cells[i + 2, 10].Value = triggerInfo.StaNo;
                        worksheet.Cells[i + 2, 11].Value = triggerInfo.Count;
                        worksheet.Cells[i + 2, 12].Value = ((DigitalFmts)triggerInfo.DataFmt).ToString();

                        // The second block (columns 13 to 20) is filled only when an offset
                        // register is attached. The import detects it by checking whether the
                        // device cell in column 14 is non-empty.
                        if (triggerInfo.OffsetDataVar != null)
                        {
                            DataVarInfo offsetInfo = triggerInfo.OffsetDataVar;
                            worksheet.Cells[i + 2, 13].Value = ((VarDataTypes)offsetInfo.DataType).ToString();

                            string regNameOffset = ProjectControl.Instance.ProjectDeviceControl.GetRegName(triggerInfo.OffsetDataVar);
                            typeStr.Append("|" + (offsetInfo != null ? offsetInfo.UsedLabelType.ToString() : "null"));
                            var dev2 = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(offsetInfo.DevId);
                            worksheet.Cells[i + 2, 14].Value = dev2.DevName;
                            if (offsetInfo != null && offsetInfo.UsedLabelType != LabelUsedType.None)
                            {
                                worksheet.Cells[i + 2, 15].Value = offsetInfo.UsedLabelName;
                            }
                            else
                            {
                                worksheet.Cells[i + 2, 15].Value = regNameOffset;
                            }

                            worksheet.Cells[i + 2, 16].Value = offsetInfo.Addr;
                            worksheet.Cells[i + 2, 17].Value = offsetInfo.Addr2;
                            worksheet.Cells[i + 2, 18].Value = offsetInfo.StaNo;
                            worksheet.Cells[i + 2, 19].Value = offsetInfo.Count;
                            worksheet.Cells[i + 2, 20].Value = ((DigitalFmts)offsetInfo.DataFmt).ToString();
                        }
                        else
                        {
                            // Keeps the label-type pair at two parts even without an offset
                            // register, as the import requires.
                            typeStr.Append("|null");
                        }

                        worksheet.Cells[i + 2, 21].Value = typeStr.ToString();
                        //数据信息
                        worksheet.Cells[i + 2, 22].Value = node.ReadWriteable == 0 || node.ReadWriteable == 1 ? "Readable On" : "Readable Off";
                        // ReadWriteable is split into two columns. A value of 0 exports "Readable
                        // On" and "Writable On", 1 exports "Readable On" and "Writable Off", and 2
                        // exports "Readable Off" and "Writable On".
                        worksheet.Cells[i + 2, 23].Value = node.ReadWriteable == 0 || node.ReadWriteable == 2 ? "Writable On" : "Writable Off";
                    }
                    // Any file already at path is removed before ExcelToCsv writes the sheet to
                    // it.
                    FileInfo finfo = new FileInfo(path);
                    if (finfo.Exists)
                    {
                        finfo.Delete();
                    }
                    // The EPPlus package is only an in-memory grid here; it is never saved as a
                    // workbook, and only the CSV text reaches disk.
                    ExcelToCsv(worksheet, path);

                    result.Success = true;
                   
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Msg = ex.Message + ex.StackTrace;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the node set from a CSV written in the TableHeader layout. On success, Resut
        /// holds a dictionary containing the root, every group and every data point. The first
        /// invalid row ends the import with Success false, Index set to that worksheet row and a
        /// translated message. Exceptions from file access or parsing are not caught here.
        /// </summary>
        public static ResultMsg ImportCSV(string path)
        {
            ResultMsg msg = new ResultMsg();
            // Keys take the form "true" or "false", then "_", then EachNodeName.Length, then "_",
            // then the full path. The lookups below build the length part as the number of group
            // levels plus 2. A group "A" under the root is therefore looked up as "true_2_" + root
            // + "|A".
            Dictionary<string, OpcuaServerTreeNodeBase> nodes=new Dictionary<string, OpcuaServerTreeNodeBase>();
            // Seeding the list with 0 makes GetDevId hand out 1 first, then 2, 3 and so on,
            // because the range below the current maximum never has a gap.
            List<int> usedIds = new List<int>() { 0 };

            using (ExcelPackage package = new ExcelPackage())
            {
                // CsvToExcel leaves the header out of the sheet, so worksheet row 1 is the first
                // data line of the file. Row numbers reported in errors count data lines only.
                var worksheet = CsvToExcel(path,package);
                if(worksheet == null)
                {
                    msg.Success = false;
                    msg.Msg = LanguageHelper.Ins.GetValueFromText("无法正确读取数据，请确认文件格式，文件表头，文件内容");
                    return msg;
                }

                //必须第一行为根节点
                for (int row = 1; row <= worksheet.Dimension.Rows; row++)
                {
                    //根节点
                    if ((worksheet.Cells[row, 1].Value == null || !worksheet.Cells[row, 1].Value.Equals(ConstConfig.OSRootNodeName)))
                    {
                        // Every row, not only the first, must carry the root name in column 1.
                        GetFailResult(row, msg, string.Format(LanguageHelper.Ins.GetValueFromText("根节点不为{0}"), ConstConfig.OSRootNodeName));
                        return msg;
                    }

                    // A row without a data point name is a group row. All of its columns from 4
                    // through 23 must then be empty.
                    bool isGroupRow = worksheet.Cells[row, 3].Value == null || String.IsNullOrEmpty(worksheet.Cells[row, 3].Value.ToString());
                    if (isGroupRow)
                    {
                        for (int j = 4; j <= 23; j++)
                        {
                            if (worksheet.Cells[row, j].Value != null && !String.IsNullOrEmpty(worksheet.Cells[row, j].Value.ToString()))
                            {
                                GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("没有数据节点名称但是有数据节点相关信息"));
                                return msg;
                            }
                        }
                    }

                    //第一行//表示根节点 特殊处理
                    if (row == 1)
                    {
                        // The root is created while the first row is handled, whatever that row
                        // holds. The same row is then processed below as a group row or a data
                        // row.
                        OpcuaServerTreeNodeBase root = new OpcuaServerTreeNodeBase(true);
                        root.NodeFullPath = ConstConfig.OSRootNodeName;

                        root.NodeId = GetDevId(usedIds, true);
                        // With the root's full path being just the root name, its key uses the
                        // same format as all other keys.
                        string key = root.IsGroup.ToString().ToLower() + "_" + root.EachNodeName.Length.ToString() + "_" + root.NodeFullPath;
                        nodes.Add(key, root);
                    }

                    //群组处理
                    if (isGroupRow)
                    {
                        // A group row with an empty group path adds nothing beyond the root.
                        if (worksheet.Cells[row, 2].Value == null || String.IsNullOrEmpty(worksheet.Cells[row, 2].Value.ToString()) )
                        {
                            continue;
                        }

                        // Every prefix of the path is ensured in turn. For "A|B|C", the groups A,
                        // A|B and A|B|C are each created if missing.
                        string[] levelGroups = worksheet.Cells[row, 2].Value.ToString().Split('|');
                        //寻找群组
                        for (int i = 0; i < levelGroups.Length; i++)
                        {
                            // GetGroupParh joins the first i + 1 segments. With i = 1 this gives
                            // "A|B", a group at depth i + 2 = 3 in the key.
                            string groupPath = GetGroupParh(levelGroups, i);

                            if (!nodes.ContainsKey(true.ToString().ToLower() + "_" + (i + 2).ToString() + "_" + ConstConfig.OSRootNodeName + "|" + groupPath))
                            {
                                //群组不存在 则新增
                                OpcuaServerTreeNodeBase groupNode = new OpcuaServerTreeNodeBase(isGroup: true);
                                groupNode.NodeFullPath = ConstConfig.OSRootNodeName + "|" + groupPath;

                                //长度不超过300字节
                                int lens = System.Text.Encoding.UTF8.GetByteCount(groupNode.NodeName);
                                // The limit counts UTF-8 bytes of NodeName, not characters, so 101
                                // three-byte characters (303 bytes) are refused.
                                if (lens > 300)
                                {
                                    GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("存在节点名称超过300字节"));
                                    return msg;
                                }

                                //片区节点Id是非重复
                                groupNode.NodeId = GetDevId(usedIds, true);
                                // The key is built from the new node's own properties, while the
                                // lookup above was built from the loop index. Both forms must
                                // agree, or one group could be added twice.
                                string key = groupNode.IsGroup.ToString().ToLower() + "_" + groupNode.EachNodeName.Length.ToString() + "_" + groupNode.NodeFullPath;
                                nodes.Add(key, groupNode);

                                // The limit counts every dictionary entry, the root included, and
                                // is checked after each addition.
                                if (nodes.Count > ConstConfig.OSMaxNodeCount)
                                {
                                    GetFailResult(row, msg, string.Format(LanguageHelper.Ins.GetValueFromText("最多添加{0}个节点(包含根节点)"), ConstConfig.OSMaxNodeCount));
                                    return msg;
                                }
                            }
                            else
                            {
                                //存在相同的群组路径
                                if (i == levelGroups.Length - 1)
                                {
                                    // An existing prefix is normal, since earlier rows may have
                                    // created it. Only a group row whose full path already exists
                                    // counts as a duplicate group.
                                    GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("有相同的群组节点"));
                                    return msg;
                                }
                            }
                        }

                    }
                    else
                    {
                        //数据点处理
                        OpcuaServerTreeNode node = new OpcuaServerTreeNode(false);

                        //查找是否已存在相同数据点
                        OpcuaServerTreeNodeBase parentGroupNode = null;
                        // Ends up holding the data point's own full path (root, then groups, then
                        // name), which is used both for the duplicate lookup and as NodeFullPath.
                        string parentKey = string.Empty;
                        //如果有群组
                        if (worksheet.Cells[row, 2].Value != null && !String.IsNullOrEmpty(worksheet.Cells[row, 2].Value.ToString()))
                        {
                            
                            // Missing ancestor groups are created implicitly, exactly as on group
                            // rows. This lets a data row appear before, or without, its group row.
                            string[] levelGroups = worksheet.Cells[row, 2].Value.ToString().Split('|');
                            for (int x = 0; x < levelGroups.Length; x++ )
                            {
                                string groupPath = GetGroupParh(levelGroups, x);
                                if (!nodes.ContainsKey(true.ToString().ToLower() + "_" + (x + 2).ToString() + "_" + ConstConfig.OSRootNodeName + "|" + groupPath))
                                {
                                    //群组不存在 则新增
                                    OpcuaServerTreeNodeBase groupNode = new OpcuaServerTreeNodeBase(isGroup: true);
                                    groupNode.NodeFullPath = ConstConfig.OSRootNodeName + "|" + groupPath;

                                    //长度不超过300字节
                                    int lens = System.Text.Encoding.UTF8.GetByteCount(groupNode.NodeName);
                                    if (lens > 300)
                                    {
                                        GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("存在节点名称超过300字节"));
                                        return msg;
                                    }
                                    //片区节点Id是非重复
                                    groupNode.NodeId = GetDevId(usedIds, true);
                                    string groupKey = groupNode.IsGroup.ToString().ToLower() + "_" + groupNode.EachNodeName.Length.ToString() + "_" + groupNode.NodeFullPath;
                                    nodes.Add(groupKey, groupNode);

                                    if (nodes.Count > ConstConfig.OSMaxNodeCount)
                                    {
                                        GetFailResult(row, msg, string.Format(LanguageHelper.Ins.GetValueFromText("最多添加{0}个节点(包含根节点)"), ConstConfig.OSMaxNodeCount));
                                        return msg;
                                    }
                                }
                            }

                            // The name is checked with StringHelper.IsSpecialCharWithoutSpace
                            // before it becomes part of the path and key.
                            if (worksheet.Cells[row, 3].Value != null && StringHelper.IsSpecialCharWithoutSpace(worksheet.Cells[row, 3].Value.ToString()))
                            {
                                GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("数据点名称不应该包含特殊符号"));
                                return msg;
                            }

                            // For the group path "A|B" and the name "Temp", this gives
                            // root|A|B|Temp. The matching key is "false_4_" + root|A|B|Temp, since
                            // two group levels plus 2 is 4.
                            parentKey = ConstConfig.OSRootNodeName + "|" + worksheet.Cells[row, 2].Value.ToString() + '|' + worksheet.Cells[row, 3].Value.ToString();
                            // A hit here means a data point with the same path was already added.
                            // Despite its name, parentGroupNode only serves as that duplicate
                            // marker.
                            if (nodes.ContainsKey(false.ToString().ToLower() + "_" + (levelGroups.Length + 2).ToString() + "_" + parentKey))
                            {
                                parentGroupNode = nodes[false.ToString().ToLower() + "_" + (levelGroups.Length+2).ToString() + "_" + parentKey];
                            }
                        }
                        else
                        {
                            //数据点与根节点属于同一层级
                            if (worksheet.Cells[row, 3].Value != null && StringHelper.IsSpecialCharWithoutSpace(worksheet.Cells[row, 3].Value.ToString()))
                            {
                                GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("数据点名称不应该包含特殊符号"));
                                return msg;
                            }
                            parentKey = ConstConfig.OSRootNodeName + "|" + worksheet.Cells[row, 3].Value.ToString();
                            // With no group path, the data point sits directly under the root at
                            // depth 2.
                            if (nodes.ContainsKey(false.ToString().ToLower() + "_" + 2.ToString() + "_" + parentKey))
                            {
                                parentGroupNode = nodes[false.ToString().ToLower() + "_" + 2.ToString() + "_" + parentKey];
                            }
                        }


                        //当前节点如果已经存在切生成KEY相同则是重复数据点节点
                        if (parentGroupNode != null)
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("有相同的数据节点"));
                            return msg;
                        }

                        // The full path is set before the byte check below, which measures
                        // NodeName.
                        node.NodeFullPath = parentKey;

                        //长度不超过300字节
                        int lens2 = System.Text.Encoding.UTF8.GetByteCount(node.NodeName);
                        if (lens2 > 300)
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("存在节点名称超过300字节"));
                            return msg;
                        }

                        // An id is drawn before the register columns are validated. A later
                        // failure returns at once, and the whole dictionary is discarded.
                        node.NodeId = GetDevId(usedIds, true);
                        //读取寄存器信息
                        if (worksheet.Cells[row, 21].Value == null || String.IsNullOrEmpty(worksheet.Cells[row, 21].Value.ToString()))
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("触发寄存器类型为空"));
                            return msg;
                        }

                        string[] triggerInfos = null;
                        triggerInfos = worksheet.Cells[row, 21].Value.ToString().Split('|');
                        // Column 21 must split into exactly two parts, matching what ExportCSV
                        // writes. "UsedUserLabel|null" passes, while "UsedUserLabel" alone is
                        // refused.
                        if (triggerInfos.Length != 2)
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("触发寄存器类型不为2个"));
                            return msg;
                        }

                        LabelUsedType parseType;
                        // The first part is parsed case-insensitively and decides whether the
                        // first register is read through a project label or straight from a device
                        // register.
                        if (!Enum.TryParse(triggerInfos[0], true, out parseType))
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("第一个触发寄存器类型无法解析为 LabelUsedType类型"));
                            return msg;
                        }

                        if (worksheet.Cells[row, 4].Value == null || String.IsNullOrEmpty(worksheet.Cells[row, 4].Value.ToString()))
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("寄存器类型为空"));
                            return msg;
                        }

                        int registerType;
                        if (!int.TryParse(worksheet.Cells[row, 4].Value.ToString(), out registerType))
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("无法解析寄存器类型"));
                            return msg;
                        }
                        else
                        {
                            // Only 0 and 1 are accepted. In the parsers, 0 selects the bit path
                            // (BitVar, bit offset) and 1 the word path.
                            if (registerType != 0 && registerType != 1)
                            {
                                GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("寄存器类型非法"));
                                return msg;
                            }
                        }

                        node.RegisterType = registerType;

                        //第一寄存器解析
                        if (worksheet.Cells[row, 6].Value == null || String.IsNullOrEmpty(worksheet.Cells[row, 6].Value.ToString()))
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("设备为空"));
                            return msg;
                        }
                        else
                        {
                            //使用系统标签idt,三部都是使用同一个excel
                            if (parseType != LabelUsedType.None)
                            {
                                // The first register block starts at column 6 (device). The
                                // parsers read columns col - 1 to col + 6, which are 5 to 12 here.
                                node.DataVarRef.VarInfo = ParseLabel(worksheet.Cells, row, 6, node.RegisterType, parseType, msg);
                                // The parsers return null on failure and clear msg.Success, so the
                                // flag rather than the return value is checked.
                                if (!msg.Success)
                                    return msg;
                            }
                            else
                            {
                                node.DataVarRef.VarInfo = ParseDataVarInfo(worksheet.Cells, row, 6, node.RegisterType, msg);
                                if (!msg.Success)
                                    return msg;
                            }
                        }

                        //第二寄存器解析     如果存在一个不为空的字符 则说明有偏移量信息
                        if (worksheet.Cells[row, 14].Value != null && !worksheet.Cells[row, 14].Value.ToString().Equals(""))
                        {
                            // The second block starts at column 14 and is always parsed on the
                            // word path (type 1), whatever the row's register type. The second
                            // part of column 21 is parsed only here, so "null" never needs to be
                            // parsed when no offset register exists.
                            DataVarInfo info;
                            //使用系统标签idt,三部都是使用同一个excel
                            LabelUsedType parseType2;
                            if (!Enum.TryParse(triggerInfos[1], true, out parseType2))
                            {
                                GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("第二个触发寄存器类型无法解析为 LabelUsedType类型"));
                                return msg;
                            }

                            if (parseType2 != LabelUsedType.None)
                            {
                                info = ParseLabel(worksheet.Cells, row, 14, 1, parseType2, msg);
                                if (!msg.Success)
                                    return msg;
                            }
                            else
                            {
                                info = ParseDataVarInfo(worksheet.Cells, row, 14, 1, msg);
                                if (!msg.Success)
                                    return msg;
                            }

                            // When an offset register is attached, RawAddr keeps the first
                            // register's address next to the OffsetDataVar link.
                            node.DataVarRef.VarInfo.RawAddr = node.DataVarRef.VarInfo.Addr;
                            node.DataVarRef.VarInfo.OffsetDataVar = info;
                        }

                        //数据读取

                        if (worksheet.Cells[row, 22].Value == null || String.IsNullOrEmpty(worksheet.Cells[row, 22].Value.ToString()))
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("数据读取为空"));
                            return msg;
                        }
                        else
                        {
                            string readable = worksheet.Cells[row, 22].Value.ToString();
                            // The text is lower-cased first, so "READABLE ON" is accepted as well.
                            if (!String.Equals(readable.ToLower(), "readable on") && !String.Equals(readable.ToLower(), "readable off"))
                            {
                                GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("数据读取不符合格式"));
                                return msg;
                            }
                        }
                        //数据写入
                        if (worksheet.Cells[row, 23].Value == null || String.IsNullOrEmpty(worksheet.Cells[row, 23].Value.ToString()))
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("数据写入为空"));
                            return msg;
                        }
                        else
                        {
                            string writeable = worksheet.Cells[row, 23].Value.ToString();
                            if (!String.Equals(writeable.ToLower(), "writable on") && !String.Equals(writeable.ToLower(), "writable off"))
                            {
                                GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("数据写入不符合格式"));
                                return msg;
                            }
                        }

                        string readable2 = worksheet.Cells[row, 22].Value.ToString();
                        string writeable2 = worksheet.Cells[row, 23].Value.ToString();
                        // Both on gives 0, read only gives 1, and write only gives 2, the same
                        // encoding ExportCSV and GetNodeAccess use. A row with both off is
                        // refused.
                        if (String.Equals(readable2.ToLower(), "readable on") && String.Equals(writeable2.ToLower(), "writable on"))
                        {
                            node.ReadWriteable = 0;
                        }
                        else if (String.Equals(readable2.ToLower(), "readable on"))
                        {
                            node.ReadWriteable = 1;
                        }
                        else if (String.Equals(writeable2.ToLower(), "writable on"))
                        {
                            node.ReadWriteable = 2;
                        }
                        else
                        {
                            GetFailResult(row, msg, LanguageHelper.Ins.GetValueFromText("不支持不可读不可写"));
                            return msg;
                        }

                        //当前节点如果已经存在切生成KEY相同则是重复数据点节点
                        string key = node.IsGroup.ToString().ToLower() + "_" + node.EachNodeName.Length.ToString() + "_" + node.NodeFullPath;
                        // The data point is added only after every check has passed. Groups
                        // created earlier in a failing row are dropped along with the rest of the
                        // dictionary.
                        nodes.Add(key, node);
                       
                    
                        if (nodes.Count > ConstConfig.OSMaxNodeCount)
                        {
                            GetFailResult(row, msg, string.Format(LanguageHelper.Ins.GetValueFromText("最多添加{0}个节点(包含根节点)"), ConstConfig.OSMaxNodeCount));
                            return msg;
                        }

                    }

                }
            }
            //判空就会进行插入
            msg.Success = true;
            // The dictionary is handed back only after all rows have passed.
            msg.Resut = nodes;
            return msg;
        }

        /// <summary>
        /// Joins arr[0] to arr[j] with '|'. An index past the end stops at the last element, and a
        /// null or empty array gives "". For {A, B, C}, j = 1 yields "A|B" and j = 5 yields
        /// "A|B|C".
        /// </summary>
        private static string GetGroupParh(string[] arr, int j)
        {
            if (arr == null || arr.Length == 0)
                return "";
            StringBuilder sb = new StringBuilder();
            for(int i = 0;i < arr.Length;i++)
            {
                if(i == j || i == arr.Length -1)
                { 
                    sb.Append(arr[i]);
                    return sb.ToString();
                }

                sb.Append(arr[i]).Append("|");

            }
            return sb.ToString();
        }

        //导入同工程csv先不考虑设备别名，规则用寄存器名称

        //读取地址 偏移量
        private static DataVarInfo ParseLabel(ExcelRange cells,int row,int col,int type, LabelUsedType labelUsedType,ResultMsg resultMsg)
        {
            // Rebuilds a register from a project label, reading the row relative to col: col - 1
            // data spec, col device, col + 1 label name, col + 2 address, col + 3 offset, col + 4
            // station number, col + 5 byte count and col + 6 data format. The label is looked up
            // by the requested label type, and each column must then agree with the label's
            // DataVar. It returns null and fills resultMsg on the first mismatch.
            DataVarInfo dataVarInfo = type == 0 ? DataVarInfo.BitVar(0, 0, -1, true) : DataVarInfo.WordVar(0);

            //寄存器名称
            if (cells[row, col + 1].Value == null || String.IsNullOrEmpty(cells[row, col + 1].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器名称为空"));
            }
            string regName = cells[row, col + 1].Value.ToString();
            
            //设备
            if (cells[row, col ].Value == null || String.IsNullOrEmpty(cells[row, col].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("设备名称为空"));
            }
            // The device must exist in the project by name; it also supplies the id for the
            // CodeSys and Omron lookups and the station number compared below.
            var dev = ProjectControl.Instance.ProjectDeviceControl.GetPrjDevByName(cells[row, col].Value.ToString());
            if (dev == null)
            {
                return GetFailResult(row, resultMsg, string.Format(LanguageHelper.Ins.GetValueFromText("读取地址设备{0}未找到"), cells[row, col].Value));          
            }

            DataVarLabel label = null;
            // Label types without a case here leave label null, and the check after the switch
            // then rejects the row.
            switch (labelUsedType)
            {
                case LabelUsedType.UsedUserLabel:
                    label = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(regName);
                    break;
                case LabelUsedType.UsedSystemLabel:
                    label = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(regName);
                    break;
                case LabelUsedType.UsedCodeSysLabel:
                    var codeSysVar = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(regName, dev.ID);
                    if (codeSysVar == null)
                    {
                        return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("无法找到对应CodeSys标签"));
                    }
                    label = codeSysVar.VarInfo;
                    break;
                case LabelUsedType.OmronEIPLabel:
                    label = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(regName, dev.ID);
                    break;
            }
            if (label == null)
            {
                return GetFailResult(row,resultMsg, LanguageHelper.Ins.GetValueFromText("无法找到对应标签"));
            }


            dataVarInfo.UsedLabelType = labelUsedType;
            dataVarInfo.UsedLabelName = label.LabelName;
            dataVarInfo.CtrlName = "SysSet";
            dataVarInfo.WinNo = 0;

            // From here on, the object being filled is the copy returned by ObjectClone.DeepClone
            // of the label's DataVar. Later assignments such as Addr2 and IsAllowFraming go onto
            // that copy.
            dataVarInfo = ObjectClone.DeepClone(label.DataVar);

            // The label name and type are set on the copy so the result stays bound to the label.
            dataVarInfo.UsedLabelName = label.LabelName;
            dataVarInfo.UsedLabelType = labelUsedType;

            //寄存器地址
            if(cells[row,col + 2].Value == null || String.IsNullOrEmpty(cells[row, col+2].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器地址为空"));
            }
            int registerAddr;
            if(!int.TryParse(cells[row,col + 2].Value.ToString(),out registerAddr))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器地址无法解析"));
            }
            // The address in the file must equal the address the label currently has in the
            // project.
            if (dataVarInfo.Addr != registerAddr)
            {
                return GetFailResult(row,resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器地址与当前工程内标签不符"));
            }
            //偏移地址
            if (cells[row, col + 3].Value == null || String.IsNullOrEmpty(cells[row, col + 3].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("偏移地址为空"));
            }
            int offsetAddr;
            if(!int.TryParse(cells[row, col + 3].Value.ToString(),out offsetAddr))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("无法解析偏移地址"));
            }
            // A bit register bound to a CodeSys label may select a bit inside a wider label. The
            // limit is (int)Datatype / 2 * 8 in integer arithmetic: an enum value of 4 gives
            // offsets 0 to 15, and 5 gives the same. A label whose type is Bit gets no range check
            // at all.
            if (type == 0 && labelUsedType == LabelUsedType.UsedCodeSysLabel)
            {

                bool isIntegerWithRemainder = label != null && label.Datatype != VarDataTypes.Bit;
                List<int> range = Enumerable.Range(0, (int)(label.Datatype) / 2 * 8).ToList();
                if (isIntegerWithRemainder && !range.Contains(offsetAddr))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("偏移地址不在范围内"));

                }
            }
            else
            {
                // In every other combination there is no bit offset, so the file must hold -1.
                if (offsetAddr != -1)
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("偏移地址应该为-1"));
                }
            }

            dataVarInfo.Addr2 = offsetAddr;
            if (cells[row, col + 4].Value == null || String.IsNullOrEmpty(cells[row, col + 4].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("设备站号为空"));

            }
            // The station number is compared as text, so "01" does not match a station of 1.
            if (!String.Equals(dev.StaNo.ToString(), cells[row, col + 4].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("设备站号与工程设备站号不相同"));

            }
            if (cells[row,col + 5].Value ==null || String.IsNullOrEmpty(cells[row, col +5].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器字节数为空"));
            }
            int byteCount;
            if(!int.TryParse(cells[row,col+5].Value.ToString(),out byteCount))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器字节数无法解析"));
            }

            // The byte count, data spec and data format are each checked against the label's
            // DataVar rather than taken from the file.
            if (byteCount != label.DataVar.Count)
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("字节数与标签不同"));
            }

            if (cells[row, col - 1].Value == null || String.IsNullOrEmpty(cells[row, col - 1].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据规格为空"));

            }
            VarDataTypes dataTypeRes;
            if (!Enum.TryParse(cells[row, col - 1].Value.ToString(), true, out dataTypeRes))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据规格无法解析"));
            }

            // Enum.TryParse is case-insensitive, and the parsed value is compared with the label's
            // stored short value.
            if ((short)dataTypeRes != label.DataVar.DataType)
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据规格与标签不同"));
            }

            if (cells[row, col + 6].Value == null || String.IsNullOrEmpty(cells[row, col + 6].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据格式为空"));
            }
            DigitalFmts digitalDmts;
            if (!Enum.TryParse(cells[row, col + 6].Value.ToString(), true, out digitalDmts))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据格式无法解析"));
            }
            if ((short)digitalDmts != label.DataVar.DataFmt)
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据格式与标签不同"));
            }


            // Forced framing is always switched off on imported registers.
            dataVarInfo.IsAllowFraming = false;//现在不支持强制分帧事件
            resultMsg.Success = true;
            return dataVarInfo;

        }

        /// <summary>
        /// Builds a register straight from a device register, using the same column offsets as
        /// ParseLabel. The device is found by name, its station number must match, and the register
        /// is found by device and name. The address must lie in MinAddr..MaxAddr inclusive. Type 0
        /// takes the bit path: the offset must fit the register width, the count must be 1, the
        /// spec Bit and the format Unsigned. Type 1 requires offset -1, a supported spec, a count
        /// that fits the spec and a valid format.
        /// </summary>
        private static DataVarInfo ParseDataVarInfo(ExcelRange cells, int row, int col,int type, ResultMsg resultMsg)
        {
            DataVarInfo dataVarInfo = type == 0 ? DataVarInfo.BitVar(0, 0, -1, true) : DataVarInfo.WordVar(0);
            dataVarInfo.CtrlName = "SysSet";
            dataVarInfo.WinNo = 0;
            

            //设备
            if (cells[row, col].Value == null || String.IsNullOrEmpty(cells[row, col].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("设备名称为空"));
            }
            var dev = ProjectControl.Instance.ProjectDeviceControl.GetPrjDevByName(cells[row, col].Value.ToString());
            if (dev == null)
            {
                return GetFailResult(row,resultMsg, string.Format(LanguageHelper.Ins.GetValueFromText("读取地址设备{0}未找到"), cells[row, col].Value.ToString()));
            }

            // Unlike ParseLabel, which keeps the label's ids, this path takes the device and
            // database ids from the named device.
            dataVarInfo.DevId = (short)dev.ID;
            dataVarInfo.DBId = (short)dev.DbID;
            if (cells[row, col + 4].Value == null || String.IsNullOrEmpty(cells[row, col + 4].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("设备站号为空"));

            }
            if (!String.Equals(dev.StaNo.ToString(), cells[row, col + 4].Value.ToString()))
            {
                return GetFailResult(row,resultMsg, LanguageHelper.Ins.GetValueFromText("设备站号与工程设备站号不相同"));

            }
            dataVarInfo.StaNo = dev.StaNo;

            //寄存器名称
            if (cells[row, col+1].Value == null || String.IsNullOrEmpty(cells[row, col+1].Value.ToString()))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器名称为空"));
            }
            string regName = cells[row, col + 1].Value.ToString();
            var reg = ProjectControl.Instance.ProjectDeviceControl.GetReg(dev.DevName, regName);
            if(reg == null)
            {
                return GetFailResult(row,resultMsg, LanguageHelper.Ins.GetValueFromText("找不到寄存器名称对应寄存器"));
            }
            //数据规格
            List<string> regDataTypes = new List<string>();
            // The candidate specs depend on the path: only Bit for type 0, and Byte, Word, DWord
            // and DDWord for type 1.
            var parseTypes = type == 0 ? "Bit":"Byte,Word,DWord,DDWord";
            var distinctTypes = parseTypes.Split(',').Distinct();
            var targetDataTypes = distinctTypes.Select(x => (VarDataTypes)Enum.Parse(typeof(VarDataTypes), Regex.Replace(x, @"\s", ""))).ToList();
            foreach(VarDataTypes dataTypes in Enum.GetValues(typeof(VarDataTypes)))
            {
                // SupportedTypes is tested as a bit mask against each enum value. A spec is kept
                // only if the register supports it and the current path allows it.
                if((reg.SupportedTypes & (int)dataTypes)!=0 && targetDataTypes.Contains(dataTypes))
                {
                    regDataTypes.Add(dataTypes.ToString());
                }
            }

            // A register sharing no spec with the path is refused before its address is checked,
            // for example a Bit-only register on the word path.
            if(regDataTypes.Count ==0)
            {
                return GetFailResult(row,resultMsg, string.Format(LanguageHelper.Ins.GetValueFromText("当前寄存器类型不支持寄存器{0}"),regName));
            }

            dataVarInfo.RegType = (short)reg.Rid;
            //寄存器地址
            if (cells[row, col + 2].Value == null || String.IsNullOrEmpty(cells[row, col + 2].Value.ToString()))
            {
                return GetFailResult(row,resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器地址为空"));

            }
            int registerAddr;
            if (!int.TryParse(cells[row, col + 2].Value.ToString(), out registerAddr))
            {
                return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器地址无法解析"));
            }
            
            // Both bounds are inclusive: an address equal to MinAddr or MaxAddr passes.
            if (registerAddr > reg.MaxAddr || registerAddr < reg.MinAddr)
            {
                return GetFailResult(row,resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器地址超出该寄存器地址范围"));
            }

            dataVarInfo.Addr = registerAddr;

            if(type == 0)
            {
                if (cells[row, col + 3].Value == null || String.IsNullOrEmpty(cells[row, col + 3].Value.ToString()))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("偏移值为空"));
                }

                int offset;
                if (!int.TryParse(cells[row, col + 3].Value.ToString(), out offset))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("偏移值无法解析"));
                }
                List<int> range = new List<int>();
                // The bit offset range follows the register's DataType text: Byte 0-7, Word 0-15,
                // DWord 0-31 and DDWord 0-63. Any other text leaves the range empty, and the
                // offset must then be -1.
                if (reg.DataType == "Byte")
                    range = Enumerable.Range(0, 8).ToList();
                else if (reg.DataType == "Word")
                    range = Enumerable.Range(0, 16).ToList();
                else if (reg.DataType == "DWord")
                    range = Enumerable.Range(0, 32).ToList();
                else if (reg.DataType == "DDWord")
                    range = Enumerable.Range(0, 64).ToList();

                if (range.Count > 0 && !range.Contains(offset))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("偏移值不在范围内"));
                }

                if(range.Count == 0 && offset != -1)
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("偏移值应该为-1"));
                }

                dataVarInfo.Addr2 = offset;

                //字节数
                if (cells[row, col + 5].Value == null || String.IsNullOrEmpty(cells[row, col + 5].Value.ToString()))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器字节数为空"));
                }

                int byteCount;
                if (!int.TryParse(cells[row, col + 5].Value.ToString(), out byteCount))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器字节数无法解析"));
                }
                // On the bit path, the byte count must be exactly 1, and Count is fixed to that
                // value.
                if (byteCount != 1)
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器字节数不为1"));
                }

                dataVarInfo.Count = 1;

                //数据规格
                if (cells[row, col - 1].Value == null || String.IsNullOrEmpty(cells[row, col - 1].Value.ToString()))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据规格为空"));

                }
                VarDataTypes dataTypeRes;
                if (!Enum.TryParse(cells[row, col - 1].Value.ToString(), true, out dataTypeRes))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据规格无法解析"));
                }
                if (dataTypeRes != VarDataTypes.Bit)
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据规格不为Bit"));
                }

                dataVarInfo.DataType = (short)VarDataTypes.Bit;

                //数据格式为Unsigned
                if (cells[row, col + 6].Value == null || String.IsNullOrEmpty(cells[row, col + 6].Value.ToString()))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据格式为空"));
                }
                DigitalFmts digitalDmts;
                if (!Enum.TryParse(cells[row, col + 6].Value.ToString(), true, out digitalDmts))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据格式无法解析"));
                }
                if (digitalDmts != DigitalFmts.Unsigned)
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据格式不为Unsigned"));
                }

                dataVarInfo.DataFmt = (short)DigitalFmts.Unsigned;
            }
            else
            {
                

                //偏移值
                if (cells[row, col + 3].Value == null || String.IsNullOrEmpty(cells[row, col + 3].Value.ToString()))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("偏移值为空"));
                }

                int offset;
                if (!int.TryParse(cells[row, col + 3].Value.ToString(), out offset))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("偏移值无法解析"));
                }
                if (offset != -1)
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("偏移值应该为-1"));
                }
                dataVarInfo.Addr2 = offset;
                //数据规格
                if (cells[row, col - 1].Value == null || String.IsNullOrEmpty(cells[row, col - 1].Value.ToString()))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据规格为空"));

                }
                VarDataTypes dataTypeRes;
                if (!Enum.TryParse(cells[row, col - 1].Value.ToString(), true, out dataTypeRes))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据规格无法解析"));
                }
               
                // regDataTypes already holds only word-path specs here, so a Bit spec is refused
                // on this path even if the register supports it.
                if (!regDataTypes.Contains(dataTypeRes.ToString()))
                {
                    return GetFailResult(row, resultMsg, string.Format(LanguageHelper.Ins.GetValueFromText("该寄存器不支持{0}"),dataTypeRes.ToString()));
                }
                dataVarInfo.DataType = (short)dataTypeRes;

                //字节数
                if (cells[row, col + 5].Value == null || String.IsNullOrEmpty(cells[row, col + 5].Value.ToString()))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器字节数为空"));
                }

                int byteCount;
                if (!int.TryParse(cells[row, col + 5].Value.ToString(), out byteCount))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器字节数无法解析"));
                }
                // Count is stored first and then checked against the spec: Bit and Byte need 1,
                // Word 2, DWord 4 and DDWord 8. A Word register with count 4 is refused.
                dataVarInfo.Count = byteCount;

                //检查字节数于类型是否对应
                if (dataVarInfo.DataType == (short)VarDataTypes.Bit && dataVarInfo.Count != 1 ||
                    dataVarInfo.DataType == (short)VarDataTypes.Byte && dataVarInfo.Count != 1 ||
                    dataVarInfo.DataType == (short)VarDataTypes.Word && dataVarInfo.Count != 2 ||
                    dataVarInfo.DataType == (short)VarDataTypes.DWord && dataVarInfo.Count != 4 ||
                    dataVarInfo.DataType == (short)VarDataTypes.DDWord && dataVarInfo.Count != 8)
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("寄存器字节数与类型不匹配"));
                }

                //数据格式
                if (cells[row, col + 6].Value == null || String.IsNullOrEmpty(cells[row, col + 6].Value.ToString()))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据格式为空"));
                }
                DigitalFmts digitalDmts;
                if (!Enum.TryParse(cells[row, col + 6].Value.ToString(), true, out digitalDmts))
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据格式无法解析"));
                }
                // This compares numeric enum values, so any spec ordered below DWord (which the
                // message names as Bit, Byte and Word) cannot carry Float.
                if (digitalDmts == DigitalFmts.Float && dataVarInfo.DataType < (short)VarDataTypes.DWord)
                {
                    return GetFailResult(row, resultMsg, LanguageHelper.Ins.GetValueFromText("数据格式为Float，数据规格不能为Bit/Byte/Word"));
                }
                dataVarInfo.DataFmt = (short)digitalDmts;
            }

            dataVarInfo.IsAllowFraming = false;//现在不支持强制分帧事件
            resultMsg.Success = true;
            return dataVarInfo;
        }

        /// <summary>
        /// Records the failing row and message in the shared ResultMsg and returns null. This lets
        /// the parsers end with a single return statement; ImportCSV ignores the return value and
        /// reads the flag.
        /// </summary>
        private static DataVarInfo GetFailResult(int row, ResultMsg resultMsg,string msg)
        {
            resultMsg.Success = false;
            resultMsg.Index = row;
            resultMsg.Msg = msg;
            return null;
        }

        /// <summary>
        /// Renumbers every node id in the tree before writing, so the ids in memory change as a
        /// side effect. The template file must exist at ConstConfig.HmiOpcuaServerTemplePath. Nodes
        /// are appended under its UANodeSet element, and any existing file at path is replaced.
        /// Exceptions from loading or saving are not caught.
        /// </summary>
        public static ResultMsg ExportXML(OpcuaServerTreeNodeBase opcuaServerTreeNodeBase, string path)
        {
            ResultMsg result = new ResultMsg();
            //新增一个ID计数器
            int id = 0;
            //重新定义Id
            GetAllVarRefFromOpcuaServer(opcuaServerTreeNodeBase, ref id);

            // A missing template yields a failed result without touching the output path.
            if (!File.Exists(ConstConfig.HmiOpcuaServerTemplePath))
            {
                result.Success = false;
                result.Msg = LanguageHelper.Ins.GetValueFromText("缺少OPC UA Server导出xml模版文件");
                return result;
            }
            //读取模板
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external entities or DTDs referenced by the template are not
            // fetched while it loads.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(ConstConfig.HmiOpcuaServerTemplePath);
            XmlNamespaceManager nsMgr = OpcuaServerHelper.GetXmlNamespaceManager(xmlDocument);

            XmlNode parent = xmlDocument.SingleNodeWithManager(nsMgr == null ? "/UANodeSet" : "/nsUrl:UANodeSet", nsMgr, "nsUrl"); // with a manager, the default namespace has the prefix nsUrl


            // The root is passed its own NodeId as parentId. The root branch in AppendNodes
            // ignores it and writes the standard Objects folder as its parent.
            AppendNodes(opcuaServerTreeNodeBase, opcuaServerTreeNodeBase.NodeId, parent, xmlDocument);


            if (File.Exists(path))
            {
                File.Delete(path);
            }
            xmlDocument.Save(path);

            result.Success = true;
            return result;

        }


        /// <summary>
        /// Writes one element per node and recurses into the children of groups. Every element is
        /// appended to the same parent XmlNode, so nesting in the output is expressed only through
        /// the ParentNodeId attribute. Groups become UAObject and data points UAVariable, with
        /// BrowseName prefixed by namespace index 1.
        /// </summary>
        public static void AppendNodes(OpcuaServerTreeNodeBase opcuaServerTreeNodeBase, int parentId, XmlNode parent, XmlDocument xmlDocument)
        {
            if (!opcuaServerTreeNodeBase.IsGroup)
            {
                XmlElement childElement = xmlDocument.CreateElement("UAVariable", xmlDocument.DocumentElement.NamespaceURI);

                // The data type text comes from the node itself, and AccessLevel comes from
                // GetNodeAccess's mapping of ReadWriteable.
                childElement.SetAttribute("DataType",(opcuaServerTreeNodeBase as OpcuaServerTreeNode).GetNodeStringType());
                childElement.SetAttribute("NodeId", "ns=1;i=" + opcuaServerTreeNodeBase.NodeId.ToString());
                childElement.SetAttribute("ParentNodeId","ns=1;i=" + parentId.ToString());
                childElement.SetAttribute("BrowseName",  "1:" + opcuaServerTreeNodeBase.NodeName);
                childElement.SetAttribute("AccessLevel", GetNodeAccess(opcuaServerTreeNodeBase).ToString());
                XmlElement childChildElement = xmlDocument.CreateElement("DisplayName",xmlDocument.DocumentElement.NamespaceURI);
                childChildElement.InnerText = opcuaServerTreeNodeBase.NodeName;
                childElement.AppendChild(childChildElement);
                parent.AppendChild(childElement);
            }
            else if(opcuaServerTreeNodeBase.IsGroup)
            {
                XmlNode node = null;
                node = xmlDocument.CreateElement("UAObject", xmlDocument.DocumentElement.NamespaceURI);
                (node as XmlElement).SetAttribute("NodeId", "ns=1;i=" + opcuaServerTreeNodeBase.NodeId.ToString());
                // ns=0;i=85 is the standard OPC UA Objects folder, so the root group appears under
                // Objects.
                if(opcuaServerTreeNodeBase.IsRoot)
                {
                    (node as XmlElement).SetAttribute("ParentNodeId", "ns=0;i=85");
                }
                else
                { 
                    (node as XmlElement).SetAttribute("ParentNodeId","ns=1;i=" + parentId.ToString());
                }
                (node as XmlElement).SetAttribute("BrowseName", "1:" + opcuaServerTreeNodeBase.NodeName);
                XmlElement childChildElement = xmlDocument.CreateElement("DisplayName", xmlDocument.DocumentElement.NamespaceURI);
                childChildElement.InnerText = opcuaServerTreeNodeBase.NodeName;
                node.AppendChild(childChildElement);
                parent.AppendChild(node);

                if (opcuaServerTreeNodeBase.SubBaseNodes != null && opcuaServerTreeNodeBase.SubBaseNodes.Count > 0)
                {
                    foreach (OpcuaServerTreeNodeBase item in opcuaServerTreeNodeBase.SubBaseNodes)
                    {
                        // Children receive this group's NodeId as their parent id, but the XML
                        // parent stays the same UANodeSet element.
                        AppendNodes(item,opcuaServerTreeNodeBase.NodeId, parent, xmlDocument);
                    }
                }
            }
        }


        /// <summary>
        /// Maps ReadWriteable onto OPC UA AccessLevel bits, where bit 0 is read and bit 1 is write.
        /// A value of 0 gives 3 (read and write), 1 gives 1 (read) and 2 gives 2 (write). Any other
        /// value, and every group node, gives 1.
        /// </summary>
        public static int GetNodeAccess(OpcuaServerTreeNodeBase opcuaServerTreeNodeBase)
        {
            if(opcuaServerTreeNodeBase is OpcuaServerTreeNode)
            {
                int requestAccess = (opcuaServerTreeNodeBase as OpcuaServerTreeNode).ReadWriteable;
                if(requestAccess == 0)
                {
                    return 3;
                }
                else if (requestAccess == 1)
                {
                    return 1;
                }
                else if (requestAccess == 2)
                {
                    return 2;
                }
            }
            return 1;
        }
        /// <summary>
        /// Returns the smallest positive id missing from usedIds below its maximum, or the maximum
        /// plus 1 when there is no gap. For {0, 1, 3}, the range 1..3 minus the list leaves {2}, so
        /// it returns 2. For {0}, the range is empty, so it returns 1 and appends 1 when add is
        /// true. Only the maximum-plus-1 branch records the id in the list. An empty list returns 1
        /// without adding.
        /// </summary>
        public static int GetDevId(List<int> usedIds, bool @add = true)
        {
            if (usedIds.Count() == 0)
            {
                return 1;
            }
            int maxId = usedIds.Max();
            IEnumerable<int> range = Enumerable.Range(1, maxId);
            List<int> unusedIds = range.Except(usedIds).ToList();

            if (unusedIds.Count > 0)
            {
                return unusedIds[0];
            }
            else
            {
                if (add)
                    usedIds.Add(maxId + 1);
                return maxId + 1;
            }
        }

        /// <summary>
        /// Writes every cell inside the sheet's Dimension as comma-separated text in the system
        /// default encoding, one line per row. ExportCSV's header fills all 23 columns, so every
        /// line has 22 commas even when trailing cells are empty. Null cells contribute nothing
        /// between the commas.
        /// </summary>
        public static void ExcelToCsv(ExcelWorksheet worksheet, string csvFilePath)
        {
            using (FileStream fs = new FileStream(csvFilePath, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default)) // 使用系统默认编码
                {
                    for (int row = 1; row <= worksheet.Dimension.Rows; row++)
                    {
                        string rowData = "";
                        for (int col = 1; col <= worksheet.Dimension.Columns; col++)
                        {
                            if (col > 1)
                            {
                                rowData += ",";
                            }
                            // 直接将单元格值写入CSV文件
                            if (worksheet.Cells[row, col].Value == null)
                            {
                                rowData = rowData ?? "";
                            }
                            else
                            {
                                // 替换内部的双引号为两个双引号（CSV转义）
                                string value = worksheet.Cells[row, col].Value.ToString().Replace("\"", "\"\"");
                                // 如果值包含逗号，用双引号包裹
                                if (value.Contains(","))
                                {
                                    // Quotes are doubled first, and the value is wrapped only when
                                    // it contains a comma. So x,"y" is written as "x,""y""".
                                    value = $"\"{value}\"";
                                }
                                rowData += value;
                            }
                        }
                        sw.WriteLine(rowData);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a "labels" sheet to the caller's package and fills it from the CSV. It returns
        /// null, after logging the first differing column, when the header does not match
        /// TableHeader. Data lines are copied from sheet row 1 onward, so the header does not
        /// appear in the sheet. The file is opened with FileShare.ReadWrite, so it can still be
        /// read while another program holds it open for writing.
        /// </summary>
        public static ExcelWorksheet CsvToExcel(string csvFilePath, ExcelPackage package)
        {
            var worksheet = package.Workbook.Worksheets.Add("labels");

            using (FileStream fs = System.IO.File.Open(csvFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sw = new StreamReader(fs, Encoding.Default))
            {
                using (var reader = new CsvHelper.CsvReader(sw, System.Globalization.CultureInfo.InvariantCulture, false))
                {

                    // CsvHelper needs Read to load the first record before ReadHeader can take it
                    // as the header.
                    reader.Read();
                    // 读取表头
                    reader.ReadHeader();
                    for (int i = 0; i < reader.HeaderRecord.Length; i++)
                    {
                        // The comparison is exact and case-sensitive, and uses the same position
                        // in TableHeader.
                        if (!string.Equals(reader.HeaderRecord[i], TableHeader[i]))
                        {
                            worksheet = null;
                            LoggingService.Info(string.Format("导入opcua server csv文件表头与预期表头不符{0}:{1}/{2}", i, reader.HeaderRecord[i], TableHeader[i]));
                            return worksheet;
                        }
                    }

                    // 读取数据行
                    int rowIndex = 1;
                    while (reader.Read())
                    {
                        for (int colIndex = 0; colIndex < reader.HeaderRecord.Length; colIndex++)
                        {
                            // GetField yields strings, so every cell value in the sheet is text.
                            // ImportCSV therefore compares via ToString and parses numbers itself.
                            worksheet.Cells[rowIndex, colIndex + 1].Value = reader.GetField(colIndex);
                        }
                        rowIndex++;
                    }
                }
            }
            return worksheet;
        }


        /// <summary>
        /// 从根节点开始按顺序重新分配节点Id
        /// </summary>
        public static void GetAllVarRefFromOpcuaServer(OpcuaServerTreeNodeBase root, ref int id)
        {
            // Assigns ids in pre-order, starting at id + 1, and only when root is non-null and a
            // group. With id = 0 and a tree of root { A { x }, y }, the ids come out as root 1, A
            // 2, x 3 and y 4. The ref parameter leaves the last id used in the caller's variable.
            if (root != null && root.IsGroup)
            {
                root.NodeId = ++id;

                if (root.SubBaseNodes != null && root.SubBaseNodes.Count > 0)
                {
                    foreach (OpcuaServerTreeNodeBase item in root.SubBaseNodes)
                    {
                        TraverseTreeView(item, ref id);
                    }
                }
            }
        }

        public static void TraverseTreeView(OpcuaServerTreeNodeBase node, ref int id)
        {
            // Each node gets the next id before its children, and only groups are descended into.
            // Data points are leaves, so their SubBaseNodes are never read.
            node.NodeId = ++id;
            if (node.IsGroup && node.SubBaseNodes != null && node.SubBaseNodes.Count > 0)
            {
                foreach (OpcuaServerTreeNodeBase item in node.SubBaseNodes)
                {
                    TraverseTreeView(item, ref id);
                }
            }
        }
    }
}
