/*
 * Groups a list of ShapeCopyClass items with the editing process id and project UUID, and gathers
 * their data samples into one dictionary keyed by sample name. The list constructor assigns Shapes
 * first and then walks it, adding each shape's non-default DataSamples pair unless the key is
 * already present. The parameterless constructor leaves Shapes null and DataSimples empty.
 */
using Hmi.BaseTool.Json;
using Hmi.OBVITEC.Core.Shape;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Hmi.OBVITEC.Core.Comm
{
	/// <summary>
	/// 关联图形配置
	/// </summary>
	[Serializable]
	public class ShapesCopyClass
	{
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
        /// 这个property不能使用自动属性，
        /// 由于shapes的一个属性值为xlist类型，会报错，因此重写set和get方法回避问题
        /// </summary>
        private List<ShapeCopyClass> shapes;
        /// <summary>
        /// Newtonsoft.Json uses ArrayConvertrer for this property instead of its default list
        /// handling.
        /// </summary>
        [JsonConverter(typeof(ArrayConvertrer))]
        public List<ShapeCopyClass> Shapes
		{
			get { return shapes; }
			set { shapes = value; }
		}

        private Dictionary<string, object> dataSimples = new Dictionary<string, object>();

        public Dictionary<string, object> DataSimples
		{
			get { return dataSimples; }
			set { dataSimples = value; }
		}

        public ShapesCopyClass()
		{

        }

        public ShapesCopyClass(List<ShapeCopyClass> shapes)
		{
            Shapes = shapes;
            // A null list is stored in Shapes and then makes this foreach throw
            // NullReferenceException.
            foreach (var item in shapes)
			{
                // Shapes whose sample was never set compare equal to the default pair and
                // contribute nothing.
                if (!item.DataSamples.Equals(default(KeyValuePair<string, object>)))
				{
					// The first shape with a given key wins: samples ("A", 1) then ("A", 2) leave
					// DataSimples["A"] = 1.
					if (!dataSimples.ContainsKey(item.DataSamples.Key))
					{
                        DataSimples.Add(item.DataSamples.Key, item.DataSamples.Value);
					}

				}
			}
		}
	}
}
