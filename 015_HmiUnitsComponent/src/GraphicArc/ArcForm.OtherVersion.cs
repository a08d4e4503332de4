/*
 * Property dialog for an arc (GArc). Form_load copies colours, angles, the sector flag, axis
 * lengths and line widths into the controls, and first makes sure PointSet has a point at index 0.
 * OK and Apply run the rename check, regenerate aliases and call SetBaseProperty. Start and sweep
 * angles, axis lengths and the sector flag are instead written onto the arc as soon as their
 * controls change, and each of these changes repaints sPMainLine. Location panel changes rebuild
 * the arc's bounding box from PointSet, and CacuMaxSize turns the arc's expand boundary into the
 * size shown in the panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.UI;
using Hmi.Project.Units;
using Hmi.Project;
using Hmi.UI.Design;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using Hmi.Units.Component;
using Hmi.Informationize.Core.Helper;
using Hmi.Project.Units.Graphic;
using Hmi.UI.Helper;
using Hmi.UI.Forms;
using Hmi.UI.Helper.Addrs.Controls;
using HMIModule.Form.Tools.ExpressionSet;
using HMI.UI.Helper;

namespace Hmi.Units.Component.GraphicArc
{
    public partial class ArcForm : HMIBaseForm
    {
        #region 属性变量
        //弧实例
        private GArc arc;
        //更新坐标信息代理
        private UpdatePropertyDel updatePropertyDel;

        public GArc Arc
        {
            set
            {
                arc = value;
            }
            get
            {
                return arc;
            }
        }

        #endregion

        #region 自定义函数

        #region 加载
        /// <summary>
        /// 窗口加载函数
        /// </summary>
        public ArcForm(GArc gArc, UpdatePropertyDel del, bool isoncreat)
        {

            
            InitializeComponent();

            // The arc is stored directly in the field; the Arc property used by the angle and axis
            // handlers returns the same field.
            arc = gArc;
            updatePropertyDel = del;

        }

        /// <summary>
        /// 窗体装载函数
        /// </summary>
        public void Form_load(object sender, EventArgs e)
        {

            CommentProperty.ConfigCommentProperty(arc, arc.OldComment);

            numBxLocationAngle.Value = arc.Angle;
            locationPanel1.SetPositionInfo(new Point(arc.Left, arc.Top));
            locationPanel1.SetSizeInfo(new Size(arc.Width, arc.Height));
            SetTab(arc, this.tabControl_main);
            //基本属性
            #region 基本属性
            //绑定控件
            this.radBtnStatically.Checked = !arc.IsSelectedObject;
            this.cmbxColorBackGround.SelectedColor = arc.BackColor;
            this.cmbxMainLineColor.SelectedColor = arc.FillColor;
            this.ckbxIsSector.Checked = arc.IsSector;
            this.nudArcStartAngle.Value = arc.StartAngel;
            this.nudArcSweepAngle.Value = arc.SweepAngle;
            // An empty PointSet gets an origin point, so index 0 is valid for the axis boxes and
            // the edge handlers.
            if (arc.PointSet.Count==0)
            {
                arc.PointSet.Add(new SinglePointD(0, 0));
            }
            // Point 0 carries the long axis in X and the short axis in Y, shown rounded to two
            // decimals.
            this.udArcLongEdge.Value = (decimal)Math.Round(arc.PointSet[0].X,2);
            this.udArcShortEdge.Value = (decimal)Math.Round(arc.PointSet[0].Y, 2);
            // Alpha is stored as 0–255 and shown as a percentage, so 255 shows as 100 and 128 as
            // about 50.2.
            this.nudArcBackGroundTransprent.Value = FormatTool.HandleDecimalPlaces(100.0 * arc.AlphaBackGround / 255, 2);
            this.nudArcMainLineTransprent.Value = FormatTool.HandleDecimalPlaces(100.0 * arc.AlphaFill / 255, 2);

            rbtnMainLineFillIn.Checked = arc.UseFill;
            rbtnMainLineBorder.Checked = !arc.UseFill;

            // Paints once directly on the preview's graphics, then invalidates it for a normal
            // repaint.
            arc.MyPaint(sPMainLine.CreateGraphics());
            sPMainLine.Invalidate();

            // When the arc is not a selected object, the position, angle and transparency controls
            // are locked.
            if (arc.IsSelectedObject == false)
            {
                locationPanel1.Enabled = false;
                this.numBxLocationAngle.Enabled = false;
                this.numBxLocationTransprent.Enabled = false;
            }


            //主线线条设置
            if (HMIGeometryHelper.GetDoubleLength(ArcMainLine.Width) < 0.00001f)
            {
                ArcMainLine.Width = 9;
            }
            GenericIntegerPanel1.Value = (int)ArcMainLine.Width;
            GeneralLineStylePanel3.SelectedValue = ArcMainLine.DashStyle;

            //剪头1设置
            if (HMIGeometryHelper.GetDoubleLength(ArcHead1.Width) < 0.00001f)
            {
                ArcHead1.Width = 9;
            }
            GenericIntegerPanel3.Value = (int)(ArcHead1.Width);

            //剪头2设置
            if (HMIGeometryHelper.GetDoubleLength(ArcHead2.Width) < 0.00001f)
            {
                ArcHead2.Width = 9;
            }
            GenericIntegerPanel4.Value = (int)(ArcHead2.Width);
#endregion
        }

        #endregion

        #region 弧基本属性相关函数

        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        protected override void OnOk()
        {
            if (CommentProperty.CheckRename(updatePropertyDel))
            {
                return;
            }
            if (this.AliasAddrsControlList != null)
            {
                // Alias and address data are regenerated against OldAlias before the base
                // properties are written.
                AliasAddrsControlList.GenerateAliasAndAddr(arc, arc.OldAlias);
            }
            SetBaseProperty();

            // Closes the dialog with OK; no update callback is made on this path.
            this.DialogResult = DialogResult.OK;

        }
        /// <summary>
        /// 应用按钮单击事件
        /// </summary>
        protected override void OnApply()
        {
            if (CommentProperty.CheckRename(updatePropertyDel))
            {
                return;
            }
            if (this.AliasAddrsControlList != null)
            {
                AliasAddrsControlList.GenerateAliasAndAddr(arc, arc.OldAlias);
            }
            SetBaseProperty();

            //发送消息
            arc.IsModified();

            SetTab(arc, this.tabControl_main);
            // BeginInvoke queues the callback to run asynchronously, so Apply returns at once and
            // the dialog stays open.
            updatePropertyDel.BeginInvoke(arc, null, null);
        }

        #endregion
        #region 基本属性设置函数

        #region 起始角度
        private void generalShortLinePanel1_StartChangedEvent(object sender, EventArgs e)
        {
            StartAngleChange();
        }

        private void numBxArcStartAngle_LostFocus(object sender, EventArgs e)
        {
            StartAngleChange();
        }
        private void StartAngleChange()
        {
            // The start angle is written to the arc at once, truncated to an int, and the preview
            // repaints.
            Arc.StartAngel = (int)this.nudArcStartAngle.Value;
            sPMainLine.Invalidate();
        }
        #endregion

        #region 终止角度
        private void generalShortLinePanel1_EndChangedEvent(object sender, EventArgs e)
        {
            SweepAngleChange();
        }

        private void numBxArcSweepAngle_LostFocus(object sender, EventArgs e)
        {
            SweepAngleChange();
        }
        private void SweepAngleChange()
        {
            // The sweep angle is written to the arc at once, truncated to an int, and the preview
            // repaints.
            Arc.SweepAngle = (int)this.nudArcSweepAngle.Value;
            sPMainLine.Invalidate();
        }
        #endregion

        #region 长轴
        private void numBxLongEdge_LostFocus(object sender, EventArgs e)
        {
            LongEdgeChange();
        }

        private void LongEdgeChange()
        {
            // mF is the smaller of this form's own Width and Height, not the arc's, and it caps
            // the long axis: on a 600×450 form an entry of 500 is stored as 450. The panel size is
            // then recomputed by CacuMaxSize.
            int mF = (Width < Height) ? Width : Height;
            if ((float)this.udArcLongEdge.Value > mF)
            {
                Arc.PointSet[0].X = mF;
            }
            else
            {
                Arc.PointSet[0].X = (float)udArcLongEdge.Value;
            }
            sPMainLine.Invalidate();
            Size size = CacuMaxSize();
            locationPanel1.SetSizeInfo(size);
        }
        #endregion

        #region 短轴
        private void numBxShortEdge_LostFocus(object sender, EventArgs e)
        {
            ShortEdgeChange();
        }

        private void ShortEdgeChange()
        {
            // Same cap as the long axis, applied to point 0's Y.
            int mF = (Width < Height) ? Width : Height;
            if ((float)this.udArcShortEdge.Value > mF)
            {
                Arc.PointSet[0].Y = mF;
            }
            else
            {
                Arc.PointSet[0].Y = (float)udArcShortEdge.Value;
            }
            sPMainLine.Invalidate();
            Size size = CacuMaxSize();
            locationPanel1.SetSizeInfo(size);
        }
        #endregion

        #region location panel
        /// <summary>
        /// The bounding box of all points becomes the arc's location and size; points (10, 20) and
        /// (40, 5) give location (10, 5) and size 30×15. sp must hold at least one point.
        /// </summary>
        private void CacuRect(List<SinglePointD> sp)
        {
            float left = sp[0].X;
            float top = sp[0].Y;
            float right = sp[0].X;
            float bottom = sp[0].Y;
            foreach (SinglePointD p in sp)
            {
                if (p.X < left)
                {
                    left = p.X;
                }
                if (p.X > right)
                {
                    right = p.X;
                }
                if (p.Y < top)
                {
                    top = p.Y;
                }
                if (p.Y > bottom)
                {
                    bottom = p.Y;
                }
            }
            arc.LocationX = (int)left;
            arc.LocationY = (int)top;
            arc.Width = (int)(right - left);
            arc.Height = (int)(bottom - top);
            locationPanel1.SetPositionInfo(new Point(arc.Location.X, (arc.Location.Y)));
            Size size = CacuMaxSize();
            locationPanel1.SetSizeInfo(size);
        }

        /// <summary>
        /// Both panel events ignore the panel's own values and rebuild the position and size from
        /// PointSet.
        /// </summary>
        private void locationPanel1_SizeChangedEvent(object sender, EventArgs e)
        {
            CacuRect(arc.PointSet);
        }

        private void locationPanel1_PonitChangedEvent(object sender, EventArgs e)
        {
            CacuRect(arc.PointSet);
        }
        #endregion

        #region alpha
        private void HideAlphaSetting()
        {
            this.nudArcMainLineTransprent.Visible = false;
            this.numBxLocationTransprent.Visible = false;
        }
        #endregion

        #region 张角
        private void ckbxIsSector_CheckedChanged(object sender, EventArgs e)
        {
            // The sector flag goes onto the arc as soon as the box changes.
            this.Arc.IsSector = this.ckbxIsSector.Checked;
        }
        #endregion
        #endregion

        /// <summary>
        /// 关联图形位置方向
        /// </summary>
        public void SetRelationAP(int relation)
        {
            // The int is cast straight to the enum, so callers must pass a value that belongs to
            // ORIGIN_RELATION_POS.
            arc.OgriginRelaPos = (ArcConstant.ORIGIN_RELATION_POS)relation;
        }
        /// <summary>
        /// 设置控件
        /// </summary>
        public void SetCtrl(GArcControl ctrl)
        {
            ctrl.PointValue = this.arc;
        }
        /// <summary>
        /// 计算当前返回最大的大小
        /// </summary>
        /// <returns></returns>
        public Size CacuMaxSize()
        {
            // Starts from a 1×1 base and adds the expand boundary, scaled by ninths of the form's
            // size. For example, lS 3 and hS 2 on a 900×450 form become 300 and 100, giving a
            // width of 1 + 100 + 300 = 401.
            Size szArc = new Size(0 + 1, 0 + 1);
            uint lS = 0; uint hS = 0;
            arc.CalculateExpandBoundary(0, out hS, out lS);
            lS = (uint)(lS * 1.0 / 9 * Width);
            hS = (uint)(hS * 1.0 / 9 * Height);
            RectEdge re = arc.LocationOfAPs(new Rectangle(0, 0, (int)HMIGeometryHelper.SingleToInt(szArc.Width), (int)HMIGeometryHelper.SingleToInt(szArc.Height)), 0);
            int eh = (int)(re.Height);
            int ew = (int)(re.Width);

            // The height adds the width and height of the RectEdge that LocationOfAPs returns for
            // the 1×1 rectangle.
            return new Size((int)(szArc.Width + hS + lS), (int)(szArc.Height + ew + eh));
        }

        #region 控件控制

        /// <summary>
        /// 控件主线修改事件
        /// </summary>
        private void generalLineStylePanel_CheckedChanged(object sender, EventArgs e)
        {
            // Line style and fill changes only repaint the preview; they reach the arc through
            // SetBaseProperty on OK or Apply.
            sPMainLine.Invalidate();
        }

        private void generalFillinPanel1_UseFill_CheckedChangedEvent(object sender, EventArgs e)
        {
            sPMainLine.Invalidate();
        }
        #endregion
        #endregion
    }
}
