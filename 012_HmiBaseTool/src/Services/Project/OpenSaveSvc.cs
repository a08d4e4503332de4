using Hmi.BaseTool.Config;
using Hmi.BaseTool.Json;
using Hmi.BaseTool.Login;
using Hmi.BaseTool.Num;
using Hmi.BaseTool.Pass;
using Hmi.BaseTool.Projects;
using Hmi.BaseTool.Server;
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
