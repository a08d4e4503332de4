/*
 * Serializable settings holder for the dynamic picture control. It holds the image lists, the
 * switching period, mode and order, the optional start and stop signal variables with their
 * trigger conditions, the cycle count variable and the random order state. Every property is a
 * plain get and set over its backing field with no checks, so any validation has to happen in the
 * code that fills them.
 */
using Hmi.Project.Enums;
using Hmi.Project.Format;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Collections.Generic;

namespace Hmi.Units.Component.DynamicPictures
{
    [Serializable]
    public class GDynamicPictures : MoveableDisplayUnit
    {
        /// <summary>
        /// Unset mode and order hold their enum's default value.
        /// </summary>
        private PicSwitchMode switchMode;
        private PicSwitchSeq switchSeq;

        /// <summary>
        /// 图片有值才显示
        /// </summary>
        public List<ResIdRef> OriginalImages { get => originalImages; set => originalImages = value; }
        /// <summary>
        /// 图像设参
        /// </summary>
        public List<ImageFormat> ImageFmtList { get => imageFmtList; set => imageFmtList = value; }
        /// <summary>
        /// Both lists start empty rather than null, so the control's redraw loops can read Count
        /// without a null check.
        /// </summary>
        private List<ResIdRef> originalImages = new List<ResIdRef>();
        private List<ImageFormat> imageFmtList = new List<ImageFormat>();
        public GDynamicPictures()
        {

            // The pictures are stretched both ways.
            SupportOPMethod = OPMethodEM.ResizeX | OPMethodEM.ResizeY;
        }
        /// <summary>
        /// Defaults to 1000 and is stored exactly as given, with no unit conversion.
        /// </summary>
        private int periodSecond = 1000;
        public int PeriodSecond
        {
            get
            {
                return periodSecond;
            }
            set
            {
                periodSecond = value;
            }
        }



        public PicSwitchMode SwitchMode
        {
            get
            {
                return switchMode;
            }
            set
            {
                switchMode = value;
            }
        }
        public PicSwitchSeq SwitchSeq
        {
            get
            {
                return switchSeq;
            }
            set
            {
                switchSeq = value;
            }
        }
        #region 启动/停止
        /// <summary>
        /// 启动信号有启动循环，没停止触发时，停止后图像停止。
        /// </summary>
        private bool useStartSign;
        /// <summary>
        /// 启动信号有启动循环，没停止触发时，停止后图像停止。
        /// </summary>
        public bool UseStartSign
        {
            get
            {
                return useStartSign;
            }
            set
            {
                useStartSign = value;
            }
        }
        /// <summary>
        /// 停止信号有启动循环，没启动触发时，启动后图像开始。
        /// </summary>
        private bool useStopSign;
        /// <summary>
        /// 停止信号有启动循环，没启动触发时，启动后图像开始。
        /// </summary>
        public bool UseStopSign
        {
            // UseStopSign is independent of UseStartSign, so either, both or neither may be set.
            get
            {
                return useStopSign;
            }
            set
            {
                useStopSign = value;
            }
        }
        /// <summary>
        /// 发出启动信号的变量
        /// </summary>
        private DataVarIdRef dataStartSign = new DataVarIdRef();
        /// <summary>
        /// 发出启动信号的变量
        /// </summary>
        public DataVarIdRef DataStartSign
        {
            // The start and stop variable references begin as new DataVarIdRef objects, not null,
            // and stay so unless a caller assigns null.
            get { return dataStartSign; }
            set { dataStartSign = value; }
        }


        /// <summary>
        /// 启动触发条件
        /// </summary>
        private BitTrigConditions startTrigCondition = BitTrigConditions.上升沿;
        /// <summary>
        /// Both the start and the end trigger default to the 上升沿 condition.
        /// </summary>
        public BitTrigConditions StartTrigCondition
        {
            get { return startTrigCondition; }
            set { startTrigCondition = value; }
        }



        /// <summary>
        /// 发出停止信号的变量
        /// </summary>
        private DataVarIdRef dataStopSign = new DataVarIdRef();
        /// <summary>
        /// 发出停止信号的变量
        /// </summary>
        public DataVarIdRef DataStopSign
        {
            get { return dataStopSign; }
            set { dataStopSign = value; }
        }
        /// <summary>
        /// 关闭触发条件
        /// </summary>
        private BitTrigConditions endTrigCondition = BitTrigConditions.上升沿;
        public BitTrigConditions EndTrigCondition
        {
            get { return endTrigCondition; }
            set { endTrigCondition = value; }
        }

        #endregion

        #region 循环次数
        /// <summary>
        /// 当前循环次数
        /// </summary>
        private DataVarIdRef cycleVarId = new DataVarIdRef();
        /// <summary>
        /// Begins as a new DataVarIdRef, so it is not null unless a caller assigns null.
        /// </summary>
        public DataVarIdRef CycleVarId
        {
            get
            {
                return cycleVarId;
            }
            set
            {
                cycleVarId = value;
            }
        }
        #endregion

        #region 随机播放

        /// <summary>
        /// Has no default, so RandomSort stays null until assigned; its stored format is not
        /// checked here.
        /// </summary>
        private string randomSort;

        /// <summary>
        /// 乱序排列，-1-未排列，0-排序后未轮询完，1-排序后轮询完 存储形式为[-1,-1,-1]
        /// </summary>
        public string RandomSort
        {
            get
            {
                return randomSort;
            }
            set
            {
                randomSort = value;
            }
        }

        #endregion
    }

}
