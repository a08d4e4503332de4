/*
 * Base for project parts that are each stored as one JSON file, with a version number and an
 * ordered list of JSON filters. Save turns the object into JSON with ToJson, which derived classes
 * override, runs the text through the filters in the order they were added and writes the file.
 * Load reads the file, undoes the filters in reverse order and builds the object with FromJson.
 */
using Hmi.BaseTool;
using System;
using System.Collections.Generic;

namespace Hmi.Project.VerConvert
{
    [Serializable]
    public abstract class BaseProjectGroup
    {
        public BaseProjectGroup(int ver)
        {
            this.Ver = ver;
        }

        private List<IJsonFilter> filters = new List<IJsonFilter>();

        /// <summary>
        /// Set from the constructor argument; as a public field it goes into the serialized output.
        /// </summary>
        public int Ver;

        public void AddFilter(IJsonFilter filter)
        {
            filters.Add(filter);
        }

        /// <summary>
        /// A write failure returns false. An empty ToJson result skips the filters and is still
        /// written.
        /// </summary>
        public virtual bool Save(string path)
        {
            var json = ToJson();
            if (!string.IsNullOrEmpty(json))
            {
                foreach (var filter in filters)
                {
                    json = filter.WriteFilter(json);
                }
            }

            try
            {
                FileTools.SaveFileByString(json, path);
            }
            catch (Exception)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// A read failure leaves json null and an empty file leaves it empty; in either case
        /// FromJson returns null.
        /// </summary>
        public T Load<T>(string path) where T : class
        {
            string json = null;
            try
            {
                json = FileTools.ReadStringFile(path);
            }
            catch (Exception)
            {
                json = null;
            }

            if (!string.IsNullOrEmpty(json))
            {
                // Filters run in reverse here. With filters A then B, text saved as B(A(json)) is
                // read back by applying B's ReadFilter first, then A's.
                for (var i = filters.Count - 1; i >= 0; i--)
                {
                    var filter = filters[i];
                    json = filter.ReadFilter(json);
                }
            }
            
            return FromJson<T>(json);
        }

        public static T FromJson<T>(string json) where T : class
        {
            return FromJson(json, typeof(T)) as T;
        }

        public static object FromJson(string json, Type tp)
        {
            if (string.IsNullOrEmpty(json)) return null;

            return null;
        }

        public virtual string ToJson()
        {
           
            return "";
        }

    }
}
