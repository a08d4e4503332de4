/*
 * Alignment values: low bits give vertical, bits 4/8 give horizontal.
 */
namespace Hmi.Project.Enums
{
    public enum Alignments
    {
        Middle_Center = 0,
        Top_Center = 1,
        Bottom_Center = 2,
        Middle_Left = 4,
        Top_Left = 5,
        Bottom_Left = 6,
        Middle_Right = 8,
        Top_Right = 9,
        Bottom_Right = 10
    }
}
