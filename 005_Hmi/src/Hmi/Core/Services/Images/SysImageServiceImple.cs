/*
 * Declares a public class in the images services namespace with no fields or methods.
 */
using System.Windows.Forms;

namespace Hmi.Core.Services.Images
{
    public class SysImageServiceImple
    {
    }
}
