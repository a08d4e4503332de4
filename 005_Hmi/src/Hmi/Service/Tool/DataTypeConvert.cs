/*
 * Copies items between BindingList and List in their original order; the items themselves are
 * shared, not cloned, and a null argument makes the foreach throw NullReferenceException.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Hmi.Service.Tool
{
    public class DataTypeConvert
    {
        public static List<T> BingToList<T>(BindingList<T> bindings)
        {
            List<T> lists = new List<T>();
            foreach (var item in bindings)
            {
                lists.Add(item);
            }
            return lists;
        }

        public static BindingList<T> ListToBingList<T>(List<T> lst)
        {
            BindingList<T> bind = new BindingList<T>();
            foreach (var item in lst)
            {
                bind.Add(item);
            }
            return bind;
        }
    }
}
