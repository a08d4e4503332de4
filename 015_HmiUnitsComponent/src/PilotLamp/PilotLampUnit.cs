/*
 * Holds the settings of a serializable indicator-lamp display unit: the variable whose value
 * selects the status, the logic, flash and speed values, and per-status image keys, texts and text
 * styles. The key and style arrays are built lazily on first read, sized from StatusCnt at that
 * moment, and then kept as they are. The text list starts with two entries, OFF and ON.
 */
using Hmi.Project.Units.Comm;
using System;

namespace Hmi.Units.Component.PilotLamp
{
    /// <summary>
    /// 指示灯
    /// </summary>
    [Serializable]
    public class PilotLampUnit : MoveableDisplayUnit
    {
        private Hmi.Project.Var.DataVarIdRef statusVar = new Hmi.Project.Var.DataVarIdRef();

        private int logic = 1;

        private int flash = 0;

        private float speed = -1;

        /// <summary>
        /// Sets the length of the lazily built StatusKeys and Csses arrays, so it must be changed
        /// before either is first read; later changes do not resize an array already built.
        /// </summary>
        private int statusCnt = 2;

        private Hmi.Project.Units.Resource.ResIdRef[] statusKeys;

        private Hmi.Project.Res.StringRes txts = new Hmi.Project.Res.StringRes(new string[2] { "OFF", "ON" });

        private Hmi.Project.Units.Style.StringStyle[] csses;

        /// <summary>
        /// 状态变量
        /// </summary>
        public Hmi.Project.Var.DataVarIdRef StatusVar { get => statusVar; set => statusVar = value; }

        /// <summary>
        /// 逻辑
        /// </summary>
        public int Logic { get => logic; set => logic = value; }

        /// <summary>
        /// 闪烁
        /// </summary>
        public int Flash { get => flash; set => flash = value; }

        /// <summary>
        /// 周期
        /// </summary>
        public float Speed { get => speed; set => speed = value; }


        /// <summary>
        /// 状态数量
        /// </summary>
        public int StatusCnt { get => statusCnt; set => statusCnt = value; }
        /// <summary>
        /// 状态资源key列表
        /// </summary>
        public Hmi.Project.Units.Resource.ResIdRef[] StatusKeys
        {
            get
            {
                // Built once from StatusCnt and cached; assigning null through the setter makes
                // the next read build a fresh set.
                if (statusKeys == null)
                    statusKeys = Hmi.Project.Units.Resource.ResIdRef.New(StatusCnt);
                return statusKeys;
            }
            set { statusKeys = value; }
        }
        /// <summary>
        /// 状态文本列表
        /// </summary>
        public Hmi.Project.Res.StringRes Txt
        {
            get { return txts; }
            set { txts = value; }
        }

        /// <summary>
        /// 状态文本样式列表
        /// </summary>
        public Hmi.Project.Units.Style.StringStyle[] Csses
        {
            get
            {
                if (csses == null)
                {
                    // Every slot gets its own new style object, so code indexing the array up to
                    // StatusCnt never meets a null entry.
                    csses = new Hmi.Project.Units.Style.StringStyle[StatusCnt];
                    for (int i = 0; i < StatusCnt; i++)
                    {
                        csses[i] = new Hmi.Project.Units.Style.StringStyle();//状态文本样式列表。
                    }
                }
                return csses;
            }
            set { csses = value; }
        }
    }
}
