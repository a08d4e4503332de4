/*
 * Serializable data item with no members beyond its empty constructor.
 */
using Newtonsoft.Json;
using System;

namespace Hmi.Project.DataTables
{
    [Serializable]
    public class SampleItem
    {
        #region 构造
        public SampleItem()
        {
        }
        #endregion 构造
    }
}
