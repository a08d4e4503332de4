/*
 * Rg 0 and VarOffset 2 match PSB and PSW in VarDataLocationTypes.
 */
namespace Hmi.Project.Enums
{
    /// <summary>
    /// 新建变量默认的寄存器类型：位寄存器与字寄存器
    /// </summary>
    public enum RegTypes
    {
        Rg = 0,
        VarOffset = 2,
    }
}
