/*
 * Holds the settings of a data input control by extending the display unit with a write variable,
 * an input method, a sequence, input-conversion limits and notifications. XmlElement Order values
 * fix where each member goes when serialized as XML. IsRwDiff and SequenceGroups are ignored by
 * XML serialization and hidden from the property grid. Sequence and Notifies build their defaults
 * lazily, so their getters never return null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Hmi.Project.Res;
using Hmi.Project.Units.Comm;
using Hmi.Units.Component.DigitalDisplay;
using Hmi.Project.Var;
using Hmi.Project.Units.Basic;

namespace Hmi.Units.Component.DigitalInput {
  #region 数据输入显示
  /// <summary>
  /// Because this type derives from DigitalDisplayUnit, DigitalDisplayControl's Property setter
  /// keeps an instance of it rather than storing null.
  /// </summary>
  [Serializable]
  public class DigitalInputUnit : DigitalDisplayUnit {
    #region 读写变量
    #region 属性
    /// <summary>
    /// 写变量索引
    /// </summary>
    [XmlElement("Write", Order = 7)]
    [DescriptionAttribute("写变量索引")]
    public DataVarIdRef WriteVar { 
      // The setter stores any value, including null, in place of the default instance.
      get { return writeVar; } 
      set { writeVar = value; }
    } 
    /// <summary>
    /// 读和写变量是否不同
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool IsRwDiff {
      // Because this is ignored by XML serialization, a deserialized unit keeps the field's
      // initial false.
      get { return isRwDiff; }
      set { isRwDiff = value; } 
    }
    /// <summary>
    /// 输入方式
    /// </summary>
    [TypeConverterAttribute(typeof(KeyInputConvert))]
    [NotifyParentPropertyAttribute(true)]
    [EditorAttribute("Hmi.UI.Prop.Editor.KeyInputEditor,Hmi.UI",
      "System.Drawing.Design.UITypeEditor")]
    [XmlElement("InputKey", Order = 8)]
    public InputMethod KeyMethod {
      get { return keyMethod; }
      set { keyMethod = value; }
    }
    /// <summary>
    /// 串行号
    /// </summary>
    [XmlElement("Sequence", Order = 12)]
    [DescriptionAttribute("数据标签串行号")]
    public SequenceRes Sequence {
      get {
        // A null value, whether never set or assigned, is replaced by a new SequenceRes on the
        // next read.
        if (sequence == null) { 
          sequence = new SequenceRes(); 
        }
        return sequence;
      }
      set { sequence = value; }
    }
    /// <summary>
    /// 串口分组和标签
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public Dictionary<int, List<SequenceItem>> SequenceGroups {
      // This has no initializer, so it stays null until set.
      get; set;
    }
    #endregion

    #region 私有成员
    /// <summary>
    /// Each unit gets its own write-variable reference rather than a shared one.
    /// </summary>
    private DataVarIdRef writeVar = new DataVarIdRef(); 
    private bool isRwDiff = false;
    /// <summary>
    /// Every new unit starts with a KeyboardRes whose KeyPadIdx is 25010.
    /// </summary>
    private InputMethod keyMethod = new InputMethod() {
      KeypadRes = new KeyboardRes() {
        KeyPadIdx = 25010
      }
    };
    private SequenceRes sequence;
    #endregion
    #endregion

    #region 数据转换
    /// <summary>
    ///  是否有输入转换
    /// </summary>
    [DisplayNameAttribute("输入数据转换")]
    public bool IsInputConvertUsed {
      // This starts off false, and the four limits below start as null.
      get { return isInputConvertUsed; }
      set { isInputConvertUsed = value; }
    }
    /// <summary>
    /// 源数据上限
    /// </summary>
    [DisplayNameAttribute("源数据上限")]
    [EditorAttribute("Hmi.UI.Prop.Editor.NumberOrVarEditor,Hmi.UI",
      "System.Drawing.Design.UITypeEditor")]
    public NumOrVar NovUpperSrcInput {
      get { return novUpperSrcInput; }
      set { novUpperSrcInput = value; }
    }
    /// <summary>
    /// 源数据下限
    /// </summary>
    [DisplayNameAttribute("源数据下限")]
    [EditorAttribute("Hmi.UI.Prop.Editor.NumberOrVarEditor,Hmi.UI",
        "System.Drawing.Design.UITypeEditor")]
    public NumOrVar NovLowerSrcInput {
      get { return novLowerSrcInput; }
      set { novLowerSrcInput = value; }
    }
    /// <summary>
    /// 结果数据上限
    /// </summary>
    [DisplayNameAttribute("结果数据上限")]
    [EditorAttribute("Hmi.UI.Prop.Editor.NumberOrVarEditor,Hmi.UI",
        "System.Drawing.Design.UITypeEditor")]
    public NumOrVar NovUpperResInput {
      get { return novUpperResInput; }
      set { novUpperResInput = value; }
    }
    /// <summary>
    /// 结果数据下限
    /// </summary>
    [DisplayNameAttribute("结果数据下限")]
    [EditorAttribute("Hmi.UI.Prop.Editor.NumberOrVarEditor,Hmi.UI",
        "System.Drawing.Design.UITypeEditor")]
    public NumOrVar NovLowerResInput {
      get { return novLowerResInput; }
      set { novLowerResInput = value; }
    }
    #region 私有成员
    /// <summary>
    /// All input-conversion settings start off or unset, so a new unit has no conversion limits.
    /// </summary>
    private bool isInputConvertUsed = false;
    private NumOrVar novUpperSrcInput = null;
    private NumOrVar novLowerSrcInput = null;
    private NumOrVar novUpperResInput = null;
    private NumOrVar novLowerResInput = null;
    #endregion
    #endregion

    #region 消息通知前置操作
    /// <summary>
    /// 标签里面消息通知
    /// </summary>
    [DisplayNameAttribute("标签里面消息通知")]
    [TypeConverterAttribute(typeof(NoticeConvert))]
    [EditorAttribute("Hmi.UI.Prop.Editor.NoticeEditor,Hmi.UI",
        "System.Drawing.Design.UITypeEditor")]
    public NoticeRes[] Notifies {
      get {
        // Two NoticeRes entries are created on first read, or after null is assigned. An assigned
        // array of any other length is returned as it is.
        if (notifies == null) {
          notifies = new NoticeRes[2];
          for (int i = 0; i < notifies.Length; i++) {
            notifies[i] = new NoticeRes();
          }
        }
        return notifies;
      }
      set { notifies = value; }
    }
    #region 私有成员
    /// <summary>
    /// This stays null until the getter first fills it.
    /// </summary>
    private NoticeRes[] notifies;
    #endregion
    #endregion
  }
  #endregion
}
