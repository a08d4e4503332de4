/*
 * Two enums whose members are numbered from zero in declaration order.
 */
namespace Hmi.Project.Modules.Units.NewPrjModel
{
    public enum TouchControl
    {
        /// <summary>
        /// 电阻 is 0 and 电容 is 1.
        /// </summary>
        电阻,
        电容
    }

    public enum ShellMaterial
    {
        塑料,
        金属,
        裸屏
    }
}
