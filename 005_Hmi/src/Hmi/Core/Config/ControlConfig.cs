/*
 * Holds a control font size setting, which starts at 8.
 */
namespace Hmi.Core.Config
{
    public class ControlConfig
    {
        public int Notice_FontSize = 8;
    }
}
