/*
 * Routes canvas mouse input for a shared Selection object, which holds the selected shapes
 * (SelShapeList), the frame drawn around them (SShape), the sub-action in progress (CurAction) and
 * the event hooks. While CurAction is set, most events are forwarded to it. Otherwise a left press
 * picks a marker drag, an inner move or a SelectAction, stores it in CurAction and passes it the
 * same press. Hovering with no sub-action only sets the canvas cursor. Right press finds the shape
 * under the point and changes the selection, and right release raises the sync and right-mouse
 * events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Extend;
using Hmi.OBVITEC.Core.Marker;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 默认鼠标移动、多选、右键选择
    /// </summary>
    public class MainAction : BaseAction
    {
        /// <summary>
        /// Every handler dereferences Sel, so a null selection fails on the first mouse event.
        /// </summary>
        public MainAction(Selection sel)
        {
            Sel = sel;
        }

        /// <summary>
        /// First brings the frame's rotate and mirror settings in line with the current selection,
        /// then returns the marker under the point. Frame corner markers are searched first, then
        /// the shapes' own markers; the result is null when nothing is hit.
        /// </summary>
        private DefaultMarker FindMark(Point location)
        {
            if (Sel.SelShapeList != null && Sel.SelShapeList.Count > 0)
            {
                //旋转 镜像
                if (Sel.SelShapeList.Count == 1)
                {
                    // A single rotatable shape with an angle from 0 to 360 inclusive gives the
                    // frame its operation set and angle. For example, an angle of 45 becomes the
                    // frame's angle, while 400 takes the else branch.
                    if (Sel.SelShapeList[0].EnableRoate() && Sel.SelShapeList[0].Property.RotateAngle >= 0 && Sel.SelShapeList[0].Property.RotateAngle <= 360)
                    {
                        Sel.SShape.Property.SupportOPMethod = Sel.SelShapeList[0].Property.SupportOPMethod;
                        Sel.SShape.Property.RotateAngle = Sel.SelShapeList[0].Property.RotateAngle;
                    }
                    else
                    {
                        if (Sel.SShape.EnableRoate())
                        {
                            // XOR toggles the Rotate bit of the frame's operation set, and the
                            // angle is reset to 0.
                            Sel.SShape.Property.SupportOPMethod ^= OPMethodEM.Rotate;
                            Sel.SShape.Property.RotateAngle = 0;
                        }
                    }
                    // Mirror works like rotation, and it copies the shape's whole operation set
                    // again, so when both copies run the later one sets the final value.
                    if (Sel.SelShapeList[0].EnableMirror() && Sel.SelShapeList[0].Property.MirrorState != MirrorStateEM.None)
                    {
                        Sel.SShape.Property.SupportOPMethod = Sel.SelShapeList[0].Property.SupportOPMethod;
                        Sel.SShape.Property.MirrorState = Sel.SelShapeList[0].Property.MirrorState;
                    }
                    else
                    {
                        if (Sel.SShape.EnableMirror())
                        {
                            Sel.SShape.Property.SupportOPMethod ^= OPMethodEM.MirrorEnable;
                            Sel.SShape.Property.MirrorState = MirrorStateEM.None;
                        }
                    }
                }
                else
                {
                    // With several shapes selected, the frame drops rotate and mirror whenever it
                    // reports them enabled.
                    if (Sel.SShape.EnableRoate())
                    {
                        Sel.SShape.Property.SupportOPMethod ^= OPMethodEM.Rotate;
                        Sel.SShape.Property.RotateAngle = 0;
                    }
                    if (Sel.SShape.EnableMirror())
                    {
                        Sel.SShape.Property.SupportOPMethod ^= OPMethodEM.MirrorEnable;
                        Sel.SShape.Property.MirrorState = MirrorStateEM.None;
                    }
                }
            }
            // Corner markers of the frame take precedence over shape markers at the same point.
            DefaultMarker m = Sel.FindCornerMarker(location);
            if (m != null)
            {
                return m;
            }

            // When the list is empty, m stays null from the corner search. With exactly one shape,
            // FindMarker is called with 1, and with several shapes it is called with 0. The first
            // shape that returns a marker ends the search.
            foreach (BaseShape baseShape in Sel.SelShapeList)
            {
                if (Sel.SelShapeList.Count == 1)
                {
                    m = Sel.SelShapeList[0].FindMarker(location, 1);
                }
                else
                {
                    m = baseShape.FindMarker(location, 0);
                }                
                if (m != null)
                {
                    break;
                }
            }
            return m;
        }

        public override void OnMouseDown(Point location, Keys modifierKeys)
        {
            if (Sel.CurAction != null)
            {
                //选择过程中碰到另一个图形，无法处理，直接停止改变，重新选择
                if (Sel.CurAction is GeometricChangeAction)
                {
                    Sel.CurAction.OnMouseUp(location, modifierKeys);
                    return;
                }

                Sel.CurAction.OnMouseDown(location, modifierKeys);
            }
            else
            {
                // The order of precedence is marker drag, then inner move (one IExInnerMoveAction
                // shape only), then SelectAction.
                if (Sel.SelShapeList.Count > 0)
                {
                    //在矩形框拖拽控制点
                    DefaultMarker m = FindMark(location);

                    if (m != null)
                    {
                        Sel.CurAction = MarkerFactory.GetMarkerAction(m, Sel);
                    }
                    else
                    {
                        if (Sel.SelShapeList.Count == 1 && Sel.SelShapeList[0] is IExInnerMoveAction)
                        {
                            // Only cursor types 0, TopBottom and Configure start an inner move.
                            // Any other type falls back to selection.
                            if ((Sel.SelShapeList[0] as IExInnerMoveAction).GetCursorType(location) == 0
                                || (Sel.SelShapeList[0] as IExInnerMoveAction).GetCursorType(location) == CursorTypeInnerMove.TopBottom
                                || (Sel.SelShapeList[0] as IExInnerMoveAction).GetCursorType(location) == CursorTypeInnerMove.Configure)
                            {
                                Sel.CurAction = new ExInnerMoveAction(Sel);
                            }
                            else
                            {
                                Sel.CurAction = new SelectAction(Sel);
                            }
                        }
                        else
                        {
                            Sel.CurAction = new SelectAction(Sel);
                        }
                    }
                }
                else
                {
                    Sel.CurAction = new SelectAction(Sel);
                }

                // The newly created action receives this same press, so it starts from this point.
                Sel.CurAction.OnMouseDown(location, modifierKeys);
            }
        }

        /// <summary>
        /// Hovering only changes the cursor and never sets CurAction. Because FindMark runs here,
        /// each move can also rewrite the frame's rotate and mirror settings.
        /// </summary>
        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            if (Sel.CurAction != null)
            {
                Sel.CurAction.OnMouseMove(location, modifierKeys);
            }
            else
            {
                if (Sel.SelShapeList.Count == 0)
                    return;
                DefaultMarker m = FindMark(location);
                if (m != null)
                {
                    Sel.Layer.Canvas.Cursor = m.Cursor;
                }
                else
                {
                    if (Sel.SelShapeList.Count == 1 && Sel.SelShapeList[0] is IExInnerMoveAction)
                    {
                        // These tests match OnMouseDown, so the cursor shows which action a press
                        // would start.
                        if ((Sel.SelShapeList[0] as IExInnerMoveAction).GetCursorType(location) == 0
                            || (Sel.SelShapeList[0] as IExInnerMoveAction).GetCursorType(location) == CursorTypeInnerMove.TopBottom
                            || (Sel.SelShapeList[0] as IExInnerMoveAction).GetCursorType(location) == CursorTypeInnerMove.Configure)
                        {
                            Sel.Layer.Canvas.Cursor = MouseTool.GetInnerMoveCursor((Sel.SelShapeList[0] as IExInnerMoveAction).GetCursorType(location));
                        }
                        else
                        {
                            Sel.Layer.Canvas.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        Sel.Layer.Canvas.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// A release with no sub-action does nothing and raises no events.
        /// </summary>
        public override void OnMouseUp(Point location, Keys modifierKeys)
        {
            if (Sel.CurAction != null)
            {
                Sel.CurAction.OnMouseUp(location, modifierKeys);

            }
            else
            {
                return;
            }

            // The menu-enable and sync notifications are both raised only when MenuEnableEvent has
            // a handler.
            if (Sel.ObvitecEvent.MenuEnableEvent != null)
            {
                Sel.ObvitecEvent.MenuEnableEvent(Sel.SelShapeList);
                Sel.ObvitecEvent.SyncSelShapeEvent(Sel.SelShapeList);

            }
        }

        public override void OnMouseClick(Point location, Keys modifierKeys)
        {
            if (Sel.CurAction != null)
            {
                Sel.CurAction.OnMouseClick(location, modifierKeys);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// The cursor is reset in both branches. With no sub-action, the double-click is reported
        /// with the current selection.
        /// </summary>
        public override void OnMouseDBClick(Point location, Keys modifierKeys)
        {
            if (Sel.CurAction != null)
            {
                Sel.Layer.Canvas.Cursor = Cursors.Default;
                Sel.CurAction.OnMouseDBClick(location, modifierKeys);
            }
            else
            {
                Sel.Layer.Canvas.Cursor = Cursors.Default;
                Sel.ObvitecEvent.MouseDoubleEvent(Sel.SelShapeList);
            }
        }

        public override void OnMouseRightDown(Point location, Keys modifierKeys)
        {
            if (Sel.CurAction != null)
            {
                Sel.CurAction.OnMouseRightDown(location, modifierKeys);
            }
            else
            {
                // The search runs from the last MasterShapes entry back to index 0 and stops at
                // the first shape containing the point. An index of -1 means nothing was hit.
                int index = -1;

                index = Sel.Layer.MasterShapes.Count - 1;
                for (; index >= 0; index--)
                {
                    BaseShape baseShape = Sel.Layer.MasterShapes[index];
                    if (baseShape.IsContain(location))
                    {
                        break;
                    }
                }

                // If nothing was hit, a point inside the selection frame keeps the selection, and
                // any other point clears it.
                if (index < 0)
                {
                    if (Sel.SelShapeList.Count > 0)
                    {
                        bool isContain = Sel.SShape.IsContain(location);

                        if (!isContain)
                        {
                            Sel.ClearSelectWithInvalid();
                        }
                    }
                }
                else
                {
                    // Cases for a hit: with nothing selected, the shape is selected unless it is
                    // hidden. A shape outside the selection replaces it, again unless hidden. A
                    // hidden shape that is already selected clears the selection. A visible shape
                    // that is already selected leaves the selection unchanged.
                    if (Sel.SelShapeList.Count == 0)
                    {
                        if (!Sel.Layer.MasterShapes[index].IsHide)
                        {
                            Sel.AddSelect(Sel.Layer.MasterShapes[index]);
                        }
                    }
                    else if (!Sel.SelShapeList.Contains(Sel.Layer.MasterShapes[index]))
                    {
                        Sel.ClearSelectWithInvalid();
                        if (!Sel.Layer.MasterShapes[index].IsHide)
                        {
                            Sel.AddSelect(Sel.Layer.MasterShapes[index]);
                        }
                    }
                    else if (Sel.Layer.MasterShapes[index].IsHide)
                    {
                        Sel.ClearSelectWithInvalid();
                    }
                    // After any hit, the frame rectangle is recomputed and redrawn.
                    Sel.UpdateSShapeRect();
                    Sel.RefreshSelRectWithInvalid();
                }
                // The move rectangle is cleared whether or not a shape was hit.
                Sel.ClearMoveRectWithInvalid();
            }
        }

        /// <summary>
        /// Runs whether or not a sub-action exists, so listeners get the selection made by
        /// OnMouseRightDown. Only MouseRightEvent is checked for null here.
        /// </summary>
        public override void OnMouseRightUp(Point location, Keys modifierKeys)
        {
            Sel.ObvitecEvent.SyncSelShapeEvent(Sel.SelShapeList);
            Sel.ObvitecEvent.MouseRightEvent?.Invoke(Sel.SelShapeList);

        }

        /// <summary>
        /// A right click ends only a SelectAction, by sending it a mouse-up. Any other sub-action
        /// ignores the click.
        /// </summary>
        public override void OnMouseRightClick(Point location, Keys modifierKeys)
        {
            if (Sel.CurAction != null)
            {
                if (Sel.CurAction is SelectAction)
                {
                    Sel.CurAction.OnMouseUp(location, modifierKeys);
                }
            }
            else
            {
                return;
            }
        }

    }
}
