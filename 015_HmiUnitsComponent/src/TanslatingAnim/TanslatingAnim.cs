/*
 * Holds the editable settings of a translation animation on a movable display unit: a list of
 * target points, a list of times in seconds, bound shape ids, and optional start and end
 * conditions that each pair a flag, a variable reference and an integer condition code. Every
 * setting is a plain field behind a get/set property, and the class is marked Serializable. The
 * code here runs no animation; it only stores values for other code to read. ToString turns the
 * target points into text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Graphic;
using Hmi.Project.Var;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using System.Windows.Forms;
using Svg;
using System.Drawing.Drawing2D;

namespace Hmi.Units.Component.TanslatingAnim
{
    /// <summary>
    /// 平移动画
    /// </summary>
    [Serializable]
    public class TanslatingAnim : MoveableDisplayUnit
    {
        #region 模板构造函数
        /// <summary>
        /// 模板构造函数
        /// </summary>
        public TanslatingAnim()
        {
            // The flags are OR-combined so the element is stretched both ways.
            this.SupportOPMethod = Hmi.OBVITEC.Core.Comm.OPMethodEM.ResizeX |
                        Hmi.OBVITEC.Core.Comm.OPMethodEM.ResizeY;
        }
        #endregion

        /// <summary>
        /// 动画目标位置xy
        /// </summary>
        private List<SinglePoint> points = new List<SinglePoint>();
        /// <summary>
        /// The setter stores the given list itself rather than a copy, so later changes to that
        /// list show up here too.
        /// </summary>
        public List<SinglePoint> Points
        {
            get { return points; }
            set { points = value; }
        }

        private List<double> times = new List<double>();
        /// <summary>
        /// 时间s
        /// </summary>
        public List<double> Times
        {
            get { return times; }
            set { times = value; }
        }

        /// <summary>
        /// 绑定的图形的变量表达
        /// </summary>
        private uint[] bindingShape;
        /// <summary>
        /// This field has no initializer, so it stays null until it is assigned.
        /// </summary>
        public uint[] BindingShape
        {
            get { return bindingShape; }
            set { bindingShape = value; }
        }

        /// <summary>
        /// This starts true on a new instance, while UseStart and UseEnd start false.
        /// </summary>
        private bool alwaysAct = true;
        public bool AlwaysAct
        {
            get { return alwaysAct; }
            set { alwaysAct = value; }
        }

        private int actMode = 0;

        public int ActMode
        {
            get { return actMode; }
            set { actMode = value; }
        }

        /// <summary>
        /// 开始条件
        /// </summary>
        private bool useStart;

        public bool UseStart
        {
            get { return useStart; }
            set { useStart = value; }
        }

        /// <summary>
        /// This is created at construction so StartVar is non-null even when UseStart is never
        /// switched on; the same holds for EndVar.
        /// </summary>
        private Hmi.Project.Var.DataVarIdRef startVar = new Hmi.Project.Var.DataVarIdRef();
        public Hmi.Project.Var.DataVarIdRef StartVar
        {
            get { return startVar; }
            set { startVar = value; }
        }

        private int startCondition = 0;
        public int StartCondition
        {
            get { return startCondition; }
            set { startCondition = value; }
        }

        /// <summary>
        /// 结束条件
        /// </summary>
        private bool useEnd;

        public bool UseEnd
        {
            get { return useEnd; }
            set { useEnd = value; }
        }
        private Hmi.Project.Var.DataVarIdRef endVar = new Hmi.Project.Var.DataVarIdRef();
        public Hmi.Project.Var.DataVarIdRef EndVar
        {
            get { return endVar; }
            set { endVar = value; }
        }

        private int endCondition = 0;
        public int EndCondition
        {
            get { return endCondition; }
            set { endCondition = value; }
        }

        /// <summary>
        /// Appends one entry per point: the text looked up for "点", the point's index and its
        /// coordinates, then a space. Points (10,20) and (30,40) give "&lt;text&gt;0 X,Y:10,20
        /// &lt;text&gt;1 X,Y:30,40 " with a trailing space, and an empty list gives an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < Points.Count; i++)
            {
                builder.Append(LanguageHelper.Ins.GetValueFromText("点") + i.ToString() + " X,Y:" + Points[i].X.ToString() + "," + Points[i].Y.ToString() + " ");
            }
            return builder.ToString();
        }
    }
}
