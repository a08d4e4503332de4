namespace Hmi.Project.Modules
{
    /// <summary>
    /// 设备库（hmi.db 的 dev_factory_device）中有专门处理的设备的编号
    /// </summary>
    public enum DataBaseName
    {
        WECON_PLC = 1,
        TS3_PLC = 2,
        CodeSys_XS3 = 3,
        CodeSysDevice_2_3_5_X = 4,
    }
}
