/*
 * Collects the relative paths of the files under a folder tree into one shared, lazily created
 * HMIResource instance. LoadLibraryImages walks the tree recursively and appends to
 * ResourceFilePathes. The list is never cleared here, so loading the same folder twice lists its
 * files twice.
 */
using System.Collections.Generic;
using System.IO;
using Hmi.BaseTool;

namespace Hmi.API
{
    public class HMIResource
    {
        /// <summary>
        /// Created on the first read of Ins; every later read returns the same object.
        /// </summary>
        static HMIResource ins;

        List<string> resourceFilePathes = new List<string>();

        public List<string> ResourceFilePathes
        {
            get { return resourceFilePathes; }
            set { resourceFilePathes = value; }
        }

        public static HMIResource Ins
        {
            get
            {
                if (ins == null)
                {
                    ins = new HMIResource();
                }
                return ins;
            }
        }
        /// <summary>
        /// 加载资源文件中的图片
        /// </summary>
        /// <param name="path"></param>
        public void LoadLibraryImages(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                LoggingService.Error($"文件夹为空或不存在[{path}]");
                return;
            }
            System.IO.DirectoryInfo splDirectory = new System.IO.DirectoryInfo(path);
            //是否存在
            if (!splDirectory.Exists)
            {
                LoggingService.Error($"文件夹为空或不存在[{path}]");
                return;
            }
            // Subfolders are walked before this folder's own files, so for a folder A with a
            // subfolder B, the files of B come before those of A.
            var subScrDirPath = splDirectory.GetDirectories();
            if (subScrDirPath.Length > 0)
            {
                foreach (var item in subScrDirPath)
                {
                    LoadLibraryImages(item.FullName);
                }
            }
            var files = splDirectory.GetFiles(".", SearchOption.TopDirectoryOnly);
            if (files.Length > 0)
            {
                foreach (var item in files)
                {
                    // Each entry is whatever PathHelper.GetRelativePath returns for the file's
                    // full path.
                    ResourceFilePathes.Add(PathHelper.GetRelativePath(item.FullName));
                }
            }
        }
    }
}
