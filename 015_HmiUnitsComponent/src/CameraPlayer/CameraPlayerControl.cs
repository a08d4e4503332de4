using Hmi.UI;

namespace Hmi.Units.Component.CameraPlayer
{
    /// <summary>
    /// 摄像头播放控件的基类型：PartHelper.IsContainCameraOrVideo 按它识别页面上的摄像头控件。
    /// 这一版本没有摄像头控件种类，所以没有派生类，页面上也不会有这种控件。
    /// </summary>
    public abstract class CameraPlayerControl : BaseSelectedControl
    {
    }
}
