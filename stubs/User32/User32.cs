// Stand-in for user32.dll's FindWindow, a call of the Windows window manager that Mono lacks
// (EntryPointNotFoundException). Here the windows are the X server's: it walks the tree of the
// display's windows (libX11) and returns the first whose title is the one asked for, or zero.
// The class name is not looked at (the simulator asks by title only). Mono's
// Process.WaitForInputIdle returns at once, where Windows waits until the started program's
// window is up, so the lookup tries again for the 5 s the caller gives WaitForInputIdle.
using System;
using System.Runtime.InteropServices;

namespace User32
{
    public static class Windows
    {
        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11.so.6")] static extern int XFree(IntPtr data);
        [DllImport("libX11.so.6")]
        static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        public static IntPtr FindWindow(string className, string windowName)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero)
                return IntPtr.Zero;
            try
            {
                IntPtr found = IntPtr.Zero;
                for (int i = 0; i < 50 && found == IntPtr.Zero; i++, System.Threading.Thread.Sleep(found == IntPtr.Zero ? 100 : 0))
                    found = Find(display, XDefaultRootWindow(display), windowName);
                return found;
            }
            finally
            {
                XCloseDisplay(display);
            }
        }

        static IntPtr Find(IntPtr display, IntPtr window, string title)
        {
            if (XFetchName(display, window, out IntPtr name) != 0 && name != IntPtr.Zero)
            {
                bool match = Marshal.PtrToStringAnsi(name) == title;
                XFree(name);
                if (match)
                    return window;
            }
            if (XQueryTree(display, window, out _, out _, out IntPtr children, out int count) == 0)
                return IntPtr.Zero;
            try
            {
                for (int i = 0; i < count; i++)
                {
                    IntPtr found = Find(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), title);
                    if (found != IntPtr.Zero)
                        return found;
                }
                return IntPtr.Zero;
            }
            finally
            {
                if (children != IntPtr.Zero)
                    XFree(children);
            }
        }
    }
}
