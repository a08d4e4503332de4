/*
 * Converts between structs and their marshalled byte layout through an unmanaged buffer from
 * AllocHGlobal, which is freed in a finally block. StructToBytes sizes the buffer with
 * Marshal.SizeOf of the instance. BytesToStuct returns default(T) when the input is null or
 * shorter than SizeOf(T), and it ignores any extra bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Hmi.Link.V2.Utility {
    public class LinkHelper {
        public static byte[] StructToBytes(Object structObj) {
            int size = Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try {
                // false because the buffer is freshly allocated, so there is no earlier content to
                // free.
                Marshal.StructureToPtr(structObj, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            } finally {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }

        public static T BytesToStuct<T>(byte[] bytes) {
            int size = Marshal.SizeOf(typeof(T));
            if (bytes == null || bytes.Length < size) {
                return default(T);
            }
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try {
                Marshal.Copy(bytes, 0, ptr, size);
                return (T)Marshal.PtrToStructure(ptr, typeof(T));
            } finally {
                Marshal.FreeHGlobal(ptr);
            }
        }


    }
}
