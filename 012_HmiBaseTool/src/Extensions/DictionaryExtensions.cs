using System.Collections.Generic;

namespace Hmi.BaseTool
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// The key's value, added first as value when the key is missing.
        /// </summary>
        public static TValue CreateNewOrUpdateExisting<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key, TValue value)
        {
            if (!dic.TryGetValue(key, out var existing)) dic[key] = existing = value;
            return existing;
        }
    }
}
