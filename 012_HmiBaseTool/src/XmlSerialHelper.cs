/*
 * Fills objects from XML by reflection, matching public property names to XML names. For each
 * property, LoadEntity first takes an attribute of the same name, then, for properties marked
 * SerialXmlElementEx, the texts of nested elements. At the first property with neither, it hands
 * off to LoadEntitySub, which fills generic list properties from child elements by calling
 * LoadArray, and through it LoadEntity, for each element type. SetValue does every assignment and
 * converts text to the property type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Hmi.BaseTool
{
    public static partial class XmlSerialHelper
    {
        /// <summary>
        /// 序列化node节点到实体类
        /// </summary>
        /// <returns></returns>
        public static List<T> LoadEntity<T>(XmlNodeList nodeList) where T : new()
        {
            if (null == nodeList) return new List<T>();
            List<T> entities = new List<T>();
            foreach (XmlNode node in nodeList)
            {
                T entity = new T();
                PropertyInfo[] attrs = typeof(T).GetProperties();
                LoadEntity(node, attrs, ref entity);
                entities.Add(entity);
            }
            return entities;
        }

        public static void LoadEntity<T>(XmlNode node, PropertyInfo[] attrs, ref T t)
        {
            foreach (var prop in attrs)
            {
                //第一步先从属性获取
                XmlAttribute attr = node.Attributes[prop.Name];
                if (null != attr)
                {
                    SetValue(ref t, prop.Name, attr.Value);
                    continue;
                }

                SerialXmlElementEx xmlElementEx = prop.GetCustomAttribute<SerialXmlElementEx>();
                if (null != xmlElementEx)
                {
                    // The path joins the two element names, e.g. "Items/Item". Empty texts are
                    // skipped and the collected List<string> is assigned as is, so the property
                    // must accept one.
                    var xmlNodeList = node.SelectNodes(xmlElementEx.ElementArrayNode + '/' + xmlElementEx.ElementNode);
                    if (null == xmlNodeList) continue;
                    List<string> values = new List<string>();
                    foreach (XmlNode xmlNode in xmlNodeList)
                    {
                        if (string.IsNullOrEmpty(xmlNode.InnerText)) continue;
                        values.Add(xmlNode.InnerText);
                    }

                    SetValue(ref t, prop.Name, values);
                    continue;
                }
                //直接找节点序列化
                LoadEntitySub(node, attrs, ref t);
                // After the first property with no attribute and no SerialXmlElementEx,
                // LoadEntitySub scans all non-string properties and the loop ends. Later
                // properties are then not read from attributes, so the order GetProperties returns
                // decides this.
                break;
            }
        }

        /// <summary>
        /// 序列化子节点
        /// </summary>
        /// <returns></returns>
        private static void LoadEntitySub<T>(XmlNode node, PropertyInfo[] attrs, ref T t)
        {
            // The attrs argument is replaced here: every non-string property of T is scanned.
            attrs = typeof(T).GetProperties().Where(x => !x.PropertyType.Name.Equals(nameof(String))).ToArray();
            foreach (var propertyInfo in attrs)
            {
                var xmlNodeList = node.SelectNodes(propertyInfo.Name);
                if (null == xmlNodeList) continue;
                // Only generic types pass, and their first type argument is the element type, e.g.
                // a List<Point> property named Points loads each child <Points> element as a
                // Point; an int property is skipped.
                var targetType = propertyInfo.PropertyType.GenericTypeArguments.FirstOrDefault();
                if (null == targetType) continue;
                // LoadArray is called through reflection because the element type is known only at
                // run time.
                var method = typeof(XmlSerialHelper).GetMethod(nameof(LoadArray));
                var newMethod = method.MakeGenericMethod(targetType);
                var tList = newMethod.Invoke(null, new object[] { xmlNodeList });
                SetValue(ref t, propertyInfo.Name, tList);
            }
        }

        /// <summary>
        /// 用户自定义类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="nodeList"></param>
        /// <param name="subName"></param>
        /// <returns></returns>
        public static List<T> LoadUserDef<T, T1>(XmlNodeList nodeList, string subName) where T : new() where T1 : new()
        {
            var mrList = new List<T>();
            if (null == nodeList)
                return mrList;
            foreach (XmlNode node in nodeList)
            {
                T entity = new T();
                foreach (PropertyInfo property in typeof(T).GetProperties())
                {
                    // Only the property named subName is filled, as a List<T1> from its same-named
                    // child elements; all other properties keep their defaults.
                    if (property.Name != subName) continue;
                    var xmlNodeList = node.SelectNodes(property.Name);
                    if (null == xmlNodeList)
                        continue;
                    var tList = LoadArray<T1>(xmlNodeList);
                    SetValue(ref entity, property.Name, tList);
                }

                mrList.Add(entity);
            }

            return mrList;
        }

        /// <summary>
        /// 数组类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="nodeList"></param>
        /// <returns></returns>
        public static List<T> LoadArray<T>(XmlNodeList nodeList) where T : new()
        {
            if (null == nodeList) return new List<T>();
            List<T> entities = new List<T>();
            foreach (XmlNode node in nodeList)
            {
                T entity = new T();
                PropertyInfo[] attrs = typeof(T).GetProperties();
                LoadEntity(node, attrs, ref entity);
                entities.Add(entity);
            }

            return entities;
        }

        /// <summary>
        /// Sets the named property of t, converting a text value to the property's type.
        /// </summary>
        private static void SetValue<T>(ref T t, string name, object value)
        {
            var prop = typeof(T).GetProperty(name);
            if (prop == null || !prop.CanWrite) return;
            var type = prop.PropertyType;
            // Text is converted to the property type, e.g. "3" to the int 3, or a member name to
            // that enum member.
            if (value is string text && type != typeof(string))
                value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type);
            // Setting the property on a boxed copy and unboxing it back makes the change reach t
            // even when T is a struct; this is why t is passed by ref.
            object boxed = t;
            prop.SetValue(boxed, value);
            t = (T)boxed;
        }
    }
}
