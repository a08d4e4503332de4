/*
 * Declares the public class XmlProvider with no members, so it holds no state and does nothing.
 */
namespace Hmi.Core.Tool.Bak
{
    public  class XmlProvider
    {
    }
}
