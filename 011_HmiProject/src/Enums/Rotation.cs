namespace Hmi.Project.Enums
{
    /// <summary>
    /// => ͼԪľ任
    /// </summary>
    public enum Rotation
    {
        /// <summary>
        /// ޱ任
        /// </summary>
        NONE,

        /// <summary>
        /// ˳ʱ90ȽCW˳ʱ׼
        /// </summary>
        CW,

        /// <summary>
        /// 180
        /// </summary>
        UD,

        /// <summary>
        /// ʱ90CCW
        /// </summary>
        CCW
    }
}
