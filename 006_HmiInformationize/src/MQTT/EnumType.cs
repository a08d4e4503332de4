namespace Hmi.Informationize.MQTT
{
    /// <summary>
    /// 地域枚举
    /// </summary>
    public enum RegionEnum
    {
        /// <summary>
        /// Values start at 1, so 0 is not a region. HuaBei5 is 4, not 5.
        /// </summary>
        HuaBei1 = 1,
        HuaBei2 = 2,
        HuaBei3 = 3,
        HuaBei5 = 4,
        HuaDong1 = 5,
        HuaDong2 = 6,
        HuaNan1 = 7,
        XiNan1 = 8
    }

    /// <summary>
    /// 服务器类型枚举
    /// </summary>
    public enum ServerTypeEnum
    {
        /// <summary>
        /// UseCustom is 0 and the default; the rest follow as 1, 2 and 3.
        /// </summary>
        UseCustom =0, // 自定义服务器（包括内网服务器）
        Xjcloud, // 云端服务器
        Hundun,  // 混沌服务器
        AliYun  // 阿里云服务器
    }
}
