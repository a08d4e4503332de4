namespace Hmi.Project.Units.Basic
{
    using System;

   


    /// <summary>
    /// 数值缓冲
    /// </summary>
     [Serializable()]
     public class NumBuffer
    {

         /// <summary>
         /// 数值类型
         /// </summary>
         public ulong NumBuf { get; set; }


         /// <summary>
         /// 类型
         /// </summary>
         public int Type { get; set; }


         /// <summary>
         /// 格式类型
         /// </summary>
         public int Format { get; set; }

    }
}
