/*
 * Edits one GArc through a tabbed property form. Form_load copies the model into the controls,
 * showing the center relative to the canvas CtxLocation. Edits to the angle or edge boxes
 * recompute the two arc endpoints with APTranslate, and CacuRect then derives the bounding
 * rectangle and pushes it into locationPanel1. Size and position changes made in locationPanel1
 * run the other way: they scale or shift the endpoints and center, then refresh the boxes. The
 * is*Change and isCacuRect flags stop these handlers from re-entering each other. OnOk writes
 * every control back into gArc, and OnApply writes, notifies, deep-clones and reloads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Graphic;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using DotNet.Utilities;
using Hmi.BaseTool;
namespace Hmi.Units.Component.GraphicArc {
    public partial class ArcForm : HMIBaseForm {
        /// <summary>
        /// Rectangle the form last saw in locationPanel1. The move and resize handlers measure
        /// offsets and scale factors against it, so every path that changes the panel must update
        /// it afterwards.
        /// </summary>
        private Rectangle oldRect = new Rectangle();
        /// <summary>
        /// Optional; assigned through SetCtrl. When present, OnApply raises its isUpdateProperty
        /// flag around the update and calls SaveAndRefresh with the applied arc.
        /// </summary>
        public GArcControl ctrl;
        private GArc gArc;
        /// <summary>
        /// Set true only at the end of Form_load. Every recompute handler returns while it is
        /// false, so events raised while the controls are first being filled do no recalculation.
        /// </summary>
        bool loadOver = false;
        bool isStartAngleChange = false;//指示开始角度是输入变化
        bool isEndAngleChange = false;//指示结束角度是输入变化
        bool isLongEdgeChange = false;//指示长边是输入变化
        bool isShortEdgeChange = false;//指示短边是输入变化
        /// <summary>
        /// isPosionChange and isSizeChange mark the two locationPanel1 handlers as running.
        /// isCacuRect marks that code is pushing a rectangle into locationPanel1 itself, so the
        /// size and position events this raises are ignored rather than fed back into the
        /// endpoints.
        /// </summary>
        bool isPosionChange = false;
        bool isSizeChange = false;
        bool isCacuRect = false;

        public int relationAP=0;
        /// <summary>
        /// gArc is stored before InitializeComponent so Form_load can read it. When isoncreat is
        /// true, Apply starts disabled and PartHelper.UpdateEvent is not called. Both group boxes
        /// get a border painted by GrpHelper on every Paint.
        /// </summary>
        public ArcForm( GArc gArc, UpdatePropertyDel del, bool isoncreat )
        {
            this.gArc = gArc;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            Load += new EventHandler( Form_load );
            updatePropertyDel = del;
            SetBtnApplyEnable( !isoncreat );
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }
            groupBox1.Paint += new PaintEventHandler( (sender, e) => {
                GrpHelper.Paint( groupBox1, GroupStyle.Border );
            } );
            groupBox2.Paint += new PaintEventHandler( (sender, e) => {
                GrpHelper.Paint( groupBox2, GroupStyle.Border );
            } );
        }
        /// <summary>
        /// OnApply replaces the edited object through this setter with a deep clone after applying.
        /// </summary>
        public GArc Arc {
            get { return gArc; }
            set { gArc = value; }
        }
        /// <summary>
        /// Configures the numeric boxes first, then copies gArc into the controls. Angle boxes
        /// allow 0 to 360 with 2 decimals, and edge boxes have a minimum of 2.
        /// </summary>
        public void Form_load( object sender, EventArgs e )
        {
            if (gArc == null) { MessageBox.Show( "No Data!" ); }
            //初始化角度的数值
            numBxArcStartAngle.BInputDouble = true;
            numBxArcStartAngle.Degree = 2;
            numBxArcStartAngle.MinValue = 0;
            numBxArcStartAngle.MaxValue = 360;
            numBxArcStartAngle.BInputDouble = true;
            numBxArcSweepAngle.Degree = 2;
            numBxArcSweepAngle.MinValue =0;
            numBxArcSweepAngle.MaxValue = 360;
            numBxLongEdge.Degree = 2;
            numBxLongEdge.BInputNegative = false;
            numBxShortEdge.Degree = 2;
            numBxShortEdge.BInputNegative = false;
            numBxCenterX.Degree = 8;
            numBxCenterX.BInputNegative = true;
            numBxCenterY.Degree = 8;
            numBxCenterY.BInputNegative = true;
            if(HMIApp.Ins.CurObvitec!=null&& HMIApp.Ins.CurObvitec.ObvitecCore != null)
            {
                // Integer halves of the canvas size. For example, a width of 801 gives a long-edge
                // maximum of 400. The limits are set only when a current project with a core
                // exists.
                numBxLongEdge.MaxValue = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width / 2;
                numBxShortEdge.MaxValue = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height / 2;
            }
            numBxLongEdge.MinValue = 2;
            numBxShortEdge.MinValue = 2;

            //视口坐标修订；
            Point sp = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            // Setting Checked can raise ckbxIsSector_CheckedChanged. On the first load that
            // handler returns because loadOver is still false, so the show/hide logic is repeated
            // inline here.
            ckbxIsSector.Checked = gArc.IsSector;
            generalFillinPanel1.SetFillinSettings( gArc.Fill );
            if (ckbxIsSector.Checked)
            {
                groupBox2.Show();
                // In sector mode a fill exists, so the line may be unchecked. Otherwise fill is
                // forced off and the line cannot be unchecked, leaving the outline as the only
                // visible part.
                generalLineStylePanel.CanCheckLine = true;
            }
            else
            {
                groupBox2.Hide();
                generalFillinPanel1.SetUseFill( false );
                generalLineStylePanel.CanCheckLine = false;
            }
            // Applied after CanCheckLine so that the current CanCheckLine rule is already in force
            // when the stored flag is set.
            generalLineStylePanel.CheckLine=gArc.UseLine;
            numBxLongEdge.DigitValue = gArc.LengthA;
            numBxShortEdge.DigitValue = gArc.LengthB;
            // The model keeps the center in canvas coordinates, and the boxes show it relative to
            // CtxLocation. For example, center (300,200) with CtxLocation (100,50) shows as 200
            // and 150. OnOk adds the offset back.
            numBxCenterX.DigitValue = gArc.CenterPoint.X-sp.X;
            numBxCenterY.DigitValue = gArc.CenterPoint.Y-sp.Y;
          numBxArcStartAngle.DigitValue = gArc.StartAngle;
            numBxArcSweepAngle.DigitValue = gArc.SweepAngle;
            generalLineStylePanel.SetLineSettings( gArc.Line );
            // The endpoint panel receives a new list built from PtSE. Every later recompute reads
            // the endpoints back from this panel with GetLineD.
            generalShortLinePanel1.SetLine( new List<SinglePointD>(gArc.PtSE),true, 8 );
            locationPanel1.SetControlSize( gArc );
            // Baseline for the first move or resize, taken after SetControlSize has filled the
            // panel from gArc.
            oldRect = locationPanel1.GetRectangle();
            securityPanel1.SetSecureProperty( gArc.Perm );
            ctrlDescPanel.SetCtrlIdAndDesc( gArc );
            loadOver = true;
        }
        #region 按钮 
        /// <summary>
        /// Writes every control back into gArc. Edge lengths, center and angles are cast to int,
        /// which truncates: a start angle of 45.67 is stored as 45.
        /// </summary>
        protected override void OnOk()
        {
            gArc.CtrlDescription = ctrlDescPanel.CtrlDesc;
            gArc.Fill = generalFillinPanel1.GetFillinSettings();
            

            gArc.PtSE = generalShortLinePanel1.GetLineD().ToArray();
            gArc.LengthA =(int) numBxLongEdge.DigitValue;
            gArc.LengthB = (int)numBxShortEdge.DigitValue;
            // Converts the relative center back to canvas coordinates by adding CtxLocation, which
            // reverses Form_load.
            gArc.CenterPoint = new SinglePoint( (int)(numBxCenterX.DigitValue+HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation.X), (int)(numBxCenterY.DigitValue+ HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation.Y) );
            gArc.StartAngle = (int)numBxArcStartAngle.DigitValue;
           gArc.SweepAngle = (int)numBxArcSweepAngle.DigitValue;
            // locationPanel1 writes its own position and size into gArc.
            locationPanel1.GetControlSize( gArc );
            gArc.IsSector = ckbxIsSector.Checked;
            gArc.Line = generalLineStylePanel.GetLineSettings();
            gArc.UseLine=generalLineStylePanel.CheckLine;
            // Security settings are written into gArc.Perm, and the control name is passed along
            // with them.
            securityPanel1.GetSecureProperty( gArc.Perm, gArc.CtrlName );
            
            
            // Called only after all fields are written, so base handling sees the updated arc.
            base.OnOk();
        }

        /// <summary>
        /// The order matters. The old area is invalidated before OnOk changes the geometry, so the
        /// previous drawing is erased. The new area is invalidated after the reload. Apply is
        /// disabled at the end, and the ctrl update flag brackets the whole sequence.
        /// </summary>
        protected override void OnApply()
        {
            if (ctrl != null) ctrl.isUpdateProperty = true;
            base.OnApply();
            
             // Adds a 10 px margin on each side. For example, an arc at (100,50) of size 40x30
             // invalidates (90,40,60,50).
             Rectangle oldRect = new Rectangle(Arc.X-10, Arc.Y-10, Arc.Width+20, Arc.Height+20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldRect);
            OnOk();
            //调整画面的旋转中心 
            Arc.RotateCenter = new SPoint((int)(Arc.X + Arc.Width * 0.5), (int)(Arc.Y + Arc.Height * 0.5));
            // By this point RotateCenter has been set to the rectangle middle, truncated: X=100
            // and Width=41 give 120. updatePropertyDel then receives the arc with 0 as its second
            // argument.
            updatePropertyDel( Arc, 0 );
            if(ctrl != null)
            {
                ctrl.SaveAndRefresh(Arc);
            }
            // After the applied object has been handed on, the form keeps editing a deep copy.
            // Later edits therefore do not change what was just applied until the next Apply.
            Arc = ObjectClone.DeepClone<GArc>( Arc );
            // Reloads the controls from the clone. oldRect is then reset to the clone's own bounds
            // before invalidating.
            Form_load( this, new EventArgs() );
            oldRect = new Rectangle(Arc.X, Arc.Y, Arc.Width, Arc.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldRect);
            SetBtnApplyEnable( false );
            if (ctrl != null) ctrl.isUpdateProperty = false;
        }

        #endregion

        /// <summary>
        /// No recompute runs here when endpoints change in the panel. Those values are picked up
        /// through GetLineD by the next recompute or by OnOk.
        /// </summary>
        private void generalShortLinePanel1_StartChangedEvent( object sender, EventArgs e )
        {
        }

        private void generalShortLinePanel1_EndChangedEvent( object sender, EventArgs e )
        {
        }
        #region 移动，重计算（鼠标）
        /// <summary>
        /// 重计算图形的位置的数据
        /// </summary>
        /// <param name="sp"></param>
        private void CacuRect( List<SinglePointD> sp )
        {
            // Recomputes the bounding rectangle from the two edges, the center in canvas
            // coordinates, both angles, the sector flag and the two endpoints passed in sp. If the
            // rectangle changed, it is pushed into locationPanel1. Callers set isCacuRect so the
            // panel events this raises are ignored.
            if (!loadOver) return;
            int lengthA = (int)numBxLongEdge.DigitValue;
            int lengthB = (int)numBxShortEdge.DigitValue;
            //视口坐标修订；
            Point sp1 = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            //修订后的结果
            SinglePoint centerPoint = new SinglePoint( (int)(numBxCenterX.DigitValue + sp1.X), (int)(numBxCenterY.DigitValue + sp1.Y) );
            double startAngel = numBxArcStartAngle.DigitValue;
            double sweepAngel = numBxArcSweepAngle.DigitValue;
            bool issect = ckbxIsSector.Checked;

            Rectangle rect = APTranslate.GetArcRect( lengthA, lengthB, startAngel, sweepAngel, issect, new Point( centerPoint.X, centerPoint.Y ), new Point( (int)sp[0].X, (int)sp[0].Y ), new Point( (int)sp[1].X, (int)sp[1].Y ) );
            // When the rectangle is unchanged, SetRectangle is skipped, so no panel event is
            // raised.
            if (!(oldRect.X == rect.X && oldRect.Y == rect.Y&&oldRect.Width==rect.Width&& oldRect.Height == rect.Height)){
                // The panel may return a rectangle at a different position from the one requested.
                Rectangle re= locationPanel1.SetRectangle( rect,true );
                if(rect.X != re.X || rect.Y != re.Y)
                {
                    // Shifts the endpoints and center by the panel's correction so they stay
                    // inside the returned rectangle. For example, rect.X of -5 returned as 0 gives
                    // offx 5, and everything moves 5 right.
                    int offx = re.X - rect.X;
                    int offy=re.Y - rect.Y;
                    sp[0].X += offx;
                    sp[0].Y += offy;
                    sp[1].X += offx;
                    sp[1].Y += offy;
                    numBxCenterX.DigitValue += offx;
                    numBxCenterY.DigitValue += offy;
                }
                // This keeps the panel's adjusted rectangle, not the computed one.
                oldRect = re;
            }
            // Always pushed, even when the rectangle was unchanged, because callers have replaced
            // one or both endpoints in sp.
            generalShortLinePanel1.SetLine( sp,true, 8 );
        }
#endregion
        #region 修改数值（重计算，重绘制）
        /// <summary>
        /// Recalculation runs only when focus leaves the box, not on every keystroke.
        /// </summary>
        private void numBxArcStartAngle_LostFocus( object sender, EventArgs e )
        {
            StartAngleChange();
        }

        private void StartAngleChange()
        {
            // Returns before loading finishes or while any other edit or panel handler is running,
            // so one change cannot start a second recompute part-way through.
            if (!loadOver||isEndAngleChange||isLongEdgeChange||isShortEdgeChange||isPosionChange||isSizeChange) return;
            isStartAngleChange = true;
            int lengthA = (int)numBxLongEdge.DigitValue;
            int lengthB = (int)numBxShortEdge.DigitValue;
            //视口坐标修订；
            Point sp = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            SinglePointD centerPoint = new SinglePointD( numBxCenterX.DigitValue + sp.X, numBxCenterY.DigitValue + sp.Y );
            double startAngel = numBxArcStartAngle.DigitValue;
            double sweepAngel = numBxArcSweepAngle.DigitValue;
            // Equal angles, or 360 with 0, would put both endpoints at the same point. Start is
            // moved 2 degrees below the end and wrapped. For example, both at 90 gives a start of
            // 88, and a sweep of 1 gives 360-(2-1)=359.
            if(startAngel==sweepAngel|| (startAngel == 360&&sweepAngel==0) )
            {
                MessageBox.Show( LanguageHelper.Ins.GetValueFromText( "起始角终止角不能相同，如果想表示整圆，请输入：起始角：0，终止角：360" ) );
                startAngel = (numBxArcSweepAngle.DigitValue-2) >= 0 ? numBxArcSweepAngle.DigitValue - 2 : 360-(2 - numBxArcSweepAngle.DigitValue);
                numBxArcStartAngle.DigitValue = startAngel;
            }
            bool issect = ckbxIsSector.Checked;

            List<SinglePointD> pf = generalShortLinePanel1.GetLineD();
            // Converts degrees to radians and places the point on the ellipse with semi-axes
            // lengthA and lengthB around the center. Only the first endpoint is replaced here; the
            // second stays as the panel had it.
            double x1 = APTranslate.CalculatePointOfByArcX(centerPoint.X, centerPoint.Y, lengthA, lengthB, startAngel / 180.0 * Math.PI, true );
            double y1 = APTranslate.CalculatePointOfByArcY(centerPoint.X, centerPoint.Y, lengthA, lengthB, startAngel / 180.0 * Math.PI, true );
            pf[0] = new SinglePointD( x1, y1 );

            // Keeps locationPanel1_SizeChangedEvent and locationPanel1_PonitChangedEvent from
            // reacting to the rectangle that CacuRect pushes.
            isCacuRect = true;
            CacuRect( pf );
            isCacuRect = false;
            isStartAngleChange = false;
        }

        private void numBxArcSweepAngle_LostFocus( object sender, EventArgs e )
        {
            SweepAngleChange();
        }

        private void SweepAngleChange()
        {
            // The same guard as StartAngleChange, with its own flag left out.
            if (!loadOver || isStartAngleChange || isLongEdgeChange || isShortEdgeChange || isPosionChange || isSizeChange) return;
            isEndAngleChange = true;
            int lengthA = (int)numBxLongEdge.DigitValue;
            int lengthB = (int)numBxShortEdge.DigitValue;
            //视口坐标修订；
            Point sp = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            SinglePointD centerPoint = new SinglePointD( numBxCenterX.DigitValue + sp.X, numBxCenterY.DigitValue + sp.Y );
            double startAngel = numBxArcStartAngle.DigitValue;
            double sweepAngel = numBxArcSweepAngle.DigitValue;
            // Here the end angle is moved 2 degrees past the start. For example, a start of 100
            // gives 102, and a start of 359 gives 361, which wraps to 1.
            if (startAngel == sweepAngel || (startAngel == 360 && sweepAngel == 0))
            {
                MessageBox.Show( LanguageHelper.Ins.GetValueFromText( "起始角终止角不能相同，如果想表示整圆，请输入：起始角：0，终止角：360" ) );
                sweepAngel = (numBxArcStartAngle.DigitValue + 2) <= 360 ? numBxArcStartAngle.DigitValue + 2 : numBxArcStartAngle.DigitValue + 2-360 ;
                numBxArcSweepAngle.DigitValue = sweepAngel;
            }
            bool issect = ckbxIsSector.Checked;
            List<SinglePointD> pf = generalShortLinePanel1.GetLineD();

            // The sweep box value is used as the absolute angle of the second endpoint, the same
            // way the start angle places the first, not as a span added to the start.
            double x1 = APTranslate.CalculatePointOfByArcX(centerPoint.X, centerPoint.Y, lengthA, lengthB, sweepAngel/180.0*Math.PI, true);
            double y1 = APTranslate.CalculatePointOfByArcY(centerPoint.X, centerPoint.Y, lengthA, lengthB, sweepAngel / 180.0 * Math.PI, true);
            pf[1] = new SinglePointD( x1, y1 );
            
            isCacuRect = true;
            CacuRect( pf );
            isCacuRect = false;
            isEndAngleChange = false;
        }

        private void numBxLongEdge_LostFocus( object sender, EventArgs e )
        {
            LongEdgeChange();
        }

        private void LongEdgeChange()
        {
            // A new axis length moves both endpoints, so both are recomputed from the unchanged
            // angles and center.
            if (!loadOver || isStartAngleChange || isEndAngleChange || isShortEdgeChange || isPosionChange || isSizeChange) return;
            isLongEdgeChange = true;
            int lengthA = (int)numBxLongEdge.DigitValue;
            int lengthB = (int)numBxShortEdge.DigitValue;
            //视口坐标修订；
            Point sp = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            SinglePointD centerPoint = new SinglePointD( numBxCenterX.DigitValue + sp.X, numBxCenterY.DigitValue + sp.Y );
            double startAngel = numBxArcStartAngle.DigitValue;
            double sweepAngel = numBxArcSweepAngle.DigitValue;
            bool issect = ckbxIsSector.Checked;
            List<SinglePointD> pf = generalShortLinePanel1.GetLineD();
            double x1 = APTranslate.CalculatePointOfByArcX(centerPoint.X, centerPoint.Y, lengthA, lengthB, startAngel / 180.0 * Math.PI, true);
            double y1 = APTranslate.CalculatePointOfByArcY(centerPoint.X, centerPoint.Y, lengthA, lengthB, startAngel / 180.0 * Math.PI, true);
            double x2 = APTranslate.CalculatePointOfByArcX(centerPoint.X, centerPoint.Y, lengthA, lengthB, sweepAngel / 180.0 * Math.PI, true);
            double y2 = APTranslate.CalculatePointOfByArcY(centerPoint.X, centerPoint.Y, lengthA, lengthB, sweepAngel / 180.0 * Math.PI, true);
            pf[0] = new SinglePointD( x1, y1 );
            pf[1] = new SinglePointD( x2, y2 );

            isCacuRect = true;
            CacuRect( pf );
            isCacuRect = false;
            isLongEdgeChange = false;
        }

        private void numBxShortEdge_LostFocus( object sender, EventArgs e )
        {
            ShortEdgeChange();
        }

        private void ShortEdgeChange()
        {
            // Mirrors LongEdgeChange for the second axis: both endpoints are rebuilt before
            // CacuRect runs.
            if (!loadOver || isStartAngleChange || isEndAngleChange || isLongEdgeChange || isPosionChange || isSizeChange) return;
            isShortEdgeChange = true;
            int lengthA = (int)numBxLongEdge.DigitValue;
            int lengthB = (int)numBxShortEdge.DigitValue;
            //视口坐标修订；
            Point sp = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            SinglePointD centerPoint = new SinglePointD( numBxCenterX.DigitValue + sp.X, numBxCenterY.DigitValue + sp.Y );
            double startAngel = numBxArcStartAngle.DigitValue;
            double sweepAngel = numBxArcSweepAngle.DigitValue;
            bool issect = ckbxIsSector.Checked;
            List<SinglePointD> pf = generalShortLinePanel1.GetLineD();
            double x1 = APTranslate.CalculatePointOfByArcX(centerPoint.X, centerPoint.Y, lengthA, lengthB, startAngel / 180.0 * Math.PI, true);
            double y1 = APTranslate.CalculatePointOfByArcY(centerPoint.X, centerPoint.Y, lengthA, lengthB, startAngel / 180.0 * Math.PI, true);
            double x2 = APTranslate.CalculatePointOfByArcX(centerPoint.X, centerPoint.Y, lengthA, lengthB, sweepAngel / 180.0 * Math.PI, true);
            double y2 = APTranslate.CalculatePointOfByArcY(centerPoint.X, centerPoint.Y, lengthA, lengthB, sweepAngel / 180.0 * Math.PI, true);

            pf[0] = new SinglePointD( x1, y1 );
            pf[1] = new SinglePointD( x2, y2 );

            isCacuRect = true;
            CacuRect( pf );
            isCacuRect = false;
            isShortEdgeChange = false;
        }
#endregion

        #region GRect移动并重绘制
        /// <summary>
        /// Maps each point linearly so that the old rectangle fills the new one: x' = x*a + offx.
        /// For example, old (100,50,40,20) resized to width 80 gives a=2 and offx=100-200=-100, so
        /// an endpoint at x=120 moves to 140.
        /// </summary>
        private void locationPanel1_SizeChangedEvent( object sender, EventArgs e )
        {
            if (!loadOver || isStartAngleChange || isEndAngleChange || isLongEdgeChange || isShortEdgeChange || isPosionChange|| isCacuRect) return;
            Rectangle r = locationPanel1.GetRectangle();
            isSizeChange = true;
            //重新计算各个像素点的位置
            if (oldRect.Width <= 0) oldRect.Width = 1;
            if (oldRect.Height <= 0) oldRect.Height = 1;
            //new/old
            double a = r.Width * 1.0 / oldRect.Width;
            //new/old
            double b = r.Height * 1.0 / oldRect.Height;
            double offx = r.X - oldRect.X * a;
            double offy = r.Y - oldRect.Y * b;
            List<SinglePointD> pf;
            // New axis lengths follow the same scale factor and are truncated to int.
            int newWidth= (int)(a * numBxLongEdge.DigitValue);
            int newHeight = (int)(b * numBxShortEdge.DigitValue);
            // Caps the long axis at half the canvas width and recomputes a and offx from the
            // capped length so the points scale consistently. For example, on an 800 wide canvas,
            // a long edge of 300 with a=2 gives 600, which is capped to 400, so a becomes 1.333.
            if (newWidth > CacuMaxSize().Width * 0.5)
            {
                newWidth = (int)(CacuMaxSize().Width * 0.5);
                a=newWidth * 1.0 / numBxLongEdge.DigitValue;
                double value = a * oldRect.Width;
                offx = r.X - oldRect.X * a;
                // If showing the tip throws, its message is shown in a MessageBox instead.
                try
                {
                    MessageTip.Show( LanguageHelper.Ins.GetValueFromText( "长轴不能超过画面宽的一半" ), null, false, 800 );
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show( ex.Message );
                }
            }

            // The same cap for the short axis, against half the canvas height.
            if (newHeight > CacuMaxSize().Height * 0.5)
            {
                newHeight = (int)(CacuMaxSize().Height * 0.5);
                b = newHeight * 1.0 / numBxShortEdge.DigitValue;
                double value = b * oldRect.Height;
                offy = r.Y - oldRect.Y * b;
                try
                {
                    MessageTip.Show( LanguageHelper.Ins.GetValueFromText( "短轴不能超过画面宽的一半" ), null, false, 800 );
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show( ex.Message );
                }
            }
            // Written before the endpoints are read back, so the boxes already hold the capped
            // lengths.
            numBxLongEdge.DigitValue = newWidth;
            numBxShortEdge.DigitValue = newHeight;
            pf = generalShortLinePanel1.GetLineD();
            pf[0].X = pf[0].X * 1.0 * a + offx;
            pf[0].Y = pf[0].Y * 1.0 * b + offy;
            pf[1].X = pf[1].X * 1.0 * a + offx;
            pf[1].Y = pf[1].Y * 1.0 * b + offy;
            PointF sp = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            // The center is scaled in canvas coordinates, which is the same space as the
            // endpoints, and then converted back to the relative box values.
            PointF center = new PointF( (float)numBxCenterX.DigitValue + sp.X, (float)numBxCenterY.DigitValue + sp.Y );
            center.X = (float)(center.X * 1.0 * a + offx);
            center.Y = (float)(center.Y * 1.0 * b + offy);
            numBxCenterX.DigitValue = center.X - sp.X;
            numBxCenterY.DigitValue = center.Y - sp.Y;
            // Angles are recovered from the scaled endpoints around the scaled center and
            // converted from radians to degrees. When scaling is not uniform, the ellipse angle
            // changes as well.
            double startAngel = APTranslate.CalculateAngleOfPointByCenterPoint( pf[0].X, pf[0].Y, center.X, center.Y )/(Math.PI / 180);
            double sweepAngel = APTranslate.CalculateAngleOfPointByCenterPoint( pf[1].X, pf[1].Y, center.X, center.Y )/(Math.PI / 180);
            // Both angles at 360 are turned into the 0 to 360 full-circle form.
            if (startAngel == sweepAngel&& startAngel == 360)
            {
                startAngel = 0;
            }
            // The boxes receive whole degrees. For example, 44.6 is shown as 45, while GetArcRect
            // still uses the unrounded values.
            numBxArcStartAngle.DigitValue = (int)Math.Round( startAngel )  ;
            numBxArcSweepAngle.DigitValue = (int)Math.Round( sweepAngel) ;
            // The rest repeats CacuRect's push-and-correct logic, using the locally scaled values
            // instead of reading the boxes again.
            isCacuRect = true;
            Rectangle rect = APTranslate.GetArcRect( newWidth, newHeight, startAngel, sweepAngel, ckbxIsSector.Checked, new Point((int) Math.Round( center.X ), (int)Math.Round( center.Y) ), new Point((int)pf[0].X,(int) pf[0].Y), new Point( (int)pf[1].X, (int)pf[1].Y ) );
            if (!(oldRect.X == rect.X && oldRect.Y == rect.Y && oldRect.Width == rect.Width && oldRect.Height == rect.Height))
            {
                Rectangle re = locationPanel1.SetRectangle( rect,true );
                if (rect.X != re.X || rect.Y != re.Y)
                {
                    int offx1 = re.X - rect.X;
                    int offy1 = re.Y - rect.Y;
                    pf[0].X += offx1;
                    pf[0].Y += offy1;
                    pf[1].X += offx1;
                    pf[1].Y += offy1;
                    numBxCenterX.DigitValue += offx1;
                    numBxCenterY.DigitValue += offy1;
                }
                // As in CacuRect, this keeps the panel's adjusted rectangle.
                oldRect = re;
            }

            generalShortLinePanel1.SetLine( pf,true, 8 );
            isCacuRect = false;
            isSizeChange = false;
        }
        #endregion
        #region 移动位置（重计算，重绘制）
        /// <summary>
        /// A move keeps the size, so the endpoints and center are only translated by the difference
        /// from oldRect. For example, X going from 100 to 130 shifts everything 30 right. The
        /// rectangle is read before the guard, but it is used only if the guard passes.
        /// </summary>
        private void locationPanel1_PonitChangedEvent( object sender, EventArgs e )
        {
            Rectangle r = locationPanel1.GetRectangle();
            if (!loadOver || isStartAngleChange || isEndAngleChange || isLongEdgeChange || isShortEdgeChange || isSizeChange||isCacuRect) return;
            isPosionChange = true;
            //重新计算各个像素点的位置
            int offx = r.X - oldRect.X;
            int offy = r.Y - oldRect.Y;
            List<SinglePointD> pf = generalShortLinePanel1.GetLineD();
            pf[0].X += offx;
            pf[0].Y += offy;
            pf[1].X += offx;
            pf[1].Y += offy;
            generalShortLinePanel1.SetLine( pf, true, 8 );
            numBxCenterX.DigitValue += offx;
            numBxCenterY.DigitValue += offy;
            // Becomes the baseline for the next move or resize.
            oldRect = r;
            isPosionChange = false;
        }
        #endregion

        #region 隐藏非基本动画的α
        /// <summary>
        /// Looks up child controls of the line style panel by name and hides those found. Only the
        /// last name in each chain is checked for null, so gbLine and its tableLayoutPanel4 must
        /// exist.
        /// </summary>
        private void HideAlphaSetting()
        {
            if (generalLineStylePanel.Controls["gbLine"].Controls["tableLayoutPanel4"].Controls["label1"] != null)
                generalLineStylePanel.Controls["gbLine"].Controls["tableLayoutPanel4"].Controls["label1"].Hide();
            if (generalLineStylePanel.Controls["gbLine"].Controls["tableLayoutPanel4"].Controls["customTrackBar1"] != null)
                generalLineStylePanel.Controls["gbLine"].Controls["tableLayoutPanel4"].Controls["customTrackBar1"].Hide();
            if (generalLineStylePanel.Controls["gbLine"].Controls["tableLayoutPanel4"].Controls["numShadeValue"] != null)

                generalLineStylePanel.Controls["gbLine"].Controls["tableLayoutPanel4"].Controls["numShadeValue"].Hide();


        }
        #endregion

        #region 勾选是否绘制为扇区
        /// <summary>
        /// Applies the same show/hide rules as Form_load. It then recomputes the rectangle, because
        /// GetArcRect takes the sector flag. isCacuRect is set around the whole recompute.
        /// </summary>
        private void ckbxIsSector_CheckedChanged( object sender, EventArgs e )
        {
            if (!loadOver) return;
            isCacuRect = true;
            if (ckbxIsSector.Checked)
            {
                groupBox2.Show();
                generalLineStylePanel.CanCheckLine = true;
            }
            else
            {
                groupBox2.Hide();
                generalFillinPanel1.SetUseFill( false );
                generalLineStylePanel.CanCheckLine = false;
            }
            List<SinglePointD> pf = generalShortLinePanel1.GetLineD();
            CacuRect( pf );
            isCacuRect = false;

        }
        #endregion

        public void SetRelationAP(int relation)
        {
            // Stores the value as given.
            relationAP = relation;
        }
        public void SetCtrl(GArcControl ctrl) 
        {
            // Once set, OnApply also saves and refreshes this control.
            this.ctrl = ctrl;
        }

        #region 计算对应关系的最大值
        /// <summary>
        /// 计算图形的最大值，依据画面尺寸
        /// </summary>
        /// <returns></returns>
        public Size CacuMaxSize()
        {
            // Returns the full canvas size. Callers compare against half of each dimension.
            return new Size( HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width, HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height );

        }
        #endregion

        /// <summary>
        /// Keeps at least one of line and fill on: unchecking the line while fill is off turns fill
        /// on. Because each of the two handlers only turns the other option on, a chain of them
        /// stops after one step.
        /// </summary>
        private void generalLineStylePanel_CheckedChanged( object sender, EventArgs e )
        {
            //补充各个属性之间不允许全部不选
            if (!generalLineStylePanel.CheckLine) {
                if (!generalFillinPanel1.GetUseFill()) {
                    generalFillinPanel1.SetUseFill( true );
                }
            }
        }

        private void generalFillinPanel1_UseFill_CheckedChangedEvent( object sender, EventArgs e )
        {
            // The mirror rule: turning fill off while the line is off turns the line back on.
            if (!generalFillinPanel1.GetUseFill()) {
                if (!generalLineStylePanel.CheckLine) {
                    generalLineStylePanel.CheckLine = true;
                }
            }
        }
    }
}
