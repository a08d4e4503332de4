using GalaSoft.MvvmLight;
using Hmi.BaseTool;
using System;

namespace Hmi.Project.Format
{
    /// <summary>
    /// Marker attribute with no members; it carries no data and only tags whatever it is applied
    /// to.
    /// </summary>
    public class GrainJsonIgnoreAttribute : Attribute { }
    /// <summary>
    /// 日期格式类
    /// </summary>
    public class DateFormat
    {
      
    }
}
