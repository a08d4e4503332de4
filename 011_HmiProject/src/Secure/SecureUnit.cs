/*
 * Serializable security settings for one control: a click confirmation with a wait time, a
 * press-and-hold delay, visibility and enable gating driven by a data variable and a state value,
 * and options for lifting the restriction. The class holds data only and does no checking or
 * interpretation. The code that reads it decides how the flags, times, modes and variable
 * references apply.
 */
using System;
using Hmi.Project.Var;

namespace Hmi.Project.Secure
{
    [Serializable]
    public class SecureUnit
    {
        private bool isOperatecfm = false;
        /// <summary>
        /// 是否启用点击确认
        /// </summary>
        public bool IsOperatecfm
        {
            get { return isOperatecfm; }
            set { isOperatecfm = value; }
        }

        /// <summary>
        /// Used together with IsOperatecfm. The default is 1 second.
        /// </summary>
        private int waitTime = 1;
        /// <summary>
        /// 等待时间(秒)
        /// </summary>
        public int WaitTime
        {
            get { return waitTime; }
            set { waitTime = value; }
        }

        private bool isKeydelay=false;
        /// <summary>
        /// 是否启用按住延时
        /// </summary>
        public bool IsKeydelay
        {
            get { return isKeydelay; }
            set { isKeydelay = value; }
        }

        /// <summary>
        /// Used together with IsKeydelay. The default is 1 second.
        /// </summary>
        private int delayTime = 1;
        /// <summary>
        /// 按住停留时间(秒)
        /// </summary>
        public int DelayTime
        {
            get { return delayTime; }
            set { delayTime = value; }
        }

        private bool isShowVerity=false;
        /// <summary>
        /// 是否根据变量值显示权限等级
        /// </summary>
        public bool IsShowVerity
        {
            get { return isShowVerity; }
            set { isShowVerity = value; }
        }


        /// <summary>
        /// Defaults to 0, the first of the documented modes.
        /// </summary>
        private int disPlayMode;
        /// <summary>
        /// 灰显方式：0不显示，1灰显，2不显示并禁止操作
        /// </summary>
        public int DisPlayMode
        {
            get { return disPlayMode; }
            set { disPlayMode = value; }
        }


        /// <summary>
        /// Created non-null, so a fresh instance always carries a reference object even when
        /// IsShowVerity is false.
        /// </summary>
        private DataVarIdRef showVID = new DataVarIdRef();
        /// <summary>
        /// 变量显示ID
        /// </summary>
        public DataVarIdRef ShowVID
        {
            get { return showVID; }
            set { showVID = value; }
        }

        private int showVIDState;
        /// <summary>
        /// 显示判断状态
        /// </summary>
        public int ShowVIDState
        {
            get { return showVIDState; }
            set { showVIDState = value; }
        }

        private bool isEnableVerity=false;
        /// <summary>
        /// 是否根据变量值禁用权限等级
        /// </summary>
        public bool IsEnableVerity
        {
            get { return isEnableVerity; }
            set { isEnableVerity = value; }
        }

        /// <summary>
        /// Created non-null, like ShowVID, so it can be read without a null check before any
        /// variable is chosen.
        /// </summary>
        private DataVarIdRef enableVID = new DataVarIdRef();
        /// <summary>
        /// 变量禁用状态ID
        /// </summary>
        public DataVarIdRef EnableVID
        {
            get { return enableVID; }
            set { enableVID = value; }
        }

        /// <summary>
        /// Defaults to 0, and no range is enforced here.
        /// </summary>
        private int enableVIDState;
        /// <summary>
        /// 禁用判断状态
        /// </summary>
        public int EnableVIDState
        {
            get { return enableVIDState; }
            set { enableVIDState = value; }
        }

        private bool quitLimit;
        /// <summary>
        /// 是否退出解除
        /// </summary>
        public bool QuitLimit
        {
            get { return quitLimit; }
            set { quitLimit = value; }
        }


        private bool isPopwin=false;
        /// <summary>
        /// 是否启用弹窗解除
        /// </summary>
        public bool IsPopwin
        {
            get { return isPopwin; }
            set { isPopwin =value; }
        }


        private bool isHideElement=false;
        /// <summary>
        /// 是否隐藏解除界面
        /// </summary>
        public bool IsHideElement
        {
            get { return isHideElement; }
            set { isHideElement = value; }
        }

        /// <summary>
        /// Defaults to 0, and nothing here keeps the value inside its documented range.
        /// </summary>
        private int limitRegion;
        /// <summary>
        /// 解除停留区域(0,5)
        /// </summary>
        public int LimitRegion
        {
            get { return limitRegion; }
            set { limitRegion = value; }
        }

        /// <summary>
        /// Defaults to 0, and the setter accepts any integer.
        /// </summary>
        private int mode;
        /// <summary>
        /// 无权限按下或按下松开两种
        /// </summary>
        public int Mode
        {
            get { return mode; }
            set { mode = value; }
        }
    }
}
