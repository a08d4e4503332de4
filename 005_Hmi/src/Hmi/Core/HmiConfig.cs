/*
 * Holds platform configuration: a lazily created instance with user preferences, plus static
 * launch-command and control settings. Init loads the preferences from a stored user setting. It
 * replaces PreferCfg only when both the read and the binary deserialisation succeed; otherwise it
 * logs the failure and keeps the defaults.
 */
using Hmi.BaseTool;
using Hmi.BaseTool.Services.Config;
using Hmi.Core;
using Hmi.Core.Config;
using Hmi.OBVITEC.Tool;

namespace Hmi.Core
{
    public class HMIConfig
    {
        public static LaunchCmdConfig CmdCfg = null;          

        static HMIConfig ins = null;
        public static HMIConfig Ins
        {
            get
            {
                if (ins == null)
                    ins = new HMIConfig();
                return ins; 
            }
        }

        public HmiSysConfig PreferCfg = new HmiSysConfig();

        public static ControlConfig CtrlCfg = new ControlConfig();


        public HMIConfig()
        {

        }


        /// <summary>
        /// 初始化平台配置与参数
        /// </summary>
        public void Init()
        {
            var XConfig = new XConfigImple();
            var cfgStr = XConfig.GetUser<string>("hmiConfig", "");
            if (string.IsNullOrEmpty(cfgStr))
            {
                LoggingService.Error("HMIConfig读取数据库失败");
                return;
            }
            var cfg = new HmiSysConfig();
            SerializableHelper.BinaryDeserialize(ref cfg, cfgStr);
            if (cfg == null)
            {
                LoggingService.Error("HMIConfig反序列化失败");
                return;
            }
            // HMICore.Ins.Config is the HMIConfig.Ins instance, so this replaces the shared
            // preferences. If the core does not exist yet, this access creates it, and its
            // constructor reads the backup count from the old preferences.
            HMICore.Ins.Config.PreferCfg = cfg;
        }
    }
}
