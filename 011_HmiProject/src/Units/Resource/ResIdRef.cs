/*
 * A reference to a project resource that saves only the resource's key, while the live item is set
 * in memory and never written to JSON. Setting Item also sets the key, but setting KeyVal alone
 * leaves Item unchanged, so the two can differ until a caller resolves the key. ResId carries a
 * number used when compiling.
 */
using Newtonsoft.Json;
using System;

namespace Hmi.Project.Units.Resource
{
    /// <summary>
    /// 对工程资源的引用：保存资源的键，载入后 Item 指向工程中的资源
    /// </summary>
    [Serializable]
    public class ResIdRef
    {
        /// <summary>
        /// Never null, because the KeyVal setter and the Item setter both store an empty string in
        /// place of null; IsEmpty and IsEqual rely on this.
        /// </summary>
        private string keyVal = string.Empty;

        /// <summary>
        /// Not saved in the project (JSON), but kept by the dialogs' deep copies.
        /// </summary>
        private ProjectResourceItem item;

        public ResIdRef()
        {
        }

        public ResIdRef(ProjectResourceItem item)
        {
            Item = item;
        }

        /// <summary>
        /// count 个空引用
        /// </summary>
        public static ResIdRef[] New(int count)
        {
            // Each slot gets its own instance, so changing one reference does not affect another;
            // a count of 0 gives an empty array.
            var refs = new ResIdRef[count];
            for (int i = 0; i < count; i++)
            {
                refs[i] = new ResIdRef();
            }
            return refs;
        }

        public static ResIdRef New()
        {
            return new ResIdRef();
        }

        public string KeyVal
        {
            get { return keyVal; }
            set { keyVal = value ?? string.Empty; }
        }

        [JsonIgnore]
        public ProjectResourceItem Item
        {
            get { return item; }
            set
            {
                item = value;
                // A null item also clears the key, which is how Clear empties the reference.
                keyVal = value == null ? string.Empty : value.Key;
            }
        }

        /// <summary>
        /// 资源编号，编译时用
        /// </summary>
        public int ResId;

        [JsonIgnore]
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(keyVal); }
        }

        public void Clear()
        {
            Item = null;
        }

        public bool IsEqual(ResIdRef other)
        {
            // Compares keys only: two empty references are equal, and a null other is never equal.
            return other != null && other.KeyVal == KeyVal;
        }
    }
}
