/*
 * Numbers the dock positions; DockLeft and DockMidTool share the value 8, so they compare equal.
 */
namespace Hmi.Frame.Comm
{
    public enum  DockState
    {
         DockLeftAutoHide = 3,
         DockLeft = 8,
         DockRight = 10,
         DockBottom = 9,
         Document = 6,
         DockMidTool = 8
    }
}
