/*
 * Holds image colour depth, file format and compression mode as three enum properties, each
 * starting at None (0). PicDeep and PicFormat have only None, while PicCompressMod also offers
 * GZIP (1); the setters store any assigned value unchanged.
 */
using Hmi.BaseTool.Json;
using Hmi.Project.Units;
using Newtonsoft.Json;
using System;

namespace Hmi.Project.Modules.ResourcesConfig
{
    /// <summary>
    /// 图片配置信息
    /// </summary>
    [Serializable]
    public class PicConfig
    {
        public enum PicDeep
        {
            None = 0
        }

        public enum PicFormat
        {
            None = 0
        }

        public enum PicCompressMod
        {
            None = 0,
            GZIP = 1
        }

        private PicDeep deep = PicDeep.None;
        /// <summary>
        /// 图片色深
        /// </summary>
        public PicDeep Deep
        {
            get { return this.deep; }
            set { this.deep = value; }
        }

        private PicFormat format = PicFormat.None;
        /// <summary>
        /// 图片文件格式
        /// </summary>
        public PicFormat Format
        {
            get { return this.format; }
            set { this.format = value; }
        }

        private PicCompressMod compressMod = PicCompressMod.None;
        /// <summary>
        /// 图片压缩模式
        /// </summary>
        public PicCompressMod CompressMod
        {
            get { return this.compressMod; }
            set { this.compressMod = value; }
        }
    }
}
