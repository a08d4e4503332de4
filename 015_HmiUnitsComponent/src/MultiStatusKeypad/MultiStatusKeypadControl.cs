/*
 * Implements an editor shape for a multi-state key whose settings all live in one
 * MultiStatusKeypadUnit, exposed through Property and GetDisplayPropertyUnit. The static Config,
 * when set, supplies the default size, the default pictures and the allowed resource types at
 * construction. Size changes and VerifyControlProperty keep the unit's width and height at least
 * the measured text size and resize every state picture to match. The text resource is expected to
 * hold one entry per state plus one for the error state, and cross-process copying and
 * verification add that last entry when it is missing. Copying either keeps the addresses of the
 * control variables or duplicates the data variables, depending on how they are bound.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.BaseTool.Json;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Var;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Units.Component.FunctionDomain;
using Hmi.UI;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using Newtonsoft.Json;

namespace Hmi.Units.Component.MultiStatusKeypad
{
    [Serializable]
    [ControlDefConfig("MultiStatusKeypadControl", typeof(MultiStatusKeypadControl), typeof(UnitDefCtrlConfig))]
    public class MultiStatusKeypadControl : BaseSelectedControl, IStatusResHandler, IVerifyControlProperty
    {
        #region 属性
        /// <summary>
        /// (多状态按键组件)配置类
        /// </summary>
        public static UnitDefCtrlConfig Config;

        /// <summary>
        /// (多状态按键组件)配置类
        /// </summary>
        public override BaseProperty Property
        {
            get { return multiStatusKeypadUnit; }
            // A value that is not a MultiStatusKeypadUnit leaves the field null because of the as
            // cast.
            set { multiStatusKeypadUnit = value as MultiStatusKeypadUnit; }
        }

        /// <summary>
        /// Its lazy Actions, ErrAction and Txt are sized from StatusCnt at first read, which here
        /// happens inside the constructor.
        /// </summary>
        MultiStatusKeypadUnit multiStatusKeypadUnit = new MultiStatusKeypadUnit();
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public MultiStatusKeypadControl() 
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="size">组件大小</param>
        public MultiStatusKeypadControl(Size size)
            : base(size)
        {
            if (Config != null)
            {
                // An empty size means no size was given, so the configured default size is used.
                if (size.IsEmpty)
                    Size = Config.Size;
                #region 设置默认的图片
                // Config pictures map by index: the first Actions.Length go to the states and the
                // one at index Actions.Length goes to the error state. With three states and four
                // pictures, indices 0 to 2 fill the states and index 3 fills ErrAction. Keys that
                // are already set are kept.
                if (Config.PicPaths.Count > 0)
                {
                    for (int i = 0; i < Config.PicPaths.Count; i++)
                    {
                        if (i == multiStatusKeypadUnit.Actions.Length)
                        {
                            if (multiStatusKeypadUnit.ErrAction.Key.IsEmpty)
                                multiStatusKeypadUnit.ErrAction.Key = Config.GetDefaultRes(i);
                        }
                        else if (multiStatusKeypadUnit.Actions[i].Key.IsEmpty)
                            multiStatusKeypadUnit.Actions[i].Key = Config.GetDefaultRes(i);
                    }
                }
                #endregion

                #region 设置允许使用的资源
                // A zero setting means no resource type is allowed.
                if (Config.SupportTypes != 0)
                    SupportResType = Config.SupportTypes;
                else
                    SupportResType = SupportResTypes.NONERES;
                #endregion
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 得到显示对象属性
        /// </summary>
        /// <returns>显示对象属性</returns>
        public override Hmi.Project.Units.Comm.BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return multiStatusKeypadUnit;
        }
        /// <summary>
        ///   绘制矩形对象
        /// </summary>
        /// <param name="g">Graphics对象</param>
        public override void Draw(Graphics g)
        {
            // The key's own content is rendered first, so anything the base class draws is painted
            // after it.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }
        /// <summary>
        /// Same order as the Graphics overload, for drawing through a device-context handle.
        /// </summary>
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }
        /// <summary>
        /// (多状态按键组件) 弹出属性页
        /// </summary>
        /// <param name="isOnCreat">是否为创建时属性窗体;创建时属性窗体不添加历史纪录</param>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The form edits a deep copy, so cancelling leaves the live unit untouched; only on OK
            // is the edited object applied through UpdateProperty.
            MultiStatusKeypadUnit tmpUnit = ObjectClone.DeepClone<MultiStatusKeypadUnit>(multiStatusKeypadUnit);
            UpdatePropertyDel updatePropertyDel = DoUpdateProperty;
            using (MultiStatusKeypadForm frm = new MultiStatusKeypadForm(tmpUnit, updatePropertyDel, isOnCreat))
            {
                if (frm.ShowDialog() == DialogResult.OK)//如果属性对话框返回为OK，更新属性
                {
                    UpdateProperty(frm.MultiStatusKeypadObject);
                }
                else
                {
                    tmpUnit = null;
                    // Cancel returns false without calling the base implementation, so none of its
                    // handling runs.
                    return false;
                }
            }
            // Reached only after OK; the result is whatever the base implementation returns.
            return base.ShowPropertyDialog(isOnCreat);
        }
        /// <inheritdoc />
        protected override void OnSizeChanged(Size size)
        {
            // The minimum size is computed first so that the width and height stored below never
            // fall under the text size. The images are resized to the clamped size.
            CacuMinSize(Rect);
            // Example: a requested 10x10 with a minimum of 40x20 stores 40x20.
            multiStatusKeypadUnit.Width = Math.Max(size.Width, multiStatusKeypadUnit.MinSize.Width);
            multiStatusKeypadUnit.Height = Math.Max(size.Height, multiStatusKeypadUnit.MinSize.Height);
            // The state pictures and the error picture are resized to the stored, clamped size,
            // not to the requested one; empty keys are skipped.
            for (int i = 0; i < multiStatusKeypadUnit.Actions.Length; i++)
            {
                if (!multiStatusKeypadUnit.Actions[i].Key.IsEmpty)
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(
                        multiStatusKeypadUnit.Actions[i].Key, new Size(multiStatusKeypadUnit.Width, multiStatusKeypadUnit.Height));
            }
            if (!multiStatusKeypadUnit.ErrAction.Key.IsEmpty)
                ProjectControl.Instance.ProjectResourceControl.ResizeImage(
                    multiStatusKeypadUnit.ErrAction.Key, new Size(multiStatusKeypadUnit.Width, multiStatusKeypadUnit.Height));
            base.OnSizeChanged(size);
        }
        /// <summary>
        /// 计算最小大小
        /// </summary>
        /// <param name="rectangle">矩形</param>
        public override void CacuMinSize(Rectangle rectangle)
        {
            base.CacuMinSize(rectangle);

            // Hidden text has nothing to fit, so the minimum drops to 1x1.
            if (!multiStatusKeypadUnit.Txt.IsTextVisble)
            {
                multiStatusKeypadUnit.MinSize.Width = 1;
                multiStatusKeypadUnit.MinSize.Height = 1;
            }
            else
            {
                // The 1x1 bitmap only supplies a Graphics object for measuring text; both are
                // disposed afterwards.
                using (Bitmap bmp = new Bitmap(1, 1))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        // Txt is measured against the styles of the normal states, and the
                        // measured size becomes the minimum.
                        List<StringStyle> styles =
                            (multiStatusKeypadUnit.Actions.Select(t => t.Css)).ToList();
                        multiStatusKeypadUnit.MinSize = PartHelper.GetTextSizeMuti(g, multiStatusKeypadUnit.Txt, styles);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the shared static configuration, which may be null.
        /// </summary>
        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // The styles of every state plus the error state are passed together with Txt, so
            // fonts are handled for all of them at once.
            List<StringStyle> styles = (multiStatusKeypadUnit.Actions.Select(n => n.Css)).ToList();
            styles.Add(multiStatusKeypadUnit.ErrAction.Css);
            FontHelper.FontManager(fonts, multiStatusKeypadUnit.Txt, styles);

        }
        #endregion

        #region 获取多状态按键组件各状态的显示文字及其字体等的样式
        public override List<StringStyle> GetStringStyle()
        {
            // Returns the unit's own StringStyle objects, so the Desc labels written below change
            // the stored styles. Example: with three states the labels are 状态0, 状态1 and 状态2, and
            // the appended error style gets 错误状态.
            List<StringStyle> styles =
                (multiStatusKeypadUnit.Actions.Select(n => n.Css)).ToList();
            styles.Add(multiStatusKeypadUnit.ErrAction.Css);
            for (int i = 0; i < styles.Count; i++)
            {
                if (i == styles.Count - 1)
                {
                    styles[i].Desc = "错误状态";
                    continue;
                }
                styles[i].Desc = "状态" + i;
                continue;
            }
            return styles;
        }

        /// <summary>
        /// 设置多状态按键组件各状态的显示文字及其字体等的样式
        /// </summary>
        /// <param name="styles">各状态样式集合</param>
        public override void SetStringStyle(List<StringStyle> styles)
        {
            // Accepts only a list with exactly one style per normal state; a null list or any
            // other count changes nothing. The styles are stored by reference at the matching
            // indices.
            if (styles == null || styles.Count != multiStatusKeypadUnit.Actions.Length)
                return;
            for (int i = 0; i < styles.Count; i++)
            {
                multiStatusKeypadUnit.Actions[i].Css = styles[i];
            }
            base.SetStringStyle(styles);
        }
        /// <summary>
        /// 资源更新（多语言->文本）,组件需继承该接口
        /// </summary>
        /// <param name="labelName">文本名名</param>
        public void UpdateRes(string labelName)
        {
            // The label name is replaced only when one is already set, and the key is then
            // re-rendered; a component without a label name ignores the update.
            if (!string.IsNullOrEmpty(multiStatusKeypadUnit.Txt.LabelName))
            {
                multiStatusKeypadUnit.Txt.LabelName = labelName;
                UpdateRender();
            }
        }
        #endregion

        #region 拷贝最终处理
        /// <summary>
        /// 组件拷贝最终处理
        /// /// </summary>
        /// <param name="newshape">复制生成的新组件</param>
        /// <param name="offsetNumber">偏移量</param>
        /// <param name="segmentNumber">段</param>
        /// <param name="winno">窗口编号</param>
        /// <param name="blockRename">块重命名</param>
        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1,
            bool blockRename = false)
        {
            // Base copy handling runs first. The rest decides, by how the variables are bound,
            // whether addresses are kept or data variables are copied.
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);

            #region 变量地址偏移及新建
            // When any variable uses a user label, only the first variable's label decides the
            // branch. Variables using neither a user label nor a no-label reference fall to the
            // last branch, which copies them through CopyDataVar with the offset and segment.
            if (multiStatusKeypadUnit.Vars.Any(t => t.VarInfo?.UsedLabelType == LabelUsedType.UsedUserLabel))
            {
                DataVarLabel varLabel = multiStatusKeypadUnit.Vars[0].VarInfo == null ? null :
                    ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(
                        multiStatusKeypadUnit.Vars[0].VarInfo.UsedLabelName);
                // A found label with Addr2 of zero or more keeps each address by copying Addr into
                // RawAddr.
                if (varLabel != null && varLabel.DataVar.Addr2 >= 0) //如果是局部变量则进行偏移
                {
                    for (int i = 0; i < multiStatusKeypadUnit.Vars.Length; i++)
                    {
                        if (multiStatusKeypadUnit.Vars[i].VarInfo != null)
                            multiStatusKeypadUnit.Vars[i].VarInfo.RawAddr = multiStatusKeypadUnit.Vars[i].VarInfo.Addr;
                    }
                }
                else
                {
                    // A copy with segmentNumber 0 also keeps the addresses. Any other segment
                    // passes every variable to CopyDataVar with the offset, the segment and a true
                    // flag.
                    if (segmentNumber == 0) //非跨块拷贝
                    {
                        for (int i = 0; i < multiStatusKeypadUnit.Vars.Length; i++)
                        {
                            if (multiStatusKeypadUnit.Vars[i].VarInfo != null)
                                multiStatusKeypadUnit.Vars[i].VarInfo.RawAddr = multiStatusKeypadUnit.Vars[i].VarInfo.Addr;
                        }
                    }
                    else //跨块拷贝
                        ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(multiStatusKeypadUnit.Vars.ToList(),
                            offsetNumber, segmentNumber, true);
                }
            }
            else if (multiStatusKeypadUnit.Vars.Any(t => t.VarInfo?.UsedLabelType == LabelUsedType.NoUsedLabel))
            {
                // References without a label keep their addresses as they are.
                for (int i = 0; i < multiStatusKeypadUnit.Vars.Length; i++)
                {
                    if (multiStatusKeypadUnit.Vars[i].VarInfo != null)
                        multiStatusKeypadUnit.Vars[i].VarInfo.RawAddr = multiStatusKeypadUnit.Vars[i].VarInfo.Addr;
                }
            }
            else //复制数据变量，并修改标签变量引用
                ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(multiStatusKeypadUnit.Vars.ToList(),
                    offsetNumber, segmentNumber);
            #endregion
        }

        public override void OnCrossProcessCopyed(ShapeCopyClass shapeCopyClass, int flag = 0)
        {
            // Works on the unit of the shape carried by shapeCopyClass, not on this control's own
            // unit.
            MultiStatusKeypadControl sc = shapeCopyClass.BaseShape as MultiStatusKeypadControl;
            MultiStatusKeypadUnit dispUnit =  sc.Property as MultiStatusKeypadUnit;
            // A text resource with exactly StatusCnt entries lacks the error-state text. It is
            // rebuilt with StatusCnt + 1 entries: the old texts in order, then the localized error
            // text, with the label name and visibility carried over. Example: three states and
            // three texts give four texts.
            if (dispUnit.Txt.Count == dispUnit.StatusCnt)
            {
                StringRes txt = new StringRes(dispUnit.StatusCnt + 1);
                for (int i = 0; i < dispUnit.StatusCnt + 1; i++)
                {
                    if (i == dispUnit.StatusCnt)
                        txt.ManualTxts[i] = LanguageHelper.Ins.GetValueFromText("其他(错误)");
                    else
                        txt.ManualTxts[i] = dispUnit.Txt.ManualTxts[i];
                }
                txt.LabelName = dispUnit.Txt.LabelName;
                txt.IsTextVisble = dispUnit.Txt.IsTextVisble;
                dispUnit.Txt = txt;
            }
            // The base handling runs only after the text has been padded.
            base.OnCrossProcessCopyed(shapeCopyClass, flag);
        }
        #endregion

        /// <summary>
        /// 配置文件预处理操作
        /// </summary>
        /// <param name="isCrossProcess">是否为跨窗口复制</param>
        public override void OnCheck(bool isCrossProcess = false)
        {
            // Base checks run first, then the normal states' styles are refreshed from Txt.
            base.OnCheck(isCrossProcess);
            PartHelper.UpdateStringStyles(multiStatusKeypadUnit.Txt, 
                multiStatusKeypadUnit.Actions.Select(t=>t.Css).ToArray());
        }
        #region  状态核对
        /// <summary>
        /// 属性核对
        /// </summary>
        /// <param name="g">Graphics</param>
        public void VerifyControlProperty(Graphics g)
        {
            // Without a Graphics object nothing can be measured, so nothing is verified or
            // changed.
            if (g == null) return;
            //如果文本数等于状态数，则补充错误状态的文本
            if (multiStatusKeypadUnit.StatusCnt == multiStatusKeypadUnit.Txt.Count)
            {
                StringRes txt = new StringRes(multiStatusKeypadUnit.StatusCnt + 1);
                for (int i = 0; i < multiStatusKeypadUnit.StatusCnt + 1; i++)
                {
                    if (i == multiStatusKeypadUnit.StatusCnt)
                        txt.ManualTxts[i] = LanguageHelper.Ins.GetValueFromText("其他(错误)");
                    else
                        txt.ManualTxts[i] = multiStatusKeypadUnit.Txt.ManualTxts[i];
                }

                txt.LabelName = multiStatusKeypadUnit.Txt.LabelName;
                txt.IsTextVisble = multiStatusKeypadUnit.Txt.IsTextVisble;
                multiStatusKeypadUnit.Txt = txt;
            }
            //如果没有小数位数，则按变量的数据格式设置默认小数位数
            if (multiStatusKeypadUnit.DataVarType == 1)
            {
                // The variable at index BitNum is read; with the default sizing of Vars (BitNum +
                // 1 entries) that is the last one.
                DataVarIdRef var = multiStatusKeypadUnit.Vars[multiStatusKeypadUnit.BitNum];
                // A zero or negative count is replaced with 0 for a float variable and -1
                // otherwise, so 0 on a non-float variable becomes -1.
                if (multiStatusKeypadUnit.DecimalNum <= 0)
                    multiStatusKeypadUnit.DecimalNum = var.VarInfo.DataFmt == (short)DigitalFmts.Float ? 0 : -1;
            }

            // All styles, the error state's included, are reset and then refreshed from Txt before
            // the text is measured.
            List<StringStyle> styles = (multiStatusKeypadUnit.Actions.Select(t => t.Css)).ToList();
            styles.Add(multiStatusKeypadUnit.ErrAction.Css);
            foreach (StringStyle style in styles)
            {
                PartHelper.ResetStringStyle(style);
            }
            PartHelper.UpdateStringStyles(multiStatusKeypadUnit.Txt, styles.ToArray());
            //计算实际各状态中显示文本的最大宽度　
            Size targetSize = PartHelper.GetTextSizeMuti(g, multiStatusKeypadUnit.Txt, styles);
            //如果各状态中显示文本的最大尺寸大于组件的大小,则对组件作重调整
            if (targetSize.Width > multiStatusKeypadUnit.Width || targetSize.Height > multiStatusKeypadUnit.Height)
            {
                // Only a dimension that is too small grows; the unit never shrinks here. Example:
                // text of 80x20 on a 60x30 unit gives 80x30.
                if(targetSize.Width >multiStatusKeypadUnit.Width) 
                    multiStatusKeypadUnit.Width = targetSize.Width;
                if(targetSize.Height >multiStatusKeypadUnit.Height) 
                    multiStatusKeypadUnit.Height = targetSize.Height;
                // Every non-empty picture is resized to the grown size so the images still fill
                // the key.
                foreach (var ac in multiStatusKeypadUnit.Actions)
                {
                    if (ac.Key.IsEmpty==false)
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(ac.Key, multiStatusKeypadUnit.Size);
                }
                if (!multiStatusKeypadUnit.ErrAction.Key.IsEmpty)
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(
                        multiStatusKeypadUnit.ErrAction.Key, multiStatusKeypadUnit.Size);
            }
            // An error state without a picture gets the last configured default picture, but only
            // when the config has more than one picture, and that picture is then resized to the
            // current size.
            if (multiStatusKeypadUnit.ErrAction.Key.IsEmpty && Config.PicPaths.Count > 1)
            {
                int idx = Config.PicPaths.Count - 1;
                multiStatusKeypadUnit.ErrAction.Key = Config.GetDefaultRes(idx);
                if (multiStatusKeypadUnit.ErrAction.Key.IsEmpty==false)
                {
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(multiStatusKeypadUnit.ErrAction.Key, multiStatusKeypadUnit.Size);
                }
            }
        }
        #endregion
    }
}
