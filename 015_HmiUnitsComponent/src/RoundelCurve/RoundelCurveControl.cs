/*
 * Defines a serializable HMI shape that draws a round curve chart through the shared renderer and
 * keeps all its settings in one RoundelCurveUnit, exposed both as Property and as the display
 * unit. Settings are edited in a dialog on a deep clone and committed only on OK. Resizing forces
 * square bounds, and both the time font and the Y-mark font are registered with the font manager.
 * For copying between processes, CreatCopyClass attaches the sample group matching the unit's
 * group name and number, and OnCrossProcessCopyed on the receiving side passes that group on and
 * aligns a copy of the channel list to its channels.
 */
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Data;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Hmi.Units.Component.RoundelCurve
{


    [Serializable]
    [ControlDefConfigAttribute("RoundelCurveControl", typeof(RoundelCurveControl), typeof(Hmi.Units.ControlStyle.UnitDefCtrlConfig))]
    public class RoundelCurveControl : BaseSelectedControl
    {
        /// <summary>
        /// 默认配置
        /// </summary>
        public static UnitDefCtrlConfig Config;

        /// <summary>
        /// 获得配置信息
        /// </summary>
        /// <returns></returns>
        public override BaseDefCtrlConfig GetConfig()
        {
            return RoundelCurveControl.Config;
        }

        /// <summary>
        /// Single settings object backing Property, GetDisplayPropertyUnit, the dialog, the font
        /// lists and the sample group lookups.
        /// </summary>
        private RoundelCurveUnit uintConfig = new RoundelCurveUnit();

        public override BaseProperty Property
        {
            get
            {
                return uintConfig;
            }
            set
            {
                // The `as` cast stores null when the value is not a RoundelCurveUnit.
                uintConfig = value as RoundelCurveUnit;
            }
        }

        /// <summary>
        /// 设置默认配置
        /// </summary>
        protected override void SetDefaultConfig()
        {
        }

        /// <summary>
        /// 获得显示属性单元
        /// </summary>
        /// <returns></returns>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public RoundelCurveControl()
            : base()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="size"></param>
        public RoundelCurveControl(Size size)
            : base(size)
        {
            // With no default config, an empty size stays empty and is recorded in the unit as 0
            // by 0.
            if (null != RoundelCurveControl.Config)
            {
                if (size.IsEmpty)
                {
                    size = RoundelCurveControl.Config.Size;
                    this.Size = size;
                }
            }

            // The unit records the size after the default was applied, so an empty size stores the
            // default size here.
            uintConfig.Width = size.Width;
            uintConfig.Height = size.Height;
        }

        public override void Draw(Graphics g)
        {
            // The chart is rendered first and the base drawing runs afterwards, so anything the
            // base draws lies on top of the chart.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }
        /// <summary>属性窗口</summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The form edits a deep copy, so changes made in a dialog that is then cancelled never
            // reach uintConfig.
            RoundelCurveUnit unit = ObjectClone.DeepClone(uintConfig);
            //接收 点击OK按钮 传来的委托
            UpdatePropertyDel func = this.DoUpdateProperty;
            // The update delegate is passed to the form as well, so the form can call
            // DoUpdateProperty itself as well as on OK below.
            using (RoundelCurveForm oForm = new RoundelCurveForm(unit, func, isOnCreat))
            {
                // 属性窗体确定点击
                if (oForm.ShowDialog() == DialogResult.OK)
                {
                    this.DoUpdateProperty(oForm.RoundelCurveUnit);
                }
                else
                {
                    //属性窗体取消点击
                    unit = null;
                    // On cancel the method returns false at once and the base dialog handling is
                    // skipped.
                    return false;
                }
            }
            // Reached only after OK, when the edited unit has already been applied.
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// 大小改变后改变宽高和中心点
        /// </summary>
        /// <param name="oldrect"></param>
        /// <param name="newrect"></param>
        public override void OnResized(Rectangle oldrect, Rectangle newrect)
        {
            // The larger side becomes both width and height, so the bounds stay square; a new rect
            // of 120 by 80 is passed on as 120 by 120 at the same location.
            int maxWidth = newrect.Size.Width >= newrect.Size.Height ? newrect.Size.Width : newrect.Size.Height;
            Rectangle rect = newrect;
            rect.Size = new Size(maxWidth, maxWidth);
            base.OnResized(oldrect, rect);
        }

        protected override void OnPosChanged(int x, int y)
        {
            base.OnPosChanged(x, y);
        }
        /// <summary>成员复制的函数</summary>
        /// <remarks>如果该位置是多个数组元素中的一个，则复制函数需要保存数组的实际个数，
        /// 恢复时，要这2项信息来还原数组.segmentNumber,该数组在该行的实际下标。</remarks>

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);

        }

        #region 是否允许跨进程粘贴
        public override bool IsAllowCrossProcessPaste()
        {
            return base.IsAllowCrossProcessPaste();
        }
        #endregion

        /// <summary>字体管理器函数</summary>
        public override void OnFontManager(Dictionary<string, string> fonts)
        {

            // Digits, signs, separators, date and time unit characters, a space and hex letters;
            // the same set is registered for both font styles below.
            string fontchars = "0123456789.+-%:\\/年月日时分秒 ABCDEFabcdef*";

            StringStyle styles = new StringStyle();
            styles.Fonts.Name = uintConfig.TimeFontStyle;
            styles.Fonts.Size = uintConfig.TimeFontSize;
            styles.Colors = uintConfig.FontColor;

            StringStyle styles1 = new StringStyle();
            styles1.Fonts.Name = uintConfig.YMarkFontStyle;
            styles1.Fonts.Size = uintConfig.YMarkFontSize;
            styles1.Colors = uintConfig.YMarkFontColor;


            // Two calls, one per style: the time labels use the time font and font color, the
            // Y-axis marks use their own font, size and color.
            FontHelper.FontManager(fonts, fontchars, styles);
            FontHelper.FontManager(fonts, fontchars, styles1);

        }
        /// <summary>获取字体样式列表</summary>
        public override List<StringStyle> GetStringStyle()
        {
            StringStyle styles = new StringStyle();
            styles.Fonts.Name = uintConfig.TimeFontStyle;
            styles.Fonts.Size = uintConfig.TimeFontSize;
            styles.Colors = uintConfig.FontColor;

            StringStyle styles1 = new StringStyle();
            styles1.Fonts.Name = uintConfig.YMarkFontStyle;
            styles1.Fonts.Size = uintConfig.YMarkFontSize;
            styles1.Colors = uintConfig.YMarkFontColor;


            // Same two styles as OnFontManager, in the order time font then Y-mark font.
            return new List<StringStyle>() { styles, styles1 };
        }
        /// <summary>计算并获取最小包装框尺寸</summary>
        /// <remarks>所有单位跟此接口相同，如果有函数需要知道单位包装框的最小尺寸，则调用该函数可获得结果</remarks>
        public override void CacuMinSize(Rectangle rectangle)
        {
            // The rectangle is ignored; the minimum is always 70 by 70.
            uintConfig.MinSize = new Size(70, 70);
        }

        /// <summary>检查数采组和快组内容是否一致</summary>
        public bool CheckSampleChannel()
        {
            SimpleConfig sampleConfig = ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig();
            // The sample group is matched on both group name and group number taken from the unit.
            DataSimpleUnit sampleUnit = sampleConfig.DataSimpleUintsLst.Find(t => t.SimpleGroupName == uintConfig.SimpleGroup && t.SimpleGroupNo == uintConfig.SimpleNo);
            if (sampleUnit != null)
            {
                // Only channels whose IsContinue flag equals the group's IsContinueAddr count
                // toward the comparison.
                List<SimpleChannel> simpleChannelLst = sampleUnit.ChannelSetLst.FindAll(t => t.IsContinue == sampleUnit.IsContinueAddr);
                List<ChannelInfo> channelInfoLsts = uintConfig.ViewList.ToList();
                // Returns true when the group exists and its counted channels match the view list
                // in number; it returns false if either check fails.
                if (simpleChannelLst.Count != channelInfoLsts.Count)
                {
                    return false;
                }
                for (int i = 0; i < simpleChannelLst.Count; i++)
                {
                    DataVarInfo dv = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(simpleChannelLst[i].ChannelVarId);
                    ChannelInfo ch = uintConfig.ViewList[i];
                }
                return true;
            }
            return false;
        }

        #region 跨进程的处理
        /// <summary>
        /// 跨进程复制单元调用
        /// CreatCopyClass和OnCrossProcessCopyed成对使用
        /// </summary>
        /// <returns></returns>
        public override ShapeCopyClass CreatCopyClass()
        {
            ShapeCopyClass copyClass = base.CreatCopyClass();

            // Same name and number lookup as CheckSampleChannel, done on the copying side.
            DataSimpleUnit simpleUnit = ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst.Find(t => t.SimpleGroupName == uintConfig.SimpleGroup && t.SimpleGroupNo == uintConfig.SimpleNo);

            if (simpleUnit != null)
            {
                // Key has the form "group:number" and the value carries the whole group, read back
                // by OnCrossProcessCopyed in the target process; with no match DataSamples is left
                // as the base set it.
                copyClass.DataSamples = new KeyValuePair<string, object>(simpleUnit.SimpleGroup + ":" + simpleUnit.SimpleGroupNo, simpleUnit);
            }

            return copyClass;
        }

        public override void OnCrossProcessCopyed(ShapeCopyClass shapeCopyClass, int flag = 0)
        {
            // A chart copied without a matching sample group brings no group to rebuild.
            if (shapeCopyClass.DataSamples.Value == null)
            {
                // The base handling still runs, so the rest of the copy is restored without
                // touching the channel list or group settings.
                base.OnCrossProcessCopyed(shapeCopyClass, flag);
                return;
            }
            string simpleSet = shapeCopyClass.DataSamples.Key;
            DataSimpleUnit simpleUnit = shapeCopyClass.DataSamples.Value as DataSimpleUnit;

            // The helper receives the key and the group before the key is split below.
            PartHelper.HandleDataSimple(simpleSet, simpleUnit);

            string[] ims = simpleSet.Split(':');
            int groupOld = PartHelper.GetIntInString(ims[0]);
            int simpleDataFlag = Convert.ToInt32(ims[2]);

            // Group name and number are taken from the copied group and written to the unit after
            // the channel pass.
            int simpleGroup = simpleUnit.SimpleGroupName;
            int simpleNo = simpleUnit.SimpleGroupNo;

            if (simpleUnit != null)
            {
                List<SimpleChannel> simpleChannelLst = simpleUnit.ChannelSetLst.FindAll(t => t.IsContinue == simpleUnit.IsContinueAddr);
                // ToList makes a new list, so the resizing by SameListNum changes this list and
                // not ViewList itself.
                List<ChannelInfo> channelInfoLsts = uintConfig.ViewList.ToList();
                if (simpleChannelLst == null) return;
                // After this call the local list has exactly as many entries as the filtered
                // channels, so indexing both by i stays in range.
                SameListNum(channelInfoLsts, simpleChannelLst);
                for (int i = 0; i < channelInfoLsts.Count; i++)
                {
                    SimpleChannel sm = simpleChannelLst[i];
                    DataVarInfo dv = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(sm.ChannelVarId);
                    ChannelInfo ch = channelInfoLsts[i];
                    // Each field is written only when it differs from the value derived from the
                    // channel or its variable.
                    if (ch.Addr != PartHelper.GetVarInfoName(dv))
                    {
                        ch.Addr = PartHelper.GetVarInfoName(dv);//地址
                    }
                    if (ch.Channel != sm.Channel)
                    {
                        ch.Channel = sm.Channel;//通道
                    }
                    if (ch.DataType != Enum.GetName(typeof(VarDataTypes), dv.DataType))
                    {
                        ch.DataType = Enum.GetName(typeof(VarDataTypes), dv.DataType);//数据类型
                    }
                    if (ch.DataFotmat != Enum.GetName(typeof(DigitalFmts), dv.DataFmt))
                    {
                        ch.DataFotmat = Enum.GetName(typeof(DigitalFmts), dv.DataFmt);//数据格式
                    }
                    if (ch.Describe != sm.Describe)
                    {
                        ch.Describe = sm.Describe;//描述
                    }
                    // Word count is half the variable's Count with a minimum of 1: Count 4 gives
                    // 2, Count 2 or 1 gives 1.
                    if (ch.WordNum != ((dv.Count / 2) > 1 ? dv.Count / 2 : 1))
                    {
                        ch.WordNum = ((dv.Count / 2) > 1 ? dv.Count / 2 : 1);//通道字数，长整型和浮点型 占两个字
                    }

                }
            }

            if (uintConfig.SimpleGroup != simpleGroup)
            {
                uintConfig.SimpleGroup = simpleGroup;//数采组名
            }
            if (uintConfig.SimpleNo != simpleNo)
            {
                uintConfig.SimpleNo = simpleNo;//数采组号
            }

            // Base handling runs last, after the group name and number have been set.
            base.OnCrossProcessCopyed(shapeCopyClass, flag);

        }

        /// <summary>
        /// Resizes l1 in place to l2's length, keeping l1's leading items; for example l1 of 5 and
        /// l2 of 3 drops l1's last two items.
        /// </summary>
        private void SameListNum<T1, T2>(IList<T1> l1, IList<T2> l2)
        {
            if (l2 == null && l1 != null)
            {
                // A null target list with a non-null l1 empties l1.
                l1.Clear();
                return;
            }
            if (l1 == null && l2 != null)
            {
                return;
            }
            if (l1 == null && l2 == null)
            {
                return;
            }
            if (l1.Count > l2.Count)
            {
                int removeCount = l1.Count - l2.Count;
                for (int i = 0; i < removeCount; i++)
                {
                    l1.RemoveAt(l1.Count - 1);
                }
            }
            else if (l1.Count < l2.Count)
            {
                int addCount = l2.Count - l1.Count;
                for (int i = 0; i < addCount; i++)
                {
                    // Primitive, decimal and string entries get their default value; any other
                    // type gets a new instance, which needs a public parameterless constructor.
                    if (typeof(T1).IsPrimitive || typeof(T1) == typeof(decimal) || typeof(T1) == typeof(string))
                    {
                        l1.Add(default(T1));
                    }
                    else
                    {
                        // For l1 of 2 and l2 of 4, two new instances are appended at the end.
                        l1.Add(System.Activator.CreateInstance<T1>());
                    }
                }
            }
        }
        #endregion

    }
}
