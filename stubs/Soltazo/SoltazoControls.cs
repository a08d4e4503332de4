// Stand-in for the Soltazo controls library (not served as a package): the colour picker and the
// button that the XY line chart dialog's designer places. The picker hands on to the OfficePickers
// stand-in's colour combo box; the button is a plain button.
namespace Soltazo.Controls.Controls
{
    public class ColorPicker : OfficePickers.ColorPicker.ComboBoxColorPicker
    {
    }

    public class ButtonPro : System.Windows.Forms.Button
    {
    }
}
