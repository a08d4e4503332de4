/*
 * Connection types; declared in Hmi.Project.Var despite the folder.
 */
namespace Hmi.Project.Var
{
    /// <summary>
    /// 连接类型
    /// </summary>
    public enum PointType : short
    {
        RS485,
        RS232,
        RS422,
        CAN,
        NET,
        PointNum,
        PLCHandler,
    }
}
