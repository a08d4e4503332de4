/*
 * Declares the class HotKey with no members, so it holds no state and has no behavior.
 */
using System.Windows.Forms;
namespace Hmi.Core.Tool.Bak
{
    class HotKey
    {
    }
}
