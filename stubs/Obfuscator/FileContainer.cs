// Stand-in for the obfuscator's string store that 006 (OpenVPN.cs, COMControl.cs) reads through
// Integrity.FileContainer.DecryptResourceText(id): the installer, its arguments, the config folder,
// the certificates and the serial lists. They are not decoded: each call throws, so what needs
// them fails (see README).
using System;

namespace Integrity
{
    public static class FileContainer
    {
        public static string DecryptResourceText(int id)
        {
            throw new NotSupportedException("hidden resource " + id + " is not decoded");
        }
    }
}
