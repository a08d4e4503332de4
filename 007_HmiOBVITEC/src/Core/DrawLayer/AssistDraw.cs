/*
 * Draws the selection overlay for the canvas and tracks a dirty rectangle for it. Callers gather
 * areas with InvalidateAssistRect, preview the merged area with CombineAssistRect and take it with
 * ReadDirtyRectWithClear, and Draw also empties it. Draw works from the shared Selection. It
 * outlines the selected shapes and copies rotation and mirror settings from a single selected
 * shape onto the SShape and MShape helpers, or strips those settings otherwise. It then draws both
 * helpers and raises OnAssistDrawing so listeners can paint on top with the same Graphics.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using System.Drawing.Drawing2D;
using Hmi.OBVITEC.Core.Action;

namespace Hmi.OBVITEC.Core.DrawLayer
{
    public class AssistDraw
    {
        #region 辅助绘制事件
        /// <summary>
        /// Raised last in Draw with the same Graphics, after SShape and MShape are drawn, so
        /// handlers paint above the selection marks.
        /// </summary>
        public event AssistDrawHandler OnAssistDrawing;

        /// <summary>
        /// Hands over the gathered dirty area and resets it to Empty, so each area is returned
        /// once; a second call right after gets Empty.
        /// </summary>
        public Rectangle ReadDirtyRectWithClear()
        {
            Rectangle r = dirtyRect;
            dirtyRect = Rectangle.Empty;
            return r;
        }
         


        public void InvalidateAssistRect(Rectangle rect)
        {
            // The Empty check matters because Rectangle.Union with Empty (0,0,0,0) stretches to
            // the origin: Empty with (10,10,5,5) would give (0,0,15,15) instead of (10,10,5,5).
            if (dirtyRect.IsEmpty)
            {
                dirtyRect = rect;
            }
            else
            {
                dirtyRect = Rectangle.Union(dirtyRect, rect);
            }
        }

        /// <summary>
        /// Same merge as InvalidateAssistRect but dirtyRect is left unchanged, so a repaint can be
        /// sized without taking the pending area.
        /// </summary>
        public Rectangle CombineAssistRect(Rectangle rect)
        {
            if (dirtyRect.IsEmpty)
            {
                return rect;
            }
            return Rectangle.Union(dirtyRect, rect);
        }


        /// <summary>
        /// Shared selection state; Draw and IsPlace read its shape list, helper shapes and current
        /// action, and Draw writes into the helpers' properties.
        /// </summary>
        private Selection sel;

        private Rectangle dirtyRect = Rectangle.Empty;

        public AssistDraw(Selection sel)
        {
            this.sel = sel;
        }
        #endregion

        #region 绘制辅助功能（选中标记）
        /// <summary>
        /// 绘制辅助功能（选中标记）
        /// </summary>
        public void Draw(Graphics g, RectangleF clipRect)
        {
           
            // Anything invalidated before this paint is dropped here, so it must be read with
            // ReadDirtyRectWithClear before Draw runs.
            dirtyRect = Rectangle.Empty;


            if (this.sel.SelShapeList.Count > 0)
            {
                if (this.sel.SelShapeList.Count > 1)
                {
                    // With several shapes selected, each draws its own mark. A non-UnionShape
                    // whose CtrlName is "L" after digits are removed and it is trimmed (e.g. "L12"
                    // or "L 3") is drawn with mode 1 plus DrawEXDot; every other shape uses mode
                    // 0. Regex.Replace throws on a null CtrlName.
                    foreach (var item in sel.SelShapeList)
                    {
                        if (!(item is UnionShape) && System.Text.RegularExpressions.Regex.Replace(item.CtrlName, @"\d", "").Trim() == "L")
                        {
                            item.DrawSelected(g, 1);
                            item.DrawEXDot(g);
                            
                        }
                        else
                        {
                            item.DrawSelected(g, 0);
                        }
                    }
                }
                // Only a single selection keeps rotation and mirror on SShape. An angle in 0..360
                // inclusive copies SupportOPMethod and RotateAngle from the shape; otherwise,
                // while EnableRoate() reports true, the helper's Rotate bit is flipped by XOR and
                // its angle set to 0. Mirror follows the same pattern with MirrorStateEM.None.
                if (this.sel.SelShapeList.Count == 1)
                {
                    if (this.sel.SelShapeList[0].EnableRoate() && this.sel.SelShapeList[0].Property.RotateAngle >= 0 && this.sel.SelShapeList[0].Property.RotateAngle <= 360)
                    {
                        this.sel.SShape.Property.SupportOPMethod = this.sel.SelShapeList[0].Property.SupportOPMethod;
                        this.sel.SShape.Property.RotateAngle = this.sel.SelShapeList[0].Property.RotateAngle;
                    }
                    else
                    {

                        if (this.sel.SShape.EnableRoate())
                        {
                            this.sel.SShape.Property.SupportOPMethod = this.sel.SShape.Property.SupportOPMethod ^ OPMethodEM.Rotate;
                            this.sel.SShape.Property.RotateAngle = 0;
                        }
                    }
                    if (this.sel.SelShapeList[0].EnableMirror() && this.sel.SelShapeList[0].Property.MirrorState != MirrorStateEM.None)
                    {
                        this.sel.SShape.Property.SupportOPMethod = this.sel.SelShapeList[0].Property.SupportOPMethod;
                        this.sel.SShape.Property.MirrorState = this.sel.SelShapeList[0].Property.MirrorState;

                    }
                    else
                    {
                        if (this.sel.SShape.EnableMirror())
                        {
                            this.sel.SShape.Property.SupportOPMethod = this.sel.SShape.Property.SupportOPMethod ^ OPMethodEM.MirrorEnable;
                            this.sel.SShape.Property.MirrorState = MirrorStateEM.None;
                        }
                    }
                }
                else
                {
                    // Several shapes selected: SShape drops rotation and mirror the same way.
                    if (this.sel.SShape.EnableRoate())
                    {
                        this.sel.SShape.Property.SupportOPMethod = this.sel.SShape.Property.SupportOPMethod ^ OPMethodEM.Rotate;
                        this.sel.SShape.Property.RotateAngle = 0;
                    }
                    if (this.sel.SShape.EnableMirror())
                    {
                        this.sel.SShape.Property.SupportOPMethod = this.sel.SShape.Property.SupportOPMethod ^ OPMethodEM.MirrorEnable;
                        this.sel.SShape.Property.MirrorState = MirrorStateEM.None;
                    }
                }
                // The mode-1 mark and DrawEXDot are used only for a single non-UnionShape whose
                // digit-free CtrlName is "L".
                if (this.sel.SelShapeList.Count == 1 && !(this.sel.SelShapeList[0] is UnionShape) && System.Text.RegularExpressions.Regex.Replace(this.sel.SelShapeList[0].CtrlName, @"\d", "").Trim() == "L")
                {
                    this.sel.SShape.DrawSelected(g, 1);
                    this.sel.SelShapeList[0].DrawEXDot(g);
                }
                else
                {
                    this.sel.SShape.DrawSelected(g, 0);
                }
            }
            GraphicsState gs = g.Save(); 
            // MShape is synced like SShape with two more conditions: IsPlace must be false and
            // MShape.isEmptyDrag must be false. In every other case, including an empty selection,
            // its rotation and mirror are stripped.
            if (this.sel.SelShapeList.Count == 1 && !IsPlace())
            {

                if (this.sel.SelShapeList[0].EnableRoate() && this.sel.SelShapeList[0].Property.RotateAngle >= 0 && this.sel.SelShapeList[0].Property.RotateAngle <= 360 && !sel.MShape.isEmptyDrag)
                {
                    this.sel.MShape.Property.SupportOPMethod = this.sel.SelShapeList[0].Property.SupportOPMethod;
                    this.sel.MShape.Property.RotateAngle = this.sel.SelShapeList[0].Property.RotateAngle;
                }
                else
                {
                    if (this.sel.MShape.EnableRoate())
                    {
                        this.sel.MShape.Property.SupportOPMethod = this.sel.MShape.Property.SupportOPMethod ^ OPMethodEM.Rotate;
                        this.sel.MShape.Property.RotateAngle = 0;
                    }
                }
                if (this.sel.SelShapeList[0].EnableMirror() && this.sel.SelShapeList[0].Property.MirrorState != MirrorStateEM.None && !sel.MShape.isEmptyDrag)
                {
                    this.sel.MShape.Property.SupportOPMethod = this.sel.SelShapeList[0].Property.SupportOPMethod;
                    this.sel.MShape.Property.MirrorState = this.sel.SelShapeList[0].Property.MirrorState;

                }
                else
                {
                    if (this.sel.MShape.EnableMirror())
                    {
                        this.sel.MShape.Property.SupportOPMethod = this.sel.MShape.Property.SupportOPMethod ^ OPMethodEM.MirrorEnable;
                        this.sel.MShape.Property.MirrorState = MirrorStateEM.None;

                    }
                }
            }
            else
            {
                if (this.sel.MShape.EnableRoate())
                {
                    this.sel.MShape.Property.SupportOPMethod = this.sel.MShape.Property.SupportOPMethod ^ OPMethodEM.Rotate;
                    this.sel.MShape.Property.RotateAngle = 0;
                }
                if (this.sel.MShape.EnableMirror())
                {
                    this.sel.MShape.Property.SupportOPMethod = this.sel.MShape.Property.SupportOPMethod ^ OPMethodEM.MirrorEnable;
                    this.sel.MShape.Property.MirrorState = MirrorStateEM.None;
                }
            }
            // MShape is drawn on every call, even with nothing selected.
            this.sel.MShape.Draw(g);

            this.OnAssistDrawing?.Invoke(g);
        }
        #endregion

        /// <summary>
        /// True when the selection's current action is one of the seven listed action types; Draw
        /// then keeps rotation and mirror off MShape.
        /// </summary>
        public bool IsPlace()
        {
            return (sel.CurAction is ClickDrawAction || sel.CurAction is ClickDrawArcAction || sel.CurAction is ClickDrawRightAngleAction || sel.CurAction is ClickDrawSingleLineAction || sel.CurAction is DrawCircleAction || sel.CurAction is DrawRectAction || sel.CurAction is PlaceDrawAction);
        }
    }
}
