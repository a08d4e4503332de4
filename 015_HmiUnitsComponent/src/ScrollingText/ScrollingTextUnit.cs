/*
 * Holds the settings of a scrolling-text display unit: orientation, gap, speed, text style,
 * optional border and fill, and an array of scroll entries. Each ScrollTextItem carries a
 * visibility rule and an ordered list of BaseTextItem parts. A part's numeric Type picks its
 * subclass: static text, a set of variable-selected strings, or a numeric field. The entry's
 * DisPlay property joins the parts into a preview string. Several getters build a default object
 * on first read, so those properties never return null even when the field is null. Properties
 * marked JsonIgnore are derived and are not saved with the rest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Graphic;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.Project.Modules.Units;
using Hmi.BaseTool;
using Hmi.Project.Units.Comm;
using Newtonsoft.Json;

namespace Hmi.Units.Component.ScrollingText
{
    internal class BListDataChanel<T>
    {
        public BListDataChanel()
        {
        }
    }

    [Serializable]
    public class ScrollingTextUnit : MoveableDisplayUnit
    {
         
        /// <summary>
        /// Passes straight through to isHorizontal, which starts as true.
        /// </summary>
        public bool IsHorizontal
        {
            get { return isHorizontal; }
            set { isHorizontal = value; }
        }

        #region 成员
        /// <summary>
        /// Gap and speed both start at 1. Their setters have no range check, so zero or negative
        /// values are stored as given.
        /// </summary>
        private int gap = 1;
        private int speed = 1;


        /// <summary>
        /// Left null until assigned, so code reading ScrollTextList must handle a null array.
        /// </summary>
        private ScrollTextItem[] scrollTextList;
    
        /// <summary>
        /// Left null here; the Css getter creates it on first read.
        /// </summary>
        private StringStyle css;



        //边框
        private bool useBorder = false;
        /// <summary>
        /// Null until the Border getter first creates a default BorderStyles.
        /// </summary>
        private BorderStyles border;

        //填充
        private bool useFill = false;

        /// <summary>
        /// The fill color is held as the int form from ConvertHelper.ColorToInt rather than as a
        /// Color. Alpha is kept separately in fillAlpha, which starts at 255.
        /// </summary>
        private int fillColor = ConvertHelper.ColorToInt(Color.White);
        private int fillAlpha = 255;

        private  bool isHorizontal = true;
        #endregion

        #region 构造函数
        public ScrollingTextUnit()
        {
           
        }

        #endregion

        public ScrollTextItem[] ScrollTextList
        {
            get { return scrollTextList; }
            set { scrollTextList = value; }
        }


        public StringStyle Css
        {
            set { css = value; }
            get
            {
                // A null style, including one set to null through the setter, is replaced by a new
                // StringStyle on the next read.
                if (css == null)
                {
                    css = new StringStyle();
                }
                return css;
            }
        }



        public int Gap
        {
            get
            {
                return gap;
            }

            set
            {
                gap = value;
            }
        }

        public int Speed
        {
            get
            {
                return speed;
            }

            set
            {
                speed = value;
            }
        }
   

        public bool UseBorder
        {
            get
            {
                return useBorder;
            }

            set
            {
                useBorder = value;
            }
        }

        public BorderStyles Border
        {
            get
            {
                // Same lazy default as Css: reading Border never yields null.
                if (border == null)
                {
                    border = new BorderStyles();
                }
                return border;
            }

            set
            {
                border = value;
            }
        }

        public bool UseFill
        {
            get
            {
                return useFill;
            }

            set
            {
                useFill = value;
            }
        }

        public int FillColor
        {
            get
            {
                return fillColor;
            }

            set
            {
                fillColor = value;
            }
        }

        public int FillAlpha
        {
            get
            {
                return fillAlpha;
            }

            set
            {
                fillAlpha = value;
            }
        }
        #region 子类
        /// <summary>
        /// One scroll entry: a visibility rule (DisplayCtrl, a control variable and a Logic value)
        /// plus the ordered parts that make up its text.
        /// </summary>
        [Serializable]
        public class ScrollTextItem
        {
            private List<BaseTextItem> baseTextItems;
            /// <summary>
            /// 显示控制类型
            /// </summary>
            public DisPlayCtrlType DisplayCtrl
            {
                get { return displayCtrl; }
                set { displayCtrl = value; }
            }
            /// <summary>
            /// Gives DisplayCtrl as localized text: the enum member name is passed through
            /// LanguageHelper, and the setter maps localized text back to the enum. JsonIgnore
            /// keeps it out of saved data, so only DisplayCtrl is persisted.
            /// </summary>
            [JsonIgnore]
            public string DisplayCtrlEX
            {
                get
                {
                    return LanguageHelper.Ins.GetValueFromText(Enum.GetName(typeof(DisPlayCtrlType), displayCtrl));
                }
                set
                {
                    displayCtrl = LanguageHelper.Ins.GetEnumFromEnumValueText<DisPlayCtrlType>(value);
                }
            }
            /// <summary>
            /// 显示控制变量
            /// </summary>
            public DataVarIdRef DisplayCtrlVar
            {
                get { return displayCtrlVar; }
                set { displayCtrlVar = value; }
            }
            /// <summary>
            /// 逻辑
            /// </summary>
            public int Logic
            {
                get { return logic; }
                set { logic = value; }
            }
            
            /// <summary>
            /// Serialized through the ArrayConvertrer converter instead of the default list
            /// handling, so the saved shape of the parts depends on that converter.
            /// </summary>
            [JsonConverter(typeof(Hmi.BaseTool.Json.ArrayConvertrer))]
            public List<BaseTextItem> BaseTextItems
            {
                get { return baseTextItems; }
                set { baseTextItems = value; }
            }
             
            /// <summary>
            /// The getter rebuilds the text from BaseTextItems on every read and does not read the
            /// disPlay field.
            /// </summary>
            [JsonIgnore]
            public string DisPlay
            {
                get
                {
                    StringBuilder sb = new StringBuilder();
                    if (BaseTextItems != null && BaseTextItems.Count > 0)
                    {
                        for (int i = 0; i < BaseTextItems.Count; i++)
                        {
                            BaseTextItem bti = BaseTextItems[i];
                            // Both the Type code and the runtime class must match: 0 with
                            // TextItem, 1 with VarTextItem, 2 with DataDisPlayItem. A part with
                            // any other combination adds nothing. Static text appends every one of
                            // its default-text strings in order.
                            if (bti.Type == 0 && bti as TextItem != null)
                            {
                                TextItem courseDesc = bti as TextItem;
                                String[] txts = courseDesc.Text.DefaultText;
                                for (int j = 0; j < txts.Length; j++)
                                {
                                    sb.Append(txts[j].ToString());
                                }

                            }
                            else if (bti.Type == 1 && bti as VarTextItem != null)
                            {
                                VarTextItem vti = bti as VarTextItem;
                                StringItem[] stis = vti.Items;
                                StringBuilder sbs = new StringBuilder();
                                // From variable text, only the first default text of each
                                // StringItem is appended. A part whose two items start with "A"
                                // and "B" adds "AB".
                                for (int k = 0; k < stis.Length; k++)
                                {
                                    String[] txts = stis[k].Txt.DefaultText;
                                    for (int j = 0; j < txts.Length; j++)
                                    {
                                        if (j == 0)
                                        {
                                            sb.Append(txts[j].ToString());
                                        }
                                    }
                                }


                            }
                            else if (bti.Type == 2 && bti as DataDisPlayItem != null)
                            {
                                int act = (bti as DataDisPlayItem).Accuracy.Act;
                                int bct = (bti as DataDisPlayItem).Accuracy.Bct;
                                bool isFillzero = (bti as DataDisPlayItem).IsFillZero;

                                // A numeric part becomes a zero placeholder sized by its Accuracy,
                                // with Act digits before the point and Bct after it. Act 4 and Bct
                                // 2 give "0000.00"; Bct 0 gives "0000" with no point.
                                if (bct == 0)
                                {
                                    sb.Append("".PadRight(act, '0'));
                                }
                                else
                                {
                                    sb.Append("".PadRight(act, '0') + "." + "".PadRight(bct, '0'));
                                }
                            }
                        }
                        // Parts are joined in list order; for example, static "Hi" followed by the
                        // two items above and a default numeric part gives "HiAB0000". A null or
                        // empty list returns an empty string.
                        return sb.ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }

                }
                set
                {
                    disPlay = value;
                }
            }
 
            private string disPlay;
            /// <summary>
            /// A new entry starts in mode 总是显示, with an empty control variable and Logic 0.
            /// </summary>
            private DisPlayCtrlType displayCtrl = DisPlayCtrlType.总是显示;
            private DataVarIdRef displayCtrlVar = new DataVarIdRef();
            private int logic = 0;
        }
        /// <summary>
        /// Base of every text part. Index is stored as given, and Type is the code that DisPlay
        /// checks, together with the runtime class, to choose a branch.
        /// </summary>
        [Serializable]
        public class BaseTextItem
        {
            public BaseTextItem(int index, int type)
            {
                this.Index = index;
                this.Type = type;
            }

            public int Index
            {
                get
                {
                    return index;
                }

                set
                {
                    index = value;
                }
            }

            public int Type
            {
                get
                {
                    return type;
                }

                set
                {
                    type = value;
                }
            }
            private int index;
            private int type;
        }
        [Serializable]
        public class TextItem : BaseTextItem
        {
            public TextItem(int index, int type) : base(index, type)
            {
            }

            /// <summary>
            /// Created on first read, with its first manual text seeded from a localized default
            /// phrase, so a new static part is never blank.
            /// </summary>
            public StringRes Text
            {
                get
                {
                    if (text == null)
                    {
                        text = new StringRes();
                        text.ManualTxts[0] = LanguageHelper.Ins.GetValueFromText("感谢您的厚爱！");
                    }
                    return text;
                }
                set { text = value; }
            }
            private StringRes text;
        }
        [Serializable]
        public class VarTextItem : BaseTextItem
        {
            private DataVarIdRef var = new DataVarIdRef();
            /// <summary>
            /// Read only when Items first builds its array.
            /// </summary>
            private int count = 1;
            private StringItem[] items;
            public VarTextItem(int index, int type) : base(index, type)
            {
            }

            /// <summary>
            /// 引用的窗口号（VarTextFrm 显示）
            /// </summary>
            public int ReferWinNo { get; set; }

            public DataVarIdRef Var
            {
                get { return var; }
                set { var = value; }
            }
            public int Count
            {
                get { return count; }
                set { count = value; }
            }
            public StringItem[] Items
            {
                get
                {
                    // On first read, builds Count StringItems with indexes 0 to Count-1, each
                    // labelled with a localized placeholder followed by its index. With the
                    // default Count of 1, that is a single item ending in 0. The array is kept
                    // after that, so a later change to Count does not resize it. A Count of 0
                    // gives an empty array.
                    if (items == null)
                    {
                        items = new StringItem[count];
                        for (int i = 0; i < count; i++)
                        {
                            items[i] = new StringItem(i);
                            items[i].Txt.ManualTxts[0] = LanguageHelper.Ins.GetValueFromText("可变字符串") + i;
                        }
                    }
                    return items;
                }
                set
                {
                    items = value;
                }
            }
        }
        [Serializable]
        public class DataDisPlayItem : BaseTextItem
        {
            private DataVarIdRef var = new DataVarIdRef();
            /// <summary>
            /// Created on first read of Accuracy, so a new numeric part starts with Act 4 and Bct
            /// 0.
            /// </summary>
            private AccuracyParam accuracy;
            private bool isFillZero = false;
            public DataDisPlayItem(int index, int type) : base(index, type)
            {
            }

            public DataVarIdRef Var
            {
                get { return var; }
                set { var = value; }
            }
            public AccuracyParam Accuracy
            {
                get
                {
                    if (accuracy == null)
                        accuracy = new AccuracyParam();
                    return accuracy;
                }
                set
                {
                    accuracy = value;
                }
            }
            public bool IsFillZero
            {
                get { return isFillZero; }
                set { isFillZero = value; }
            }
        }
        [Serializable]
        public class AccuracyParam
        {
            /// <summary>
            /// These are the digit counts before and after the point in the placeholder that
            /// DisPlay builds; the defaults give "0000".
            /// </summary>
            private int act = 4;
            private int bct = 0;

            public int Act
            {
                get
                {
                    return act;
                }

                set
                {
                    act = value;
                }
            }

            public int Bct
            {
                get
                {
                    return bct;
                }

                set
                {
                    bct = value;
                }
            }
        }
        /// <summary>
        /// The two visibility modes a ScrollTextItem can take in DisplayCtrl; 总是显示 is the default.
        /// </summary>
        [Serializable]
        public enum DisPlayCtrlType
        {
            /// <summary>
            /// 总是显示
            /// </summary>
            总是显示,
            /// <summary>
            /// 受线圈控制
            /// </summary>
            受线圈控制

        }
        #endregion
    }
}
