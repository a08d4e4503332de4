/*
 * Serializable record that carries one shape together with the data kept alongside it: a map of
 * associated files, device entries, the editing process id, the open project's UUID, one keyed
 * data sample, a font size and a version. The constructor stores the shape and stamps the version
 * from GlobalValue.GetVersion at the moment the copy is made; every other member starts at its
 * default and is filled in through its property afterwards. ShapesCopyClass reads DataSamples from
 * each instance to build its merged sample table.
 */
using System;
using System.Collections.Generic;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Tool;
using Hmi.OBVITEC.Core.Comm;

namespace Hmi.OBVITEC.Core.Comm
{
	/// <summary>
	///  关联文件
	/// </summary>
	[Serializable]
	public class ShapeCopyClass
	{
        private BaseShape baseShape;

        public BaseShape BaseShape
		{
			get { return baseShape; }
			set { baseShape = value; }
		}

        /// <summary>
        /// Starts as an empty dictionary, but the setter accepts any value, including null.
        /// </summary>
        private Dictionary<string, object> originalFiles = new Dictionary<string, object>();

        public Dictionary<string, object> OriginalFiles
		{
			get { return originalFiles; }
			set { originalFiles = value; }
		}

        /// <summary>
        /// 控件上存储的设备信息
        /// </summary>
        public Dictionary<int, string> UsedDevices { get; set; } = new Dictionary<int,string>();

        /// <summary>
        /// 编辑进程Id
        /// </summary>
        private int processId;

        public int ProcessId
		{
			get { return processId; }
			set { processId = value; }
		}

        /// <summary>
        /// 当前工程UUID
        /// </summary>
        private string openProjectUUid;

        public string OpenProjectUUid
		{
			get { return openProjectUUid; }
			set { openProjectUUid = value; }
		}

        /// <summary>
        /// 数据样本
        /// </summary>
        private KeyValuePair<string, object> dataSamples;
        /// <summary>
        /// 数据样本
        /// </summary>
        public KeyValuePair<string, object> DataSamples
		{
			// An unset sample stays default(KeyValuePair), with a null key and a null value;
			// ShapesCopyClass treats exactly that value as "no sample" and skips it.
			get { return dataSamples; }
			set { dataSamples = value; }
		}

        /// <summary>
        /// 文本matrix的字号
        /// </summary>
        public int FontUnit { get; set; }

        private Version version;

        /// <summary>
        /// 控件版本
        /// </summary>
        public Version Version
		{
			get { return version; }
			set { version = value; }
		}

        public ShapeCopyClass(BaseShape baseShape)
		{
            this.BaseShape = baseShape;
            // The version is taken here rather than left to callers, so each copy records the
            // version current when it was created.
            this.Version = GlobalValue.GetVersion;
        }

	}
}
