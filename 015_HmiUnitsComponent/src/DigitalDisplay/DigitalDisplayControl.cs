/*
 * A design-time shape for showing a numeric value, keeping all its settings in one
 * DigitalDisplayUnit that Property and GetDisplayPropertyUnit both expose. The sized constructor
 * takes its defaults from the static Config, but only once Config has been set. On a resize,
 * CacuMinSize runs first so that the minimum text size measured from FmtStr is known before width
 * and height are clamped to it. VerifyControlProperty rebuilds FmtStr from the accuracy digits,
 * and so changes later minimum-size and auto-font results. Property editing hands the dialog a
 * deep clone, and the dialog's result is applied only on OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;

using Hmi.BaseTool;
using Hmi.UI;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Project.Var;
using Hmi.Project.Units.Style;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Project.Units.Comm;
using Hmi.Units.ControlStyle;

namespace Hmi.Units.Component.DigitalDisplay {
  /// <summary>
  /// 数据显示的图形控件
  /// </summary>
  [Serializable]
  [ControlDefConfigAttribute("DigitalDisplayControl", 
    typeof(DigitalDisplayControl), typeof(Units.ControlStyle.UnitDefCtrlConfig))]
  public class DigitalDisplayControl : BaseSelectedControl, IVerifyControlProperty {
    /// <summary>
    /// Config
    /// </summary>
    public static Hmi.Units.ControlStyle.UnitDefCtrlConfig Config;
    #region Property
    /// <summary>
    /// 获取设置Line类型的属性
    /// </summary>
    [XmlIgnore]
    [BrowsableAttribute(false)]
    public override BaseProperty Property {
      // The 'as' cast stores null when the value is not a DigitalDisplayUnit or a subclass such as
      // DigitalInputUnit.
      set { uintConfig = value as DigitalDisplayUnit; }
      get { return uintConfig; }
    }
    #region 私有成员
    /// <summary>
    /// Every member below reads and writes this one object, so the settings, the rendering and the
    /// size checks all share it.
    /// </summary>
    private DigitalDisplayUnit uintConfig = new DigitalDisplayUnit();
    #endregion
    #endregion

    #region constructions
    /// <summary>
    /// constructor
    /// </summary>
    public DigitalDisplayControl() {
    }
    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="size"></param>
    public DigitalDisplayControl(Size size) : base(size) {
      // With no Config, none of the defaults below apply, and the control keeps what base(size)
      // and the field initializers set.
      if (Config == null) { return; }
      // An empty size, with width and height both 0, takes the configured default size instead.
      if (size.IsEmpty) { this.Size = Config.Size; }
      if (Config.PicPaths.Count > 0) {
        // A default resource is assigned only when Config lists pictures and no key is set yet, so
        // an existing key is kept.
        if (uintConfig.Key.IsEmpty) { uintConfig.Key = Config.GetDefaultRes(); }
      }
      // A SupportTypes value of 0 is read as unset and allows all resource types.
      if (Config.SupportTypes != 0) {
        base.SupportResType = Config.SupportTypes;
      } else {
        base.SupportResType = SupportResTypes.All;
      }
    }
    #endregion

    /// <summary>
    /// 控件对应的属性
    /// </summary>
    /// <returns></returns>
    public override BaseDisplayUnit GetDisplayPropertyUnit() {
      return uintConfig;
    }

    /// <summary>
    /// 画控件 在设计界面画控件
    /// </summary>
    /// <param name="g"></param>
    public override void Draw(Graphics g) {
      // The control is rendered first and base.Draw second, so anything base.Draw paints lands on
      // top.
      HmiRenderHelper.Render(g, this);
      base.Draw(g);
    }

    /// <summary>
    /// 画控件 在设计界面画控件
    /// </summary>
    public override void Draw(IntPtr hdc) {
      HmiRenderHelper.Render(hdc, this);
      base.Draw(hdc);
    }

    /// <summary>
    /// 显示属性窗口
    /// </summary>
    /// <param name="isOnCreat">是否在创建界面时调用此函数</param>
    /// <returns>true成功 false不成功</returns>
    protected override bool ShowPropertyDialog(bool isOnCreat = false) {
      // The dialog receives a clone together with the DoUpdateProperty delegate, and
      // UpdateProperty is called with its result only on OK.
      var newuint = uintConfig.DeepClone();
      UpdatePropertyDel upd = this.DoUpdateProperty;
      using (var dlg = new DigitalDisplayForm(newuint, upd, isOnCreat)) {
        if (dlg.ShowDialog() == DialogResult.OK) {
          UpdateProperty(dlg.DigitalDisplayObject);
        } else {
          newuint = null;
          // On any other result this returns false, and base.ShowPropertyDialog is not reached.
          return false;
        }
      }
      return base.ShowPropertyDialog(isOnCreat);
    }

    /// <summary>
    /// 当开始画或改变时确认大小
    /// </summary>
    /// <param name="size">源大小</param>
    protected override void OnSizeChanged(Size size) {
      // MinSize must be recomputed before the clamps below. For example, a requested size of 30x10
      // with a MinSize of 40x16 gives Width 40 and Height 16.
      this.CacuMinSize(this.Rect);
      uintConfig.Width = Math.Max(size.Width, uintConfig.MinSize.Width);
      uintConfig.Height = Math.Max(size.Height, uintConfig.MinSize.Height);
      // With AutoSize on, the font size is refitted to the clamped box. The 1x1 bitmap exists only
      // to supply a Graphics for measuring text.
      if (uintConfig.TextStyle.Fonts.AutoSize) {
        using (Bitmap image = new Bitmap(1, 1)) {
          using (var g = Graphics.FromImage(image)) {
            uintConfig.TextStyle.Fonts.Size = PartHelper.GetFontSize(g, 
              uintConfig.FmtStr, uintConfig.TextStyle.Fonts, uintConfig.Width, uintConfig.Height);
          }
        }
      }
      // The resource image is resized to the requested size, not to the clamped width and height.
      ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.Key, size);
      base.OnSizeChanged(size);
    }

    /// <summary>
    /// 按控件加最小字体计算最小区域
    /// </summary>
    /// <param name="rectangle">原矩形</param>
    public override void CacuMinSize(Rectangle rectangle) {
      base.CacuMinSize(rectangle);
      using (Bitmap image = new Bitmap(1, 1)) {
        using (var g = Graphics.FromImage(image)) {
          // Without AutoSize the current font size is used, so the minimum is the size of the text
          // as it is drawn now.
          float minFont = uintConfig.TextStyle.Fonts.Size;
          if (uintConfig.TextStyle.Fonts.AutoSize) {
            // A font-unit setting of 0 uses a size of 4 directly; any other setting converts 4
            // pixels to points.
            minFont = ProjectControl.Instance.ProjectInfoControl.GetFontUnit()==0 ? 4 : 
              ConvertHelper.PxToPt(4f);
          } 
          // The minimum area is the measured size of FmtStr in the chosen font, so a longer format
          // string such as "00000.00" needs a larger box than "000".
          uintConfig.MinSize = PartHelper.GetTextSize(g, uintConfig.FmtStr,
            uintConfig.TextStyle.Fonts.Name, minFont);
        }
      }
    }

    /// <summary>
    /// 获取控件对应的配置
    /// </summary>
    /// <returns>控件对应的配置</returns>
    public override Hmi.Units.ControlStyle.BaseDefCtrlConfig GetConfig() {
      return Config;
    }
    /// <summary>
    /// 进行字体管理
    /// </summary>
    /// <param name="fonts">字体</param>
    public override void OnFontManager(Dictionary<string, string> fonts) {
      // The sample text covers digits, the decimal point, the signs, the asterisk, a space and
      // both letter cases.
      string text = "0123456789.-+* ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
      FontHelper.FontManager(fonts, text, uintConfig.TextStyle);
    }
    /// <summary>
    /// 获取字符样式的属性，只有一项的用GetFirstStringStyle
    /// </summary>
    /// <returns>属性</returns>
    public override List<StringStyle> GetStringStyle() {
      // The unit's TextStyle is the only entry in the list.
      return new List<StringStyle>() { uintConfig.TextStyle };
    }
    /// <summary>
    /// 设置字符样式的属性，只有一项的用SetFirstStringStyle
    /// </summary>
    /// <param name="styles">属性</param>
    public override void SetStringStyle(List<StringStyle> styles) {
      // A null or empty list leaves both this style and the base untouched, and only the first
      // entry is used.
      if (styles == null || styles.Count == 0) { return; }
      uintConfig.TextStyle = styles[0];
      base.SetStringStyle(styles);
    }
    /// <summary>
    /// 校验字段
    /// </summary>
    public void VerifyControlProperty(Graphics g) {
      // The variable's type and format names go to NumericLen, whose result len caps the total
      // digit count.
      VarDataTypes varDataType = (VarDataTypes)uintConfig.ReadVar.VarInfo.DataType;
      DigitalFmts varDataFmt = (DigitalFmts)uintConfig.ReadVar.VarInfo.DataFmt;
      int len = ConvertHelper.
        NumericLen(varDataFmt.ToString(), varDataType.ToString());
      // With len 5, Act 6 becomes Act 5 and Bct 0. With Act 3 and Bct 4, the sum 7 is over 5, so
      // Bct becomes 2.
      if (uintConfig.Accuracy.Act >= len) {
        uintConfig.Accuracy.Act = len;
        uintConfig.Accuracy.Bct = 0;
      } else {
        if (uintConfig.Accuracy.Act + uintConfig.Accuracy.Bct > len) {
          uintConfig.Accuracy.Bct = len - uintConfig.Accuracy.Act;
        }
      }
      // With Act 3 and Bct 2 this builds "000.00". With Act 0 and Bct 0 it builds an empty string.
      uintConfig.FmtStr = new string('0', uintConfig.Accuracy.Act);
      if (uintConfig.Accuracy.Bct > 0) {
        uintConfig.FmtStr += string.Format(".{0}", new string('0', uintConfig.Accuracy.Bct));
      }
      // Limits are scaled only when there are decimal places, the format is BCD or Float, the
      // version check passes and every limit is a whole number. Null conversion limits are
      // skipped.
      if (uintConfig.Accuracy.Bct > 0 && 
        (uintConfig.ReadVar.VarInfo.DataFmt == (int)DigitalFmts.BCD 
        || uintConfig.ReadVar.VarInfo.DataFmt == (int)DigitalFmts.Float)) {
        if (this.VerifyVersion(11007) && uintConfig.WarnUpper.Num % 1 == 0
          && uintConfig.WarnLower.Num % 1 == 0

          && (uintConfig.NovUpperSrc == null || uintConfig.NovUpperSrc.Num % 1 == 0)
          && (uintConfig.NovLowerSrc == null || uintConfig.NovLowerSrc.Num % 1 == 0)

          && (uintConfig.NovUpperRes == null || uintConfig.NovUpperRes.Num % 1 == 0)
          && (uintConfig.NovLowerRes == null || uintConfig.NovLowerRes.Num % 1 == 0)) {

          // Each limit is multiplied by 10 to the power of Bct, so with Bct 2 a WarnUpper of 12
          // becomes 1200.
          uintConfig.WarnUpper.Num = uintConfig.WarnUpper.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
          uintConfig.WarnLower.Num = uintConfig.WarnLower.Num * Math.Pow(10, uintConfig.Accuracy.Bct);

          if (uintConfig.NovUpperSrc != null) uintConfig.NovUpperSrc.Num
              = uintConfig.NovUpperSrc.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
          if (uintConfig.NovLowerSrc != null) uintConfig.NovLowerSrc.Num
              = uintConfig.NovLowerSrc.Num * Math.Pow(10, uintConfig.Accuracy.Bct);

          if (uintConfig.NovUpperRes != null) uintConfig.NovUpperRes.Num
              = uintConfig.NovUpperRes.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
          if (uintConfig.NovLowerRes != null) uintConfig.NovLowerRes.Num
              = uintConfig.NovLowerRes.Num * Math.Pow(10, uintConfig.Accuracy.Bct);

          // This records the control's page and the project as modified after the limits change.
          ProjectManager.Ins.RegisterChangedPage(uintConfig.WinNo);
          ProjectControl.Instance.ProjectSettingControl.MarkEditPrj();
        }
      }
      // If both warning styles are missing, warning styles are switched off. If only one is
      // missing, it is filled with a default color: 255 for the upper style, 65535 for the lower.
      if (uintConfig.IsWarnStyleUsed) {
        if (uintConfig.WarnStyleUpper == null 
          && uintConfig.WarnStyleLower == null) {
          uintConfig.IsWarnStyleUsed = false;
        } else if (uintConfig.WarnStyleUpper == null ){
          uintConfig.WarnStyleUpper = new Project.Units.Style.WarnStyle() {
            Color = 255
          };
        } else if (uintConfig.WarnStyleLower == null ){
          uintConfig.WarnStyleLower = new Project.Units.Style.WarnStyle() {
            Color = 65535
          };
        }
      }
    } 

    /// <summary>
    /// 控件拷贝之后执行
    /// </summary>
    /// <param name="newshape">新控件</param>
    /// <param name="offsetNumber">拷贝时偏移量</param>
    /// <param name="segmentNumber">组态时段</param>
    /// <param name="winno">如果为负数则拷贝当前窗口号，如果大于0则拷贝特殊版的窗口号</param>
    /// <param name="blockRename">是否锁定重命名</param>
    public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false) {
      // Base copying runs first, and then the read variable is copied with the same offset and
      // segment numbers.
      base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
      ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() { uintConfig.ReadVar },
        offsetNumber, segmentNumber, false);
    }
  }
}
