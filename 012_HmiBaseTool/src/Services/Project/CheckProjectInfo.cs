/*
 * Holds a project's version number and whether it needs a password, as two private fields with no
 * other members.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Hmi.BaseTool.Services.Project
{
    public class CheckProjectInfo
    {
        private int Version;

        private bool NeedPasswd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CheckProjectInfo()
        {
        }
    }

}
