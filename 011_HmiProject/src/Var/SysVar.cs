/*
 * Empty class with no members; instances carry no state.
 */
namespace Hmi.Project.Var
{
    public class SysVar
    {

    }
}
