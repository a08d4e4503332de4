namespace Hmi.Project.Modules.Enums
{
    /// <summary>
    /// ͺŽƽⲿ
    /// </summary>
    public enum TS5ModelEnum
    {
        /// <summary>
        /// TS-5-700-E
        /// </summary>
        TS5_700_E = 1,

        /// <summary>
        /// TS-5-1000-E
        /// </summary>
        TS5_1000_E,

        /// <summary>
        /// TS-5-700H-E
        /// </summary>
        TS5_700H_E,

        /// <summary>
        /// TS-5D-1000-E
        /// </summary>
        TS5D_1000_E,

        /// <summary>
        /// TS-5D-1200-E
        /// </summary>
        TS5D_1200_E,

        /// <summary>
        /// TS-5D-1500-E
        /// </summary>
        TS5D_1500_E,
        
        /// <summary>
        /// TS-5-400-E
        /// </summary>
        TS5_400_E
    }
}
