namespace Hmi.Project.DataTables
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 表示采集表
    /// </summary>
    [Serializable]
    public class SampleDT
    {
        /// <summary>
        /// Initializes a new instance of the SampleDT class
        /// </summary>
        public SampleDT()
        {
            // The list starts empty, so Add and Remove work at once. The public setter can still
            // replace it.
            SampleTB = new List<SampleItem>();
        }

        /// <summary>
        /// Gets or sets 采集表
        /// </summary>
        public List<SampleItem> SampleTB { get; set; }

        /// <summary>
        /// Get all labels of the collection
        /// </summary>
        /// <returns>采集标签列</returns>
        public List<SampleItem> Get()
        {
            return SampleTB;
        }

        /// <summary>
        /// Get the label
        /// </summary>
        /// <param name="tag">采集标签</param>
        /// <returns>the first label of the collection</returns>
        public SampleItem Get(string tag)
        {
            return SampleTB.Find(t => true);
        }

        /// <summary>
        /// Add label
        /// </summary>
        /// <param name="row">SampleItem object</param>
        public void Add(SampleItem row)
        {
            // Null rows are ignored. Duplicates are not checked.
            if (row == null)
            {
                return;
            }

            SampleTB.Add(row);
        }

        /// <summary>
        /// Remove label
        /// </summary>
        /// <param name="row">SampleItem object</param>
        public void Remove(SampleItem row)
        {
            if (row == null)
            {
                return;
            }

            // Removes only the first entry that List.Remove matches.
            SampleTB.Remove(row);
        }
    }
}
