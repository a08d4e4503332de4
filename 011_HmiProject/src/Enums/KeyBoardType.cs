/*
 * Keyboard kinds; Number is 0 and the default.
 */
namespace Hmi.Project.Enums
{
    public enum KeyBoardType
    {
        Number,
        Ascii,
    }
}
