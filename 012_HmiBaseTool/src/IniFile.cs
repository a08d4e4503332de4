/*
 * Holds INI content in memory: an IniSection owns named IniProperty entries, each with a value and
 * a comment. Set adds or overwrites an entry, Get returns the raw string or a converted value, and
 * RemoveProperty drops one. Properties hands out a fresh array of the same entry objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms.Design;
using System.Runtime.CompilerServices;

namespace Hmi.BaseTool
{
    /// <summary>
    /// INI属性类
    /// </summary>
    public class IniProperty
    {
        private string _name;
        private string _value;
        private string _comment;

        /// <summary>
        /// 属性名
        /// </summary>
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _name = value; }
        }

        /// <summary>
        /// 属性值
        /// </summary>
        public string Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _value = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _comment; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _comment = value; }
        }
    }

    /// <summary>
    /// INI段类
    /// </summary>
    public class IniSection
    {
        /// <summary>
        /// Keys use the default string comparer, which is case-sensitive, so "Port" and "port" are
        /// two separate properties.
        /// </summary>
        private readonly IDictionary<string, IniProperty> _properties;
        private string _name;
        private string _comment;

        /// <summary>
        /// 段名
        /// </summary>
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _name = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _comment; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _comment = value; }
        }

        /// <summary>
        /// 获取段下的属性
        /// </summary>
        public IniProperty[] Properties
        {
            // Each call builds a new array; adding to or removing from it does not change the
            // section, but its elements are the live entries, so editing one is seen by the
            // section.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _properties.Values.ToArray(); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IniSection(string name)
        {
            _name = name;
            _properties = new Dictionary<string, IniProperty>();
        }

        /// <summary>
        /// 获取属性的值
        /// </summary>
        /// <param name="name">属性名</param>
        /// <returns>属性值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Get(string name)
        {
            // A missing name gives null, which sets it apart from a present but empty value; a
            // null name throws from the dictionary.
            if (_properties.ContainsKey(name))
                return _properties[name].Value;
            return null;
        }

        /// <summary>
        /// 获取属性的值
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="name">属性名</param>
        /// <returns>在属性值的基础上进行指定类型的转换，转换失败则返回默认值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Get<T>(string name)
        {
            try
            {
                // `Convert.ChangeType` parses with the current culture; with value "8080",
                // `Get<int>` gives 8080, while "abc" throws FormatException, which the catch
                // swallows.
                if (_properties.ContainsKey(name))
                    return (T)Convert.ChangeType(_properties[name].Value, typeof(T));
            }
            catch { /* 忽略转换异常，返回空值 */ }
            // A missing name and a failed conversion both end here, so `Get<int>` returning 0
            // cannot tell absent from "0".
            return default(T);
        }

        /// <summary>
        /// 添加属性
        /// </summary>
        /// <param name="name">属性名</param>
        /// <param name="value">属性值</param>
        /// <param name="comment">备注</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set(string name, string value, string comment = null)
        {
            // Null, empty and whitespace-only names are rejected; a null value is accepted and
            // stored.
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException("name");

            // An existing entry is updated in place, so arrays taken earlier from Properties see
            // the new value.
            if (_properties.ContainsKey(name))
            {
                _properties[name].Value = value;
                // The comment is always overwritten, so calling without one clears any earlier
                // comment.
                _properties[name].Comment = comment;
            }
            else
            {
                // A new entry keeps the name exactly as passed, which is also its key.
                _properties[name] = new IniProperty
                {
                    Name = name,
                    Value = value,
                    Comment = comment
                };
            }
        }

        /// <summary>
        /// Follows the same steps as Set: the same name check, in-place update and insertion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetWithEmpty(string name, string value, string comment = null)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException("name");

            if (_properties.ContainsKey(name))
            {
                _properties[name].Value = value;
                _properties[name].Comment = comment;
            }
            else
            {
                _properties[name] = new IniProperty
                {
                    Name = name,
                    Value = value,
                    Comment = comment
                };
            }
        }

        /// <summary>
        /// 从段中移除属性
        /// </summary>
        /// <param name="propertyName">属性名</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveProperty(string propertyName)
        {
            // Removing a name that is not present does nothing.
            if (_properties.ContainsKey(propertyName))
                _properties.Remove(propertyName);
        }
    }
}
