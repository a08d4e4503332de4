/*
 * Comparison operators numbered 0 to 5; LT is default.
 */
namespace Hmi.Project.Enums
{

    //逻辑判断
    public enum Conditions
    {
        LT = 0,
        GT = 1,
        LE = 2,
        GE = 3,
        EQ = 4,
        NE = 5
    }


}
