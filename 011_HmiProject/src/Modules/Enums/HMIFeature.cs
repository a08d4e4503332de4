/*
 * Names the features a panel model can support. HF_NULL is 0 and each later member counts up by
 * one in declaration order, so inserting a member shifts the value of every member after it.
 */
namespace Hmi.Project.Modules.Enums
{
    /// <summary>
    /// 屏型支持的功能，hmi.db 的 Feature_Series/Feature_Device 中按名称列出
    /// </summary>
    public enum HMIFeature
    {
        HF_NULL = 0,
        HF_NET_INFORMATION,
        HMI_FT_Info,
        MACROS,
        CAMERA,
        VIDEO,
        VOICE,
        SoundPlay,
        C_SoundSelect,
        BuildinMedia,
        ShowVideoCtl,
        DisableCameraPlayerControl,
        DrawMultiMediaResource,
        AlarmOperation,
        Keyboard,
    }
}
