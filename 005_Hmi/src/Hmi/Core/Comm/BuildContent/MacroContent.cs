/*
 * Holds the macro name that a compile message points at.
 */
namespace Hmi.Core.Comm.BuildContent
{
    public class MacroContent
    {
        internal MacroContent()
        {
        }

        public string MacroName { get; set; }
    }
}
