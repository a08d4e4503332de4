/*
 * Holds the window number and control name that a compile message points at.
 */
namespace Hmi.Core.Comm.BuildContent
{
    public class ShapeContent
    {
        public int WindowNumber { get; set; }
        public string ControlName { get; set; }

        internal ShapeContent()
        {
        }
    }
}
