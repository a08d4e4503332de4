/*
 * Holds one screen's settings and the shapes drawn on it, plus the template screens and the other
 * screens' controls it uses. The canvas reaches the shapes through XShapes, which wraps the
 * serialized shapes list so both edit the same list. CompareWithoutShapes serializes two screens
 * without their shapes to tell whether they differ only in the drawing.
 */
using Hmi.Project.Units.Tools;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 一个画面：编号、名称、类型、大小与位置、底色、画布配置和画面上的图元
    /// </summary>
    [Serializable]
    public class HMIWindow_V2
    {
        public int WinId;
        public string WinName = string.Empty;
        public ProjectPages.PageType WinType;
        public SizeFormat Size = new SizeFormat();
        public PosFormat Pos = new PosFormat();
        /// <summary>
        /// 底色，ConvertHelper.ColorToInt 的值
        /// </summary>
        public int WinColor;
        public PageConfig pageConfig = new PageConfig();
        /// <summary>
        /// 叠在本画面上、下的模板画面
        /// </summary>
        public TempElement Tempelement = new TempElement();
        public List<int> UsedTopWinIds = new List<int>();
        public List<int> UsedBtmWinIds = new List<int>();
        public bool UsedAsKeypad;
        public int KeypadType;
        public List<BaseShape> shapes = new List<BaseShape>();
        /// <summary>
        /// 本画面用到的其他画面上的控件：画面号 -> 控件名
        /// </summary>
        public Dictionary<int, List<string>> UsedCtrls = new Dictionary<int, List<string>>();

        /// <summary>
        /// 图元，供画布使用
        /// </summary>
        [JsonIgnore]
        public XList<BaseShape> XShapes
        {
            get
            {
                // The canvas edits the list it is given, so the XList and shapes share one inner list.
                if (xShapes == null || xShapes.ToList() != shapes)
                {
                    // Rebuilt when no wrapper exists yet or when shapes now points to a different
                    // list, for example after it was assigned. The != is a reference check, not a
                    // content check.
                    xShapes = new XList<BaseShape>(shapes);
                    shapes = xShapes.ToList();
                }
                return xShapes;
            }
        }

        [NonSerialized, JsonIgnore]
        private XList<BaseShape> xShapes;

        /// <summary>
        /// 除图元外的设置是否都相同
        /// </summary>
        public bool CompareWithoutShapes(HMIWindow_V2 other)
        {
            if (other == null) return false;
            // TypeNameHandling.Auto writes type names for derived objects, so members holding
            // different subclasses with identical fields still compare unequal.
            var settings = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            var a = JsonConvert.SerializeObject(WithoutShapes(this), settings);
            var b = JsonConvert.SerializeObject(WithoutShapes(other), settings);
            // This compares the two JSON strings, so every serialized value must match, in the
            // same order.
            return a == b;
        }

        private static HMIWindow_V2 WithoutShapes(HMIWindow_V2 win)
        {
            // A shallow copy, so setting shapes to null on it leaves the real screen's list alone
            // while every other member is the same object.
            var copy = (HMIWindow_V2)win.MemberwiseClone();
            copy.shapes = null;
            return copy;
        }
    }

    /// <summary>
    /// 画面使用的顶层与底层模板画面，0 为不使用
    /// </summary>
    [Serializable]
    public class TempElement
    {
        public int TopWinId;
        public int BottomWinId;
    }

    /// <summary>
    /// 画面的显示配置：画布、窗口位置、背景与权限
    /// </summary>
    [Serializable]
    public class PageConfig
    {
        public CanvasConfig cfg = new CanvasConfig();
        /// <summary>
        /// 0 居中，其他为 WinViewPos_x/WinViewPos_y 指定
        /// </summary>
        public int WinPosition;
        public int WinViewPos_x;
        public int WinViewPos_y;
        public bool IsMonopoly;
        public bool IsCloseBtn;
        public int WinBgMode;
        public int WinBgColor;
        public int UserLimit;
        public int ChangeToLimit;
        public bool IsChangeToLimit;
    }
}
