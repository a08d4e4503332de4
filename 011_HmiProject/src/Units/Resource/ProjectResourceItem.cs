/*
 * Defines the project's resource entries: a base item with a unique key, the hash of its original
 * file and a type. Subclasses for bitmaps, SVG, animations, sound and video set Type in their
 * constructors. BmpProjectResourceItem.GetData decodes pixels on demand by looking up the file by
 * FileHash through the project's resource control. Clone gives a copy with a fresh key that still
 * points at the same file. The cached image pointer and the image size fields are excluded from
 * both binary and JSON serialization.
 */
using Hmi.Project.Enums;
using Newtonsoft.Json;
using System;

namespace Hmi.Project.Units.Resource
{
    /// <summary>
    /// 工程中的一个资源：键、类型与原始文件的哈希
    /// </summary>
    [Serializable]
    public class ProjectResourceItem
    {
        /// <summary>
        /// Each new instance gets a 32-hex-digit GUID (format N, no hyphens); loading from JSON
        /// overwrites it with the saved key.
        /// </summary>
        public string Key = Guid.NewGuid().ToString("N");
        public string FileHash = string.Empty;
        public ResType Type;

        /// <summary>
        /// 缓存的图像，资源改动后由 Invalid 清除
        /// </summary>
        [NonSerialized, JsonIgnore]
        public IntPtr ImagePtr;

        /// <summary>
        /// Returns FileHash as stored, which is empty until a file is assigned.
        /// </summary>
        public string GetHash()
        {
            return FileHash;
        }

        /// <summary>
        /// Only resets the cached pointer to IntPtr.Zero and frees nothing; because the method is
        /// virtual, subclasses may clear more.
        /// </summary>
        public virtual void Invalid()
        {
            ImagePtr = IntPtr.Zero;
        }

        /// <summary>
        /// 复制为一个新键的资源，引用同一原始文件
        /// </summary>
        public ProjectResourceItem Clone()
        {
            // Round-trips through JSON using the runtime type, so a subclass comes back as the
            // same subclass with its own copies of nested configs. JsonIgnore fields such as
            // ImagePtr come back at their defaults.
            var item = (ProjectResourceItem)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(this), GetType());
            // The serialized key was copied as well, so a new one is assigned here. FileHash is
            // kept, so both items refer to the same original file.
            item.Key = Guid.NewGuid().ToString("N");
            return item;
        }
    }

    [Serializable]
    public class BmpProjectResourceItem : ProjectResourceItem
    {
        public ResImageConfig ImageConfig;

        public BmpProjectResourceItem()
        {
            Type = ResType.ResPic_BMP;
        }

        /// <summary>
        /// Set only by GetData and never saved, so they read 0 after loading until GetData runs.
        /// </summary>
        [NonSerialized, JsonIgnore]
        public short Width, Height, Dep;

        /// <summary>
        /// 图片的像素（32 位 ARGB，逐行），并取得宽高与位深；无原始文件时为 null
        /// </summary>
        public byte[] GetData(string lang)
        {
            // Looks up the original file by hash through the project's singleton control.
            var file = Control.ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(FileHash);
            // Returns null when no file is stored under the hash or the file has no bytes; Width,
            // Height and Dep then keep their earlier values.
            if (file?.FileData == null) return null;
            using (var ms = new System.IO.MemoryStream(file.FileData))
            using (var bmp = new System.Drawing.Bitmap(ms))
            {
                // Dep is always 32 because the pixels below are locked as 32bpp ARGB, whatever the
                // source format.
                Width = (short)bmp.Width; Height = (short)bmp.Height; Dep = 32;
                var data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                // At 4 bytes per pixel, each row is Width × 4 bytes. For example, a 10×5 image
                // gives Stride 40 and a 200-byte array.
                var bytes = new byte[data.Stride * data.Height];
                System.Runtime.InteropServices.Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
                // Unlocked before the using blocks dispose the bitmap and stream; the copied array
                // no longer depends on either.
                bmp.UnlockBits(data);
                return bytes;
            }
        }
    }

    /// <summary>
    /// SVG 图片；与位图一样带显示配置
    /// </summary>
    [Serializable]
    public class SvgProjectResourceItem : BmpProjectResourceItem
    {
        /// <summary>
        /// Runs after the BmpProjectResourceItem constructor, so Type ends up as ResPic_SVG instead
        /// of ResPic_BMP.
        /// </summary>
        public SvgProjectResourceItem()
        {
            Type = ResType.ResPic_SVG;
        }
    }

    [Serializable]
    public class GifProjectResourceItem : BmpProjectResourceItem
    {
        public GifProjectResourceItem()
        {
            Type = ResType.ResPic_GIF;
        }

        /// <summary>
        /// Has no initializer, so it stays null until something assigns it.
        /// </summary>
        public GifConfig GifConfig;
    }

    [Serializable]
    public class WavProjectResourceItem : ProjectResourceItem
    {
        public WavProjectResourceItem()
        {
            Type = ResType.ResSound_WAV;
        }
    }

    [Serializable]
    public class MP4ProjectResourceItem : ProjectResourceItem
    {
        public MP4ProjectResourceItem()
        {
            Type = ResType.ResVideo_MP4;
        }
    }
}
