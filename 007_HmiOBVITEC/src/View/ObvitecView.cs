/*
 * Hosts a drawing canvas in a grid with horizontal and vertical rulers and scroll bars, and
 * connects it to a CanvasKernel that holds the shapes, selection and clipboard operations. The
 * constructor creates the kernel and the rulers; on Load, InitObvitec binds the kernel to canvas1,
 * subscribes the double-click, right-click and menu handlers, and gives the scroll bars to the
 * kernel's scroll helper. Right-click arrives from the kernel as a list of shapes, sets which
 * context menu entries are visible, then shows the menu at the last mouse position recorded by
 * Canvas_MouseMove. Scroll bar values become negative Left/Top offsets of the kernel's
 * ViewContainer. DisposeResources releases the kernel and leaves ObvitecCore null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Hmi.OBVITEC.Core;
using Newtonsoft.Json;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Action;
using Hmi.BaseTool;


namespace Hmi.OBVITEC.View
{
    public partial class ObvitecView : UserControl
    {
        /// <summary>
        /// Only read by the right-click menu: a value above 5000 hides both the public and private
        /// entries whatever the shapes allow. The default 0 lets them show.
        /// </summary>
        public int ObvitecId = 0;
        /// <summary>
        /// Returns the same kernel the rulers and handlers use. It is null after DisposeResources.
        /// </summary>
        public CanvasKernel ObvitecCore
        {
            get { return canvasKernel; }
        }
        /// <summary>
        /// Overwritten on every mouse move over canvas1, so it is in canvas1 coordinates and is
        /// offset by the ViewContainer position when the menu is placed.
        /// </summary>
        Point pt; //右键菜单出现的坐标点
        private CanvasKernel canvasKernel;
        /// <summary>
        /// Both rulers receive the kernel in the constructor and again on Load, and are repainted
        /// together by AsixInvalidate.
        /// </summary>
        private Xaisx_UserControl xaisx_UserControl1 = new Xaisx_UserControl();
        private Yaisx_UserControl yaisx_UserControl1 = new Yaisx_UserControl();
        /// <summary>
        /// Added to panel4 in the constructor; the zoom reset click is wired to the designer's
        /// BtnRestrore picture box, not to this button.
        /// </summary>
        private Button btnRestore = new Button();

        /// <summary>
        /// InitializeComponent must run first so panel2, panel3 and panel4 exist before the rulers
        /// are added. The kernel created here is not bound to canvas1 until InitObvitec runs on
        /// Load.
        /// </summary>
        public ObvitecView()
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            canvasKernel = new Hmi.OBVITEC.Core.CanvasKernel();
            panel2.Controls.Add(xaisx_UserControl1);
            panel3.Controls.Add(yaisx_UserControl1);
            panel4.Controls.Add(btnRestore);
            yaisx_UserControl1.Dock = DockStyle.Fill;
            xaisx_UserControl1.Dock = DockStyle.Fill;

            yaisx_UserControl1.ObvitecCore = canvasKernel;
            xaisx_UserControl1.ObvitecCore = canvasKernel;
            BtnRestrore.BackColor =ColorTranslator.FromHtml( "#DDDDDD");
        }

        /// <summary>
        /// 释放控件资源
        /// </summary>
        public void DisposeResources()
        {
            

            // After this, ObvitecCore returns null. A second call skips the kernel and only disposes
            // the control.
            if (canvasKernel != null)
            {
                canvasKernel.Dispose();
                canvasKernel = null;
            }

            this.Dispose();
        }

        /// <summary>
        /// 控件的事件注册
        /// </summary>
        /// <param name="ctrl"></param>
        void RegisterEvent(Control ctrl)
        {

        }

        /// <summary>
        /// Called once from InitObvitec. Because every subscription uses +=, a second call would
        /// attach each handler again and every menu click would run its kernel operation twice.
        /// </summary>
        void RegisterMouseEvent()
        {
            RegisterBtnEvent();
            // Any action still in progress is aborted first. With exactly one shape, a union opens
            // UnionShapeForm modally and any other shape runs its own double-click editor; zero
            // shapes or several shapes do nothing more.
            canvasKernel.ObvitecEvent.MouseDoubleEvent += (List<BaseShape> sps) =>
            {
                if (ObvitecCore != null && ObvitecCore.selection != null && ObvitecCore.selection.CurAction != null)
                {
                    ObvitecCore.selection.CurAction.AbortAction();
                }

                if (sps.Count == 0)
                {
                    return;
                }
                else if (sps.Count == 1)
                {
                    if (sps[0] is UnionShape)
                    {
                        UnionShape us = sps[0] as UnionShape;
                        UnionShapeForm f = new UnionShapeForm(us, this);
                        f.ShowDialog();
                    }
                    else
                    {
                        sps[0].OnDoubleClick();
                    }                  
                }
            };
            canvasKernel.ObvitecEvent.MouseRightEvent += (List<BaseShape> sps) =>
            {
                MouseRightClickEventHandler(sps);
            };
            // The wheel only scrolls vertically, through ChangeScrollLocation.
            this.MouseWheel += ChangeScrollLocation;
        }

        /// <summary>
        /// If the selection has an action in progress, the right-click only aborts it and no menu
        /// appears. Otherwise one of three layouts is chosen: blank space, one shape, or several
        /// shapes.
        /// </summary>
        void MouseRightClickEventHandler(List<BaseShape> sps)
        {
            if (ObvitecCore != null && ObvitecCore.selection != null)
            {
                if (ObvitecCore.selection.CurAction != null)
                {
                    ObvitecCore.selection.CurAction.AbortAction();
                    return;
                }
            }

            // A list that is empty or contains only hidden shapes counts as a blank-space click.
            // Every top-level item is hidden, including the layer submenu, and then only Paste
            // (when the clipboard holds pasteable content) and Property are shown again.
            if (sps.Count == 0 || sps.FindIndex(t => !t.IsHide) == -1) //空菜单
            {
                foreach (var item in RightMenu.Items)
                {
                    (item as ToolStripItem).Visible = false;
                }
                btnPaste.Visible = ObvitecCore.CanPasteFromClipboard();
                btnProperty.Visible = true;
            }
            else if (sps.Count == 1) //单元件菜单
            {
                foreach (var item in RightMenu.Items)
                {
                    (item as ToolStripItem).Visible = true;
                }
                // Batch copy needs a non-union shape for which IsUpToMaximum(false, true) is
                // false.
                btnMultiCopy.Visible = !(sps[0] is UnionShape) && !sps[0].IsUpToMaximum(false, true);
                btnCombin.Visible = false;
                btnUnUnion.Visible = sps[0] is UnionShape;
                // The public and private entries need ObvitecId of at most 5000 and a shape that
                // allows sharing. At most one of the pair shows, depending on IsPublic.
                btnPublic.Visible = !sps[0].IsPublic&&ObvitecId<= 5000 && sps[0].IsAllowPublic;
                btnPrivate.Visible = sps[0].IsPublic && ObvitecId <= 5000 && sps[0].IsAllowPublic;
                btnPaste.Visible = ObvitecCore.CanPasteFromClipboard();
                btnLock.Visible = !sps[0].IsFix;
                btnUnLock.Visible = sps[0].IsFix;

                // A union shows the animation entry if any child's CtrlName contains "TR";
                // children with a null CtrlName are skipped. Property is always hidden for a
                // union.
                if (sps[0] is UnionShape)
                {
                    UnionShape us = sps[0] as UnionShape;
                    bool hasAnim = false;
                    for (int i = 0; i < us.shapes.Count; i++)
                    {
                        if (us.shapes[i].CtrlName == null) continue;
                        if (us.shapes[i].CtrlName.Contains("TR"))
                        {
                            hasAnim = true;
                            break;
                        }
                    }
                    btnAnimProperty.Visible = hasAnim;
                    btnProperty.Visible = false;
                }
                else
                {
                    // For a single plain shape the same "TR" test is applied to its own CtrlName,
                    // and a null name hides the entry.
                    if (sps[0].CtrlName == null)
                    {
                        btnAnimProperty.Visible = false;
                    }
                    else if (sps[0].CtrlName.Contains("TR"))
                    {
                        btnAnimProperty.Visible = true;
                    }
                    else
                    {
                        btnAnimProperty.Visible = false;
                    }
                    btnProperty.Visible = true;
                }
            }
            else//多元件菜单
            {
                foreach (var item in RightMenu.Items)
                {
                    (item as ToolStripItem).Visible = true;
                }
                // Combine needs all shapes to share the same public state. For example, with three
                // shapes of which one is public, pub.Count is 1, which is neither 0 nor 3, so
                // Combine is hidden; with all three public it shows.
                btnMultiCopy.Visible = false;
                btnAnimProperty.Visible = false;
                List<BaseShape> pub = sps.FindAll(t => t.IsPublic);
                btnCombin.Visible = pub.Count == 0 || pub.Count == sps.Count;
                btnUnUnion.Visible = sps.FindIndex(t => t is UnionShape) >= 0;
                // Unlike the single-shape case, both public and private can show together when the
                // selection mixes public and non-public shapes that allow sharing.
                btnPublic.Visible = sps.Find(t => !t.IsPublic && t.IsAllowPublic) != null&&ObvitecId <= 5000;
                btnPrivate.Visible = sps.Find(t => t.IsPublic && t.IsAllowPublic) != null && ObvitecId <= 5000;
                btnPaste.Visible = ObvitecCore.CanPasteFromClipboard();
                // Lock shows if any shape is unlocked and Unlock shows if any is locked, so a
                // mixed selection shows both.
                btnLock.Visible = sps.FindIndex(t => !t.IsFix) > -1;
                btnUnLock.Visible = sps.FindIndex(t => t.IsFix) > -1;
                btnProperty.Visible = true;
            }

            if (ObvitecCore.ViewContainer != null) ObvitecCore.ViewContainer.Cursor = Cursors.Default;
            // RightMenu is translated again on every showing, so its texts follow the current
            // language.
            LanguageHelper.Ins.SetControlLaunguage(RightMenu);

            // For example, pt (100, 50) with the container at Left 10 and Top 5 shows the menu at
            // (110, 55) relative to this control.
            RightMenu.Show(this, pt.X + ObvitecCore.ViewContainer.Left, pt.Y + ObvitecCore.ViewContainer.Top);

        }

        /// <summary>
        /// Each menu item forwards to one kernel method that acts on the current selection. The
        /// blank-space Paste and the context menu Paste both call Key_CtrV.
        /// </summary>
        void RegisterBtnEvent()
        {
            //右键快捷键绑定
            this.btnSpacePaste.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.Key_CtrV();
            };
            this.btnCut.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.Key_CtrX();
            };
            this.btnCopy.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.Key_CtrC();
            };
            this.btnPaste.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.Key_CtrV();
            };
            this.btnDel.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.Key_Delete();
            };
            this.btnLock.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.LockSelection();
            };
            this.btnUnLock.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.UnLockSelection();
            };
            this.btnCombin.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.Union();
            };

            this.btnUnUnion.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.UnUnion();
            };

            this.btnTop.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.LayerTop();
            };
            this.btnBottom.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.LayerBottom();
            };
            this.btnUpper.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.LayerUpElement();
            };
            this.btnLower.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.LayerDownElement();
            };
            // With a selection, the first selected shape's outer rectangle is marked dirty and its
            // double-click editor opens. With no selection, the kernel's OpenPageEvent is raised
            // instead.
            this.btnProperty.Click += (object sender, EventArgs e) =>
            {
                if (ObvitecCore.GetSelectShapes().Count > 0)
                {
                    ObvitecCore.DirtyRectShapes(ObvitecCore.GetSelectShapes()[0].OutRect);
                    BaseShape baseShape = ObvitecCore.GetSelectShapes()[0];
                    baseShape.OnDoubleClick();
                }
                else
                {
                    ObvitecCore.ObvitecEvent.OpenPageEvent();
                }
            };
            // Acts only when exactly one shape is selected. For a union, the first child whose
            // CtrlName contains "TR" gets its editor, and the loop stops at that child.
            this.btnAnimProperty.Click += (object sender, EventArgs e) =>
            {
                if (ObvitecCore.GetSelectShapes() != null && ObvitecCore.GetSelectShapes().Count == 1)
                {
                    if (ObvitecCore.GetSelectShapes()[0] is UnionShape) 
                    {
                        UnionShape us = ObvitecCore.GetSelectShapes()[0]as UnionShape;
                        for (int i = 0; i < us.shapes.Count;i++) 
                        {
                            if (us.shapes[i].CtrlName == null) continue;
                            if (us.shapes[i].CtrlName.Contains("TR"))
                            {
                                ObvitecCore.DirtyRectShapes(us.shapes[i].OutRect);

                                // Before opening the child's editor, the union's SizeChangeStart
                                // and SizeChangeEnd are attached to the child's delegates at most
                                // once. The invocation list is searched for a handler whose Target
                                // is this union, so repeated clicks do not stack subscriptions.
                                if (us.shapes[i].ShapeSizeChangeStartWhenUpdateProperty != null)
                                {
                                    Delegate[] dec = us.shapes[i].ShapeSizeChangeStartWhenUpdateProperty.GetInvocationList();
                                    if (dec != null && dec.Length > 0)
                                    {
                                        bool bl = false;
                                        foreach (var item in dec)
                                        {
                                            // This matches any handler owned by the union, not
                                            // only SizeChangeStart, so any earlier union handler
                                            // on this delegate also prevents the attach.
                                            if (item.Target == us)
                                            {
                                                bl = true;
                                                break;
                                            }
                                        }

                                        if (!bl)
                                            us.shapes[i].ShapeSizeChangeStartWhenUpdateProperty += us.SizeChangeStart;
                                    }

                                }
                                else
                                {
                                    us.shapes[i].ShapeSizeChangeStartWhenUpdateProperty += us.SizeChangeStart;
                                }



                                if (us.shapes[i].ShapeSizeChangeEndWhenUpdateProperty != null)
                                {
                                    Delegate[] dec = us.shapes[i].ShapeSizeChangeEndWhenUpdateProperty.GetInvocationList();
                                    if (dec != null && dec.Length > 0)
                                    {
                                        bool bl = false;
                                        foreach (var item in dec)
                                        {
                                            if (item.Target == us)
                                            {
                                                bl = true;
                                                break;
                                            }
                                        }

                                        if (!bl)
                                            us.shapes[i].ShapeSizeChangeEndWhenUpdateProperty += us.SizeChangeEnd;
                                    }
                                }
                                else
                                {
                                    us.shapes[i].ShapeSizeChangeEndWhenUpdateProperty += us.SizeChangeEnd;
                                }



                                us.shapes[i].OnDoubleClick();

                                break;
                            }
                        }
                    }
                    else 
                    {
                        ObvitecCore.DirtyRectShapes(ObvitecCore.GetSelectShapes()[0].OutRect);
                        ObvitecCore.GetSelectShapes()[0].OnDoubleClick();
                    }
                    
                }
            };

            this.btnMultiCopy.Click += (object sender, EventArgs e) =>
            {
                // The batch copy dialog is only requested when something has subscribed to
                // OpenBatchCopyEvent, and the view is passed to it.
                if (ObvitecCore.ObvitecEvent.OpenBatchCopyEvent != null)
                {
                    ObvitecCore?.ObvitecEvent?.OpenBatchCopyEvent(this);
                }

            };

            this.SizeChanged += (object sender, EventArgs e) =>
            {
                //这里需要自己适配大小，否则在窗口变大时，重绘范围依然是固定的
                //依然使用维系的位置进行计算刷新范围
                ObvitecCore.ScrlHlp.RefreshViewRect(ObvitecCore.ScrlHlp.Zoom);
            };

            this.btnPublic.Click += (object sender, EventArgs e) =>
             {
                 ObvitecCore.PublicSelection();
             };

            this.btnPrivate.Click += (object sender, EventArgs e) =>
            {
                ObvitecCore.PrivateSelection();
            };
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Called from Load. The kernel is bound to canvas1 before any handlers are subscribed, and
        /// the scroll bars are handed to the scroll helper last.
        /// </summary>
        public void InitObvitec()
        {


            canvasKernel.Init(canvas1);
            // 注册mouse事件
            RegisterMouseEvent();
            // 原始大小：缩放回到1
            canvasKernel.ObvitecEvent.OriginSizeEvent = () =>
            {
                // After zooming back to 1 the rulers are also invalidated so their scale matches
                // the canvas.
                canvasKernel.ScrlHlp.Zoom = 1f;
                canvasKernel.ScrlHlp.RefreshViewRect(canvasKernel.ScrlHlp.Zoom);
                AsixInvalidate();
            };

            canvasKernel.ScrlHlp.SetVHScroll(this.vScrollBar1, this.hScrollBar1);
        }


        /// <summary>
        /// The kernel handed to the rulers here is the same instance the constructor already gave
        /// them.
        /// </summary>
        private void ObvitecView_Load(object sender, EventArgs e)
        {
            InitObvitec();
            InvalidateRular();
            yaisx_UserControl1.ObvitecCore = canvasKernel;
            xaisx_UserControl1.ObvitecCore = canvasKernel;

        }

        //刻度尺
        void InvalidateRular()
        {
            // Despite the name, this only subscribes the mouse-move handler, and each call adds
            // one more subscription.
            canvas1.MouseMove += Canvas_MouseMove;
        }

        /// <summary>
        /// Recording pt on every move keeps the context menu anchored at the last pointer position;
        /// both rulers are repainted as the pointer moves.
        /// </summary>
        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            pt = e.Location;
            AsixInvalidate();
        }

        public void AsixInvalidate()
        {
            yaisx_UserControl1.Invalidate();
            xaisx_UserControl1.Invalidate();
        }

        private void BtnRestrore_Click(object sender, EventArgs e)
        {
            // OriginSizeEvent is assigned in InitObvitec, so before Load a click does nothing.
            if (canvasKernel.ObvitecEvent.OriginSizeEvent != null)
                canvasKernel.ObvitecEvent.OriginSizeEvent();
        }

        void ScrollBarVisible(bool visible)
        {
            vScrollBar1.Visible = visible;
            hScrollBar1.Visible = visible;
        }

        /// <summary>
        /// 获取滚动条长度
        /// </summary>
        /// <param name="obvitecViewRect"></param>
        /// <param name="canvasRect"></param>
        /// <returns></returns>
        Size GetScrollBarLen(Rectangle obvitecViewRect, Rectangle canvasRect)
        {
            // Gives how far the canvas extends past the viewport on each axis, with 0 when it
            // fits. For example, a view of 800x600 and a canvas of 1000x500 give Width 200 and
            // Height 0.
            Size size = Size.Empty;
            int len_h = canvasRect.Height - obvitecViewRect.Height;
            int len_w = canvasRect.Width - obvitecViewRect.Width;
            size.Width = len_w < 0 ? 0 : len_w;
            size.Height = len_h < 0 ? 0 : len_h;
            return size;
        }

        void ShowScroll(bool center = true)//center代表 默认滚动条位于中间，否则位于最顶部
        {
            Rectangle rect = Rectangle.Empty;
            Rectangle rect_cv = Rectangle.Empty;
            // Both rectangles share the container's location, so Contains reduces to comparing
            // sizes: the bars hide only when the canvas fits on both axes.
            rect.Location = canvasKernel.ViewContainer.Location;
            rect.Size = canvasKernel.ViewContainer.Parent.ClientSize;
            rect_cv.Location = canvasKernel.ViewContainer.Location;
            rect_cv.Size = canvasKernel.ViewContainer.Size;
            if (rect.Contains(rect_cv))
            {
                ScrollBarVisible(false);
                return;
            }

            Size size = GetScrollBarLen(rect, rect_cv);

            //滚动条显示出来
            if (!vScrollBar1.Visible)
            {
                vScrollBar1.Visible = true;
            }
            if (!hScrollBar1.Visible)
            {
                hScrollBar1.Visible = true;
            }

            // Both bars are made visible first, then hidden again on any axis without overflow.
            // Maximum is the canvas extent and LargeChange the viewport extent, so the largest
            // reachable Value is Maximum minus LargeChange plus 1.
            if (size.Height == 0)
            {
                vScrollBar1.Visible = false;
            }
            else 
            {
                vScrollBar1.Maximum = rect_cv.Height;
                vScrollBar1.LargeChange = rect.Height;
                
                if (center)
                {
                    ScrollCenter(vScrollBar1);
                }
            }

       
            if (size.Width == 0)
            {
                hScrollBar1.Visible = false;
            }
            else
            {
                hScrollBar1.Maximum = rect_cv.Width;
                hScrollBar1.LargeChange = rect.Width;
                
                if (center)
                {
                    ScrollCenter(hScrollBar1);
                }
            }

        }


        void ScrollCenter(ScrollBar scl)
        {
            // For example, Maximum 1000 and LargeChange 600 give 500 - 300 = 200. Setting Value in
            // code does not raise Scroll, so the container is not moved here.
            int val = scl.Maximum / 2 - scl.LargeChange / 2;
            if (val != scl.Value)
            {
                scl.Value = val;
            }
        }


        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // The container moves opposite to the bar: a value of 150 puts it at Left -150. The
            // comparison skips the assignment when the position is already correct.
            if (canvasKernel.ViewContainer.Left != -(sender as HScrollBar).Value)
            {
                canvasKernel.ViewContainer.Left = -(sender as HScrollBar).Value;
            }
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            if (canvasKernel.ViewContainer.Top != -(sender as VScrollBar).Value)
            {
                canvasKernel.ViewContainer.Top = -(sender as VScrollBar).Value;
            }
        }

        private void tableLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
        }


        public Canvas GetCurCvs()
        {
            return this.canvas1;
        }

        /// <summary>
        /// One wheel notch moves a tenth of the bar's range. For example, with Minimum 0, Maximum
        /// 1000 and LargeChange 600 the step is 100, and scrolling down from 350 gives 450, clamped
        /// to 1000 - 600 + 1 = 401.
        /// </summary>
        private void ChangeScrollLocation(object sender, MouseEventArgs e)
        {
            if (!vScrollBar1.Visible)
            {
                return;
            }

            int minValue = vScrollBar1.Minimum;
            int maxValue = vScrollBar1.Maximum;
            int pageValue = vScrollBar1.LargeChange;
            int delta = (maxValue - minValue) / 10;
            //滚轮往前滚动，delta大于0
            if (e.Delta > 0)
            {
                int val = vScrollBar1.Value - delta;
                vScrollBar1.Value = val < minValue ? minValue : val;
            }
            else
            {
                int val = vScrollBar1.Value + delta;
                vScrollBar1.Value = val > maxValue - pageValue + 1 ? (maxValue - pageValue + 1) : val;
            }
            // Setting Value in code raises no Scroll event, so the container's Top is moved here
            // directly.
            if (canvasKernel.ViewContainer.Top != -vScrollBar1.Value)
            {
                canvasKernel.ViewContainer.Top = -vScrollBar1.Value;
            }
        }

        private void vScrollBar1_VisibleChanged(object sender, EventArgs e)
        {
        }
    }
}
