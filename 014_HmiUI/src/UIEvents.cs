/*
 * A public class with no members in the UI namespace.
 */
using Hmi.Core;


namespace Hmi.UI
{
    public class UIEvents
    {
    }
}
