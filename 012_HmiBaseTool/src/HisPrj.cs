/*
 * Keeps recent project paths in a public serializable list and enumerates them as Item objects
 * made fresh on each pass, so setting an Item's Path leaves HisPrjPaths unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Hmi.BaseTool
{
    /// <summary>
    /// The projects opened lately, newest last.
    /// </summary>
    [Serializable]
    public class HisPrj : IEnumerable<HisPrj.Item>
    {
        public List<string> HisPrjPaths = new List<string>();

        public IEnumerator<Item> GetEnumerator()
        {
            foreach (var path in HisPrjPaths)
                yield return new Item { Path = path };
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public class Item
        {
            public string Path { get; set; }
        }
    }
}
