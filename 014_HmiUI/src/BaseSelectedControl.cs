using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.UI.Menu;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Modules.Units.Resource;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.Project.Var.Trig;
using Hmi.UI.BaseUnit;
using Hmi.UI.MainWin;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Tool;
using Newtonsoft.Json;
using OfficePickers;
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Linq;
using System.Reflection;

using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;


namespace Hmi.UI
{
    /// <summary>
    /// 基本用到的控件多会继承此类
    /// </summary>
    [Serializable]
    public abstract partial class BaseSelectedControl : ProjectBaseControl, CtrIdHelper.ICtrlID, Hmi.Project.ControlInterface.IGetAllDatavarIdRefs
    {
        [NonSerialized]
        private HdcRenderHelper renderHlp_;
        /// <summary>
        /// 唯一标识控件的id
        /// </summary>
        private int order;
        /// <summary>
        /// DisplayUnit
        /// </summary>
        /// <returns></returns>
        public abstract BaseDisplayUnit GetDisplayPropertyUnit();

        public static int DrawString(IntPtr hDC, string text, string fontname, int fontsize,
          int color, int x, int y, int w, int h) => HmiRenderLib.RenderLib.DrawString(hDC, text, fontname, fontsize, color, x, y, w, h);

        [JsonIgnore]
        public HdcRenderHelper RenderHlp
        {
            get
            {
                if (renderHlp_ == null)
                    renderHlp_ = new HdcRenderHelper();
                return renderHlp_;
            }
            set
            {
                renderHlp_ = value;
            }
        }

        ~BaseSelectedControl()
        {
            if (RenderHlp.CtrPtr != IntPtr.Zero)
            {
                HmiRenderHelper.ReleaseControl(RenderHlp.CtrPtr);
            }
        }

        public void CreatContrlPtrCache()
        {
            RenderHlp.CtrPtr = HmiRenderHelper.ControlModelInit(CtrlType, System.Text.Encoding.UTF8.GetBytes((ToJson() + '\0')));
        }

        public void UpdateRender()
        {
            RenderHlp.IsUpdate = '\u0001';
            UpdateChange();
        }


        /// <summary>
        /// 控件的序号
        /// </summary>
        public int Order
        {
            get
            {
                return order;
            }
            set
            {
                order = value;
                CtrlUnit.CtrlName = SerialNumManager.Ins.GetCtrlName(this, order);
            }
        }
        /// <summary>
        /// 获取唯一的ID
        /// </summary>
        /// <returns>Order</returns>
        public int GetCtrlID()
        {
            return Order;
        }

        [JsonIgnore()]
        public override int WinNo
        {
            get { return CtrlUnit.WinNo; }
            set { CtrlUnit.WinNo = value; }
        }
        [JsonIgnore()]
        public override string CtrlName
        {
            get { return CtrlUnit.CtrlName; }
            set { CtrlUnit.CtrlName = value; }
        }
        /// <summary>
        /// 支持资源类型
        /// </summary>
        private SupportResTypes supportResType = SupportResTypes.NONE;

        public SupportResTypes SupportResType
        {
            get { return supportResType; }
            set { supportResType = value; }
        }
        /// <summary>
        /// Whether the open project's format is at least that version (ProjectInfo.FmtVer, e.g. 11007).
        /// </summary>
        public bool VerifyVersion(int fmtVer)
        {
            return UIHelper.Ins.Project != null && UIHelper.Ins.Project.Info.FmtVer >= fmtVer;
        }

        public virtual BaseDefCtrlConfig GetConfig()
        {
            return new Hmi.Units.ControlStyle.BaseDefCtrlConfig();
        }




        private ResGroupInfo resGroupInfo = new ResGroupInfo();

        /// <summary>
        /// 资源的
        /// </summary>
        [JsonIgnore]
        public ResGroupInfo ResGroupInfo
        {
            get { return resGroupInfo; }
            set { resGroupInfo = value; }
        }


        private readonly object lockResObj = new object();

        public BaseSelectedControl()
        {
            CtrlUnit.CtrlName = SerialNumManager.Ins.GetCtrlName(this, Order);
        }

        protected virtual void SetDefaultConfig()
        {
        }

        public BaseSelectedControl(Size size)
            : this()
        {
            if (HMIApp.Ins.CurObvitec == null || HMIApp.Ins.CurObvitec.ObvitecId < 0) return;
            CtrlUnit.WinNo = HMIApp.Ins.CurObvitec.ObvitecId;
            Order = SerialNumManager.Ins.New(this);
            CtrlUnit.CtrlName = SerialNumManager.Ins.GetCtrlName(this, Order);
            BaseDefCtrlConfig config = GetConfig();
            if (!size.IsEmpty)
            {
                Size = size;
            }
            if (config != null)
            {
                if (size.IsEmpty)
                {
                    Size = config.Size;
                }
                SetDefaultConfig();
            }
            CtrlUnit.Width = Size.Width;
            CtrlUnit.Height = Size.Height;
        }
        BaseDisplayUnit CtrlUnit
        {
            get
            {
                return GetDisplayPropertyUnit();
            }
        }
        /// <summary>
        /// 将信息转换成json格式的字符串
        /// </summary>
        /// <returns>按json格式的字符串</returns>
        public virtual string ToJson()
        {
            var unit = CtrlUnit;
            unit.Width = Size.Width;
            unit.Height = Size.Height;
            unit.X = Position.X;
            unit.Y = Position.Y;
            if (ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == (int)HMIProjectFontUnitEnum.Pt)
            {
                List<StringStyle> list = GetStringStyle();
                List<List<float>> lists = new List<List<float>>();
                foreach (var item in list)
                {
                    List<float> fonts = new List<float>() { item.Fonts.Size };

                    item.Fonts.Size = ConvertHelper.PtToPx(item.Fonts.Size);

                    if (item.MutiStyles != null)
                        foreach (var mutiitem in item.MutiStyles)
                        {
                            fonts.Add(mutiitem.Fonts.Size);

                            mutiitem.Fonts.Size = ConvertHelper.PtToPx(mutiitem.Fonts.Size);
                        }
                    lists.Add(fonts);
                }

                var st = JsonConvert.SerializeObject(unit);
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Fonts.Size = lists[i][0];
                    if (list[i].MutiStyles != null)
                    {
                        int j = 1;
                        foreach (var mutiItem in list[i].MutiStyles)
                        {
                            mutiItem.Fonts.Size = lists[i][j++];
                        }
                    }
                }
                return st;
            }
            return JsonConvert.SerializeObject(unit);
        }
        /// <summary>
        /// 除去需要改变变量属性和设备属性的InitVarMangerList的属性信息剩下的信息为json格式的字符串
        /// </summary>
        /// <returns>json格式的字符串</returns>
        protected virtual string ToJsonExceptVarAndRes()
        {
            List<Action> restores = new List<Action>();
            foreach (var item in ResGroupInfo.Vars)
            {
                var varRef = item;
                var varId = item.VarID;
                restores.Add(() => varRef.VarID = varId);
                item.VarID = DataVarId.NullID;
                if (!item.IsEmpty)
                {
                    var varInfo = item.VarInfo;
                    var ctrlOrder = varInfo.CtrlOrder;
                    restores.Add(() => varInfo.CtrlOrder = ctrlOrder);
                    item.VarInfo.CtrlOrder = 0;
                }
            }
            List<ProjectResourceItem> reses = new List<ProjectResourceItem>();
            foreach (var item in ResGroupInfo.Reses)
            {
                if (item.Item != null)
                {
                    var resItem = item.Item;
                    var resKey = resItem.Key;
                    restores.Add(() => resItem.Key = resKey);
                    item.Item.Key = string.Empty;
                }
                reses.Add(item.Item);
                item.Clear();
            }
            bool isRecord = Property.IsRecord;
            var minSize = Property.MinSize;
            var maxSize = Property.MaxSize;
            Property.IsRecord = false;
            Property.MinSize = Size.Empty;
            Property.MaxSize = Size.Empty;
            string json = JsonConvert.SerializeObject(Property);
            Property.IsRecord = isRecord;
            Property.MinSize = minSize;
            Property.MaxSize = maxSize;
            for (int i = 0; i < ResGroupInfo.Reses.Count; i++)
            {
                ResGroupInfo.Reses[i].Item = reses[i];
            }
            foreach (var restore in restores)
            {
                restore();
            }
            return json;
        }
        /// <summary>
        /// 判断是否相等
        /// </summary>
        /// <param name="ctrl">另外一个控件</param>
        /// <returns>是否相等</returns>
        public bool Equals(BaseSelectedControl ctrl)
        {
            CallInitVarManagerList();
            ctrl.CallInitVarManagerList();
            if (ToJsonExceptVarAndRes().Equals(ctrl.ToJsonExceptVarAndRes()))
            {
                if (!(ResGroupInfo.Reses.Count == ctrl.ResGroupInfo.Reses.Count))
                {
                    return false;
                }
                for (int i = 0; i < ResGroupInfo.Reses.Count; i++)
                {
                    if (ResGroupInfo.Reses[i].IsEmpty && ctrl.ResGroupInfo.Reses[i].IsEmpty)
                    {
                        continue;
                    }
                    else if ((!ResGroupInfo.Reses[i].IsEmpty && ctrl.ResGroupInfo.Reses[i].IsEmpty) || (ResGroupInfo.Reses[i].IsEmpty && !ctrl.ResGroupInfo.Reses[i].IsEmpty)
                          || (!ResGroupInfo.Reses[i].IsEqual(ctrl.ResGroupInfo.Reses[i])))
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 关联变量排序，依次按数据库ID、寄存器类型、地址排序
        /// </summary>
        /// <returns></returns>
        private List<DataVarInfo> GetSortVarInfo()
        {
            CallInitVarManagerList();
            List<DataVarInfo> dataVarInfos = new List<DataVarInfo>(ResGroupInfo.Vars.Count);
            DataVarInfo dataVarInfo;
            foreach (var varRef in ResGroupInfo.Vars)
            {
                dataVarInfo = varRef.VarInfo;
                if (dataVarInfo == null) continue;
                dataVarInfos.Add(dataVarInfo);
                if (dataVarInfo.OffsetDataVar != null)
                {
                    dataVarInfos.Add(dataVarInfo.OffsetDataVar);
                }
            }
            dataVarInfos.Sort((v1, v2) =>
            {
                if (v1.DBId > v2.DBId)
                    return 1;
                else if (v1.DBId < v2.DBId)
                    return -1;
                else if (v1.RegType > v2.RegType)
                    return 1;
                else if (v1.RegType < v2.RegType)
                    return -1;
                else if (v1.Addr > v2.Addr)
                    return 1;
                else if (v1.Addr < v2.Addr)
                    return -1;
                else return 0;
            });
            return dataVarInfos;
        }
        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="g">指定画图区域g</param>
        public override void Draw(Graphics g)
        {
            g.SetClip(Rect);
        }
        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="hdc">指定画图DC</param>
        public override void Draw(IntPtr hdc)
        {
            if (IsHide) return;
            string str = DrawVarInfo();
            var pref = HMICore.Ins.Config.PreferCfg.documentConfig;
            DrawString(hdc, str, "宋体", pref.FontSize, pref.FontColor.ToArgb(), this.Position.X, this.Position.Y, this.Size.Width, this.Size.Height);
        }
        private string DrawVarInfo()
        {
            var pref = HMICore.Ins.Config.PreferCfg.documentConfig;
            StringBuilder sb = new StringBuilder();
            if (pref.IsViewCtrlID)
            {
                sb.AppendLine(CtrlUnit.CtrlName);
            }
            List<DataVarInfo> dataVarInfos = GetSortVarInfo();
            string varCache = "";
            string text = string.Empty;
            int curCount = 0;
            foreach (DataVarInfo var in dataVarInfos)
            {
                if (var.UsedLabelType == LabelUsedType.None)
                {
                    text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(var);
                }
                else
                {
                    DataVarLabel dataVarLabel = null;
                    if (var.UsedLabelType == LabelUsedType.UsedUserLabel)
                    {
                        dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(var.UsedLabelName);
                    }
                    else if (var.UsedLabelType == LabelUsedType.UsedSystemLabel)
                    {
                        dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(var.UsedLabelName);
                    }
                    if (var.UsedLabelType == LabelUsedType.UsedPouLabel ||
                        (var.UsedLabelType == LabelUsedType.UsedCodeSysLabel) || (var.UsedLabelType == LabelUsedType.OmronEIPLabel))
                    {
                        text = var.UsedLabelName + (var.Addr2 >= 0 ? "." + var.Addr2.ToString() : string.Empty);
                    }
                    else
                    {
                        if (dataVarLabel == null)
                        {
                            text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(var);
                        }
                        else
                        {
                            text = dataVarLabel.LabelName + ":" + ProjectControl.Instance.ProjectDeviceControl.GetVarName(dataVarLabel.DataVar);
                        }
                    }
                }
                if (text == varCache) continue;
                varCache = text;
                if (curCount < pref.ViewAddrCount)
                {
                    if (pref.IsViewCtrlAddr)
                        sb.AppendLine(varCache);
                }
                curCount++;
            }
            return sb.ToString();
        }

        protected void SetSize(BaseDisplayUnit newunit)
        {
            HMIApp.Ins.CurObvitec.ObvitecCore.ChangeMoveRectWithInvalid(this);
        }
        protected void SetPos(BaseDisplayUnit newunit)
        {
            HMIApp.Ins.CurObvitec.ObvitecCore.ChangeMoveRectWithInvalid(this);
        }

        protected virtual bool ShowPropertyDialog(bool isOnCreat = false)
        {
            IsFix = CtrlUnit.IsFix;
            if (!isOnCreat)
            {
                List<BaseShape> shapes = null;
                if (IsPublic)
                    shapes = ProjectControl.Instance.ProjectPagesControl.GetCommonShapes(PublicId);
                else
                    shapes = new List<BaseShape>() { this };
                (HMICore.Ins.Frame.IMainForm.GetWin<IWinAddress>("")).UpdateDataVars(shapes);
            }
            if ((supportResType & SupportResTypes.FONT) == SupportResTypes.FONT)
            {
                var stringStyle = GetStringStyle();
                if (stringStyle != null && stringStyle.Count > 0)
                {
                    if (stringStyle[0].MultiStyleUsed)
                    {
                        HMICore.Ins.Frame.IMainForm.UpdateFontMenu(stringStyle[0].MutiStyles[0].Fonts.Name, stringStyle[0].MutiStyles[0].Fonts.Size);
                    }
                    else
                        HMICore.Ins.Frame.IMainForm.UpdateFontMenu(stringStyle[0].Fonts.Name, stringStyle[0].Fonts.Size);
                }
                MenuMgr.MenuState("sys.prj.font", stringStyle != null && stringStyle.Count > 0);
            }
            else
            {
                MenuMgr.MenuState("sys.prj.font", false);
            }
            Hmi.OBVITEC.Core.UndoRedo.UndoRedoMgr.RefreshOutLineEvent();
            ControlRemember.Ins.Add(CtrlType, this.Property);
            return true;
        }

        #region 公用模块

        public void UpdatePublicShapes()
        {
            if (IsPublic)
            {
                if (HMIApp.Ins.CurObvitec != null && WinNo == HMIApp.Ins.CurObvitec.ObvitecId)
                {
                    var shapes = ProjectControl.Instance.ProjectPagesControl.GetCommonShapes(PublicId);
                    if (shapes != null && shapes.Count > 0)
                    {
                        if (shapes[0] is UnionShape)
                        {
                            int idx = shapes.FindIndex(t => (t as UnionShape).shapes.Contains(this));
                            if (idx >= 0 && idx < shapes.Count)
                            {
                                int thisIdx = (shapes[idx] as UnionShape).shapes.IndexOf(this);
                                for (int i = 0; i < shapes.Count; i++)
                                {
                                    if (i == idx)
                                        continue;
                                    var newUnit = ObjectClone.DeepClone<BaseDisplayUnit>(this.Property as BaseDisplayUnit);
                                    BaseSelectedControl peer = (shapes[i] as UnionShape).shapes[thisIdx] as BaseSelectedControl;
                                    newUnit.CtrlName = peer.CtrlName;
                                    newUnit.WinNo = peer.WinNo;
                                    peer.Property = newUnit;
                                    shapes[i].Position = shapes[idx].Position;
                                    shapes[i].Size = shapes[idx].Size;
                                    peer.InitVarManagerListVal(peer.ResGroupInfo, peer.Property);
                                    foreach (var var in peer.ResGroupInfo.Vars)
                                    {
                                        if (var.IsEmpty)
                                        {
                                            continue;
                                        }
                                        HandleDataVar(var.VarInfo, peer.WinNo, peer.CtrlName, false);
                                    }
                                    StringManager.Ins.Update(ResGroupInfo.Stringreses, peer.CtrlName, peer.WinNo);
                                    peer.UpdateFunctionUsedCtrls();
                                    peer.UpdateRender();
                                }
                            }
                        }
                        else
                        {
                            foreach (var item in shapes)
                            {

                                if ((item as BaseSelectedControl) == null || item == this) continue;
                                var newUnit = ObjectClone.DeepClone<BaseDisplayUnit>(this.Property as BaseDisplayUnit);
                                BaseSelectedControl peer = (item as BaseSelectedControl);
                                newUnit.CtrlName = peer.CtrlName;
                                newUnit.WinNo = peer.WinNo;
                                peer.Property = newUnit;
                                peer.InitVarManagerListVal(peer.ResGroupInfo, peer.Property);
                                foreach (var var in peer.ResGroupInfo.Vars)
                                {
                                    if (var.IsEmpty)
                                    {
                                        continue;
                                    }
                                    HandleDataVar(var.VarInfo, peer.WinNo, peer.CtrlName, false);
                                }
                                StringManager.Ins.Update(ResGroupInfo.Stringreses, peer.CtrlName, peer.WinNo);
                                peer.UpdateFunctionUsedCtrls();
                                peer.UpdateRender();
                            }
                        }
                    }
                }
            }
        }

        #endregion

        protected virtual void DoUpdateProperty(BaseDisplayUnit baseProperty, int flag = 0)
        {
            UpdateProperty(baseProperty, flag);
        }

        public void UpdateChange()
        {
            HMICore.Ins.ProjectManager.RegisterChangedPage(WinNo);
        }

        protected virtual void UpdateProperty(BaseDisplayUnit newunit, int flag = 0)
        {

            RemoveResCache(newunit);
            if (!HMICore.Ins.ProjectManager.CheckChangedPage(WinNo))
            {
                string oldProp = Newtonsoft.Json.JsonConvert.SerializeObject(Property);
                string newProp = Newtonsoft.Json.JsonConvert.SerializeObject(newunit);
                if (!oldProp.Equals(newProp))
                {
                    UpdateChange();
                }
            }
            var shape = ProjectControl.Instance.ProjectPagesControl.GetBaseShape(WinNo, CtrlName);
            bool isNew = shape == null;
            SetCtrlFix(newunit.IsFix);
            HMIApp.Ins.CurObvitec?.ObvitecCore.UpdateProperty(this, newunit, flag, isNew);
            InitVarManagerListVal(ResGroupInfo, newunit);
            RenderHlp.IsUpdate = '\u0001';
            ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
            if(HMIApp.Ins.CurObvitec != null)
            {
                HMIApp.Ins.CurObvitec.ObvitecCore.GetSelection().MShape.Size = Size.Empty;
                HMIApp.Ins.CurObvitec.ObvitecCore.RefreshSelUpdateSSRefreshSel();
            }
        }

        public override void OnPropertyChange(BaseProperty property, int flag = 0)
        {
            base.OnPropertyChange(property, flag);
            DoUpdateProperty(property as BaseDisplayUnit, flag);
        }

        public override void UpdateRoate(BaseProperty newunit)
        {
            UIHelper.Ins.CurObvitec.ObvitecCore.UpdateProperty(this, newunit, 0, false);
            InitVarManagerListVal(ResGroupInfo, newunit);
            RenderHlp.IsUpdate = '\u0001';
            ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
        }

        public override void UpdateMirror(BaseProperty newunit)
        {
            RenderHlp.IsUpdate = '\u0001';
            ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
        }

        protected void SetCtrlFix(bool isFix)
        {
            IsFix = isFix;
        }

        #region ControlInterface.IGetAllDatavarIdRefs
        /// <summary>
        /// 获取所有的变量
        /// </summary>
        /// <returns>所有的变量</returns>
        public List<DataVarIdRef> GetAllDatavarIdRefs()
        {
            return ResGroupInfo.Vars;
        }
        #endregion

        #region 重写父类方法

        public override void OnDoubleClick()
        {
            CtrlUnit.IsFix = IsFix;
            AddDelegate();
            ShowPropertyDialog(false);
            DelDelegate();
            base.OnDoubleClick();
        }

        /// <summary>
        /// 检查尺寸变化委托中是否已包含本控件的处理函数
        /// </summary>
        private void DelDelegate()
        {
            if (ShapeSizeChangeStartWhenUpdateProperty != null)
            {
                Delegate[] sizeChangeStartDelegateList = ShapeSizeChangeStartWhenUpdateProperty.GetInvocationList();
                if (sizeChangeStartDelegateList != null && sizeChangeStartDelegateList.Length > 0)
                {
                    bool isContinue = false;
                    foreach (Delegate item in sizeChangeStartDelegateList)
                    {
                        if (item.Target == this)
                        {
                            isContinue = true;
                        }
                    }
                    if (isContinue)
                    {
                    }
                }
            }
            else
            {
            }


            if (ShapeSizeChangeEndWhenUpdateProperty != null)
            {
                Delegate[] sizeChangeEndDelegateList = ShapeSizeChangeEndWhenUpdateProperty.GetInvocationList();
                if (sizeChangeEndDelegateList != null && sizeChangeEndDelegateList.Length > 0)
                {
                    bool isContinue = false;
                    foreach (Delegate item in sizeChangeEndDelegateList)
                    {
                        if (item.Target == this)
                        {
                            isContinue = true;
                        }
                    }
                    if (isContinue)
                    {
                    }
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// 增加双击委托,避免被移除
        /// 处理方案:修改控件的双击事件,当双击的时候添加委托,显示对话框,显示对话框结束后移除委托
        /// </summary>
        private void AddDelegate()
        {
            if (ShapeSizeChangeStartWhenUpdateProperty != null)
            {
                Delegate[] sizeChangeStartDelegateList = ShapeSizeChangeStartWhenUpdateProperty.GetInvocationList();
                if (sizeChangeStartDelegateList != null && sizeChangeStartDelegateList.Length > 0)
                {
                    bool isContinue = false;
                    foreach (Delegate item in sizeChangeStartDelegateList)
                    {
                        if (item.Target == this)
                        {
                            isContinue = true;
                        }
                    }
                    if (!isContinue)
                    {
                        ShapeSizeChangeStartWhenUpdateProperty += new SizeChangeDelegate(SizeChangeStart);
                    }
                }
            }
            else
            {
                ShapeSizeChangeStartWhenUpdateProperty += new SizeChangeDelegate(SizeChangeStart);
            }


            if (ShapeSizeChangeEndWhenUpdateProperty != null)
            {
                Delegate[] sizeChangeEndDelegateList = ShapeSizeChangeEndWhenUpdateProperty.GetInvocationList();
                if (sizeChangeEndDelegateList != null && sizeChangeEndDelegateList.Length > 0)
                {
                    bool isContinue = false;
                    foreach (Delegate item in sizeChangeEndDelegateList)
                    {
                        if (item.Target == this)
                        {
                            isContinue = true;
                        }
                    }
                    if (!isContinue)
                    {
                        ShapeSizeChangeEndWhenUpdateProperty += new SizeChangeDelegate(SizeChangeEnd);
                    }
                }
            }
            else
            {
                ShapeSizeChangeEndWhenUpdateProperty += new SizeChangeDelegate(SizeChangeEnd);
            }
        }


        /// <summary>
        /// 增加双击委托后调用此函数
        /// </summary>
        /// <param name="sender">新增加的参数</param>
        /// <param name="e">新增加的参数</param>
        public virtual void OnDoubleClick(object sender, MouseEventArgs e)
        {
            AddDelegate();
            ShowPropertyDialog(false);
            DelDelegate();
            base.OnDoubleClick();
        }
        /// <summary>
        /// 新建控件调用函数，默认调用 ShowPropertyDialog()
        /// </summary>
        /// <returns>ShowPropertyDialog()函数的返回值</returns>
        public override bool OnCreated()
        {
            AddDelegate();
            if (ShowPropertyDialog(true))
            {
                SerialNumManager.Ins.Add(this);
                DelDelegate();
                return true;
            }
            else
            {
                DelDelegate();
                return false;
            }
        }
        /// <summary>
        /// 在请求资源数据的时候会调用此函数
        /// 目前使用场景 : 创建控件的时候请求资源
        /// </summary>
        public override void OnBeforeCreateAction()
        {
            BaseProperty cacheUnit = ControlRemember.Ins.Get(CtrlType, CtrlUnit);
            if (cacheUnit is BaseDisplayUnit)
            {
                if (((BaseDisplayUnit)cacheUnit).CtrlName != CtrlName)
                {
                    ((BaseDisplayUnit)cacheUnit).CtrlName = CtrlName;
                }
                if (((BaseDisplayUnit)cacheUnit).WinNo != WinNo)
                {
                    ((BaseDisplayUnit)cacheUnit).WinNo = WinNo;
                }
            }
            this.Property = cacheUnit;
        }
        /// <summary>
        /// SizeChangeEnd 函数，目前无作用，未实现
        /// </summary>
        public virtual void SizeChangeEnd(int flag = 0)
        {

        }
        /// <summary>
        /// SizeChangeStart 函数，目前无作用，未实现
        /// </summary>
        public virtual void SizeChangeStart(int flag = 0)
        {

        }
        protected virtual void OnSizeChanged(Size size)
        {
            UpdateRender();
            ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
        }
        protected virtual void OnSizeChanged(Rectangle oldRect, Rectangle newRect)
        {

        }
        /// <summary>
        /// 控件当大小改变时调用
        /// </summary>
        /// <param name="oldrect">原来的区域</param>
        /// <param name="newrect">现在的区域</param>
        public override void OnResized(Rectangle oldrect, Rectangle newrect)
        {
            RemoveResCache();
            OnSizeChanged(newrect.Size);
            if (IsPublic)
            {
                if (HMIApp.Ins.CurObvitec != null && WinNo == HMIApp.Ins.CurObvitec.ObvitecId)
                {
                    var shapes = ProjectControl.Instance.ProjectPagesControl.GetCommonShapes(PublicId);
                    if (shapes != null && shapes.Count > 0)
                    {
                        if (shapes[0] is UnionShape)
                        {
                            int idx = shapes.FindIndex(t => (t as UnionShape).shapes.IndexOf(this) != -1);
                            if (idx != -1)
                            {
                                Rectangle rect = shapes[idx].Rect;
                                for (int i = 0; i < shapes.Count; i++)
                                {
                                    if (i == idx)
                                        continue;
                                    var item = shapes[i] as UnionShape;
                                    item.Rect = rect;
                                    item.ResizeNotify();
                                }
                            }
                        }
                        else
                        {
                            foreach (var item in shapes)
                            {
                                var baseControl = item as BaseSelectedControl;
                                if (baseControl == null || item == this) continue;
                                item.Property.Size = Size;
                                baseControl.OnResized(oldrect, newrect);
                            }
                        }
                    }
                }
            }
            InitVarManagerListVal(ResGroupInfo, CtrlUnit);
            base.OnResized(oldrect, newrect);
        }
        protected virtual void OnPosChanged(int x, int y)
        {

        }
        /// <summary>
        /// 在控件移动时调用
        /// </summary>
        /// <param name="x">改变后X</param>
        /// <param name="y">改变后y</param>
        public override void OnPositionChanged(int x, int y)
        {
            if (x != 0 || y != 0)
            {
                OnPosChanged(x, y);
                if (IsPublic)
                {
                    if (HMIApp.Ins.CurObvitec != null && WinNo == HMIApp.Ins.CurObvitec.ObvitecId)
                    {
                        var shapes = ProjectControl.Instance.ProjectPagesControl.GetCommonShapes(PublicId);
                        if (shapes != null && shapes.Count > 0)
                        {
                            foreach (var item in shapes)
                            {
                                UnionShape u = item as UnionShape;
                                if (u != null && u.shapes.IndexOf(this) == -1)
                                {

                                    item.OnPositionChanged(x, y);
                                    item.Position = new Point(item.Position.X + x, item.Position.Y + y);
                                    item.OnPositionChanged(x, y);
                                    u.initRect.Location = item.Position;
                                }
                                else if (item is BaseSelectedControl && item != this)
                                {
                                    item.Position = new Point(item.Position.X + x, item.Position.Y + y);
                                    item.OnPositionChanged(x, y);
                                }
                            }
                        }
                    }
                }
                UpdateRender();
                ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
            }
        }
        /// <summary>
        /// 在控件新增或粘贴时调用
        /// </summary>
        public override void OnAdd()
        {
            base.OnAdd();
            //在这个函数里边不应该做任何因移动而引起的处理操作,因为粘贴的时候也会调用此函数
            StringManager.Ins.Update(ResGroupInfo.Stringreses, this.CtrlName, this.WinNo);
            UpdateChange(); // a paste from a cut or an undone delete changes its page, as OnCopyed does
        }
        /// <summary>
        /// 控件删除时调用
        /// </summary>
        /// <param name="isRelease">是否清除代表资源</param>
        public override void OnDeleted(bool isRelease = false)
        {
            RemoveResCache();
            InitVarManagerListVal(ResGroupInfo, CtrlUnit);
            SerialNumManager.Ins.Delete(this);
            StringManager.Ins.Remove(this);
            foreach (var item in ResGroupInfo.Reses)
            {
                if (item.IsEmpty)
                {
                    continue;
                }
                var res = item.Item;
                if (res != null)
                {
                    if (res is SvgProjectResourceItem)
                    {
                        SvgProjectResourceItem svgRes = res as SvgProjectResourceItem;
                        svgRes.Invalid();
                    }
                    else if (res is BmpProjectResourceItem)
                    {
                        BmpProjectResourceItem bmpRes = res as BmpProjectResourceItem;
                        bmpRes.Invalid();
                    }
                }
            }
            if (isRelease)
            {
                DelUnUsedRes(ResGroupInfo);
            }
            UpdateChange(); // a delete or cut changes its page, as placing or moving a shape does
        }

        public override void DisposeProperty(BaseProperty property)
        {
            ResGroupInfo groupResource = new ResGroupInfo();
            AddResAndVars(groupResource, property);

            LoggingService.Info($"删除{(property as BaseDisplayUnit).CtrlName}资源");

            DelUnUsedRes(groupResource);
        }

        public override ShapeCopyClass CreatCopyClass()
        {
            BaseSelectedControl copy = SerializableHelper.DeepCopyByBinary(this);
            copy.InitVarManagerListVal(copy.ResGroupInfo, copy.CtrlUnit);
            ShapeCopyClass copyClass = new ShapeCopyClass(copy);
            foreach (var res in copy.ResGroupInfo.Reses)
            {
#if DEBUG
                System.Diagnostics.Debug.Assert(res != null, $"控件{CtrlName},有资源属性，类型为ResIdRef为null");
#endif
                if (res.IsEmpty)
                {
                    continue;
                }
                var resource = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(res);
                var originalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(resource.FileHash);
                if (originalFile != null)
                {
                    if (!copyClass.OriginalFiles.ContainsKey(originalFile.Hash))
                    {
                        copyClass.OriginalFiles.Add(originalFile.Hash, originalFile);
                    }
                }
            }

            var curProcess = System.Diagnostics.Process.GetCurrentProcess();
            copyClass.ProcessId = curProcess.Id;
            copyClass.OpenProjectUUid = OpenProjectUUIDStorer.OpenProjectUUID;
            copyClass.FontUnit = ProjectControl.Instance.ProjectInfoControl.GetFontUnit();
            foreach (var item in copy.ResGroupInfo.Vars)
            {
                if (item.IsEmpty)
                {
                    continue;
                }
                PrjDev dev = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(item.VarInfo.DevId);
                if (dev != null && !copyClass.UsedDevices.ContainsKey(dev.ID))
                {
                    copyClass.UsedDevices.Add(dev.ID, dev.DevName);
                }
            }
            return copyClass;
        }
        public override void OnCrossProcessCopyed(ShapeCopyClass shapeCopyClass, int flag = 0)
        {
            if (flag == 0) { WinNo = UIHelper.Ins.CurObvitec.ObvitecId; }
            shapeCopyClass.BaseShape.IsPublic = false;
            shapeCopyClass.BaseShape.PublicId = -1;
            SerialNumManager.Ins.Copy(this);
            InitVarManagerListVal(ResGroupInfo, CtrlUnit);
            foreach (var item in ResGroupInfo.Vars)
            {
                if (item.IsEmpty)
                {
                    continue;
                }
                HandleDataVar(item.VarInfo, WinNo, CtrlName, true, shapeCopyClass.UsedDevices);
            }
            foreach (var originalFileKV in shapeCopyClass.OriginalFiles)
            {
                if (originalFileKV.Value == null)
                {
                    continue;
                }
                var originalFile = originalFileKV.Value as OriginalFile;
                if (originalFile == null)
                {
                    continue;
                }
                if (!ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(originalFile.Hash))
                {
                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(originalFile.Hash, originalFile);
                }
            }
            HandleStringRes(ResGroupInfo.Stringreses);
            if (shapeCopyClass.FontUnit != ProjectControl.Instance.ProjectInfoControl.GetFontUnit())
            {
                bool isSizeChange = false;
                foreach (var item in this.GetStringStyle())
                {
                    if (shapeCopyClass.FontUnit == (int)HMIProjectFontUnitEnum.Px)//px->pt
                    {
                        item.Fonts.Size = ConvertHelper.PxToPt(item.Fonts.Size);
                        var minSize = ConvertHelper.PxToPt(4);
                        var maxSize = ConvertHelper.PxToPt(400);
                        if (item.Fonts.Size < minSize)
                            item.Fonts.Size = minSize;
                        else if (item.Fonts.Size > maxSize)
                            item.Fonts.Size = maxSize;
                        if (item.MutiStyles != null)
                            foreach (var mutiItem in item.MutiStyles)
                            {
                                mutiItem.Fonts.Size = ConvertHelper.PxToPt(mutiItem.Fonts.Size);
                                if (mutiItem.Fonts.Size < minSize)
                                    mutiItem.Fonts.Size = minSize;
                                else if (mutiItem.Fonts.Size > maxSize)
                                    mutiItem.Fonts.Size = maxSize;
                            }
                        isSizeChange = true;
                    }
                    else
                    {
                        item.Fonts.Size = ConvertHelper.PtToPx(item.Fonts.Size);
                        if (item.Fonts.Size < 4)
                            item.Fonts.Size = 4;
                        else if (item.Fonts.Size > 400)
                            item.Fonts.Size = 400;
                        if (item.MutiStyles != null)
                            foreach (var mutiItem in item.MutiStyles)
                            {
                                mutiItem.Fonts.Size = ConvertHelper.PtToPx(mutiItem.Fonts.Size);
                                if (mutiItem.Fonts.Size < 4)
                                    mutiItem.Fonts.Size = 4;
                                else if (mutiItem.Fonts.Size > 400)
                                    mutiItem.Fonts.Size = 400;
                            }
                        isSizeChange = true;
                    }
                }
                if (isSizeChange)
                {
                    OnSizeChanged(this.Size);
                }
            }
            this.Property.IsRecord = false;
        }


        private bool IsEqualVar(DataVarLabel label, DataVarInfo varInfo)
        {
            if (label == null || varInfo == null) return false;
            var dataVar = label.DataVar;
            return varInfo.DBId == dataVar.DBId &&
                    varInfo.StaNo == dataVar.StaNo &&
                    varInfo.RegType == dataVar.RegType &&
                    varInfo.Addr == dataVar.Addr &&
                    varInfo.Addr2 == dataVar.Addr2 &&
                    (label.Datatype >= VarDataTypes.Bytes || varInfo.Count == dataVar.Count) &&
                    varInfo.DataType == dataVar.DataType &&
                    varInfo.DataFmt == dataVar.DataFmt &&
                    varInfo.OffsetDataVar?.DBId == dataVar.OffsetDataVar?.DBId &&
                    varInfo.OffsetDataVar?.StaNo == dataVar.OffsetDataVar?.StaNo &&
                    varInfo.OffsetDataVar?.RegType == dataVar.OffsetDataVar?.RegType &&
                    varInfo.OffsetDataVar?.Addr == dataVar.OffsetDataVar?.Addr &&
                    varInfo.OffsetDataVar?.Addr2 == dataVar.OffsetDataVar?.Addr2 &&
                    varInfo.OffsetDataVar?.Count == dataVar.OffsetDataVar?.Count &&
                    varInfo.OffsetDataVar?.DataType == dataVar.OffsetDataVar?.DataType &&
                    varInfo.OffsetDataVar?.DataFmt == dataVar.OffsetDataVar?.DataFmt;
        }
        /// <summary>
        /// 变量处理函数，截取原始DataVarInfo的信息，处理并返回处理后的DataVarInfo
        /// </summary>
        /// <param name="varInfo"></param> 控件对象的变量
        private void HandleDataVar(DataVarInfo varInfo, int winNo, string ctrlName, bool isCrossProcess, Dictionary<int, string> originDevices = null)
        {
            if (!(varInfo != null && winNo >= 0) || string.IsNullOrEmpty(ctrlName)) return;
            DataVarLabel dataVarLabel = null;
            if (varInfo.UsedLabelType == LabelUsedType.UsedUserLabel
                && !string.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(varInfo.UsedLabelName);
            }
            else if (varInfo.UsedLabelType == LabelUsedType.UsedSystemLabel
                && !string.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(varInfo.UsedLabelName);
            }
            else if (varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel && !string.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                if (isCrossProcess)
                {
                    var codesysDevs = ProjectControl.Instance.ProjectDeviceControl.GetAllCodeSysDevices();
                    foreach (var codesyDev in codesysDevs)
                    {
                        dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(varInfo.UsedLabelName, codesyDev.ID)?.VarInfo;
                        if (dataVarLabel != null)
                        {
                            if (dataVarLabel.DataVar.DataType == varInfo.DataType
                                && dataVarLabel.DataVar.DataFmt == varInfo.DataFmt)
                            {
                                varInfo.DevId = (short)codesyDev.ID;
                                varInfo.StaNo = codesyDev.StaNo;
                                break;
                            }
                            else
                            {
                                dataVarLabel = null;
                            }
                        }
                    }
                }
                else
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(varInfo.UsedLabelName, varInfo.DevId)?.VarInfo;
                }
            }
            else if (varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel && !string.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(varInfo.UsedLabelName, varInfo.DevId);
            }
            else if (varInfo.UsedLabelType == LabelUsedType.UsedPouLabel && !string.IsNullOrEmpty(varInfo.UsedLabelName))
            {
                var label = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(varInfo.UsedLabelName);
                //暂时兼容，处理标签导入的场景
                dataVarLabel = label;
            }

            if (StringHelper.IsCtrlType(varInfo.CtrlName, "X") && dataVarLabel?.DataVar != null && varInfo.Count == 0)
            {
                dataVarLabel.DataVar.Count = 0;
            }
            if (varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel || varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
            {
                if (dataVarLabel == null)
                {
                    varInfo.UsedLabelType = LabelUsedType.None;
                    varInfo.UsedLabelName = string.Empty;
                    varInfo.Addr = 0;
                    varInfo.DevId = 0;
                    varInfo.DBId = 0;
                    varInfo.RegType = 0;
                }
                else
                {
                    varInfo.RegType = dataVarLabel.DataVar.RegType;
                    varInfo.DataType = dataVarLabel.DataVar.DataType;
                }
            }
            else if ((varInfo.DBId == 2 || varInfo.DBId == 15) && varInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
            {
                if (dataVarLabel == null)
                {
                    varInfo.UsedLabelType = LabelUsedType.None;
                    varInfo.UsedLabelName = string.Empty;
                    varInfo.Addr = 0;
                    varInfo.DevId = 0;
                    varInfo.DBId = 0;
                    if (varInfo.Addr2 == -1 && !varInfo.IsBool)
                        varInfo.RegType = (short)VarDataLocationTypes.PSW;
                    else
                        varInfo.RegType = (short)VarDataLocationTypes.PSB;
                }
            }
            else if (varInfo.UsedLabelType != LabelUsedType.None
                && varInfo.UsedLabelType != LabelUsedType.UsedPouLabel
                && (dataVarLabel == null || !IsEqualVar(dataVarLabel, varInfo)))
            {
                varInfo.UsedLabelType = LabelUsedType.None;
                varInfo.UsedLabelName = string.Empty;
            }

            //不存在相应设备
            if (isCrossProcess)
            {
                PrjDev d = null;
                var devs = ProjectControl.Instance.ProjectDeviceControl.GetPrjDevs(varInfo.DBId);
                if (devs == null || devs.Count == 0)
                {
                    d = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(0);
                }
                else
                {
                    if (originDevices != null && originDevices.ContainsKey(varInfo.DevId))
                    {
                        d = devs.Find(t => t.DevName == originDevices[varInfo.DevId]);
                    }
                    if (d == null)
                    {
                        d = devs.Find(t => t.ID == varInfo.DevId);
                    }
                    if (d == null)
                    {
                        d = devs[0];
                    }
                }
                if (d.DbID == varInfo.DBId)
                {
                    if (!(d.IsCodeSysDevice || d.IsOmronEIP || d.IsXDPOU))
                    {
                        varInfo.DevId = (short)d.ID;
                        varInfo.StaNo = d.StaNo;
                        {
                            var regInfo = ProjectControl.Instance.ProjectDeviceControl.GetReg(varInfo.DevId, varInfo.RegType);
                            VarDataTypes type = (VarDataTypes)varInfo.DataType;
                            if (!((VarDataTypes)regInfo.SupportedTypes).HasFlag(type))
                            {
                                Enum.TryParse<VarDataTypes>(regInfo.DataType, out type);
                                if (varInfo.DataType > (short)VarDataTypes.String)
                                {
                                    type = (VarDataTypes)((short)type * 32);
                                }
                                varInfo.DataType = (short)type;
                            }

                            int cnt = (varInfo.DataType == (int)VarDataTypes.Bit || varInfo.DataType == (int)VarDataTypes.Byte || varInfo.DataType == (int)VarDataTypes.Bytes) ? varInfo.Count : varInfo.Count / 2;
                            if (varInfo.Addr < regInfo.MinAddr)
                                varInfo.Addr = regInfo.MinAddr;
                            else if (varInfo.Addr + cnt - 1 > regInfo.GetAddrMax())
                                varInfo.Addr = (int)(regInfo.GetAddrMax() - cnt + 1);
                        }
                    }
                }
                else
                {
                    varInfo = GetDataVarInfoByDev(d, varInfo);
                }
            }
            else
            {
                var d = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(varInfo.DevId);
                if (d == null || d.DbID != varInfo.DBId)
                {
                    d = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(0);
                    varInfo = GetDataVarInfoByDev(d, varInfo);
                }
                else
                {
                    varInfo.DevId = (short)d.ID;
                    varInfo.StaNo = d.StaNo;
                }
            }

            // 加入CtrlName用于管理
            varInfo.CtrlName = ctrlName;
            varInfo.WinNo = (ushort)winNo;

            if (varInfo.OffsetDataVar != null)
            {
                HandleDataVar(varInfo.OffsetDataVar, winNo, ctrlName, isCrossProcess);
            }
        }

        private DataVarInfo GetDataVarInfoByDev(PrjDev dev, DataVarInfo varInfo)
        {
            if (dev == null || varInfo == null) return varInfo;
            if (!(varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel || varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel) || varInfo.UsedLabelType == LabelUsedType.UsedPouLabel)
            {
                varInfo.DevId = (short)dev.ID;
                varInfo.DBId = (short)dev.DbID;
                varInfo.UsedLabelName = "";
                varInfo.UsedLabelType = LabelUsedType.None;
                varInfo.StaNo = dev.StaNo;
                VarDataTypes dataType = (VarDataTypes)varInfo.DataType;
                if (dataType == VarDataTypes.Bit)
                    varInfo.RegType = (short)VarDataLocationTypes.PSB;
                else
                    varInfo.RegType = (short)VarDataLocationTypes.PSW;
            }
            string regDataType = new ProjectDataBase().GetRegDataTypeStr(varInfo.DBId, varInfo.RegType);
            var regInfo = GetRegInfo(dev.ID, regDataType, varInfo.DataType);
            if (regInfo.FDevId != dev.DbID)
            {
                List<PrjDev> devs = ProjectControl.Instance.ProjectDeviceControl.GetPrjDevs(regInfo.FDevId);
                dev = devs[0];
            }
            varInfo.DevId = (short)dev.ID;
            varInfo.DBId = (short)dev.DbID;
            varInfo.RegType = (short)regInfo.Rid;
            varInfo.StaNo = dev.StaNo;
            varInfo.RegType = (short)regInfo.Rid;
            VarDataTypes baseType = (VarDataTypes)varInfo.DataType;
            int arrayAddrCount = 0;
            if (baseType > VarDataTypes.String)
            {
                baseType = (VarDataTypes)(varInfo.DataType / 32);
                arrayAddrCount = varInfo.Count / (((short)baseType) / 2);
            }
            if (!((VarDataTypes)regInfo.SupportedTypes).HasFlag(baseType))
            {
                Enum.TryParse<VarDataTypes>(regInfo.DataType, out baseType);
                if (varInfo.DataType > (short)VarDataTypes.String)
                {
                    baseType = (VarDataTypes)((short)baseType * 32);
                }
                varInfo.DataType = (short)baseType;
            }
            if (varInfo.DataType == (int)VarDataTypes.Bit)
            {
                varInfo.DataFmt = (short)DigitalFmts.Hex;
                int bcnt = regInfo.DataType == "Byte" ? 7 : regInfo.DataType == "Word" ? 15 : regInfo.DataType == "DWord" ? 31 : 63;
                if (regInfo.DataType != "Bit")
                {
                    if (varInfo.Addr2 < 0) varInfo.Addr2 = 0;
                    else if (varInfo.Addr2 > bcnt) varInfo.Addr2 = bcnt;
                }
                else
                {
                    varInfo.Addr2 = -1;
                }
                varInfo.Count = 1;
            }
            else if (varInfo.DataType > (int)VarDataTypes.Bit && varInfo.DataType < (int)VarDataTypes.String)
            {
                if ((varInfo.DataType == (int)VarDataTypes.Byte || varInfo.DataType == (int)VarDataTypes.Word)
                    && varInfo.DataFmt == (short)DigitalFmts.BCD)
                {
                    varInfo.DataFmt = (short)DigitalFmts.Unsigned;
                }
                varInfo.Addr2 = -1;
                varInfo.Count = varInfo.DataType / 2;
            }
            else if (varInfo.DataType > (int)VarDataTypes.String)
            {
                varInfo.DataFmt = (short)DigitalFmts.Unsigned;
                varInfo.Addr2 = -1;
                int curCount = varInfo.DataType / 32 / 2;
                varInfo.Count = curCount * arrayAddrCount;
            }
            int cnt = (varInfo.DataType == (int)VarDataTypes.Bit || varInfo.DataType == (int)VarDataTypes.Byte || varInfo.DataType == (int)VarDataTypes.Bytes) ? varInfo.Count : varInfo.Count / 2;
            if (varInfo.Addr < regInfo.MinAddr)
                varInfo.Addr = regInfo.MinAddr;
            else if (varInfo.Addr + cnt - 1 > regInfo.GetAddrMax())
                varInfo.Addr = (int)(regInfo.GetAddrMax() - cnt + 1);
            return varInfo;
        }
        /// <summary>
        /// 获取点表信息 重载
        /// </summary>
        /// <param name="devId">设备ID</param>
        /// <param name="regDataType">寄存器类型名称</param>
        /// <param name="type">数据类型</param>
        /// <returns>根据输入的参数获取的点表信息</returns>
        private Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo GetRegInfo(int devId, string regDataType, short type)
        {
            VarDataTypes baseType = (VarDataTypes)type;
            if (baseType > VarDataTypes.String)
            {
                baseType = (VarDataTypes)((short)baseType / 32);
            }
            var regs = ProjectControl.Instance.ProjectDeviceControl.GetRegs((short)devId);
            var regInfo = regs.Find(t => t.DataType == regDataType && ((VarDataTypes)t.SupportedTypes).HasFlag(baseType));
            if (regInfo == null)
            {
                if (baseType == VarDataTypes.Bit)
                    regInfo = ProjectControl.Instance.ProjectDeviceControl.GetReg("本地设备", VarDataLocationTypes.PSB.ToString());
                else
                    regInfo = ProjectControl.Instance.ProjectDeviceControl.GetReg("本地设备", VarDataLocationTypes.PSW.ToString());
            }
            return regInfo;
        }

        private void HandleDatavar(DataVarIdRef dataVarIdRef, int winno, string ctrlname, bool isCrossProcess)
        {
            if (dataVarIdRef.IsEmpty)
            {
                return;
            }
            if (dataVarIdRef.VarInfo.UsedLabelType != LabelUsedType.None)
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
                else if (dataVarIdRef.VarInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(dataVarIdRef.VarInfo.UsedLabelName, dataVarIdRef.VarInfo.DevId);
                }
                else if (dataVarIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedPouLabel)
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(dataVarIdRef.VarInfo.UsedLabelName);
                }
                else
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(dataVarIdRef.VarInfo.UsedLabelName);
                }
                if (dataVarLabel == null)
                {
                    dataVarIdRef.VarInfo.UsedLabelName = string.Empty;
                    dataVarIdRef.VarInfo.UsedLabelType = LabelUsedType.None;
                }
            }
            List<PrjDev> devs = new List<PrjDev>();
            if (isCrossProcess)
            {
                devs = ProjectControl.Instance.ProjectDeviceControl.GetPrjDevs(dataVarIdRef.VarInfo.DBId);
            }
            else
            {
                PrjDev dev = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(dataVarIdRef.VarInfo.DevId);
                if (dev != null)
                {
                    devs.Add(dev);
                }
            }
            if (devs.Count == 0)
            {
                switch ((VarDataTypes)dataVarIdRef.VarInfo.DataType)
                {
                    case VarDataTypes.Bit:
                        dataVarIdRef.VarInfo = DataVarInfo.BitVar(0, 0, -1);
                        break;
                    case VarDataTypes.Byte:
                        dataVarIdRef.VarInfo = DataVarInfo.ByteVar(0);
                        break;
                    case VarDataTypes.Word:
                        dataVarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        break;
                    case VarDataTypes.Bytes:
                        dataVarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        break;
                    case VarDataTypes.DWord:
                        dataVarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        break;
                    case VarDataTypes.String:
                    case VarDataTypes.DDWord:
                    case VarDataTypes.Float:
                    case VarDataTypes.DDWords:
                    case VarDataTypes.Words:
                        dataVarIdRef.VarInfo = DataVarInfo.StringVar(0);
                        break;
                    default:
                        dataVarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        break;
                }
            }
            else
            {
                PrjDev dev = devs[0];
                dataVarIdRef.VarInfo.DevId = (short)dev.ID;
                dataVarIdRef.VarInfo.StaNo = dev.StaNo;
            }
            dataVarIdRef.VarInfo.WinNo = (ushort)winno;
            dataVarIdRef.VarInfo.CtrlName = ctrlname;
            if (dataVarIdRef.VarInfo.OffsetDataVar != null)
            {
                dataVarIdRef.VarInfo.OffsetDataVar.WinNo = (ushort)winno;
                dataVarIdRef.VarInfo.OffsetDataVar.CtrlName = CtrlName;
            }
        }

        public virtual void HandleStringRes(List<StringRes> stringReses)
        {
            bool needRefresh = false;
            foreach (StringRes sr in stringReses)
            {
                if (sr == null)
                {
                    continue;
                }
                //两者都不是
                if (!sr.IsLabelUsed && !sr.IsStringUsed)
                {
                    sr.ResetDefultValue();
                    needRefresh = true;
                    continue;
                }
                if (sr.IsLabelUsed && !ProjectControl.Instance.ProjectDataTableControl.StringStatusTableControl.ContainsStringResIsEffective(sr))
                {
                    sr.ResetDefultValue();
                    needRefresh = true;
                    continue;
                }
                if (sr.IsStringUsed && !ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.ContainsStringResIsEffective(sr))
                {
                    sr.ResetDefultValue();
                    needRefresh = true;
                    continue;
                }
            }
            if (needRefresh)
            {
                UpdateRender();
            }
        }

        public override void OnPasteFromCut(ShapeCopyClass shapeCopyClass)
        {
            int pastewinNo = this.WinNo;
            string ctrlName = this.CtrlName;
            this.WinNo = HMIApp.Ins.CurObvitec.ObvitecId;
            if (!ProjectControl.Instance.ProjectPagesControl.IsUserScreen(this.WinNo))
            {
                this.IsPublic = false;
            }
            SerialNumManager.Ins.Copy(this);
            InitVarManagerListVal(ResGroupInfo, CtrlUnit);
            StringManager.Ins.Replace(ResGroupInfo.Stringreses, this.CtrlName, this.WinNo, ctrlName, pastewinNo);
            foreach (var item in ResGroupInfo.Vars)
            {
                if (item.IsEmpty)
                {
                    continue;
                }
                HandleDataVar(item.VarInfo, WinNo, CtrlName, false);
            }
            this.Property.IsRecord = false;
        }

        public override void OnCheck(bool isCrossProcess = false)
        {
            // A pasted control comes from the clipboard's JSON, which keeps a resource reference's
            // key but not its item: the item is the project's, as at load.
            Hmi.Project.VerConvert.ProjectLoader.Project_Loader_V3.ForeachClassProperties(Property, ProjectControl.Instance.Project);
            InitVarManagerListVal(ResGroupInfo, CtrlUnit);
            foreach (var item in ResGroupInfo.Vars)
            {
                if (item.IsEmpty)
                {
                    continue;
                }
                HandleDataVar(item.VarInfo, WinNo, CtrlName, isCrossProcess);
            }
            HandleStringRes(ResGroupInfo.Stringreses);
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            BaseSelectedControl copyedShape = newshape as BaseSelectedControl;
            copyedShape.WinNo = winno == -1 ? UIHelper.Ins.CurObvitec.ObvitecId : winno;
            // 重命名
            if (!blockRename)
                SerialNumManager.Ins.Copy(copyedShape);
            //public and IsPublic
            if (newshape.IsPublic)
            {
                newshape.IsPublic = false;
                newshape.PublicId = -1;
            }
            copyedShape.InitVarManagerListVal(copyedShape.ResGroupInfo, copyedShape.CtrlUnit);
            // The copy gets resource items of its own on the same files, as a placed control has (a
            // picture dialog replaces its control's item in the project).
            var resources = ProjectControl.Instance.ProjectResourceControl.ResourceDAO;
            foreach (var res in copyedShape.ResGroupInfo.Reses)
            {
                var item = resources.GetResourceItem(res)?.Clone();
                var file = resources.GetOriginalFile(item?.FileHash);
                if (file == null)
                {
                    continue;
                }
                file.RefCount += 1;
                resources.SelectedProjectResources.Reses.Add(item.Key, item);
                res.Item = item;
            }
            StringManager.Ins.Update(ResGroupInfo.Stringreses, copyedShape.CtrlName, copyedShape.WinNo);
            foreach (var item in copyedShape.ResGroupInfo.Vars)
            {
                if (item.IsEmpty)
                {
                    continue;
                }
                HandleDataVar(item.VarInfo, copyedShape.WinNo, copyedShape.CtrlName, false);
            }
            copyedShape.Property.IsRecord = false;
            UpdateChange();
        }

        public override void OnPropertyDispose(BaseProperty property)
        {
            SerialNumManager.Ins.Delete(this);
            StringManager.Ins.Remove(this);
            RecipeManager.Ins.Remove(this);
            FunctionManager.Ins.Remove(this);
        }

        public void CallInitVarManagerList()
        {
            lock (lockResObj)
            {
                InitVarManagerListVal(ResGroupInfo, CtrlUnit);
            }
        }

        public virtual void UpdateFunctionUsedCtrls()
        {
        }

        public virtual void UpdateCallFunction(string newName, string oldName)
        {

        }

        public virtual void UpdateWinFunction(int oldWinNo, int newWinNo)
        {

        }

        #endregion

        # region 重新初始化ResGroup的值

        /// <summary>
        /// UpdateProperty 和 SetInitVal()添加的时候需要首先执行此函数 进行相对应的变量和资源的赋值
        /// </summary>
        /// <param name="resGroup"></param>控件的变量信息
        private void InitVarManagerListVal(ResGroupInfo resGroup, BaseProperty unit)
        {
            ResGroupInfo.Vars.Clear();
            ResGroupInfo.Reses.Clear();
            ResGroupInfo.Stringreses.Clear();
            AddResAndVars(ResGroupInfo, unit);
        }
        private void AddResAndVars(ResGroupInfo resGroup, object property)
        {
            if (property == null)
            {
                return;
            }
            Type t = property.GetType();
            PropertyInfo[] pinfos = t.GetProperties();
            if (property.GetType() == typeof(DataVarIdRef))
            {
                DataVarIdRef rtmp = property as DataVarIdRef;
                resGroup.Vars.Add(rtmp);
            }
            else if (property.GetType() == typeof(DataVarIdRef[]))
            {
                DataVarIdRef[] rtmp = property as DataVarIdRef[];
                resGroup.Vars.AddRange(rtmp);
            }
            else if (property.GetType() == typeof(TrigRegVar) || property.GetType() == typeof(TrigByteVar))
            {
                var trigVar = property as TrigVar;
                resGroup.Vars.Add(trigVar.VarIdRef);
            }
            else if (property.GetType() == typeof(ResIdRef) || typeof(ResIdRef).IsAssignableFrom(property.GetType()))
            {
                ResIdRef rtmp = property as ResIdRef;
                resGroup.Reses.Add(rtmp);
            }
            else if (property.GetType() == typeof(ResIdRef[]))
            {
                ResIdRef[] rtmp = property as ResIdRef[];
                resGroup.Reses.AddRange(rtmp);
            }
            else if (property.GetType() == typeof(StringRes) || typeof(StringRes).IsAssignableFrom(property.GetType()))
            {
                var stmp = property as StringRes;
                resGroup.Stringreses.Add(stmp);
            }
            else if (property.GetType() == typeof(StringRes[]))
            {
                var stmp = property as StringRes[];
                resGroup.Stringreses.AddRange(stmp);
            }
            else
            {
                if (pinfos == null || pinfos.Length == 0)
                {
                    return;
                }
                foreach (var item in pinfos)
                {
                    if ((item.PropertyType.IsPrimitive || item.PropertyType.IsEnum || item.PropertyType == typeof(string) || item.PropertyType.IsNotPublic) || !item.PropertyType.IsClass
                        || item.GetIndexParameters().Length > 0) // an indexer (the Item of a list held in a list) has no value without an index
                    {
                        continue;
                    }
                    if (item.PropertyType.IsArray 
                         || item.PropertyType.Name == typeof(List<>).Name
                        || typeof(System.Collections.IEnumerable).IsAssignableFrom(item.PropertyType))
                    {
                        var itemobj = item.GetValue(property);
                        if (item.PropertyType.Name == "DataVarIdRef[]")
                        {
                            if (itemobj != null)
                                foreach (var var in itemobj as DataVarIdRef[])
                                {
                                    if (var.VarInfo != null)
                                        var.VarInfo.CtrlName = (property as BaseDisplayUnit)?.CtrlName != null ? (property as BaseDisplayUnit).CtrlName : var.VarInfo.CtrlName;
                                }
                        }
                        if (itemobj == null)
                        {
                            continue;
                        }
                        var e = itemobj as System.Collections.IEnumerable;
                        if (e == null)
                        {
                            continue;
                        }
                        foreach (var subproperty in e)
                        {
                            AddResAndVars(resGroup, subproperty);
                        }
                    }
                    else
                    {
                        object subproperty = item.GetValue(property);
                        AddResAndVars(resGroup, subproperty);
                    }
                }
            }

        }

        #endregion

        #region Menucontrol override
        public override void OnRoate()
        {
            if (EnableRoate())
            {
                UpdateRender();
                UpdatePublicShapes();
                ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
            }
        }
        public override void OnMirror()
        {
            if (EnableMirror())
            {
                UpdateRender();
                UpdatePublicShapes();
                ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
            }
        }
        public virtual void OnFontManager(Dictionary<string, string> fonts)
        {

        }

        public virtual List<StringStyle> GetStringStyle()
        {
            return new List<StringStyle>();

        }
        public virtual void SetStringStyle(List<StringStyle> styles)
        {
            OnSizeChanged(this.Size);
        }

        public virtual bool VerifyControlFonts(StringStyle style)
        {
            return true;
        }

        public void RemoveResCache(BaseDisplayUnit newUnit)
        {
            ResGroupInfo newRes = new ResGroupInfo();
            AddResAndVars(newRes, newUnit);
            for (int i = 0; i < ResGroupInfo.Reses.Count && i < newRes.Reses.Count; i++)
            {
                if (!ResGroupInfo.Reses[i].IsEmpty && !newRes.Reses[i].IsEmpty && !ResGroupInfo.Reses[i].IsEqual(newRes.Reses[i]))
                {
                    ResourceCache.Remove(ResGroupInfo.Reses[i].Item.GetHash());
                }
            }
        }
        /// <summary>
        /// Gives back to the project those of the given resources that no control on any page uses
        /// any more, nor this control when a property of it is dropped from the undo history (it may
        /// share its pictures with the one shown, also while a delete of the control can be undone);
        /// the project drops a picture file once no resource uses it.
        /// </summary>
        private void DelUnUsedRes(ResGroupInfo resGroup)
        {
            var used = new HashSet<string>();
            var shapes = ProjectControl.Instance.ProjectPagesControl.EnumlateAllShape();
            foreach (var shape in resGroup == ResGroupInfo ? shapes : shapes.Append(this))
            {
                foreach (var control in (shape as UnionShape)?.shapes.OfType<BaseSelectedControl>() ?? new[] { shape as BaseSelectedControl })
                {
                    if (control == null) continue;
                    var inUse = new ResGroupInfo();
                    AddResAndVars(inUse, control.CtrlUnit);
                    used.UnionWith(inUse.Reses.Where(r => r != null).Select(r => r.KeyVal));
                }
            }
            foreach (var res in resGroup.Reses.Where(r => r != null && !r.IsEmpty && !used.Contains(r.KeyVal)))
            {
                ProjectControl.Instance.ProjectResourceControl.Remove(res.KeyVal);
            }
        }

        public void RemoveResCache()
        {
            foreach (var item in ResGroupInfo.Reses)
            {
                if (!item.IsEmpty)
                {
                    ResourceCache.Remove(item.Item.GetHash());
                }
            }
        }

        public override bool IsUpToMaximum(bool custom = false, bool isAdd = true)
        {
            if (Maximum >= 0)
            {
                int winNo = custom ? HMIApp.Ins.CurObvitec.ObvitecId : WinNo;
                int currentCount = ProjectControl.Instance.ProjectPagesControl.GetAllCountByCtrlType(CtrlType, winNo);
                if (isAdd && currentCount >= Maximum)
                {
                    return true;
                }
                if (!isAdd && currentCount > Maximum)
                {
                    return true;
                }
            }
            return base.IsUpToMaximum(custom, isAdd);
        }

        [JsonIgnore]
        virtual public int Maximum { get { return this.GetConfig().GetMaximum(); } }

        #endregion
    }
}
