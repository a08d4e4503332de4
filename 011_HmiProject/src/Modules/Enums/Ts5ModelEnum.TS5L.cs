/*
 * Numbers the TS5L terminal models 1 to 4, so 0 matches none.
 */
namespace Hmi.Project.Modules.Enums
{
    /// <summary>
    /// TS5L 终端型号
    /// </summary>
    public enum Ts5ModelEnum
    {
        TS5L_700_E = 1,
        TS5L_1000_E,
        TS5L_1200_E,
        TS5L_1500_E,
    }
}
