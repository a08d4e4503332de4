/*
 * Connects one Canvas control to a layer of shapes, a selection and a main action, and turns
 * mouse, keyboard and menu input into edits of those shapes. Init must run first: it builds the
 * layer, the selection and the MainAction, subscribes to the control's events and applies the
 * configuration. Mouse positions are converted through the scroll helper's zoom mapping and then
 * passed to MainAction or to the selection's current ShapeAction. Edits are sent to the layer's
 * undo manager, and the selection outline is then refreshed or repainted. The arrange, align,
 * spacing and move commands build the target rectangles or offsets in selection order and apply
 * them in one undo-manager call. Dispose removes the subscriptions and sets the fields to null, so
 * no other member can be used afterwards.
 */
using Hmi.OBVITEC.Core.Action;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.OBVITEC.Tool;
using Hmi.OBVITEC.View;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.OBVITEC.Core
{
    /// <summary>
    /// Holds the state shared by all commands: the canvas control, the layer, the selection and its
    /// current action, the event hub, the configuration and the scroll helper.
    /// </summary>
    public class CanvasKernel
    {
        private const int ExtendRecSize = 2;
        /// <summary>
        /// 画布控件
        /// </summary>
        public Canvas ViewContainer;
        /// <summary>
        /// 层
        /// </summary>
        private Layer layer;
        /// <summary>
        /// 相关图元选择集合
        /// </summary>
        public Selection selection;
        /// <summary>
        /// 主操作
        /// </summary>
        private MainAction action;
        /// <summary>
        /// 画布请求事件
        /// </summary>
        public ObvitecEvent ObvitecEvent;
        /// <summary>
        /// 相应配置
        /// </summary>
        public CanvasConfig CanvasConfig;
        /// <summary>
        /// 滚动条助手
        /// </summary>
        public ScrollHelper ScrlHlp;
        /// <summary>
        /// 窗口的总体大小目，用于Move的时候尺寸比较
        /// </summary>
        private Size OwnerSize;
        /// <summary>
        /// 配置的初始化，如果没有传入参数则给与初始化处理
        /// </summary>
        private void CfgInit()
        {
            // Defaults are filled in only when no config has been assigned yet, so a CanvasConfig
            // set on the public field before Init is kept. The IH and IV grid steps of 10 are also
            // the step sizes the menu move commands use.
            if (CanvasConfig == null)
            {
                CanvasConfig = new CanvasConfig()
                {
                    CtxHeight = 480,
                    CtxWidth = 800,
                    HasGrid = true,
                    IH = 10,
                    IV = 10,
                    PointColor = Color.Black,
                    IsAlignUsed = false
                };
            }
        }
        /// <summary>
        /// 设置相应的配置
        /// </summary>
        /// <param name="cfg"></param>
        public void SetConfig(CanvasConfig cfg)
        {
            // The config is stored in the kernel, the layer and the view before the scroll helper
            // refreshes, because that refresh reads the view's config and size. Init must already
            // have created the layer, ScrlHlp and selection, or these calls dereference null.
            this.CanvasConfig = cfg;
            this.layer.Cnf = cfg;
            // The control is resized to the configured canvas size. The scroll helper then
            // recomputes its view rectangle at the current zoom.
            this.ViewContainer.Size = new Size(cfg.Width, cfg.Height);
            this.ViewContainer.Config = cfg;
            this.ScrlHlp.RefreshViewConfig(this.ViewContainer);
            this.ScrlHlp.RefreshViewRect(this.ScrlHlp.Zoom);
            // The draw tool is re-initialized last so that it is bound to the selection and to the
            // scroll helper after its refresh.
            this.selection.DrawTool.Init(this.selection, this.ScrlHlp);
        }
        /// <summary>
        /// 开启图元的操作
        /// </summary>
        /// <param name="action"></param>
        public void StartAction(ShapeAction action)
        {
            // Focus goes to the canvas so that the key handlers receive keystrokes while the new
            // action runs.
            this.ViewContainer.Focus();
            // Only one action can be current at a time. A running action is aborted before the new
            // one replaces it in selection.CurAction.
            if (this.selection.CurAction != null)
            {
                this.selection.CurAction.AbortAction();
            }
            // The action is initialized with the selection before it becomes current, so it is
            // already bound when mouse events start reaching it.
            action.Init(this.selection);
            this.selection.CurAction = action;
        }
        /// <summary>
        /// 外部接口
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="method"></param>
        public void DrawShape(BaseShape shape, OBVITECInterfaceMethod method)
        {
            // The shape's pre-create hook runs for every method value, including a value with no
            // case below, which then starts no action.
            shape.OnBeforeCreateAction();
            // Each interface method maps to one action class. Only the auto-arrange action also
            // receives the kernel.
            switch (method)
            {
                case OBVITECInterfaceMethod.PlaceControl:
                    StartAction(new PlaceDrawAction(shape));
                    break;
                case OBVITECInterfaceMethod.DrawControl:
                    StartAction(new DrawAction(shape));
                    break;
                case OBVITECInterfaceMethod.DrawAutoArrangeControl:
                    StartAction(new DrawAutoArrangeAction(shape, this));
                    break;
                case OBVITECInterfaceMethod.ClickDrawControl:
                    StartAction(new ClickDrawAction(shape));
                    break;
                case OBVITECInterfaceMethod.ClickDrawSingleLineControl:
                    StartAction(new ClickDrawSingleLineAction(shape));
                    break;
                case OBVITECInterfaceMethod.ClickDrawRightAngleControl:
                    StartAction(new ClickDrawRightAngleAction(shape));
                    break;
                case OBVITECInterfaceMethod.ClickDrawArcControl:
                    StartAction(new ClickDrawArcAction(shape));
                    break;
                case OBVITECInterfaceMethod.DrawRectControl:
                    StartAction(new DrawRectAction(shape));
                    break;
                case OBVITECInterfaceMethod.DrawCircleControl:
                    StartAction(new DrawCircleAction(shape));
                    break;
            }
        }
        /// <summary>
        /// 外部接口：按图元的类型选择画法，带点集的图元(IShapeEventHandler)单击画点，其余放置
        /// </summary>
        public void DrawShape(BaseShape shape)
        {
            // Shapes that implement IShapeEventHandler are drawn point by point with
            // ClickDrawControl. All other shapes are placed with PlaceControl.
            DrawShape(shape, shape is Events.IShapeEventHandler ? OBVITECInterfaceMethod.ClickDrawControl : OBVITECInterfaceMethod.PlaceControl);
        }
        /// <summary>
        /// 初始化，传入窗口控件
        /// </summary>
        /// <param name="canvas"></param>
        public void Init(Canvas canvas)
        {
            // Defaults are filled before anything reads CanvasConfig. SetConfig near the end then
            // pushes the config into the layer and the view.
            this.CfgInit();
            this.ViewContainer = canvas;
            this.ObvitecEvent = new ObvitecEvent();
            // The construction order matters: the selection needs the layer and the event hub, and
            // MainAction needs the selection.
            this.layer = new Layer(canvas);
            this.selection = new Selection(layer, this.ObvitecEvent);
            this.action = new MainAction(selection);
            // Every handler subscribed here is unsubscribed in Dispose. A handler added here needs
            // a matching removal there.
            canvas.Paint += Canvas_Paint;
            canvas.Move += Canvas_Move;
            
            // canvas.Parent is dereferenced, so the canvas must already sit in a container when
            // Init runs.
            canvas.Parent.ClientSizeChanged += Parent_ClientSizeChanged;

            canvas.MouseDown += Canvas_MouseDown;
            canvas.MouseMove += Canvas_MouseMove;
            canvas.MouseClick += Canvas_MouseClick;
            canvas.MouseDoubleClick += Canvas_MouseDoubleClick;
            canvas.MouseUp += Canvas_MouseUp;

            canvas.KeyDown += Canvas_KeyDown;

            canvas.Load += Canvas_Load;
            canvas.ProcessCmdKeyEvent += Canvas_ProcessCmdKeyEvent;

            // The scroll helper is created before SetConfig because SetConfig calls into it.
            // SetView runs only after the config has been applied.
            this.ScrlHlp = new ScrollHelper();
            this.SetConfig(CanvasConfig);
            this.ScrlHlp.SetView(canvas);
        }
        /// <summary>
        /// 释放相应的资源
        /// </summary>
        public void Dispose()
        {
            // Fields are set to null first. After Dispose, every field the other members use is
            // null, so calling any of them dereferences null.
            this.ObvitecEvent = null;
            this.layer = null;
            this.selection = null;            
            this.action = null;
            this.ViewContainer.Paint -= Canvas_Paint;
            this.ViewContainer.Move -= Canvas_Move;
            // As in Init, ViewContainer.Parent must still be non-null here.
            this.ViewContainer.Parent.ClientSizeChanged -= Parent_ClientSizeChanged;
            
            this.ViewContainer.MouseDown -= Canvas_MouseDown;
            this.ViewContainer.MouseMove -= Canvas_MouseMove;
            this.ViewContainer.MouseClick -= Canvas_MouseClick;
            this.ViewContainer.MouseDoubleClick -= Canvas_MouseDoubleClick;
            this.ViewContainer.MouseUp -= Canvas_MouseUp;

            this.ViewContainer.KeyDown -= Canvas_KeyDown;

            this.ViewContainer.Load -= Canvas_Load;
            this.ViewContainer.ProcessCmdKeyEvent -= Canvas_ProcessCmdKeyEvent;
            // The scroll helper and the canvas control are disposed last, after every subscription
            // has been removed.
            this.ScrlHlp.Dispose();
            this.ScrlHlp = null;
            this.ViewContainer.Dispose();
            this.ViewContainer = null;
        }
        /// <summary>
        /// 控件大小变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parent_ClientSizeChanged(object sender, EventArgs e)
        {
            // A resize of the parent's client area marks the draw tool's shapes dirty. A move of
            // the canvas does the same below.
            this.selection.DrawTool.DirtyShapes(); 
        }
        /// <summary>
        /// 位置变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_Move(object sender, EventArgs e)
        {
            this.selection.DrawTool.DirtyShapes();
        }
        /// <summary>
        /// load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_Load(object sender, EventArgs e)
        {
        }
        #region 按键响应
        /// <summary>
        /// 键盘按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_KeyDown(object sender, KeyEventArgs e)
        {
            // The Ctrl shortcuts require ModifierKeys to equal Keys.Control exactly, so Ctrl
            // together with Shift or Alt triggers none of them. Delete and Escape act whatever
            // modifiers are held.
            switch (e.KeyCode)
            {
                case Keys.Z:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        this.Key_CtrZ();
                    }
                    break;
                case Keys.Y:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        this.Key_CtrY();
                    }
                    break;
                case Keys.Delete:
                    this.Key_Delete();
                    break;
                case Keys.X:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        Key_CtrX();
                    }                  
                    break;              
                case Keys.Escape:  
                    this.Key_Escape();
                    break;
                case Keys.C:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        Key_CtrC();
                    }
                    break;
                case Keys.V:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        Key_CtrV();
                    }
                    break;
                case Keys.A:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        Key_CtrA();
                    }
                    break;
                case Keys.W:

                    break;
            }
        }
        /// <summary>
        /// 键盘响应
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        private bool Canvas_ProcessCmdKeyEvent(ref Message msg, Keys keyData)
        {
            // Arrow keys are handled here rather than in KeyDown. Each arrow moves the unfixed
            // selected shapes by one pixel.
            switch (keyData)
            {
                case Keys.Up:
                    Key_Up();
                    break;
                case Keys.Down:
                    Key_Down();
                    break;
                case Keys.Left:
                    Key_Left();
                    break;
                case Keys.Right:
                    Key_Right();
                    break;
            }
            // Returns true for every key, whether or not it is an arrow key.
            return true;
        }
        #endregion
        #region 鼠标事件
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_MouseDown(object sender, MouseEventArgs e)
        {            
            // The mouse location is mapped through the scroll helper's zoom conversion and rounded
            // to whole pixels. Actions therefore work in the same coordinates that the paint
            // handler draws in after its ScaleTransform.
            Point pt = Point.Round(ScrlHlp.GetZoomRawPoint(e.Location));
            // Only the left and right buttons are forwarded. Any other button, or several buttons
            // held together, is ignored.
            if (e.Button == MouseButtons.Left)
            {
                this.action.OnMouseDown(pt, Control.ModifierKeys);
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.action.OnMouseRightDown(pt, Control.ModifierKeys);
            }
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            Point pt = Point.Round(ScrlHlp.GetZoomRawPoint(e.Location));
            // The event args passed on carry the converted canvas coordinates, not the control's
            // raw location.
            MouseEventArgs arg = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
            // A move with no button held is a hover and is handled like a left drag. The external
            // OnMouseMove listener is raised before the action sees the point.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.None)
            {
                if (ObvitecEvent.OnMouseMove != null)
                {
                    ObvitecEvent.OnMouseMove(sender, arg);
                }
                this.action.OnMouseMove(pt, Control.ModifierKeys);
                
                // CursorPoint is updated only on a hover or a left drag, never during a right
                // drag.
                ViewContainer.CursorPoint = pt;
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.action.OnMouseRightMove(pt, Control.ModifierKeys);
            }
        }
        /// <summary>
        /// 鼠标抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_MouseUp(object sender, MouseEventArgs e)
        {                  
            Point pt = Point.Round(ScrlHlp.GetZoomRawPoint(e.Location));
            if (e.Button == MouseButtons.Left)
            {                
                this.action.OnMouseUp(pt, Control.ModifierKeys);
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.action.OnMouseRightUp(pt, Control.ModifierKeys);
            }
        }
        /// <summary>
        /// 点击出发的响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_MouseClick(object sender, MouseEventArgs e)
        {
            Point pt = Point.Round(ScrlHlp.GetZoomRawPoint(e.Location));
            if (e.Button == MouseButtons.Left)
            {
                this.action.OnMouseClick(pt, Control.ModifierKeys);
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.action.OnMouseRightClick(pt, Control.ModifierKeys);
            }
        }
        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point pt = Point.Round(ScrlHlp.GetZoomRawPoint(e.Location));
            // For the click-draw, right-angle and auto-arrange actions, a double click is part of
            // drawing and goes to the action. With any other current action, the external
            // MouseDoubleEvent receives it instead.
            if (this.action.Sel.CurAction is ClickDrawAction
                || this.action.Sel.CurAction is ClickDrawRightAngleAction
                || this.action.Sel.CurAction is DrawAutoArrangeAction)
            {
                this.action.OnMouseDBClick(pt, Control.ModifierKeys);
            }
            else
            {
                // The cursor is reset and the selected shapes are passed on only when a listener
                // is attached. Otherwise the double click has no effect.
                if (ObvitecEvent.MouseDoubleEvent != null)
                {
                    this.selection.Layer.Canvas.Cursor = Cursors.Default;
                    ObvitecEvent.MouseDoubleEvent(selection.SelShapeList);
                }                                
            }            
        }
        #endregion
        /// <summary>
        /// 重载画布控件的paint方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_Paint(object sender, PaintEventArgs e)
        {
            Graphics curG = e.Graphics;
            // The graphics are scaled by the zoom factor so the draw tool can work in unzoomed
            // canvas coordinates. rec is the clip rectangle mapped back into those coordinates.
            curG.ScaleTransform(this.ScrlHlp.Zoom, this.ScrlHlp.Zoom);
            RectangleF rec = this.ScrlHlp.GetZoomRawRect(e.ClipRectangle);
            // This branch applies only when the canvas is scrolled to negative bounds, is larger
            // than the clip, and the clip is both wider and taller than the parent's display area.
            // In that case the whole client rectangle is redrawn instead of the clip.
            if (ViewContainer.Bounds.X < 0 || ViewContainer.Bounds.Y < 0)//以下用于解决控件较小在大画面时候的刷新问题
            {
                if (ViewContainer.Bounds.Width > e.ClipRectangle.Width
                    || ViewContainer.Bounds.Height > e.ClipRectangle.Height)
                {
                    if (e.ClipRectangle.Width > ViewContainer.Parent.DisplayRectangle.Width)//Scroll存在
                    {
                        if (e.ClipRectangle.Height > ViewContainer.Parent.DisplayRectangle.Height)//scroll存在
                        {
                            rec = this.ScrlHlp.GetZoomRawRect(ViewContainer.ClientRectangle);
                            this.selection.DrawTool.Draw(curG, rec, ViewContainer.ClientRectangle);
                            // The transform is reset on both exit paths, so the Graphics object is
                            // left unscaled.
                            curG.ResetTransform();
                            return;
                        }
                    }
                }                
            }
            this.selection.DrawTool.Draw(curG, rec, e.ClipRectangle);
            curG.ResetTransform();
           
        }
        /// <summary>
        /// 设置选图尺寸
        /// </summary>
        /// <param name="rect"></param>
        public void SetSShapeRect(Rectangle rect)
        {
            // Sets the selection outline rectangle directly, without changing the selected shapes
            // or their positions.
            this.selection.SShape.Rect = rect;
        }

        private void DrawBgGround(Graphics g, Rectangle clipRect)
        {
        }

        private void DrawShapes()
        {
        }

        private void DrawAssist()
        {
        }

        private void RefreshCtxBmp()
        {
        }
        /// <summary>
        /// 获取选中的图元集合
        /// </summary>
        /// <returns></returns>
        public List<BaseShape> GetSelectShapes()
        {
            // Returns the selection's own list object, so a caller that adds or removes entries
            // changes the selection itself.
            return this.selection.SelShapeList;
        }
        /// <summary>
        /// 主层获取所有图元的集合列表
        /// </summary>
        /// <returns></returns>
        public List<BaseShape> GetAllShapes()
        {
            return this.layer.MasterShapes.ToList();
        }
        /// <summary>
        /// 设置所有图元
        /// </summary>
        /// <param name="shapes">主层的图元集合</param>
        /// <param name="topshapes">浮动层集合，覆盖在master层之上图元</param>
        /// <param name="bottomshapes">浮动层集合，覆盖在master层之下图元</param>
        public void SetAllShapes(XList<BaseShape> shapes, XList<BaseShape> topshapes = null, XList<BaseShape> bottomshapes = null)
        {
            // The master list is stored exactly as passed. The top and bottom lists keep only
            // shapes whose IsPublic is false, and a null argument sets that layer to null.
            this.layer.MasterShapes = shapes;

            if (topshapes != null)
            {
                this.layer.TopShapes = topshapes.FindAll(t => t.IsPublic == false);
            }
            else
            {
                this.layer.TopShapes = null;
            }
            if (bottomshapes != null)
            {
                this.layer.BottomShapes = bottomshapes.FindAll(t => t.IsPublic == false);
            }
            else
            {
                this.layer.BottomShapes = null;
            }
        }
        /// <summary>
        /// 移除所有层的控件
        /// </summary>
        public void RemoveAllShapes()
        {
            // The lists are cleared in place, so any caller holding the same list objects sees
            // them empty. Layers that are null are skipped.
            if (this.layer.MasterShapes != null)
            {
                this.layer.MasterShapes.Clear();
            }
            if (this.layer.TopShapes != null)
            {
                this.layer.TopShapes.Clear();
            }
            if (this.layer.BottomShapes != null)
            {
                this.layer.BottomShapes.Clear();
            }
        }
        /// <summary>
        /// 移除顶层集合的图元
        /// </summary>
        public void RemoveTopShapes()
        {
            // Unlike RemoveAllShapes, this drops the layer's reference to the top list instead of
            // clearing it, so the list object and its contents are left as they are.
            if (this.layer.TopShapes != null)
            {
                this.layer.TopShapes = null;
            }
        }
        /// <summary>
        /// 移除底层集合图元
        /// </summary>
        public void RemoveBottomShapes()
        {
            // Drops the reference to the bottom list in the same way, leaving the list object
            // itself untouched.
            if (this.layer.BottomShapes != null)
            {
                this.layer.BottomShapes = null;
            }
        }
        /// <summary>
        /// 把所有图元变为无效状态，重绘图面
        /// </summary>
        public void InvalidateAllShapes()
        {
            this.selection.InvalidateAllShapes();
        }
        /// <summary>
        /// 图元的无效化，重绘
        /// </summary>
        public void InvalidateShapes()
        {
            // Forwards to the same selection call as InvalidateAllShapes.
            this.selection.InvalidateAllShapes();
        }
        /// <summary>
        /// 选择尺寸变为无效状态，指定某一区域进行重绘
        /// </summary>
        public void InvalidateSelection()
        {
            // Recomputes the selection outline and invalidates its area, as the selection
            // implements it.
            this.selection.RefreshSelRectWithInvalid();
        }
        /// <summary>
        /// 刷新选中的集合包含的图元
        /// </summary>
        public void RefreshSelRectWithShapesInvalid()
        {
            this.selection.RefreshSelRectWithShapesInvalid();
        }

        /// <summary>
        /// 刷新选图包含的图元，选图更新
        /// </summary>
        public void RefreshSelUpdateSSRefreshSel()
        {
            this.selection.RefreshSelUpdateSSRefreshSel();
        }
        /// <summary>
        /// 无效包含图元的某一矩形区域
        /// </summary>
        /// <param name="rec"></param>
        public void InvalidateRectWithShapes(Rectangle rec)
        {
            this.selection.InvalidateRectWithShapes(rec);
        }
        /// <summary>
        /// 无效不包含图元的某一矩形区域
        /// </summary>
        /// <param name="rec"></param>
        public void InvalidateRectWithoutShapes(Rectangle rec)
        {
            this.selection.InvalidateRectWithoutShapes(rec);
        }
        /// <summary>
        /// 选图的尺寸更新
        /// </summary>
        public void UpdateSShapeRect()
        {
            this.selection.UpdateSShapeRect();
        }
        /// <summary>
        /// 移动尺寸变化，无效掉所有的被选中的集合图元
        /// </summary>
        /// <param name="shape"></param>
        public void ChangeMoveRectWithInvalid(BaseShape shape)
        {
            //选择集合清除再通知选择集合操作移动的尺寸
            this.selection.ClearSelectWithInvalid();
            // The selection is cleared and its move rectangle reset before the shape's OnSelected
            // hook runs.
            this.selection.ClearMoveRectWithInvalid();
            shape.OnSelected();
        }
        /// <summary>
        /// 脏化指定的区域
        /// </summary>
        /// <param name="rect"></param>
        public void DirtyRectShapes(Rectangle rect)
        {
            this.selection.DirtyRectShapes(rect);
        }
        /// <summary>
        /// 更改选中集合中的图元属性
        /// </summary>
        /// <param name="shape">操作的图元</param>
        /// <param name="property">按属性修改的属性对象</param>
        /// <param name="flag">标志属性</param>
        /// <param name="isNewShape">是否是新建的图元</param>
        public void UpdateProperty(BaseShape shape, BaseProperty property, int flag = 0, bool isNewShape = false)
        {
            // Property edits go through the layer's undo manager. flag and isNewShape are passed
            // to it unchanged.
            this.layer.UndoMgr.ChangeShapesProperty(shape, property, flag, isNewShape);
        }
        /// <summary>
        /// 变量进行的变量替换
        /// </summary>
        /// <param name="undoRedoCmd">操作得到的撤销命令</param>
        public void ReplaceDatvar(UndoRedoCmd undoRedoCmd)
        {
            // The prepared undo command is applied through the layer's undo manager.
            this.layer.UndoMgr.ReplaceDatavar(undoRedoCmd);
        }
        /// <summary>
        /// 添加模板显示相应的dt_template
        /// </summary>
        /// <param name="sps">需要显示在模板内的图元列表</param>
        public void AddTemplate(List<BaseShape> sps)
        {
            // Each call adds one more template wrapping the given shapes. RemoveTemplate clears
            // all of them at once.
            TemplateShape ts = new TemplateShape(sps);
            this.selection.Templates.Add(ts);
        }
        /// <summary>
        /// 移除模板层
        /// </summary>
        public void RemoveTemplate()
        {
            this.selection.Templates.Clear();
        }
        /// <summary>
        /// 批量复制图元有助与组态祖多
        /// </summary>
        /// <param name="shapes">图元的复制集合</param>
        /// <param name="offset">拷贝的偏移量</param>
        /// <param name="segNum">所在组态祖多显示的段落</param>
        /// <param name="isCopy">是否是拷贝</param>
        public void MultiCopyBaseShape(List<ShapeCopyClass> shapes, int offset, int segNum, bool isCopy = true)
        {
            // Copies are added to the master layer through the undo manager, using the given
            // offset and segment number.
            this.layer.UndoMgr.AddShapeFromCopy(shapes, this.layer.MasterShapes, offset, segNum);
        }
        /// <summary>
        /// 判断当前是否可以粘贴
        /// </summary>
        /// <returns></returns>
        public bool CanPasteFromClipboard()
        {
            return this.selection.CanPasteFromClipboard;
        }
        /// <summary>
        /// 按照变量搜索的定位选中指定的变量
        /// </summary>
        /// <param name="shape"></param>
        public void SelectCtrlByVarInfo(BaseShape shape)
        {
            //选择集合清除再通知选择集合操作移动的尺寸
            this.selection.ClearSelectWithInvalid();
            // Replaces the whole selection with the single shape, then recomputes and repaints the
            // outline. ActionEnd then closes a running action so that the outline is not left in
            // the middle of a resize.
            this.selection.ClearMoveRectWithInvalid();
            this.selection.SelShapeList.Clear();//选中集合清除
            this.selection.SelShapeList.Add(shape);//此处要进行监控这个集合
            this.selection.UpdateSShapeRect();
            this.selection.RefreshSelRectWithShapesInvalid();
            //v1.4.2.0 修改选择图元将矩形框移动至当前选择图元上存在问题，正在操作尺寸工具时，直接操作选择图元会导致选择框尺寸未结束
            this.selection.ActionEnd();
        }
        /// <summary>
        /// 选中图元的主要操作
        /// </summary>
        /// <param name="sps"></param>
        public void SelectCtrl(List<BaseShape> sps)
        {
            //选择集合清除再通知选择集合操作移动的尺寸
            this.selection.ClearSelectWithInvalid();
            // Performs the same replacement as SelectCtrlByVarInfo but with a list of shapes.
            // Instead of ending the current action, this version aborts it.
            this.selection.ClearMoveRectWithInvalid();
            this.selection.SelShapeList.Clear();//选中集合清除
            this.selection.SelShapeList.AddRange(sps);
            this.selection.UpdateSShapeRect();
            this.selection.RefreshSelRectWithShapesInvalid();
            //v1.4.8.2 打开设计器界面首次点击选中图元，点击右键复制不可用
            if (this.selection != null && this.selection.CurAction != null)
            {
                this.selection.CurAction.AbortAction();
            }
        }
        /// <summary>
        /// 获取图元选择的对角
        /// </summary>
        /// <returns></returns>
        public Selection GetSelection()
        {
            return this.selection;
        }
        /// <summary>
        /// 更改图元的大小尺寸
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="size"></param>
        public void ChangedShapeSize(BaseShape shape, Size size)
        {
            // Size and position changes go through the layer's undo manager, as the property edits
            // above do.
            this.layer.UndoMgr.ChangeShapeSize(shape, size);
        }
        /// <summary>
        /// 改变图元的坐标位置
        /// </summary>
        /// <param name="shape">图元</param>
        /// <param name="pt">位置坐标</param>
        public void ChangeShapePos(BaseShape shape, Point pt)
        {
            this.layer.UndoMgr.ChangeShapePos(shape, pt);
        }
        /// <summary>
        /// 关闭前撤回所有操作
        /// </summary>
        public void UndoAllForClose()
        {
            // Keeps undoing until the undo manager reports that nothing is left, which unwinds the
            // whole undo history.
            while (this.layer.UndoMgr.CanUndo)
            {
                this.layer.UndoMgr.Undo();
            }
        }
        /// <summary>
        /// 检测资源是否丢失
        /// </summary>
        /// <param name="reses">资源列表</param>
        public void CheckRes(ref List<string> reses)
        {
            // reses is passed by reference, so the undo manager can fill the caller's list or
            // replace it.
            this.layer.UndoMgr.CheckRes(ref reses);
        }
        /// <summary>
        /// 根据选中的组态图元集合排序
        /// </summary>
        public void SeledUnitsSort()
        {
            // Builds two orderings of the selection with one shared bubble-sort loop. The
            // selection then keeps whichever ordering matches the larger spread of positions.
            BaseShape shape;
            //va
            List<BaseShape> selShapeListByLeftXSort = new List<BaseShape>();
            //hz
            List<BaseShape> selShapeListByTopYSort = new List<BaseShape>();
            // Both working lists start as copies of the selection in its current order.
            selShapeListByLeftXSort.AddRange(selection.SelShapeList);
            selShapeListByTopYSort.AddRange(selection.SelShapeList);
            //va 
            for (int i = 0; i < selection.SelShapeList.Count - 1; i++)
            {
                // Each inner pass advances both bubble sorts together. After pass i, the last i +
                // 1 entries of each list are in their final places.
                for (int j = 0; j < selection.SelShapeList.Count - 1 - i; j++)
                {
                    // Left-to-right order puts the smaller X first and breaks ties with the
                    // smaller Y.
                    if (selShapeListByLeftXSort[j].Position.X > selShapeListByLeftXSort[j + 1].Position.X //左X坐标小的在左上角
                        || (selShapeListByLeftXSort[j].Position.X == selShapeListByLeftXSort[j + 1].Position.X
                        && selShapeListByLeftXSort[j].Position.Y > selShapeListByLeftXSort[j + 1].Position.Y))
                    {
                        shape = selShapeListByLeftXSort[j + 1];
                        selShapeListByLeftXSort[j + 1] = selShapeListByLeftXSort[j];
                        selShapeListByLeftXSort[j] = shape;
                    }
                    //hz
                    if (selShapeListByTopYSort[j].Position.Y > selShapeListByTopYSort[j + 1].Position.Y) //Y坐标大的在上方
                    {
                        // Top-to-bottom order puts the smaller Y first.
                        shape = selShapeListByTopYSort[j + 1];
                        selShapeListByTopYSort[j + 1] = selShapeListByTopYSort[j];
                        selShapeListByTopYSort[j] = shape;
                    }
                    else
                    {
                        // When Y is equal, the smaller X goes first, so shapes in one row read
                        // from left to right.
                        if (selShapeListByTopYSort[j].Position.Y == selShapeListByTopYSort[j + 1].Position.Y && //Y坐标相同那么x值大的在上方
                            selShapeListByTopYSort[j].Position.X > selShapeListByTopYSort[j + 1].Position.X)
                        {
                            shape = selShapeListByTopYSort[j + 1];
                            selShapeListByTopYSort[j + 1] = selShapeListByTopYSort[j];
                            selShapeListByTopYSort[j] = shape;
                        }
                    }
                }
            }
            // With two or more shapes, the order with the larger span wins. Shapes at (0,50),
            // (100,0) and (200,20) span 200 in X and 50 in Y, so the X order is kept. Equal spans
            // select the Y order, and a single shape leaves the list unchanged.
            if (selection.SelShapeList.Count > 1)
            {
                if (selShapeListByLeftXSort[selShapeListByLeftXSort.Count - 1].Position.X - selShapeListByLeftXSort[0].Position.X
                    > selShapeListByTopYSort[selShapeListByTopYSort.Count - 1].Position.Y - selShapeListByTopYSort[0].Position.Y)
                {
                    selection.SelShapeList.Clear();
                    selection.SelShapeList.AddRange(selShapeListByLeftXSort);//左X坐标小的排序
                }
                else
                {
                    selection.SelShapeList.Clear();
                    selection.SelShapeList.AddRange(selShapeListByTopYSort);//上Y坐标大的排序
                }
            }
        }
        /// <summary>
        /// 选中组态图元自动排列
        /// </summary>
        public void Arrange(AutoArrangeMethod arrangeMethod, Rectangle rectangle, Point raw, Point final, int clickCount, List<Point> points)
        {
            // Sorting only on the first click fixes the shape order for the later clicks of a
            // multi-click arrangement such as DotArrange.
            if (clickCount == 0)//第一次点击选中图元顺序自动排列，确保相同情况下选择图元的顺序总是会一至
            {
                SeledUnitsSort();
            }
            // Every arrangement takes the shapes in SelectionList order, so the sort above decides
            // which shape lands at which spot.
            switch (arrangeMethod)
            {
                case AutoArrangeMethod.RectArrange:
                    RectArrange(rectangle);
                    break;
                case AutoArrangeMethod.RectLineArrange:
                    RectLineArrange(rectangle);
                    break;
                case AutoArrangeMethod.CircleLineArrange:
                    CircleLineArrange(rectangle);
                    break;
                case AutoArrangeMethod.LineArrange:
                    LineArrange(raw, final);
                    break;
                case AutoArrangeMethod.DotArrange:
                    DotArrange(points, clickCount);
                    break;
                case AutoArrangeMethod.PolygonalLineArrange:
                    PolygonalLineArrange(points);
                    break;
            }
        }
        /// <summary>
        /// 矩形排列
        /// </summary>
        public void RectArrange(Rectangle rectangle)
        {
            // Fewer than two selected shapes, or a zero or negative width or height, leave every
            // shape where it is.
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }

            int width = rectangle.Width;
            int height = rectangle.Height;

            if (height <= 0 || width <= 0) return;

            int selectionCount = selection.SelShapeList.Count;
            int x = rectangle.X;
            int y = rectangle.Y;

            // The row count follows the rectangle's aspect ratio. Width 300, height 100 and 6
            // shapes give ceil(sqrt(100*6/300)) = 2 rows and ceil(6/2) = 3 columns.
            int rowNum = (int)Math.Ceiling(Math.Sqrt(height * selectionCount * 1.0 / width));
            int colNum = (int)Math.Ceiling(selectionCount * 1.0 / rowNum);

            // The spacing puts the first and last row or column on the rectangle's edges. In the
            // example the rows are 100/(2-1) = 100 apart and the columns 300/(3-1) = 150 apart; a
            // single row or column gets a spacing of 0.
            int rowLength = rowNum > 1 ? height / (rowNum - 1) : 0;
            int colLength = colNum > 1 ? width / (colNum - 1) : 0;

            BaseShape[,] baseShapes = new BaseShape[rowNum, colNum];

            List<BaseShape> shapeList = new List<BaseShape>(selection.SelShapeList.Count);
            List<Rectangle> rectList = new List<Rectangle>(selection.SelShapeList.Count);

            for (int i = 0; i < selectionCount; i++)
            {
                // Shapes fill the grid row by row in selection order, so shape i sits at row i /
                // colNum and column i % colNum.
                baseShapes[i / colNum, i % colNum] = selection.SelShapeList[i];
            }
            for (int i = 0; i < rowNum; i++)
            {
                for (int j = 0; j < colNum; j++)
                {
                    // Cells past the last shape in the final row are skipped, so rectList holds
                    // one entry per shape, in selection order.
                    if ((i * colNum + j) < selectionCount)
                    {
                        // Each shape keeps its own size. Its top-left corner goes to the grid
                        // point and is then pulled back inside the canvas.
                        Rectangle r = new Rectangle(x + j * colLength, y + i * rowLength,
                                baseShapes[i, j].Size.Width, baseShapes[i, j].Size.Height);
                        Rectangle rectLimit = LimitRectInCanvas(r);
                        rectList.Add(rectLimit);
                    }
                }
            }
            // All the new rectangles are applied in one undo-manager call, and the selection
            // outline is refreshed afterwards.
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, rectList);
            selection.RefreshSelUpdateSSRefreshSel();
        }

        /// <summary>
        /// 控制位置在背景画布中的位置
        /// </summary>
        /// <param name="wantTo"></param>
        /// <returns></returns>
        private Rectangle LimitRectInCanvas(Rectangle wantTo)
        {
            // Left and top are clamped to 0 first, then right and bottom to CanvasConfig.Width and
            // Height. With width 800, a 50-wide rectangle at X 780 moves to X 750. The later step
            // wins, so a rectangle wider than the canvas ends up at a negative X.
            Rectangle rect = new Rectangle(wantTo.Location, wantTo.Size);
            if (rect.X < 0)
            {
                rect.X = 0;
            }
            if (rect.Y < 0)
            {
                rect.Y = 0;
            }
            if ((rect.X + rect.Width) > this.CanvasConfig.Width)
            {
                rect.X = this.CanvasConfig.Width - rect.Width;
            }
            if ((rect.Y + rect.Height) > this.CanvasConfig.Height)
            {
                rect.Y = this.CanvasConfig.Height - rect.Height;
            }
            return rect;
        }

        /// <summary>
        /// 矩形线排列
        /// </summary>
        public void RectLineArrange(Rectangle rectangle)
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }

            int width = rectangle.Width;             //外接矩形宽度
            int height = rectangle.Height;           //外接矩形高度
            int selectionCount = selection.SelShapeList.Count;          //选中图元个数
            int x = rectangle.X;                    //起始点x坐标
            int y = rectangle.Y;                    //起始点y坐标

            // controlNum is the number of shapes on each horizontal edge, with the four corners
            // counted on both edges. 10 shapes in a 300x100 rectangle give ceil(14*300/800) = 6.
            int controlNum = (int)Math.Ceiling((selectionCount + 4) * width * 1.0 / (2 * (width + height)));          //横排图元个数
            // rowNum is what remains for the two vertical edges, split between them: ceil((10 -
            // (6-2)*2)/2) = 1.
            int rowNum = (int)Math.Ceiling((selectionCount - (controlNum - 2) * 2) * 1.0 / 2);          //竖列图元个数

            // The horizontal spacing spans the full width: 300/(6-1) = 60. With rowNum 1 the
            // vertical spacing is 0.
            int firstRowLength = controlNum > 1 ? width / (controlNum - 1) : 0;     //最上面一行图元x之间的间隔长度
            int secondRowLength = rowNum > 1 ? height / (rowNum - 1) : 0;           //左右侧两列图元y之间的间隔长度

            List<Rectangle> rectList = new List<Rectangle>(selection.SelShapeList.Count);

            //遍历选中的图元集合
            for (int i = 0; i < selectionCount; i++)
            {
                Rectangle r = Rectangle.Empty;
                // The first 2*controlNum shapes alternate between the edges: even i go on the top
                // edge at y, odd i on the bottom edge at y + height, moving one step right every
                // two shapes. In the example, i = 9 goes to (x + 240, y + 100).
                if (i >= 0 && i < (2 * controlNum))
                {
                    r = new Rectangle(x + (i / 2) % controlNum * firstRowLength, y + i % 2 * height,
                        selection.SelShapeList[i].Size.Width, selection.SelShapeList[i].Size.Height);
                }
                // Later shapes alternate between the left edge at x and the right edge at x +
                // width. Each pair steps down by one secondRowLength, starting one step below y.
                if (i >= (2 * controlNum))
                {
                    r = new Rectangle(x + (i - 2 * controlNum) % 2 * width, y + (((i - 2 * controlNum) / 2) % rowNum + 1) * secondRowLength,
                        selection.SelShapeList[i].Size.Width, selection.SelShapeList[i].Size.Height);
                }
                // Only a rectangle that differs from Rectangle.Empty is clamped and added to
                // rectList.
                if (r != Rectangle.Empty)
                {
                    Rectangle rectLimit = LimitRectInCanvas(r);
                    rectList.Add(rectLimit);
                }
            }
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, rectList);
            selection.RefreshSelUpdateSSRefreshSel();
        }
        /// <summary>
        /// 圆周线排列
        /// </summary>
        public void CircleLineArrange(Rectangle rectangle)
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            // The rectangle is made square on its shorter side, keeping its top-left corner.
            // rectangle is a struct parameter, so the caller's value does not change.
            rectangle.Width = rectangle.Width < rectangle.Height ? rectangle.Width : rectangle.Height;
            rectangle.Height = rectangle.Width;
            // With 4 shapes the step is 90 degrees, and shape i is placed at i times the step.
            float angleBetween = 360 / selection.SelShapeList.Count;  //相邻图元之间圆心所成的夹角
            List<Rectangle> rectList = new List<Rectangle>(selection.SelShapeList.Count);

            //遍历选中的图元集合
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                // The point on the circle becomes the shape's top-left corner, not its centre.
                Point temp = GetArcPoint(rectangle, i * angleBetween);
                Rectangle r = new Rectangle(temp.X, temp.Y, selection.SelShapeList[i].Rect.Size.Width, selection.SelShapeList[i].Rect.Size.Height);
                Rectangle rectLimit = LimitRectInCanvas(r);
                rectList.Add(rectLimit);
            }

            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, rectList);
            this.selection.RefreshSelUpdateSSRefreshSel();
        }

        /// <summary>
        /// 直线排列
        /// </summary>
        public void LineArrange(Point raw, Point final)
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }

            int selectionCount = selection.SelShapeList.Count;  //选中图元个数
            int width = Math.Abs(final.X - raw.X);              //直线长度在x轴投影的长度
            int height = Math.Abs(final.Y - raw.Y);             //直线长度在y轴投影的长度

            // Spacing is each axis projection divided by the number of gaps. From raw (0,0) to
            // final (100,50) with 3 shapes, x0 is 50 and y0 is 25, which places the corners at
            // (0,0), (50,25) and (100,50).
            int y0 = selectionCount > 1 ? height / (selectionCount - 1) : 0;    //图元之间在y轴的距离
            int x0 = selectionCount > 1 ? width / (selectionCount - 1) : 0;     //图元之间在x轴的距离

            int x, y;
            List<Rectangle> rectList = new List<Rectangle>(selection.SelShapeList.Count);

            //遍历选中的图元集合
            for (int i = 0; i < selectionCount; i++)
            {
                // Direction follows the sign of final minus raw on each axis, so a line drawn up
                // or to the left steps backwards from raw.
                x = (final.X > raw.X ? raw.X + i * x0 : raw.X - i * x0);
                y = (final.Y > raw.Y ? raw.Y + i * y0 : raw.Y - i * y0);
                Rectangle r = new Rectangle(x, y, selection.SelShapeList[i].Rect.Size.Width, selection.SelShapeList[i].Rect.Size.Height);
                Rectangle rectLimit = LimitRectInCanvas(r);
                rectList.Add(rectLimit);
            }

            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, rectList);
            selection.RefreshSelUpdateSSRefreshSel();
        }

        /// <summary>
        /// 散点排列
        /// </summary>
        public void DotArrange(List<Point> points, int clickCount)
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            // Only the shape for the current click moves: shape clickCount goes to
            // points[clickCount], so points needs at least clickCount + 1 entries. A clickCount
            // outside the selection moves nothing but still refreshes the outline.
            if (clickCount >= 0 && clickCount < selection.SelShapeList.Count)
            {
                Rectangle r = new Rectangle(points[clickCount], selection.SelShapeList[clickCount].Size);
                Rectangle rectLimit = LimitRectInCanvas(r);
                this.layer.UndoMgr.ChangeShapePos(selection.SelShapeList[clickCount], rectLimit.Location);
            }

            selection.RefreshSelUpdateSSRefreshSel();
        }

        /// <summary>
        /// 折线排列
        /// </summary>
        public void PolygonalLineArrange(List<Point> points)
        {
            // The total polyline length is the sum of the segment lengths. Each segment then gets
            // a share of the shapes in proportion to its own length.
            double arrangeLength = 0;
            for (int i = 0; i < points.Count - 1; i++)
            {
                arrangeLength += Math.Sqrt(Math.Pow(points[i].X - points[i + 1].X, 2) + Math.Pow(points[i].Y - points[i + 1].Y, 2));
            }
            int previousPoints = 0;                 //每段折线之前的点
            List<Rectangle> rectList = new List<Rectangle>(selection.SelShapeList.Count);

            //遍历折线的点
            for (int i = 0; i < points.Count - 1; i++)
            {
                double length = Math.Sqrt(Math.Pow(points[i].X - points[i + 1].X, 2) + Math.Pow(points[i].Y - points[i + 1].Y, 2));    //两点之间的距离
                // Shares are rounded up, so the segment counts can add up to more than the
                // selection; the index check below drops the extra places. With points (0,0),
                // (100,0), (100,50) and 3 shapes, the total length is 150, the first segment gets
                // ceil(100/150*3) = 2 and the second gets ceil(50/150*3) = 1.
                int pieceCount = (int)Math.Ceiling(length / arrangeLength * selection.SelShapeList.Count);   //第i段折线排列图元个数
                int width = Math.Abs(points[i + 1].X - points[i].X);        //每段折线在x轴投影长度
                int height = Math.Abs(points[i + 1].Y - points[i].Y);       //每段折线在y轴投影长度

                // Steps divide by pieceCount, so a segment's shapes start at its first point and
                // end one step short of its end point. In the example, the first segment places
                // shapes at X 0 and 50, and the second places one shape at (100,0), because a
                // single piece has a step of 0.
                int y0 = pieceCount > 1 ? height / pieceCount : 0;       //图元之间在y轴的距离
                int x0 = pieceCount > 1 ? width / pieceCount : 0;        //图元之间在x轴的距离
                int x;
                int y;
                //遍历每段折线
                for (int j = 0; j < pieceCount; j++)
                {
                    x = (points[i + 1].X > points[i].X ? points[i].X + j * x0 : points[i].X - j * x0);
                    y = (points[i + 1].Y > points[i].Y ? points[i].Y + j * y0 : points[i].Y - j * y0);
                    // previousPoints + j is the index into the selection. Places beyond the
                    // selection are skipped, so rectList never grows longer than the selection.
                    if (previousPoints + j < selection.SelShapeList.Count)
                    {
                        Rectangle r = new Rectangle(x, y, selection.SelShapeList[previousPoints + j].Rect.Size.Width, selection.SelShapeList[previousPoints + j].Rect.Size.Height);
                        Rectangle rectLimit = LimitRectInCanvas(r);
                        rectList.Add(rectLimit);
                    }
                }
                // previousPoints advances by the rounded share, so the next segment continues with
                // the next unused shape.
                previousPoints += pieceCount;
            }

            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, rectList);                   //更新图元尺寸
            this.selection.RefreshSelUpdateSSRefreshSel();
        }

        /// <summary>
        /// 获取圆弧上的点
        /// </summary>
        public Point GetArcPoint(Rectangle lpRect, double angle)
        {
            Point pt = new Point();

            // pa and pc are the ellipse's half-width and half-height. A zero half-axis returns the
            // rectangle's top-left corner.
            double pa = lpRect.Width / 2.0f;
            double pc = lpRect.Height / 2.0f;

            if (pa == 0 || pc == 0)
            {
                return new Point(lpRect.X, lpRect.Y);
            }
            double radangle = angle * Math.PI / 180.0;

            double sinx = Math.Sin(radangle);
            double cosx = Math.Cos(radangle);

            // length is the polar radius of an ellipse centred in the rectangle. For a 200x200
            // square at the origin, angle 0 gives radius 100 and the point (200,100), and angle 90
            // gives (100,200). Screen Y grows downward, so rising angles run clockwise on screen.
            double length = pa * pc / Math.Sqrt(Math.Pow(sinx * pa, 2) + Math.Pow(cosx * pc, 2));

            double x = length * cosx;

            double y = length * sinx;

            // The int casts truncate toward zero.
            pt.X = (int)(lpRect.X + pa + x);

            pt.Y = (int)(lpRect.Y + pc + y);

            return pt;
        }
        /// <summary>
        /// 组合多个图元
        /// </summary>
        public void Union()
        {
            #region 检查是否只有一个平移动画
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            // Counts translation-animated members: a UnionShape counts when IsAnim is set, and any
            // other shape counts when its CtrlName contains "TR". At the second such member the
            // loop shows a localized message and returns without grouping.
            int numAnim = 0;
            foreach (var item in selection.SelShapeList)
            {
                UnionShape shape = item as UnionShape;
                if (shape != null)
                {
                    if (shape.IsAnim)
                    {
                        numAnim++;
                    }
                }
                else if (item.CtrlName != null && item.CtrlName.Contains("TR"))
                {
                    numAnim++;
                }
                if (numAnim > 1)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请保证组合内只有一个平移动画"));
                    return;
                }
            }
            #endregion
            // The current outline is repainted before its members are replaced by the group.
            selection.RefreshSelRectWithShapesInvalid();
            List<BaseShape> shapes = new List<BaseShape>();
            shapes.AddRange(selection.SelShapeList);//将删除之前的图元放在一个list集合中，该集合用于记录图片中相应的图元的撤销与恢复
            // The group is built from the selection. One undo-manager call then adds the group to
            // the master layer and removes the original shapes, and the selection is cleared
            // afterwards.
            UnionShape union = new UnionShape(selection);
            List<BaseShape> addShapes = new List<BaseShape>() { union };
            this.layer.UndoMgr.ChangeContent(addShapes, shapes, this.layer.MasterShapes, true);
            this.selection.ClearSelect();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 拆开
        /// </summary>
        public void UnUnion()
        {
            // Only UnionShape entries are split. Other selected shapes stay selected alongside the
            // released members.
            if (selection.SelShapeList.Count == 0)
            {
                return;
            }

            List<BaseShape> addShapes = new List<BaseShape>();
            List<BaseShape> delShapes = new List<BaseShape>();
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                if (selection.SelShapeList[i] is UnionShape)
                {
                    UnionShape union = (UnionShape)selection.SelShapeList[i];
                    // Each group is reset before its member list is read. One undo-manager call
                    // then puts the members in the master layer in place of the groups.
                    union.Reset();
                    addShapes.AddRange(union.shapes);
                    delShapes.Add(union);
                }
            }
            this.layer.UndoMgr.ChangeContent(addShapes, delShapes, this.layer.MasterShapes, false);
            // Groups are removed from the selection and each released member is added, so the
            // recomputed outline covers the members.
            this.selection.SelShapeList.RemoveAll(t => t is UnionShape);
            foreach (var item in addShapes)
            {
                this.selection.AddSelect(item);
            }
            this.selection.UpdateSShapeRect();
            this.selection.RefreshSelRectWithShapesInvalid();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 图元置顶
        /// </summary>
        public void LayerTop()
        {
            // Moves the selection to index Count, the end of the master list. An empty master list
            // returns early; an empty selection does not.
            if (layer.MasterShapes.Count < 1)
            {
                return;
            }
            this.layer.UndoMgr.ChangeIndex(this.selection.SelShapeList, this.layer.MasterShapes, this.layer.MasterShapes.Count);
            this.selection.RefreshSelRectWithShapesInvalid();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 图元置底
        /// </summary>
        public void LayerBottom()
        {
            if (this.layer.MasterShapes.Count < 1)
            {
                return;
            }
            // The target index 0 is the start of the master list.
            this.layer.UndoMgr.ChangeIndex(this.selection.SelShapeList, this.layer.MasterShapes, 0);
            this.selection.RefreshSelRectWithShapesInvalid();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 图元上移一层
        /// </summary>
        public void LayerUpElement()
        {
            if (layer.MasterShapes.Count < 1 || this.selection.SelShapeList.Count < 1)
            {
                return;
            }
            // The target is one past the index of the first selected shape, so a first shape at
            // index 3 targets 4. The whole selection is passed with that target.
            this.layer.UndoMgr.ChangeIndex(this.selection.SelShapeList, this.layer.MasterShapes, this.layer.MasterShapes.IndexOf(selection.SelShapeList[0]) + 1);
            this.selection.RefreshSelRectWithShapesInvalid();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 图元下移一层
        /// </summary>
        public void LayerDownElement()
        {
            if (layer.MasterShapes.Count < 1 || this.selection.SelShapeList.Count < 1)
            {
                return;
            }
            // The target is one before the first selected shape's index, held at 0: index 3
            // targets 2, and index 0 stays at 0. A first shape that is not in the master list has
            // index -1 and also targets 0.
            this.layer.UndoMgr.ChangeIndex(this.selection.SelShapeList, this.layer.MasterShapes, this.layer.MasterShapes.IndexOf(selection.SelShapeList[0]) > 0 ? this.layer.MasterShapes.IndexOf(selection.SelShapeList[0]) - 1 : 0);
            this.selection.RefreshSelRectWithShapesInvalid();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 锁定选择
        /// </summary>
        public void LockSelection()
        {
            // Locking and unlocking go through the undo manager and do nothing when the selection
            // is empty.
            if (selection.SelShapeList.Count > 0)
            {
                this.selection.Layer.UndoMgr.LockShapes(selection.SelShapeList);
            }
        }
        /// <summary>
        /// 取消锁定
        /// </summary>
        public void UnLockSelection()
        {
            if (selection.SelShapeList.Count > 0)
            {
                this.selection.Layer.UndoMgr.UnLockShapes(selection.SelShapeList);
            }
        }
        /// <summary>
        /// 设为全局对象
        /// </summary>
        public void PublicSelection()
        {
            if (selection.SelShapeList.Count > 0)
            {
                // Shapes for which IsUpToMaximum(false, true) returns true are removed from the
                // list before it reaches the undo manager.
                this.selection.Layer.UndoMgr.PublicShapes(selection.SelShapeList.FindAll(t => t.IsUpToMaximum(false, true) == false));
            }
        }
        /// <summary>
        /// 设为局部对象
        /// </summary>
        public void PrivateSelection()
        {
            if (selection.SelShapeList.Count > 0)
            {
                // Applies the same IsUpToMaximum filter as PublicSelection before the shapes are
                // made private.
                this.selection.Layer.UndoMgr.PrivateShapes(selection.SelShapeList.FindAll(t => t.IsUpToMaximum(false, true) == false));
            }
        }
        /// <summary>
        /// 键盘Z操作
        /// </summary>
        public void Key_CtrZ()
        {
            // The selection is cleared before undoing, so it holds no shapes the undo may remove.
            // After the full repaint, MenuEnableEvent receives the selection list, which is now
            // empty.
            if (layer.UndoMgr.CanUndo)
            {
                this.selection.ClearSelect();
                this.layer.Canvas.Cursor = Cursors.Default;
                this.layer.UndoMgr.Undo();
                this.selection.InvalidateAllShapes();
                this.selection.ObvitecEvent.MenuEnableEvent(this.selection.SelShapeList);
            }
            // The project is flagged as edited and needing a compile whether or not anything was
            // undone.
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘Y操作
        /// </summary>
        public void Key_CtrY()
        {
            // Follows the same sequence as Key_CtrZ but redoes, and does not raise the menu event.
            if (layer.UndoMgr.CanRedo)
            {
                this.selection.ClearSelect();
                this.layer.Canvas.Cursor = Cursors.Default;
                this.layer.UndoMgr.Redo();
                this.selection.InvalidateAllShapes();
            }
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘delete操作
        /// </summary>
        public void Key_Delete()
        {
            // Selected shapes are removed from the master layer through the undo manager before
            // the selection is cleared.
            if (this.selection.HasSelectShapes)
            {
                this.layer.UndoMgr.RemoveShapes(this.selection.SelShapeList, this.layer.MasterShapes);
                this.selection.ClearSelect();
                this.layer.Canvas.Cursor = Cursors.Default;
                this.selection.InvalidateAllShapes();
            }
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘Ctrl+X操作
        /// </summary>
        public void Key_CtrX()
        {
            // Only the cursor reset checks for a missing layer or canvas. The cut and the repaint
            // run in every case.
            if (this.selection.Layer != null && this.selection.Layer.Canvas != null)
            {
                selection.Layer.Canvas.Cursor = Cursors.Default;
            }
            this.selection.CutShapesToClipboard();
            this.selection.InvalidateAllShapes();
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘Esc操作
        /// </summary>
        public void Key_Escape()
        {
            if (this.selection != null && this.selection.CurAction != null)
            {
                this.selection.CurAction.AbortAction();
            }
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘ctrl+c操作
        /// </summary>
        public void Key_CtrC()
        {
            // Copying also sets the edit and compile flags, as every key command here does.
            this.selection.CopyShapesToClipboard();
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘Ctrl+V操作
        /// </summary>
        public void Key_CtrV()
        {
            // Any existing selection is cleared before the paste. The sync event then reports the
            // selection as it stands after the paste.
            if (this.selection.HasSelectShapes)
            {
                this.selection.ClearSelectWithInvalid();
            }
            this.selection.PasteFromClipboardWithSelect();
            this.selection.InvalidateAllShapes();
            this.selection.ObvitecEvent.SyncSelShapeEvent(this.selection.SelShapeList);
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘Ctrl+A操作
        /// </summary>
        public void Key_CtrA()
        {
            // Select-all fills the selection list directly from the master layer, so shapes in the
            // top and bottom layers are not included.
            this.selection.SelShapeList.Clear();
            this.selection.SelShapeList.AddRange(this.layer.MasterShapes);
            this.selection.UpdateSShapeRect();
            this.selection.InvalidateAllShapes();
            this.selection.ObvitecEvent.SyncSelShapeEvent(this.selection.SelShapeList);
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘向上移动操作
        /// </summary>
        public void Key_Up()
        {
            // Arrow keys pass true, so each press moves one pixel instead of a grid step.
            this.UpMove(true);
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘向下移动操作
        /// </summary>
        public void Key_Down()
        {
            this.DownMove(true);
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘向左移动操作
        /// </summary>
        public void Key_Left()
        {
            this.LeftMove(true);
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 键盘向右移动操作
        /// </summary>
        public void Key_Right()
        {
            this.RightMove(true);
            this.SetProjectEditAndNeedCompile();
        }
        /// <summary>
        /// 设置编辑置为true，编译置为true
        /// </summary>
        private void SetProjectEditAndNeedCompile()
        {
            // Both global handlers are optional, and the null-conditional call skips a handler
            // that is not set.
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }

        #region 菜单静态图元操作
        /// <summary>
        /// 顺时针旋转90度
        /// </summary>
        public void Rotate90()
        {
            // Rotation needs exactly one selected shape, and that shape must allow rotation.
            if (selection.SelShapeList.Count != 1)
            {
                return;
            }

            if (!selection.SelShapeList[0].EnableRoate())
            {
                return;
            }

            // UpdateRoate receives a deep clone of the shape's property with the new angle set.
            var newP = ObjectClone.DeepClone<BaseProperty>(selection.SelShapeList[0].Property);
            // The angle wraps at 360: 270 + 90 becomes 0, and 300 + 90 becomes 30.
            newP.RotateAngle = (newP.RotateAngle + 90) < 360 ? newP.RotateAngle + 90 : newP.RotateAngle + 90 - 360;
            selection.SelShapeList[0].UpdateRoate(newP);
            this.selection.RefreshSelUpdateSSRefreshSel();
            RefreshRoate();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 顺时针旋转180度
        /// </summary>
        public void Rotate180()
        {
            if (selection.SelShapeList.Count != 1)
            {
                return;
            }

            if (!selection.SelShapeList[0].EnableRoate())
            {
                return;
            }

            var newP = ObjectClone.DeepClone<BaseProperty>(selection.SelShapeList[0].Property);
            // A 180-degree turn wraps the same way: 200 + 180 becomes 20.
            newP.RotateAngle = (newP.RotateAngle + 180) < 360 ? newP.RotateAngle + 180 : newP.RotateAngle + 180 - 360;
            selection.SelShapeList[0].UpdateRoate(newP);
            this.selection.RefreshSelUpdateSSRefreshSel();
            RefreshRoate();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 刷新roate
        /// </summary>
        private void RefreshRoate()
        {
            // A shape rotated about its centre stays within a circle whose diameter is its
            // diagonal. The method therefore invalidates a square with the diagonal as its side,
            // centred on the outline and grown by 30 on each side. A 30x40 outline gives a 50x50
            // square, grown to 110x110.
            Rectangle rec = selection.SShape.Rect;
            int offset, width, height;
            width = height = offset = (int)Math.Ceiling(Math.Sqrt(Math.Pow(rec.Width, 2) + Math.Pow(rec.Height, 2)));
            Rectangle newRec = new Rectangle((int)(rec.X + 0.5 * rec.Width - 0.5 * width),
                              (int)(rec.Y + 0.5 * rec.Height - 0.5 * height),
                              width, height);
            newRec.Inflate(30, 30);
            this.selection.DrawTool.InvalidateShapes(newRec);
        }
        /// <summary>
        /// 左右镜像
        /// </summary>
        public void Levelsymmetry()
        {
            if (selection.SelShapeList.Count != 1)
            {
                return;
            }
            if (!selection.SelShapeList[0].EnableMirror())
            {
                return;
            }
            var newP = ObjectClone.DeepClone<BaseProperty>(selection.SelShapeList[0].Property);
            // The horizontal mirror toggles between None and PortraitMirror and swaps the two
            // diagonal states, so applying it twice restores the starting state.
            switch (newP.MirrorState)
            {
                case MirrorStateEM.None:
                    newP.MirrorState = MirrorStateEM.PortraitMirror;
                    break;
                case MirrorStateEM.PortraitMirror:
                    newP.MirrorState = MirrorStateEM.None;
                    break;
                case MirrorStateEM.B_diagonalMirror:
                    newP.MirrorState = MirrorStateEM.F_diagonalMirror;
                    break;
                case MirrorStateEM.F_diagonalMirror:
                    newP.MirrorState = MirrorStateEM.B_diagonalMirror;
                    break;
            }
            // UpdateMirror receives the changed clone, and OnMirror then lets the shape react to
            // the new state.
            selection.SelShapeList[0].UpdateMirror(newP);
            selection.SelShapeList[0].OnMirror();
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 垂直镜像
        /// </summary>
        public void Verticalsymmetry()
        {
            if (selection.SelShapeList.Count != 1)
            {
                return;
            }
            if (!selection.SelShapeList[0].EnableMirror())
            {
                return;
            }
            var newP = ObjectClone.DeepClone<BaseProperty>(selection.SelShapeList[0].Property);
            // The vertical mirror pairs None with F_diagonalMirror and PortraitMirror with
            // B_diagonalMirror. Each pair toggles, so two calls restore the starting state.
            switch (newP.MirrorState)
            {
                case MirrorStateEM.None:
                    newP.MirrorState = MirrorStateEM.F_diagonalMirror;
                    break;
                case MirrorStateEM.PortraitMirror:
                    newP.MirrorState = MirrorStateEM.B_diagonalMirror;
                    break;
                case MirrorStateEM.B_diagonalMirror:
                    newP.MirrorState = MirrorStateEM.PortraitMirror;
                    break;
                case MirrorStateEM.F_diagonalMirror:
                    newP.MirrorState = MirrorStateEM.None;
                    break;
            }
            selection.SelShapeList[0].UpdateMirror(newP);
            selection.SelShapeList[0].OnMirror();
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 菜单左对齐
        /// </summary>
        public void Left()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            List<Rectangle> newRects = new List<Rectangle>(selection.SelShapeList.Count);
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                // Left edges are aligned to the selection outline's X. Y and size stay unchanged.
                newRects.Add(new Rectangle(selection.SShape.Rect.X,
                    selection.SelShapeList[i].Rect.Location.Y,
                    selection.SelShapeList[i].Rect.Size.Width,
                    selection.SelShapeList[i].Rect.Size.Height));
            }
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, newRects);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 菜单右对齐
        /// </summary>
        public void Right()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            List<Rectangle> newRects = new List<Rectangle>(selection.SelShapeList.Count);
            // maxX is the outline's right edge. With outline X 10 and width 200 it is 210, so a
            // 50-wide shape moves to X 160.
            int maxX = selection.SShape.Rect.Location.X + selection.SShape.Rect.Size.Width;
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                newRects.Add(new Rectangle(maxX - selection.SelShapeList[i].Rect.Width,
                    selection.SelShapeList[i].Rect.Location.Y,
                    selection.SelShapeList[i].Rect.Size.Width,
                    selection.SelShapeList[i].Rect.Size.Height));
            }
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, newRects);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 菜单上对齐
        /// </summary>
        public void Top()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            List<Rectangle> newRects = new List<Rectangle>(selection.SelShapeList.Count);
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                newRects.Add(new Rectangle(selection.SelShapeList[i].Rect.Location.X,
                    selection.SShape.Rect.Y,
                    selection.SelShapeList[i].Rect.Size.Width,
                    selection.SelShapeList[i].Rect.Size.Height));
            }
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, newRects);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 菜单下对齐
        /// </summary>
        public void Bottom()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            List<Rectangle> newRects = new List<Rectangle>(selection.SelShapeList.Count);
            // maxY is the outline's bottom edge, and each shape's bottom edge is placed on it.
            int maxY = selection.SShape.Rect.Location.Y + selection.SShape.Rect.Height;
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                newRects.Add(new Rectangle(selection.SelShapeList[i].Rect.Location.X,
                    maxY - selection.SelShapeList[i].Rect.Size.Height,
                    selection.SelShapeList[i].Rect.Size.Width,
                    selection.SelShapeList[i].Rect.Size.Height));
            }
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, newRects);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 菜单垂直中心对齐
        /// </summary>
        public void CenterV()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            // Halves use integer division. An outline at X 0 with width 101 gives a centre X of
            // 50, so a 31-wide shape goes to X 35.
            int centerX = selection.SShape.Rect.Location.X + selection.SShape.Rect.Width / 2;
            List<Rectangle> newRects = new List<Rectangle>(selection.SelShapeList.Count);
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                newRects.Add(new Rectangle(centerX - selection.SelShapeList[i].Rect.Size.Width / 2,
                    selection.SelShapeList[i].Rect.Location.Y,
                    selection.SelShapeList[i].Rect.Size.Width,
                    selection.SelShapeList[i].Rect.Size.Height));
            }
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, newRects);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 菜单水平居中
        /// </summary>
        public void CenterH()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            // The vertical centre uses integer halves in the same way, and each shape's Y becomes
            // centreY minus half its height.
            int centerY = selection.SShape.Rect.Location.Y + selection.SShape.Rect.Height / 2;
            List<Rectangle> newRects = new List<Rectangle>(selection.SelShapeList.Count);
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                newRects.Add(new Rectangle(selection.SelShapeList[i].Rect.Location.X,
                    centerY - selection.SelShapeList[i].Rect.Size.Height / 2,
                    selection.SelShapeList[i].Rect.Size.Width,
                    selection.SelShapeList[i].Rect.Size.Height));
            }
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, newRects);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 菜单水平间距相等
        /// </summary>
        public void SplitH()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            // A copy of the selection is sorted by X. The leftmost and rightmost shapes keep their
            // rectangles, and the shapes between them are spread evenly.
            Rectangle raw = selection.SShape.Rect;
            List<BaseShape> sortedShapes = new List<BaseShape>();
            sortedShapes.AddRange(selection.SelShapeList);
            //横坐标进行排序
            sortedShapes.Sort((left, right) => { return left.Rect.Location.X - right.Rect.Location.X; });

            int A = 0;//左上角图元和右下角图元的横坐标的距离
            A = sortedShapes[sortedShapes.Count - 1].Rect.X - sortedShapes[0].Rect.X;
            A = A / (sortedShapes.Count - 1);

            //新的集合
            List<Rectangle> newRects = new List<Rectangle>(sortedShapes.Count);
            //第一个图元的尺寸
            newRects.Add(sortedShapes[0].Rect);
            List<GTableUnit[]> newRowAndCol = CacuRowAndCol(1, sortedShapes.Count - 1, true, false, new Rectangle(raw.X, raw.Y, raw.Width - sortedShapes[sortedShapes.Count - 1].Size.Width, raw.Height));
            GTableUnit[] cols = newRowAndCol[1];
            int width = cols[0].Width;

            //cacu the Height and Width about Middle's control
            for (int i = 1; i < sortedShapes.Count - 1; i++)
            {
                // Middle shape i is placed at the first shape's X plus i equal steps of (outline
                // width minus last shape width) / (n - 1). An outline width of 300, a last width
                // of 60 and 4 shapes give steps of 80, so the middle shapes sit 80 and 160 to the
                // right of the first.
                newRects.Add(new Rectangle((int)(sortedShapes[0].Rect.Location.X + (raw.Width - sortedShapes[sortedShapes.Count - 1].Rect.Width) * 1.0 / (sortedShapes.Count - 1) * i),
                    sortedShapes[i].Rect.Location.Y,
                    sortedShapes[i].Rect.Size.Width,
                    sortedShapes[i].Rect.Size.Height));
            }
            //前面增加的图元个数，定义第一个图元和最后一个图元
            newRects.Add(sortedShapes[sortedShapes.Count - 1].Rect);

            // The rectangles are mapped back from sorted order to selection order, because GetOffs
            // pairs rectangles and shapes by index.
            List<Rectangle> newRects2 = new List<Rectangle>(selection.SelShapeList.Count);
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                int index = sortedShapes.IndexOf(selection.SelShapeList[i]);
                newRects2.Add(newRects[index]);
            }
            List<Point> offs = GetOffs(newRects2);
            // Only positions change: offsets from each shape's current Position are passed to
            // MoveShapesPos.
            this.layer.UndoMgr.MoveShapesPos(this.selection.SelShapeList, offs);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 菜单垂直间距相等按钮方法
        /// </summary>
        public void SplitV()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            // Applies the SplitH procedure on the Y axis, using heights instead of widths.
            Rectangle raw = selection.SShape.Rect;
            List<BaseShape> sortedShapes = new List<BaseShape>();
            sortedShapes.AddRange(selection.SelShapeList);
            //纵坐标进行排序
            sortedShapes.Sort((left, right) => { return left.Rect.Location.Y - right.Rect.Location.Y; });


            int A = 0;//上文图元和下文图元的纵坐标的距离
            A = sortedShapes[sortedShapes.Count - 1].Rect.X - sortedShapes[0].Rect.X;
            A = A / (sortedShapes.Count - 1);

            //新的集合
            List<Rectangle> newRects = new List<Rectangle>(sortedShapes.Count);
            //第一个图元的尺寸
            newRects.Add(sortedShapes[0].Rect);
            List<GTableUnit[]> newRowAndCol = CacuRowAndCol(sortedShapes.Count - 1, 1, false, true, new Rectangle(raw.X, raw.Y, raw.Width, raw.Height - sortedShapes[sortedShapes.Count - 1].Size.Height));
            GTableUnit[] rows = newRowAndCol[0];
            int height = rows[0].Height;

            //cacu the Height and Width about Middle's control
            for (int i = 1; i < sortedShapes.Count - 1; i++)
            {
                // Middle shape i goes down i equal steps of (outline height minus last shape
                // height) / (n - 1) from the topmost shape, and keeps its X.
                newRects.Add(new Rectangle(sortedShapes[i].Rect.Location.X,
                    (int)(sortedShapes[0].Rect.Location.Y + (raw.Height - sortedShapes[sortedShapes.Count - 1].Rect.Height) * 1.0 / (sortedShapes.Count - 1) * i),
                    sortedShapes[i].Rect.Size.Width,
                    sortedShapes[i].Rect.Size.Height));
            }
            //前面增加的图元个数，定义第一个图元和最后一个图元
            newRects.Add(sortedShapes[sortedShapes.Count - 1].Rect);

            List<Rectangle> newRects2 = new List<Rectangle>(selection.SelShapeList.Count);
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                int index = sortedShapes.IndexOf(selection.SelShapeList[i]);
                newRects2.Add(newRects[index]);
            }
            List<Point> offs = GetOffs(newRects2);
            this.layer.UndoMgr.MoveShapesPos(this.selection.SelShapeList, offs);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 计算行数和列数
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="cacuW"></param>
        /// <param name="cacuH"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private List<GTableUnit[]> CacuRowAndCol(int row, int col, bool cacuW, bool cacuH, Rectangle rect)
        {
            // Splits rect.Height into row integer parts and rect.Width into col parts. The
            // returned list holds the row array at index 0 and the column array at index 1.
            List<GTableUnit[]> newAll = new List<GTableUnit[]>(2);
            GTableUnit[] newRows = new GTableUnit[row];
            GTableUnit[] newCols = new GTableUnit[col];
            //控制行数，得到新的尺寸
            for (int i = 0; i < row; i++)
            {
                // Every unit starts with the whole rectangle's size. Only the axis requested by
                // cacuH or cacuW is then split.
                newRows[i] = new GTableUnit(i, rect.Width, rect.Height);
            }
            for (int i = 0; i < col; i++)
            {
                newCols[i] = new GTableUnit(i, rect.Width, rect.Height);
            }
            //cal height
            #region HeightOP
            if (cacuH)
            {
                int sumHeight = 0;
                for (int i = 0; i < row; i++)
                {
                    newRows[i].Width = rect.Width;
                    // Each row gets the quotient, and some rows get one more depending on the
                    // remainder. The last row takes whatever is left.
                    int newHeight = rect.Height / row;
                    int restHeight = rect.Height % row;
                    int restValidHeight = restHeight;
                    if (i != row - 1)
                    {
                        // When the remainder is below half the row count, even-indexed rows get
                        // +1. A height of 10 over 3 rows gives quotient 3 and remainder 1, so the
                        // rows get 4, 3 and 10 - 7 = 3.
                        if (restValidHeight < (row * 0.5) && restValidHeight >= 1)
                        {
                            if (i % 2 == 0)
                            {
                                newRows[i].Height = newHeight + 1;
                                restValidHeight--;
                            }
                            else
                            {
                                newRows[i].Height = newHeight;
                            }
                        }
                        else if (restValidHeight >= 1)
                        {
                            // With a larger remainder, even rows below (row - remainder) * 2 get
                            // +1, and every row from that index on gets +1. A height of 11 over 4
                            // rows gives quotient 2 and remainder 3, so the rows get 3, 2, 3 and
                            // 11 - 8 = 3.
                            if (i < (row - restHeight) * 2)
                            {
                                if (i % 2 == 0)
                                {
                                    newRows[i].Height = newHeight + 1;
                                    restValidHeight--;
                                }
                                else
                                {
                                    newRows[i].Height = newHeight;
                                }
                            }
                            else
                            {
                                newRows[i].Height = newHeight + 1;
                                restValidHeight--;
                            }
                        }
                        else
                        {
                            newRows[i].Height = newHeight;
                        }

                    }
                    else
                    {
                        // The last row absorbs the difference, so the row heights always add up to
                        // rect.Height.
                        newRows[i].Height = rect.Height - sumHeight;
                    }
                    sumHeight += newRows[i].Height;
                }
            }
            #endregion
            // Width splitting follows the same steps over col, and the last column takes the rest
            // of rect.Width.
            if (cacuW)
            {
                int sumWidth = 0;
                for (int i = 0; i < col; i++)
                {
                    newCols[i].Height = rect.Height;
                    int newWidth = rect.Width / col;
                    int restWidth = rect.Width % col;
                    int restValidWidth = restWidth;
                    if (i != col - 1)
                    {
                        if (restValidWidth < (col * 0.5) && restValidWidth >= 1)
                        {
                            if (i % 2 == 0)
                            {
                                newCols[i].Width = newWidth + 1;
                                restValidWidth--;
                            }
                            else
                            {
                                newCols[i].Width = newWidth;
                            }
                        }
                        else if (restValidWidth >= 1)
                        {
                            if (i < (row - restWidth) * 2)
                            {
                                if (i % 2 == 0)
                                {
                                    newCols[i].Width = newWidth + 1;
                                    restValidWidth--;
                                }
                                else
                                {
                                    newCols[i].Width = newWidth;
                                }
                            }
                            else
                            {
                                newCols[i].Width = newWidth + 1;
                                restValidWidth--;
                            }
                        }
                        else
                        {
                            newCols[i].Width = newWidth;
                        }
                    }
                    else
                    {
                        newCols[i].Width = rect.Width - sumWidth;
                    }
                    sumWidth += newCols[i].Width;
                }
            }
            newAll.Add(newRows);
            newAll.Add(newCols);
            return newAll;
        }
        /// <summary>
        /// 菜单相同宽度
        /// </summary>
        public void SameWidth()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            List<Rectangle> newRects = new List<Rectangle>(selection.SelShapeList.Count);
            // The first selected shape is the reference and keeps its rectangle. The others take
            // its width and keep their own position and height.
            newRects.Add(selection.SelShapeList[0].Rect);
            for (int i = 1; i < selection.SelShapeList.Count; i++)
            {
                newRects.Add(new Rectangle(
                    selection.SelShapeList[i].Rect.Location.X,
                    selection.SelShapeList[i].Rect.Location.Y,
                    selection.SelShapeList[0].Rect.Size.Width,
                    selection.SelShapeList[i].Rect.Size.Height));
            }
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, newRects);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 菜单相同高度
        /// </summary>
        public void SameHeight()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            List<Rectangle> newRects = new List<Rectangle>(selection.SelShapeList.Count);
            // The first selected shape's height is applied to the others in the same way, and each
            // keeps its position and width.
            newRects.Add(selection.SelShapeList[0].Rect);
            for (int i = 1; i < selection.SelShapeList.Count; i++)
            {
                newRects.Add(new Rectangle(
                       selection.SelShapeList[i].Rect.Location.X,
                       selection.SelShapeList[i].Rect.Location.Y,
                       selection.SelShapeList[i].Rect.Size.Width,
                       selection.SelShapeList[0].Rect.Size.Height));
            }
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, newRects);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();

        }
        /// <summary>
        /// 菜单相同大小
        /// </summary>
        public void SameSize()
        {
            if (selection.SelShapeList.Count <= 1)
            {
                return;
            }
            List<Rectangle> newRects = new List<Rectangle>(selection.SelShapeList.Count);
            // The others take both the width and the height of the first selected shape and keep
            // their positions.
            newRects.Add(selection.SelShapeList[0].Rect);
            for (int i = 1; i < selection.SelShapeList.Count; i++)
            {
                newRects.Add(new Rectangle(
                       selection.SelShapeList[i].Rect.Location.X,
                       selection.SelShapeList[i].Rect.Location.Y,
                       selection.SelShapeList[0].Rect.Size.Width,
                       selection.SelShapeList[0].Rect.Size.Height));
            }
            this.layer.UndoMgr.ChangeShapesRect(this.selection.SelShapeList, newRects);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 上移方法
        /// </summary>
        public void UpMove(bool moveByKey = false)
        {
            if (selection.SelShapeList.Count == 0)
            {
                return;
            }
            // Shapes with IsFix set are left out and do not move.
            List<BaseShape> list = selection.SelShapeList.FindAll(t => t.IsFix == false);
            List<Point> p = new List<Point>(list.Count);
            foreach (var item in list)
            {
                // The step is 1 for arrow keys and CanvasConfig.IV otherwise, which CfgInit
                // defaults to 10.
                Rectangle rect = new Rectangle(item.Rect.Location.X,
                    item.Rect.Location.Y - (moveByKey ? 1 : this.CanvasConfig.IV),
                    item.Rect.Size.Width,
                    item.Rect.Size.Height);
                // The moved rectangle is passed through RectTool.Reclaim against the layer config
                // rectangle. The offset is taken from the result, so any adjustment Reclaim makes
                // shows up in the move.
                rect = RectTool.Reclaim(rect, this.selection.Layer.Cnf.Rect, false);
                p.Add(new Point(rect.X - item.Position.X,
                                rect.Y - item.Position.Y));
            }
            // The offsets are applied through the undo manager, and only to the unfixed shapes.
            this.layer.UndoMgr.MoveShapesPos(list, p);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 下移方法
        /// </summary>
        public void DownMove(bool moveByKey = false)
        {
            if (selection.SelShapeList.Count == 0)
            {
                return;
            }
            List<BaseShape> list = selection.SelShapeList.FindAll(t => t.IsFix == false);
            List<Point> p = new List<Point>(list.Count);
            foreach (var item in list)
            {
                Rectangle rect = new Rectangle(item.Rect.Location.X,
                    item.Rect.Location.Y + (moveByKey ? 1 : this.CanvasConfig.IV),
                    item.Rect.Size.Width,
                    item.Rect.Size.Height);
                rect = RectTool.Reclaim(rect, this.selection.Layer.Cnf.Rect, false);
                p.Add(new Point(rect.X - item.Position.X,
                                rect.Y - item.Position.Y));
            }
            this.layer.UndoMgr.MoveShapesPos(list, p);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 左移方法
        /// </summary>
        public void LeftMove(bool moveByKey = false)
        {
            if (selection.SelShapeList.Count == 0)
            {
                return;
            }
            List<BaseShape> list = selection.SelShapeList.FindAll(t => t.IsFix == false);
            List<Point> p = new List<Point>(list.Count);
            foreach (var item in list)
            {
                // Horizontal moves use CanvasConfig.IH as the step instead of IV.
                Rectangle rect = new Rectangle(item.Rect.Location.X - (moveByKey ? 1 : this.CanvasConfig.IH),
                    item.Rect.Location.Y,
                    item.Rect.Size.Width,
                    item.Rect.Size.Height);
                rect = RectTool.Reclaim(rect, this.selection.Layer.Cnf.Rect, false);
                p.Add(new Point(rect.X - item.Position.X,
                                rect.Y - item.Position.Y));
            }
            this.layer.UndoMgr.MoveShapesPos(list, p);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }
        /// <summary>
        /// 右移方法
        /// </summary>
        public void RightMove(bool moveByKey = false)
        {
            if (selection.SelShapeList.Count == 0)
            {
                return;
            }
            List<BaseShape> list = selection.SelShapeList.FindAll(t => t.IsFix == false);
            List<Point> p = new List<Point>(list.Count);
            foreach (var item in list)
            {
                Rectangle rect = new Rectangle(item.Rect.Location.X + (moveByKey ? 1 : this.CanvasConfig.IH),
                    item.Rect.Location.Y,
                    item.Rect.Size.Width,
                    item.Rect.Size.Height);
                rect = RectTool.Reclaim(rect, this.selection.Layer.Cnf.Rect, false);
                p.Add(new Point(rect.X - item.Position.X,
                                rect.Y - item.Position.Y));
            }
            this.layer.UndoMgr.MoveShapesPos(list, p);
            this.selection.RefreshSelUpdateSSRefreshSel();
            this.layer.Canvas.Focus();
        }

        #endregion
        /// <summary>
        /// 是否存在固定的图元
        /// </summary>
        /// <returns></returns>
        public bool HasOneFix()
        {
            // Returns true as soon as one selected shape has IsFix set. An empty selection gives
            // false.
            bool res = false;
            for (int i = 0; i < selection.SelShapeList.Count; i++)
            {
                res = selection.SelShapeList[i].IsFix;
                if (res)
                {
                    break;
                }
            }
            return res;
        }
        /// <summary>
        /// 获取偏移坐标
        /// </summary>
        /// <param name="newRects"></param>
        /// <returns></returns>
        private List<Point> GetOffs(List<Rectangle> newRects)
        {
            // newRects[i] is paired with SelShapeList[i], so the rectangles must be in selection
            // order. Each offset is the new top-left corner minus the shape's current Position.
            List<Point> offs = new List<Point>(selection.SelShapeList.Count);
            for (int i = 0; i < newRects.Count; i++)
            {
                Point off = new Point(newRects[i].X - selection.SelShapeList[i].Position.X,
                    newRects[i].Y - selection.SelShapeList[i].Position.Y);
                offs.Add(off);
            }
            return offs;
        }
        /// <summary>
        /// 行列计算用的表格单元
        /// </summary>
        [Serializable]
        public class GTableUnit
        {
            /// <summary>
            /// Initializes a new instance of the GTableUnit class.
            /// </summary>
            public GTableUnit()
            { }

            /// <summary>
            /// Initializes a new instance of the GTableUnit class.
            /// </summary>
            public GTableUnit(int index)
            {
                this.Index = index;
            }

            /// <summary>
            /// Initializes a new instance of the GTableUnit class.
            /// </summary>
            public GTableUnit(int index, int width, int height)
            {
                // Index records the unit's place in its row or column array, as CacuRowAndCol
                // assigns it.
                this.Index = index;
                this.Width = width;
                this.Height = height;
            }
            /// <summary>
            /// 索引
            /// </summary>
            public int Index
            {
                get;
                set;
            }
            /// <summary>
            /// 宽度
            /// </summary>
            public int Width
            {
                get;
                set;
            }

            /// <summary>
            /// 高度
            /// </summary>
            public int Height
            {
                get;
                set;
            }
        }
    }
}
