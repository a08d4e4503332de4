/*
 * Holds one shared colour set for CustomComboBox, reached through Instance; its colours can be set
 * at run time.
 */
using System.Drawing;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Colours of CustomComboBox.
    /// </summary>
    public class CustomComboColorTable
    {
        public static CustomComboColorTable Instance { get; } = new CustomComboColorTable();

        public Color BackColorEntering { get; set; } = ColorTranslator.FromHtml("#424242");
    }
}
