/*
 * Holds application-wide settings as static members: install-relative paths, picture, video and
 * audio file-dialog filter strings, numeric limits for tags and fonts, and a few mutable flags.
 * Many paths are built from AppDomain.CurrentDomain.BaseDirectory when the type initializes, while
 * the property-based ones recompute on each read, and TemporaryPath and TempDiagnoseDir also
 * create their folder if it is missing. Several readonly values pass through LanguageHelper.Ins
 * during type initialization, so that helper must be usable on first access to any member, and
 * those values keep the text it returned at that moment.
 */
using Hmi.BaseTool.Res;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Hmi.BaseTool
{
    public class ConstValueBase
    {
        public static readonly string ExtensionName = ".xjp"; // what the project save and open dialogs name
        public static readonly string EncryptExtensionName = ".xep";
        /// <summary>
        /// TemplateFile and TemplateDir are plain static fields rather than readonly, so other code
        /// can repoint them at runtime.
        /// </summary>
        public static string TemplateFile = AppDomain.CurrentDomain.BaseDirectory + @"\template\HmiModule.hmtpl";

        public static string TemplateDir = AppDomain.CurrentDomain.BaseDirectory + @"template";


        public static string PLCInfo = "DeviceItem";
        public static string APPName = "HMI-Tool_";

        /// <summary>
        /// Two locations for the same file name: DockPanelConfig sits beside the executable
        /// reported by Windows Forms, DefaultDockPanelConfig under the AppDomain base directory;
        /// the two coincide only when those directories are the same.
        /// </summary>
        public static string DockPanelConfig = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "DockPanel.ctl");

        public static string DefaultDockPanelConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DockPanel.ctl");

        //软件管理员的默认密码
        public static readonly string AdminDefaultPasswd = "1111";
        public static readonly string AdminDefaultName = "administrator";
        /// <summary>
        /// 多语言的默认数量
        /// </summary>
        public static readonly int LangDefaultCount = 8;
        /// <summary>
        /// 静态资源文件的路径
        /// </summary>
        public static readonly string SourcePath = AppDomain.CurrentDomain.BaseDirectory + @"source\";
        /// <summary>
        /// 声音文件默认路径
        /// </summary>
        public static readonly string SoundPath = AppDomain.CurrentDomain.BaseDirectory + @"Sound\";
        public static readonly string FontPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Font\msyh.ttc");
        /// <summary>
        /// 图片过滤格式
        /// </summary>
        public static readonly string[] Filters = {
            "*.bmp(*.bmp)|*.bmp|" +
            "*.jpg(*.jpg)|*.jpg|" +
            "*.png(*.png)|*.png|" +
            "*.jpeg(*.jpg)|*.jpeg|" +
            "*.tif(*.tif)|*.tif|" +
            "*.tiff(*.tiff)|*.tiff|" +
            "*.gif(*.gif)|*.gif|" +
            "*.ico(*.ico)|*.ico|" +
            "*.emf(*.emf)|*.emf|" +
            "*.wmf(*.wmf)|*.wmf|" +
            "*.svg(*.svg)|*.svg",
            "*.wmv(*.wmv)|*.wmv|" +
            "*.avi(*.avi)|*.avi|" +
            "*.mpeg1(*.mpeg1)|*.mpeg1|" +
            "*.mpeg2(*.mpeg2)|*.mpeg2|" +
            "*.mpeg4(*.mpeg4)|*.mpeg4|" +
            "*.mp4(*.mp4)|*.mp4|" +
            "*.mov(*.mov)|*.mov|" +
            "*.rm(*.rm)|*.rm|" +
            "*.ts(*.ts)|*.ts|" +
            "*.flv(*.flv)|*.flv|" +
            "*.vob(*.vob)|*.vob",

            "*.mp3(*.mp3)|*.mp3|" +
            "*.wav(*.wav)|*.wav|" +
            "*.flac(*.flac)|*.flac|" +
            "*.flac(*.flac)|*.pcm|" +
            "*.ogg(*.ogg)|*.ogg|" +
            "*.ogg(*.ogg)|*.vorbis|" +
            "*.aiff(*.aiff)|*.aiff|" +
            "*.ac3(*.ac3)|*.ac3|" +
            "*.aac(*.aac)|*.aac|" +
            "*.wma(*.wma)|*.wma|" +
            "*.dts(*.dts)|*.dts",
        };
        public static readonly string SystemMacroPath = AppDomain.CurrentDomain.BaseDirectory + @"Macro/SystemMacro.xml";
        public static readonly string MacroContextPath = AppDomain.CurrentDomain.BaseDirectory + @"template/MacroEdit.ini";
        public static readonly string UserMacroContextPath = AppDomain.CurrentDomain.BaseDirectory + @"template/MacroEdit.ini";
        /// <summary>
        /// Evaluated once at type initialization, so the translated text is captured in whatever
        /// language LanguageHelper holds then; unlike Filters, PicFilters, SoundFilters and
        /// VedioFilters are comma-separated wildcard lists rather than label|pattern pairs.
        /// </summary>
        public static readonly string PicFilters = LanguageHelper.Ins.GetValueFromText("*.bmp,*.jpg,*.png,*.jpeg,*.tif,*.tiff,*.gif,*.ico,*.emf.wmf,*.svg");
        public static readonly string SoundFilters = "*.mp3,*.aac,*.wav,*.flac,*.pcm,*.ogg,*.vorbis,*.wma,*.vob,*.aiff,*.dts,*.ac3,";
        public static readonly string VedioFilters = "*.mpeg1,*.mpeg2,*.mpeg4,*.avi,*.wmv,*.mov,*.mp4,*.rm,*.flv,*.ts,*.asf,*.dat";
        /// <summary>
        /// PicExtension and SoundExtension hold dotted lower-case extensions rather than wildcard
        /// patterns.
        /// </summary>
        public static readonly string[] PicExtension = { ".svg", ".png", ".jpg", ".bmp", ".gif", ".svg" };
        public static readonly string[] SoundExtension = { ".mp3", ".wav" };
        public static readonly string LabelStartRoot = @"/HmiModule/Drawings/TagTree/TagNode/";
        public static readonly string SourceMotorPath = @"source/TagBase/MotorControl";
        public static readonly string SourceDashboardPath = @"source/TagBase/Dashboard";
        /// <summary>
        /// The third date entry and the fourth time entry go through LanguageHelper once, when the
        /// class initializes; the others are .NET custom format strings used as given, so "H:m:s"
        /// prints 09:05:07 as "9:5:7" while "HH:mm:ss" keeps the leading zeros.
        /// </summary>
        public static readonly List<string> DateFormateString = new List<string>(){"yyyy-MM-dd",
                                                                            "yyyy.MM.dd",
                                                                            LanguageHelper.Ins.GetValueFromText("yyyy年M月d日"),
                                                                            "yyyy/M/d"};
        public static readonly List<string> TimeFormateString = new List<string>() { "HH:mm:ss",
                                                                            "H:m:s",
                                                                            "H.m.s",
                                                                            LanguageHelper.Ins.GetValueFromText("H时m分s秒") };
        /// <summary>
        /// Mutable process-wide state read and written directly by any caller; nothing in this
        /// class synchronizes access to it.
        /// </summary>
        public static bool IsCancelCloseProject = false;
        public static string RemoteDownloadTempDirectoryPath;
        public static string RemoteDownloadTempFilePath;
        static public string LabelStartRootPath { get { return LabelStartRoot; } }
        /// <summary>
        /// Each getter concatenates onto SourcePath on every read; this group points at .exe and
        /// .dll files, the next group at the Linux binaries, ini files and .so libraries.
        /// </summary>
        static public string SimiltorSourcePath { get { return SourcePath + @"Simulator/Sim.exe"; } }
        static public string SimiltorIniSourcePath { get { return SourcePath + @"Simulator/SimSet.ini"; } }
        static public string DataServerSourcePath { get { return SourcePath + @"dataServer/dataServer.exe"; } }
        static public string DataServerIniSourcePath { get { return SourcePath + @"dataServer/config.ini"; } }
        static public string DownloadFilePath { get { return SourcePath + @"FileCopy/DownloadFile.exe"; } }
        static public string BuildFileSourcePath { get { return SourcePath + @"dataServer/Srv/BuildFile.exe"; } }
        static public string DlllibSourcePath { get { return SourcePath + @"Dlllib/Dlllib.dll"; } }

        static public string SimiltorSourceLinuxPath { get { return SourcePath + @"/simlinux/Sim"; } }
        static public string SimiltorIniSourceLinuxPath { get { return SourcePath + @"simlinux/SimLinuxSet.ini"; } }
        static public string DataServerSourceLinuxPath { get { return SourcePath + @"dataServerLinux/dataserver"; } }
        static public string DataServerIniSourceLinuxPath { get { return SourcePath + @"simlinux/SimSet.ini"; } }
        static public string LibStreamMediaPlayPath { get { return SourcePath + @"SO/libstreammediaplay.so"; } }
        static public string BuildFileSourceLinuxPath { get { return SourcePath + @"dataServerLinux/Srv/dataserver"; } }
        static public string DlllibSourceLinuxPath { get { return SourcePath + @"dataServerLinux/Srv/libDlllib.so"; } }
        /// <summary>
        /// 用户app的保存路径（目前只用于安卓APP）
        /// </summary>
        static public string BackForSaveDir { get { return Path.Combine(Look4HistoryHelper.Ins.GetValueFromConfigFile("BackUpDir"), @"AppDownload"); } }
        /// <summary>
        /// Reading this property has a side effect: the first read creates files\Projects under the
        /// base directory, and any I/O or permission error from Directory.CreateDirectory surfaces
        /// to the caller. TempDiagnoseDir works the same way, while DiagnoseConfigPath only builds
        /// its path and never touches the disk.
        /// </summary>
        public static string TemporaryPath
        {
            get
            {
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"files\Projects");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }
        public static string TempDiagnoseDir
        {
            get
            {
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"files\Diagnose\Temp");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }
        public static string DiagnoseConfigPath
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"files\Diagnose\HRemoteAssit.xml");
            }
        }
        static public string RemoteDownloadDescription { get { return "Remote Downloader !"; } }
        static public string CommonDownloadDescription { get { return "Download !" + LanguageHelper.Ins.GetValueFromText("点击以上绿色按钮开始下载"); } }
        static Dictionary<string, string> shapeNameCollection = new Dictionary<string, string>();
        /// <summary>
        /// The getter hands out the shared dictionary itself, so additions by one caller are seen
        /// by all; the setter swaps the whole instance, after which code still holding the old
        /// reference no longer sees updates.
        /// </summary>
        static public Dictionary<string, string> ShapeNameCollection
        {
            get { return shapeNameCollection; }
            set { shapeNameCollection = value; }
        }
        //PFW最大个数
        public static int PFWMaxNumber = 14000000;

        //UDP组播消息
        public static string UdpBroadcastMessage = "Hello, HMI-Tool";
        //UDP服务器端口
        public const int UDPServerPort = 62255;
        /// <summary>
        /// A second message and port pair alongside UdpBroadcastMessage and UDPServerPort; the
        /// ports are const, so referencing assemblies compile the numbers into their own code and
        /// must be rebuilt if they change.
        /// </summary>
        public static string UdpBroadcastMessageOld = "Hello, HMI-Tools !!!";
        public const int UDPServerPortOld = 3333;


        //TAG各种数据类型最大值、最小值
        public static int MaxDecimalNum = 15;
        public static int MaxLabelNum = 100;
        /// <summary>
        /// 9007199254740991 is 2^53 − 1, the largest integer a double stores exactly; FloatMaxValue
        /// and FloatMinValue below use 2^52 − 1, which is 4503599627370495.
        /// </summary>
        public static long SignedMaxValue = 9007199254740991;//有符号64位
        public static long SignedMinValue = -9007199254740991;//有符号64位
        public static ulong UnsignedMaxValue = 9007199254740991;//无符号64位
        public static ulong HEXMaxValue = 9007199254740991;//hex64位
        public static long BCD8MaxValue = 153;
        /// <summary>
        /// In hex the three BCD limits are 0x99, 0x9999 and 0x99999999, the same byte repeated at
        /// each width.
        /// </summary>
        public static long BCD16MaxValue = 39321; // 153 + 153 * 2 ^ 8
        public static long BCD32MaxValue = 2576980377; // 153 + 153 * 2 ^ 8 + 153 * 2 ^ 16 + 153 * 2 ^ 24
        public static ulong BCDMaxValue = 7205759403792793;
        public static long FloatMaxValue = 4503599627370495;
        public static long FloatMinValue = -4503599627370495;

        //声音文件大小最大值(字节)
        public static long SoundSizeLimit = 3 * 1024 * 1024;
        //八字节序最大值
        public static short MaxByteCount = 32767;

        #region 字体部分
        public const string BOLD_STR = "bold";
        public const string ITALIC_STR = "italic";
        public const string LIGHT_STR = "Light";

        public const string DefaultFont = "Font Creator Program";

        /// <summary>
        /// MinFontSize and MaxFontSize are writable ints, while fontSizeCollection is built once
        /// from literals, so changing these bounds does not alter the size list.
        /// </summary>
        public static int MinFontSize = 4;
        public static int MaxFontSize = 400;

        //首次打开
        public static bool FirstOpenFlag = true;

        /// <summary>
        /// Every printable ASCII character from '!' (0x21) to '~' (0x7E), 94 in all, in code-point
        /// order; the space character is not included.
        /// </summary>
        public static string DEFAULTASCII = "!\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~";



        /// <summary>
        /// The font sizes in pixels, 4 to 400 (PartHelper's table for the same unit).
        /// </summary>
        static readonly List<float> fontSizeCollection = Enumerable.Range(4, 397).Select(i => (float)i).ToList();
        /// <summary>
        /// Returns the same list instance on every call, so a caller that adds or removes sizes
        /// changes the list for everyone.
        /// </summary>
        static public List<float> FontSizeCollection
        {
            get { return fontSizeCollection; }
        }

        #endregion

    }
}
