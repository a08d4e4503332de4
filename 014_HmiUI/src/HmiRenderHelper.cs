/*
 * Wraps a native render library so that HMI controls can be drawn onto a GDI device context and
 * text can be measured. Before the first render or measurement, the code registers a table of
 * resource callbacks with the native side. The table is built from an IResourceApi implementation,
 * so native code can fetch images, files and strings. Render serializes a control to JSON only
 * when the control is flagged for update or has no native handle yet. It gives the native side the
 * existing handle, stores the handle that comes back on the control, and then clears the update
 * flag. Text sizes are converted from points to pixels when the project font unit is Pt.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Hmi.Project;
using Hmi.OBVITEC.Core.Shape;
using System.Text;
using Hmi.OBVITEC.Core.DrawLayer;
using Hmi.BaseTool;

namespace Hmi.UI
{
    public class HmiRenderHelper
    {
        /// <summary>
        /// Passed by reference to the image callbacks. Structs default to sequential layout, so
        /// field order is the order the native side sees.
        /// </summary>
        public struct ImageInfo
        {
            public Int16 type;
            public Int16 dep;
            public Int16 w;
            public Int16 h;
            public int size;
        };

        #region C# struct设置
        public class ResInfo //做为调用下列回调函数的参数:修正与C版本不兼容的问题
        {
            public int size;
            /// <summary>
            /// 资源文件类型(fntlib=1,image=2,docs=3,sound=4,binfile=5,script=6,fwupg=7)
            /// </summary>
            public int type;
            public int param1;  //用于FWUPG的type,param1 = dev_type ,param2= seg_Type
            public int param2;
        };

        /// <summary>
        /// Its fields are private, so this code never reads them. The struct only travels by
        /// reference through the file callbacks.
        /// </summary>
        public struct FileInfo
        {
            private int size;
            //资源文件类型(fntlib=1,image=2,docs=3,sound=4,binfile=5,script=6,fwupg=7)
            private int type;
        };
        public struct SoundInfo
        {
            private int size;
            private Int16 type;
        };
        #endregion

        /// <summary>
        /// Every callback delegate is marked Cdecl so the native library can call it with the C
        /// calling convention.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr GetImageFileByNameFunc(String name, ref ImageInfo imgInfo);

        //获取图片资源文件内容
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr GetImageFileByIdFunc(int idx, ref ImageInfo imgInfo);

        //通过文件名称及分辨率获取资源文件
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr GetFileByNameFunc(String name, ref FileInfo fileInfo);

        //通资源文件ID获取资源文件
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr GetFileByIdxFunc(int idx, ref FileInfo fileInfo);

        //通过文字ID获取文字
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void GetStringByIdFunc(int tableId, int idx, int state, int lang, IntPtr text);
        /// <summary>
        /// The label and the text are passed as raw pointers, so the implementation decides how the
        /// text is encoded.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void GetStringByNameFunc(IntPtr label, int state, int lang, IntPtr text);

        //通过文字ID和微调参数获取文本长度
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int GetStringLenByIdFunc(int tableId, int idx, int state, int lang);

        //通过文本和微调查法人是本长度
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int GetStringLenByNameFunc(IntPtr label, int state, int lang);
        //获取控件图片
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr GetImageByKeyFunc(String key);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ReservedFunc();

        /// <summary>
        /// When this table is marshalled, each delegate field becomes a function pointer in
        /// declaration order. Reordering the fields changes which callback the native code calls at
        /// each slot.
        /// </summary>
        public struct ResFuncs
        {
            public GetImageFileByNameFunc GetImageFileByName;
            public GetImageFileByIdFunc GetImageFileById;
            public GetFileByNameFunc GetFileByName;
            public GetFileByIdxFunc GetFileByIdx;
            public GetStringByIdFunc GetStringById;
            public GetStringLenByIdFunc GetStringLenById;
            public GetStringByNameFunc GetStringByName;
            public GetStringLenByNameFunc GetStringLenByName;
            public GetImageByKeyFunc GetImageByKey;  //返回值： 图片的句柄
            public ReservedFunc Reserved1;
            public ReservedFunc Reserved2;
            public ReservedFunc Reserved3;
            public ReservedFunc Reserved4;
            public ReservedFunc Reserved5; 
        }


        /// <summary>
        /// InitRenderResApi binds each method to the matching ResFuncs slot.
        /// </summary>
        public interface IResourceApi
        {
            IntPtr GetImageFileByNameFunc(String name, ref ImageInfo imgInfo);
            IntPtr GetImageFileByIdFunc(int idx, ref ImageInfo imgInfo);
            IntPtr GetFileByNameFunc(String name, ref FileInfo fileInfo);
            IntPtr GetFileByIdxFunc(int idx, ref FileInfo fileInfo);
            void GetStringByIdFunc(int tableId, int idx, int state, int lang, IntPtr text);
            int GetStringLenByIdFunc(int tableId, int idx, int state, int lang);
            void GetStringByNameFunc(IntPtr label, int state, int lang, IntPtr text);
            int GetStringLenByNameFunc(IntPtr label, int state, int lang);
            IntPtr GetImageByKeyFunc(string key);
            void Reserved1();
            void Reserved2();
            void Reserved3();
            void Reserved4();
            void Reserved5();
        }

        /// <summary>
        /// Held in a static field so the delegates it contains stay reachable. The native side
        /// keeps only function pointers, and a delegate collected by the GC would leave those
        /// pointers dangling.
        /// </summary>
        private static ResFuncs resFuncs = new ResFuncs();
        /// <summary>
        /// Stays null until InitRender runs. Render, GetWidth and GetHeight use the null check as
        /// their lazy-initialization test.
        /// </summary>
        private static IResourceApi resApi;

        #region DLL
        public static void InitResourceAPI(ResFuncs resFuncs) => HmiRenderLib.RenderLib.InitResourceAPI(resFuncs);

        public static void SetStatusLang(Int16 status, Int16 lang) => HmiRenderLib.RenderLib.SetStatusLang(status, lang);

        public static IntPtr NewImage(byte[] data, int size) => HmiRenderLib.RenderLib.NewImage(data, size);

        public static int ControlRender(IntPtr hDC, float zoom, string name, byte[] json) => HmiRenderLib.RenderLib.ControlRender(hDC, zoom, name, json);

        public static void InitRender(IntPtr hDC ,int w,int h) => HmiRenderLib.RenderLib.InitRender(hDC, w, h);

        /// <summary>
        /// Unpacks RenderInfo into separate arguments. The returned pointer is the control's native
        /// handle, which callers store and pass back on the next render.
        /// </summary>
        public static IntPtr ControlRenderEx(IntPtr hDC, IntPtr ctrlptr, DrawHelper.RenderInfo info, string name, byte[] json) => HmiRenderLib.RenderLib.ControlRenderEx(hDC, ctrlptr, info.Zoom, info.X, info.Y, info.Width, info.Height, name, json);

        public static int BeginRender(IntPtr hDC, float zoom) => HmiRenderLib.RenderLib.BeginRender(hDC, zoom);

        public static int EndRender(IntPtr hDC) => HmiRenderLib.RenderLib.EndRender(hDC);

        public static int ReleaseControl(IntPtr ctrlptr) => HmiRenderLib.RenderLib.ReleaseControl(ctrlptr);

        public static IntPtr ControlModelInit(String name, byte[] json) => HmiRenderLib.RenderLib.ControlModelInit(name, json);

        public static IntPtr NewMemoryWithSet(int size) => HmiRenderLib.RenderLib.NewMemoryWithSet(size);

        /// <summary>
        /// Returns a COLORREF, whose bytes GetRValue, GetGValue and GetBValue split apart.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern uint GetPixel(IntPtr hDC, int nXPos, int nYPos);

        //传入窗口句柄返回设备描述表句柄。
        //GetWindowsDC获取整个窗口包括标题栏，菜单栏
        //GetDC只是获取内部显示部分
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// Must be paired with each GetDC call on the same window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern Int32 ReleaseDC(IntPtr hWnd, IntPtr hDC);

        public static double GetStringWidth(IntPtr hDC, byte[] font, int size, byte[] txt) => HmiRenderLib.RenderLib.GetStringWidth(hDC, font, size, txt);

        public static int GetStringHeight(IntPtr hDC, byte[] font, int size) => HmiRenderLib.RenderLib.GetStringHeight(hDC, font, size);

        public static String GetHmiVersion(byte[] ver) => HmiRenderLib.RenderLib.GetHmiVersion(ver);
        #endregion
        /// <summary>
        /// Creates one delegate per interface method, stores the delegates in the static resFuncs,
        /// and only then hands the table to the native library.
        /// </summary>
        public static void InitRenderResApi(IResourceApi api)
        {
            resFuncs.GetImageFileByName = api.GetImageFileByNameFunc;
            resFuncs.GetImageFileById = api.GetImageFileByIdFunc;
            resFuncs.GetFileByName = api.GetFileByNameFunc;
            resFuncs.GetFileByIdx = api.GetFileByIdxFunc;
            resFuncs.GetStringById = api.GetStringByIdFunc;
            resFuncs.GetStringLenById = api.GetStringLenByIdFunc;
            resFuncs.GetStringByName = api.GetStringByNameFunc;
            resFuncs.GetStringLenByName = api.GetStringLenByNameFunc;
            resFuncs.GetImageByKey = api.GetImageByKeyFunc;
            resFuncs.Reserved1 = api.Reserved1;
            resFuncs.Reserved2 = api.Reserved1;
            resFuncs.Reserved3 = api.Reserved1;
            resFuncs.Reserved4 = api.Reserved1;
            resFuncs.Reserved5 = api.Reserved1;
            InitResourceAPI(resFuncs);
        }

        /// <summary>
        /// Sets resApi before registering the callbacks. This is the lazy initializer the render
        /// and measuring methods call.
        /// </summary>
        public static void InitRender()
        {
            resApi = new RenderResourceApiImpl();
            InitRenderResApi(resApi);
        }

        /// <summary>
        /// The native call fills a 100-byte buffer. All of it is decoded, including any zero bytes
        /// after the text.
        /// </summary>
        public static string GetLowerPCVersion()
        {
            byte[] ver = new byte[100];
            GetHmiVersion(ver);
            return Encoding.UTF8.GetString(ver);
        }

        /// <summary>
        /// Round-trips the string through UTF-8. Valid text comes back unchanged, and lone
        /// surrogates come back as U+FFFD.
        /// </summary>
        public static string ToUTF8(String text)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            byte[] utf8Bytes = utf8.GetBytes(text);
            return utf8.GetString(utf8Bytes);
        }

        /// <summary>
        /// The zoom is element 0 of the transform matrix, which is the horizontal scale factor.
        /// </summary>
        public static void Render(Graphics graphics, BaseSelectedControl control)
        {
            if(control.IsHide) return;
            if (resApi == null) 
                InitRender();

            // Stays null when nothing changed, so the native side reuses the model behind the
            // existing handle.
            byte[] json = null;
            float zoom = graphics.Transform.Elements[0];
            String ctrlType = control.GetType().Name;

            DrawHelper.RenderInfo info = new DrawHelper.RenderInfo
            {
                Zoom = zoom,
                X = control.Position.X,
                Y = control.Position.Y,
                Height = control.Size.Height,
                Width = control.Size.Width,
                Flag = control.RenderHlp.IsUpdate                
            };
            // On the first render CtrPtr is zero, so JSON is sent. Later renders send JSON again
            // only after something sets IsUpdate to a non-zero value.
            if (info.Flag != 0 || control.RenderHlp.CtrPtr == IntPtr.Zero)
            {
                // The appended "\0" ends the buffer as a C string.
                json = Encoding.UTF8.GetBytes(control.ToJson() + "\0"); //json:是指向的是托管内存，渲染完会被CLR收回．
            }

            // GetHdc locks the Graphics object, so it cannot be drawn on until ReleaseHdc runs.
            // BeginRender and EndRender bracket the native draw.
            IntPtr hDC = graphics.GetHdc();
            BeginRender(hDC ,info.Zoom);
            control.RenderHlp.CtrPtr = ControlRenderEx(hDC, control.RenderHlp.CtrPtr, info, control.CtrlType, json);
            EndRender(hDC);

            graphics.ReleaseHdc();
            // Cleared after the render, so the next call skips serialization until the control is
            // flagged again.
            control.RenderHlp.IsUpdate = (char)0; //只能成功更新一次
        }

        /// <summary>
        /// Draws straight onto a device context the caller supplies, at a fixed zoom of 1.0. When
        /// no update is needed, it sends a one-byte zero array instead of null.
        /// </summary>
        public static void Render(IntPtr hdc, BaseSelectedControl control)
        {
            if (control.IsHide) return;
            if (resApi == null)
                InitRender();

            float zoom = 1.0f;
            String ctrlType = control.GetType().Name;

            DrawHelper.RenderInfo info = new DrawHelper.RenderInfo
            {
                Zoom = zoom,
                X = control.Position.X,
                Y = control.Position.Y,
                Height = control.Size.Height,
                Width = control.Size.Width,
                Flag = control.RenderHlp.IsUpdate
            };
            try
            {
                // Keeps the GC in low-latency mode during the native call. The finally block sets
                // Interactive again even if the render throws.
                System.Runtime.GCSettings.LatencyMode = System.Runtime.GCLatencyMode.LowLatency;
                byte[] jbytes = new byte[1];
                if (info.Flag != 0 || control.RenderHlp.CtrPtr == IntPtr.Zero)
                {
                    jbytes = Encoding.UTF8.GetBytes(control.ToJson() + "\0");
                }
                // If the render throws, the error and the control's JSON are logged and CtrPtr
                // keeps its old value. IsUpdate is still cleared afterwards.
                try
                {
                    control.RenderHlp.CtrPtr = ControlRenderEx(hdc, control.RenderHlp.CtrPtr, info, control.CtrlType, jbytes);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.ToString() + "\r\n" + control.ToJson());
                }
                control.RenderHlp.IsUpdate = (char)0; //只能成功更新一次
            }
            finally
            {
                System.Runtime.GCSettings.LatencyMode = System.Runtime.GCLatencyMode.Interactive;
            }
        }

        /// <summary>
        /// Returns 0 for empty text, an empty font or a non-positive size before any native call is
        /// made. The native width is rounded with Math.Round's default banker's rounding, so 10.5
        /// becomes 10 and 11.5 becomes 12.
        /// </summary>
        public static int GetWidth(Graphics graphics, String text, String font, float size)
        {
            if (String.IsNullOrEmpty(text) ||
                String.IsNullOrEmpty(font) ||
                size <= 0)
                return 0;
            if (resApi == null) 
                InitRender();
            IntPtr hDC = graphics.GetHdc();

            double width = HmiRenderHelper.GetStringWidth(hDC, Encoding.UTF8.GetBytes(font), GetSize(size), Encoding.UTF8.GetBytes(text));
            graphics.ReleaseHdc(hDC);
            return (int)Math.Round(width, 0);
        }
        /// <summary>
        /// A point size goes through PtToPx and is then truncated. A pixel size is truncated
        /// directly, so 12.7 becomes 12.
        /// </summary>
        private static int GetSize(float size)
        {
            if (UIHelper.Ins.Project.Info.FontUnit == (int)HMIProjectFontUnitEnum.Pt)
            {
                return (int)ConvertHelper.PtToPx(size);
            }
            return (int)size;
        }
        /// <summary>
        /// Uses the same guards, lazy initialization and size conversion as GetWidth, but measures
        /// only the font, not any text.
        /// </summary>
        public static int GetHeight(Graphics graphics, String font, float size)
        {
            if (String.IsNullOrEmpty(font) ||
               size <= 0)
                return 0;

            if (resApi == null) InitRender();
            IntPtr hDC = graphics.GetHdc();

            int height = HmiRenderHelper.GetStringHeight(hDC, Encoding.UTF8.GetBytes(font), GetSize(size));
            graphics.ReleaseHdc(hDC);
            return height;
        }

        /// <summary>
        /// A COLORREF holds red in bits 0 to 7, green in bits 8 to 15 and blue in bits 16 to 23.
        /// For 0x00336699, red is 0x99, green is 0x66 and blue is 0x33.
        /// </summary>
        public static byte GetRValue(uint rgb)
        {
            return (byte)rgb;
        }

        public static byte GetGValue(uint rgb)
        {
            return (byte)(rgb >> 8);
        }

        public static byte GetBValue(uint rgb)
        {
            return (byte)(rgb >> 16);
        }
    }
}
