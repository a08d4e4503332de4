namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Names of the compiled files that the simulator reads.
    /// </summary>
    public static class CommonDefine
    {
        public const string Hmi_Pages_Conf_File_Name = "hmipages.conf";
        public const string Hmi_Main_Config_File_Name = "hmimain.config";
        public const string Hmi_Platform_Config_File_Name = "hmiplatform.config";
        public const string Hmi_Macro_Config_File_Name = "hmimacro.config";
        public const string Hmi_Macro_Bin_File_Name = "hmimacro.bin";
        public const string Udl_File_Name = "hmi.udl";
        public const string Udl_async_File_Name = "hmi_async.udl";
        /// <summary>
        /// These last two are a prefix and a suffix joined with other text, not whole file names.
        /// </summary>
        public const string Rom_Group_Prefix = "Rom";
        public const string PkgCfg_File_Postfix = "_pkg.cfg";
    }
}
