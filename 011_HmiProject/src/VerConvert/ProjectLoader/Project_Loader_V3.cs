/*
 * Loads and saves a version-3 HMI project that is stored as JSON files: a context file, a resource
 * description with its original files, a pages file and one file per window. Load first calls
 * LoadContext, then repairs settings, devices, alarm and sampling configuration, string tables and
 * PFW ranges in place, and then reads the window files and relinks their variable and resource
 * references through ForeachClassProperties. Save writes the same parts through the nested
 * ContextGroup, ResourceGroup and PagesGroup classes; only changed or missing window files are
 * rewritten and stale ones are deleted. The window files and original files are read and written
 * under HMIBaseTool.Ins.Env.TemporaryPrjPath, not under the path argument. The static jsonHelper,
 * the HMIBaseTool.Ins flags IsLoadingPrj and ConvertOPCUA, and the changed-page registry of
 * ProjectManager.Ins are shared with the rest of the program.
 */
using DotNet.Utilities;
using Hmi.BaseTool;
using Hmi.BaseTool.Json;
using Hmi.Json;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Format;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Units;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Modules.Units.NewPrjModel;
using Hmi.Project.Secure;
using Hmi.Project.Service;
using Hmi.Project.Units;
using Hmi.Project.Units.AdvanceFunction;
using Hmi.Project.Units.Basic;
using Hmi.Project.Units.Data;
using Hmi.Project.Units.OperationRecord;
using Hmi.Project.Units.Resource;
using Hmi.Project.Var;
using Hmi.Project.Var.Trig;
using Hmi.OBVITEC.Core.Shape;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static Hmi.Project.Units.Resource.ProjectResources;

namespace Hmi.Project.VerConvert.ProjectLoader
{
    /// <summary>
    /// Exported under the contract name "Project_Loader" as an IProjectLoader. It also implements
    /// ISaveSingleLoader, whose SaveSingle writes one window at a time.
    /// </summary>
    [Export("Project_Loader", typeof(IProjectLoader))]
    public class Project_Loader_V3 : IProjectLoader, ISaveSingleLoader
    {
        /// <summary>
        /// A single JsonHelper is shared by every instance, by the static Save/Load helpers below
        /// and by the nested group classes, which call LoadByJson and SaveObj through it.
        /// </summary>
        [NonSerialized]
        private static JsonHelper jsonHelper = new JsonHelper();
        /// <summary>
        /// Matches a bracketed run of one or more digits, such as "[0]" or "[12]". CheckIsArray
        /// tests the first sub-label's name against it to decide whether a label is an array.
        /// </summary>
        private static string _numMatch = @"\[\d{1,}\]";
        /// <summary>
        /// The project format version this loader handles. The nested ContextGroup, ResourceGroup
        /// and PagesGroup carry the same number in their own Ver fields.
        /// </summary>
        public int Version
        {
            get
            {
                return 3;
            }
        }

        //加载工程,载入上下文
        public HMIProject LoadContext(string path)
        {
            // Reads the ContextGroup JSON at path\ContextGroup\Context, normalizes it, and copies
            // its parts by reference onto a fresh project. Pages, resources and windows are not
            // loaded here; Load reads those afterwards. The project comes from NewProject and is
            // cast with as, so it is null if that cast does not hold.
            HMIProject_V3 prj = NewProject() as HMIProject_V3;
            ContextGroup context = new ContextGroup(prj);
            // LoadByJson replaces context with the deserialized one. The ContextGroup built from
            // prj above is discarded.
            LoadByJson(ref context, path + "\\ContextGroup\\Context");
            // A label tree held only in the single CodeSysVarLabels field, with sub-labels, is
            // moved into CodeSysDic under the ID of the first device with IsCodeSysDevice, and the
            // single field is then cleared. If there is no such device, or that ID already has an
            // entry, the field is left unchanged.
            if (context.PortVarsInfo.CodeSysVarLabels != null && context.PortVarsInfo.CodeSysVarLabels.SubLabels.Count > 0)
            {
                var codeSysDev = context.projectDevice.Devs.Values.FirstOrDefault(x => x.IsCodeSysDevice);
                if (codeSysDev != null && !context.PortVarsInfo.CodeSysDic.ContainsKey(codeSysDev.ID))
                {
                    context.PortVarsInfo.CodeSysDic.Add(codeSysDev.ID, context.PortVarsInfo.CodeSysVarLabels);
                    context.PortVarsInfo.CodeSysVarLabels = null;
                }
            }
            // A local network address whose first byte is 0, with automatic addressing off, is
            // treated as unset: automatic addressing is switched on and SetDefault is called.
            if (context.projectDevice.LocalNet.IpAddr[0] == 0 && !context.projectDevice.LocalNet.IsAuto)
            {
                context.projectDevice.LocalNet.IsAuto = true;
                context.projectDevice.LocalNet.SetDefault();
            }
            // Walks every label tree in CodeSysDic. It fills missing array Ranges, adds the "[0]"
            // child under generated string labels and rewrites the old DBId. Save runs DelDic
            // before writing and then calls this again.
            AppendDic(context.PortVarsInfo.CodeSysDic);
            prj.Info = context.Info;
            prj.DataTables = context.DataTables;
            // String-label tables and rows stored with an ID of -1 receive the smallest free ID
            // before the tables are handed to the project.
            ConvertDataTable(prj.DataTables);
            prj.Macros = context.Macros;
            prj.Setting = context.Setting;
            // A model name that contains the first literal has every occurrence of it replaced by
            // the second. The result is checked again on the next line.
            if (prj.Setting.SelSeries.ScreenModel.Contains("TS5L"))
            {
                prj.Setting.SelSeries.ScreenModel = prj.Setting.SelSeries.ScreenModel.Replace("TS5L", "TS5");
            }

            //判断是否需要添加"/W/4G"
            if (prj.Setting.SelSeries.ScreenModel == "TS5-700-E" || prj.Setting.SelSeries.ScreenModel == "TS5-1000-E")
            {
                prj.Setting.SelSeries.ScreenModel += "/W/4G";
            }
            // Keeps the encryption flag as it was read from disk, so later code can compare it
            // with any change made while editing.
            prj.Setting.LoadedEncrypt = prj.Setting.IsEncrypt;
            prj.PortVarsInfo = context.PortVarsInfo;
            // Resets the used-label link on every user-defined label; VerifyUserLabels explains
            // the rule.
            VerifyUserLabels(context.PortVarsInfo.UserDefineDatavarLabels);
            prj.projectDevice = context.projectDevice;
            prj.SystemSet = context.SystemSet;
            // A context file without the scanner or extend sections deserializes these to null.
            // They are replaced with default objects so later code can use them without null
            // checks.
            prj.ScannerConfig = context.ScannerConfig == null ?
                                                          new ProjectScannerConfig() :
                                                          context.ScannerConfig;

            prj.ExtendConfig = context.ExtendConfig == null ?
                                                       new ProjectExtendConfig() :
                                                       context.ExtendConfig;
            return prj as HMIProject;
        }

        //加载工程，完整
        public object Load(string path)
        {
            // Full load. It reads the context, the resource description and original files, the
            // pages group and the window files, and between these steps it applies the
            // compatibility repairs below in the order shown. Any exception from any step is shown
            // in a message box, and the method then returns null instead of a partly built
            // project.
            try
            {
                // IsLoadingPrj is true while the context and resources load, false after the pages
                // group is read, and true again while the window files are deserialized.
                HMIBaseTool.Ins.IsLoadingPrj = true;
                HMIProject_V3 prj = LoadContext(path);

                //读取资源组
                ResourceGroup resGroup = new ResourceGroup(prj);
                // The resource description is read from path\Resource\ProjectResource.xre with a
                // plain JsonSerializer. The ProjectResources it produces replaces whatever the
                // ResourceGroup was built with.
                resGroup.LoadResourcesJsonData(path + "\\" + ResourceGroup.resourceDirectioryName + "\\" + ResourceGroup.ProjectResourceName);
                //转换原始文件
                prj.Resources = resGroup.Resources;

                var originFiles = prj.Resources.OriginalFiles;
                // Original files come from TemporaryPrjPath\Resource\OriginalFiles. Each .xof file
                // is added under its Hash, so two files with the same hash make Dictionary.Add
                // throw, and Load then returns null.
                resGroup.LoadOriginalFile(ref originFiles, @"\" + ResourceGroup.resourceDirectioryName + @"\OriginalFiles");
                prj.Resources.OriginalFiles = originFiles;

                // Makes the stored orientation agree with the dimensions. Width below height with
                // Landscape becomes Portrait, and width above height with Portrait becomes
                // Landscape. For example, 800x480 stored as Portrait becomes Landscape. A square
                // screen keeps its stored value.
                if (prj.Setting.ScreenWidth < prj.Setting.ScreenHeight && prj.Setting.DirScreen == (int)DirScreen.Landscape)
                {
                    prj.Setting.DirScreen = (int)DirScreen.Portrait;
                }
                else if (prj.Setting.ScreenWidth > prj.Setting.ScreenHeight && prj.Setting.DirScreen == (int)DirScreen.Portrait)
                {
                    prj.Setting.DirScreen = (int)DirScreen.Landscape;
                }
                // The series size always follows the project's screen size. When they differ,
                // Setting.ScreenWidth/ScreenHeight overwrite SelSeries.Width/Height, not the other
                // way round.
                if (prj.Setting.ScreenWidth != prj.Setting.SelSeries.Width || prj.Setting.ScreenHeight != prj.Setting.SelSeries.Height)
                {
                    prj.Setting.SelSeries.Width = prj.Setting.ScreenWidth;
                    prj.Setting.SelSeries.Height = prj.Setting.ScreenHeight;
                }
                ProjectDataBase database = new ProjectDataBase();
                HmiPortDescribe desc = null;
                // GetIDByModel looks up the series ID for the model name and may fill desc. The
                // stored ID is replaced only when the lookup returns a positive value that differs
                // from it.
                var id = database.GetIDByModel(prj.Setting.SelSeries.ScreenModel, ref desc);
                if (id > 0 && id != prj.Setting.SelSeries.ID)
                {
                    prj.Setting.SelSeries.ID = id;
                }
                // The whole port description is replaced only for series ID 3 with a description
                // returned. Any other ID keeps its stored description apart from the network part
                // handled next.
                if (id == 3 && desc != null)
                {
                    prj.Setting.SelSeries.HmiPortDesc = desc;
                }

                //二次开发机型描述兼容
                if (desc != null && prj.Setting.SelSeries.HmiPortDesc.NetDesc.ContainsKey("Net0"))
                {
                    prj.Setting.SelSeries.HmiPortDesc.NetDesc = desc.NetDesc;
                }

                // Byte-order compatibility per device. The driver's ini file can carry a
                // HighLowByte section. It is applied only when that section has IsModifiable and
                // the device's advanced setup already holds a HighLowByte entry.
                foreach (PrjDev dev in prj.projectDevice.Devs.Values)
                {
                    //多字节设备高低兼容处理
                    NameValueCollection item = ReadAllHighLowCfg(dev);
                    if (item != null && item.AllKeys.Contains("IsModifiable") == true && dev.CommParam != null && dev.CommParam.seniorSetPara != null && dev.CommParam.seniorSetPara.AdvanceSetUp != null && dev.CommParam.seniorSetPara.AdvanceSetUp.ContainsKey("HighLowByte"))
                    {
                        CommunicationUnit.HighLowByte para = dev.CommParam.seniorSetPara.AdvanceSetUp["HighLowByte"] as CommunicationUnit.HighLowByte;

                        // A non-numeric IsModifiable leaves the device untouched. A value of 0
                        // makes every one of the six byte-order keys that is present and numeric
                        // overwrite the device's value. For example, SixteenInteger=1 in the ini
                        // against 0 on the device sets 1 and marks a change. Any other
                        // IsModifiable value leaves the six settings as they were.
                        if (int.TryParse(item["IsModifiable"], out int value) == true)
                        {
                            bool ischange = false;

                            if (value == 0)
                            {
                                if (item.AllKeys.Contains("SixteenInteger") == true)
                                {
                                    if (int.TryParse(item["SixteenInteger"], out int getValue) == true)
                                    {
                                        if (para.SixteenInteger != getValue)
                                        {
                                            para.SixteenInteger = getValue;

                                            ischange = true;
                                        }
                                    }
                                }
                                if (item.AllKeys.Contains("SixteenChars") == true)
                                {
                                    if (int.TryParse(item["SixteenChars"], out int getValue) == true)
                                    {
                                        if (para.SixteenChars != getValue)
                                        {
                                            para.SixteenChars = getValue;

                                            ischange = true;
                                        }
                                    }
                                }
                                if (item.AllKeys.Contains("ThirtytwoInteger") == true)
                                {
                                    if (int.TryParse(item["ThirtytwoInteger"], out int getValue) == true)
                                    {
                                        if (para.ThirtytwoInteger != getValue)
                                        {
                                            para.ThirtytwoInteger = getValue;

                                            ischange = true;
                                        }
                                    }
                                }
                                if (item.AllKeys.Contains("ThirtytwoChars") == true)
                                {
                                    if (int.TryParse(item["ThirtytwoChars"], out int getValue) == true)
                                    {
                                        if (para.ThirtytwoChars != getValue)
                                        {
                                            para.ThirtytwoChars = getValue;

                                            ischange = true;
                                        }
                                    }
                                }
                                if (item.AllKeys.Contains("SixtyfourInteger") == true)
                                {
                                    if (int.TryParse(item["SixtyfourInteger"], out int getValue) == true)
                                    {
                                        if (para.SixtyfourInteger != getValue)
                                        {
                                            para.SixtyfourInteger = getValue;

                                            ischange = true;
                                        }
                                    }
                                }
                                if (item.AllKeys.Contains("SixtyfourChars") == true)
                                {
                                    if (int.TryParse(item["SixtyfourChars"], out int getValue) == true)
                                    {
                                        if (para.SixtyfourChars != getValue)
                                        {
                                            para.SixtyfourChars = getValue;

                                            ischange = true;
                                        }
                                    }
                                }
                            }
                            // IsModifiable itself is copied from the ini whenever it differs,
                            // whatever its value.
                            if (para.IsModifiable != value)
                            {
                                para.IsModifiable = value;

                                ischange = true;
                            }
                            // AdvanceConfig is the serialized text of AdvanceSetUp. It is
                            // regenerated only after a change, so the text and the object keep the
                            // same content.
                            if (ischange == true)
                            {
                                dev.CommParam.seniorSetPara.AdvanceConfig = JsonConvert.SerializeObject(dev.CommParam.seniorSetPara.AdvanceSetUp);
                            }
                        }
                    }
                }

                //以太网口兼容处理
                foreach (PrjDev dev in prj.projectDevice.Devs.Values)
                {
                    // Port IDs 5 and 6 are Ethernet ports and get the names Net1 and Net2 (PortID
                    // minus 4); for example, PortID 6 becomes "Net2". If the series' port
                    // description has no entry of that name, or the entry is empty, the device
                    // falls back to PortID 5 and "Net1".
                    if (dev.PortID > 4 && dev.PortID < 7)
                    {
                        dev.CommName = string.Format("Net{0}", (dev.PortID - 4));
                        if (prj.Setting.SelSeries.HmiPortDesc.NetDesc.ContainsKey(dev.CommName) == false || prj.Setting.SelSeries.HmiPortDesc.NetDesc[dev.CommName].IsEmpty == true)
                        {
                            dev.PortID = 5;
                            dev.CommName = "Net1";
                        }
                        // Models whose name starts with this prefix also cannot keep a device on
                        // Net2, so it is moved to Net1.
                        if (prj.Setting.SelSeries.ScreenModel.StartsWith("TS5D") && dev.CommName == "Net2")
                        {
                            dev.PortID = 5;
                            dev.CommName = "Net1";
                        }
                    }
                }

                //无CODESYS功能，清理设备配置
                if (prj.Setting.SelSeries.IsSupportCodeSys == false)
                {
                    var codeSysDevs = prj.projectDevice.Devs.Where(t => t.Value.IsCodeSysDevice == true);
                    foreach (var key in codeSysDevs.Select(t => t.Key).ToArray())
                    {
                        prj.projectDevice.Devs.Remove(key);
                    }
                    prj.PortVarsInfo.CodeSysDic?.Clear();
                }
                //无OPCUASERVER功能，清理设备配置
                if (prj.Setting.SelSeries.IsSupportOpcuaServer == false)
                {
                    var opcuaServerDevs = prj.projectDevice.Devs.Where(t => t.Value.IsOpcuaServerDevice == true);
                    foreach (var key in opcuaServerDevs.Select(t => t.Key).ToArray())
                    {
                        prj.projectDevice.Devs.Remove(key);
                    }
                    prj.PortVarsInfo.OpcuaServerTreeNodeBase?.Clear();
                }

                //读取画面组
                PagesGroup pagesGroup = new PagesGroup(prj);
                // Reads the pages group from path\PagesGroup\Pages. As with the context, the group
                // built from prj is replaced by the deserialized one, and its Pages are then
                // assigned to the project.
                LoadByJson(ref pagesGroup, path + "\\PagesGroup\\Pages");
                prj.Pages = pagesGroup.Pages;
                HMIBaseTool.Ins.IsLoadingPrj = false;
                //由于不能更改videm版本兼容数据，喊问题则采用此补救办法
                if (prj.Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty.EditAlarmGroup == null || prj.Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty.EditAlarmGroup.Count == 0)
                {
                    // A missing alarm group list, or a new project's empty one, is filled with 255
                    // names, Group0 through Group254.
                    prj.Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty.EditAlarmGroup = new List<string>();
                    for (int i = 0; i < 255; i++)
                    {
                        prj.Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty.EditAlarmGroup.Add($"Group{i}");
                    }
                }

                // The sample-group display list is built only when it is missing. Each
                // EditGroupNames entry becomes "FixNo[count]:EditName". For "All", count is the
                // total number of sampling units. For any other group it is the number of units
                // whose SimpleGroup equals "FixNo:EditName"; for example, FixNo 2, name Oven and
                // three units tagged "2:Oven" give "2[3]:Oven". With no units at all, every count
                // is 0.
                if (prj.Pages.GlobalWindow.DataSimple.SimpleConfigProperty.SimpleGroup == null)
                {
                    prj.Pages.GlobalWindow.DataSimple.SimpleConfigProperty.SimpleGroup = new List<string>();
                    foreach (var item in prj.Pages.GlobalWindow.DataSimple.SimpleConfigProperty.EditGroupNames)
                    {
                        //分组数量按属于该分组的采样单元数量统计
                        int count = prj.Pages.GlobalWindow.DataSimple.SimpleConfigProperty.DataSimpleUintsLst.Count;
                        if (item.EditName != "All" && count > 0)
                        {
                            string tmp = $"{item.FixNo}:{item.EditName}";
                            var items = prj.Pages.GlobalWindow.DataSimple.SimpleConfigProperty.DataSimpleUintsLst.FindAll(t => t.SimpleGroup == tmp);
                            count = items == null ? 0 : items.Count;
                        }

                        var name = $"{item.FixNo}[{count}]:{item.EditName}";
                        prj.Pages.GlobalWindow.DataSimple.SimpleConfigProperty.SimpleGroup.Add(name);
                    }

                }

                // An alarm popup that points at a window of page type 0 or 4, as reported by
                // GetPageTypeIdx, is cleared to -1. A value of -1 already means no popup and is
                // not looked up.
                foreach (var item in prj.Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty.ConfigInfoLst)
                {
                    if (item.PopWinNo != -1)
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            int typeIdx = PrjPageSvc.GetPageTypeIdx(item.PopWinNo);
                            if (typeIdx == 0 || typeIdx == 4)
                            {
                                item.PopWinNo = -1;
                            }
                        }
                    }
                }


                //当不存在系统设置功能用户权限时，直接加载
                if (prj.Pages.GlobalWindow.GSysSet.UserPermits.Count == 0)
                {
                    prj.Pages.GlobalWindow.GSysSet.UserPermits = new List<UserPermit>(prj.SystemSet.SystemSetProperty.UserPermits);
                }

                // Every non-empty flag variable of a permit, and its offset variable if it has
                // one, is rebound to the global system-set control name, so the references match
                // the window that now owns the permits.
                foreach (var userControllVar in prj.Pages.GlobalWindow.GSysSet.UserPermits)
                {
                    if (userControllVar.FlagVar.IsEmpty == false)
                    {
                        userControllVar.FlagVar.VarInfo.CtrlName = Units.GSysSet.GSystemSetDatavarName;
                        if (userControllVar.FlagVar.VarInfo.OffsetDataVar != null)
                        {
                            userControllVar.FlagVar.VarInfo.OffsetDataVar.CtrlName = Units.GSysSet.GSystemSetDatavarName;
                        }
                    }
                }

                //清除掉低版本项目文件中的系统设置功能可能存在的用户透明权限
                prj.SystemSet.SystemSetProperty.UserPermits.Clear();
                // The alarm file-naming mode 3 is not kept together with storage site 3: it
                // becomes mode 1 and the list of file-name variables is emptied.
                if (prj.Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty.StoreSite == 3 &&
                    prj.Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty.FileNameMode == 3)
                {
                    prj.Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty.FileNameMode = 1;
                    prj.Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty.FileNameVarId.Clear();
                }

                // The same rule for the operation record: storage position 3 with file-name mode 3
                // becomes mode 1, and its dynamic file-name references are cleared.
                if (prj.Pages.GlobalWindow.OperationRecordSetUnit.StoragePosition == 3 &&
                    prj.Pages.GlobalWindow.OperationRecordSetUnit.FileNameMode == 3)
                {
                    prj.Pages.GlobalWindow.OperationRecordSetUnit.FileNameMode = 1;
                    prj.Pages.GlobalWindow.OperationRecordSetUnit.DynamicfileNameIdRef.Clear();
                }

                // Projects of format version 10101 or lower keep date and time as separate
                // strings. Each combined StartDateTime/EndDateTime is rebuilt from the date part
                // of one string and the hour, minute and second of the other, parsed with the
                // current culture. Milliseconds are dropped. A pair in which either string fails
                // to parse leaves its combined value unchanged.
                if (prj.Info.FmtVer <= 10101)
                {
                    foreach (var item in prj.Pages.GlobalWindow.HirePurchaseUnit.StaticHirePurchaseSet)
                    {
                        if (DateTime.TryParse(item.StartDate, out DateTime start) &&
                                               DateTime.TryParse(item.StartTime, out DateTime startTime))
                        {
                            item.StartDateTime = new DateTime(start.Year, start.Month, start.Day, startTime.Hour, startTime.Minute, startTime.Second);
                        }
                        if (DateTime.TryParse(item.EndDate, out DateTime end) &&
                                                   DateTime.TryParse(item.EndTime, out DateTime endTime))
                        {
                            item.EndDateTime = new DateTime(end.Year, end.Month, end.Day, endTime.Hour, endTime.Minute, endTime.Second);
                        }
                    }
                }


                // Window files are read from TemporaryPrjPath\PageScreens with IsLoadingPrj set.
                // The list goes through a local because a property cannot be passed by ref.
                HMIBaseTool.Ins.IsLoadingPrj = true;
                var screens = prj.Pages.Screens;
                DeSerializePageScreens(ref screens, "PageScreens", prj);
                prj.Pages.Screens = screens;
                HMIBaseTool.Ins.IsLoadingPrj = false;

                // Upgrades the sampling configuration. needModify decides whether report and
                // trend-chart controls are re-synced at the end. It is set when the config has no
                // version, when its version is at or before the fixed threshold, or when any
                // channel name has to be generated below.
                if (prj.Pages.GlobalWindow.DataSimple != null && prj.Pages.GlobalWindow.DataSimple.SimpleConfigProperty != null)
                {
                    bool needModify = false;
                    SimpleConfig dataSimpleConfig = prj.Pages.GlobalWindow.DataSimple.SimpleConfigProperty;
                    if (string.IsNullOrEmpty(dataSimpleConfig.Version))
                    {
                        needModify = true;
                    }
                    else
                    {
                        // The text after the last '.' in Version is parsed as yyyyMMdd. ParseExact
                        // throws on any other form, and Load then returns null. A version equal to
                        // the threshold still counts as old.
                        DateTime version = DateTime.ParseExact(dataSimpleConfig.Version.Substring(dataSimpleConfig.Version.LastIndexOf(".") + 1), "yyyyMMdd", CultureInfo.CurrentCulture);
                        DateTime threshold = DateTime.ParseExact("20221121", "yyyyMMdd", CultureInfo.CurrentCulture);
                        if (version <= threshold)
                        {
                            needModify = true;
                        }
                    }


                    // Every sampling unit is forced to be saved. Auto storage becomes ROM, and the
                    // cached VarInfo of the storage register is dropped. Outside ROM, the cached
                    // VarInfo of the dynamic file-name register is also dropped, and the Record
                    // naming mode becomes Reg.
                    var datasimple = dataSimpleConfig.DataSimpleUintsLst;
                    for (int idx = 0; idx < datasimple.Count; idx++)
                    {
                        DataSimpleUnit item = datasimple[idx];
                        if (item.IsSave == false)
                        {
                            item.IsSave = true;
                        }
                        if (item.StoreLocation == (int)DataSimpleUnit.DataSimpleStoreLocation.Auto)
                        {
                            item.StoreLocation = (int)DataSimpleUnit.DataSimpleStoreLocation.ROM;
                        }

                        if (item.StoreLocationReg.IsEmpty == false)
                        {
                            item.StoreLocationReg.VarInfo = null;
                        }
                        if (item.StoreLocation != (int)DataSimpleUnit.DataSimpleStoreLocation.ROM && item.DynaticFileNameReg.IsEmpty == false)
                        {
                            item.DynaticFileNameReg.VarInfo = null;
                            if (item.FileNameMode == (int)FileLinkMode.Record)
                            {
                                item.FileNameMode = (int)FileLinkMode.Reg;
                            }
                        }

                        //修复通道名为空的配置
                        var channelSet = item.ChannelSetLst;
                        for (int j = 0; j < channelSet.Count; j++)
                        {
                            SimpleChannel simpleChannel = channelSet[j];

                            // An empty channel name gets a generated one, built from the localized
                            // channel prefix and the channel number, and made unique by the loop
                            // below.
                            if (string.IsNullOrEmpty(simpleChannel.ChannelName))
                            {
                                needModify = true;

                                //创建名称
                                string oldName = $"{LanguageHelper.Ins.GetValueFromText("通道")}{simpleChannel.Channel}";
                                string currentName = oldName;
                                int idx2 = 0;
                                // The candidate name is assigned to simpleChannel before the search, so
                                // the search always finds simpleChannel itself. A count of 1 therefore
                                // means no other channel uses the name. With the localized prefix
                                // P and channel 3, the names tried are "P3", then "P3_1", "P3_2"
                                // and so on. When the counter reaches int.MaxValue, the suffix is
                                // folded into the base name and counting restarts at 1.
                                while (true)
                                {
                                    if (idx2 == 0)
                                    {
                                        simpleChannel.ChannelName = oldName;
                                    }
                                    else
                                    {
                                        simpleChannel.ChannelName = $"{oldName}_{idx2}";
                                    }
                                    currentName = simpleChannel.ChannelName;

                                    //获取所有与currentName同名的通道
                                    var list = channelSet.Where(n => n.ChannelName == currentName).ToList();
                                    //名称无重复
                                    if (list.Count() == 0)
                                    {
                                        break;
                                    }
                                    //修改名称后未发生冲突
                                    if (list.Count() == 1 && list[0].ChannelName == currentName)
                                    {
                                        break;
                                    }

                                    //重置，防止名称超限
                                    if (idx2 == int.MaxValue)
                                    {
                                        oldName = $"{oldName}_{int.MaxValue}";
                                        idx2 = 1;
                                    }
                                    else
                                    {
                                        idx2++;
                                    }
                                }
                            }



                            //编译码平台旧的变量长度是2，需要兼容处理为1
                            if (simpleChannel.ChannelVarId != null && simpleChannel.ChannelVarId.VarInfo != null &&
                                simpleChannel.ChannelVarId.VarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel &&
                                simpleChannel.ChannelVarId.VarInfo.DataType == DataTypeIndex.String &&
                                simpleChannel.ChannelVarId.VarInfo.Count == 2)
                            {
                                simpleChannel.ChannelVarId.VarInfo.Count = 1;
                                simpleChannel.ChannelVarId.VarInfo.CodesysCount = 1;
                            }
                        }
                    }


                    // Sends every shape on every window through both re-sync methods. A UnionShape
                    // is opened one level, and its children are handled instead of the union
                    // itself. Each method checks the runtime type name and ignores shapes that are
                    // not of its kind.
                    if (needModify)
                    {
                        foreach (var screen in prj.Pages.Screens)
                        {
                            foreach (var objWin in screen)
                            {
                                foreach (var shape in objWin.Value.shapes)
                                {
                                    if (shape is UnionShape union)
                                    {
                                        foreach (var item in union.shapes)
                                        {
                                            ReSetReporName(item, dataSimpleConfig);
                                            ReSetTreadChartName(item, dataSimpleConfig);
                                        }
                                    }
                                    else if (shape is not null)
                                    {
                                        ReSetReporName(shape, dataSimpleConfig);
                                        ReSetTreadChartName(shape, dataSimpleConfig);
                                    }
                                }
                            }
                        }
                    }
                }

                // ConvertOPCUA starts false and is set true whenever any device below is
                // converted. Other code can read it after Load returns.
                var projDev = prj.projectDevice;
                HMIBaseTool.Ins.ConvertOPCUA = false;
                foreach (var entry in projDev.Devs)
                {
                    PrjDev item = entry.Value;
                    //编译码平台ID统一，需要修改成码平台。
                    if (item.DbID == (int)DataBaseName.CodeSys_XS3) //编译码平台
                    {
                        item.DbID = (int)DataBaseName.WECON_PLC;
                        item.ProtocolId = "CodeSys_XS3";
                        item.CommParam.NetParam.Port = 11740;
                        item.PointStyle = PointType.PLCHandler;
                        HMIBaseTool.Ins.ConvertOPCUA = true;
                        string oldName = "talrirel XS系列（CodeSys）";
                        string currentName = oldName;
                        int idx = 0;
                        while (true)
                        {
                            if (idx == 0) { item.DevName = oldName; } else { item.DevName = $"{oldName}_{idx}"; }
                            currentName = item.DevName;

                            //获取所有与currentName同名的设备
                            var list = projDev.Devs.Where(n => n.Value.DevName == currentName).ToList();
                            //名称无重复
                            if (list.Count() == 0) { break; }
                            //修改名称后未发生冲突
                            if (list.Count() == 1 && list[0].Value.DevName == currentName) { break; }
                            //重置，防止名称超限
                            if (idx == int.MaxValue) { oldName = $"{oldName}_{int.MaxValue}"; idx = 1; } else { idx++; }
                        }

                        item.DevType = "talrirel XS系列（CodeSys）";
                    }

                    //码平台可能存在的通用型PLCHanlder，需要转为CodeSys专用。
                    if (item.DbID == (int)DataBaseName.WECON_PLC && item.PointStyle != PointType.PLCHandler)
                    {
                        item.CommParam.NetParam.Port = 11740;
                        item.PointStyle = PointType.PLCHandler;
                        HMIBaseTool.Ins.ConvertOPCUA = true;
                    }
                }

                // In string-status tables, null language strings become empty. Each run of one or
                // more carriage returns before a line feed collapses to a single line feed, so
                // "a\r\r\nb" becomes "a\nb", while a lone "\r" with no line feed after it is kept.
                foreach (StringStatusItem item in prj.DataTables.StrStatusDT.StringStatusDt)
                {
                    foreach (string[] langs in item.Langs)
                    {
                        for (int i = 0; i < langs.Length; i++)
                        {
                            if (langs[i] == null)
                            {
                                langs[i] = "";
                            }
                            else
                            {
                                langs[i] = Regex.Replace(langs[i], @"[\r]{1,}\n", m => "\n");
                            }

                        }
                    }
                }

                // The same normalization for the rows of the string-label tables.
                foreach (StringLabelTable item in prj.DataTables.StrLabelDT.StrLabelTBs)
                {
                    foreach (StringLabelItem row in item.Rows)
                    {
                        for (int i = 0; i < row.Langs.Length; i++)
                        {
                            if (row.Langs[i] == null)
                            {
                                row.Langs[i] = "";
                            }
                            else
                            {
                                row.Langs[i] = Regex.Replace(row.Langs[i], @"[\r]{1,}\n", m => "\n");
                            }
                        }
                    }
                }

                //收包数据内存配置进行修正
                int maxPFWNum = prj.Setting.SelSeries.ID == (int)DataBaseName.TS3_PLC ?
                                1 * 1000 * 1000 :
                                14 * 1000 * 1000;

                maxPFWNum = Math.Min(maxPFWNum, prj.SystemSet.SystemSetProperty.PFWNum);
                //先删除大地址数据
                prj.DataTables.PFWDataVars.RemoveAll(t => t.Start >= maxPFWNum);
                foreach (var item in prj.DataTables.PFWDataVars)
                {
                    if (item.End > maxPFWNum - 1)
                    {
                        for (int i = maxPFWNum; i <= item.End; i++)
                        {
                            if (item.InfoList.ContainsKey(i + ""))
                            {
                                item.InfoList.Remove(i + "");
                            }
                        }
                        item.End = maxPFWNum - 1;
                    }
                }

                return prj;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                return null;
            }
        }

        /// <summary>
        /// Opens Device\&lt;ProtocolId&gt;\&lt;ProtocolId&gt;.ini under the application's base
        /// directory. It returns every key and value of the HighLowByte section, or null when the
        /// file has no such section.
        /// </summary>
        private NameValueCollection ReadAllHighLowCfg(PrjDev prjDev)
        {
            using (IniFiles ini = new IniFiles(AppDomain.CurrentDomain.BaseDirectory + "Device\\" + prjDev.ProtocolId + "\\" + prjDev.ProtocolId + ".ini"))
            {
                StringCollection readSection = new StringCollection();
                ini.ReadSections(readSection);

                if (readSection.Contains("HighLowByte") == true)
                {
                    //读取数据
                    NameValueCollection readValue = new NameValueCollection();
                    ini.ReadSectionValues("HighLowByte", ref readValue);
                    return readValue;
                }

                return null;
            }
        }

        /// <summary>
        /// Rewrites the DBId of this one label's data variable from oldID to newID. It does not
        /// descend into sub-labels; AppendDicArray calls it once for each label as it recurses.
        /// </summary>
        private void UpdateCodesysDbid(short oldID, short newID, CodeSysVarLabel label)
        {
            if (label.VarInfo != null &&
                        label.VarInfo.DataVar != null &&
                        label.VarInfo.DataVar.DBId == oldID)
            {
                label.VarInfo.DataVar.DBId = newID;
            }
        }

        /// <summary>
        /// Calls the public parameterless UpdateChange of the shape, found by name on its runtime
        /// type. The re-sync methods call it only after a channel name has changed.
        /// </summary>
        private void update(BaseShape baseShape)
        {
            MethodInfo method = baseShape.GetType().GetMethod("UpdateChange");
            method.Invoke(baseShape, new object[] { });
        }

        /// <summary>
        /// Handles only trend-chart controls, recognized by full type name, and reads their
        /// properties by reflection. It finds the sampling unit matching the chart's SimpleGroup
        /// and SimpleNo and copies each channel's name onto the ChannelViewLst entry with the same
        /// group, number and channel. In view mode 1 it also rebuilds ViewInfoLst. UpdateChange
        /// runs only when a channel name changed; rebuilding ViewInfoLst alone does not trigger it.
        /// </summary>
        private void ReSetTreadChartName(BaseShape baseShape, SimpleConfig simpleConfig)
        {
            if (baseShape.GetType().FullName == "Hmi.Units.Component.TrendChart.TrendChartControl")
            {
                var baseProperty = baseShape.Property;
                if (baseProperty == null)
                {
                    return;
                }
                Type baseProperty_type = baseProperty.GetType();
                int viewMode = (int)baseProperty_type.GetProperty("ViewMode").GetValue(baseProperty);
                PropertyInfo simpleGroup_pro = baseProperty_type.GetProperty("SimpleGroup");
                int simpleGroup = (int)simpleGroup_pro.GetValue(baseProperty);
                PropertyInfo simpleNo_pro = baseProperty_type.GetProperty("SimpleNo");
                int simpleNo = (int)simpleNo_pro.GetValue(baseProperty);
                IEnumerable<object> ChannelViewLst = baseProperty_type.GetProperty("ChannelViewLst").GetValue(baseProperty) as IEnumerable<object>;
                PropertyInfo viewInfoLst_pro = baseProperty_type.GetProperty("ViewInfoLst");
                IEnumerable<object> viewInfoLst = viewInfoLst_pro.GetValue(baseProperty) as IEnumerable<object>;
                var dataSimple = simpleConfig.DataSimpleUintsLst.Find(t => t.SimpleGroupName == simpleGroup && t.SimpleGroupNo == simpleNo);
                bool IsChanged = false;
                if (dataSimple != null)
                {
                    var channelSets = dataSimple.ChannelSetLst;
                    // Only chart channels of the same group and number are considered, so channels
                    // that belong to other sampling units keep their names.
                    var ListViewChanel = ChannelViewLst.ToList().FindAll(t => (int)t.GetType().GetProperty("SimpleGroupName").GetValue(t) == simpleGroup && (int)t.GetType().GetProperty("SimpleGroupNo").GetValue(t) == simpleNo);
                    for (int i = 0; i < channelSets.Count; i++)
                    {
                        int channel = channelSets[i].Channel;
                        string ChannelName = channelSets[i].ChannelName;

                        var item = ListViewChanel.Find((t) => { return (int)t.GetType().GetProperty("Channel").GetValue(t) == channel; });
                        if (item != null && !object.Equals(ChannelName, item.GetType().GetProperty("ChannelName").GetValue(item)))
                        {
                            item.GetType().GetProperty("ChannelName").SetValue(item, ChannelName);
                            if (!IsChanged)
                            {
                                IsChanged = true;
                            }
                        }
                    }
                    if (viewMode == 1)
                    {
                        // Works on a binary deep copy, so the entries edited below are not those
                        // of the old list. The rebuilt list then replaces the property as a whole.
                        var ListViewInfo = BaseTool.SerializableHelper.DeepCopyByBinary(viewInfoLst).ToList();
                        if (ListViewInfo.Count > 0)
                        {
                            //创建一个List
                            Type ChannelAttributeType = ListViewInfo[0].GetType();
                            object newViewInfoList = Activator.CreateInstance(typeof(List<>).MakeGenericType(ChannelAttributeType));
                            MethodInfo listAddMethod = newViewInfoList.GetType().GetMethod("Add");

                            //第一列序号不用修改
                            //第二列固定为日期
                            ChannelAttributeType.GetProperty("ChannelName").SetValue(ListViewInfo[0], LanguageHelper.Ins.GetValueFromText("日期"));
                            // The first two old entries are reused as the fixed date and time
                            // columns. Their display names are localized, while ViewPro keeps the
                            // literal key text.
                            ChannelAttributeType.GetProperty("ViewPro").SetValue(ListViewInfo[0], "日期");
                            listAddMethod.Invoke(newViewInfoList, new object[] { ListViewInfo[0] });
                            //第三列固定为时间
                            ChannelAttributeType.GetProperty("ChannelName").SetValue(ListViewInfo[1], LanguageHelper.Ins.GetValueFromText("时间"));
                            ChannelAttributeType.GetProperty("ViewPro").SetValue(ListViewInfo[1], "时间");
                            listAddMethod.Invoke(newViewInfoList, new object[] { ListViewInfo[1] });
                            int idx = 2;
                            // Each selected chart channel adds one column, paired by position with
                            // the old entries from index 2 onward. Its ViewPro is the channel
                            // prefix plus the channel number (channel 3 gives the prefix followed
                            // by "3"), its display name is the channel name, and its
                            // ContentDescribe is copied from the paired old entry.
                            foreach (object chl in ListViewChanel)
                            {

                                if ((bool)chl.GetType().GetProperty("IsSelect").GetValue(chl))
                                {
                                    string ViewPro = "通道" + chl.GetType().GetProperty("Channel").GetValue(chl)?.ToString();
                                    string ChannelName = (string)chl.GetType().GetProperty("ChannelName").GetValue(chl);
                                    bool IsSelectPro = (bool)chl.GetType().GetProperty("IsSelectPro").GetValue(chl);
                                    //说明是有效的
                                    var chlinfo = ListViewInfo[idx];
                                    object chlNew = Activator.CreateInstance(ChannelAttributeType);
                                    ChannelAttributeType.GetProperty("ViewPro").SetValue(chlNew, ViewPro);
                                    ChannelAttributeType.GetProperty("ChannelName").SetValue(chlNew, ChannelName);
                                    ChannelAttributeType.GetProperty("IsSelectPro").SetValue(chlNew, IsSelectPro);
                                    ChannelAttributeType.GetProperty("ContentDescribe").SetValue(chlNew, ChannelAttributeType.GetProperty("ContentDescribe").GetValue(chlinfo));
                                    listAddMethod.Invoke(newViewInfoList, new object[] { chlNew });
                                    idx++;
                                }
                            }
                            viewInfoLst_pro.SetValue(baseProperty, newViewInfoList);
                        }

                    }
                }
                if (IsChanged)
                {
                    update(baseShape);
                }
            }
        }

        /// <summary>
        /// Handles only report controls, recognized by full type name, through reflection. For the
        /// matching sampling unit it copies each channel's name into ReportChannelLst,
        /// AllSimplechanel and TableAttributes, and it sets Project to the channel prefix plus the
        /// channel number. It then removes non-fixed entries with Channel -1, resets the fixed
        /// columns, re-applies the date, time and serial columns, and recalculates column widths.
        /// UpdateChange runs only when a name in ReportChannelLst or AllSimplechanel changed.
        /// </summary>
        public void ReSetReporName(BaseShape baseShape, SimpleConfig simpleConfig)
        {
            Type shapeType = baseShape.GetType();
            if (shapeType.FullName == "Hmi.Units.Component.ReportForm.ReportControl")
            {
                var baseProperty = baseShape.Property;
                if (baseProperty == null)
                {
                    return;
                }
                Type baseProperty_type = baseProperty.GetType();
                PropertyInfo simpleGroupName_pro = baseProperty_type.GetProperty("SimpleGroupName");
                int simpleGroupName = (int)simpleGroupName_pro.GetValue(baseProperty);
                PropertyInfo simpleGroupNo_pro = baseProperty_type.GetProperty("SimpleGroupNo");
                int simpleGroupNo = (int)simpleGroupNo_pro.GetValue(baseProperty);
                IEnumerable<object> reportChannelLst = baseProperty_type.GetProperty("ReportChannelLst").GetValue(baseProperty) as IEnumerable<object>;
                IEnumerable<object> allSimplechanel = baseProperty_type.GetProperty("AllSimplechanel").GetValue(baseProperty) as IEnumerable<object>;
                // Copies are taken of both collections because entries are removed from the live
                // collections further down while these copies are being iterated.
                var allSimplechanelList = allSimplechanel.ToList();
                IEnumerable<object> tableAttributes = baseProperty_type.GetProperty("TableAttributes").GetValue(baseProperty) as IEnumerable<object>;
                var tableAttributesList = tableAttributes.ToList();
                var dataSimple = simpleConfig.DataSimpleUintsLst.Find(t => t.SimpleGroupName == simpleGroupName && t.SimpleGroupNo == simpleGroupNo);
                bool IsChanged = false;
                if (dataSimple != null)
                {
                    var channelSets = dataSimple.ChannelSetLst;
                    for (int i = 0; i < channelSets.Count; i++)
                    {
                        int channel = channelSets[i].Channel;
                        string ChannelName = channelSets[i].ChannelName;

                        object item = reportChannelLst.ToList().Find(t => (int)t.GetType().GetProperty("SimpleGroupName").GetValue(t) == simpleGroupName && (int)t.GetType().GetProperty("SimpleGroupNo").GetValue(t) == simpleGroupNo && (int)t.GetType().GetProperty("Channel").GetValue(t) == channel);
                        if (item != null && !object.Equals(ChannelName, item.GetType().GetProperty("ChannelName").GetValue(item)))
                        {
                            item.GetType().GetProperty("ChannelName").SetValue(item, ChannelName);
                            if (!IsChanged)
                            {
                                IsChanged = true;
                            }
                        }

                        object itemSimplechanel = allSimplechanelList.Find(t => (int)t.GetType().GetProperty("SimpleGroupName").GetValue(t) == simpleGroupName && (int)t.GetType().GetProperty("SimpleGroupNo").GetValue(t) == simpleGroupNo && (int)t.GetType().GetProperty("Channel").GetValue(t) == channel);
                        if (itemSimplechanel != null)
                        {
                            if (!object.Equals(ChannelName, itemSimplechanel.GetType().GetProperty("ChannelName").GetValue(itemSimplechanel)))
                            {
                                itemSimplechanel.GetType().GetProperty("ChannelName").SetValue(itemSimplechanel, ChannelName);
                                if (!IsChanged)
                                {
                                    IsChanged = true;
                                }
                            }
                            // Project is always reset to the prefix plus the channel number, but
                            // this change alone does not set IsChanged.
                            if (!object.Equals("通道" + channel.ToString(), itemSimplechanel.GetType().GetProperty("Project").GetValue(itemSimplechanel)))
                            {
                                itemSimplechanel.GetType().GetProperty("Project").SetValue(itemSimplechanel, "通道" + channel.ToString());
                            }
                        }

                        // TableAttributes entries get the same name and Project sync as
                        // AllSimplechanel. Changes here do not set IsChanged.
                        object itemtable = tableAttributesList.Find(t => (int)t.GetType().GetProperty("SimpleGroupName").GetValue(t) == simpleGroupName && (int)t.GetType().GetProperty("SimpleGroupNo").GetValue(t) == simpleGroupNo && (int)t.GetType().GetProperty("Channel").GetValue(t) == channel);
                        if (itemtable != null)
                        {
                            if (!object.Equals(ChannelName, itemtable.GetType().GetProperty("ChannelName").GetValue(itemtable)))
                            {
                                itemtable.GetType().GetProperty("ChannelName").SetValue(itemtable, ChannelName);
                            }
                            if (!object.Equals("通道" + channel.ToString(), itemtable.GetType().GetProperty("Project").GetValue(itemtable)))
                            {
                                itemtable.GetType().GetProperty("Project").SetValue(itemtable, "通道" + channel.ToString());
                            }
                        }
                    }
                }
                // Remove is looked up on the collection's runtime type and called for each entry
                // that has Channel -1 and is not one of the three fixed columns (serial, time,
                // date). This step runs even when no matching sampling unit was found.
                var Method_Remove = allSimplechanel.GetType().GetMethod("Remove");
                foreach (object item in allSimplechanelList)
                {
                    if ((int)item.GetType().GetProperty("Channel").GetValue(item) == -1 &&
                        (string)item.GetType().GetProperty("Project").GetValue(item) != "序号" &&
                        (string)item.GetType().GetProperty("Project").GetValue(item) != "时间" &&
                        (string)item.GetType().GetProperty("Project").GetValue(item) != "日期")
                    {
                        _ = Method_Remove.Invoke(allSimplechanel, new object[] { item });
                    }
                }

                // Fixed columns of this group and number are given a ChannelName equal to their
                // Project text, so their headers show the fixed key again.
                var fixedColumns = allSimplechanelList.FindAll(t => (int)t.GetType().GetProperty("SimpleGroupName").GetValue(t) == simpleGroupName && (int)t.GetType().GetProperty("SimpleGroupNo").GetValue(t) == simpleGroupNo && ((string)t.GetType().GetProperty("Project").GetValue(t) == "序号" || (string)t.GetType().GetProperty("Project").GetValue(t) == "时间" || (string)t.GetType().GetProperty("Project").GetValue(t) == "日期"));
                if (fixedColumns != null)
                {
                    foreach (object item in fixedColumns)
                    {
                        if (!object.Equals(item.GetType().GetProperty("Project").GetValue(item), item.GetType().GetProperty("ChannelName").GetValue(item)))
                        {
                            item.GetType().GetProperty("ChannelName").SetValue(item, item.GetType().GetProperty("Project").GetValue(item));
                        }
                    }
                }

                // The same removal rule for the table attributes, again iterating the copied list
                // while removing from the live collection.
                var Method_Remove2 = tableAttributes.GetType().GetMethod("Remove");
                foreach (object item in tableAttributesList)
                {
                    if ((int)item.GetType().GetProperty("Channel").GetValue(item) == -1 &&
                        (string)item.GetType().GetProperty("Project").GetValue(item) != "序号" &&
                        (string)item.GetType().GetProperty("Project").GetValue(item) != "时间" &&
                        (string)item.GetType().GetProperty("Project").GetValue(item) != "日期")
                    {
                        _ = Method_Remove2.Invoke(tableAttributes, new object[] { item });
                    }
                }


                // HandleSerialOrDateOrTuime is called once for each enabled fixed column, with the
                // literal column key, the group and the number, in the order date, time, serial.
                MethodInfo method = shapeType.GetMethod("HandleSerialOrDateOrTuime");
                if ((bool)baseProperty_type.GetProperty("IsViewDate").GetValue(baseProperty))
                {
                    method.Invoke(baseShape, new object[] { "日期", simpleGroupName, simpleGroupNo });
                }
                if ((bool)baseProperty_type.GetProperty("IsViewTime").GetValue(baseProperty))
                {
                    method.Invoke(baseShape, new object[] { "时间", simpleGroupName, simpleGroupNo });
                }
                if ((bool)baseProperty_type.GetProperty("IsViewSerialNo").GetValue(baseProperty))
                {
                    method.Invoke(baseShape, new object[] { "序号", simpleGroupName, simpleGroupNo });
                }

                // Column widths are recalculated from the property after all the additions and
                // removals above.
                MethodInfo method2 = shapeType.GetMethod("CaculateColumnSizeByRatio");
                method2.Invoke(baseShape, new object[] { baseProperty });

                if (IsChanged)
                {
                    update(baseShape);
                }

            }

        }

        //保存工程，完整,主要用作资源视图保存
        public bool Save(object obj, string path)
        {

            // Writes the context, the resources, the window files and the pages group under
            // TemporaryPrjPath. The return value reports only whether the window files were
            // written; a failure there is logged and the pages group is still saved afterwards.
            HMIProject_V3 prj = obj as HMIProject_V3;
            ContextGroup contextGroup = new ContextGroup(prj);
            // The context group shares SystemSet with the project, so the global window's permits
            // are placed in SystemSet before writing. Load takes them back when the global list is
            // empty and then clears SystemSet's list.
            contextGroup.SystemSet.SystemSetProperty.UserPermits = new BindingList<UserPermit>(prj.Pages.GlobalWindow.GSysSet.UserPermits);

            // DelDic must run before the context is serialized so the file holds collapsed arrays
            // with their bounds. AppendDic then restores Ranges and string children on the same
            // in-memory dictionary. Array elements collapsed by DelDic stay collapsed in memory,
            // with their bounds kept in MinRange/MaxRange.
            DelDic(contextGroup.PortVarsInfo.CodeSysDic);
            SerializeSingeFile("ContextGroup", "Context", contextGroup);
            AppendDic(contextGroup.PortVarsInfo.CodeSysDic);

            //保存资源
            ResourceGroup resGroup = new ResourceGroup(prj);
            // The order matters: SoloveOriginalFileJson fills JsonDic, and SaveResource deletes
            // every .xof file that is not in it. Calling SaveResource with an empty JsonDic would
            // delete all original files.
            resGroup.SoloveOriginalFileJson();
            resGroup.SaveResource();

            bool pagesSaved = true;
            try
            {
                SerializePageScreens(prj.Pages.Screens, "PageScreens");
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.ToString());
                pagesSaved = false;
            }

            //保存画面属性
            PagesGroup pagesGroup = new PagesGroup(prj);
            SerializeSingeFile("PagesGroup", "Pages", pagesGroup);

            return pagesSaved;
        }

        /// <summary>
        /// For a label that CheckIsArray reports as an array with more than one element, the bounds
        /// are read from the first and last element names when both stored bounds are 0. For
        /// elements "[0]" to "[9]" this gives 0 and 9, and the elements after the first are then
        /// removed. A name that does not parse, such as "[1,2]", counts as 0, so bounds of 0 and 0
        /// leave all the elements in place. The method then recurses into the sub-labels that
        /// remain.
        /// </summary>
        private void DelDicArray(CodeSysVarLabel label)
        {
            if (CheckIsArray(label) && label.SubLabels.Count > 1)
            {
                if (label.MinRange == 0 && label.MaxRange == 0)
                {
                    label.MinRange = int.TryParse(label.SubLabels[0].NodeName.Replace("[", "").Replace("]", ""), out int minvalue) == true ? //说明能正常解析
                                     minvalue :
                                     0;

                    label.MaxRange = int.TryParse(label.SubLabels[label.SubLabels.Count - 1].NodeName.Replace("[", "").Replace("]", ""), out int maxvalue) == true ? //说明能正常解析
                                     maxvalue :
                                     0;
                }

                if (label.MinRange != 0 || label.MaxRange != 0)
                {
                    label.SubLabels.RemoveRange(1, label.SubLabels.Count - 1);
                }
            }

            if (label.SubLabels.Count > 0)
            {
                foreach (var item in label.SubLabels)
                {
                    DelDicArray(item);
                }
            }
        }

        /// <summary>
        /// 遍历整个字典,转换数组标签
        /// </summary>
        /// <param name="dic"></param>
        private void DelDic(Dictionary<int, CodeSysVarLabel> dic)
        {
            // Iterates over a copy of the keys because writing dic[key] during enumeration of the
            // live key collection would invalidate the enumerator.
            var keys = dic.Keys.ToList();
            for (int i = 0; i < keys.Count; i++)
            {
                var item = dic[keys[i]];
                DelDicArray(item);
                dic[keys[i]] = item;
            }
        }

        /// <summary>
        /// Has a side effect: a label that is not yet an array, is not a string, and whose first
        /// sub-label name starts with "[" and matches the digit pattern gets the TypeClass "Array".
        /// The method then returns IsArray as read after that change, so even a caller that only
        /// tests the label may change it.
        /// </summary>
        private bool CheckIsArray(CodeSysVarLabel label)
        {
            if (!label.IsArray && label.SubLabels.Count >= 1 &&
               !string.IsNullOrEmpty(label.SubLabels[0].NodeName) &&
               label.IsString == false && label.SubLabels[0].NodeName.StartsWith("[") &&
               StringHelper.IsMatch(label.SubLabels[0].NodeName, _numMatch, true, false)
               )
            {
                label.TypeClass = "Array";
            }

            return label.IsArray;
        }

        /// <summary>
        /// 另整个字典下的所有标签都转换为数组格式
        /// </summary>
        /// <param name="dic"></param>
        private void AppendDic(Dictionary<int, CodeSysVarLabel> dic)
        {
            // Iterates over a copied key list, like DelDic, and starts each tree at the root path
            // constant.
            var keys = dic.Keys.ToList();
            for (int i = 0; i < keys.Count; i++)
            {
                var item = dic[keys[i]];
                AppendDicArray(item, ConstValueBase.LabelStartRoot);
                dic[keys[i]] = item;
            }
        }

        /// <summary>
        /// 将标签转换为数组格式,目前区分String、Date、DateTime类型
        /// </summary>
        /// <param name="label"></param>
        private void AppendDicArray(CodeSysVarLabel label, string parentPath)
        {
            // Runs for each label in the tree. It rewrites the old DBId to the shared target
            // member, gives an array without Ranges one RangeDef built from its MinRange/MaxRange,
            // and gives a string label that has a VarInfo but no sub-labels a child label.
            // Sub-labels with a blank ParentPath inherit the current path before the method
            // recurses into them with "parent/NodeName".
            UpdateCodesysDbid((int)DataBaseName.CodeSysDevice_2_3_5_X, (int)DataBaseName.WECON_PLC, label);
            //兼容低版本EDT下载的文件，不含Ranges
            if (CheckIsArray(label) == true)
            {
                if (label.Ranges == null || label.Ranges.Count == 0)
                {
                    label.Ranges = label.Ranges ?? new List<RangeDef>();
                    label.Ranges.Add(new RangeDef() { MaxRange = label.MaxRange, MinRange = label.MinRange });
                }
            }

            //自动生成的字符串标签，需要追加[0]字符标签
            if (label.IsString == true && label.SubLabels.Count == 0 && label.VarInfo != null)
            {
                // The generated child keeps the string's node name, has base type Char and holds a
                // clone of the data variable named LabelName+"[0]". For a Count of 10 the child
                // gets a range of 0 to 10 and a MaxRange of 8.
                CodeSysVarLabel newLabelInfo = new CodeSysVarLabel(label.NodeName, "String");
                newLabelInfo.BaseType = "Char";
                var newVarInfo = label.CloneDataVar();
                newVarInfo.LabelName = label.VarInfo.LabelName + "[0]";
                newLabelInfo.Add(newVarInfo, "[0]", "Char");
                newLabelInfo.ParentPath = ConstValueBase.LabelStartRootPath + label.VarInfo.LabelName;
                newLabelInfo.Ranges.Add(new RangeDef() { MinRange = 0, MaxRange = newVarInfo.DataVar.Count });
                //有数组标记[i]的情况
                newLabelInfo.MaxRange = newVarInfo.DataVar.Count - 2;
                label.Add(newLabelInfo);
            }

            if (label.SubLabels.Count > 0)
            {
                foreach (var item in label.SubLabels)
                {
                    if (string.IsNullOrWhiteSpace(item.ParentPath))
                    {
                        item.ParentPath = parentPath;
                    }
                    // The child added above for strings is visited too. Its ParentPath is already
                    // set, so only its own sub-labels receive the inherited path.
                    AppendDicArray(item, $"{parentPath}/{item.NodeName}");
                }
            }
        }

        /// <summary>
        /// A user-defined label must not point at another label. Any label with a used-label type
        /// other than NoUsedLabel, or a non-empty used-label name, gets both reset.
        /// </summary>
        private void VerifyUserLabels(Dictionary<string, DataVarLabel> labels)
        {
            foreach (DataVarLabel label in labels.Values)
            {
                if (label.DataVar.UsedLabelType != LabelUsedType.NoUsedLabel || label.DataVar.UsedLabelName != "")
                {
                    label.DataVar.UsedLabelType = LabelUsedType.NoUsedLabel;
                    label.DataVar.UsedLabelName = string.Empty;
                }
            }
        }

        //下一版本转换
        public object Convert(object lastverobj)
        {
            // Builds a version-3 project from a version-2 project by sharing its parts by
            // reference. Members not listed here, such as the scanner and extend configuration,
            // stay as NewProject created them.
            HMIProject_V3 project = NewProject() as HMIProject_V3;
            HMIProject_V2 lastver = lastverobj as HMIProject_V2;
            project.Info = lastver.Info;
            project.DataTables = lastver.DataTables;
            project.Macros = lastver.Macros;
            project.Setting = lastver.Setting;
            project.PortVarsInfo = lastver.PortVarsInfo;
            project.Pages = lastver.Pages;
            project.projectDevice = lastver.projectDevice;
            project.SystemSet = lastver.SystemSet;
            project.Resources = lastver.Resources;
            project.CacheResource = lastver.CacheResource;

            return project;
        }

        public object NewProject()
        {
            // Returns a plain HMIProject; every caller in this class casts the result with as
            // HMIProject_V3.
            return new HMIProject();
        }

        #region InternalMethod

        /// <summary>
        /// Static pass-throughs to the shared jsonHelper. The file path is the first argument of
        /// the helper calls and the second argument of these wrappers.
        /// </summary>
        public static bool SaveObj(object obj, string filepath)
        {
            return jsonHelper.SaveObj(filepath, obj);
        }

        public static bool SaveByJsonString(string json, string file, string pwd = "")
        {
            return jsonHelper.SaveJsonString(file, json);
        }

        public static bool SaveByJson<T>(T _description, string file, string pwd = "")
        {
            return jsonHelper.SaveJson(file, _description, null, null);
        }

        /// <summary>
        /// Same as SaveByJson but passes VersionJsonConvertrer as the converter. SaveSingle writes
        /// single windows with it.
        /// </summary>
        public static bool SaveByJsonUseVersionConverter<T>(T _description, string file, string pwd = "")
        {
            return jsonHelper.SaveJson(file, _description, null, new VersionJsonConvertrer());
        }

        /// <summary>
        /// Replaces obj with whatever LoadJson returns for the file. The object passed in is
        /// discarded, which is why callers assign the result back afterwards.
        /// </summary>
        public static void LoadByJson<T>(ref T obj, string file)
        {
            obj = jsonHelper.LoadJson<T>(file);
        }

        #endregion

        //反序列化画面
        public void DeSerializePageScreens(ref List<SortedList<int, HMIWindow>> Screens, string screenPath, HMIProject_V3 prj = null)
        {
            // When Screens is null, it is filled with MaxPage empty lists, one per page type. All
            // window files in TemporaryPrjPath\screenPath are read and grouped by WinType. Each
            // group becomes a SortedList keyed by WinId and replaces the list at that type's
            // index, while types without files keep their existing list. Two windows with the same
            // WinId in one group make SortedList.Add throw.
            if (Screens == null)
            {
                Screens = new List<SortedList<int, HMIWindow>>((int)ProjectPages.PageType.MaxPage);
                for (int i = 0; i < Screens.Capacity; i++)
                {
                    Screens.Add(new SortedList<int, HMIWindow>());
                }
            }

            //根据WinType放入不同的screens
            string dirPath = HMIBaseTool.Ins.Env.TemporaryPrjPath + "\\" + screenPath;

            var winGroups = jsonHelper.LoadDir<HMIWindow>(dirPath).GroupBy(t => t.WinType);

            foreach (var objwinGroup in winGroups)
            {
                //窗体类型
                int type = 0;

                #region 反序列化存储到关联变量中
                SortedList<int, HMIWindow> wins = new SortedList<int, HMIWindow>();

                foreach (var win in objwinGroup)
                {
                    wins.Add(win.WinId, win);
                    // The controls' variable and resource references point at the project's own.
                    foreach (var shape in win.shapes)
                        ForeachClassProperties(shape.Property, prj);

                    type = (int)win.WinType;
                }
                //该画面窗体的某个类型集合处理完成
                Screens[type] = wins;
                #endregion
            }
        }

        /// <summary>
        /// 自动更新obj中声明的DataVarRef和ResIdRef到prj数据库中
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        /// <param name="prj"></param>
        public static void ForeachClassProperties<T>(T model, HMIProject_V3 prj = null)
        {
            // Relinks references in a deserialized object. Its public properties are scanned and
            // matched by full type name. A DataVarIdRef with no VarInfo takes
            // prj.PortVarsInfo.DataVars[VID] when VID lies in range, is not the NullID value and
            // the entry is not null; for example, VID 5 in a list of 10 links entry 5, while VID
            // 10 is skipped. A ResIdRef with no Item takes prj.Resources.Reses[KeyVal] when that
            // key exists. References that are already linked, and properties of other types, are
            // left alone. A null prj links nothing.
            Type type = model.GetType();
            if (type != null)
            {
                var ps = type.GetProperties();
                if (ps != null)
                {
                    foreach (var p in ps)
                    {
                        if (p != null)
                        {
                            Type pType = p.PropertyType;
                            if (pType != null)
                            {
                                //变量引用
                                if (pType.FullName == typeof(DataVarIdRef).FullName)
                                {
                                    // After the direct assignment, the VarInfo setter is called
                                    // once more through reflection with the same value. The same
                                    // two-step pattern appears in each branch below.
                                    DataVarIdRef dataVarIdRef = (DataVarIdRef)p.GetValue(model, null);
                                    if (dataVarIdRef != null && dataVarIdRef.VarInfo == null)
                                    {
                                        DataVarId id = dataVarIdRef.VarID;

                                        if (prj != null && prj.PortVarsInfo.DataVars != null)
                                        {
                                            int index = id.VID;
                                            if (index >= 0 && index < prj.PortVarsInfo.DataVars.Count && index != DataVarId.NullID.VID && prj.PortVarsInfo.DataVars[index] != null)
                                            {
                                                dataVarIdRef.VarInfo = prj.PortVarsInfo.DataVars[index];
                                            }

                                            if (dataVarIdRef.VarInfo != null)
                                            {
                                                dataVarIdRef.GetType().GetProperty(nameof(DataVarIdRef.VarInfo)).SetValue(dataVarIdRef, dataVarIdRef.VarInfo, null);
                                            }
                                        }
                                    }
                                }
                                // An array property of references: each element is linked by the
                                // same rule as a single reference.
                                if (pType.FullName == typeof(DataVarIdRef[]).FullName)
                                {
                                    DataVarIdRef[] dataVarIdRefs = (DataVarIdRef[])p.GetValue(model, null);

                                    foreach (var item in dataVarIdRefs)
                                    {
                                        if (item != null && item.VarInfo == null)
                                        {
                                            DataVarId id = item.VarID;

                                            if (prj != null && prj.PortVarsInfo.DataVars != null)
                                            {
                                                int index = id.VID;
                                                if (index >= 0 && index < prj.PortVarsInfo.DataVars.Count && index != DataVarId.NullID.VID && prj.PortVarsInfo.DataVars[index] != null)
                                                {
                                                    item.VarInfo = prj.PortVarsInfo.DataVars[index];
                                                }
                                                if (item.VarInfo != null)
                                                {
                                                    item.GetType().GetProperty(nameof(DataVarIdRef.VarInfo)).SetValue(item, item.VarInfo, null);
                                                }
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(List<DataVarIdRef>).FullName)
                                {
                                    List<DataVarIdRef> dataVarIdRefs = (List<DataVarIdRef>)p.GetValue(model, null);
                                    if (dataVarIdRefs != null)
                                    {
                                        for (int i = 0; i < dataVarIdRefs.Count; i++)
                                        {
                                            var item = dataVarIdRefs[i];
                                            if (item != null && item.VarInfo == null)
                                            {
                                                DataVarId id = item.VarID;

                                                if (prj != null && prj.PortVarsInfo.DataVars != null)
                                                {
                                                    int index = id.VID;
                                                    if (index >= 0 && index < prj.PortVarsInfo.DataVars.Count && index != DataVarId.NullID.VID && prj.PortVarsInfo.DataVars[index] != null)
                                                    {
                                                        item.VarInfo = prj.PortVarsInfo.DataVars[index];
                                                    }
                                                    if (item.VarInfo != null)
                                                    {
                                                        item.GetType().GetProperty(nameof(DataVarIdRef.VarInfo)).SetValue(item, item.VarInfo, null);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(TrigVar).FullName)
                                {
                                    TrigVar trigVar = (TrigVar)p.GetValue(model, null);
                                    if (trigVar != null)
                                    {
                                        DataVarIdRef varIdRef = trigVar.VarIdRef;
                                        if (varIdRef != null && varIdRef.VarInfo == null)
                                        {
                                            DataVarId id = varIdRef.VarID;

                                            if (prj != null && prj.PortVarsInfo.DataVars != null)
                                            {
                                                int index = id.VID;
                                                if (index >= 0 && index < prj.PortVarsInfo.DataVars.Count && index != DataVarId.NullID.VID && prj.PortVarsInfo.DataVars[index] != null)
                                                {
                                                    varIdRef.VarInfo = prj.PortVarsInfo.DataVars[index];
                                                }
                                                if (varIdRef.VarInfo != null)
                                                {
                                                    varIdRef.GetType().GetProperty(nameof(DataVarIdRef.VarInfo)).SetValue(varIdRef, varIdRef.VarInfo, null);
                                                }
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(ManualOrVar).FullName)
                                {
                                    ManualOrVar manualOrVar = (ManualOrVar)p.GetValue(model, null);
                                    if (manualOrVar != null)
                                    {
                                        DataVarIdRef varIdRef = manualOrVar.VarIdRef;
                                        if (varIdRef != null && varIdRef.VarInfo == null)
                                        {
                                            DataVarId id = varIdRef.VarID;

                                            if (prj != null && prj.PortVarsInfo.DataVars != null)
                                            {
                                                int index = id.VID;
                                                if (index >= 0 && index < prj.PortVarsInfo.DataVars.Count && index != DataVarId.NullID.VID && prj.PortVarsInfo.DataVars[index] != null)
                                                {
                                                    varIdRef.VarInfo = prj.PortVarsInfo.DataVars[index];
                                                }
                                                if (varIdRef.VarInfo != null)
                                                {
                                                    varIdRef.GetType().GetProperty(nameof(DataVarIdRef.VarInfo)).SetValue(varIdRef, varIdRef.VarInfo, null);
                                                }
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(NumOrVar).FullName)
                                {
                                    NumOrVar numOrVarIdRef = (NumOrVar)p.GetValue(model, null);
                                    if (numOrVarIdRef != null)
                                    {
                                        DataVarIdRef varIdRef = numOrVarIdRef.VarIdRef;
                                        if (varIdRef != null && varIdRef.VarInfo == null)
                                        {
                                            DataVarId id = varIdRef.VarID;

                                            if (prj != null && prj.PortVarsInfo.DataVars != null)
                                            {
                                                int index = id.VID;
                                                if (index >= 0 && index < prj.PortVarsInfo.DataVars.Count && index != DataVarId.NullID.VID && prj.PortVarsInfo.DataVars[index] != null)
                                                {
                                                    varIdRef.VarInfo = prj.PortVarsInfo.DataVars[index];
                                                }
                                                if (varIdRef.VarInfo != null)
                                                {
                                                    varIdRef.GetType().GetProperty(nameof(DataVarIdRef.VarInfo)).SetValue(varIdRef, varIdRef.VarInfo, null);
                                                }
                                            }
                                        }
                                    }
                                }
                                // XY line-chart channels, matched by type name, each carry two
                                // references, XAdd and YAdd, read by reflection and linked
                                // separately.
                                if (pType.FullName == "Hmi.Units.Component.XYLineChart.DataChanel[]")
                                {
                                    Array channels = (Array)p.GetValue(model, null);
                                    if (channels != null)
                                    {
                                        foreach (var item in channels)
                                        {
                                            var dataVarIdRef = (DataVarIdRef)item.GetType().GetProperty("XAdd").GetValue(item, null);
                                            if (dataVarIdRef != null && dataVarIdRef.VarInfo == null)
                                            {
                                                DataVarId id = dataVarIdRef.VarID;

                                                if (prj != null && prj.PortVarsInfo.DataVars != null)
                                                {
                                                    int index = id.VID;
                                                    if (index >= 0 && index < prj.PortVarsInfo.DataVars.Count && index != DataVarId.NullID.VID && prj.PortVarsInfo.DataVars[index] != null)
                                                    {
                                                        dataVarIdRef.VarInfo = prj.PortVarsInfo.DataVars[index];
                                                    }
                                                    if (dataVarIdRef.VarInfo != null)
                                                    {
                                                        dataVarIdRef.GetType().GetProperty(nameof(DataVarIdRef.VarInfo)).SetValue(dataVarIdRef, dataVarIdRef.VarInfo, null);
                                                    }
                                                }
                                            }

                                            var yvarIdRef = (DataVarIdRef)item.GetType().GetProperty("YAdd").GetValue(item, null);
                                            if (yvarIdRef != null && yvarIdRef.VarInfo == null)
                                            {
                                                DataVarId id = yvarIdRef.VarID;

                                                if (prj != null && prj.PortVarsInfo.DataVars != null)
                                                {
                                                    int index = id.VID;
                                                    if (index >= 0 && index < prj.PortVarsInfo.DataVars.Count && index != DataVarId.NullID.VID && prj.PortVarsInfo.DataVars[index] != null)
                                                    {
                                                        yvarIdRef.VarInfo = prj.PortVarsInfo.DataVars[index];
                                                    }
                                                    if (yvarIdRef.VarInfo != null)
                                                    {
                                                        yvarIdRef.GetType().GetProperty(nameof(DataVarIdRef.VarInfo)).SetValue(yvarIdRef, yvarIdRef.VarInfo, null);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Reference lines of the XY chart each carry one reference,
                                // LineValueVar.
                                if (pType.FullName == "Hmi.Units.Component.XYLineChart.ReferenceLine[]")
                                {
                                    Array lines = (Array)p.GetValue(model, null);
                                    if (lines != null)
                                    {
                                        foreach (var item in lines)
                                        {
                                            var dataVarIdRef = (DataVarIdRef)item.GetType().GetProperty("LineValueVar").GetValue(item, null);


                                            if (dataVarIdRef != null && dataVarIdRef.VarInfo == null)
                                            {
                                                DataVarId id = dataVarIdRef.VarID;

                                                if (prj != null && prj.PortVarsInfo.DataVars != null)
                                                {
                                                    int index = id.VID;
                                                    if (index >= 0 && index < prj.PortVarsInfo.DataVars.Count && index != DataVarId.NullID.VID && prj.PortVarsInfo.DataVars[index] != null)
                                                    {
                                                        dataVarIdRef.VarInfo = prj.PortVarsInfo.DataVars[index];
                                                    }
                                                    if (dataVarIdRef.VarInfo != null)
                                                    {
                                                        dataVarIdRef.GetType().GetProperty(nameof(DataVarIdRef.VarInfo)).SetValue(dataVarIdRef, dataVarIdRef.VarInfo, null);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Sampling units are recursed into, so their own reference
                                // properties, including the channel lists below, are linked.
                                if (pType.FullName == typeof(List<DataSimpleUnit>).FullName)
                                {
                                    List<DataSimpleUnit> varIdRef = (List<DataSimpleUnit>)p.GetValue(model, null);
                                    if (varIdRef != null)
                                    {
                                        for (int i = 0; i < varIdRef.Count; i++)
                                        {
                                            ForeachClassProperties(varIdRef[i], prj);
                                        }
                                    }
                                }
                                // Each channel's ChannelVarId is linked through SetInfoValue,
                                // which applies the same rule as the inline branches.
                                if (pType.FullName == typeof(List<SimpleChannel>).FullName)
                                {
                                    List<SimpleChannel> varIdRef = (List<SimpleChannel>)p.GetValue(model, null);
                                    if (varIdRef != null)
                                    {
                                        for (int i = 0; i < varIdRef.Count; i++)
                                        {
                                            DataVarIdRef dataVarIdRef = varIdRef[i].ChannelVarId;

                                            SetInfoValue(prj, dataVarIdRef);
                                        }
                                    }
                                }
                                // State conditions and state actions, matched by type name, are
                                // walked recursively, whether they are single values or arrays.
                                if (pType.FullName == "Hmi.Units.Component.MultiPilotLamp.StateCondition")
                                {
                                    var value = p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeachClassProperties(value, prj);
                                    }
                                }
                                if (pType.FullName == "Hmi.Units.Component.MultiPilotLamp.StateCondition[]")
                                {
                                    Array value = (Array)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        foreach (var item in value)
                                        {
                                            ForeachClassProperties(item, prj);
                                        }
                                    }
                                }
                                if (pType.FullName == "Hmi.Units.Component.MultiStatusKeypad.StateAction[]")
                                {
                                    Array value = (Array)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        foreach (var item in value)
                                        {
                                            ForeachClassProperties(item, prj);
                                        }
                                    }
                                }
                                // A resource reference is linked only when its KeyVal is not empty
                                // and the key exists in the project's resource table.
                                if (pType.FullName == typeof(ResIdRef).FullName)
                                {
                                    ResIdRef resIdRef = (ResIdRef)p.GetValue(model, null);
                                    if (resIdRef != null && resIdRef.Item == null)
                                    {
                                        string id = resIdRef.KeyVal;
                                        if (!string.IsNullOrEmpty(id))
                                        {
                                            if (prj != null && prj.Resources != null && prj.Resources.Reses.ContainsKey(id))
                                            {
                                                resIdRef.Item = prj.Resources.Reses[id];
                                                if (resIdRef.Item != null)
                                                {
                                                    resIdRef.GetType().GetProperty(nameof(ResIdRef.Item)).SetValue(resIdRef, resIdRef.Item);
                                                }
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(ResIdRef[]).FullName)
                                {
                                    ResIdRef[] resIdRefs = (ResIdRef[])p.GetValue(model, null);

                                    foreach (var resIdRef in resIdRefs)
                                    {
                                        if (resIdRef != null && resIdRef.Item == null)
                                        {
                                            string id = resIdRef.KeyVal;
                                            if (!string.IsNullOrEmpty(id))
                                            {
                                                if (prj != null && prj.Resources != null && prj.Resources.Reses.ContainsKey(id))
                                                {
                                                    resIdRef.Item = prj.Resources.Reses[id];
                                                    if (resIdRef.Item != null)
                                                    {
                                                        resIdRef.GetType().GetProperty(nameof(ResIdRef.Item)).SetValue(resIdRef, resIdRef.Item);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(List<ResIdRef>).FullName)
                                {
                                    List<ResIdRef> resIdRefs = (List<ResIdRef>)p.GetValue(model, null);
                                    if (resIdRefs != null)
                                    {
                                        for (int i = 0; i < resIdRefs.Count; i++)
                                        {
                                            var resIdRef = resIdRefs[i];
                                            if (resIdRef != null && resIdRef.Item == null)
                                            {
                                                string id = resIdRef.KeyVal;
                                                if (!string.IsNullOrEmpty(id))
                                                {
                                                    if (prj != null && prj.Resources != null && prj.Resources.Reses.ContainsKey(id) && prj.Resources.Reses.ContainsKey(id))
                                                    {
                                                        resIdRef.Item = prj.Resources.Reses[id];
                                                        if (resIdRef.Item != null)
                                                        {
                                                            resIdRef.GetType().GetProperty(nameof(ResIdRef.Item)).SetValue(resIdRef, resIdRef.Item);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // For an image format, the inner reference's KeyVal is used first.
                                // If it is empty, the image format's own KeyVal is used, and the
                                // found item is stored on the inner reference.
                                if (pType.FullName == typeof(ImageFormat).FullName)
                                {
                                    ImageFormat resIdRef = (ImageFormat)p.GetValue(model, null);
                                    if (resIdRef != null)
                                    {
                                        var resResIdRef = resIdRef.ResIdRef;
                                        if (resResIdRef != null && resResIdRef.Item == null)
                                        {
                                            string id = resResIdRef.KeyVal;
                                            if (string.IsNullOrEmpty(id))
                                            {
                                                id = resIdRef.KeyVal;
                                            }
                                            if (!string.IsNullOrEmpty(id))
                                            {
                                                if (prj != null && prj.Resources != null && prj.Resources.Reses.ContainsKey(id) && prj.Resources.Reses.ContainsKey(id))
                                                {
                                                    resResIdRef.Item = prj.Resources.Reses[id];
                                                    if (resResIdRef.Item != null)
                                                    {
                                                        resResIdRef.GetType().GetProperty(nameof(ResIdRef.Item)).SetValue(resResIdRef, resResIdRef.Item);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(List<ImageFormat>).FullName)
                                {
                                    List<ImageFormat> resImages = (List<ImageFormat>)p.GetValue(model, null);
                                    if (resImages != null)
                                    {
                                        for (int i = 0; i < resImages.Count; i++)
                                        {
                                            var resIdRef = resImages[i].ResIdRef;
                                            if (resIdRef != null && resIdRef.Item == null)
                                            {
                                                string id = resIdRef.KeyVal;
                                                if (string.IsNullOrEmpty(id))
                                                {
                                                    id = resImages[i].KeyVal;
                                                }
                                                if (!string.IsNullOrEmpty(id))
                                                {
                                                    if (prj != null && prj.Resources != null && prj.Resources.Reses.ContainsKey(id) && prj.Resources.Reses.ContainsKey(id))
                                                    {
                                                        resIdRef.Item = prj.Resources.Reses[id];
                                                        if (resIdRef.Item != null)
                                                        {
                                                            resIdRef.GetType().GetProperty(nameof(ResIdRef.Item)).SetValue(resIdRef, resIdRef.Item);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Data-sampling properties are linked through their SimpleConfig,
                                // which in turn reaches the unit and channel lists above.
                                if (pType.FullName == typeof(ProjectDataSimple).FullName)
                                {
                                    ProjectDataSimple dataSimple = (ProjectDataSimple)p.GetValue(model, null);
                                    if (dataSimple != null)
                                    {
                                        SimpleConfig config = dataSimple.SimpleConfigProperty;
                                        if (config != null)
                                        {
                                            ForeachClassProperties(config, prj);
                                        }
                                    }
                                }
                                // For advanced functions, only each function's TrigSet is walked.
                                if (pType.FullName == typeof(List<BaseAdvanceFunction>).FullName)
                                {
                                    List<BaseAdvanceFunction> value = (List<BaseAdvanceFunction>)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        foreach (var item in value)
                                        {
                                            AdvanceFuncTrigSet set = item.TrigSet;
                                            if (set != null)
                                            {
                                                ForeachClassProperties(set, prj);
                                            }
                                        }
                                    }
                                }
                                // Operation-record, print and system-set objects are walked in
                                // full by the same method.
                                if (pType.FullName == typeof(OperationRecordSetUnit).FullName)
                                {
                                    OperationRecordSetUnit value = (OperationRecordSetUnit)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeachClassProperties(value, prj);
                                    }
                                }
                                if (pType.FullName == typeof(OperationRecordSetPrint).FullName)
                                {
                                    OperationRecordSetPrint value = (OperationRecordSetPrint)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeachClassProperties(value, prj);
                                    }
                                }
                                if (pType.FullName == typeof(PrintSetUnit).FullName)
                                {
                                    PrintSetUnit value = (PrintSetUnit)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeachClassProperties(value, prj);
                                    }
                                }
                                if (pType.FullName == typeof(GSysSet).FullName)
                                {
                                    GSysSet value = (GSysSet)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeachClassProperties(value, prj);
                                    }
                                }

                                // This list is matched by its full type name, including the
                                // assembly version, so a list of the same element type from a
                                // differently versioned assembly is not visited. Count and the
                                // indexer are read through reflection, and each element is walked.
                                if (pType.FullName == "System.Collections.Generic.List`1[[Hmi.Units.Component.FunctionKey.BaseFuncRes, Hmi.Units.Component, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null]]")
                                {
                                    Type listType = p.GetValue(model, null) != null ? p.GetValue(model, null).GetType() : null;
                                    if (listType != null)
                                    {
                                        int count = (int)listType.GetProperty("Count").GetValue(p.GetValue(model, null), null);
                                        for (int i = 0; i < count; i++)
                                        {
                                            ForeachClassProperties(listType.GetProperty("Item").GetValue(p.GetValue(model, null), new object[] { i }), prj);
                                        }
                                    }
                                }
                                if (pType.FullName == "Hmi.Units.Component.FunctionDomain.Operand")
                                {
                                    object value = p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeachClassProperties(value, prj);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Links one reference by the rule shared with ForeachClassProperties: only when VarInfo is
        /// null, prj and its DataVars are present, and VID selects a non-null entry other than the
        /// NullID value.
        /// </summary>
        private static void SetInfoValue(HMIProject_V3 prj, DataVarIdRef value)
        {
            if (value != null && value.VarInfo == null)
            {
                DataVarId id = value.VarID;

                if (prj != null && prj.PortVarsInfo.DataVars != null)
                {
                    int index = id.VID;
                    if (index >= 0 && index < prj.PortVarsInfo.DataVars.Count && index != DataVarId.NullID.VID && prj.PortVarsInfo.DataVars[index] != null)
                    {
                        value.VarInfo = prj.PortVarsInfo.DataVars[index];
                    }
                    if (value.VarInfo != null)
                    {
                        value.GetType().GetProperty(nameof(DataVarIdRef.VarInfo)).SetValue(value, value.VarInfo, null);
                    }
                }
            }
        }

        /// <summary>
        /// 为2.3.X.X版本修改为3.0.0.X时专用
        /// 更新项目中 完全 关联低版本CodeSys变量的属性值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        /// <param name="prj"></param>
        public static void ForeEachHandleCodeSysVarInfo<T>(T model, HMIProject_V3 prj = null)
        {
            // Walks the same property shapes as ForeachClassProperties, but only changes
            // references that already have VarInfo: a DBId of CodeSysDevice_2_3_5_X is rewritten
            // to the shared target member. prj is only passed on to the recursive calls.
            Type type = model.GetType();
            if (type != null)
            {
                var ps = type.GetProperties();
                if (ps != null)
                {
                    foreach (var p in ps)
                    {
                        if (p != null)
                        {
                            Type pType = p.PropertyType;

                            if (pType != null)
                            {
                                //兼容低版本变量（CodeSys 2.3.X.X D变量，模拟量）
                                if (pType.FullName == typeof(DataVarIdRef).FullName)
                                {
                                    DataVarIdRef dataVarIdRef = (DataVarIdRef)p.GetValue(model, null);
                                    if (dataVarIdRef != null &&
                                        dataVarIdRef.VarInfo != null &&
                                        dataVarIdRef.VarInfo.DBId == (int)DataBaseName.CodeSysDevice_2_3_5_X)
                                    {
                                        dataVarIdRef.VarInfo.DBId = (int)DataBaseName.WECON_PLC;
                                    }
                                }
                                if (pType.FullName == typeof(DataVarIdRef[]).FullName)
                                {
                                    DataVarIdRef[] dataVarIdRefs = (DataVarIdRef[])p.GetValue(model, null);

                                    foreach (var item in dataVarIdRefs)
                                    {
                                        if (item != null &&
                                            item.VarInfo != null &&
                                            item.VarInfo.DBId == (int)DataBaseName.CodeSysDevice_2_3_5_X)
                                        {
                                            item.VarInfo.DBId = (int)DataBaseName.WECON_PLC;
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(List<DataVarIdRef>).FullName)
                                {
                                    List<DataVarIdRef> dataVarIdRefs = (List<DataVarIdRef>)p.GetValue(model, null);
                                    if (dataVarIdRefs != null)
                                    {
                                        for (int i = 0; i < dataVarIdRefs.Count; i++)
                                        {
                                            var item = dataVarIdRefs[i];
                                            if (item != null &&
                                                item.VarInfo != null &&
                                                item.VarInfo.DBId == (int)DataBaseName.CodeSysDevice_2_3_5_X)
                                            {
                                                item.VarInfo.DBId = (int)DataBaseName.WECON_PLC;
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(TrigVar).FullName)
                                {
                                    TrigVar trigVar = (TrigVar)p.GetValue(model, null);
                                    if (trigVar != null)
                                    {
                                        DataVarIdRef varIdRef = trigVar.VarIdRef;
                                        if (varIdRef != null &&
                                            varIdRef.VarInfo != null &&
                                            varIdRef.VarInfo.DBId == (int)DataBaseName.CodeSysDevice_2_3_5_X)
                                        {
                                            varIdRef.VarInfo.DBId = (int)DataBaseName.WECON_PLC;
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(ManualOrVar).FullName)
                                {
                                    ManualOrVar manualOrVar = (ManualOrVar)p.GetValue(model, null);
                                    if (manualOrVar != null)
                                    {
                                        DataVarIdRef varIdRef = manualOrVar.VarIdRef;
                                        if (varIdRef != null &&
                                            varIdRef.VarInfo != null &&
                                            varIdRef.VarInfo.DBId == (int)DataBaseName.CodeSysDevice_2_3_5_X)
                                        {
                                            varIdRef.VarInfo.DBId = (int)DataBaseName.WECON_PLC;
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(NumOrVar).FullName)
                                {
                                    NumOrVar numOrVarIdRef = (NumOrVar)p.GetValue(model, null);
                                    if (numOrVarIdRef != null)
                                    {
                                        DataVarIdRef varIdRef = numOrVarIdRef.VarIdRef;
                                        if (varIdRef != null &&
                                            varIdRef.VarInfo != null &&
                                            varIdRef.VarInfo.DBId == (int)DataBaseName.CodeSysDevice_2_3_5_X)
                                        {
                                            varIdRef.VarInfo.DBId = (int)DataBaseName.WECON_PLC;
                                        }
                                    }
                                }
                                if (pType.FullName == "Hmi.Units.Component.XYLineChart.DataChanel[]")
                                {
                                    Array channels = (Array)p.GetValue(model, null);
                                    if (channels != null)
                                    {
                                        foreach (var item in channels)
                                        {
                                            var dataVarIdRef = (DataVarIdRef)item.GetType().GetProperty("XAdd").GetValue(item, null);
                                            if (dataVarIdRef != null &&
                                                dataVarIdRef.VarInfo != null &&
                                                dataVarIdRef.VarInfo.DBId == (int)DataBaseName.CodeSysDevice_2_3_5_X)
                                            {
                                                dataVarIdRef.VarInfo.DBId = (int)DataBaseName.WECON_PLC;
                                            }

                                            var yvarIdRef = (DataVarIdRef)item.GetType().GetProperty("YAdd").GetValue(item, null);
                                            if (yvarIdRef != null &&
                                                yvarIdRef.VarInfo != null &&
                                                yvarIdRef.VarInfo.DBId == (int)DataBaseName.CodeSysDevice_2_3_5_X)
                                            {
                                                yvarIdRef.VarInfo.DBId = (int)DataBaseName.WECON_PLC;
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == "Hmi.Units.Component.XYLineChart.ReferenceLine[]")
                                {
                                    Array lines = (Array)p.GetValue(model, null);
                                    if (lines != null)
                                    {
                                        foreach (var item in lines)
                                        {
                                            var dataVarIdRef = (DataVarIdRef)item.GetType().GetProperty("LineValueVar").GetValue(item, null);
                                            if (dataVarIdRef != null &&
                                                dataVarIdRef.VarInfo != null &&
                                                dataVarIdRef.VarInfo.DBId == (int)DataBaseName.CodeSysDevice_2_3_5_X)
                                            {
                                                dataVarIdRef.VarInfo.DBId = (int)DataBaseName.WECON_PLC;
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(List<DataSimpleUnit>).FullName)
                                {
                                    List<DataSimpleUnit> varIdRef = (List<DataSimpleUnit>)p.GetValue(model, null);
                                    if (varIdRef != null)
                                    {
                                        for (int i = 0; i < varIdRef.Count; i++)
                                        {
                                            ForeEachHandleCodeSysVarInfo(varIdRef[i], prj);
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(List<SimpleChannel>).FullName)
                                {
                                    List<SimpleChannel> varIdRef = (List<SimpleChannel>)p.GetValue(model, null);
                                    if (varIdRef != null)
                                    {
                                        for (int i = 0; i < varIdRef.Count; i++)
                                        {
                                            DataVarIdRef dataVarIdRef = varIdRef[i].ChannelVarId;
                                            if (dataVarIdRef != null &&
                                                dataVarIdRef.VarInfo != null &&
                                                dataVarIdRef.VarInfo.DBId == (int)DataBaseName.CodeSysDevice_2_3_5_X)
                                            {
                                                dataVarIdRef.VarInfo.DBId = (int)DataBaseName.WECON_PLC;
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == "Hmi.Units.Component.MultiPilotLamp.StateCondition")
                                {
                                    var value = p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeEachHandleCodeSysVarInfo(value, prj);
                                    }
                                }
                                if (pType.FullName == "Hmi.Units.Component.MultiPilotLamp.StateCondition[]")
                                {
                                    Array value = (Array)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        foreach (var item in value)
                                        {
                                            ForeEachHandleCodeSysVarInfo(item, prj);
                                        }
                                    }
                                }
                                if (pType.FullName == "Hmi.Units.Component.MultiStatusKeypad.StateAction[]")
                                {
                                    Array value = (Array)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        foreach (var item in value)
                                        {
                                            ForeEachHandleCodeSysVarInfo(item, prj);
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(ProjectDataSimple).FullName)
                                {
                                    ProjectDataSimple dataSimple = (ProjectDataSimple)p.GetValue(model, null);
                                    if (dataSimple != null)
                                    {
                                        SimpleConfig config = dataSimple.SimpleConfigProperty;
                                        if (config != null)
                                        {
                                            ForeEachHandleCodeSysVarInfo(config, prj);
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(List<BaseAdvanceFunction>).FullName)
                                {
                                    List<BaseAdvanceFunction> value = (List<BaseAdvanceFunction>)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        foreach (var item in value)
                                        {
                                            AdvanceFuncTrigSet set = item.TrigSet;
                                            if (set != null)
                                            {
                                                ForeEachHandleCodeSysVarInfo(set, prj);
                                            }
                                        }
                                    }
                                }
                                if (pType.FullName == typeof(OperationRecordSetUnit).FullName)
                                {
                                    OperationRecordSetUnit value = (OperationRecordSetUnit)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeEachHandleCodeSysVarInfo(value, prj);
                                    }
                                }
                                if (pType.FullName == typeof(OperationRecordSetPrint).FullName)
                                {
                                    OperationRecordSetPrint value = (OperationRecordSetPrint)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeEachHandleCodeSysVarInfo(value, prj);
                                    }
                                }
                                if (pType.FullName == typeof(PrintSetUnit).FullName)
                                {
                                    PrintSetUnit value = (PrintSetUnit)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeEachHandleCodeSysVarInfo(value, prj);
                                    }
                                }
                                if (pType.FullName == typeof(GSysSet).FullName)
                                {
                                    GSysSet value = (GSysSet)p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeEachHandleCodeSysVarInfo(value, prj);
                                    }
                                }
                                if (pType.FullName == "System.Collections.Generic.List`1[[Hmi.Units.Component.FunctionKey.BaseFuncRes, Hmi.Units.Component, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null]]")
                                {
                                    Type listType = p.GetValue(model, null) != null ? p.GetValue(model, null).GetType() : null;
                                    if (listType != null)
                                    {
                                        int count = (int)listType.GetProperty("Count").GetValue(p.GetValue(model, null), null);
                                        for (int i = 0; i < count; i++)
                                        {
                                            ForeEachHandleCodeSysVarInfo(listType.GetProperty("Item").GetValue(p.GetValue(model, null), new object[] { i }), prj);
                                        }
                                    }
                                }
                                if (pType.FullName == "Hmi.Units.Component.FunctionDomain.Operand")
                                {
                                    object value = p.GetValue(model, null);
                                    if (value != null)
                                    {
                                        ForeEachHandleCodeSysVarInfo(value, prj);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 保存单个文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="diectoryName"> 文件夹名 </param>
        /// <param name="fileName">文件名</param>
        /// <param name="obj">对象内容</param>
        public void SerializeSingeFile<T>(string diectoryName, string fileName, T obj)
        {
            // Writes obj as JSON to TemporaryPrjPath\directory\file. Save uses it for the context
            // and pages files, while Load reads those from the path it is given.
            string filepath = $"{Path.Combine(HMIBaseTool.Ins.Env.TemporaryPrjPath, diectoryName, fileName)}";

            jsonHelper.SaveJson(filepath, obj);
        }


        /// <summary>
        /// 将所有画面保存为物理文件
        /// </summary>
        /// <param name="Screens"></param>
        /// <param name="FilePath"></param>
        public void SerializePageScreens(List<SortedList<int, HMIWindow>> Screens, string FilePath)
        {
            // Writes every window whose ID is in the changed-page registry, and every window whose
            // file is missing. It then deletes files of changed pages that no longer exist, and
            // any file in the directory whose name is not a current window ID. A leftover "12.tmp"
            // is therefore deleted too, since it is not a valid ID. Deletion errors are logged,
            // and the method goes on to the next file.
            string dirPath = Path.Combine(HMIBaseTool.Ins.Env.TemporaryPrjPath, FilePath);
            
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
                LoggingService.Info($"创建目录: {dirPath}");
            }

            // 1. 收集所有有效的页面ID
            var validWinIds = new HashSet<int>();
            foreach (var screenGroup in Screens)
            {
                foreach (var window in screenGroup.Values)
                {
                    validWinIds.Add(window.WinId);
                }
            }
            LoggingService.Info($"有效页面ID: {string.Join(",", validWinIds)}");

            // 2. 序列化需要保存的窗体
            var changedPages = ProjectManager.Ins.GetChangedPages();
            foreach (var screenGroup in Screens)
            {
                foreach (var window in screenGroup.Values)
                {
                    // Window 25900 is never written by the full save. Its ID still counts as
                    // valid, so an existing file with that name is not deleted.
                    if (window.WinId == 25900) 
                    {
                        continue;
                    }

                    string filePath = Path.Combine(dirPath, window.WinId.ToString());
                    bool fileExists = File.Exists(filePath);
                    
                    if (changedPages.Contains(window.WinId) || !fileExists)
                    {
                        LoggingService.Info($"保存页面 {window.WinId} (变更:{changedPages.Contains(window.WinId)}, 存在:{fileExists})");
                        SerializeWithStream(window, filePath);
                        // The page is unregistered once SerializeWithStream returns. That method
                        // rethrows its exceptions, so this line runs only when the file was
                        // written. A second save in a row writes nothing for a written page.
                        ProjectManager.Ins.UnRegisterChangedPage(window.WinId);
                    }
                }
            }

            // 3. 收集需要删除的文件
            var filesToDelete = new List<string>();
            // Window IDs turned into strings, to compare with file names in the directory, where
            // each file is named by its bare WinId.
            var validFileNames = new HashSet<string>(validWinIds.Select(id => id.ToString()));

            // 3.1 收集变更列表中需要删除的文件（例如页面被删除的情况）
            foreach (var winId in changedPages)
            {
                if (!validWinIds.Contains(winId))
                {
                    string filePath = Path.Combine(dirPath, winId.ToString());
                    if (File.Exists(filePath))
                    {
                        filesToDelete.Add(filePath);
                        LoggingService.Info($"标记待删除(变更移除): {filePath}");
                    }
                }
            }

            // 3.2 收集所有无效文件
            foreach (string filePath in Directory.EnumerateFiles(dirPath))
            {
                try
                {
                    // 文件名就是ID
                    string fileName = Path.GetFileName(filePath);

                    // Files already marked by the changed-page step are skipped, so no path is
                    // listed twice.
                    if (filesToDelete.Contains(filePath)) continue;
                    if (!validFileNames.Contains(fileName))
                    {
                        filesToDelete.Add(filePath);
                        LoggingService.Info($"标记待删除(无效文件): {filePath}");

                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error($"处理文件时出错: {filePath}, {ex.Message}");
                }
            }

            // 4. 执行实际删除操作
            foreach (string filePath in filesToDelete)
            {
                try
                {
                    File.Delete(filePath);
                    LoggingService.Info($"已删除: {filePath}");
                }
                catch (Exception ex)
                {
                    LoggingService.Error($"删除文件失败: {filePath}, {ex.Message}");
                }
            }
        }

        private void SerializeWithStream(HMIWindow obj, string path)
        {
            // Writes to path+".tmp" first, then deletes the target and moves the temporary file
            // into its place. Between the delete and the move no file exists at the target. If
            // serialization fails, the target file is left as it was.
            string tempPath = path + ".tmp";
            try
            {
                // 使用临时文件进行序列化
                using (FileStream fs = new FileStream(tempPath, FileMode.Create))
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    // Pages are written with the $type names (TypeNameHandling.Auto) that
                    // JsonHelper.LoadDir reads them back with, so each shape keeps its kind.
                    // SaveSingle writes the same kind of file through VersionJsonConvertrer
                    // instead.
                    JsonSerializer serializer = new JsonSerializer { TypeNameHandling = TypeNameHandling.Auto };
                    serializer.Formatting = Formatting.Indented;
                    serializer.Serialize(sw, obj);
                }

                // 删除已存在的目标文件
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                // 替换原文件
                File.Move(tempPath, path);
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown, so the caller sees that the page was not
                // written.
                LoggingService.Error($"序列化失败: {path}, {ex.Message}");
                // 清理可能存在的临时文件
                try { File.Delete(tempPath); } catch (Exception e) { LoggingService.Error(e.StackTrace); }
                throw;
            }
        }

        /// <summary>
        /// Fills every table ID and row ID of -1 with the smallest free one. usedId is a deferred
        /// query that GetId evaluates on each call, so IDs assigned earlier in the loop are
        /// counted. For example, tables [0, -1, 2, -1] become [0, 1, 2, 3].
        /// </summary>
        private void ConvertDataTable(ProjectDataTables tables)
        {
            var stringDT = tables.StrLabelDT;
            for (int idx1 = 0; idx1 < stringDT.StrLabelTBs.Count; idx1++)
            {
                var table = stringDT.StrLabelTBs[idx1];
                if (table.TableId == -1)
                {
                    var usedId = stringDT.StrLabelTBs.Where(n => n.TableId != -1).Select(n => n.TableId);
                    //获取可用的tableId
                    table.TableId = GetId(usedId);

                }
                for (int idx2 = 0; idx2 < table.Rows.Count; idx2++)
                {
                    if (table.Rows[idx2].RowId == -1)
                    {
                        var usedId = table.Rows.Where(n => n.RowId != -1).Select(n => n.RowId);
                        //获取可用的rowId
                        table.Rows[idx2].RowId = GetId(usedId);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 for no used IDs. Otherwise it returns the smallest value from 0 to the maximum
        /// that is not in use, or the maximum plus 1 when all of them are taken. {0, 2} gives 1,
        /// and {0, 1, 2} gives 3.
        /// </summary>
        private int GetId(IEnumerable<int> usedIds)
        {

            if (usedIds == null || usedIds.Count() == 0) { return 0; }
            int max = usedIds.Max();
            var n = Enumerable.Range(0, max + 1).Except(usedIds);
            if (n.Count() == 0) { return max + 1; }
            return n.Min();


        }

        /// <summary>
        /// Saves one window with VersionJsonConvertrer, directly to its file with no temporary
        /// copy, and then collects and saves the whole project's resources. The page is removed
        /// from the changed-page registry only after both steps. Nothing happens for window 25900,
        /// for a project that is not HMIProject_V3, or for an ID found in no screen list.
        /// </summary>
        public void SaveSingle(object project, int winId)
        {
            if (winId == 25900) //结果上面已经判断，这里理论不会发生
            {
                return;
            }

            HMIProject_V3 prj = project as HMIProject_V3;
            if (prj == null)
            {
                return;
            }

            string dirPath = Path.Combine(HMIBaseTool.Ins.Env.TemporaryPrjPath, "PageScreens");
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            // Takes the first screen list that contains the ID. The ?[winId] indexer is reached
            // only for a list that holds the key, so it cannot throw KeyNotFoundException.
            var window = prj.Pages.Screens.Find(x => x.Keys.Contains(winId))?[winId];

            if (window != null)
            {
                // 1=>保存画面objWin
                string filePath = Path.Combine(dirPath, window.WinId.ToString());

                SaveByJsonUseVersionConverter(window, filePath);

                // 2.保存资源
                ResourceGroup resGroup = new ResourceGroup(prj);
                resGroup.SoloveOriginalFileJson();
                resGroup.SaveResource();

                ProjectManager.Ins.UnRegisterChangedPage(window.WinId);

                LoggingService.Info($"Save single page , ID:{window.WinId}");
            }
        }

        /// <summary>
        /// The shape of the context file. The parameterless constructor is used for
        /// deserialization. The project constructor shares every part by reference, except that a
        /// null scanner or extend config is replaced by a new default that is not written back to
        /// the project.
        /// </summary>
        [Serializable]
        public class ContextGroup : BaseProjectGroup
        {
            public ProjectInfo Info { get; set; }
            public ProjectDataTables DataTables { get; set; }
            public ProjectMacros Macros { get; set; }
            public ProjectSetting Setting { get; set; }
            public ProjectPortVarsInfo PortVarsInfo { get; set; }
            public ProjectDevice projectDevice { get; set; }
            public ProjectSystemSet SystemSet { get; set; }
            public ProjectScannerConfig ScannerConfig { get; set; }
            public ProjectExtendConfig ExtendConfig { get; set; }
            public int Ver = 3;

            public ContextGroup() : base(HMIProject_V3.Version)
            {
            }

            public ContextGroup(HMIProject_V3 prj) : base(HMIProject_V3.Version)
            {
                Info = prj.Info;
                DataTables = prj.DataTables;
                Macros = prj.Macros;
                Setting = prj.Setting;
                PortVarsInfo = prj.PortVarsInfo;
                projectDevice = prj.projectDevice;
                SystemSet = prj.SystemSet;
                ScannerConfig = prj.ScannerConfig ?? new ProjectScannerConfig();
                ExtendConfig = prj.ExtendConfig == null ? new ProjectExtendConfig() : prj.ExtendConfig;
            }
        }

        /// <summary>
        /// Reads and writes the resource description and the original files under
        /// TemporaryPrjPath\Resource. Saving needs the project constructor, because collecting
        /// original files walks the project's windows.
        /// </summary>
        [Serializable]
        public class ResourceGroup : BaseProjectGroup
        {
            /// <summary>
            /// The resource folder name, the extension of original-file entries and the name of the
            /// description file. projectResourceLastName has the same value as
            /// originalFileLastName.
            /// </summary>
            public static string resourceDirectioryName = "Resource";
            public static string originalFileLastName = ".xof";
            public static string ProjectResourceName = "ProjectResource.xre";
            public static string projectResourceLastName = ".xof";

            /// <summary>
            /// Set only by the project constructor. SoloveOriginalFileJson, and ToJson through it,
            /// read it, so a group made with the parameterless constructor cannot collect files.
            /// </summary>
            private HMIProject_V3 project;
            public string OtherJson;
            public ProjectResources Resources { get; set; }
            public int Ver = 3;
            /// <summary>
            /// Maps the full path of each .xof file to the OriginalFile it should hold. It is only
            /// ever added to, and SaveResource treats every .xof file not listed as unused. Keys
            /// are compared with FileInfo.FullName by exact string comparison.
            /// </summary>
            public Dictionary<string, OriginalFile> JsonDic = new Dictionary<string, OriginalFile>();

            public ResourceGroup() : base(HMIProject_V3.Version)
            {
            }

            public ResourceGroup(HMIProject_V3 prj) : base(HMIProject_V3.Version)
            {
                Resources = prj.Resources;
                project = prj;
            }

            //读取资源描述文件
            public void LoadResourcesJsonData(string path)
            {
                // Reads the description with a plain JsonSerializer, without type-name handling,
                // and replaces Resources with the result.
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                using (JsonReader reader = new JsonTextReader(new StreamReader(fs)))
                {
                    Resources = new JsonSerializer().Deserialize<ProjectResources>(reader);
                }
            }

            //读取原始文件
            public void LoadOriginalFile(ref Dictionary<string, OriginalFile> originalFiles, string path)
            {
                // Creates the dictionary when null. It then reads every *.xof file in
                // TemporaryPrjPath+path and adds it under its Hash. A second file with the same
                // hash makes Add throw, and a missing directory makes GetFiles throw.
                if (originalFiles == null)
                {
                    originalFiles = new Dictionary<string, OriginalFile>();
                }
                DirectoryInfo dir = new DirectoryInfo(HMIBaseTool.Ins.Env.TemporaryPrjPath + path);
                foreach (FileInfo file in dir.GetFiles("*" + originalFileLastName))
                {
                    OriginalFile originalFile = null;
                    LoadByJson(ref originalFile, file.FullName);
                    originalFiles.Add(originalFile.Hash, originalFile);
                }
            }

            /// <summary>
            /// True only when the text from the last dot equals lastname exactly: "a.xof" matches
            /// ".xof", while "a.XOF" and "a" do not.
            /// </summary>
            private bool CheckFileName(FileInfo fileInfo, string lastname)
            {
                int idx = fileInfo.Name.LastIndexOf('.');
                if (idx == -1)
                {
                    return false;
                }
                if (fileInfo.Name.Substring(idx) != lastname)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Collects the original files first and then serializes Resources with
            /// TypeNameHandling.Auto. The result is kept in OtherJson and also returned.
            /// </summary>
            public override string ToJson()
            {
                SoloveOriginalFileJson();
                OtherJson = JsonConvert.SerializeObject(Resources, Formatting.Indented, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto });
                return OtherJson;
            }

            //收集需要保存的原始文件
            public void SoloveOriginalFileJson()
            {
                // Fills JsonDic from three places: the resources referenced by shapes on every
                // window, the WAV sound items of alarm configs, and the unicode text file named in
                // the system settings. When no unicode hash is set, only that last step is
                // skipped.
                for (int i = 0; i < project.Pages.Screens.Count; i++)
                {
                    foreach (int winId in project.Pages.Screens[i].Keys)
                    {
                        HMIWindow window = project.Pages.Screens[i][winId];
                        SaveSingleOriginalFileJson(window);
                    }
                }

                var wavItems = ProjectControl.Instance.ProjectAlarmControl.GetAlarmConfig().ConfigInfoLst
                    .Where(n => !n.SoundRes.IsEmpty && n.SoundRes.Item is WavProjectResourceItem)
                    .Select(n => n.SoundRes.Item as WavProjectResourceItem)
                    .ToList();
                // A sound file is listed only when the resource DAO finds an original file for its
                // hash. The value stored is the entry from Resources.OriginalFiles under that
                // hash.
                foreach (WavProjectResourceItem wav in wavItems)
                {
                    OriginalFile originalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(wav.FileHash);
                    if (originalFile != null)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("{0}\\{1}\\OriginalFiles\\{2}{3}", HMIBaseTool.Ins.Env.TemporaryPrjPath, resourceDirectioryName, originalFile.Hash, originalFileLastName);
                        if (!JsonDic.ContainsKey(sb.ToString()))
                        {
                            JsonDic.Add(sb.ToString(), Resources.OriginalFiles[wav.FileHash]);
                        }
                    }
                }

                string unicodeTextHash = ProjectControl.Instance.ProjectSystemSetControl.GetSystemSetUnit().UnicodeTextHash;
                if (string.IsNullOrEmpty(unicodeTextHash))
                {
                    return;
                }
                OriginalFile unicodeFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(unicodeTextHash);
                if (unicodeFile != null)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("{0}\\{1}\\OriginalFiles\\{2}{3}", HMIBaseTool.Ins.Env.TemporaryPrjPath, resourceDirectioryName, unicodeTextHash, originalFileLastName);
                    if (!JsonDic.ContainsKey(sb.ToString()))
                    {
                        JsonDic.Add(sb.ToString(), unicodeFile);
                    }
                }
            }

            public void SaveSingleOriginalFileJson(HMIWindow window)
            {
                // Shapes inside a UnionShape are handled one level deep, in place of the union
                // itself.
                foreach (BaseShape shape in window.shapes)
                {
                    if (shape is UnionShape union)
                    {
                        foreach (BaseShape subShape in union.shapes)
                        {
                            CollectShapeOriginalFiles(subShape);
                        }
                        continue;
                    }
                    CollectShapeOriginalFiles(shape);
                }
            }

            private void CollectShapeOriginalFiles(BaseShape shape)
            {
                // Shapes without CallInitVarManagerList have no resource list and are skipped.
                // That method refreshes ResGroupInfo, and each non-empty reference whose item has
                // a FileHash present in OriginalFiles adds its .xof path to JsonDic once.
                Type shapeType = shape.GetType();
                MethodInfo initMethod = shapeType.GetMethod("CallInitVarManagerList");
                if (initMethod == null)
                {
                    return;
                }
                // The canvas's repaint clears and refills these lists under the shape's lockResObj
                // (CallInitVarManagerList); the save reads them under the same lock.
                lock (initMethod.DeclaringType.GetField("lockResObj", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shape))
                {
                    initMethod.Invoke(shape, null);
                    ResGroupInfo resGroupInfo = shapeType.GetProperty("ResGroupInfo").GetValue(shape) as ResGroupInfo;
                    foreach (ResIdRef resIdRef in resGroupInfo.Reses)
                    {
                        if (resIdRef.IsEmpty)
                        {
                            continue;
                        }
                        ProjectResourceItem item = resIdRef.Item;
                        if (!string.IsNullOrEmpty(item.FileHash) && Resources.OriginalFiles.ContainsKey(item.FileHash))
                        {
                            OriginalFile originalFile = Resources.OriginalFiles[item.FileHash];
                            string filePath = HMIBaseTool.Ins.Env.TemporaryPrjPath + "\\" + resourceDirectioryName + "\\OriginalFiles\\" + originalFile.Hash + originalFileLastName;
                            if (!JsonDic.ContainsKey(filePath))
                            {
                                JsonDic.Add(filePath, Resources.OriginalFiles[item.FileHash]);
                            }
                        }
                    }
                }
            }

            //保存资源
            public void SaveResource()
            {
                // The description file is always deleted and rewritten. .xof files not in JsonDic
                // are deleted, with the extension compared in lower case; an IOException there is
                // logged and the next file is tried. A listed file is written only when it does
                // not exist yet, so an existing .xof is never rewritten.
                string resourceDir = HMIBaseTool.Ins.Env.TemporaryPrjPath + "\\" + resourceDirectioryName;
                if (!Directory.Exists(resourceDir))
                {
                    Directory.CreateDirectory(resourceDir);
                }
                string resourceFile = resourceDir + "\\" + ProjectResourceName;
                File.Delete(resourceFile);
                SaveObj(Resources, resourceFile);

                string originalDir = HMIBaseTool.Ins.Env.TemporaryPrjPath + "\\" + resourceDirectioryName + "\\OriginalFiles";
                if (!Directory.Exists(originalDir))
                {
                    Directory.CreateDirectory(originalDir);
                }
                DirectoryInfo dir = new DirectoryInfo(originalDir);
                // EnumerateFiles is deferred, so the existence check in the second loop reads the
                // directory again after the deletions.
                IEnumerable<FileInfo> files = dir.EnumerateFiles();
                //删除不再使用的原始文件
                foreach (FileInfo file in files)
                {
                    try
                    {
                        if (file.Extension.ToLower().Equals(originalFileLastName) && !JsonDic.Keys.Contains(file.FullName))
                        {
                            file.Delete();
                        }
                    }
                    catch (IOException ex)
                    {
                        LoggingService.Error(ex.ToString());
                    }
                }

                //保存尚不存在的原始文件
                foreach (var item in JsonDic)
                {
                    var existFiles = files.Where(x => x.FullName.Equals(item.Key));
                    bool exists = existFiles != null && existFiles.Count() > 0;
                    if (!exists)
                    {
                        SaveObj(item.Value, item.Key);
                    }
                }
            }
        }

        /// <summary>
        /// The shape of the pages file. The project constructor shares the project's Pages by
        /// reference, and the parameterless one is used for deserialization.
        /// </summary>
        [Serializable]
        public class PagesGroup : BaseProjectGroup
        {
            public ProjectPages Pages { get; set; }
            public int Ver = 3;

            public PagesGroup() : base(HMIProject_V3.Version)
            {
            }

            public PagesGroup(HMIProject_V3 prj) : base(HMIProject_V3.Version)
            {
                Pages = prj.Pages;
            }
        }
    }
}
