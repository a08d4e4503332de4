namespace Hmi.Project.Modules.Enums
{
    /// <summary>
    /// ͺö
    /// </summary>
    public enum TS3ModelEnum
    {
        /// <summary>
        /// TS-3-400-M
        /// </summary>
        TS3_400_M = 1,

        /// <summary>
        /// TS-3-400-E
        /// </summary>
        TS3_400_E,

        /// <summary>
        /// TS-3-700-M
        /// </summary>
        TS3_700_M,

        /// <summary>
        /// TS-3-700-E
        /// </summary>
        TS3_700_E,

        /// <summary>
        /// TS-3-1000-M
        /// </summary>
        TS3_1000_M,

        /// <summary>
        /// TS-3-1000-E
        /// </summary>
        TS3_1000_E,

        /// <summary>
        /// TS-3-1200-M
        /// </summary>
        TS3_1200_M,

        /// <summary>
        /// TS-3-1200-E
        /// </summary>
        TS3_1200_E,

        /// <summary>
        /// TS-3-1500-M
        /// </summary>
        TS3_1500_M,

        /// <summary>
        /// TS-3-1500-E
        /// </summary>
        TS3_1500_E,

        /// <summary>
        /// TS-3-700-X14
        /// </summary>
        TS3_700_X14,

        /// <summary>
        /// TS-3-700-M3
        /// </summary>
        TS3_700_M3,

        /// <summary>
        /// TS-3-400-Z
        /// </summary>
        TS3_400_Z,
        
        /// <summary>
        /// TS-3-700-Z
        /// </summary>
        TS3_700_Z,

        /// <summary>
        /// TS-3-1000-Z
        /// </summary>
        TS3_1000_Z,        

        /// <summary>
        /// TS-3D-1000-M
        /// </summary>
        TS3D_1000_M,

        /// <summary>
        /// TS-3D-1000-E
        /// </summary>
        TS3D_1000_E,

        /// <summary>
        /// TS-3-700H-E
        /// </summary>
        TS3_700H_E
    }
}
