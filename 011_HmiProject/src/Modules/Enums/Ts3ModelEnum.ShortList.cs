/*
 * Numbers the TS3 terminal models upward from 1, so 0 matches no model.
 */
namespace Hmi.Project.Modules.Enums
{
    /// <summary>
    /// TS3终端型号
    /// </summary>
    public enum Ts3ModelEnum
    {
        TS3_400_M=1,
        TS3_400_E,
        TS3_700_M,
        TS3_700_E,
        TS3_1000_M,
        TS3_1000_E,
        TS3_1200_M,
        TS3_1200_E,
        TS3_1500_M,
        TS3_1500_E,
        /// <summary>
        /// Implicit numbering makes this 11 and the two M3 models 12 and 13.
        /// </summary>
        TS3_700_X14,
        TS3_700_M3,
        TS3_1000_M3,
    }
}
