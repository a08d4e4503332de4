/*
 * Reflection helpers that write values into objects by member name. SetObjectAttributes walks
 * name/value pairs and calls SetObjectAttribute. SetObjectAttribute finds the member and hands the
 * value to ConvertTo for that member's type.
 */
using System;
using System.Reflection;

namespace Hmi.Project.Control
{
    /// <summary>
    /// Sets a member of a project object by name (a public property, or else a public field); the
    /// value is converted to the member's type where it differs.
    /// </summary>
    public static class ControlHelper
    {
        public static void SetObjectAttribute(object obj, string attributeName, object value)
        {
            // A null object or empty name is ignored silently, while an unknown name throws below.
            if (obj == null || string.IsNullOrEmpty(attributeName)) return;
            var type = obj.GetType();
            var property = type.GetProperty(attributeName, BindingFlags.Public | BindingFlags.Instance);
            // A read-only property falls through to the field lookup, and then to the exception if
            // no field has that name.
            if (property != null && property.CanWrite)
            {
                property.SetValue(obj, ConvertTo(value, property.PropertyType), null);
                return;
            }
            var field = type.GetField(attributeName, BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(obj, ConvertTo(value, field.FieldType));
                return;
            }
            throw new ArgumentException(type.Name + " has no member " + attributeName);
        }

        public static void SetObjectAttributes(object obj, string[] attributeNames, object[] values)
        {
            // Pairs names and values by index and stops at the shorter array, so extra names or
            // values are ignored. A member that throws leaves the earlier ones already set.
            for (int i = 0; i < attributeNames.Length && i < values.Length; i++)
            {
                SetObjectAttribute(obj, attributeNames[i], values[i]);
            }
        }

        private static object ConvertTo(object value, Type type)
        {
            // Null, and values already of the target type, pass through unchanged.
            if (value == null || type.IsInstanceOfType(value)) return value;
            // Enums are built from an integral value, e.g. 1 gives the member whose value is 1.
            // Enum.ToObject throws for a string.
            if (type.IsEnum) return Enum.ToObject(type, value);
            // Everything else goes through Convert.ChangeType, which needs IConvertible; e.g. the
            // string "12" becomes 12 for an int member.
            return Convert.ChangeType(value, type);
        }
    }
}
