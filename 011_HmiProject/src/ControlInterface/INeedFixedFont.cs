/*
 * Contract for objects that can fix their font settings.
 */
namespace Hmi.Project.ControlInterface
{
    public interface INeedFixedFont
    {
        void FixedFontName();
        void SetFontFixed();
    }
}
