/*
 * Adding a resource reads or encodes its bytes and builds an OriginalFile. AddOriginalFile then
 * stores it or reuses a stored file with the same hash, and the new item points at it through
 * FileHash. Removing an item lowers that file's count and drops the file once no item uses it, so
 * items with identical content share one stored file. Hashes are upper-case hex.
 */
using Hmi.Project.Units.Resource;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Hmi.Project.DAO
{
    /// <summary>
    /// Data access over one ProjectResources: items keyed by Key, original files keyed by the MD5
    /// of their content. RefCount of a file is the number of items that use it.
    /// </summary>
    public class ProjectResourceDAO
    {
        /// <summary>
        /// Public and settable, so the DAO can be pointed at another ProjectResources later; every
        /// member acts on whatever it holds at the time.
        /// </summary>
        public ProjectResources SelectedProjectResources { get; set; }

        public ProjectResourceDAO(ProjectResources projectResources)
        {
            SelectedProjectResources = projectResources;
        }

        public ProjectResources GetProjectResources()
        {
            return SelectedProjectResources;
        }

        private static string GetHash(byte[] data)
        {
            using (var md5 = MD5.Create())
            {
                // 32 upper-case hex characters with the dashes removed; equal bytes always give
                // the same key.
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", string.Empty);
            }
        }

        private static byte[] ToBytes(Image img)
        {
            using (var ms = new MemoryStream())
            {
                // Re-encodes to PNG, so the hash covers the PNG bytes, not any file the image was
                // loaded from.
                img.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 原始文件对象（不加入工程，RefCount 为 0）
        /// </summary>
        public OriginalFile NewOriginalFile(byte[] data, string path)
        {
            // A null path is stored as an empty string; RefCount stays at its initial value until
            // AddOriginalFile.
            return new OriginalFile() { Hash = GetHash(data), FileData = data, Path = path ?? string.Empty };
        }

        public OriginalFile NewOriginalFile(string path)
        {
            // Reads the whole file into memory; a missing or unreadable file throws here.
            return NewOriginalFile(File.ReadAllBytes(path), path);
        }

        public OriginalFile NewOriginalFile(Image img)
        {
            // An in-memory image has no path, so it gets an empty one.
            return NewOriginalFile(ToBytes(img), null);
        }

        public OriginalFile GetOriginalFile(string hash)
        {
            OriginalFile file;
            // A null hash returns null instead of throwing from the dictionary.
            if (hash != null && SelectedProjectResources.OriginalFiles.TryGetValue(hash, out file))
            {
                return file;
            }
            return null;
        }

        /// <summary>
        /// 工程中已有同样内容的文件时引用数加一，否则加入
        /// </summary>
        public OriginalFile AddOriginalFile(OriginalFile file)
        {
            // Duplicates are detected by hash alone. The passed object is then dropped, so callers
            // must use the returned file.
            var existing = GetOriginalFile(file.Hash);
            if (existing == null)
            {
                existing = file;
                SelectedProjectResources.OriginalFiles.Add(file.Hash, file);
            }
            // Counts for both a new and a reused file; e.g. adding the same picture twice leaves
            // one file with RefCount 2.
            existing.RefCount += 1;
            return existing;
        }

        public void RemoveOriginalFile(string hash)
        {
            // Removes the file whatever its RefCount; items still holding this hash then find no
            // file.
            SelectedProjectResources.OriginalFiles.Remove(hash);
        }

        private static ProjectResourceItem NewItem(string path)
        {
            // Picks the item class by extension, ignoring case; e.g. "A.SVG" gives an SVG item.
            // Anything else, .png and .jpg included, becomes a BMP item.
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".svg": return new SvgProjectResourceItem();
                case ".gif": return new GifProjectResourceItem();
                case ".wav": return new WavProjectResourceItem();
                case ".mp4": return new MP4ProjectResourceItem();
                default: return new BmpProjectResourceItem();
            }
        }

        /// <summary>
        /// 把文件加为资源；文件不存在时为 null
        /// </summary>
        public ProjectResourceItem AddResourceItem(string path)
        {
            // An empty or missing path returns null without touching either dictionary.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            var file = AddOriginalFile(NewOriginalFile(path));
            var item = NewItem(path);
            // The stored file's hash equals the new file's, since files are merged only on equal
            // hashes.
            item.FileHash = file.Hash;
            SelectedProjectResources.Reses.Add(item.Key, item);
            return item;
        }

        /// <summary>
        /// 把图片（存为 PNG）加为资源
        /// </summary>
        public BmpProjectResourceItem AddResourceItem(Image img)
        {
            if (img == null)
            {
                return null;
            }
            var file = AddOriginalFile(NewOriginalFile(img));
            // Always a BMP item, whatever format the image had.
            var item = new BmpProjectResourceItem() { FileHash = file.Hash };
            SelectedProjectResources.Reses.Add(item.Key, item);
            return item;
        }

        /// <summary>
        /// 按键（或原始文件的哈希）移除资源；原始文件不再被引用时一并移除
        /// </summary>
        public void RemoveResourceItem(string keyOrHash)
        {
            if (string.IsNullOrEmpty(keyOrHash))
            {
                return;
            }
            // Looks for items with that key first; Reses is keyed by Key, so there is at most one.
            var items = SelectedProjectResources.Reses.Values.Where(t => t.Key == keyOrHash).ToList();
            if (items.Count == 0)
            {
                // Only when no key matches is the value taken as a file hash, and then only the
                // first item using it is removed; e.g. three items sharing a file leave two, with
                // RefCount 2.
                items = SelectedProjectResources.Reses.Values.Where(t => t.FileHash == keyOrHash).Take(1).ToList();
            }
            foreach (var item in items)
            {
                SelectedProjectResources.Reses.Remove(item.Key);
                var file = GetOriginalFile(item.FileHash);
                // The count is decremented before the test, so the file goes once it reaches 0 or
                // below. An item whose file is missing is simply skipped.
                if (file != null && --file.RefCount <= 0)
                {
                    SelectedProjectResources.OriginalFiles.Remove(file.Hash);
                }
            }
        }

        public ProjectResourceItem GetResourceItem(string key)
        {
            ProjectResourceItem item;
            // A null key gives null rather than throwing.
            if (key != null && SelectedProjectResources.Reses.TryGetValue(key, out item))
            {
                return item;
            }
            return null;
        }

        public ProjectResourceItem GetResourceItem(ResIdRef resIdRef)
        {
            // Resolves through the reference's KeyVal; a null reference gives null.
            return resIdRef == null ? null : GetResourceItem(resIdRef.KeyVal);
        }
    }
}
