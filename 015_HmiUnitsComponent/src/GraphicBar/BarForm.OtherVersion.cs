/*
 * Runs the settings dialog for a bar graph widget: it loads the chosen bar style into the form
 * controls, previews it, checks the input and writes the results back to the widget's
 * configuration and data model. The value editors (target, max, min, alarm offsets, destination
 * range) keep the data model current through their ValueChanged handlers. Max and min pass any
 * datatype or format change on to the other editors. The preview is drawn from SVG style files and
 * mask bitmaps under the working directory, using gradient fills and GDI+ matrices. On OK or
 * Apply, CheckValueRightful runs first and picks the selected style, SaveImageRes then works out
 * the resource paths, and finally the widget is rebuilt from Config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

using System.Windows.Forms;
using Hmi.Core;
using Hmi.Units.Component.Sharexml.GraphicBarSharedefine;
using System.Reflection;
using Svg;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using Hmi.Units.Component.GraphicBar;
using Hmi.Project.DataModel;
using Hmi.Project;
using Hmi.UI.XjTemplate;
using Hmi.Widget.Common;
using System.Linq;
using Hmi.UI.Properties;
using Hmi.UI.Forms;
using Newtonsoft.Json;
using Hmi.UI;
using Hmi.Informationize;
using Hmi.Units.BaseTool;



namespace Hmi.Units.Component.GraphicBar
{
    public partial class BarForm : HMIBaseForm
    {
        /// <summary>
        /// 控件构造函数,初始化用
        /// </summary>
        /// <param name="gb">需要修改的控件</param>
        /// <param name="del">更新控件的委托</param>
        /// <param name="isoncreat">创建时是:true,修改属性时:false</param>
        public BarForm(GBar gb, UpdatePropertyDel del, bool isoncreat)
        {
            InitializeComponent();
            Updater += del;
            GBar = gb;
            // Initalize runs before the delegate call below, so the first update the caller gets
            // already reflects the widget passed in and the creation flag.
            Initalize(gb, isoncreat);

            // The caller's delegate is added above, so the widget is pushed to it once right away,
            // before any control events are wired.
            Updater(gb);
            BindingEvents();
        }
        private void BindingEvents()
        {
        }

        /// <summary>
        /// Most handlers below read and write this widget's GBarConfig and GBarModel directly, so
        /// it has to be set before any of them run.
        /// </summary>
        public GBar GBar { get; set; }
        /// <summary>
        /// Static, so one mapping is shared by every BarForm instance for the life of the process.
        /// </summary>
        public static Dictionary<string, string> ImageMaskPathList { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Static lookup from a string key to a path finder. Each entry pairs an SVG element type
        /// with two float arguments given to SpicialBarContentPathFinder. All form instances share
        /// it.
        /// </summary>
        private static Dictionary<string, ISpicialBarPathFinder> SpicialBarPathFinders = new Dictionary<string, ISpicialBarPathFinder>
        {
            { "SPECIAL_BAR_KEY_1", new SpicialBarContentPathFinder<SvgPath>(0f, 1f) },
            { "SPECIAL_BAR_KEY_2", new SpicialBarContentPathFinder<SvgPolygon>(0.33f, 0.91f) },
            { "SPECIAL_BAR_KEY_3", new SpicialBarContentPathFinder<SvgPath>(0f, 1f) },
        };

        /// <summary>
        /// Max and min take the target editor's axis source, datatype and format first, so all
        /// three show values the same way before UpdateData refreshes them.
        /// </summary>
        private void VarInfoInit()
        {
            XjVarInfoMaxValue.AxisSource = XjVarInfoTargetValue;
            XjVarInfoMinValue.AxisSource = XjVarInfoTargetValue;
            XjVarInfoMaxValue.Datatype = XjVarInfoTargetValue.Datatype;
            XjVarInfoMinValue.Datatype = XjVarInfoTargetValue.Datatype;


            XjVarInfoMaxValue.Format = XjVarInfoTargetValue.Format;
            XjVarInfoMinValue.Format = XjVarInfoTargetValue.Format;

            //注册datatype和format变动
            XjVarInfoMaxValue.OnDatatypeAndFormatChange += generalAddrInfoCurValue_DatatypeAndTypeFormatChange;
            XjVarInfoMinValue.OnDatatypeAndFormatChange += generalAddrInfoCurValue_DatatypeAndTypeFormatChange;

            XjVarInfoMaxValue.UpdateData();
            XjVarInfoMinValue.UpdateData();

            // Each ValueChanged handler copies its editor's Value straight into the matching
            // GBarModel property, so the model changes while the user edits, not only on OK.
            XjVarInfoTargetValue.ValueChanged += XjVarInfoTargetValue_ValueChanged;
            XjVarInfoMinValue.ValueChanged += XjVarInfoMinValue_ValueChanged;
            XjVarInfoMaxValue.ValueChanged += XjVarInfoMaxValue_ValueChanged;

            XjVarInfoAlarmMin.ValueChanged += XjVarInfoAlarmMin_ValueChanged;
            XjVarInfoAlarmMax.ValueChanged += XjVarInfoAlarmMax_ValueChanged;
            XjVarInfoDstRange.ValueChanged += XjVarInfoDstRange_ValueChanged;
        }

        /// <summary>
        /// Stores each current model value in the Tag of its editor's address control. Each editor
        /// is paired with the model property of the same meaning.
        /// </summary>
        private void SetDataVarId()
        {
            XjVarInfoTargetValue.ValAddress.Tag = GBar.GBarModel.TargetValue;
            XjVarInfoMaxValue.ValAddress.Tag = GBar.GBarModel.MaxValue;
            XjVarInfoMinValue.ValAddress.Tag = GBar.GBarModel.MinValue;
            XjVarInfoAlarmMax.ValAddress.Tag = GBar.GBarModel.AlarmHighOffset;
            XjVarInfoAlarmMin.ValAddress.Tag = GBar.GBarModel.AlarmLowOffset;
            XjVarInfoDstRange.ValAddress.Tag = GBar.GBarModel.DstValRange;
        }

        /// <summary>
        /// Draws into a private 10x10 bitmap, using as item text the name of the public field of
        /// System.Drawing.Graphics found at the item's index. An index of -1 or one past the field
        /// list returns before anything is drawn.
        /// </summary>
        private void cmbxDrawStringInCenter_DrawItem(object sender, DrawItemEventArgs e)
        {
            var bmp = new Bitmap(10, 10);
            Graphics gh = Graphics.FromImage(bmp);
            var type = typeof(System.Drawing.Graphics);
            var index = e.Index;
            var bounds = e.Bounds;
            FieldInfo[] fields = type.GetFields();
            if (index < 0 || index >= fields.Length) return;
            String strText = fields[index].Name;
            gh.DrawString(strText, Font, new SolidBrush(Color.Black), bounds);
        }

        /// <summary>
        /// The style list is filled before the OK button is placed and before the panel's
        /// size-change event is hooked.
        /// </summary>
        public void Form_load(object sender, EventArgs e)
        {
            InitComboboxBarStyle();
            base.SetBtnOkPos();

            locationPanel1.SizeChangedEvent += LocationPanel1_SizeChangedEvent;
        }

        /// <summary>
        /// Each key of Bitmaplist.ioeList becomes one combo item, in the dictionary's key order.
        /// SetBarImage then selects the first one.
        /// </summary>
        private void InitComboboxBarStyle()
        {
            foreach (String name in Bitmaplist.ioeList.Keys)
            {
                cmbxStyleRes.Items.Add(name);
            }

            SetBarImage();
        }

        /// <summary>
        /// Whenever the panel is resized and its vertical scrollbar is showing, the scroll position
        /// goes back to the top.
        /// </summary>
        private void LocationPanel1_SizeChangedEvent(object sender, EventArgs e)
        {
            if (locationPanel1.VerticalScroll.Visible)
            {
                locationPanel1.VerticalScroll.Value = locationPanel1.VerticalScroll.Minimum;
            }
        }


        /// <summary>
        /// Selects the first style only when the list exists and the combo holds at least one item.
        /// With an empty combo, nothing is selected and SelectedIndex stays as it was.
        /// </summary>
        private void SetBarImage()
        {
            if (Bitmaplist.ioeList != null)
            {
                if (cmbxStyleRes.Items.Count == 0)
                {
                    return;
                }
                cmbxStyleRes.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// CheckValueRightful has to run before SaveImageRes because it sets CurrentSelectedBar,
        /// which SaveImageRes reads for the file name. If the check fails, nothing is written to
        /// the widget.
        /// </summary>
        protected override void OnApply()
        {
            if (!CheckValueRightful())
            {
                return;
            }
            SaveImageRes();
            // The widget gets the edited Config and is rebuilt from it before the base class
            // finishes the apply.
            GBar.ConfigSource = Config;
            GBar.InitComponent();
            base.OnApply();
        }

        /// <summary>
        /// A failed resource check stops here without a prompt. A failed number check only asks;
        /// answering Yes goes on with the apply anyway.
        /// </summary>
        protected override void OnOk()
        {
            if (!CheckValueRightful()) return;

            if (!CheckDataValidity())
            {
                if (MessageBox.Show(ResComponent.TargetValueMaxValueMinMustNumber, ResComCommon.PromptMessage, MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }
            // OnApply runs CheckValueRightful a second time. The form closes only when the base
            // class's IsOkCanClose flag allows it.
            OnApply();
            if (IsOkCanClose)
                Close();
        }


        /// <summary>
        /// Converts degrees to radians, except the value -1, which passes through unchanged.
        /// Example: 90 gives PI*90/180 ≈ 1.5708, while -1 stays -1.
        /// </summary>
        private double ToJson(double d)
        {
            if (d == -1)
            {
                return d;
            }
            else
            {
                return Math.PI * d / 180.0;
            }
        }

        /// <summary>
        /// Inverse of ToJson: radians back to degrees, with -1 again passed through. Example:
        /// 1.5708 gives about 90.
        /// </summary>
        private double ConvertJson(double d)
        {
            if (d == -1)
            {
                return d;
            }
            else
            {
                return 180 * d / Math.PI;
            }
        }

        private void SetBarMinSize(GBar bar)
        {
        } 
        /// <summary>
        /// For a normal bar, the four direction radio buttons map to the Const direction values,
        /// and left-to-right is the fallback when none of the other three is checked. For a special
        /// bar, the combo's SelectedItem is unboxed to int, so an empty selection throws
        /// NullReferenceException.
        /// </summary>
        private int GetBarDirection()
        {
            if (normalBarRb.Checked)
            {
                if (rbBarDirUp.Checked)
                {
                    return Const.TOP_TO_BOTTOM;
                }
                else if (rbBarDirDown.Checked)
                {
                    return Const.BOTTOM_TO_TOP;
                }
                else if (rbBarDirLeft.Checked)
                {
                    return Const.RIGHT_TO_LEFT;
                }
                else { return Const.LEFT_TO_RIGHT; }
            }
            //SpecialBarGrp
            return (int)cmbxDirectionSp.SelectedItem;
        }

        /// <summary>
        /// 储存图片资源文件
        /// </summary>
        private void SaveImageRes()
        {
            // A special bar keeps its fill-in path as given, with a blank or null path stored as
            // "". Its object image path is taken from gBarPath, and no file name is built from a
            // style.
            if (specialBarRb.Checked)
            {
                var fillinpath = string.IsNullOrWhiteSpace(spicialBarFillinPath) ? "" : $"{spicialBarFillinPath}";
                objectimagePath = gBarPath;
                Config.BarResConfig.FillinPath = fillinpath;
                return;
            }
            // For a style bar, the result of Encrypt() on the selected style's path is used as the
            // SVG file name. If that result is "abc", the relative path becomes
            // .\Graphics\image\XJBar\abc.svg.
            var objectPath = CurrentSelectedBar.Path.Encrypt();

            var strFilePath = Directory.GetCurrentDirectory() + "\\Graphics\\image\\XJBar\\";

            // The XJBar folder under the current working directory is created if it is missing.
            // fullName is the absolute form of the same file as objectimagePath.
            if (!Directory.Exists(strFilePath))
            {
                Directory.CreateDirectory(strFilePath);
            }
            var strFileName = objectPath;
            objectimagePath = $".\\Graphics\\image\\XJBar\\{strFileName}.svg";

            fullName = string.Concat(strFilePath, strFileName, ".svg");
        }

        /// <summary>
        /// 根据容器宽度和高度以及偏移角度
        /// </summary>
        public static void CaculateSpicialBarRatio(float viewboxwindth, float viewboxheight, int rotateAngle, GBar gBar, out float widthratio, out float heightratio)
        {
            // Only a special-graphics style gets scaled: each ratio is the view box size divided
            // by the configured size. Example: a view box of 200x100 against a config of 400x200
            // gives 0.5 and 0.5. Every other style gets 1 and 1.
            if (gBar.GBarConfig.ResStyle == ResStyle.SPECIAL_GRAPHICS)
            {
                widthratio = viewboxwindth / (float)gBar.GBarConfig.SpecialGraphicsConfig.Width;
                heightratio = viewboxheight / (float)gBar.GBarConfig.SpecialGraphicsConfig.Height;
            }
            else
            {
                widthratio = 1f;
                heightratio = 1f;
            }
        }

        /// <summary>
        /// 设置特殊(三角、五角星、六边形)Bar的Matrix
        /// </summary>
        public static void SetSpicialBarMatrix(Matrix matrix, int rotateangle, float widthratio, float heightratio, SizeF viewbox)
        {
            // Translates the given matrix in place to centre the scaled shape. Example with a view
            // box of 100x50, width ratio 0.8 and height ratio 0.6: at 90 degrees the shift is
            // (100*0.4/2, 50*0.2/2) = (20, 5). At any angle other than 90 or 180 it is (100*0.2/2,
            // 50*0.4/2) = (10, 10).
            if (rotateangle == 90)
            {
                matrix.Translate(viewbox.Width * (1f - heightratio) / 2f, viewbox.Height * (1 - widthratio) / 2f);

            }
            else if (rotateangle == 180)
            {
                // At 180 degrees the shift is taken from the swapped view box sides times the
                // ratios, with no halving.
                matrix.Translate(viewbox.Height * widthratio, viewbox.Width * (1f - heightratio));
            }
            else
            {
                matrix.Translate(viewbox.Width * (1 - widthratio) / 2f, viewbox.Height * (1 - heightratio) / 2f);
            }
        }

        /// <summary>
        /// 创建自带图暑特殊图形ioe-graphics_BarStyle_21_60.bmp
        /// </summary>
        public static Bitmap CreatSpicialBarBitmap(int width, int height, int rotateAngle)
        {
            // Both calls read the static spicialBarPath. The openSvg bitmap is turned with
            // RotateFlip: 90 maps to Rotate90FlipNone, 180 to Rotate180FlipX, and any other angle
            // is left as it is.
            var rotatedbitmap = openSvg(spicialBarPath, width, height, 0);
            rotatedbitmap.RotateFlip(rotateAngle == 90 ? RotateFlipType.Rotate90FlipNone : rotateAngle == 180 ? RotateFlipType.Rotate180FlipX : RotateFlipType.RotateNoneFlipNone);
            Bitmap bitmap = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bitmap);
            var svgdoc = FindSvgDoc(spicialBarPath, out _);
            SizeF viewbox = svgdoc.ViewBox.Size;
            // For quarter turns, the view box width and height swap, so the drawn SVG fills the
            // turned target.
            if (rotateAngle == 90 || rotateAngle == 270)
            {
                float h = viewbox.Height;
                viewbox.Height = viewbox.Width;
                viewbox.Width = h;
            }
            // Matrix(-1, 0, 0, -1, dx, dy) turns the drawing 180 degrees and maps (x, y) to (dx -
            // x, dy - y). For 90 and 270 a quarter-turn matrix is used; for 270 the origin lands
            // at (0, height).
            if (rotateAngle == 270)
            {
                g.MultiplyTransform(new Matrix(0, -1, 1, 0, 0, height));
            }
            else if (rotateAngle == 90)
            {
                // For 90 degrees, the point (x, y) maps to (width - y, x), so the origin lands at
                // (width, 0).
                g.MultiplyTransform(new Matrix(0, 1, -1, 0, width, 0));
            }
            else
            {
                g.MultiplyTransform(new Matrix(-1, 0, 0, -1, height, width));
            }
            // Any exception while rendering the SVG is swallowed, and the bitmap is then returned
            // with only what was drawn before the failure.
            try
            {
                g.DrawImage(svgdoc.Draw((int)viewbox.Width, (int)viewbox.Height), 0, 0, (float)viewbox.Width, (float)viewbox.Height);//这儿绘制会出错
            }
            catch (Exception)
            {

            }
            //保存svg渲染后的bitmap，后续用于叠加在渐变图层上，进而形成显示图层
            return bitmap;
        }

        /// <summary>
        /// 默认和rb复选框设置属性
        /// </summary>
        private void rbBar_CheckedChanged(object sender, EventArgs e)
        {
            // The mask path and the user-defined flag are set after BindLastSelectedBar. Both come
            // from the current radio state.
            BindLastSelectedBar();
            GBar.GBarConfig.MaskResPath = rbShapes.Path;
            GBar.GBarConfig.isuserDefined = userbarRb.Checked;
        }


        private void rbArc_CheckedChanged(object sender, EventArgs e)
        {
            // Any change on this radio button forces the arc bar option on.
            arcbarRb.Checked = true;
        }

        /// <summary>
        /// The selected index is compared against the Const direction values as case labels. This
        /// means the combo's item order has to match those constants. An index with no match, such
        /// as -1, leaves the current picture in place.
        /// </summary>
        private void cmbxChooseBarDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var index = cmbxDirectionSp.SelectedIndex;
                switch (index)
                {
                    case (Const.LEFT_TO_RIGHT):
                        panelForSpecialGraphicsDire.BackgroundImage = ResDefault.LEFTTORIGHT;
                        break;
                    case (Const.RIGHT_TO_LEFT):
                        panelForSpecialGraphicsDire.BackgroundImage = ResDefault.RIGHTTOLEFT;
                        break;
                    case (Const.BOTTOM_TO_TOP):
                        panelForSpecialGraphicsDire.BackgroundImage = ResDefault.BOTTOMTOTOP;
                        break;
                    case (Const.TOP_TO_BOTTOM):
                        panelForSpecialGraphicsDire.BackgroundImage = ResDefault.TOPTOBOTTOM;
                        break;
                    case (Const.ANTICLOCKWISE):
                        panelForSpecialGraphicsDire.BackgroundImage = ResDefault.SHUNZHENZHENSHI;
                        break;
                    case (Const.CLOCKWISE):
                        panelForSpecialGraphicsDire.BackgroundImage = ResDefault.NISHUNZHEN;
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Debug.Print(ex.Message);
            }
        }

        /// <summary>
        /// 检查资源完整性
        /// </summary>
        private bool CheckValueRightful()
        {
            // A special bar only needs a fill-in path that is not null. An empty string still
            // passes here, and SaveImageRes stores it as "".
            if (specialBarRb.Checked)
            {
                if (spicialBarFillinPath == null)
                {
                    MessageBox.Show(ResComponent.SVGPathNotTrue);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            //用户自定义
            if (userbarRb.Checked)
            {
                //用户自定义图形资源文件处理
                if (string.IsNullOrWhiteSpace(userdefineBarPath))
                {
                    userdefineBarPath = $".\\Graphics\\image\\xjbar\\bar.svg";
                }
                if (string.IsNullOrWhiteSpace(userdefineBarMaskPath))
                {
                    userdefineBarMaskPath = $".\\Graphics\\image\\xjbar\\bh\\maskbar.svg";
                }
                if (string.IsNullOrWhiteSpace(Config.BarResConfig.MaskResPath))
                {
                    Config.BarResConfig.MaskResPath = $".\\Graphics\\image\\XJBar\\" + "userdefine.bh";
                } 
                return true;
            }
            // Looks up the selected style by the combo's text. If nothing is selected, ToString on
            // a null SelectedItem throws, so a style must be chosen before OK or Apply.
            CurrentSelectedBar = Bitmaplist.ioeList[cmbxStyleRes.SelectedItem.ToString()];
            var objectPath = CurrentSelectedBar.Path.Encrypt();
            GBar.GBarConfig.ObjectResPath = $".\\Graphics\\image\\XJBar\\{objectPath}.svg";

            //路径不存在时，使用遮挡
            if (string.IsNullOrWhiteSpace(CurrentSelectedBar.Path))
            {
                Config.BarResConfig.MaskResPath = $".\\Graphics\\image\\XJBar\\" + "default.bh";
            }

            return true;
        }


        /// <summary>
        /// 数据类型下拉菜单选择更改
        /// </summary>
        private void cmbDataStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The reset happens only when the normal-value source is chosen and the last '.' in
            // CurValue is its first character. For example, ".V1" matches, "a.b" (last dot at 1)
            // does not, and a value with no dot (-1) does not.
            if (sender is ComboBox)
            {
                var c = (ComboBox)sender;
                if ((c.SelectedItem.ToString() == DataSource.NORMALVALUE && GBar.GBarModel.CurValue.LastIndexOf(".") == 0))
                {
                    GBar.GBarModel.CurValue = $".V{0x00a0}N\r\n\r\n";
                }
            }
        }


        private void ComboBoxBarStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindLastSelectedBar();
        }


        private void tkbrDraging(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only user edits of this numeric box are handled, and an equal trackbar value returns at
        /// once, so the two controls can't keep updating each other.
        /// </summary>
        private void numShadePecent_ValueChanged(object sender, EventArgs e)
        {
            if (sender != numShadePecent || decimal.Compare(tkbrShade.Value, numShadePecent.Value) == 0)
            {
                return;
            }
            try
            {
                // Truncates to two decimals, since Decimal.ToInt32 rounds toward zero. Example:
                // 0.456 becomes 45.6, then 45, then 0.45. If the trackbar rejects the value, the
                // exception is swallowed.
                tkbrShade.Value = Decimal.ToInt32(numShadePecent.Value * 100) / 100.0m;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 绘制进度条效果预览
        /// </summary>
        private void DrawPreView(object sender, PaintEventArgs e)
        {
            try
            {
                // The preview rectangle is inset by 3 pixels. The resource-bar drawing and the
                // offset in CaculateMaskRectangle both use that same inset.
                var previewRectangle = new Rectangle(3, 3, pcbPreview.Width - 4, pcbPreview.Height - 4);
                Graphics g = e.Graphics;
                int imgWidth;
                int imgHeight;
                int imgX;
                int imgY;

                //特殊形状bar随宽高比变化
                if (specialBarRb.Checked)
                {
                    // When neither the up nor the down radio is checked, the bar is horizontal. It
                    // then fills the width, and its height follows the ratio, centred vertically.
                    // Example: a 200x100 box with ratio 0.25 gives 194x48 at y = 26. Vertical bars
                    // fill the height instead and centre horizontally.
                    if ((!normaldirectionRbUp.Checked) && (!normaldirectionRbDown.Checked))//垂直进度条和左右边绘制的有区别
                    {
                        imgWidth = pcbPreview.Width - 6;
                        imgHeight = (int)(imgWidth * barImageWidthAndHeightRatio);
                        imgX = 3;
                        imgY = (pcbPreview.Height - imgHeight) / 2;
                    }
                    else
                    {
                        imgHeight = pcbPreview.Height - 6;
                        imgWidth = (int)(imgHeight / barImageWidthAndHeightRatio);
                        imgX = (pcbPreview.Width - imgWidth) / 2;
                        imgY = 3;
                    }
                    DrawBar(g, imgWidth, imgHeight, imgX, imgY);
                }
                else if (userbarRb.Checked)
                {
                    // A user-defined bar fills the whole box, less a 3-pixel margin on every side.
                    imgWidth = pcbPreview.Width - 6;
                    imgHeight = pcbPreview.Height - 6;
                    imgX = 3;
                    imgY = 3;
                    DrawUserDefineBarPreview(g, imgWidth, imgHeight, imgX, imgY);
                }
                else
                {
                    imgHeight = pcbPreview.Height - 6;
                    imgWidth = (int)(imgHeight / barImageWidthAndHeightRatio);
                    imgX = (pcbPreview.Width - imgWidth) / 2;
                    imgY = 3;
                    // The resource-style branch works out a centred size, but the drawing itself
                    // uses previewRectangle and the selected style's SVG and mask paths.
                    DrawResBarPreview(g, previewRectangle, CurrentSelectedBar.Path, CurrentSelectedBar.MaskPath);
                }
            }
            catch (Exception ee)
            {

            }
        }
        /// <summary>
        /// 绘制预览自定义进度条
        /// </summary>
        private void DrawUserDefineBarPreview(Graphics g, int imgWidth, int imgHeight, int imgX, int imgY)
        {
            // Paint forces the user-defined radio on. The SVG path is resolved against the
            // process's current directory, not the application folder.
            userbarRb.Checked = true;
            SvgDocument original = SvgDocument.Open(Path.Combine(Environment.CurrentDirectory, userdefineBarPath));
            var orginalbitmap = original.Draw(imgWidth, imgHeight);
            barImageHeight = imgHeight;
            barImageWidth = imgWidth;
            LinearGradientBrush _selectedColorbrush = new LinearGradientBrush(new Rectangle(imgX, imgY, imgWidth, imgHeight), Color.Red, Color.Red, 0, true);

            // Element 0 of the result holds the gradient colours and element 1 their positions.
            // Both are loaded into a ColorBlend below, where GDI+ needs arrays of equal length
            // with positions running from 0 to 1, or setting InterpolationColors throws.
            var colorpoints = Hmi.DrawBitmaps.CombinationBitmap.GetColorAndPointsBetweenTwoColors(ShadeModeBeginColor, ShadeModeEndColor);
            //中间的颜色列表
            var middleColorList = colorpoints[0].ToList();

            //中间点的坐标值
            var middlePointList = colorpoints[1].ToList();

            int[] iscreateorigianl = new int[orginalbitmap.Width * orginalbitmap.Height];
            // The gradient is filled one strip, one pixel tall, per row of the rendered SVG, and
            // each strip has its own brush with the same colour blend.
            for (int i = 0; i < orginalbitmap.Height; i++)
            {
                LinearGradientBrush colorStep = new LinearGradientBrush(new Rectangle(imgX, imgY + i, imgWidth, 1), ShadeModeBeginColor, ShadeModeEndColor, 1, true);
                ColorBlend colorBlend = new ColorBlend(middleColorList.Count);
                colorBlend.Colors = middleColorList.ToArray();
                colorBlend.Positions = middlePointList.ToArray();
                colorStep.InterpolationColors = colorBlend;
                g.FillRectangle(colorStep, new Rectangle(imgX, imgY + i, imgWidth, 1));
            }

            // The combination reads the picture box's current Image as the gradient layer.
            var objectbitmap = Hmi.DrawBitmaps.CombinationBitmap.Combination(orginalbitmap, (Bitmap)pcbPreview.Image, iscreateorigianl);
            ButtonOk.Focus();
        }

        /// <summary>
        /// 绘制界面上预览
        /// </summary>
        private void DrawResBarPreview(Graphics g, Rectangle previewRectangle, string selectedbarpath, string maskpath)
        {

            try
            {
                // The SVG path is resolved against the current directory. Everything is first
                // drawn into an off-screen bitmap, which is copied onto the paint surface at the
                // end.
                SvgDocument svgdoc = SvgDocument.Open(Path.Combine(Environment.CurrentDirectory, selectedbarpath));

                Bitmap bitmap = new Bitmap(previewRectangle.Width, previewRectangle.Height);
                Graphics target = g;
                g = Graphics.FromImage(bitmap);

                //绘制渐变区域
                var solidBrush = new LinearGradientBrush(new Rectangle(3, 3, previewRectangle.Width, previewRectangle.Height), ShadeModeBeginColor, ShadeModeEndColor, 0, true);
                // The gradient layer goes first, then the SVG on top, then a second gradient over
                // the mask rectangle. This order decides which layer covers which.
                g.FillRectangle(solidBrush, new Rectangle(3, 3, previewRectangle.Width, previewRectangle.Height));

                Bitmap previewbitmap = svgdoc.Draw();
                g.DrawImage(previewbitmap, new Rectangle(3, 3, previewRectangle.Width, previewRectangle.Height));
                SetSpicialBarMatrix(g.Transform, 0, 0, 0, previewRectangle.Size);
                //绘制mask遮挡区域
                LinearGradientBrush maskbrush = new LinearGradientBrush(new Rectangle(3, 3, previewRectangle.Width, previewRectangle.Height), ShadeModeBeginColor, ShadeModeEndColor, GradientDirection, true);
                // The mask bitmap is loaded from the current directory, and the rectangle is
                // measured from its fully transparent pixels.
                var maskRectangle = CaculateMaskRectangle((Bitmap)Image.FromFile(Path.Combine(Environment.CurrentDirectory, maskpath)));
                g.FillRectangle(maskbrush, maskRectangle);
                // Only here does the composed image reach the paint surface, at the top-left
                // corner of the control.
                target.DrawImage(bitmap, 0, 0);

                //合并渐变、svg图层，形成显示图层
                var result = Hmi.DrawBitmaps.CombinationBitmap.CreateBarBitmap((Bitmap)pcbPreview.Image, ((Bitmap)Image.FromFile(Path.Combine(Environment.CurrentDirectory, maskpath))));

            }
            catch (Exception ee)
            {

            }
        }
        /// <summary>
        /// 加载显示svg文件资源
        /// </summary>
        public static Bitmap openSvg(string path, int width, int height, int rotateAngle = 0)
        {
            SvgDocument svgDoc;

            Bitmap bitmap;

            // FindSvgDoc opens the document and returns a shape from it. When no shape is
            // returned, the whole document is just drawn at the requested size.
            var polygonPath = FindSvgDoc(path, out svgDoc);

            if (polygonPath == null)
            {
                bitmap = svgDoc.Draw(width, height);
                return bitmap;
            }
            // The shape's Points count is halved, and 360 is divided by that result. Example: 12
            // entries give 6 and a step of 60 degrees.
            int halfpath = polygonPath.Points.Count / 2;
            float halfAngle = 360 / (float)halfpath;
            float rotateangle = rotateAngle;
            // The four corners trace one slice of the shape: p0 is on an ellipse the size of the
            // output, p1 moves one full size along the rotation direction, p2 moves one step
            // further round, and p3 comes back by the p0-to-p1 offset. With rotateAngle 0, cos is
            // 0 and sin is -1, so p0 = (w/2, 0) and p1 = (w/2, -h).
            double p0x = width / 2.0 * (1 + Math.Cos((rotateangle - 90) / 180 * Math.PI));
            double p0y = height / 2.0 * (1 + Math.Sin((rotateangle - 90) / 180 * Math.PI));

            double p1x = p0x + width * Math.Cos((rotateangle - 90) / 180 * Math.PI);
            double p1y = p0y + height * Math.Sin((rotateangle - 90) / 180 * Math.PI);

            double p2x = p1x + width * Math.Cos((rotateangle + halfAngle - 90) / 180 * Math.PI);
            double p2y = p1y + height * Math.Sin((rotateangle + halfAngle - 90) / 180 * Math.PI);

            double p3x = p2x - width * Math.Cos((rotateangle - 90) / 180 * Math.PI);
            double p3y = p2y - height * Math.Sin((rotateangle - 90) / 180 * Math.PI);

            float minX = (float)Math.Min(Math.Min(Math.Min(p0x, p1x), p2x), p3x);
            float maxX = (float)Math.Max(Math.Max(Math.Max(p0x, p1x), p2x), p3x);
            float minY = (float)Math.Min(Math.Min(Math.Min(p0y, p1y), p2y), p3y);
            float maxY = (float)Math.Max(Math.Max(Math.Max(p0y, p1y), p2y), p3y);

            SizeF size = new SizeF(maxX - minX, maxY - minY);

            // The SVG is drawn at the size of the corners' bounding box. If a side comes out zero,
            // minY is moved by half the height-width difference before drawing.
            if (size.Width > 0 && size.Height > 0)
            {
                bitmap = svgDoc.Draw((int)size.Width, (int)size.Height);
            }
            else
            {
                float dc = (maxY - minY) - (maxX - minX);
                minY = minY - dc / 2;
                size = new SizeF(maxX - minX, maxY - minY);
                bitmap = svgDoc.Draw((int)size.Width, (int)size.Height);
            }

            Bitmap bitmap2 = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bitmap2);
            // Shifting by (-minX, -minY) moves the bounding box to the origin. The quadrilateral
            // is then filled with the shape's fill colour, which is cast to SvgColourServer. Any
            // other paint server type throws.
            g.Transform = new Matrix(1, 0, 0, 1, -minX, -minY);
            g.FillPolygon(new SolidBrush(((SvgColourServer)polygonPath.Fill).Colour), new PointF[] { new PointF((float)p0x, (float)p0y), new PointF((float)p1x, (float)p1y), new PointF((float)p2x, (float)p2y), new PointF((float)p3x, (float)p3y) });

            g.DrawImage(bitmap, new Rectangle(0, 0, (int)size.Width, (int)size.Height), new Rectangle(0, 0, (int)size.Width, (int)size.Height), GraphicsUnit.Pixel);
            return bitmap2;
        }

        /// <summary>
        /// 画含有主要图形和染色遮挡矩阵的条形图
        /// </summary>
        private void DrawBar(Graphics g, int imgWidth, int imgHeight, int imgX, int imgY)
        {
            // The preview size is recorded before drawing starts, so it is kept even when the
            // drawing fails.
            barImageHeight = imgHeight;
            barImageWidth = imgWidth;
            try
            {
                var maskbitmap = (Bitmap)Bitmap.FromFile(Path.Combine(Environment.CurrentDirectory, CurrentSelectedBar.MaskPath));
                Bitmap bitmap;
                try
                {
                    // The SVG is rendered at a fixed 1500x1500 and scaled into the preview below.
                    // If that render fails, the method returns with only the sizes updated.
                    bitmap = openSvg(CurrentSelectedBar.Path, 1500, 1500, 0);
                }
                catch (Exception)
                {
                    return;
                }
                var maskendpatch = CaculateMaskRectangle(maskbitmap);//源码中定义了我们勾勒绘制时的坐标值决定了显示范围，由此替代全局定义的边界值

                //绘制预览区分三部分
                //1 绘制渐变区域的矩阵
                var solidBrush = new LinearGradientBrush(new Rectangle(imgX, imgY, imgWidth, imgHeight), ShadeModeBeginColor, ShadeModeEndColor, 0, true);
                g.FillRectangle(solidBrush, new Rectangle(imgX, imgY, imgWidth, imgHeight));

                //将绘制遮挡图形区域和主要图形叠加在一起
                var combinationBitmap = Hmi.DrawBitmaps.CombinationBitmap.CreateBarBitmap(bitmap, maskbitmap);


                g.DrawImage(combinationBitmap, imgX, imgY, imgWidth, imgHeight);
            }
            catch (Exception ee)
            {

            }
        }

        /// <summary>
        /// //计算当前遮挡矩阵
        /// </summary>
        public static Rectangle CaculateMaskRectangle(Bitmap maskbitmap)
        {
            // The bounds start inverted, with begin at the bitmap size and end at 0. If no pixel
            // is fully transparent, the result therefore has zero or negative width and height.
            int endx = 0; int endy = 0; int beginx = maskbitmap.Width; int beginy = maskbitmap.Height;
            //全图遍历#000000颜色RGB（000000，00）Alpha是颜色的透明度值，2个16进制位能够表示256种，0表示完全透明，255表示完全不透明
            for (int i = 0; i < maskbitmap.Width; ++i)
            {
                for (int j = 0; j < maskbitmap.Height; ++j)
                {
                    var pix = maskbitmap.GetPixel(i, j);
                    // A pixel with alpha exactly 160 is skipped. Only fully transparent pixels
                    // (alpha 0) widen the bounds.
                    if (pix.A <= 160 && pix.A >= 160)
                    {
                        continue;
                    }

                    if (pix.A == 0)
                    {
                        if (beginx > i)
                        {
                            beginx = i;
                        }
                        if (beginy > j)
                        {
                            beginy = j;
                        }
                        if (endx < i)
                        {
                            endx = i;
                        }
                        if (endy < j)
                        {
                            endy = j;
                        }
                    }
                }
            }
            // Offset by the 3-pixel preview inset. The width and height are end minus begin,
            // without +1. Example: transparent pixels spanning x 10..49 and y 5..24 give
            // Rectangle(13, 8, 39, 19).
            return new Rectangle(beginx + 3, beginy + 3, endx - beginx, endy - beginy);
        }
        /// <summary>
        /// 用户选择2种情况：
        /// 1 从xml获取
        /// 2 调色板获取
        /// </summary>
        private void cmbxFrameColor_SelectedColorChanged(object sender, EventArgs e)
        {
            // The selection updates the FrameColor property, whether the colour came from the list
            // or from the palette.
            FrameColor = cmbxFrameColor.SelectedColor;
        }

        #region 特殊进度条求解

        private void rbBarDirUp_CheckedChanged(object sender, EventArgs e)
        {
            // Each direction radio writes its own number to GBarConfig.Direction and checks the
            // matching normaldirection radio. DrawPreView reads that radio to choose a horizontal
            // or vertical layout.
            GBar.GBarConfig.Direction = 1;
            this.normaldirectionRbUp.Checked = true;
        }

        private void rbBarDirDown_CheckedChanged(object sender, EventArgs e)
        {
            GBar.GBarConfig.Direction = 0;
            this.normaldirectionRbDown.Checked = true;
        }

        private void rbBarDirLeft_CheckedChanged(object sender, EventArgs e)
        {
            GBar.GBarConfig.Direction = 3;
            this.normaldirectionRbLeft.Checked = true;
        }

        private void rbBarDirRight_CheckedChanged(object sender, EventArgs e)
        {
            GBar.GBarConfig.Direction = 2;
            this.normaldirectionRbRight.Checked = true;
        }

        private void numTxtInnerCcPct_TextChanged(object sender, EventArgs e)
        {
            // The raw value is kept as typed, with no conversion.
            originalInnerPct = numTxtInnerCcPct.Value;
        }

        //绘制效果的起始角度
        private void numTxtStartAngle_TextChanged(object sender, EventArgs e)
        {
            // The start angle is shifted by 90 degrees and then turned into radians before it is
            // stored. Example: 0 becomes 90, which becomes PI/2. An input of -91 sums to -1 and is
            // kept as -1.
            startAngle = ToJson(numTxtStartAngle.Value + 90);
            GBar.GBarConfig.SpecialGraphicsConfig.BeginAngle = this.startAngle;
        }

        //绘制效果的终止角度，只影响绘制效果//旋转角度要按照从起初角开始算
        private void numTxtSweepAngle_TextChanged(object sender, EventArgs e)
        {
            // The sweep is stored in radians with no offset. Example: 180 gives PI.
            endAngle = ToJson(numTxtSweepAngle.Value);
            GBar.GBarConfig.SpecialGraphicsConfig.RotatedAngle = this.endAngle;
        }

        private void rbClockwise_CheckedChanged(object sender, EventArgs e)
        {
            // Clockwise stores 0 and anticlockwise stores 1 in FinalStyle.
            GBar.GBarConfig.SpecialGraphicsConfig.FinalStyle = 0;
        }

        private void rbAntiClockwise_CheckedChanged(object sender, EventArgs e)
        {
            GBar.GBarConfig.SpecialGraphicsConfig.FinalStyle = 1;
        }
        #endregion

        #region 图表样式

        private void cmbxColorBack_SelectedColorChanged(object sender, EventArgs e)
        {
            BackColor = cmbxColorBack.SelectedColor;
        }

        private void ckbxShowFrame_CheckedChanged(object sender, EventArgs e)
        {
            IsShowFrame = ckbxShowFrame.Checked;
        }

        private void ckbxShowBackColor_CheckedChanged(object sender, EventArgs e)
        {
            IsShowBackColor = ckbxShowBackColor.Checked;
        }

        private void cmbxFillColor_SelectedColorChanged(object sender, EventArgs e)
        {
            FillColor = cmbxFillColor.SelectedColor;
        }

        private void cmbxShadeStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only indexes 0 to 5 are cast to ShadeStyle. Anything outside that range, including
            // -1 when nothing is selected, leaves the style unchanged.
            if (cmbxShadeStyle.SelectedIndex < 0 || cmbxShadeStyle.SelectedIndex >= 6)
            {
                return;
            }
            ShadeStyle = (ShadeStyle)cmbxShadeStyle.SelectedIndex;
        }

        private void cmbxFillFontColor_SelectedColorChanged(object sender, EventArgs e)
        {
            FillFontColor = cmbxFillFontColor.SelectedColor;
        }

        private void cmbxShadeFontColor_SelectedColorChanged(object sender, EventArgs e)
        {
            ShadeFontColor = cmbxShadeFontColor.SelectedColor;
        }

        private void ckbxUseFIllinImg_CheckedChanged(object sender, EventArgs e)
        {
            IsUseFillinImage = ckbxUseFIllinImg.Checked;
        }

        private void ckbxUseShade_CheckedChanged(object sender, EventArgs e)
        {
            IsUseShade = ckbxUseShade.Checked;
        }

        private void tkbrShade_Click(object sender, EventArgs e)
        {
            // Clicking the trackbar turns shading on even if the checkbox is cleared.
            IsUseShade = true;
        }

        private void ckbxSetDstValue_CheckedChanged(object sender, EventArgs e)
        {
            // Checked stores 1 and unchecked stores 0 in CurValueShowType.
            GBar.GBarModel.CurValueShowType = ckbxSetDstValue.Checked ? 1 : 0;
        }

        #endregion

        #region 数据源设置

        /// <summary>
        /// 万为单位
        /// </summary>
        private void ckbxRangeWan_CheckedChanged(object sender, EventArgs e)
        {
            // The range editor's MasterScale is 10000 when checked and 100 otherwise.
            if (ckbxRangeWan.Checked)
            {
                this.XjVarInfoDstRange.MasterScale = 10000;
                return;
            }
            this.XjVarInfoDstRange.MasterScale = 100;
        }

        private bool CheckDataValidity()
        {
            //满足校验数据的条件
            bool isMinNotNumber = !double.TryParse(XjVarInfoMinValue.CurValue, out _);
            bool isMaxNotNumber = !double.TryParse(XjVarInfoMaxValue.CurValue, out _);
            bool isRangeNotNumber = !double.TryParse(XjVarInfoDstRange?.CurValue, out _);
            //左下角显示文本信息
            bool isSignShow = IsShowSign;
            bool isIsdispycurvalue = IsDisplayCurValue;
            bool isshowDstRange = IsShowMaxValue;
            bool isdisplaydstvalue = IsDisplayTargtValue;


            //检查创建时限制隐含非法数据输入
            return !(isMaxNotNumber || isMinNotNumber || isSignShow && isRangeNotNumber || isIsdispycurvalue && isRangeNotNumber || isdisplaydstvalue && isRangeNotNumber || isshowDstRange && isRangeNotNumber);
        }

        #endregion

        #region 刻度设置

        private void ckbxShowGraduate_CheckedChanged(object sender, EventArgs e)
        {
            IsShowGraduation = ckbxShowGraduate.Checked;
        }


        #endregion


        #region 布局设置

        private void ckbxShowSign_CheckedChanged(object sender, EventArgs e)
        {
            IsShowSign = this.ckbxShowSign.Checked;
        }

        private void ckbxShowCurValuePct_CheckedChanged(object sender, EventArgs e)
        {
            IsDisplayCurValue = this.ckbxShowCurValuePct.Checked;
        }

        #endregion

        #region 数据源_更新变量主表
        private void XjVarInfoMaxValue_ValueChanged(object sender, EventArgs e)
        {
            // This and the handlers below copy each editor's Value into its model property with no
            // checking. CheckDataValidity only runs later, on OK.
            GBar.GBarModel.MaxValue = XjVarInfoMaxValue.Value;
        }
        private void XjVarInfoMinValue_ValueChanged(object sender, EventArgs e)
        {
            GBar.GBarModel.MinValue = XjVarInfoMinValue.Value;
        }
        private void XjVarInfoTargetValue_ValueChanged(object sender, EventArgs e)
        {
            GBar.GBarModel.TargetValue = XjVarInfoTargetValue.Value;
        }

        private void XjVarInfoAlarmMin_ValueChanged(object sender, EventArgs e)
        {
            GBar.GBarModel.AlarmLowOffset = XjVarInfoAlarmMin.Value;
        }

        private void XjVarInfoAlarmMax_ValueChanged(object sender, EventArgs e)
        {
            GBar.GBarModel.AlarmHighOffset = XjVarInfoAlarmMax.Value;
        }

        private void XjVarInfoDstRange_ValueChanged(object sender, EventArgs e)
        {
            GBar.GBarModel.DstValRange = XjVarInfoDstRange.Value;
        }

        #endregion


        #region 其他
        private int CalcExtendLen()
        {
            // Max, min and target must all parse, and min's value is not used after that. halfstep
            // is a fifth of max minus target, so a target at or above max returns 0.
            var dstValue = XjVarInfoTargetValue.CurValue;
            var maxValue = XjVarInfoMaxValue.CurValue;
            var minValue = XjVarInfoMinValue.CurValue;

            if (double.TryParse(maxValue, out double max)
                && double.TryParse(minValue, out _)
                && double.TryParse(dstValue, out double dst))
            {
                double halfstep = (max - dst) / 5.0;
                if (halfstep <= 0d)
                {
                    return 0;
                }
                //确定ID需要扩展的刻度长度=每格刻度单位长度/总长度，去共5位小数 >1刻度
                DataRange = (max - dst) / halfstep;
                return (int)DataRange - 1 == 0 ? 1 : (int)DataRange - 1;
            }
            return 0;
        }
        private void generalAddrInfoCurValue_DatatypeAndTypeFormatChange(object sender, DataTypeAndFormatChangeEventArgs e)
        {
            // Copies the new datatype and format to the target, both alarm editors and the range
            // editor, refreshing each one. Max and min are the senders and are not touched.
            XjVarInfoTargetValue.Datatype = e.Datatype;
            XjVarInfoTargetValue.Format = e.Format;
            XjVarInfoTargetValue.UpdateData();

            XjVarInfoAlarmMax.Datatype = e.Datatype;
            XjVarInfoAlarmMax.Format = e.Format;
            XjVarInfoAlarmMax.UpdateData();
            XjVarInfoAlarmMin.Datatype = e.Datatype;
            XjVarInfoAlarmMin.Format = e.Format;
            XjVarInfoAlarmMin.UpdateData();
            XjVarInfoDstRange.Datatype = e.Datatype;
            XjVarInfoDstRange.Format = e.Format;
            XjVarInfoDstRange.UpdateData();
        }

        #endregion

        private void btmFillinStyle_Click(object sender, EventArgs e)
        {
            // Clicking the fill-in style button turns fill-in images on without changing the
            // checkbox.
            IsUseFillinImage = true;
        }
    }
}
