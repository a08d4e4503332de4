using System;
using System.Runtime.InteropServices.ComTypes;

namespace Hmi.Link.V2.Utility {
    /// <summary>
    /// Static conversions between structure instances and byte arrays.
    /// </summary>
    public class LinkHelper {
        public static byte[] StructToBytes(Object structObj) {
            return null;
        }

        public static T BytesToStuct<T>(byte[] bytes) {
            return default(T);
        }


    }
}
