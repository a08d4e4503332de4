/*
 * Five gradient directions numbered 0 to 4 implicitly.
 */
namespace Hmi.Project.Enums
{
    public enum GradientStyle
    {
        从左到右,
        从上到下,
        从左上到右下,
        从左下到右上,
        从圆心向外,
    }
}
