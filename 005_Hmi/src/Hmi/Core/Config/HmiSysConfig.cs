/*
 * Defines the serializable preference settings kept for documents: grid spacing, address and ID
 * display, font, background, alignment, lock and backup options, with defaults set by field
 * initialisers. HmiSysConfig only wraps one PreferConfig in documentConfig, which is created up
 * front so a new HmiSysConfig starts with default preferences.
 */
using System;
using System.Drawing;

namespace Hmi.Core.Config
{
    [Serializable]
    public class HmiSysConfig
    {
        //文档设置
        public PreferConfig documentConfig = new PreferConfig();
    }
    /// <summary>
    /// The type is marked Serializable, so a field-based serializer stores the private backing
    /// fields below, and renaming them changes what is written and read back.
    /// </summary>
    [Serializable]
    public class PreferConfig
    {
        /// <summary>
        /// Isgrid and PotColor have no initialiser, so they start as false and as the default Color
        /// value, Color.Empty.
        /// </summary>
        public bool Isgrid { get; set; }
        private int iH = 10;
        public int IH {
            get { return iH; }
            set { iH = value; }
        }
        private int iV = 10;
        public int IV {
            get { return iV; }
            set { iV = value; } 
        }
        public Color PotColor { get; set; }

        /// <summary>
        /// isViewFont is the backing field of IsViewCtrlAddr, not of FontSize, and it starts as
        /// true.
        /// </summary>
        private bool isViewFont = true;
        public bool IsViewCtrlAddr {
            get {
                return isViewFont;
            }
            set {
                isViewFont = value;
            }
        }
        private bool isViewCtrlID = true;
        public bool IsViewCtrlID
        {
            get { return isViewCtrlID; }
            set { isViewCtrlID = value; }
        }
        private bool isLocked = false;
        public bool IsLocked {
            get {
                return isLocked;
            }
            set {
                isLocked = value;
            }
        }
        private int fontSize = 8;
        public int FontSize {
            get { return fontSize; }
            set { fontSize = value; }
        }
        private Color fontColor = Color.Red;
        public Color FontColor {
            get { return fontColor; }
            set { fontColor = value; }
        }

        private int viewAddrCount = 3;
        public int ViewAddrCount {
            get { return viewAddrCount; }
            set { viewAddrCount = value; }
        }
        private bool isBackColorUsed = false;
        public bool IsBackColorUsed {
            get { return isBackColorUsed; }
            set { isBackColorUsed = value; }
        }
        private Color backColor = Color.White;
        public Color BackColor {
            get { return backColor; }
            set { backColor = value; }
        }

        private bool isAlignUsed = true;
        public bool IsAlignUsed {
            get { return isAlignUsed; }
            set { isAlignUsed = value; }
        }

        /// <summary>
        /// MaxBackUpCount never reports less than 1. The setter stores 1 for any value below 1, and
        /// the getter also returns 1 if the field holds a smaller number by some other route. For
        /// example, setting 0 or -3 gives 1, and setting 7 gives 7.
        /// </summary>
        private int maxBackUpCount = 5;

        public int MaxBackUpCount
        {
            get
            {
                if (maxBackUpCount < 1)
                {
                    return 1;
                }
                return maxBackUpCount;
            }
            set
            {
                if (value < 1)
                {
                    maxBackUpCount = 1;
                }
                else
                {
                    maxBackUpCount = value;
                }
            }
        }

        private bool backUpEnable = true;
        public bool BackUpEnable
        {
            get { return backUpEnable; }
            set { backUpEnable = value; }
        }

        /// <summary>
        /// Starts at 30; unlike MaxBackUpCount, no range is enforced here.
        /// </summary>
        private int backUpIntervalTime = 30;
        public int BackUpIntervalTime
        {
            get { return backUpIntervalTime; }
            set { backUpIntervalTime = value; }
        }

        private bool _rememberProperty;
        /// <summary>
        /// 是否记录属性开关
        /// </summary>
        public bool RememberProperty {
            get { return _rememberProperty; }
            set { _rememberProperty = value; }
        }

    }
}
