/*
 * Places data-sampling units into the project's shared sampling configuration and repairs the
 * variables they reference. HandleDataSimple either copies grouping from a matching existing unit
 * or assigns a group and slot from a colon-separated key. For a new unit it then rebinds
 * variables, names channels and appends it to the config lists. Rebinding runs through
 * GetDataSimpleVarsAndHandle, which walks an object's public properties by reflection and hands
 * each DataVarIdRef it reaches to HandleDataSimpleDatavar. ReUpdataChannel and ReCheckChannelAddr
 * place continuous channels at consecutive register addresses, and two standalone helpers set
 * double buffering and locate a colored box in a mask image.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.Project.Var.Trig;

namespace Hmi.Units.Component
{
    public partial class PartHelper
    {
        /// <summary>
        /// 将控件设置成双缓冲(该属性是该类继承的)
        /// </summary>
        /// <param name="control"></param>
        public static void SetDoubleBuffered(System.Windows.Forms.Control control)
        {
            // DoubleBuffered is protected on Control, so it can only be set through reflection
            // with NonPublic; GetProperty returns inherited protected members, and if it still
            // returns null the SetValue call throws.
            Type dgvType = control.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(control, true, null);
        }
        /// <summary>
        /// 计算框在掩码图片中的区域
        /// </summary>
        /// <param name="maskbitmap">掩码图片</param>
        /// <param name="c">8个像素中的掩码颜色</param>
        /// <returns>返回掩码图片中与掩码颜色匹配的矩形区域</returns>
        public static Rectangle CaculateMaskRectangle(Bitmap maskbitmap,Color c)
        {
            bool captureback = false; //是否已拾取背景
            Point point;//矩形起始点
            point = new Point();
            Size size;//矩形Size
            // Scans rows top to bottom and each row left to right; the first pixel equal in all
            // four ARGB channels becomes the top-left corner, and both loops stop there.
            for (int j = 0; j<maskbitmap.Height; j++)
            {
                for (int i = 0; i < maskbitmap.Width; i++)
                {
                    Color cImg = maskbitmap.GetPixel(i, j);
                    if (cImg.A == c.A && cImg.R == c.R && cImg.G == c.G && cImg.B == c.B)
                    {
                        point.X = i; point.Y = j; captureback = true;
                        break;
                    }
                }
                if(captureback)
                { break; }
            }

            // Width is measured only along the corner's row, up to the first mismatching pixel, so
            // the result fits a solid box. If the run reaches the right edge the width is Width -
            // X: with Width 10 and X 7, pixels 7, 8 and 9 matching gives 3. If no pixel matched at
            // all, the corner stays (0,0), that pixel mismatches, and the width is 0.
            size = new Size();
            for (int xTmp=point.X;xTmp<maskbitmap.Width;xTmp++)
            {
                Color cImg = maskbitmap.GetPixel(xTmp, point.Y);
                if (cImg.A != c.A || cImg.R != c.R || cImg.G != c.G || cImg.B != c.B)
                {
                    size.Width = xTmp - point.X;break;
                }
                else
                {
                    if (xTmp == maskbitmap.Width - 1&&size.Width==0)
                        size.Width = maskbitmap.Width - point.X;
                }
            }
            // Height is measured the same way, but only down the corner's column; with no matching
            // pixel it is also 0, giving an empty rectangle at (0,0).
            for (int yTmp=point.Y;yTmp<maskbitmap.Height;yTmp++)
            {
                Color cImg = maskbitmap.GetPixel(point.X, yTmp);
                if (cImg.A != c.A || cImg.R != c.R || cImg.G != c.G || cImg.B != c.B)
                {
                    size.Height = yTmp - point.Y; break;
                }
                else
                {
                    if (yTmp == maskbitmap.Height - 1&&size.Height==0)
                        size.Height = maskbitmap.Height - point.Y;
                }
            }
            Rectangle rectangle;
            rectangle = new Rectangle(point,size);
            return rectangle;
        }

        /// <summary>
        /// The key must split on ':' into at least three parts: a group alias containing its
        /// number, an axis name and a numeric axis id. Otherwise the indexing or Convert.ToInt32
        /// throws, but only when no matching unit exists.
        /// </summary>
        public static void HandleDataSimple(string key,DataSimpleUnit needHandle)
        {
            SimpleConfig config = ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig();
            DataSimpleUnit unit = null;
            // Takes the first configured unit that equals the incoming one apart from group and
            // slot numbers.
            foreach (DataSimpleUnit unitTmp in config.DataSimpleUintsLst)
            {
                if (needHandle.CmpWithOutGroupAndNo(unitTmp))
                {
                    unit = unitTmp;
                    break;
                }
            }
            // A match only copies its group name, group label and slot onto the unit and its
            // channels. The unit is not added to the config and its variables are left as they
            // are.
            if(unit !=null)//相同类型的数采
            {
                needHandle.SimpleGroupName = unit.SimpleGroupName;
                needHandle.SimpleGroup = unit.SimpleGroup;
                needHandle.SimpleGroupNo = unit.SimpleGroupNo;
                foreach (SimpleChannel channel in needHandle.ChannelSetLst)
                {
                    channel.SimpleGroupName = unit.SimpleGroupName;
                    channel.SimpleGroupNo = unit.SimpleGroupNo;
                }
            }
            else
            {
                string[] sArray = key.Split(':');
                //组名alais
                int groupOld = GetIntInString(sArray[0]);
                //轴号名
                string groupNo = sArray[1];
                //轴号id
                int no = Convert.ToInt32(sArray[2]);
                // Existing groups are found by comparing FixNo with the localized "第{0}组" label
                // built from the number in the key's first part.
                int findIndex = config.EditGroupNames.FindIndex(t => t.FixNo == string.Format(LanguageHelper.Ins.GetValueFromText("第{0}组"),groupOld));
                if(findIndex ==-1)//加入新的组名和轴号
                {
                    if(config.EditGroupNames.Count>0)
                    {
                        // The new group number is one past the number read from the last group
                        // entry's label, or 0 when that last entry is the "全部" entry. For example,
                        // a last entry labelled as group 2 yields group 3, and the unit becomes
                        // slot 0 in it.
                        int likyOld = config.EditGroupNames[config.EditGroupNames.Count-1].FixNo== LanguageHelper.Ins.GetValueFromText("全部") ? 0: GetIntInString(config.EditGroupNames[config.EditGroupNames.Count - 1].FixNo)+1;
                        needHandle.SimpleGroupName = likyOld;
                        needHandle.SimpleGroup = string.Format(LanguageHelper.Ins.GetValueFromText("第{0}组"), likyOld)+":"+ groupNo;
                        needHandle.SimpleGroupNo = 0;
                        foreach (SimpleChannel channel in needHandle.ChannelSetLst)
                        {
                            channel.SimpleGroupName = likyOld;
                            channel.SimpleGroupNo = 0;
                        }
                        //处理连续变量 的效验
                        if(needHandle.IsContinueAddr)
                        {
                            DataVarIdRef varFix = needHandle.ReadAddrVarId;
                            bool find = HandleDataSimpleDatavar(varFix);//设备是否找到 并处理变量
                            if (!varFix.IsEmpty && !find)//有错误地址才触发连续地址更新
                            {
                                ReUpdataChannel(varFix.VarInfo, needHandle.ChannelSetLst.FindAll(t=>t.IsContinue==needHandle.IsContinueAddr));
                            }
                        }
                        // Variables and channel names are fixed before the unit is added, so the
                        // config never holds the unit with unresolved references.
                        GetDataSimpleVarsAndHandle(needHandle);
                        HandleChannelName(needHandle);
                        config.EditGroupNames.Add(new SimpleGroupEdit(string.Format(LanguageHelper.Ins.GetValueFromText("第{0}组"), likyOld),groupNo));
                        config.DataSimpleUintsLst.Add(needHandle);
                    }
                    else
                    {
                        // With no group entries yet, the unit becomes group 0, slot 0. The
                        // "全部"/"All" entry is added before group 0, so it sits first in
                        // EditGroupNames.
                        needHandle.SimpleGroupName = 0;
                        needHandle.SimpleGroup = string.Format(LanguageHelper.Ins.GetValueFromText("第{0}组"), 0)+":"+ groupNo;
                        needHandle.SimpleGroupNo = 0;
                        foreach (SimpleChannel channel in needHandle.ChannelSetLst)
                        {
                            channel.SimpleGroupName = 0;
                            channel.SimpleGroupNo = 0;
                        }
                        //处理连续变量 的效验
                        if (needHandle.IsContinueAddr)
                        {
                            DataVarIdRef varFix = needHandle.ReadAddrVarId;
                            bool find = HandleDataSimpleDatavar(varFix);//设备是否找到 并处理变量
                            if (!varFix.IsEmpty && !find)//有错误地址才触发连续地址更新
                            {
                                ReUpdataChannel(varFix.VarInfo, needHandle.ChannelSetLst.FindAll(t => t.IsContinue == needHandle.IsContinueAddr));
                            }
                        }
                        GetDataSimpleVarsAndHandle(needHandle);
                        HandleChannelName(needHandle);
                        config.EditGroupNames.Add(new SimpleGroupEdit(LanguageHelper.Ins.GetValueFromText("全部"), "All"));
                        config.EditGroupNames.Add(new SimpleGroupEdit(string.Format(LanguageHelper.Ins.GetValueFromText("第{0}组"), 0), groupNo));
                        config.DataSimpleUintsLst.Add(needHandle);
                    }
                }
                else//找到组名alais
                {
                    // Collects the units already in the key's group and orders them by slot, so
                    // they can be re-appended in order.
                    List<DataSimpleUnit> unitsLst = config.DataSimpleUintsLst.FindAll(t => t.SimpleGroupName == groupOld);//相同组的数采器
                    unitsLst.Sort((x,y)=>x.SimpleGroupNo.CompareTo(y.SimpleGroupNo));
                    // The new slot is the member count: a group holding slots 0, 1 and 2 gives
                    // slot 3.
                    int lastOld = unitsLst.Count;

                    needHandle.SimpleGroupNo = lastOld;
                    foreach (SimpleChannel channel in needHandle.ChannelSetLst)
                    {
                        channel.SimpleGroupNo = lastOld;
                    }
                    //处理连续变量 的效验
                    if (needHandle.IsContinueAddr)
                    {
                        DataVarIdRef varFix = needHandle.ReadAddrVarId;
                        bool find = HandleDataSimpleDatavar(varFix);//设备是否找到 并处理变量
                        if (!varFix.IsEmpty && !find)//有错误地址才触发连续地址更新
                        {
                            ReUpdataChannel(varFix.VarInfo, needHandle.ChannelSetLst.FindAll(t => t.IsContinue == needHandle.IsContinueAddr));
                        }
                    }
                    GetDataSimpleVarsAndHandle(needHandle);
                    HandleChannelName(needHandle);
                    // Removes the group's members and re-appends them in slot order with the new
                    // unit last, leaving the group together at the end of DataSimpleUintsLst.
                    config.DataSimpleUintsLst.RemoveAll(t => unitsLst.Contains(t));
                    unitsLst.Add(needHandle);
                    config.DataSimpleUintsLst.AddRange(unitsLst);
                }
            }
        }
        /// <summary>
        /// 处理通道的名字
        /// </summary>
        /// <param name="unit"></param>
        public static void HandleChannelName(DataSimpleUnit unit)
        {
            //处理通道的名字
            List<SimpleChannel> list = unit.ChannelSetLst;
            // Only unnamed channels are renamed. The base name is the localized "通道" plus the
            // channel number, and suffixes _1, _2 and so on are tried until the name is unique in
            // the list.
            for (int i = 0; i < list.Count; i++)//处理通道名
            {
                SimpleChannel channel = list[i];
                if(string.IsNullOrEmpty(channel.ChannelName))
                {
                    string name = LanguageHelper.Ins.GetValueFromText("通道") + channel.Channel.ToString();
                    string currentName = name;
                    int j = 0;
                    while (true)
                    {
                        // The candidate is written onto the channel before the check, so the
                        // channel itself always matches. A count of 1 therefore means no other
                        // channel holds the name. For example, if another channel already has 通道1,
                        // 通道1 gives a count of 2 and 通道1_1 gives 1, so the loop stops there.
                        channel.ChannelName = j == 0 ? name : (name + "_" +j.ToString());
                        currentName = channel.ChannelName;
                        var result = list.Where(n => n.ChannelName == currentName).ToList();
                        if (result.Count() == 0 || (result.Count() == 1 && result[0].ChannelName == currentName))
                        {
                            break;
                        }
                        // Before j would overflow, int.MaxValue is appended to the base name and
                        // the suffixes restart at 1.
                        if (j == Int32.MaxValue)
                        {
                            name = name + "_" + Int32.MaxValue.ToString();
                            j = 1;
                        }
                        else
                        {
                            j++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 通过起始地址的方式更新通道的变量
        /// </summary>
        /// <param name="dataVarInfo">起始变量</param>
        public static void ReUpdataChannel(DataVarInfo dataVarInfo,List<SimpleChannel> ContAddrChanel)
        {
            // Nothing changes for a null start variable or an empty channel list.
            if (dataVarInfo == null|| ContAddrChanel.Count==0 ) return;
            OuterDeviceRegInfo regInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(dataVarInfo.DBId, dataVarInfo.RegType);
            // The register's data type text must name a VarDataTypes member, or Enum.Parse throws.
            // Its numeric value is the unit used to convert each channel's length into an address
            // step.
            VarDataTypes varType = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), regInfo.DataType);
            string regName = string.Empty;
            // The register prefix comes from a clone of the start variable. If the clone is not a
            // DataVarInfo, the first channel's ChannelVarId variable is used instead.
            DataVarInfo varInfoClone = BaseVar.Clone(dataVarInfo) as DataVarInfo;
            if (varInfoClone != null)
            {
                regName = ProjectControl.Instance.ProjectDeviceControl.GetRegName(varInfoClone);
            }
            else
            {
                regName = ProjectControl.Instance.ProjectDeviceControl.GetRegName(ContAddrChanel[0].ChannelVarId.VarInfo);
            }
            // Channel 0 takes a clone of the start variable at the start address. Each later
            // channel takes a fresh clone of the start and is placed at the previous channel's
            // address plus that channel's length.
            for (int i = 0; i < ContAddrChanel.Count; i++)
            {
                if (i > 0)
                {
                    ContAddrChanel[i].VarInfo = BaseVar.Clone(dataVarInfo) as DataVarInfo;

                    int intLenth;
                    var addrH = ContAddrChanel[i - 1].VarInfo.DataType;
                    // A DWord predecessor's length is ceil(WordNum * 4 / register unit): WordNum 3
                    // with a unit of 8 gives ceil(12 / 8) = 2. Any other predecessor uses integer
                    // division of its data type value by the unit. A result of 0 leaves the next
                    // channel on the same address, and a unit of 0 throws here.
                    if (addrH == (short)VarDataTypes.DWord)
                    {
                        intLenth = (int)(Math.Ceiling(ContAddrChanel[i - 1].WordNum * 4f * 1d / (short)(int)varType));
                    }
                    else
                    {
                        intLenth = addrH / (short)(int)varType;
                    }
                    int tempAdd = ContAddrChanel[i - 1].VarInfo.Addr + intLenth;
                    // Addresses past the register's maximum are clamped, so overflowing channels
                    // all land on the last valid address.
                    if (tempAdd > regInfo.GetAddrMax(true)) tempAdd = (int)regInfo.GetAddrMax(true);//寄存器不能超过最大地址
                    ContAddrChanel[i].VarInfo.Addr = tempAdd;
                    // The displayed address is the register prefix followed by the decimal
                    // address.
                    ContAddrChanel[i].Addr = regName + ContAddrChanel[i].VarInfo.Addr.ToString();
                }
                else
                {
                    ContAddrChanel[i].VarInfo = BaseVar.Clone(dataVarInfo) as DataVarInfo;
                    ContAddrChanel[i].Addr = regName + dataVarInfo.Addr.ToString();
                }
                // ChannelVarId is pointed at the same DataVarInfo object as VarInfo, so later
                // edits through either one affect both.
                ContAddrChanel[i].ChannelVarId.VarInfo = ContAddrChanel[i].VarInfo;
            }
        }

        /// <summary>
        /// 通过起始地址的方式更新通道的变量
        /// </summary>
        /// <param name="dataVarInfo">起始变量</param>
        public static void ReCheckChannelAddr(DataVarInfo dataVarInfo, List<SimpleChannel> ContAddrChanel)
        {
            // Works like ReUpdataChannel, but channels after the first start from a clone of their
            // own ChannelVarId variable. They keep their own settings and only the address is
            // recomputed from the chain. The prefix fallback reads the first channel's VarInfo.
            if (dataVarInfo == null || ContAddrChanel.Count == 0) return;
            OuterDeviceRegInfo regInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(dataVarInfo.DBId, dataVarInfo.RegType);
            VarDataTypes varType = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), regInfo.DataType);
            string regName = string.Empty;
            DataVarInfo varInfoClone = BaseVar.Clone(dataVarInfo) as DataVarInfo;
            if (varInfoClone != null)
            {
                regName = ProjectControl.Instance.ProjectDeviceControl.GetRegName(varInfoClone);
            }
            else
            {
                regName = ProjectControl.Instance.ProjectDeviceControl.GetRegName(ContAddrChanel[0].VarInfo);
            }
            for (int i = 0; i < ContAddrChanel.Count; i++)
            {
                if (i > 0)
                {
                    // Cloning the channel's own variable rather than the start variable is what
                    // keeps each channel's type and other fields intact.
                    ContAddrChanel[i].VarInfo = BaseVar.Clone(ContAddrChanel[i].ChannelVarId.VarInfo) as DataVarInfo;

                    int intLenth;
                    var addrH = ContAddrChanel[i - 1].VarInfo.DataType;
                    if (addrH == (short)VarDataTypes.DWord)
                    {
                        intLenth = (int)(Math.Ceiling(ContAddrChanel[i - 1].WordNum * 4f * 1d / (short)(int)varType));
                    }
                    else
                    {
                        intLenth = addrH / (short)(int)varType;
                    }
                    int tempAdd = ContAddrChanel[i - 1].VarInfo.Addr + intLenth;
                    if (tempAdd > regInfo.GetAddrMax(true)) tempAdd = (int)regInfo.GetAddrMax(true);//寄存器不能超过最大地址
                    ContAddrChanel[i].VarInfo.Addr = tempAdd;
                    ContAddrChanel[i].Addr = regName + ContAddrChanel[i].VarInfo.Addr.ToString();
                }
                else
                {
                    ContAddrChanel[i].VarInfo = BaseVar.Clone(dataVarInfo) as DataVarInfo;
                    ContAddrChanel[i].Addr = regName + dataVarInfo.Addr.ToString();
                }
                ContAddrChanel[i].ChannelVarId.VarInfo = ContAddrChanel[i].VarInfo;
            }
        }

        /// <summary>
        /// Returns true when a device with the variable's database id exists. It returns false for
        /// an empty reference or when no device matches, in which case the variable is replaced by
        /// a built-in default.
        /// </summary>
        public static bool HandleDataSimpleDatavar(DataVarIdRef dataVarIdRef)
        {
            // Every rebound variable gets window 0 and the control name "DataSimpleUnit". Because
            // isCrossProcess is true, devices are matched by database id.
            bool isFind = true;
            int windowNo = 0;
            string ctrlName = "DataSimpleUnit";
            bool isCrossProcess = true;

            if (dataVarIdRef.IsEmpty)
            {
                return false;
            }
            // A label binding is checked against the lookup for its label kind. If the label can't
            // be found, the name and type are cleared, so the variable is used as a plain address.
            if(dataVarIdRef.VarInfo.UsedLabelType!=LabelUsedType.None)
            {
                DataVarLabel dataVarLabel = null;
                if (dataVarIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(dataVarIdRef.VarInfo.UsedLabelName);
                }
                else if (dataVarIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(dataVarIdRef.VarInfo.UsedLabelName, dataVarIdRef.VarInfo.DevId)?.VarInfo;
                }
                else if (dataVarIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(dataVarIdRef.VarInfo.UsedLabelName);
                }
                else if (dataVarIdRef.VarInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(dataVarIdRef.VarInfo.UsedLabelName, dataVarIdRef.VarInfo.DevId);
                }
                else
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(dataVarIdRef.VarInfo.UsedLabelName);
                }
                if(dataVarLabel==null)
                {
                    dataVarIdRef.VarInfo.UsedLabelName =string.Empty;
                    dataVarIdRef.VarInfo.UsedLabelType = LabelUsedType.None;
                }
            }
            var devices = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();
            var selDev = devices.Find(x =>
            {
                if (isCrossProcess)
                {
                    return x.DbID == dataVarIdRef.VarInfo.DBId; //用数据库的id查devId
                }
                else
                {
                    return x.ID == dataVarIdRef.VarInfo.DevId; //用界面中的devId查devId
                }
            });

            // With no device, VarInfo is replaced by a new object from the factory for its data
            // type: Bit, Word, or StringVar for DWord. Only the old address is kept, clamped to
            // the new register's maximum. For other types the existing object stays and is only
            // clamped and relabelled. Other holders of the old object do not see the replacement.
            if (selDev == null)
            {

                VarDataTypes dTypes = (VarDataTypes)dataVarIdRef.VarInfo.DataType;
                int addrDef = dataVarIdRef.VarInfo.Addr;
                switch (dTypes)
                {
                    case VarDataTypes.Bit:
                        dataVarIdRef.VarInfo = DataVarInfo.BitVar(0, 0, -1, true);
                        break;
                    case VarDataTypes.Word:
                        dataVarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        break;
                    case VarDataTypes.DWord:
                        dataVarIdRef.VarInfo = DataVarInfo.StringVar(0);
                        break;
                }
                OuterDeviceRegInfo regInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(dataVarIdRef.VarInfo.DBId, dataVarIdRef.VarInfo.RegType);
                if (addrDef > regInfo.GetAddrMax(true)) addrDef = (int)regInfo.GetAddrMax(true);//寄存器不能超过最大地址
                dataVarIdRef.VarInfo.Addr = addrDef;
                dataVarIdRef.VarInfo.WinNo = (ushort)windowNo;
                dataVarIdRef.VarInfo.CtrlName = ctrlName;
                isFind = false;
            }
            else
            {
                // A found device gives the variable its runtime device id and station number, and
                // the address is left untouched.
                dataVarIdRef.VarInfo.DevId = (short)selDev.ID;
                dataVarIdRef.VarInfo.StaNo = selDev.StaNo;
                dataVarIdRef.VarInfo.WinNo = (ushort)windowNo;
                dataVarIdRef.VarInfo.CtrlName = ctrlName;
            }
            return isFind;
        }
        /// <summary>
        /// 不跟据设备处理（用内置设备）
        /// </summary>
        /// <param name="varInfo"></param>
        public static void HandleDataVarInfoWithoutDev(ref DataVarInfo varInfo, VarDataTypes dataTypes,int addrDef)
        {
            // Applies the same built-in fallback as HandleDataSimpleDatavar's no-device branch
            // through the ref parameter. Types other than Bit, Word and DWord keep the passed
            // object, which then has its address clamped and is relabelled.
            int windowNo = 0;
            string ctrlName = "DataSimpleUnit";
            switch (dataTypes)
            {
                case VarDataTypes.Bit:
                    varInfo = DataVarInfo.BitVar(0, 0, -1, true);
                    break;
                case VarDataTypes.Word:
                    varInfo = DataVarInfo.WordVar(0);
                    break;
                case VarDataTypes.DWord:
                    varInfo = DataVarInfo.StringVar(0);
                    break;
            }
            OuterDeviceRegInfo regInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(varInfo.DBId, varInfo.RegType);
            if (addrDef > regInfo.GetAddrMax(true)) addrDef = (int)regInfo.GetAddrMax(true);//寄存器不能超过最大地址
            varInfo.Addr = addrDef;
            varInfo.WinNo = (ushort)windowNo;
            varInfo.CtrlName = ctrlName;
        }

        /// <summary>
        /// 处理
        /// </summary>
        /// <param name="property"></param>
        public static void GetDataSimpleVarsAndHandle(object property)
        {
            // Recursively visits the object graph and rebinds every DataVarIdRef it reaches. Null
            // values end a branch.
            if (property == null)
            {
                return;
            }
            Type type = property.GetType();
            //c# 设置了属性可以获取
            PropertyInfo[] properties = type.GetProperties();
            //2.1 如果是DataVarIdRef类型
            if (property.GetType() == typeof(DataVarIdRef))
            {
                DataVarIdRef dataVarIdRef = property as DataVarIdRef;
                HandleDataSimpleDatavar(dataVarIdRef);
            }
            //2.2 如果是DataVarIdRef数组
            else if (property.GetType() == typeof(DataVarIdRef[]))
            {
                DataVarIdRef[] dataVarIdRef = property as DataVarIdRef[];
                foreach (DataVarIdRef dataVarIdRefTmp in dataVarIdRef)
                {
                    HandleDataSimpleDatavar(dataVarIdRefTmp);
                }
            }
            else if (property.GetType() == typeof(TrigRegVar) || property.GetType() == typeof(TrigByteVar))
            {
                // Both trigger types are handled through their common TrigVar base, and only their
                // VarIdRef is rebound.
                TrigVar trigRegVar = property as TrigVar;
                DataVarIdRef varIdRef = trigRegVar.VarIdRef;
                HandleDataSimpleDatavar(varIdRef);
            }
            //3 如果是属性,且是公开类型
            else
            {
                if (properties == null || properties.Length == 0)
                {
                    return;
                }
                foreach (PropertyInfo pro in properties)
                {
                    //值类型、枚举、String 以及非公开类型跳过
                    if (pro.PropertyType.IsPrimitive || pro.PropertyType.IsEnum || pro.PropertyType == typeof(string)
                        || pro.PropertyType.IsNotPublic)
                    {
                        continue;
                    }
                    if (!pro.PropertyType.IsClass)
                    {
                        continue;
                    }
                    // Arrays, types named like List`1, and anything implementing IEnumerable are
                    // enumerated. Each element is recursed on, so DataVarIdRef items inside lists
                    // are rebound one by one.
                    if (pro.PropertyType.IsArray || pro.PropertyType.Name == typeof(List<>).Name ||   //List判断
                            typeof(IEnumerable).IsAssignableFrom(pro.PropertyType))    //IEnumerable判断
                    {
                        object proTmp = pro.GetValue(property);
                        if (proTmp == null)
                        {
                            continue;
                        }
                        IEnumerable items = proTmp as IEnumerable;
                        if (items == null)
                        {
                            continue;
                        }
                        foreach (object value in items)
                        {
                            GetDataSimpleVarsAndHandle(value);
                        }
                    }
                    else
                    {
                        // Any other class-typed property value is recursed into directly; a null
                        // value returns at the top of the next call.
                        object proTmp = pro.GetValue(property);
                        GetDataSimpleVarsAndHandle(proTmp);
                    }
                }
            }
        }
    }
}
