using System.Collections.Generic;

namespace Hmi.Builder.Compile
{
    public class FileSizeMessage
    {
        List<SubFileSizeMessage> allFileSizes;//所有文件size，包括子集
        
        /// <summary>
        /// 所有文件size，包括子集
        /// </summary>
        internal List<SubFileSizeMessage> AllFileSizes
        {
            get => this.allFileSizes;
            set => this.allFileSizes = value;
        }

        /// <summary>
        /// Always 0. It ignores AllFileSizes.
        /// </summary>
        public double GetAllFileSizeMB()
        {
            return 0;
        }

    }

    public class SubFileSizeMessage
    {
        /// <summary>
        /// In megabytes, according to the field comment. BaseFileBuilder puts byte counts here.
        /// </summary>
        double size;//单位M
        string fileType;//文件类型，比如屏幕，变量，配方等

        /// <summary>
        /// 单位M
        /// </summary>
        public double Size
        {
            get => this.size;
            set => this.size = value;
        }

        /// <summary>
        /// 文件类型，比如屏幕，变量，配方等
        /// </summary>
        public string FileType
        {
            get => this.fileType;
            set => this.fileType = value;
        }

        /// <summary>
        /// Which builder made the files
        /// </summary>
        public SubBuilderTypeEnum SubBuilderType { get; set; }

        /// <summary>
        /// The errors and warnings of the builder
        /// </summary>
        public SubBuildMessages Data { get; set; } = new SubBuildMessages();
    }


}
