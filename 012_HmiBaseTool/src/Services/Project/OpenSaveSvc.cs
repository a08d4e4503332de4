/*
 * A class with only a parameterless constructor; it holds no state and offers no operations.
 */
using Hmi.BaseTool.Config;
using Hmi.BaseTool.Json;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using HmiConfig = Hmi.BaseTool.Config.IBaseConfig;

namespace Hmi.BaseTool.Services.Project
{
    public class OpenSaveSvc
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OpenSaveSvc()
        {
        }
    }

}
