/*
 * Logical joiner; None is 0 and the default.
 */
namespace Hmi.Project.Enums
{
    public enum Logic
    {
        None = 0,
        And = 1,
        Or = 2,
    }
}
