/*
 * The numbers are fixed at 0 and 1, so stored orientation values keep their meaning.
 */
namespace Hmi.Project
{
    /// <summary>
    /// 屏幕方向（ProjectSetting.DirScreen）
    /// </summary>
    public enum DirScreen
    {
        Landscape = 0,
        Portrait = 1,
    }
}
