/*
 * Property dialog for a circle (GCircle). Form_load fills the controls from the shape, and OK or
 * Apply run the rename check, regenerate aliases and call SetBaseProperty; Apply also marks the
 * shape changed and notifies the callback. GetModifiedGCircle applies the controls in the same way
 * and returns the shape to callers outside the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.UI;
using Hmi.Project.Units;
using Hmi.Project;
using Hmi.Project.Overview;
using Hmi.UI.Helper;
using Hmi.UI.Design;
using Hmi.UI.Optimize.Realtime;
using Hmi.UI.Common;
using Hmi.UI.Forms;
using HMIModule.Form.Tools.ExpressionSet;

namespace Hmi.Units.Component.GraphicCircle
{
    public partial class CircleForm : HMIBaseForm
    {
        #region 属性变量
        //圆的实例
        private GCircle Circle;
        //（图深更新的代理）
        private UpdatePropertyDel UpdatePropertyDel;

        public GCircle Cir
        {
            set
            {
                Circle = value;
            }
            get
            {
                return Circle;
            }
        }
        #endregion

        #region 自定义函数

        #region 加载
        /// <summary>
        /// 窗口加载函数
        /// </summary>
        public CircleForm(GCircle gCir, UpdatePropertyDel del, bool isoncreat)
        {

            
            InitializeComponent();
            Cir = gCir;
            UpdatePropertyDel = del;

        }
        /// <summary>
        /// 窗体装载函数
        /// </summary>
        public void Form_load(object sender, EventArgs e)
        {

            CommentProperty.ConfigCommentProperty(Circle, Circle.OldComment);
            locationPanel1.SetPositionInfo(new Point((int)(Circle.Left), (int)(Circle.Top)));
            locationPanel1.SetSizeInfo(new Size((int)(Circle.Width), (int)(Circle.Height)));
            numBxLocationAngle.Value = Circle.Angle;


            SetTab(Circle, this.tabControl_main);
            #region 基本属性
            //绑定控件
            this.ckbxVisible.Checked = Circle.IsSelectedObject;
            this.numBxLocationTransprent.Value = this.Circle.AlphaBackGround;

            this.cmbxFillColor.SelectedColor = Circle.BackColor;
            this.cmbxMainLineColor.SelectedColor = Circle.FillColor;
            this.nudFillAlpha.Value = Circle.AlphaFill;
            

            //圆形是否填充
            rbtnMainLineStyleBorder.Checked = !Circle.UseFill;
            rbtnMainLineStyleFillIn.Checked = Circle.UseFill;

            #endregion

            #region 阴影设置
            numBxLocationAngle.Value = (int)Circle.Angle;
            #region 大小挂接小方绑定
            //挂接小方的X和Y
            this.numBxAPXoffset.Value = (decimal)Circle.APPosDir[0].X;
            this.numBxAPYoffset.Value = (decimal)Circle.APPosDir[0].Y;
            this.numBxAP1Xoffset.Value = (decimal)Circle.APPosDir[1].X;
            this.numBxAP1Yoffset.Value = (decimal)Circle.APPosDir[1].Y;
            this.numBxAP2Xoffset.Value = (decimal)Circle.APPosDir[2].X;
            this.numBxAP2Yoffset.Value = (decimal)Circle.APPosDir[2].Y;

            #endregion
            // With a zero angle the major axis is the width and the minor the height; any other
            // angle swaps them, so 80×40 at 90° shows major 40 and minor 80.
            if (numBxLocationAngle.Value == 0)
            {
                numBxMajor.Value = Circle.Width;
                numBxMinor.Value = Circle.Height;
            }
            else
            {
                numBxMajor.Value = Circle.Height;
                numBxMinor.Value = Circle.Width;
            }
            #endregion

        }
        #endregion

        #region 弧基本属性相关
        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        protected override void OnOk()
        {
            // A rename clash returns before anything is written, leaving the dialog open.
            if (CommentProperty.CheckRename(UpdatePropertyDel)) return;
            if (this.AliasAddrsControlList != null)
            {
                AliasAddrsControlList.GenerateAliasAndAddr(Circle, Circle.OldAlias);
            }

            SetBaseProperty();

            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 应用按钮单击事件
        /// </summary>
        protected override void OnApply()
        {
            if (CommentProperty.CheckRename(UpdatePropertyDel)) return;
            // Alias and address data are regenerated against OldAlias before the base properties
            // are written.
            if (this.AliasAddrsControlList != null) AliasAddrsControlList.GenerateAliasAndAddr(Circle, Circle.OldAlias);
            SetBaseProperty();

            //发送消息
            Circle.IsModified();

            SetTab(Circle, this.tabControl_main);
            // BeginInvoke queues the callback to run asynchronously, so Apply returns without
            // waiting for it.
            UpdatePropertyDel.BeginInvoke(Circle, null, null);
        }


        private void HideAlphaSetting()
        {
            this.numBxLocationTransprent.Visible = false;
        }
        #endregion

        #region 获取修改的图元
        /// <summary>
        /// 得到修改的圆的坐标角度位置
        /// </summary>
        /// <returns></returns>
        public GCircle GetModifiedGCircle()
        {
            //1.将图形设置成当前值
            SetBaseProperty();

            //2.判断大小，获取位置属性
            //计算
            {
                // Width and height are given their own current values and the angle comes from the
                // box. Any exception here is swallowed, and the circle is still returned.
                try
                {
                    //获取基本属性
                    Size maxSz = new Size(Circle.Width, Circle.Height);
                    //大小
                    Circle.Width = (int)maxSz.Width;
                    Circle.Height = (int)maxSz.Height;
                    //角度
                    Circle.Angle = (int)this.numBxLocationAngle.Value;
                }
                catch { }
            }
            return Circle;
        }
        #endregion

        #region 控件控制
        /// <summary>
        /// 设置控件
        /// </summary>
        public void SetCtrl(GCircleControl ctrl)
        {
            // The control is handed this form's circle through PointValue.
            ctrl.PointValue = this.Circle;
        }

        /// <summary>
        /// 图形的边框改变事件
        /// </summary>
        private void generalLineStylePanel_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the line style only repaints picMainline; the shape gets the value through
            // SetBaseProperty.
            picMainline.Invalidate();
        }

        private void generalFillinPanel_UseFill_CheckedChangedEvent(object sender, EventArgs e)
        {
            picMainline.Invalidate();
        }
        #endregion
        #endregion

    }
}
