namespace Hmi.Project.Modules.Enums
{
    /// <summary>
    /// ͺ
    /// </summary>
    public enum TS2ModelEnum
    {
        /// <summary>
        /// TS-2-400-Z
        /// </summary>
        TS2_400_Z = 1,

        /// <summary>
        /// TS-2-400-E
        /// </summary>
        TS2_400_E,

        /// <summary>
        /// TS-2-700-Z
        /// </summary>
        TS2_700_Z,

        /// <summary>
        /// TS-2-700-E
        /// </summary>
        TS2_700_E,

        /// <summary>
        /// TS-2-1000-Z
        /// </summary>
        TS2_1000_Z,

        /// <summary>
        /// TS-2-1000-E
        /// </summary>
        TS2_1000_E,

        /// <summary>
        /// TS-2-700H-E
        /// </summary>
        TS2_700H_E
    }
}
