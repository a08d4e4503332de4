/*
 * A DataGridView checkbox cell subclass that adds no behavior of its own.
 */
using System.Windows.Forms;
using DotNet.Utilities;

namespace Hmi.UI
{
    class TreeGridCheckBoxCell: DataGridViewCheckBoxCell
    {
    }
}
