/*
 * Converts between wire bytes and typed values. Protobuf messages are serialized with ToByteArray
 * and rebuilt by merging bytes into a fresh instance. Structs are copied through a temporary
 * unmanaged buffer sized by Marshal.SizeOf, which a finally block frees. It also joins two bytes
 * into a ushort, high byte first, and holds one shared TransactionIdHelper that any caller can
 * read or replace.
 */
using Google.Protobuf;
using System;
using System.Runtime.InteropServices;

namespace Hmi.Link
{
    /// <summary>
    /// 数据类帮助类
    /// 数据类的序列化和反序列化等等
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// One static instance is shared by every caller, and assigning the property replaces it
        /// for all of them.
        /// </summary>
        private static TransactionIdHelper transactionIdHelper = new TransactionIdHelper();

        public static TransactionIdHelper TransactionIdHelper
        {
            get { return transactionIdHelper; }
            set { transactionIdHelper = value; }
        }

        /// <summary>
        /// 将两个字节转换为一个无符号短整型数
        /// </summary>
        /// <param name="up">高字节</param>
        /// <param name="low">低字节</param>
        /// <returns>短整型数</returns>
        public static ushort BytesToUshort(byte up, byte low)
        {
            // The first byte becomes the high half, so up 0x12 and low 0x34 give 0x1234.
            return (ushort)((up << 8) | low);
        }

        /// <summary>  
        /// 将一个值序列化为byte[]  
        /// </summary>  
        /// <param name="message"></param>
        /// <returns></returns>  
        public static byte[] SerializeIMessage(IMessage  message)
        {
            return message.ToByteArray();
        }

        /// <summary>  
        /// 将byte[]反序列化  
        /// </summary>  
        /// <typeparam name="T">序列化前的类型</typeparam>  
        /// <param name="data">byte[]数据</param>  
        /// <returns></returns>  
        public static T DeserializeIMessage<T>(byte[] data) where T:IMessage ,new ()
        {
            T t = new T();
            // Merging into a new default instance means an empty array yields a message with every
            // field at its default.
            t.MergeFrom(data);//反序列化
            return t;
        }

        /// <summary>
        /// 将byte[]数据转化为对应的结构体
        /// 如 TestStruct d = ByteToStruct<TestStruct>(recvBytes);
        /// </summary>
        /// <typeparam name="T">结构体</typeparam>
        /// <returns></returns>
        public static T ByteToStruct<T>(byte[] DataBuff_) where T : struct
        {
            // Exactly SizeOf(T) bytes are copied from index 0, so DataBuff_ must hold at least
            // that many or Marshal.Copy throws; bytes past that size are ignored.
            Type type = typeof(T);

            //得到结构体占用空间大小，来自System.Runtime.InteropServices命名空间        
            int size = Marshal.SizeOf(type);

            //目标地址在内存中分配存储空间        
            IntPtr pIn = Marshal.AllocHGlobal(size);
            // The finally block frees the unmanaged buffer even when the copy or PtrToStructure
            // throws.
            try
            {
                //从托管对象中复制数据到非托管地址
                Marshal.Copy(DataBuff_, 0, pIn, size);

                //将数据从非托管地址编码转换到指定结构体类型的实例下，返回强类型的实例对象        
                return (T)Marshal.PtrToStructure(pIn, type);
            }
            finally
            {
                //释放内存空间        
                Marshal.FreeHGlobal(pIn);
            }
        }

        /// <summary>
        /// Reads a struct from an offset. The bytes from startindex to startindex+count must lie
        /// inside DataBuff_, and count must not exceed SizeOf(T), the size of the buffer they are
        /// copied into.
        /// </summary>
        public static T ByteToStruct<T>(byte[] DataBuff_, int startindex, int count) where T : struct
        {
            Type type = typeof(T);

            //得到结构体占用空间大小，来自System.Runtime.InteropServices命名空间        
            int size = Marshal.SizeOf(type);

            //目标地址在内存中分配存储空间        
            IntPtr pIn = Marshal.AllocHGlobal(size);
            try
            {
                //从托管对象中复制数据到非托管地址
                Marshal.Copy(DataBuff_, startindex, pIn, count);

                //将数据从非托管地址编码转换到指定结构体类型的实例下，返回强类型的实例对象        
                return (T)Marshal.PtrToStructure(pIn, type);
            }
            finally
            {
                //释放内存空间        
                Marshal.FreeHGlobal(pIn);
            }
        }

        /// <summary>
        /// This is the reverse of ByteToStruct. The result is always Marshal.SizeOf(structure)
        /// bytes long, so passing it to ByteToStruct of the same type rebuilds an equal struct.
        /// </summary>
        public static byte[] StuctToByte(object structure)
        {
            Int32 size = Marshal.SizeOf(structure);//取结构体的大小

            IntPtr buffer = Marshal.AllocHGlobal(size);//分配内存

            try
            {
                // The false argument skips freeing old contents, since the buffer was just
                // allocated and holds no earlier structure.
                Marshal.StructureToPtr(structure, buffer, false);//把结构体转换成指向结构体的指针

                byte[] packet = new byte[size]; //暂存转换后的结构体

                Marshal.Copy(buffer, packet, 0, size);//把结构体从缓存区读到packet中

                return packet; //把结构体转换好的字节返回
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);//从非托管内存中释放结构体
            }
        }

    }
}
