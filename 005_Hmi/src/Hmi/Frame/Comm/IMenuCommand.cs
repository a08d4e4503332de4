/*
 * Implemented by commands that handle a menu click event.
 */
using System;

namespace Hmi.Frame.Comm
{
    public interface IMenuCommand
    {
        void MenuClick(object sender, EventArgs e);
    }
}
