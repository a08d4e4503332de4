/*
 * Implements the resource callbacks the native renderer calls to fetch images, bitmap data and
 * localized strings from the current project. For an image lookup, the key is a decimal string
 * holding a GCHandle pointer, which is turned back into a ProjectResourceItem. Bitmap bytes are
 * pinned through PinData, and each pin stays in a per-key dictionary so the returned address
 * outlives the call. String lookups read the label and status tables and write into a caller
 * buffer through ConvertHelper; a matching length function reports the byte size for the same
 * checks. Index-based and reserved entry points throw NotSupportedException.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.DataTables;
using Hmi.Project.Units.Resource;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Hmi.UI
{
    public class RenderResourceApiImpl : HmiRenderHelper.IResourceApi
    {
        /// <summary>
        /// The project is read from UIHelper.Ins.Project on every access, so each lookup uses
        /// whichever project is current when the renderer calls.
        /// </summary>
        private HMIProject prj => UIHelper.Ins.Project;

        // Bitmap data handed to the native renderer stays pinned, one buffer per key.
        private readonly Dictionary<string, GCHandle> pinnedDatas = new Dictionary<string, GCHandle>();

        /// <summary>
        /// Returns the pinned address for a key's buffer. If the key already pins the same array,
        /// that handle is reused; if it pins a different one, the old handle is freed and replaced.
        /// A key's earlier buffer is released only when that key is requested again.
        /// </summary>
        private IntPtr PinData(string key, byte[] datas)
        {
            // An empty array is neither pinned nor stored, and any existing entry for the key is
            // left as it is.
            if (datas.Length == 0) return IntPtr.Zero;
            // The lock covers the lookup, the free and the store together, so two callers cannot
            // interleave between freeing a handle and storing its replacement.
            lock (pinnedDatas)
            {
                if (pinnedDatas.TryGetValue(key, out var old))
                {
                    if (ReferenceEquals(old.Target, datas)) return old.AddrOfPinnedObject();
                    // The old handle must be freed before its entry is overwritten; once the entry
                    // is replaced, nothing would remain to free it with.
                    old.Free();
                }
                GCHandle h = GCHandle.Alloc(datas, GCHandleType.Pinned);
                pinnedDatas[key] = h;
                return h.AddrOfPinnedObject();
            }
        }
        public IntPtr GetFileByIdxFunc(int idx, ref HmiRenderHelper.FileInfo fileInfo)
        {
            throw new NotSupportedException();
        }

        public IntPtr GetFileByNameFunc(string name, ref HmiRenderHelper.FileInfo fileInfo)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Resolves a key such as "123456" with GCHandle.FromIntPtr and returns the item's
        /// ImagePtr. An empty or non-numeric key is logged and gives IntPtr.Zero, while "0" gives
        /// IntPtr.Zero without logging.
        /// </summary>
        public IntPtr GetImageByKeyFunc(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                Hmi.BaseTool.LoggingService.Error($"{key}地址为空");
                return IntPtr.Zero;
            }
            if (long.TryParse(key,out var li))
            {
                
                if (li == 0) return IntPtr.Zero;
                GCHandle gc = GCHandle.FromIntPtr(new IntPtr(li));
                ProjectResourceItem pri = gc.Target as ProjectResourceItem;
                IntPtr intPtr = pri.ImagePtr;
                // A zero ImagePtr is logged but still returned to the caller.
                if (intPtr == IntPtr.Zero) LoggingService.Error($"地址{key}不可用");
                return intPtr;
            }
            else
            {
                LoggingService.Error($"地址{key}不可用");
                return IntPtr.Zero;
            }
        }

        public IntPtr GetImageFileByIdFunc(int idx, ref HmiRenderHelper.ImageInfo imgInfo)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uses the same key decoding as GetImageByKeyFunc, but only BmpProjectResourceItem yields
        /// data. For a bitmap, imgInfo gets its size, height, width and depth before the data is
        /// pinned. Other item types and non-numeric keys return IntPtr.Zero and leave imgInfo
        /// unchanged.
        /// </summary>
        public unsafe IntPtr GetImageFileByNameFunc(string key, ref HmiRenderHelper.ImageInfo imgInfo)
        {
            if (string.IsNullOrEmpty(key))
            {
                LoggingService.Error($"LINE48 地址为空");
                return IntPtr.Zero;
            }
            if (long.TryParse(key, out var li))
            {
                if (li == 0) return IntPtr.Zero;
                GCHandle gc = GCHandle.FromIntPtr(new IntPtr(li));
                ProjectResourceItem pri = gc.Target as ProjectResourceItem;
                if (pri is BmpProjectResourceItem)
                {
                    BmpProjectResourceItem bmp = pri as BmpProjectResourceItem;
                    byte[] datas = bmp.GetData("");
                    // The size is the byte count of the raw data, or 0 when GetData returns null;
                    // the dimensions are still filled in that case.
                    imgInfo.size = datas == null ? 0 : datas.Length;
                    imgInfo.h = bmp.Height;
                    imgInfo.w = bmp.Width;
                    imgInfo.dep = bmp.Dep;
                    if (datas != null)
                    {
                        // The pin is keyed by the handle string, so repeated requests for one
                        // resource reuse its pin. An empty array returns IntPtr.Zero even though
                        // imgInfo is already filled.
                        return PinData(key, datas);
                    }
                }               
                //返回
                return IntPtr.Zero;
            }
            else
                return IntPtr.Zero;
        }

        /// <summary>
        /// 根据字符串ID获取字符串
        /// </summary>
        /// <param name="tableId">表格id</param>
        /// <param name="idx">索引</param>
        /// <param name="state">状态</param>
        /// <param name="lang">语言</param>
        /// <param name="text">存储结果的指针</param>
        public void GetStringByIdFunc(int tableId, int idx, int state, int lang, IntPtr text)
        {
            StringLabelItem item = prj.DataTables.StrLabelDT.Get(tableId, idx);

            // A missing row or an out-of-range language still writes an empty string, so the
            // caller's buffer is written on every path. For example, with three languages, lang 3
            // gives "".
            if (item == null || lang < 0 || lang >= item.Langs.Length)
            {
                ConvertHelper.BytesToIntPtr("", text);
                return;
            }

            var txt = item.Langs[lang];
            if (string.IsNullOrEmpty(txt))
            {
                ConvertHelper.BytesToIntPtr("", text);
                return;
            }

            ConvertHelper.BytesToIntPtr(txt, text);
        }

        /// <summary>
        /// Applies the same checks as GetStringByIdFunc so the reported length matches what would
        /// be written. An out-of-range request returns a literal 0, whereas empty text returns
        /// GetBytesLen("").
        /// </summary>
        public int GetStringLenByIdFunc(int tableId, int idx, int state, int lang)
        {
            StringLabelItem item = prj.DataTables.StrLabelDT.Get(tableId, idx);

            if (item == null || lang < 0 || lang >= item.Langs.Length)
            {
                return 0;
            }

            var txt = item.Langs[lang];
            if (string.IsNullOrEmpty(txt))
            {
                return ConvertHelper.GetBytesLen("");
            }

            return ConvertHelper.GetBytesLen(txt);
        }


        /// <summary>
        /// The label is a native pointer. Exactly 60 bytes are read, decoded as UTF-8 and cut at
        /// the first NUL to form the status-table key. The texts are indexed first by state and
        /// then by language.
        /// </summary>
        public void GetStringByNameFunc(IntPtr label, int state, int lang, IntPtr text)
        {
            var bs = new byte[60];
            // The copy always reads 60 bytes, so the label memory must have that many readable
            // bytes, and any name longer than 60 bytes is cut short.
            Marshal.Copy(label, bs, 0, 60);
            var key = Encoding.UTF8.GetString(bs).Split('\0')[0];
            StringStatusItem item = prj.DataTables.StrStatusDT.Get(key);
            // The state is checked against the number of state rows, and the language against that
            // state's own array, before either index is used.
            if (item == null || state < 0 || state >= item.Langs.Count || lang < 0 || lang >= item.Langs[state].Length)
            {
                ConvertHelper.BytesToIntPtr("", text);
                return;
            }
            var txt = item.Langs[state][lang];
            // Only null counts as missing here; an empty string passes straight through and gives
            // the same result.
            if (txt == null)
            {
                ConvertHelper.BytesToIntPtr("", text);
                return;
            }

            ConvertHelper.BytesToIntPtr(txt, text);
        }

        /// <summary>
        /// Decodes the key and applies the checks exactly as GetStringByNameFunc does. A miss
        /// returns GetBytesLen(""), unlike the id-based length function, which returns 0.
        /// </summary>
        public int GetStringLenByNameFunc(IntPtr label, int state, int lang)
        {
            var bs = new byte[60];
            Marshal.Copy(label, bs, 0, 60);
            var key = Encoding.UTF8.GetString(bs).Split('\0')[0];
            StringStatusItem item = prj.DataTables.StrStatusDT.Get(key);

            if (item == null || state < 0 || state >= item.Langs.Count || lang < 0 || lang >= item.Langs[state].Length)
            {
                return ConvertHelper.GetBytesLen("");
            }

            var txt = item.Langs[state][lang];
            if (txt == null)
            {
                return ConvertHelper.GetBytesLen("");
            }

            return ConvertHelper.GetBytesLen(txt);
        }

        /// <summary>
        /// The five reserved slots exist only to fill the interface, and each throws
        /// NotSupportedException.
        /// </summary>
        public void Reserved1()
        {
            throw new NotSupportedException();
        }

        public void Reserved2()
        {
            throw new NotSupportedException();
        }

        public void Reserved3()
        {
            throw new NotSupportedException();
        }

        public void Reserved4()
        {
            throw new NotSupportedException();
        }

        public void Reserved5()
        {
            throw new NotSupportedException();
        }
    }
}
