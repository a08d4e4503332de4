namespace Hmi.Project.Units.Basic
{
    using System;
    using Hmi.OBVITEC.Base.Expression;
    using Hmi.OBVITEC.Base.Patterns.Model.Shapes.Properties;

    using Hmi.OBVITEC.Base.Patterns.Model;
    using Hmi.OBVITEC.Base.Patterns.Model.Draws;
    using Hmi.OBVITEC.Base.Patterns.Model.Functionals;
    using Hmi.OBVITEC.Base.Patterns.Command;
    using Hmi.OBVITEC.Base.Patterns.Command.Executors;
    using Hmi.OBVITEC.Base.Patterns.Model.Shapes;
   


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
