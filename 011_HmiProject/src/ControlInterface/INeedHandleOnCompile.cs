/*
 * Contract for objects needing a hook called during compilation.
 */
namespace Hmi.Project.ControlInterface
{
    public interface INeedHandleOnCompile
    {
        void OnCompile();
    }
}
